using System;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Prozor za unos i izmjenu jedne stavke dokumenta (račun, račun radnog naloga, ponuda).
    /// Odabir stavke radi kontrola OdabirStavke; potvrđena stavka se vraća vlasniku kroz
    /// IStavkeRacuna.DodajStavku. Vlasnik prozor drži otvorenim i ponovno ga koristi, zato se
    /// nakon potvrde ili odustajanja samo skriva.
    /// </summary>
    public partial class frmStavkaRacuna : Form
    {
        IStavkeRacuna vlasnik;
        string naslov = string.Empty;

        /// <summary>
        /// true dok je učitana postojeća stavka (UcitajStavku); vlasnik tada mijenja svoj odabrani red.
        /// </summary>
        bool update;

        public frmStavkaRacuna()
        {
            InitializeComponent();
            // OdabirStavke zadržava svoju veličinu, prozor se prilagođava njoj
            this.ClientSize = new Size(odabirStavke.Width, odabirStavke.Height + pnlGumbi.Height);
        }

        public void Init(IStavkeRacuna vlasnik)
        {
            this.vlasnik = vlasnik;
            Form forma = vlasnik as Form;
            if (forma != null)
                naslov = forma.Text;
            this.Text = naslov;
        }

        /// <summary>
        /// Prazna stavka: potvrda dodaje novi red kod vlasnika.
        /// </summary>
        public void NovaStavka()
        {
            update = false;
            this.Text = naslov;
            odabirStavke.OcistiSve();
            Fokusiraj();
        }

        /// <summary>
        /// Učitava postojeću stavku vlasnika (jm je id jedinice mjere); potvrda mijenja taj red.
        /// </summary>
        public void UcitajStavku(string redniBr, string idStavke, string sifra, string naziv, string kolicina, string jm, string cijena, string iznos, int tip, string stopa)
        {
            update = true;
            this.Text = naslov + " - " + redniBr;
            odabirStavke.PostaviStavku(tip, idStavke, sifra, naziv, kolicina, jm, cijena, iznos, stopa);
        }

        public void Fokusiraj()
        {
            // cijena proizvoda ovisi o kupcu dokumenta, koji se može promijeniti dok je prozor skriven
            odabirStavke.idKupac = KupacVlasnika();
            odabirStavke.tbSifraStavke.Focus();
            odabirStavke.tbSifraStavke.SelectAll();
        }

        string KupacVlasnika()
        {
            if (vlasnik is frmIzlazniRacun)
                return Convert.ToString(((frmIzlazniRacun)vlasnik).id_kupac);
            if (vlasnik is frmZatvoriRadniNalog)
                return Convert.ToString(((frmZatvoriRadniNalog)vlasnik).id_kupac);
            if (vlasnik is frmPonuda)
                return Convert.ToString(((frmPonuda)vlasnik).id_kupac);
            return string.Empty;
        }

        private void frmStavkaRacuna_Load(object sender, EventArgs e)
        {
            BazenObjekata.FormatirajProzor(this);
        }

        private void btnSpremi_Click(object sender, EventArgs e)
        {
            try
            {
                decimal kolicina, cijena, iznos;
                if (!BazenObjekata.TryParseDecimal(odabirStavke.tbKolicina.Text, 3, out kolicina))
                {
                    BazenObjekata.MessageBoxShow(this, Resource.kolNijeDobra, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    odabirStavke.tbKolicina.Fokusiraj();
                    return;
                }
                if (!BazenObjekata.TryParseDecimal(odabirStavke.tbCijena.Text, 2, out cijena) || !BazenObjekata.TryParseDecimal(odabirStavke.tbIznos.Text, 2, out iznos))
                {
                    BazenObjekata.MessageBoxShow(this, Resource.cijenaNijeIspravna, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    odabirStavke.tbCijena.Fokusiraj();
                    return;
                }

                if (vlasnik.DodajStavku(update, odabirStavke.idStavka, odabirStavke.tbSifraStavke.Text, odabirStavke.tbNazivStavke.Text, kolicina,
                    odabirStavke.idJm, cijena, iznos, odabirStavke.tipStavke, odabirStavke.tbPoreznaStopa.Text))
                {
                    btnOdustani_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private void btnOdustani_Click(object sender, EventArgs e)
        {
            this.Hide();
            // vlasnik je poništio odabir reda, pa sljedeće otvaranje počinje novom stavkom
            NovaStavka();
        }
    }
}
