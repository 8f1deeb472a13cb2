/*
 * Loads the report and print-rule tables into the shared DataSet on demand, and builds office
 * documents from stored templates. StvoriDatoteku finds the template for a document type and
 * language through DohvatiTemplate and reads the template's settings. It then queues
 * StvoriDokument on the thread pool with a 14-slot parameter array. That worker gathers data for
 * each print rule, fills a temporary copy of the template through DokumentIspis, and then prints,
 * previews, copies, stores or deletes the result as the print mode asks. Per-table flags and the
 * shared sync lock make each table load in full once; after that, calls fetch only new rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Collections.ObjectModel;
using ServerUpdate;
using InstallPostgreSQL;
using ELVIVEX.Prijevodi;
using System.Drawing.Drawing2D;
using ELVIVEX.Properties;
using System.Security.Cryptography;
using Npgsql;

namespace ELVIVEX
{
    public static partial class SQL
    {
        #region public constants
        /// <summary>
        /// Milliseconds that the load methods below wait in Monitor.TryEnter for the shared sync
        /// lock.
        /// </summary>
        public const int RefreshTableTimeout = 1000;
        public const int RefreshGroupTimeout = 10;
        #endregion

        #region private static variabels

        #region table_variabels
        /// <summary>
        /// Each *_u_mem flag turns true once its table has been fetched in full into podaciDS. It
        /// is read both before and after taking the lock.
        /// </summary>
        private static bool izvjestaji_u_mem = false;
        private static bool pravila_ispisa_u_mem = false;

        /// <summary>
        /// Running count of generated documents, used only to build distinct temporary file names
        /// in StvoriDokument_provjereno.
        /// </summary>
        private static int rbrIzvjestaja = 0;
        internal static bool predlosci_izvjestaja_u_mem = false;

        private static bool obrade_u_mem = false;
        private static bool dodatni_podaci_obrade_u_mem = false;
        private static bool stanje_skladista_u_mem = false;
        private static bool odjeli_u_mem = false;
        private static bool proizvodi_u_mem = false;
        internal static bool dodatni_podaci_proizvoda_u_mem = false;
        private static bool nacin_placanja_u_mem = false;
        private static bool radnici_u_mem = false;
        private static bool nacin_isporuke_u_mem = false;
        private static bool skladista_u_mem = false;
        #endregion

        /// <summary>
        /// read/write connection object for PostgreSQL database
        /// </summary>
        public static Npgsql.NpgsqlConnection pgConnUpdt;

        /// <summary>
        /// readonly connection object for PostgreSQL database
        /// </summary>
        public static Npgsql.NpgsqlConnection pgConnRead;

        /// <summary>
        /// read/write command object for PostgreSQL database
        /// </summary>
        public static Npgsql.NpgsqlCommand pgComUpdt;
        /// <summary>
        /// readonly command object for PostgreSQL database
        /// </summary>
        public static Npgsql.NpgsqlCommand pgComRead;

        internal static List<ReadServers> readServeri = new List<ReadServers>();
        internal static bool useRead = false;
        internal static bool useWrite = true;

        private static bool superUser = false;

        /// <summary>
        /// A collection of allowed rights for this user
        /// </summary>
        public static Collection<string> pravaPristupa;

        /// <summary>
        /// Полно име корисника
        /// </summary>
        public static string nazivKorisnika;
        private static string id_korisnik = "";

        /// <summary>
        /// Пут одакле се програм стартовао задњи пут, у формату w:\путања\
        /// </summary>
        public static string direktorij;
        public static PostavkePrograma postavkePrograma;

        public static DataSet podaciDS;

        internal static DataTable zadnjiUpdate = null;
        internal static DataTable noviUpdate = null;

        /// <summary>
        /// current status event MUST be used
        /// if trying to change status from other thread
        /// </summary>
        private static IStatusDisplay _status;

        public static int NacinObracunaPoreza;
        public static int NazivRadnogNaloga;
        public static int NazivNarudzbe;
        public static string LokalniJezik;
        public static string LokalnaValuta;
        public static string OsnovnaPoslovnica = "";
        public static bool KoristiPoljaGotovine = false;
        public static bool BrzaIzradaNarudzbe = true;
        public static bool PromptZaBrisanjeDatoteke = false;
        public static int TajmoutOtkljucavanja = 30;
        public static int RucniUpisMaterijala = 0;
        public static string JedinstvenaPoreznaStopa;
        public static string OsnovnaJedinicaMjere;
        public static string OsnovnaJedinicaVremena;
        public static string OsnovniNazivRada;
        public static string OsnovniNazivMaterijala;
        public static bool DrziDatotekeUBazi;
        public static bool DozvolaEksternihPrograma = true;
        public static bool DozvolaRacunaBezRadnihNaloga = true;
        public static int ServerskePostavkeEksternihPrograma;
        public static bool DozvolaIzradeRacunaKrajnjimKupcima = true;
        private static bool SingleUserUpdate = true;
        internal static string DatabaseVersion = null;

        public static Alarm alarm;

        internal static bool trialVersion;
        internal static bool singleUserVersion;
        internal static bool offlineTrialVersion = false;

        #region connect_data
        private static string server = null;
        private static string database = null;
        private static bool RegistriranProgram;

        internal static string databaseHash;
        #endregion

        #endregion private static variabels

        #region mem bool
        private static bool precice_u_mem = false;
        private static bool djelatnici_u_mem = false;
        private static bool kalendar_ucitan = false;
        private static bool tip_datoteke_u_mem = false;
        private static bool smjene_u_mem = false;
        private static bool svojstva_u_mem = false;
        private static bool sistemske_datoteke_u_mem = false;
        private static bool nacin_dostave_u_mem = false;
        private static bool porezne_stope_u_mem = false;

        // varbjes used for user groups
        private static bool grupe_adresara_u_mem = false;
        private static bool grupe_izvjestaja_u_mem = false;
        private static bool grupe_predlozaka_izvjestaja_u_mem = false;
        private static bool grupe_pravila_ispisa_u_mem = false;
        private static bool grupe_razloga_razlike_materijala_u_mem = false;
        private static bool grupe_materijala_u_mem = false;
        private static bool grupe_proizvoda_u_mem = false;
        private static bool grupe_skladista_u_mem = false;
        private static bool grupe_satnica_u_mem = false;
        private static bool grupe_spremljenih_radnih_naloga_u_mem = false;
        private static bool grupe_spremljenih_postupaka_proizvodnje_u_mem = false;
        private static bool grupe_obrada_u_mem = false;

        // varbjes used for object groups
        private static bool lokacije_u_mem = false;
        private static bool adresar_u_mem = false;
        private static bool jedinice_mjere_u_mem = false;
        private static bool materijali_u_mem = false;
        private static bool radna_mjesta_u_mem = false;
        private static bool valute_u_mem = false;
        private static bool vrste_dana_u_mem = false;
        internal static bool ekstenzije_u_mem = false;

        private static bool predlosci_u_mem = false;
        #endregion mem bool

        #region Izvjestaji
        /// <summary>
        /// Освежава податке у табли Избор Табле/Групе
        /// </summary>
        /// <param name="kad">Параметар који говори када је потребно освежити податке. Ако је NowIfNotInMemoryElseWhenever можда неће имати ефекта у случају да су се благовремено на изабрани сервер ажурирали подаци.</param>
        public static void RefreshIzvjestaje(RefreshTableType kad)
        {
            // Hands this table's current loaded flag and its wcb_izvjestaji callback to the shared
            // RefreshTablicu routine. RefreshPravilaIspisa follows the same pattern with its own
            // flag and callback.
            RefreshTablicu(izvjestaji_u_mem, kad, wcb_izvjestaji);
        }

        /// <summary>
        /// Освежава податке у табли Избор Табле/Групе
        /// </summary>
        /// <param name="kad">Параметар који говори када је потребно освежити податке. Ако је NowIfNotInMemoryElseWhenever можда неће имати ефекта у случају да су се благовремено на изабрани сервер ажурирали подаци.</param>
        public static void RefreshPravilaIspisa(RefreshTableType kad)
        {
            RefreshTablicu(pravila_ispisa_u_mem, kad, wcb_pravila_ispisa);
        }

        /// <summary>
        /// Dohvaća Izvjestaje
        /// </summary>
        private static void DohvatiIzvjestaje()
        {
            // A false result means the table was already in memory, or another caller loaded it
            // first. In that case only rows added since the last fetch are pulled.
            if (!DohvatiIzvjestajeUMemoriju())
            {
                // The autocomplete lists are rebuilt and the alarm is raised only when
                // DohvatiNoveRedove reports that it got new rows.
                if (DohvatiNoveRedove("izvjestaji", "izvjestaji"))
                {
                    PopraviIzvjestaji();
                    alarm.AlarmIzvjestaji();
                }
            }
        }

        /// <summary>
        /// Dohvaća Pravila ispisa
        /// </summary>
        private static void DohvatiPravilaIspisa()
        {
            if (!DohvatiPravilaIspisaUMemoriju())
            {
                if (DohvatiNoveRedove("izvjestaji", "pravila_ispisa"))
                {
                    PopraviPravilaIspisa();
                    alarm.AlarmPravilaIspisa();
                }
            }
        }

        /// <summary>
        /// Dohvaća Izvjestaje u memoriju, ako to nije već učinjeno
        /// </summary>
        private static bool DohvatiIzvjestajeUMemoriju()
        {
            // Quick check without the lock, so calls after the first load skip locking entirely.
            if (izvjestaji_u_mem)
                return false;

            bool lockTaken = false;
            try
            {
                // Waits up to RefreshTableTimeout (1000 ms). lockTaken records whether the lock
                // was actually acquired, so the finally block releases it only in that case.
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);

                // Second check under the lock. A thread that waited while another thread loaded
                // the table returns false here instead of fetching the table again.
                if (!izvjestaji_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                    {
                        SQL.RegistrirajTabluZaPracenje("izvjestaji", "izvjestaji", false);
                    }

                    SQL.DohvatiTablu("izvjestaji", "izvjestaji", mintajm);
                    izvjestaji_u_mem = true;
                }
                else
                    return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            // The autocomplete rebuild and the alarm run after the lock is released, so they do
            // not hold up other table loads.
            PopraviIzvjestaji();
            alarm.AlarmIzvjestaji();
            return true;
        }

        /// <summary>
        /// Dohvaća Pravila Ispisa u memoriju, ako to nije već učinjeno
        /// </summary>
        private static bool DohvatiPravilaIspisaUMemoriju()
        {
            if (pravila_ispisa_u_mem)
                return false;

            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);

                if (!pravila_ispisa_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                    {
                        SQL.RegistrirajTabluZaPracenje("izvjestaji", "pravila_ispisa", false);
                    }

                    SQL.DohvatiTablu("izvjestaji", "pravila_ispisa", mintajm);
                    pravila_ispisa_u_mem = true;
                }
                else
                    return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            PopraviPravilaIspisa();
            alarm.AlarmPravilaIspisa();
            return true;
        }

        /// <summary>
        /// Пореди ауто цомплете
        /// </summary>
        private static void PopraviIzvjestaji()
        {
            // Collects the values of the naziv_izvjestaj column for autocomplete. The key
            // registered below has the form "table;column".
            string[] nizPopravljen = BazenObjekata.PopraviTablicu("izvjestaji", "naziv_izvjestaj");
            Autocomplete.DodajKolekcijuPolja("izvjestaji;naziv_izvjestaj", nizPopravljen);
        }

        /// <summary>
        /// Пореди ауто цомплете
        /// </summary>
        private static void PopraviPravilaIspisa()
        {
            string[] nizPopravljen = BazenObjekata.PopraviTablicu("pravila_ispisa", "naziv_pravila_ispisa");
            Autocomplete.DodajKolekcijuPolja("pravila_ispisa;naziv_pravila_ispisa", nizPopravljen);
        }

        /// <summary>
        /// Враћа sql код за одабрани извјештај
        /// </summary>
        public static string SelectIzvjestaja(string naziv)
        {
            // Looks up the report by its name and returns its stored select_izvjestaja column,
            // which is the report's SQL text.
            return SQL.PoljeTablice(naziv, "izvjestaji", "izvjestaji", "select_izvjestaja");
        }

        /// <summary>
        /// Враћа назив правила исписа
        /// </summary>
        public static string PraviloIspisa(string koji)
        {
            return SQL.PoljeTablice(koji, "izvjestaji", "pravila_ispisa", "naziv_pravila_ispisa");
        }

        /// <summary>
        /// Враћа назив одабраног предлошка, и id правила исписа
        /// </summary>
        internal static string DohvatiTemplate(string koji, string jezik, out string id_ispis)
        {
            string nazivDatoteke;
            id_ispis = string.Empty;

            // Finds the template type by its name. Only the first matching type row is used.
            DataRow[] vrste = podaciDS.Tables["vrste_predlozaka"].Select("naziv_vrste_td='" + koji + "'");
            if (vrste.Length > 0)
            {
                String id_vrste = vrste[0]["id_vrsta_td"].ToString();
                nazivDatoteke = String.Empty;
                DataRow[] predlosci_0;
                // With no language given, only templates whose jezik_td is null match at first.
                // Otherwise only templates in that exact language match.
                if (string.IsNullOrEmpty(jezik))
                    predlosci_0 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_vrste + " AND jezik_td is null");
                else
                    predlosci_0 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_vrste + " AND jezik_td='" + jezik + "'");
                // Fallback: if no template matches the language, any template of this type is
                // taken. For example, type "Racun" with jezik "de" and only an English template
                // falls back to the English one.
                if (predlosci_0.Length == 0)
                {
                    predlosci_0 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_vrste);
                }
                if (predlosci_0.Length == 0)
                {
                    // Last attempt, with the type id quoted as a string literal in the filter
                    // expression.
                    predlosci_0 = podaciDS.Tables["predlosci"].Select("id_vrsta_td='" + id_vrste + "'");
                }

                nazivDatoteke = predlosci_0[0]["naziv_dat"].ToString();

                // SQL.LoadFile is called with the row's id_datoteka only when the row names a
                // file. The extension it returns is not used here.
                if (nazivDatoteke.Length > 0)
                {
                    string ekstenzija;
                    SQL.LoadFile(predlosci_0[0]["id_datoteka"].ToString(), out ekstenzija);
                }
                // The print-rule id is handed back through the out parameter. StvoriDatoteku later
                // queues it at slot 2.
                id_ispis = predlosci_0[0]["pravilo_ispisa_id"].ToString();
                // The stored name is converted from its universal form with ChangeFromUniversalFS
                // before the caller prefixes it with direktorij.
                nazivDatoteke = BazenObjekata.ChangeFromUniversalFS(nazivDatoteke);
                return nazivDatoteke;
            }
            else
            {
                // No matching type: the caller gets an empty name, and id_ispis stays empty.
                return string.Empty;
            }
        }

        public static void StvoriDatoteku(Form frm, string pk, string tip, string jezik, int ispis)
        {
          // Overload that defaults to one copy.
          StvoriDatoteku(frm, pk, tip, jezik, ispis, 1);
        }

        public static void StvoriDatoteku(Form frm, string pk, string tip, string jezik, int ispis, int brojIspisa)
        {
          // Overload with no sub-objects. The worker then receives null at slot 13.
          StvoriDatoteku(frm, pk, tip, jezik, ispis, brojIspisa, null);
        }

        public static void StvoriDatoteku(Form frm, string pk, string tip, string jezik, int ispis, int brojIspisa, object subObjects)
        {
            String PostojiDat;
            try
            {
                // Makes sure the template table is loaded before DohvatiTemplate reads
                // podaciDS.Tables["predlosci"].
                RefreshPredlosci(RefreshTableType.NowIfNotInMemoryElseWhenever);
                string template = SQL.DohvatiTemplate(tip, jezik, out PostojiDat);
                string putanja = direktorij + template;
                // An empty template name leaves putanja equal to direktorij. So this check catches
                // both an unknown type and a template file missing from disk, and it shows the
                // missing-file message before anything is queued.
                if (putanja == direktorij || !File.Exists(putanja))
                {
                    BazenObjekata.MessageBoxShow(frm, Prijevodi.Resource.datotekaNedostaje.Replace("{0}", putanja), Prijevodi.Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                #region template postoji
                string datotekaPredloska;
                string direktorijIspisa;
                bool spremiNaDisk;
                bool spremiUBazu;

                // Reads the output settings for this type and language: the template file, the
                // output folder, and whether the result is kept on disk and/or stored in the
                // database.
                SQL.DohvatiSvojstvaPredloska(tip, jezik, out datotekaPredloska, out direktorijIspisa, out spremiNaDisk, out spremiUBazu);

                frmMain main = BazenObjekata.GetMainForm(frm);
                // The parameter order here must match the indexes read in
                // StvoriDokument_provjereno: 0 pk, 1 path, 2 print rule id, 3 type, 4 language, 5
                // print mode, 6 copies, 7 template file, 8 output folder, 9 save to disk, 10
                // save to the database, 11 form, 12 main form, 13 sub-objects.
                ThreadPoolELVIVEX.QueueUserWorkItemWithParam(new WaitCallback(StvoriDokument), new object[] { 
                    pk, putanja, PostojiDat, tip, jezik, ispis, brojIspisa, datotekaPredloska, direktorijIspisa, spremiNaDisk, spremiUBazu, frm, main, subObjects
                });
                #endregion template postoji

            }
            catch (Exception exc)
            {
                SQL.LogExceptions(exc);
            }
        }

        #region derectory test
        /// <summary>
        /// Prints given record to given file
        /// </summary>
        /// <param name="frm">Parent form for dialogs</param>
        public static void PrintajDatoteku(Form frm, String naziv)
        {
            PrintajDatoteku(frm, naziv, 1);
        }

        /// <summary>
        /// Prints given record to given file
        /// </summary>
        /// <param name="frm">Parent form for dialogs</param>
        public static void PrintajDatoteku(Form frm, String naziv, int brojIspisa)
        {
          try
          {
            naziv = SQL.direktorij + naziv;
            if (naziv == direktorij || !File.Exists(naziv))
            {
              BazenObjekata.MessageBoxShow(frm, Resource.datotekaNedostaje.Replace("{0}", naziv), ELVIVEX.Prijevodi.Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Stop);
              return;
            }

            // The copy count is passed as a string at slot 1 and the form at slot 2.
            // PrintajDokument reads the form from slot 2.
            ThreadPoolELVIVEX.QueueUserWorkItemWithParam(new WaitCallback(PrintajDokument), new object[] { naziv, brojIspisa.ToString(), frm });
          }
          catch (Exception exc)
          {
            SQL.LogExceptions(exc);
          }
        }

        /// <summary>
        /// WaitCallback for printing a work order
        /// </summary>
        private static void PrintajDokument(Object o)
        {
          try
          {
            // Runs on a pool thread. Exceptions here are swallowed, so a failed print shows no
            // message.
            object[] parameters = (object[])o;
            Form frm = parameters[2] as Form;
            frmMain main = BazenObjekata.GetMainForm(frm);

            // Nothing is opened when office support is unavailable for the main form.
            if (!CallOutsideDll.OfficeSupportAvailable(main))
            {
              return;
            }

            PrintajDokument_provjereno(o);
          }
          catch (Exception)
          {
          }
        }

        private static void PrintajDokument_provjereno(Object o)
        {
          try
          {
            object[] param = (object[])o;

            // Only slot 0, the full file path, is used. The file is handed to PokreniDatoteku.
            string naziv = param[0].ToString();

            BazenObjekata.PokreniDatoteku(naziv);
          }
          catch (Exception exc)
          {
            LogExceptions(exc);
          }
        }

        /// <summary>
        /// WaitCallback for creating a work order
        /// </summary>
        public static void StvoriDokument(Object o)
        {
          try
          {
            object[] parameters = (object[])o;
            // Slot 12 holds the main form, as queued by StvoriDatoteku. It is needed for the
            // office-support check.
            frmMain main = parameters[12] as frmMain;

            if (!CallOutsideDll.OfficeSupportAvailable(main))
            {
              return;
            }

            StvoriDokument_provjereno(o);
          }
          catch (Exception)
          {
          }
        }

        private static void StvoriDokument_provjereno(Object o)
        {
          // Pool threads do not carry the user's UI culture. Setting it here makes the resource
          // messages shown below appear in the user's language.
          Thread.CurrentThread.CurrentUICulture = userUICulture;
            // The report table must be in memory before the data for each print rule is fetched.
            RefreshIzvjestaje(RefreshTableType.NowIfNotInMemoryElseWhenever);
            try
            {
                #region dekodiraj parametre
                object[] parameters = (object[])o;
                string pk = parameters[0].ToString();
                string src = parameters[1].ToString();
                // Despite its name, this is slot 2: the print-rule id returned by DohvatiTemplate.
                // It selects the rules loaded below.
                string template = parameters[2].ToString();
                string tip = parameters[3].ToString();
                string jezik = parameters[4].ToString();
                // Index 7 is the template file and index 8 the output folder, as queued.
                String datotekaPredloska = parameters[7].ToString();
                string direktorijIspisa = parameters[8].ToString();
                bool spremiNaDisk = (bool)parameters[9];
                bool spremiUBazu = (bool)parameters[10];

                // Print mode. 1 prints if printDocumentByDefault is set and otherwise opens the
                // output. 2 previews the temporary copy. 4 opens the output. 11 prints
                // automatically during production and keeps no output.
                int showPrint = (int)parameters[5];
                int brojIspisa = (int)parameters[6];
                // Template folder. It gets a trailing separator below so that
                // src.Substring(dst.Length) yields just the template file name.
                string dst = Path.GetDirectoryName(src);

                object[] param = null;
                frmMain main = parameters[12] as frmMain;

                // Key prefix for the output name, for example pk "12;3" becomes "12.3.".
                string preffix = pk.Replace(';', '.') + ".";

                // Sub-objects are optional in the array. StvoriDatoteku always queues 14 slots,
                // but slot 13 may be null.
                if (parameters.Length > 13)
                {
                    param = (object[])parameters[13];
                }

                if (!dst.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    dst += System.IO.Path.DirectorySeparatorChar;
                #endregion
                // The DataTable overload of DohvatiPravilaIspisa returns the rows of the given
                // print rule. Each row drives one step of filling the document.
                DataTable pravilaIspisa = DohvatiPravilaIspisa(template);
                #region dohvati podatke i napuni master
                try
                {
                    main.CustomPoruka(Resource.dohvacamPodatkeZaIspis, Resources.lightOn, null);
                }
                catch (Exception)
                {
                }

                OfficeSupport.TablicePodatakaZaIspis tpi = new OfficeSupport.TablicePodatakaZaIspis();
                tpi.naziv = new List<string>();
                tpi.tabla = new List<DataTable>();
                // Only rules of type ReportData fetch data. Their results collect into tpi under
                // the record key pk, and other rule types are left to ObradiPravila.
                for (int i = 0; i < pravilaIspisa.Rows.Count; i++)
                {
                    try
                    {

                        // Progress is the share of rules done so far, for example 4 rules give 0,
                        // 25, 50 and 75. Each UI call is wrapped, so a failing main form cannot
                        // stop document generation.
                        main.ChangeProgressBarValue(100 * i / pravilaIspisa.Rows.Count);
                    }
                    catch (Exception)
                    {
                    }
                    DataRow row = pravilaIspisa.Rows[i];

                    #region switch(((short)row["tip_pravila"]))
                    switch (((short)row["tip_pravila"]))
                    {
                        case (short)OfficeSupport.ReportType.ReportData:
                            DohvatiPodatkeZaIspis(pk, row["izvjestaj_id"].ToString(), ref tpi);
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                try
                {
                    main.CustomPoruka(Resource.dohvatioPodatkeZaIspis, Resources.lightOut, null);

                    main.ChangeProgressBarValue(0);
                }
                catch (Exception)
                {
                }
                #endregion

                #region kreiraj dokument i editiraj

                #region kopiraj izvorni dokument
                string ext = Path.GetExtension(src);
                string dupl = "";
                lock (SQL.lock_izvjestaj)
                {
                  // The counter is bumped and read inside the same lock, so two threads never
                  // build the same name; the managed thread id is added as a second guard.
                  // Example: the fifth document made on thread 7 is named elvivex_document_5_7
                  // plus the template's extension.
                  Interlocked.Increment(ref rbrIzvjestaja);
                  dupl = Path.GetTempPath() + "ELVIVEX" + Path.DirectorySeparatorChar + "elvivex_document_" + rbrIzvjestaja.ToString() + "_" + Thread.CurrentThread.ManagedThreadId.ToString() + ext;
                }

                // Creates the output folder under the program directory if needed, before the
                // finished document is copied there.
                if (!Directory.Exists(direktorij + direktorijIspisa))
                {
                  Directory.CreateDirectory(direktorij + direktorijIspisa);
                }
                try
                {
                    if (!Directory.Exists(Path.GetTempPath() + "ELVIVEX"))
                        Directory.CreateDirectory(Path.GetTempPath() + "ELVIVEX");

                  // The template is copied, and the document is edited in the copy, so the
                  // template at src itself is never modified.
                  File.Copy(src, dupl, true);
                }
                catch (IOException)
                {
                  // If the named temporary file cannot be written, a fresh temporary name plus the
                  // template extension is used instead.
                  dupl = Path.GetTempFileName() + ext;
                  File.Copy(src, dupl, true);
                }
                #endregion

                // Status callback for DokumentIspis. It takes an object array with the message at
                // index 0 and an optional bitmap at index 1; without a bitmap the default icon
                // elvivex24 is shown.
                WaitCallback wcb_message = delegate(object o1)
                {
                    try
                    {
                        object[] p1 = o1 as object[];
                        if (p1 != null)
                        {
                            object message = p1[0];
                            Bitmap bmp = Resources.elvivex24;
                            if (p1.Length > 1)
                            {
                                bmp = (Bitmap)p1[1];
                            }
                            main.CustomPoruka(message.ToString(), bmp, null);
                        }
                    }
                    catch (Exception)
                    {
                    }
                };

                // Progress callback for DokumentIspis. It expects a boxed int percentage, and any
                // error is ignored.
                WaitCallback wcb_progress = delegate(object o1)
                {
                    try
                    {
                        main.ChangeProgressBarValue((int)o1);
                    }
                    catch (Exception)
                    {
                    }
                };

                try
                {
                    main.CustomPoruka(Resource.stvaramIzvjestaj, Resources.lightOut, null);
                }
                catch (Exception)
                {
                }

                #region create work order and fill output
                // These static DokumentIspis settings are copied from the program settings before
                // the document object is constructed.
                OfficeSupport.DokumentIspis.preferredApplication = postavkePrograma.preferredOffice;
                OfficeSupport.DokumentIspis.useOpenOffice = postavkePrograma.useOpenOffice;
                OfficeSupport.DokumentIspis.useMicrosoftOffice = postavkePrograma.useMicrosoftOffice;
                OfficeSupport.DokumentIspis di = new OfficeSupport.DokumentIspis(src, wcb_message, wcb_progress);
                // Opens the temporary copy, not src.
                di.OtvoriDokument(dupl);

                // Applies every print rule, using the fetched data in tpi, the optional
                // sub-objects and the whole DataSet.
                di.ObradiPravila(pravilaIspisa, tpi, param, podaciDS);

                di.Save();

                #region treba li ispisati
                // Printing happens while the document is still open: mode 1 prints only when
                // printDocumentByDefault is set, and mode 11 always prints.
                if (showPrint == 1)
                {
                  if (postavkePrograma.printDocumentByDefault)
                    di.Ispisi(brojIspisa);
                }
                else if (showPrint == 11) // ispis automatski pri proizvodnji
                {
                  di.Ispisi(brojIspisa);
                }
                #endregion treba li ispisati

                // Closing and disposing release the office document before the temporary copy is
                // opened, copied or deleted below.
                di.Zatvori();
                di.Dispose();

                #endregion

                #region otvori dokument i snimi ga u output DIR ili printaj
                // A preview opens the temporary copy and returns; nothing goes to the output
                // folder or the database.
                if (showPrint == 2) // preview
                {
                    BazenObjekata.PokreniDatoteku(dupl);
                  return;
                }
                // Automatic production printing has already printed, so it stops here without
                // producing an output file.
                if (showPrint == 11) // automatski ispis pri proizvodnji
                {
                  return;
                }
                // Output name is the program directory, then the output folder, then the key
                // prefix, then the template file name.
                string naziv = direktorij + direktorijIspisa + preffix + src.Substring(dst.Length);
                // The finished copy replaces any earlier output of the same name, and the
                // temporary copy is then removed. An IOException is only written to the console,
                // and processing continues.
                try
                {
                    File.Copy(dupl, naziv, true);
                    File.Delete(dupl);
                }
                catch (IOException ioe)
                {
                    Console.WriteLine(ioe.ToString());
                }

                if (spremiNaDisk || spremiUBazu)
                {
                    // The stored path is made relative by cutting off direktorij, for example
                    // "ispis\12.3.racun.odt".
                    SpremiDatotekuBaza(spremiUBazu, pk, tip, naziv.Substring(SQL.direktorij.Length));
                }

                // Mode 4, or mode 1 when nothing was printed, opens the output for the user.
                // Otherwise the output file is deleted unless it is meant to stay on disk.
                if (showPrint == 4 || (showPrint == 1 && !postavkePrograma.printDocumentByDefault))
                {
                    #region prikazi
                    BazenObjekata.PokreniDatoteku(naziv);
                  #endregion
                }
                else if (!spremiNaDisk)
                {
                  try
                  {
                    File.Delete(naziv);
                  }
                  catch (IOException)
                  {
                  }
                }
                #endregion
                #endregion kreiraj dokument i editiraj
            }
            catch (Exception exc)
            {
                LogExceptions(exc);
            }
        }
        #endregion directory test

        /// <summary>
        /// Efektivno testiranje pravila ispisa iz foreground firme
        /// </summary>
        public static void TestirajPraviloIspisa(frmMain main, string idParam, string fajl, WebBrowser wb, bool useBW, DataTable pravilaIspisa)
        {
          // Exceptions, including those thrown by the test itself, are swallowed here.
          try
          {
            // The rule is tested only when office support is available for the given main form.
            if (!CallOutsideDll.OfficeSupportAvailable(main))
            {
              return;
            }
            TestirajPraviloIspisa_provjereno(main, idParam, fajl, wb, useBW, pravilaIspisa);
          }
          catch (Exception)
          {
          }
        }
        #endregion Izvjestaji
    }
}
