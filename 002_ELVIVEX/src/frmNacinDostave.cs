/*
 * Edits a single delivery-method record. Selecting a grid row copies its description and active
 * flag into the edit fields. The new button clears the selection so the fields can be filled in
 * for a fresh entry, and the two menu items just click the buttons. Validation rejects
 * descriptions shorter than three characters.
 */
using System;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    internal partial class frmNacinDostave : Forme.elvivexStandardGroupForm
    {
        internal frmNacinDostave()
        {
            InitializeComponent();
            SelectionChanged += new SelectedDataChangedEventHandler(frmNacinDostave_SelectionChanged);
        }

        void frmNacinDostave_SelectionChanged(DataGridViewRow r)
        {
            // This runs before the null check, so it also receives a null row.
            lastChange.SetLastChange(r);

            if (r != null)
            {
              tbOpis.Text = r.Cells["opis_nds"].Value.ToString();
              cbAktivan.Checked = (bool)r.Cells["aktivan_row"].Value;
            }
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            // Counting down keeps each index valid while deselected rows leave SelectedRows.
            for (int i = dgvND.SelectedRows.Count - 1; i >= 0; i--)
            {
                dgvND.SelectedRows[i].Selected = false;
            }

            tbOpis.Focus();
        }

        private void noviNPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNova.PerformClick();
        }

        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave.PerformClick();
        }

        private bool ValidateOpis(object o)
        {
            // Clearing the error first removes an old error marker once the text passes.
            error.SetError(tbOpis, String.Empty);

            if (tbOpis.Text.Length < 3)
            {
                error.SetError(tbOpis, Resource.prekratakOpis);
                tbOpis.Fokusiraj();
                return false;
            }

            return true;
        }
    }
}
