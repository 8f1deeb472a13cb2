using System;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Prijava registriranog korisnika na zadani server i bazu (SQL.TryLogin). OK znaci da je
    /// prijava uspjela; Program tada cita preferirani_jezik, vrijeme_servera, cbRemember i
    /// korisnicke podatke, a cntLA broji pokusaje prijave.
    /// </summary>
    internal partial class frmLogin : Form
    {
        internal string preferirani_jezik = string.Empty;
        internal DateTime vrijeme_servera = DateTime.Now;
        internal int cntLA = 0;

        private readonly string server;
        private readonly frmWait waitForm;

        internal frmLogin(string direktorij, string server, string baza, string direktorijMinus, string serverVersion, frmWait waitForm)
        {
            InitializeComponent();
            Icon = Properties.Resources.elvivexIcon;
            Text = Resource.naslovLogin;
            this.server = server;
            this.waitForm = waitForm;
            // Na ovom putu nitko drugi ne postavlja vezu: TryLogin gradi connection string iz
            // servera i baze zadanih ovdje.
            SQL.InitSQL(direktorij, server, baza);
            PrikaziBazu(baza);
            // Prijava zapamcena s Remember (Program: Postavke.SpremiLogin).
            string korisnik, lozinka;
            Postavke.ProcitajLogin(out korisnik, out lozinka);
            tbUserName.Text = korisnik;
            tbPassword.Text = lozinka;
            cbRemember.Checked = korisnik.Length > 0;
        }

        private void PrikaziBazu(string baza)
        {
            lblBaza.Text = server + " / " + baza;
        }

        // Druga baza s istog servera (npr. druga tvrtka ili godina), odabrana iz popisa servera.
        private void btnBaza_Click(object sender, EventArgs e)
        {
            using (frmOdabirBaze odabir = new frmOdabirBaze())
            {
                odabir.LoadUpData(server);
                if (odabir.ShowDialog(this) == DialogResult.OK && odabir.id_baza.Length > 0)
                {
                    SQL.PromijeniBazu(odabir.id_baza);
                    PrikaziBazu(odabir.id_baza);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cntLA++;
            Cursor = Cursors.WaitCursor;
            if (waitForm != null)
            {
                waitForm.Show();
                waitForm.Refresh();
            }
            bool logiran = SQL.TryLogin(tbUserName.Text, tbPassword.Text, ref vrijeme_servera, ref preferirani_jezik);
            if (waitForm != null)
                waitForm.Hide();
            Cursor = Cursors.Default;

            if (logiran)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            MessageBox.Show(this, Resource.nepoznatKorisnik, Resource.naslovLogin, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tbPassword.SelectAll();
            tbPassword.Focus();
        }
    }
}
