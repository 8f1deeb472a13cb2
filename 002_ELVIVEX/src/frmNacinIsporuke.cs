/*
 * Edit form for delivery-method rows whose grid, columns and database binding are set up in
 * InitializeComponent. Selecting a grid row copies its description and active flag into the edit
 * controls. The New button clears the selection so the fields describe a new entry. Menu items
 * forward to the New and Save buttons. The description check runs through the text box's
 * ValidateObject event.
 */
using System;
using System.Windows.Forms;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
    internal partial class frmNacinIsporuke : Forme.elvivexStandardGroupForm
    {
        //Konstruktor
        internal frmNacinIsporuke() : base()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so the grid and edit controls exist when the
            // first selection arrives.
            SelectionChanged += frmNacinIsporuke_SelectionChanged;
        }
        //Metode
        private void frmNacinIsporuke_SelectionChanged(DataGridViewRow r)
        {
            lastChange.SetLastChange(r);
            // With no selected row, r is null: lastChange is still updated, but the text box and
            // check box keep their current values.
            if (r != null) {
                tbOpis.Text = r.Cells[dgvNI.Columns["opis_nis"].Index].Value.ToString();
                cbAktivan.Checked = (bool)r.Cells[dgvNI.Columns["aktivan_row"].Index].Value;
            }
        }
        //**********OPIS
        private void btnNova_Click(object sender, EventArgs e)
        {
            // Goes backward because deselecting a row removes it from SelectedRows and would shift
            // the indexes of a forward loop.
            for (int i = dgvNI.SelectedRows.Count - 1; i >= 0; i--) {
                dgvNI.SelectedRows[i].Selected = false;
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
            error.SetError(tbOpis, String.Empty);
            // A description of 0 to 2 characters, e.g. "ab", fails; the error is shown and focus
            // returns to the text box.
            if (tbOpis.Text.Length < 3) {
                error.SetError(tbOpis, Prijevodi.Resource.prekratakOpis);
                tbOpis.Fokusiraj();
                return false;
            }
            return true;
        }
    }
}
