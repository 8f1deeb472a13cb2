/*
 * Creates or edits a material record through a form whose controls the designer binds to read
 * columns and to parameters of a write procedure; this code supplies what that binding does not.
 * The primary supplier id lives as a string in idprim: it is filled from the read row after
 * binding, replaced through PostaviPrimarnog, and added as @idprim before every write. Code and
 * name must each be at least three characters long, and unit of measure and warehouse must hold a
 * value. The insert-success callback closes the form and can then open product entry for the new
 * id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using ELVIVEX.Forme;
using Npgsql;

namespace ELVIVEX
{
    internal partial class frmNoviMat : elvivexStandardForm, IPrimarySupplier, IDisabeEdit
    {
        // primarni dobavljač
        internal String idprim; // ajdi dobavljaca
        /// <summary>
        /// Set only by btnPrdDet_Click on a new material, so CheckProizvod knows to open product
        /// entry after the insert.
        /// </summary>
        private Boolean otvori_proizvod = false; // otvori prozor proizvoda nakon uspjesnog kreiranja materijala
        private frmMain main;

        #region Init

        internal frmNoviMat()
        {
            InitializeComponent();

            // eventi
            dbObject.AfterBind += new Components.SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);
            dbObject.BeforeWrite += new Components.SerializeDatabaseIO.CustomWriteEventHandler(dbObject_BeforeWrite);

            // validacija
            // A plain TextBox reaches a validator as null (it is not an ISerializeObject), so
            // each box hands itself in.
            dbExtender.SetValidation(tbOznaka, o => ValidateDuljina(tbOznaka));
            dbExtender.SetValidation(tbNaziv, o => ValidateDuljina(tbNaziv));
        }
        #endregion

        #region dbObject events        
        private void dbObject_BeforeWrite(NpgsqlCommand com)
        {
            // An empty idprim is written as NULL; otherwise it must parse as an integer (for
            // example "17" becomes 17), or Int32.Parse throws.
            com.Parameters.Add("@idprim", NpgsqlTypes.NpgsqlDbType.Integer).Value = (String.IsNullOrEmpty(idprim) ? DBNull.Value : (object) Int32.Parse(idprim));
        }

        private void dbObject_AfterBind(DataRow r, DataTable[] pom)
        {
            // A NULL column gives an empty string here, so the next write sends NULL again.
            idprim = r["id_primaran_dob"].ToString();
            lastChange.SetLastChange(r);
            
            // change window title
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.Text += " - " + tbOznaka.Text;
            });
        }
        #endregion

        // if adding new material
        public override void LoadUpData(string ajdi)
        {
            // Both checkboxes save their state as window properties only when the id is empty,
            // that is, when a new material is being created.
            cbProizvodnja.SaveWindowProperty = cbProdaja.SaveWindowProperty = String.IsNullOrEmpty(ajdi);
            main = BazenObjekata.GetMainForm(this);
            base.LoadUpData(ajdi);
        }

        #region Form Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The callback receives the new material's id, which CheckProizvod forwards to product
            // entry.
            dbObject.insertSuccessfull = CheckProizvod;

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        private Boolean ValidateDuljina(object o)
        {
            TextBoxBase c = o as TextBoxBase;
            if (c == null) return true;

            error.SetError(c, String.Empty);

            // "AB" has length 2 and fails. The tab is selected first so that the error icon and
            // focus are visible.
            if (c.Text.Length < 3)
            {
                tcMaterijali.SelectedTab = tpMatOP;
                error.SetError(c, Resource.prekratakNaziv);
                c.SelectAll();
                c.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region Functions

        // validacija za unos jedinice mjere i skladista
        private Boolean ValidateEntered(object o)
        {
            elvivexAutoCompleteTextBox c = o as elvivexAutoCompleteTextBox;
            if (c == null) return true;

            var g = c.GetValue();
            // clear error first
            error.SetError(c, String.Empty);

            // A DBNull value fails validation, but any other value passes.
            if (g == DBNull.Value)
            {
                tcMaterijali.SelectedTab = tpMatOP;
                error.SetError(c, Resource.vrijednostNijeDobra);
                c.Fokusiraj();
                return false;
            }

            return true;
        }

        private void CheckProizvod(object o)
        {
            // o is the new material's id (the form's own id is still empty); the material is
            // saved, so closing asks nothing.
            if (otvori_proizvod)
            {
                LinkoviPrograma.OtvoriLink("unos_proizvoda", main, o.ToString());
            }
            izmjena = false;
            this.Close();
        }

        private void cbProdaja_CheckedChanged(object sender, EventArgs e)
        {
            btnPrdDet.Visible = cbProdaja.Checked;
        }
        #endregion

        private void spremiPodatkeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave_Click(null, null);
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            String slika = SQL.OtvoriSlike();

            // An empty path leaves the current picture unchanged.
            if (slika.Length > 0)
            {
                pbIkona.UcitajSliku(slika);
            }

        }

        private void btnPrdDet_Click(object sender, EventArgs e)
        {
            // An existing material opens product entry at once. A new one must be saved first, and
            // CheckProizvod then opens product entry with the id the insert returned.
            if (id.Length > 0)
            {
                LinkoviPrograma.OtvoriLink("unos_proizvoda", main, id);
            }
            else
            {
                otvori_proizvod = true;
                SpremiSve(true);
            }
        }


        public void PostaviPrimarnog(string novi)
        {
            idprim = novi;
            DataChanged();
        }

        public string DohvatiPrimarnog()
        {
            return idprim;
        }
    }
}
