/*
 * Shows a licence dialog that collects an owner name and key, passes them to
 * SQL.RegistrirajProgram with the single-user flag, and reports the outcome through DialogResult.
 * Register is enabled only while both boxes hold non-blank text, checked on every edit and once at
 * construction.
 */
using System;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Pita korisnika neregistriranog programa: besplatna verzija (Ignore) ili registracija.
    /// OK vraca samo uspjesna registracija; zatvaranje prozora (Cancel) zavrsava program.
    /// </summary>
    internal partial class frmTrialVersion : Form
    {
        internal frmTrialVersion()
        {
            InitializeComponent();
            Icon = Properties.Resources.elvivexIcon;
            Text = Resource.naslovLicenca;
            lblPoruka.Text = Resource.programNijeRegistriran;
            // Runs the check once so Register starts disabled while both boxes are still empty.
            PromjenaUnosa(this, EventArgs.Empty);
        }

        // Bez vlasnika i kljuca nema se sto poslati servisu licenci.
        private void PromjenaUnosa(object sender, EventArgs e)
        {
            btnRegistriraj.Enabled = tbVlasnik.Text.Trim().Length > 0 && tbKljuc.Text.Trim().Length > 0;
        }

        private void btnBesplatno_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void btnRegistriraj_Click(object sender, EventArgs e)
        {
            string poruka;
            Cursor = Cursors.WaitCursor;
            // The values go as typed, untrimmed. The call blocks the UI thread, so the wait cursor
            // is the only feedback.
            bool registriran = SQL.RegistrirajProgram(tbVlasnik.Text, tbKljuc.Text, cbSUL.Checked, out poruka);
            Cursor = Cursors.Default;
            if (registriran)
            {
                MessageBox.Show(this, Resource.registracijaUspjesna, Resource.naslovLicenca, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // On failure the dialog stays open with its input kept, so the user can correct it and
            // try again.
            MessageBox.Show(this, poruka, Resource.naslovLicenca, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
