/*
 * Edits payment-method rows. Selecting a grid row copies its description and active flag into the
 * editor, and the new button clears the selection and focuses the description. The menu items
 * reuse the two buttons, and a description shorter than three characters fails validation.
 */
using System;
using System.Windows.Forms;
using ELVIVEX.Forme;
using ELVIVEX.Prijevodi;
using Npgsql;

namespace ELVIVEX
{
    internal partial class frmNacinPlacanja : elvivexStandardGroupForm
    {
        internal frmNacinPlacanja()
        {   
            InitializeComponent();

            SelectionChanged += new SelectedDataChangedEventHandler(frmNacinPlacanja_SelectionChanged);
        }

        /// <summary>
        /// r is null when nothing is selected; lastChange is updated either way, but the fields
        /// keep their old values.
        /// </summary>
        private void frmNacinPlacanja_SelectionChanged(DataGridViewRow r)
        {
            lastChange.SetLastChange(r);
            if (r != null)
            {
                tbOpis.Text = r.Cells["opis_npl"].Value.ToString();
                cbAktivan.Checked = (bool)r.Cells["aktivan_row"].Value;
            }
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            // Counts down because unselecting a row removes it from SelectedRows.
            for (int i = dgvNP.SelectedRows.Count - 1; i >= 0; i--)
            {
                dgvNP.SelectedRows[i].Selected = false;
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
            // Clears any earlier message first so valid text shows no stale error; "ab" (length 2)
            // fails, "abc" passes.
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
