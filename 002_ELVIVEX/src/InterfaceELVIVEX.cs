using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using System.Threading;

namespace ELVIVEX
{
    /// <summary>
    /// GetValue returns a typed value, or null when the control holds none.
    /// </summary>
    public interface ISerializeObject
    {
        // sadrzi logiku za pretvaranje vrijednosti iz kontrole u npgsqlparameter
        object SerializeObject(NpgsqlCommand com);

        // prikazuje vrijednost kakva je prez?ena u sqlu: long, int, DateTime, bool i slicno
        object GetValue();
        // zahtijeva property koji zahtijeva f-ja u textboxu, ukoliko vra?a null onda je GetValue vratio null
        object GetValue(string property);

        /// <summary>
        /// The number box shows null and DBNull as empty text.
        /// </summary>
        void SetValue(object val);

        bool Required();
    }

    /// <summary>
    /// Explicit numbers keep each member's value fixed if members are reordered.
    /// </summary>
    public enum DataLocation
    {
        Database = 0,
        Memory = 1,
        Cache = 2,
        Network = 3
    }

    public enum FilterType
    {
        None = 0,
        ComboBox = 1,
        TextBox = 2
    }

    public enum GroupBoxDrawMode
    {
        Vertical = 0,
        Horizontal = 1,
        VerticalDoubleGradient = 2
    }

    public enum RefreshTableType
    {
        Never = 0,
        Now = 1,
        NowIfInMemory = 2,
        NowIfNotInMemory = 3,
        NowIfNotInMemoryElseWhenever = 4,
        Whenever = 5,
        Later = 6
    }

    public enum NumberType
    {
        Default = 0,
        Integer = 1,
        Money = 2,
        Quantity = 3,
        Percent = 4
    }

    public enum StatusRacuna
    {
        Open = 0,
        Closed = 1,
        Canceled = 2
    }

    public enum StatusPonude
    {
        Active = 0,
        InProduction = 1,
        Closed = 2,
        Canceled = 3
    }

    public enum ToolBarLocation
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4
    }

    public enum NotificationType
    {
        None = 0
    }

    public interface IStatusDisplay
    {
        void SpojiNaBazu();
        void UspjesnoSpajanje();
        void NeuspjesnoSpajanje();
        void DohvatiPodatkeSaBaze();
        void UspjesnoDohvacanje();
        void NeuspjesnoDohvacanje();
        void SnimamDatoteku();
        void DatotekaSnimljena();
        void SkidamDatoteku();
        void DatotekaSkinuta();
        void CustomPoruka(string poruka, System.Drawing.Image slika, Delegate akcija);
    }

    public interface ISpremiPromjene
    {
        void SpremiSve(bool prompt);
    }

    public interface ISupportDelete
    {
        void DeleteSelected();
    }

    // forma koja prima stavke iz frmStavkaRacuna
    public interface IStavkeRacuna
    {
        bool DodajStavku(bool update, string id, string oznaka, string naziv, decimal kolicinaSt, string jm, decimal cijena, decimal iznos, int tipSt, string stopa);
    }

    public interface INGSDataBinding
    {
        // mora postojati, ali ne mora sadr?avati objekte
        void SetBinding(Components.SerializeDatabaseIO io);
    }

    public interface IOtvaranjeForme
    {
        // u message parametru sadr?i se i id reda koji je postojao tokom selektiranja
        void LoadUpData(string ajdi);
    }

    public interface IDisabeEdit
    {
        void SetEnable(bool kako);
    }

    public interface IObjectProperty
    {
        // unosi promjene iz forme u bazu
        void SaveProperty();
        // u?itava sva svojstva u kontrole n-t. objekta 
        void LoadProperty();
    }

    public interface IPrimarySupplier
    {
        void PostaviPrimarnog(string novi);
        string DohvatiPrimarnog();
    }

    public interface IProgressBarChange
    {
        void ChangeProgressBarValue(int newValue);
    } 

    public interface ISingleFormInterface
    {
        // otvaranje nove inner forme - InnerForme
        void CreateObjects(Form form, TabControl mainTc, WaitCallback changeMade);
        // pokreire se prilikom kreiranja forme
        void InitData();
        void LoadData(Form forma, string id);

        // poziva se prilikom zatvaranja glavne forme drzac. e. f-je
        bool CheckForSave(bool prompt);

        WaitCallback SaveData(NpgsqlCommand com, object id);
    }

    /// <summary>
    /// The number box calls DataChanged on every text change, including values set while loading.
    /// Implementations that act on it should check whether loading has finished.
    /// </summary>
    public interface IDetectChange
    {
        // uredba po kojoj se zna da se podaci zavr?ili u?itavati
        // to je u svrhu da se ne bi spa?avali parametri prilikom pozivanja DataChanged
        void DataFinishedLoading();
        void DataChanged();
        bool IsDataChanged();
    }

    /// <summary>
    /// Every INGSForm is also an IDetectChange, so the number box's change reports reach it.
    /// </summary>
    public interface INGSForm : ISpremiPromjene, IDisabeEdit, ISupportDelete, IDetectChange
    {
        // na?in kako se dobavljaju svi dodatni interfejsi koji postoje na formi
        List<ISingleFormInterface> multiFormInterface();

        // vra?a referencu na obekt koji sadr?i sve objekte koje je potrebno serializirati i koji su defnifinisani na formi
        Components.SerializeDatabaseIO databaseObject();
    }

    public interface IServerConfiguration
    {
        void LoadData();
        void SaveData(NpgsqlCommand com);
    }

    public interface IPromjeneTextBoxova
    {
        // u svakoj TextBox promjeni koja podrazumijeva pisanje u texboxu ovu f-ju zvati
        void PozoviInterfejsTextBoxa(TextBoxBase t);
    }
}
