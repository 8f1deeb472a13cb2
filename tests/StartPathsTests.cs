using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Prijevodi;
using Xunit;

namespace Tests
{
    // The start paths besides the trial login (StartTests): the licence check and the trial
    // dialog (the licence server's stand-in refuses every registration), the server, database
    // and login forms of the registered branch, and the local PostgreSQL install of the
    // single-user version, each as Program.Main opens it.
    public class StartPathsTests : IDisposable
    {
        static readonly string registracija = Path.Combine(Application.UserAppDataPath, "registracija");
        static readonly string server = new ELVIVEX.hr.elvivex.Service().AdresaPostgreSQLServera();

        public void Dispose()
        {
            File.Delete(registracija);
        }

        // No file: unregistered without a message (the trial dialog asks); an empty or damaged
        // file: the registration error.
        [Theory]
        [InlineData(null, "")]
        [InlineData(0, "registracijaError")]
        [InlineData(256, "registracijaError")]
        public void WithoutAValidFileTheProgramIsUnregistered(int? bajtova, string poruka)
        {
            if (bajtova != null)
                File.WriteAllBytes(registracija, Enumerable.Range(0, bajtova.Value).Select(i => (byte)(i * 7)).ToArray());
            string greska;

            Assert.False(Registracija.RegistriranProgram(out greska));
            Assert.Equal(poruka.Length == 0 ? string.Empty : Resource.ResourceManager.GetString(poruka), greska);
        }

        // Register only with owner and key; the licence server refuses: its message, no file,
        // and the dialog stays for another try.
        [Fact]
        public void TrialDialogRegistersOwnerAndKeyAndShowsTheRefusal()
        {
            Sesija.UI(() =>
            {
                using (frmTrialVersion trial = new frmTrialVersion())
                {
                    trial.Show();
                    Button registriraj = Sesija.Kontrola<Button>(trial, "btnRegistriraj");
                    Assert.False(registriraj.Enabled);
                    Sesija.Kontrola<TextBox>(trial, "tbVlasnik").Text = "Vlasnik d.o.o.";
                    Assert.False(registriraj.Enabled);
                    Sesija.Kontrola<TextBox>(trial, "tbKljuc").Text = "KLJUC-1234";
                    Assert.True(registriraj.Enabled);

                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    registriraj.PerformClick();

                    Assert.Equal(Resource.registracijaError, poruka());
                    Assert.True(trial.Visible);
                    Assert.False(File.Exists(registracija));
                    Assert.False(SQL.DaLiJeProgramRegistriran);
                }
            });
        }

        // frmServeri's "..." lists the server's databases (ELVIVEX_start, view dostupne_baze);
        // the one chosen goes into the database box.
        [Fact]
        public void ServerFormTakesTheDatabaseChosenFromTheServersList()
        {
            Sesija.UI(() =>
            {
                using (frmServeri serveri = new frmServeri(server, string.Empty))
                {
                    serveri.Show();
                    Assert.False(Sesija.Kontrola<Button>(serveri, "btnOK").Enabled);
                    // Picks the row in the list dialog; an empty list is cancelled after 5 s.
                    int tikova = 0;
                    Timer odabir = new Timer { Interval = 200 };
                    odabir.Tick += delegate
                    {
                        frmOdabirBaze baze = Application.OpenForms.OfType<frmOdabirBaze>().FirstOrDefault();
                        if (baze == null || (baze.dgvBaze.Rows.Count == 0 && ++tikova < 25))
                            return;
                        odabir.Stop();
                        foreach (DataGridViewRow r in baze.dgvBaze.Rows)
                            r.Selected = "ELVIVEX_test".Equals(r.Cells[0].Value);
                        Sesija.Kontrola<Button>(baze, baze.dgvBaze.SelectedRows.Count > 0 ? "btnOdaberi" : "btnCancel").PerformClick();
                    };
                    odabir.Start();
                    Sesija.Kontrola<Button>(serveri, "btnOdaberi").PerformClick();
                    odabir.Stop();

                    Assert.Equal("ELVIVEX_test", serveri.tbBaza.Text);
                    Assert.True(Sesija.Kontrola<Button>(serveri, "btnOK").Enabled);
                }
            });
        }

        // A server that can't be reached gives an empty list, and Select then chooses nothing.
        [Fact]
        public void UnreachableServerListsNoDatabase()
        {
            Sesija.UI(() =>
            {
                using (frmOdabirBaze baze = new frmOdabirBaze())
                {
                    baze.LoadUpData("127.0.0.1;port=1;timeout=3");
                    baze.Show();
                    Assert.Equal(0, ((System.Data.DataTable)baze.dgvBaze.DataSource).Rows.Count);

                    Sesija.Kontrola<Button>(baze, "btnOdaberi").PerformClick();

                    Assert.True(baze.Visible);
                    Assert.Equal(string.Empty, baze.id_baza);
                }
            });
        }

        // The remembered login is filled in; a wrong password shows the program's message and
        // the form stays for another try; the right one logs in.
        [Fact]
        public void LoginFormRefusesAWrongPasswordAndStays()
        {
            Sesija.UI(() =>
            {
                Postavke.SpremiLogin(Resource.test_user, "wrong_password");
                // As at a program's start, no session's change tracking shares the connections.
                Sesija.Uspavaj(SQL.alarm);
                try
                {
                    using (frmLogin login = new frmLogin(Path.GetTempPath(), server, "ELVIVEX_test", string.Empty, string.Empty, null))
                    {
                        Assert.Equal(Resource.test_user, login.tbUserName.Text);
                        Assert.True(login.cbRemember.Checked);
                        login.Show();

                        Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                        Sesija.Kontrola<Button>(login, "btnOK").PerformClick();

                        Assert.Equal(Resource.nepoznatKorisnik, poruka());
                        Assert.True(login.Visible);
                        Assert.Equal(DialogResult.None, login.DialogResult);
                        Assert.False(SQL.useWrite);

                        login.tbPassword.Text = "test_password";
                        Sesija.Kontrola<Button>(login, "btnOK").PerformClick();

                        Assert.Equal(DialogResult.OK, login.DialogResult);
                        Assert.Equal(2, login.cntLA);
                        Assert.InRange(login.vrijeme_servera, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
                    }
                }
                finally
                {
                    Postavke.SpremiLogin(string.Empty, string.Empty);
                }
            });
        }

        // The single-user install runs the Windows installer, which isn't here: the form ends with
        // the program's failure message, the install counts as failed and stays to be done.
        [Fact]
        public void InstallWithoutTheWindowsInstallerEndsWithItsMessage()
        {
            Sesija.UI(() =>
            {
                string paket = Path.Combine(Application.UserAppDataPath, "postgresql-elvivex.msi");
                File.WriteAllText(paket, string.Empty);
                Postavke.SpremiPostavku("DBInstall", "true", false);
                try
                {
                    using (frmInstall install = new frmInstall("licenca"))
                    {
                        Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                        install.Show();
                        Sesija.Cekaj(() => install.IsDisposed);

                        Assert.Equal(Resource.prekidInstalacije, poruka());
                        Assert.True(install.IsDisposed);
                        Assert.False(InstallSUV.uspjesna_instalacija);
                        Assert.Equal("true", Postavke.ProcitajInternuPostavku("DBInstall"));
                    }
                }
                finally
                {
                    File.Delete(paket);
                    Postavke.SpremiPostavku("DBInstall", string.Empty, false);
                }
            });
        }
    }
}
