/*
 * A WinForms user control for editing server-wide settings. LoadData reads each setting by key
 * through SQL.DohvatiServerskuPostavku. It shows stored ids as display names in the auto-complete
 * boxes, "1" flags as ticked checkboxes, and a warehouse code as one of three radio buttons.
 * SaveData turns the controls back into strings and passes twelve keys and twelve values, as two
 * parallel arrays, to one database function on the caller's command. The constructor must build
 * the controls before either method runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
    /// <summary>
    /// Klasa koja omogućuje postavljanje postavki na serveru
    /// </summary>
    public class ServerConfiguration : UserControl, IServerConfiguration
    {
        private IContainer components;
        private Label label2;
        private Label label3;
        private Label label4;
        private elvivexGroupBox gbWrhMng;
        private RadioButton rbLIFO;
        private RadioButton rbFIFO;
        private RadioButton rbFairPrice;
        private CheckBox cbExterniProgrami;
        private Label label5;
        private CheckBox cbUpgradeBaze;
        private CheckBox cbNeKoristiSkladiste;
        private CheckBox cbGotovina;
        private CheckBox cbRacunRN;
        private CheckBox cbDozvoliRacuneKK;
        /// <summary>
        /// Each auto-complete box gets a bazaTipPodatka lookup key in InitializeComponent. LoadData
        /// and SaveData translate between its text and the id stored on the server.
        /// </summary>
        internal elvivexAutoCompleteTextBox tbNacinPlac;
        internal elvivexAutoCompleteTextBox tbNacinIsp;
        internal elvivexAutoCompleteTextBox tbNacinDostave;
        internal elvivexAutoCompleteTextBox tbJezik;
        /// <summary>
        /// The designer sets this box checked, so it shows ticked until LoadData replaces the
        /// value.
        /// </summary>
        private CheckBox cbPrijavaGresaka;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Dizajn same kontrole
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerConfiguration));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbWrhMng = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.rbLIFO = new System.Windows.Forms.RadioButton();
            this.rbFIFO = new System.Windows.Forms.RadioButton();
            this.rbFairPrice = new System.Windows.Forms.RadioButton();
            this.cbExterniProgrami = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbUpgradeBaze = new System.Windows.Forms.CheckBox();
            this.cbNeKoristiSkladiste = new System.Windows.Forms.CheckBox();
            this.cbGotovina = new System.Windows.Forms.CheckBox();
            this.cbRacunRN = new System.Windows.Forms.CheckBox();
            this.cbDozvoliRacuneKK = new System.Windows.Forms.CheckBox();
            this.cbPrijavaGresaka = new System.Windows.Forms.CheckBox();
            this.tbJezik = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbNacinDostave = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbNacinIsp = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbNacinPlac = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbWrhMng)).BeginInit();
            this.gbWrhMng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbJezik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinDostave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinIsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinPlac)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gbWrhMng
            // 
            resources.ApplyResources(this.gbWrhMng, "gbWrhMng");
            this.gbWrhMng.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbWrhMng.Controls.Add(this.rbLIFO);
            this.gbWrhMng.Controls.Add(this.rbFIFO);
            this.gbWrhMng.Controls.Add(this.rbFairPrice);
            this.gbWrhMng.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbWrhMng.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbWrhMng.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbWrhMng.Name = "gbWrhMng";
            this.gbWrhMng.TabStop = false;
            // 
            // rbLIFO
            // 
            resources.ApplyResources(this.rbLIFO, "rbLIFO");
            this.rbLIFO.BackColor = System.Drawing.Color.Transparent;
            this.rbLIFO.Name = "rbLIFO";
            this.rbLIFO.TabStop = true;
            this.rbLIFO.UseVisualStyleBackColor = false;
            // 
            // rbFIFO
            // 
            resources.ApplyResources(this.rbFIFO, "rbFIFO");
            this.rbFIFO.BackColor = System.Drawing.Color.Transparent;
            this.rbFIFO.Name = "rbFIFO";
            this.rbFIFO.TabStop = true;
            this.rbFIFO.UseVisualStyleBackColor = false;
            // 
            // rbFairPrice
            // 
            resources.ApplyResources(this.rbFairPrice, "rbFairPrice");
            this.rbFairPrice.BackColor = System.Drawing.Color.Transparent;
            this.rbFairPrice.Name = "rbFairPrice";
            this.rbFairPrice.TabStop = true;
            this.rbFairPrice.UseVisualStyleBackColor = false;
            // 
            // cbExterniProgrami
            // 
            resources.ApplyResources(this.cbExterniProgrami, "cbExterniProgrami");
            this.cbExterniProgrami.Name = "cbExterniProgrami";
            this.cbExterniProgrami.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbUpgradeBaze
            // 
            resources.ApplyResources(this.cbUpgradeBaze, "cbUpgradeBaze");
            this.cbUpgradeBaze.Name = "cbUpgradeBaze";
            this.cbUpgradeBaze.UseVisualStyleBackColor = true;
            // 
            // cbNeKoristiSkladiste
            // 
            resources.ApplyResources(this.cbNeKoristiSkladiste, "cbNeKoristiSkladiste");
            this.cbNeKoristiSkladiste.Name = "cbNeKoristiSkladiste";
            this.cbNeKoristiSkladiste.UseVisualStyleBackColor = true;
            // 
            // cbGotovina
            // 
            resources.ApplyResources(this.cbGotovina, "cbGotovina");
            this.cbGotovina.Name = "cbGotovina";
            this.cbGotovina.UseVisualStyleBackColor = true;
            // 
            // cbRacunRN
            // 
            resources.ApplyResources(this.cbRacunRN, "cbRacunRN");
            this.cbRacunRN.Name = "cbRacunRN";
            this.cbRacunRN.UseVisualStyleBackColor = true;
            // 
            // cbDozvoliRacuneKK
            // 
            resources.ApplyResources(this.cbDozvoliRacuneKK, "cbDozvoliRacuneKK");
            this.cbDozvoliRacuneKK.Name = "cbDozvoliRacuneKK";
            this.cbDozvoliRacuneKK.UseVisualStyleBackColor = true;
            // 
            // cbPrijavaGresaka
            // 
            resources.ApplyResources(this.cbPrijavaGresaka, "cbPrijavaGresaka");
            this.cbPrijavaGresaka.Checked = true;
            this.cbPrijavaGresaka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrijavaGresaka.Name = "cbPrijavaGresaka";
            this.cbPrijavaGresaka.UseVisualStyleBackColor = true;
            // 
            // tbJezik
            // 
            resources.ApplyResources(this.tbJezik, "tbJezik");
            this.tbJezik.bazaId = null;
            this.tbJezik.bazaKolona = null;
            this.tbJezik.bazaOpis = null;
            this.tbJezik.bazaShema = null;
            this.tbJezik.bazaTipPodatka = "jezik";
            this.tbJezik.bazaUvjet = null;
            this.tbJezik.Name = "tbJezik";
            // 
            // tbNacinDostave
            // 
            resources.ApplyResources(this.tbNacinDostave, "tbNacinDostave");
            this.tbNacinDostave.bazaId = null;
            this.tbNacinDostave.bazaKolona = null;
            this.tbNacinDostave.bazaOpis = null;
            this.tbNacinDostave.bazaShema = null;
            this.tbNacinDostave.bazaTipPodatka = "nacin_dostave";
            this.tbNacinDostave.bazaUvjet = null;
            this.tbNacinDostave.Name = "tbNacinDostave";
            // 
            // tbNacinIsp
            // 
            resources.ApplyResources(this.tbNacinIsp, "tbNacinIsp");
            this.tbNacinIsp.bazaId = null;
            this.tbNacinIsp.bazaKolona = null;
            this.tbNacinIsp.bazaOpis = null;
            this.tbNacinIsp.bazaShema = null;
            this.tbNacinIsp.bazaTipPodatka = "nacin_isporuke";
            this.tbNacinIsp.bazaUvjet = null;
            this.tbNacinIsp.Name = "tbNacinIsp";
            // 
            // tbNacinPlac
            // 
            resources.ApplyResources(this.tbNacinPlac, "tbNacinPlac");
            this.tbNacinPlac.bazaId = null;
            this.tbNacinPlac.bazaKolona = null;
            this.tbNacinPlac.bazaOpis = null;
            this.tbNacinPlac.bazaShema = null;
            this.tbNacinPlac.bazaTipPodatka = "nacin_placanja";
            this.tbNacinPlac.bazaUvjet = null;
            this.tbNacinPlac.Name = "tbNacinPlac";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbPrijavaGresaka);
            this.Controls.Add(this.tbJezik);
            this.Controls.Add(this.tbNacinDostave);
            this.Controls.Add(this.tbNacinIsp);
            this.Controls.Add(this.tbNacinPlac);
            this.Controls.Add(this.cbDozvoliRacuneKK);
            this.Controls.Add(this.cbRacunRN);
            this.Controls.Add(this.cbGotovina);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbExterniProgrami);
            this.Controls.Add(this.gbWrhMng);
            this.Controls.Add(this.cbNeKoristiSkladiste);
            this.Controls.Add(this.cbUpgradeBaze);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Name = "ServerConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.gbWrhMng)).EndInit();
            this.gbWrhMng.ResumeLayout(false);
            this.gbWrhMng.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbJezik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinDostave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinIsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinPlac)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Inicijalizira komponentu
        /// </summary>
        public ServerConfiguration()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Popunjava polja komponente vrijednostima s servera
        /// </summary>
        public void LoadData()
        {
            // Each setting is fetched separately by key, and the stored id is then turned into a
            // display name for the text box.
            tbNacinPlac.Text = SQL.NacinPlacanja(SQL.DohvatiServerskuPostavku("osnovni_nacin_placanja"));
            tbNacinDostave.Text = SQL.NacinDostave(SQL.DohvatiServerskuPostavku("osnovni_nacin_dostave"));
            tbNacinIsp.Text = SQL.NacinIsporuke(SQL.DohvatiServerskuPostavku("osnovni_nacin_isporuke"));
            #region Nacin vodjenja skladista
            string sifra_modul = SQL.DohvatiServerskuPostavku("nacin_vodjenja_skladista");
            // "1" selects fair price and "2" selects FIFO. Any other value, including "3", empty
            // or null, falls to LIFO. SaveData writes 1, 2 or 3 back, so an unknown stored code is
            // saved as "3".
            if (sifra_modul == "1")
                rbFairPrice.Checked = true;
            else if (sifra_modul == "2")
                rbFIFO.Checked = true;
            else
                rbLIFO.Checked = true;
            #endregion
            // A box is ticked only when the stored value is exactly "1". Any other value,
            // including null, leaves it unticked.
            cbExterniProgrami.Checked = SQL.DohvatiServerskuPostavku("dozvola_eksternih_programa") == "1" ? true : false;
            cbNeKoristiSkladiste.Checked = SQL.DohvatiServerskuPostavku("rucni_upis_materijala") == "1" ? true : false;
            cbUpgradeBaze.Checked = SQL.DohvatiServerskuPostavku("single_user_update") == "1" ? true : false;
            cbRacunRN.Checked = SQL.DohvatiServerskuPostavku("dozvoli_racune_bez_radnog_naloga") == "1" ? true : false;
            cbGotovina.Checked = SQL.DohvatiServerskuPostavku("koristi_gotovinu") == "1" ? true : false;
            tbJezik.Text = SQL.Jezik(SQL.DohvatiServerskuPostavku("lokalni_jezik"));
            cbDozvoliRacuneKK.Checked = SQL.DohvatiServerskuPostavku("dozvola_racuna_nepoznatim_kupcima") == "1" ? true : false;
            cbPrijavaGresaka.Checked = SQL.DohvatiServerskuPostavku("automatska_prijava_nepoznatih_gresaka") == "1" ? true : false;    
        }
        /// <summary>
        /// Sprema vrijednosti to serverske baze
        /// </summary>
        /// <param name="com">Komanda nad kojom se poziva procedura</param>
        public void SaveData(NpgsqlCommand com)
        {
            com.CommandType = CommandType.Text;
            com.CommandText = "SELECT * FROM " + "postavke.spremi_postavke_servera(@broj_postavki,@nazivi,@vrijednost)";
            // This clears parameters left from earlier use of the same command, so only the three
            // below are bound.
            com.Parameters.Clear();
            // This count must equal the length of both arrays. Adding a setting means changing the
            // count, the names and the values together.
            com.Parameters.Add("@broj_postavki", NpgsqlDbType.Integer).Value = 12;
            // Keys are matched to values by index, so this order must stay in step with the
            // @vrijednost array.
            com.Parameters.Add("@nazivi", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = new string[]
            {
                "osnovni_nacin_placanja",
                "osnovni_nacin_dostave",
                "osnovni_nacin_isporuke",
                "nacin_vodjenja_skladista",
                "dozvola_eksternih_programa",
                "rucni_upis_materijala",
                "single_user_update",
                "dozvoli_racune_bez_radnog_naloga",
                "koristi_gotovinu",
                "lokalni_jezik",
                "dozvola_racuna_nepoznatim_kupcima",
                "automatska_prijava_nepoznatih_gresaka"
            };
            #region NacinVodjenjaSkladista
            // The value stays "1" (fair price) unless FIFO or LIFO is checked.
            String nacin = "1";
            if (rbFIFO.Checked)
                nacin = "2";
            else if (rbLIFO.Checked)
                nacin = "3";
            #endregion
            // Index i here is the value for key i above. For example, index 3 carries nacin for
            // "nacin_vodjenja_skladista", and index 9 carries the language id looked up from the
            // jezici table.
            com.Parameters.Add("@vrijednost", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = new string[]
            {
                SQL.IdNacinPlacanja(tbNacinPlac.Text),
                SQL.IdNacinDostave(tbNacinDostave.Text),
                SQL.IdNacinIsporuke(tbNacinIsp.Text),
                nacin,
                BazenObjekata.PretvoriBooleanUString(cbExterniProgrami.Checked),
                BazenObjekata.PretvoriBooleanUString(cbNeKoristiSkladiste.Checked),
                BazenObjekata.PretvoriBooleanUString(cbUpgradeBaze.Checked),
                BazenObjekata.PretvoriBooleanUString(cbRacunRN.Checked),
                BazenObjekata.PretvoriBooleanUString(cbGotovina.Checked),
                SQL.IdPoljeTablice("jezici","naziv_jez",tbJezik.Text,"id_jezik"),
                BazenObjekata.PretvoriBooleanUString(cbDozvoliRacuneKK.Checked),
                BazenObjekata.PretvoriBooleanUString(cbPrijavaGresaka.Checked)
            };
            // This runs on the caller's command, so the caller owns the connection and any
            // transaction. Rows returned by the SELECT are discarded.
            com.ExecuteNonQuery();
        }
    }
}
