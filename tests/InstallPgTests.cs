using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using InstallPostgreSQL;
using InstallPostgreSQL.Prijevodi;
using Xunit;

namespace Tests
{
    /// <summary>
    /// InstallPg runs the Windows installer (msiexec), which isn't here. The installer package is
    /// put where a finished download leaves it, so nothing is fetched; where a test needs the
    /// installer to run, an msiexec script in front of PATH writes the arguments it gets, one a
    /// line, and ends with a chosen exit code.
    /// </summary>
    public class InstallPgTests : IDisposable
    {
        readonly string paket = "postgresql_" + Guid.NewGuid().ToString("N") + ".msi";
        readonly string bin = Path.Combine(Path.GetTempPath(), "ELVIVEX_msiexec_" + Guid.NewGuid().ToString("N"));
        readonly string path = Environment.GetEnvironmentVariable("PATH");
        readonly ManualResetEvent gotovo = new ManualResetEvent(false);
        string ishod;

        public InstallPgTests()
        {
            File.WriteAllText(Path.Combine(Application.UserAppDataPath, paket), string.Empty);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            File.Delete(Path.Combine(Application.UserAppDataPath, paket));
            if (Directory.Exists(bin))
                Directory.Delete(bin, true);
        }

        [Theory]
        [InlineData(0, "nastavak")]
        [InlineData(1, "greska")]
        public void InstalerDobivaPostavkeIJavljaIshod(int izlaz, string ocekivano)
        {
            string argumenti = Instaler(izlaz, 0);
            Label poruke = new Label();

            Pokreni(poruke);

            Assert.True(gotovo.WaitOne(10000));
            Assert.Equal(ocekivano, ishod);
            Assert.Equal(izlaz == 0 ? Resource.uspjesnaInstalacijaPG : Resource.nesupjesnaInstalacijaPG, poruke.Text);
            // Each value is quoted, so one with spaces stays one argument.
            Assert.Equal(new[]
            {
                "/i", Path.Combine(Application.UserAppDataPath, paket), "/qr", "INTERNALLAUNCH=1", "ADDLOCAL=server",
                "SERVICEACCOUNT=postgres_elvivex", "NOSHORTCUTS=1", "LOCALE=hr-HR", "ENCODING=UTF8",
                "SERVICENAME=PostgreSQL Server ELVIVEX v1.0", "SERVICEDOMAIN=RACUNALO", "CREATESERVICEUSER=1",
                "SERVICEPASSWORD=lozinka servisa", @"BASEDIR=C:\Program Files\PostgreSQL", "SUPERPASSWORD=admin",
            }, File.ReadAllLines(argumenti));
        }

        [Fact]
        public void BezInstaleraJavljaGresku()
        {
            Label poruke = new Label();

            Pokreni(poruke);

            Assert.True(gotovo.WaitOne(10000));
            Assert.Equal("greska", ishod);
        }

        [Fact]
        public void PrekinutaInstalacijaNistaNeJavlja()
        {
            string argumenti = Instaler(0, 1);
            Label poruke = new Label();
            Pokreni(poruke);
            for (int i = 0; i < 500 && !File.Exists(argumenti); i++)
                Thread.Sleep(20);

            InstallPg.CancelInstallIfRequired();

            // The installer ends after a second; a cancelled install reports neither outcome.
            Assert.False(gotovo.WaitOne(3000));
            Assert.Equal(string.Empty, poruke.Text);
        }

        void Pokreni(Label poruke)
        {
            InstallPg.PostgreSQLWindows(new ProgressBar(), poruke, paket, @"C:\Program Files\PostgreSQL", "lozinka servisa", "admin",
                "RACUNALO", "hr-HR", o => Zavrsi("nastavak"), o => Zavrsi("greska"));
        }

        void Zavrsi(string kako)
        {
            ishod = kako;
            gotovo.Set();
        }

        /// <summary>
        /// An msiexec that writes its arguments to the returned file, waits pauza seconds and ends
        /// with the exit code izlaz.
        /// </summary>
        string Instaler(int izlaz, int pauza)
        {
            Directory.CreateDirectory(bin);
            string argumenti = Path.Combine(bin, "argumenti.txt");
            string skripta = Path.Combine(bin, "msiexec");
            File.WriteAllText(skripta, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > '" + argumenti + "'\nsleep " + pauza + "\nexit " + izlaz + "\n");
            using (System.Diagnostics.Process chmod = System.Diagnostics.Process.Start("chmod", "+x '" + skripta + "'"))
                chmod.WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
            return argumenti;
        }
    }
}
