using System;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using ELVIVEX.Forme;
using Npgsql;

namespace ELVIVEX
{
    /// <summary>
    /// Forma za rad sa odjelima
    /// </summary>
    public partial class frmOdjeli : elvivexStandardGroupForm
    {
        /// <summary>
        /// Konstruktor forme
        /// </summary>
        public frmOdjeli()
        {
            InitializeComponent();

            //ovaj event se poziva nakon što se puje dataset  sa darama
            dbObject.AfterBind += new ELVIVEX.Components.SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);

            //dodavanje validation eventa
            dbExtender.SetValidation(tbNaziv, ValidateNaziv);
        }

        void dbObject_AfterBind(System.Data.DataRow r, System.Data.DataTable[] pom)
        {
            lastChange.SetLastChange(r);
        }

        /// <summary>
        /// Postavlja kontrolu u mod za unos nove šifre
        /// </summary>
        private void btnNova_Click(object sender, EventArgs e)
        {
            // Deselecting a row removes it from SelectedRows, so the loop walks from the end to
            // keep the remaining indices valid.
            for (int i = dgvOdjeli.SelectedRows.Count - 1; i >= 0; i--)
            {
                dgvOdjeli.SelectedRows[i].Selected = false;
            }
            tbNaziv.Focus();
        }

        #region Validacija Forme

        /// <summary>
        /// validacija naziva odjela
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool ValidateNaziv(object o)
        {
            // Clear the old message first so a valid name removes the error icon.
            error.SetError(tbNaziv, string.Empty);

            //prekratak naziv
            if (tbNaziv.Text.Length < 3)
            {
                // Names shorter than 3 characters fail, including an empty one: "AB" is rejected,
                // "ABC" passes.
                error.SetError(tbNaziv, Resource.prekratakNaziv);
                tbNaziv.SelectAll();
                tbNaziv.Focus();
                return false;
            }
            return true;
        }



        #endregion

        private void novaGrupaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // btnNova and btnSave sit on tpOP, so that page is shown before their clicks run.
            tcOdjel.SelectedTab = tpOP;

            btnNova.PerformClick();
        }

        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tcOdjel.SelectedTab = tpOP;

            btnSave.PerformClick();
        }
    }
}
