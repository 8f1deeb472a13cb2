using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using InstallPostgreSQL;

namespace ELVIVEX
{
    /// <summary>
    /// Ishod instalacije lokalnog PostgreSQL servera jednokorisnicke verzije (SUV): Program nakon
    /// frmInstall ponovno pokrece aplikaciju samo ako je instalacija uspjela.
    /// </summary>
    internal static class InstallSUV
    {
        internal static bool uspjesna_instalacija = false;
    }

    /// <summary>
    /// Instalira lokalni PostgreSQL server (InstallPg.PostgreSQLWindows) i na njemu bazu prema
    /// licenci, uz ProgressBar i poruku o tijeku.
    /// </summary>
    internal partial class frmInstall : Form
    {
        private const string datotekaInstalacije = "postgresql-elvivex.msi";
        // Mora biti ista lozinka s kojom se SUV prijavljuje kao postgres (SQL.TryLogin).
        private const string lozinkaAdministratora = "<postgres-password>";

        private readonly string licenca;
        private bool zavrseno = false;

        internal frmInstall(string licenca)
        {
            InitializeComponent();
            Icon = Properties.Resources.elvivexIcon;
            lblPoruka.Text = Prijevodi.Resource.statusInstalacijaUToku;
            this.licenca = licenca;
            InstallSUV.uspjesna_instalacija = false;
        }

        private void frmInstall_Shown(object sender, EventArgs e)
        {
            string direktorij = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "PostgreSQL ELVIVEX");
            InstallPg.PostgreSQLWindows(pbInstalacija, lblPoruka, datotekaInstalacije, direktorij,
                Guid.NewGuid().ToString("N"), lozinkaAdministratora, Environment.MachineName,
                CultureInfo.CurrentCulture.Name, InstalacijaUspjela, InstalacijaNeuspjela);
        }

        // Poziva ga nit instalacije kad msiexec zavrsi bez greske: na novom serveru se stvara
        // baza programa, a postavka DBInstall se gasi da se sljedece pokretanje samo spoji.
        private void InstalacijaUspjela(object o)
        {
            string poruka;
            bool uspjeh = false;
            try
            {
                uspjeh = ServerUpdate.Update.UpdateServerSUV(licenca, SupportClass.Hardware.ProcesorID(), out poruka);
                if (uspjeh)
                    Postavke.SpremiPostavku("DBInstall", "false", false);
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            InstallSUV.uspjesna_instalacija = uspjeh;
            if (uspjeh)
                Zavrsi(Prijevodi.Resource.uspjesnaInstalacija);
            else
                InstalacijaNeuspjela(null);
        }

        private void InstalacijaNeuspjela(object o)
        {
            Zavrsi(Prijevodi.Resource.prekidInstalacije);
        }

        private void Zavrsi(string poruka)
        {
            zavrseno = true;
            BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(() =>
            {
                MessageBox.Show(this, poruka, Text);
                Close();
            }));
        }

        private void frmInstall_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!zavrseno)
                InstallPg.CancelInstallIfRequired();
        }
    }
}
