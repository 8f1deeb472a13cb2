/*
 * Edits one worker record through the inherited dbObject: the constructor sets titles and
 * subscribes to AfterBind so each bound row refreshes lastChange, Save calls SpremiSve(true), and
 * ValidateNaziv, attached to tbNaziv, rejects short names.
 */
using System;
using System.Data;
using ELVIVEX.Forme;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Unos i izmjena radnika (program unos_radnika, otvara ga i frmPopisRadnika).
    /// </summary>
    internal partial class frmRadnik : elvivexStandardForm
    {
        internal frmRadnik()
        {
            InitializeComponent();
            Text = dbObject.Title = Resource.naslovRadnik;
            dbObject.NewEntry = Resource.dodajRadnik;
            dbObject.UpdateEntry = Resource.updateRadnik;
            dbObject.AfterBind += dbObject_Bind;
        }

        private void dbObject_Bind(DataRow r, DataTable[] pom)
        {
            lastChange.SetLastChange(r);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        private bool ValidateNaziv(object o)
        {
            // Clear the previous error first, so a corrected name stops showing the old message.
            error.SetError(tbNaziv, string.Empty);
            // Text is not trimmed, so "ab" (length 2) fails while "ab " passes.
            if (tbNaziv.Text.Length < 3)
            {
                error.SetError(tbNaziv, Resource.prekratakNaziv);
                tbNaziv.Fokusiraj();
                return false;
            }

            return true;
        }
    }
}
