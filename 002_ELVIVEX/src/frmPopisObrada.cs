/*
 * Narrows the inherited search with extra SQL conditions built on TraziEvent, and re-runs Search
 * whenever the type or name filters change.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX
{
    internal partial class frmPopisObrada : ELVIVEX.Forme.elvivexStandardSearch
    {
        internal frmPopisObrada()
        {
            InitializeComponent();
            TraziEvent += new TraziEventHandler(frmPopisObrada_TraziEvent);
        }

        void frmPopisObrada_TraziEvent()
        {
            if (this.cbObrada.Checked)
            {
                // The bool is concatenated as text, e.g. " AND vanjska_obrada=True".
                filter2 = " AND vanjska_obrada=" + rbVan.Checked;
            }
            if (this.tbNaziv.Text.Length > 0)
            {
                // Doubling quotes keeps text a'b inside the literal, giving '%a''b%'.
                filter2 += " AND naziv_obr LIKE '%" + tbNaziv.Text.Replace("'", "''") + "%'";
            }
        }

        private void cbObrada_CheckedChanged(object sender, EventArgs e)
        {
            rbInt.Enabled = rbVan.Enabled = cbObrada.Checked;
            Search();
        }
        /// <summary>
        /// Also wired to rbInt, which flips whenever rbVan is chosen, so either radio choice runs
        /// this.
        /// </summary>
        private void Search_Changed(object sender, EventArgs e)
        {
            Search();
        }
    }
}
