/*
 * Searches the worker list. Each keystroke in the name box calls Search, and the search handler
 * adds a name condition to filter2.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX
{
    internal partial class frmPopisRadnika : Forme.elvivexStandardSearch
    {
        internal frmPopisRadnika()
        {
            InitializeComponent();
            TraziEvent += new TraziEventHandler(frmPopisRadnika_TraziEvent);
        }

        void frmPopisRadnika_TraziEvent()
        {
            if (tbNaziv.Text.Length > 0)
            {
                // Doubling single quotes keeps the typed text inside the SQL literal, so O'Neil
                // becomes O''Neil.
                filter2 = " AND naziv_rdn LIKE '%" + tbNaziv.Text.Replace("'", "''") + "%'";
            }
        }

        private void Search_Changed(object sender, EventArgs e)
        {
            Search();
        }
    }
}
