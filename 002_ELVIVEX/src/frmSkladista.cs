/*
 * Warehouse editor built on elvivexStandardGroupForm. The designer binds dbObject and the fields
 * to database read and write names, and this code adds the last-change display, name validation
 * and menu shortcuts.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using ELVIVEX.Kontrole;
using ELVIVEX.Forme;

namespace ELVIVEX
{
    partial class frmSkladista : elvivexStandardGroupForm
    {
        internal frmSkladista()
        {
            InitializeComponent();

            // After dbObject binds a row, the LastChange control is refreshed from that same row.
            dbObject.AfterBind += new ELVIVEX.Components.SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);
        }

        void dbObject_AfterBind(System.Data.DataRow r, System.Data.DataTable[] pom)
        {
            lastChange.SetLastChange(r);
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            // Deselects rows from the last index down to 0, because the selected collection
            // shrinks as each row is deselected.
            for (int i = dgvSkladista.SelectedRows.Count - 1; i >= 0; i--)
                dgvSkladista.SelectedRows[i].Selected = false;
            tbNaziv.Focus();
        }

        private bool ValidateNaziv(object o)
        {
            // The error is cleared first so a valid name removes an earlier message; names shorter
            // than 3 characters set it again, refocus the field and return false.
            error.SetError(tbNaziv, string.Empty);
            if (tbNaziv.Text.Length < 3)
            {
                error.SetError(tbNaziv, Prijevodi.Resource.prekratakNaziv);
                tbNaziv.Fokusiraj();

                return false;
            }
            return true;
        }

        private void novaGrupaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items reuse the buttons through PerformClick, so both paths run the same
            // handler.
            btnNova.PerformClick();
        }

        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave.PerformClick();
        }
    }
}
