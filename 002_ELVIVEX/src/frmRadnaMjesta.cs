/*
 * Workplace form logic that shows the row's last-change info after each record bind. The New
 * button clears the grid selection and focuses the name box, and both menu items first switch to
 * the first tab, then click New or Save.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ELVIVEX.Kontrole;
using ELVIVEX.Forme;
using ELVIVEX.Components;

namespace ELVIVEX 
{
    internal partial class frmRadnaMjesta : elvivexStandardGroupForm
    {
        internal frmRadnaMjesta()
        {
            InitializeComponent();
            
            dbObject.AfterBind += new SerializeDatabaseIO.CustomBindingEventHandler(dbObject_AfterBind);
        }

        void dbObject_AfterBind(DataRow r, DataTable[] pom)
        {
            lastChange.SetLastChange(r);
        }
        #region Gumbovi
        private void btnNova_Click(object sender, EventArgs e)
        {
            // Iterate backwards because deselecting a row removes it from SelectedRows, which
            // would shift forward indices.
            for (int i = dgvRadnaMjesta.SelectedRows.Count - 1; i >= 0; i--)
            {
                dgvRadnaMjesta.SelectedRows[i].Selected = false;
            }
            tbNaziv.Focus();
        }

        private void novaGrupaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first tab must be shown first, since tbNaziv sits on it and cannot take focus
            // while hidden.
            tcRadnaMjesta.SelectedTab = tpOP;
            btnNova.PerformClick();
        }

        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tcRadnaMjesta.SelectedTab = tpOP;
            btnSave.PerformClick();
        }
        #endregion
    }
}
