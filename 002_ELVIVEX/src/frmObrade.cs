/*
 * Edits one processing record: the designer wiring maps each field to a read column and a write
 * parameter of the save command, and the constructor hooks up validation and the dbObject events.
 * Reading a record runs AfterBind, which remembers the primary supplier id in idprim, and saving
 * runs BeforeWrite, which passes that id as the iddob parameter. Both the save button and the menu
 * item end in SpremiSve(true).
 */
using System;

using System.Data;

using NpgsqlTypes;

using ELVIVEX.Forme;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;

using System.Windows.Forms;
using Npgsql;


namespace ELVIVEX
{
    /// <summary> 
    /// Predaje se šifra obrade
    /// Unijeti: Naziv obrade, Cijena, Jedinica mjere, Kategorije (grupe i zajednica) u kojima se obrada pojavljuje
    /// </summary>
    internal partial class frmObrade : elvivexStandardForm,IPrimarySupplier
    {
        
        /// <summary>
        /// Primary supplier id kept as text, set by AfterBind or PostaviPrimarnog and read back by
        /// BeforeWrite.
        /// </summary>
        internal string idprim = null;

        internal frmObrade()
        {
            InitializeComponent();
            dbExtender.SetValidation(tbNaziv,ValidateNaziv);
            dbObject.AfterBind += new ELVIVEX.Components.SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);
            dbObject.BeforeWrite += new ELVIVEX.Components.SerializeDatabaseIO.CustomWriteEventHandler(dbObject_BeforeWrite);
        }

        void dbObject_BeforeWrite(NpgsqlCommand com)
        {
            // Null or empty gives SQL NULL; any other text goes through int.Parse, so non-numeric
            // text throws here.
            com.Parameters.Add("iddob", NpgsqlDbType.Integer).Value = (string.IsNullOrEmpty(idprim)) ? (object)DBNull.Value : int.Parse(idprim) ;
        }

        void dbObject_AfterBind(DataRow r, DataTable[] pom)
        {
            lastChange.SetLastChange(r);
            // A NULL column becomes an empty string through DBNull's ToString, which BeforeWrite
            // then writes back as NULL.
            idprim=r["id_primarni_dobavljac"].ToString();
        }

        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave.PerformClick();
        }

        private void rbInt_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        #region Validiranje Podataka

        bool ValidateNaziv(object o)
        {
            error.SetError(tbNaziv, string.Empty);
            // A two-letter name such as "ab" fails and the tab is switched so the error is
            // visible.
            if (tbNaziv.Text.Length < 3)
            {
                tcObr.SelectedTab = tpObrOP;
                error.SetError(tbNaziv, Resource.prekratakNaziv);
                tbNaziv.Focus();
                tbNaziv.SelectAll();
                return false;
            }
            return true;
        }

        bool ValidateCijenu(object o)
        {
            error.SetError(tbCijena, string.Empty);
            // Price is checked only for internal processing; 0 passes, while -1 or unparsable text
            // fails.
            if (rbInt.Checked)
            {
                decimal old = -1;
                if (!BazenObjekata.TryParseDecimal(tbCijena.Text,2,out old) || old < 0)
                {
                    error.SetError(tbCijena, Resource.cijenaNijeIspravna);
                    tbCijena.SelectAll();
                    tbCijena.Focus();
                    return false;
                }
            }
            return true;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            tbJM.Text = SQL.JedinicaMjere(SQL.OsnovnaJedinicaVremena);
        }

        public void PostaviPrimarnog(string novi)
        {
            idprim = novi;
        }

        public string DohvatiPrimarnog()
        {
            return idprim;
        }
    }
}
