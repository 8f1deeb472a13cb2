using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX;
using Npgsql;
using Xunit;

namespace Tests
{
    // The trial session as Program.Main opens it, against the database that CI loads
    // (002_ELVIVEX/sql, baza.sh) on the server named by the setting ELVIVEX_PG_SERVER: the login,
    // the cache and the main window, whose menu opens the forms. One main window serves a run.
    static class Sesija
    {
        static string direktorij = string.Empty;
        static Form nosac;

        // Runs a test's body on the one window thread of the run, which pumps messages all the
        // time as Program.Main's does: the program's other threads Invoke onto the thread that
        // made a window, and xunit may run each test on another thread.
        internal static void UI(Action tijelo)
        {
            if (nosac == null)
            {
                ManualResetEvent spremno = new ManualResetEvent(false);
                Thread nit = new Thread(() =>
                {
                    nosac = new Form();
                    IntPtr h = nosac.Handle;
                    spremno.Set();
                    Application.Run();
                });
                nit.IsBackground = true;
                nit.SetApartmentState(ApartmentState.STA);
                nit.Start();
                spremno.WaitOne();
                // The windows go before the process does: Mono's finalizer of an undisposed
                // window fails once the display connection is closed.
                AppDomain.CurrentDomain.ProcessExit += delegate
                {
                    nosac.Invoke((MethodInvoker)delegate
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                            f.Dispose();
                    });
                };
            }
            Exception greska = null;
            nosac.Invoke((MethodInvoker)delegate
            {
                try
                {
                    tijelo();
                }
                catch (Exception e)
                {
                    greska = e;
                }
            });
            if (greska != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(greska).Throw();
        }
        static frmMain glavni;
        static System.Data.DataSet podaci;
        static Alarm alarm;

        // Program.Main, trial path: settings directory, server address from the service, login.
        internal static bool TrialLogin(string lozinka, ref DateTime vrijeme_servera)
        {
            string verzija = string.Empty, jezik = string.Empty;
            // A program logs in before its main window runs (Glavni makes a new session).
            Uspavaj(SQL.alarm);
            Postavke.ProcitajPostavke(ref direktorij, ref verzija);
            SQL.InitSQL(direktorij, new ELVIVEX.hr.elvivex.Service().AdresaPostgreSQLServera());
            return SQL.TryLogin(ELVIVEX.Prijevodi.Resource.test_user, lozinka, ref vrijeme_servera, ref jezik);
        }

        // Lets the window messages run until the condition holds (30 s at most; false if it never
        // did). The program
        // fills its tables on other threads, so a list may change while the condition reads it.
        internal static bool Cekaj(Func<bool> uvjet)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed < TimeSpan.FromSeconds(30))
            {
                try
                {
                    if (uvjet())
                        return true;
                }
                catch (InvalidOperationException)
                {
                }
                catch (NullReferenceException)
                {
                    // a grid row whose list item went meanwhile
                }
                catch (IndexOutOfRangeException)
                {
                    // a memory table read while change tracking fills it again
                }
                catch (System.Data.RowNotInTableException)
                {
                    // a row of it that the filling took away meanwhile
                }
                Application.DoEvents();
            }
            return false;
        }

        // Closes a form without its question about unsaved changes.
        internal static void Zatvori(Form forma)
        {
            ((IDetectChange)forma).DataFinishedLoading();
            forma.Close();
        }

        internal static IEnumerable<ToolStripMenuItem> Stavke(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem mi in items.OfType<ToolStripMenuItem>())
            {
                yield return mi;
                foreach (ToolStripMenuItem dijete in Stavke(mi.DropDownItems))
                    yield return dijete;
            }
        }

        // A change-tracking loop that shares SQL's connections sleeps for good and, as its sleep
        // may be under way, ticks no more.
        internal static void Uspavaj(Alarm petlja)
        {
            if (petlja == null)
                return;
            petlja.TimeOut = Timeout.Infinite;
            typeof(Alarm).GetField("Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(petlja, null);
        }

        // The main window after a trial login, with a fresh cache (Program.Main clears it when
        // the saved version differs); again after another test logged in anew.
        internal static frmMain Glavni()
        {
            if (glavni == null || glavni.IsDisposed || podaci != SQL.podaciDS)
            {
                if (glavni != null && !glavni.IsDisposed)
                    glavni.Dispose();
                // A program has one main window and one change-tracking loop; the loops of earlier
                // windows (and of a test's own) sleep for good, so they don't tick alongside.
                Uspavaj(alarm);
                DateTime vrijeme_servera = DateTime.Now;
                Assert.True(TrialLogin("test_password", ref vrijeme_servera));
                // A new login has a new, empty data set; SQL's flags that a table is in memory
                // still tell of the old one, and a fresh program starts with them off.
                foreach (System.Reflection.FieldInfo u_mem in typeof(SQL).GetFields(System.Reflection.BindingFlags.Static
                    | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                    if (u_mem.FieldType == typeof(bool) && u_mem.Name.EndsWith("_u_mem"))
                        u_mem.SetValue(null, false);
                SQLiteCache.ClearCache();
                SQLiteCache.InitCache(vrijeme_servera);
                frmWait waitForm = new frmWait();
                waitForm.Show();
                glavni = new frmMain(ref waitForm);
                glavni.Show();
                Cekaj(() => glavni.MainMenuStrip.Enabled);
                podaci = SQL.podaciDS;
                alarm = SQL.alarm;
                Straza();
                SQL.postavkePrograma.askEnd = false;
            }
            return glavni;
        }

        // A message box that no test answers (an error the program shows) is closed after 10 s,
        // so that a run fails instead of waiting for ever.
        static System.Windows.Forms.Timer straza;
        static void Straza()
        {
            if (straza != null)
                return;
            // As Program.Main: an exception in a window message is logged.
            Application.ThreadException += (o, e) => SQL.LogExceptions(e.Exception);
            Dictionary<Form, Stopwatch> otvoreni = new Dictionary<Form, Stopwatch>();
            straza = new System.Windows.Forms.Timer { Interval = 1000 };
            straza.Tick += delegate
            {
                foreach (Form mb in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (!otvoreni.ContainsKey(mb))
                        otvoreni[mb] = Stopwatch.StartNew();
                    else if (otvoreni[mb].Elapsed > TimeSpan.FromSeconds(10))
                    {
                        Console.WriteLine("Unanswered message box: " + mb.GetType().GetField("msgbox_text",
                            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(mb));
                        mb.DialogResult = DialogResult.Cancel;
                        otvoreni.Remove(mb);
                    }
                }
            };
            straza.Start();
        }

        // Clicks a main menu item and waits until the form it opens has loaded.
        internal static T Otvori<T>(string stavka) where T : Form
        {
            frmMain m = Glavni();
            Stavke(m.MainMenuStrip.Items).Single(mi => mi.Name == stavka).PerformClick();
            T forma = null;
            Cekaj(() => (forma = m.MdiChildren.OfType<T>().LastOrDefault(f => f.Visible)) != null);
            Assert.NotNull(forma);
            // A standard form refreshes its table and reads the selected record on other threads
            // after it opens; a user starts typing when that is done.
            Stopwatch sw = Stopwatch.StartNew();
            Cekaj(() => sw.Elapsed > TimeSpan.FromSeconds(2));
            Ucitano(forma);
            return forma;
        }

        // Waits until change tracking has taken in the last change of a logical table (the
        // program's time for it equals the server's) and the lists have had time to show it: after
        // that no refresh of the table is pending that would reselect a list's row.
        internal static void Ustaljeno(string tablica)
        {
            Cekaj(() =>
            {
                System.Data.DataRow r = SQL.zadnjiUpdate.Rows.Find(tablica);
                return r != null && ((DateTime)r["vrijeme"]).Equals(Procitaj("SELECT vrijeme FROM vrijeme.promjene_tabla WHERE tabla = @p0", tablica));
            });
            Stopwatch sw = Stopwatch.StartNew();
            Cekaj(() => sw.Elapsed > TimeSpan.FromSeconds(1));
        }

        // Waits until a standard form has read the record it shows (it reads on another thread).
        internal static void Ucitano(Form forma)
        {
            var ucitano = forma.GetType().BaseType.GetField("podaciUcitani", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Cekaj(() => ucitano == null || (bool)ucitano.GetValue(forma));
        }

        // A name of its own for a test's record.
        internal static string Novi(string naziv)
        {
            return naziv + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        // A control or component of a form, by its designer name.
        internal static T Kontrola<T>(object forma, string ime) where T : class
        {
            for (Type tip = forma.GetType(); tip != null; tip = tip.BaseType)
            {
                var polje = tip.GetField(ime, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (polje != null)
                    return (T)polje.GetValue(forma);
            }
            throw new ArgumentException(ime);
        }

        // Answers the next message box; returns its text once shown.
        internal static Func<string> Odgovori(DialogResult odgovor)
        {
            List<string> tekstovi = OdgovoriRedom(odgovor);
            return () => tekstovi.FirstOrDefault();
        }

        // Answers the next message boxes, one answer each, in order; the list gets their texts.
        internal static List<string> OdgovoriRedom(params DialogResult[] odgovori)
        {
            List<string> tekstovi = new List<string>();
            Stopwatch sw = Stopwatch.StartNew();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += delegate
            {
                Form mb = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                // Unused after 30 s, it answers no later test's box.
                if (mb == null && sw.Elapsed > TimeSpan.FromSeconds(30))
                    t.Stop();
                if (mb == null || mb.DialogResult != DialogResult.None)
                    return;
                tekstovi.Add((string)mb.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance).GetValue(mb));
                mb.DialogResult = odgovori[tekstovi.Count - 1];
                if (tekstovi.Count == odgovori.Length)
                    t.Stop();
                sw.Restart();
            };
            t.Start();
            return tekstovi;
        }

        // A value read by the trial login, as the program reads it.
        internal static object Procitaj(string upit, params object[] vrijednosti)
        {
            using (NpgsqlConnection cn = new NpgsqlConnection(SQL.pgConnUpdt.ConnectionString))
            {
                cn.Open();
                return Naredba(cn, upit, vrijednosti).ExecuteScalar();
            }
        }

        // Runs SQL as the cluster's superuser through the socket in the cluster's folder
        // (PGDATA_ELVIVEX, which .ci/run sets; else the README's folder /tmp/elvivex-pg): for
        // data a trial login can't make, such as a super user.
        internal static void KaoPostgres(string upit, params object[] vrijednosti)
        {
            string mapa = Environment.GetEnvironmentVariable("PGDATA_ELVIVEX") ?? "/tmp/elvivex-pg";
            // The fourth line of postmaster.pid is the port, which names the socket.
            string port = System.IO.File.ReadAllLines(System.IO.Path.Combine(mapa, "postmaster.pid"))[3];
            using (NpgsqlConnection cn = new NpgsqlConnection("host=" + mapa + ";port=" + port + ";username=postgres;database=ELVIVEX_test"))
            {
                cn.Open();
                Naredba(cn, upit, vrijednosti).ExecuteNonQuery();
            }
        }

        static NpgsqlCommand Naredba(NpgsqlConnection cn, string upit, object[] vrijednosti)
        {
            NpgsqlCommand com = new NpgsqlCommand(upit, cn);
            for (int i = 0; i < vrijednosti.Length; i++)
                if (vrijednosti[i] is NpgsqlParameter)
                    com.Parameters.Add((NpgsqlParameter)vrijednosti[i]);
                else
                    com.Parameters.AddWithValue("p" + i, vrijednosti[i]);
            return com;
        }
    }
}
