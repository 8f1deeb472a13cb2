using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX;
using Xunit;

namespace Tests
{
    // Postavke keeps one file per user; these tests must not run alongside each other.
    [Collection("Postavke")]
    public class PostavkeTests : IDisposable
    {
        static readonly string fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "postavke";

        public PostavkeTests()
        {
            Postavke.ClearPostavke();
        }

        public void Dispose()
        {
            Postavke.ClearPostavke();
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            string dir = Path.GetTempPath();
            Postavke.PostaviDirektorij(dir);
            Postavke.SpremiPostavke("db.example", "ELVIVEX_test");
            Postavke.SpremiLogin("ana", "tajna");
            Postavke.SpremiPostavku("Licenca", "L-1", false);

            string d = "", s = "", b = "", v = "", dm = "", sv = "";
            Assert.Equal(1, Postavke.ProcitajPostavke(ref d, ref s, ref b, ref v, ref dm, ref sv));
            Assert.Equal(dir, d);
            Assert.Equal("db.example", s);
            Assert.Equal("ELVIVEX_test", b);
            // The saved version is the running program's, so a later version clears the cache.
            Assert.Equal(BazenObjekata.TrenutnaVerzijaPrograma(), v);
            Assert.Equal("L-1", Postavke.ProcitajInternuPostavku("Licenca"));
            Assert.Equal("", Postavke.ProcitajInternuPostavku("Server"));

            string d2 = "", v2 = "";
            Assert.Equal(1, Postavke.ProcitajPostavke(ref d2, ref v2));
            Assert.Equal(dir, d2);
        }

        [Fact]
        public void ReturnCodesTellWhatIsMissing()
        {
            string d = "", s = "", b = "", v = "", dm = "", sv = "";
            // Nothing saved yet: the start asks for server and database.
            Assert.Equal(-1, Postavke.ProcitajPostavke(ref d, ref s, ref b, ref v, ref dm, ref sv));
            Assert.NotEqual("", d);

            // Saved by the trial path only: server and database are still missing.
            Postavke.PostaviDirektorij(Path.GetTempPath());
            Assert.Equal(-2, Postavke.ProcitajPostavke(ref d, ref s, ref b, ref v, ref dm, ref sv));
            Assert.Equal(1, Postavke.ProcitajPostavke(ref d, ref v));

            // A damaged file gives -3 and leaves the arguments alone; clearing it starts afresh.
            File.WriteAllText(fajl, "<postavke");
            d = "x";
            Assert.Equal(-3, Postavke.ProcitajPostavke(ref d, ref s, ref b, ref v, ref dm, ref sv));
            Assert.Equal(-3, Postavke.ProcitajPostavke(ref d, ref v));
            Assert.Equal("x", d);
            Assert.Equal("", Postavke.ProcitajInternuPostavku("Licenca"));
            Postavke.ClearPostavke();
            Assert.Equal(-1, Postavke.ProcitajPostavke(ref d, ref v));
        }
    }

    public class TimedLockTests
    {
        [Fact]
        public void LockTimesOutWhileAnotherThreadHoldsIt()
        {
            object sync = new object();
            ManualResetEvent drzi = new ManualResetEvent(false);
            ManualResetEvent pusti = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                using (TimedLock.Lock(sync))
                {
                    drzi.Set();
                    pusti.WaitOne();
                }
            });
            t.Start();
            drzi.WaitOne();

            DateTime pocetak = DateTime.UtcNow;
            Assert.Throws<LockTimeoutException>(() => TimedLock.Lock(sync, 1));
            // The int is seconds: the wait lasted about one second, not one millisecond.
            Assert.True(DateTime.UtcNow - pocetak >= TimeSpan.FromMilliseconds(900));

            // Dispose on the other thread releases the lock.
            pusti.Set();
            t.Join();
            TimedLock tl = TimedLock.Lock(sync, 1);
            tl.Dispose();
        }
    }
}
