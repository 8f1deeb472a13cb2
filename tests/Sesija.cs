using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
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
        static frmMain glavni;
        static System.Data.DataSet podaci;

        // Program.Main, trial path: settings directory, server address from the service, login.
        internal static bool TrialLogin(string lozinka, ref DateTime vrijeme_servera)
        {
            string verzija = string.Empty, jezik = string.Empty;
            Postavke.ProcitajPostavke(ref direktorij, ref verzija);
            SQL.InitSQL(direktorij, new ELVIVEX.hr.elvivex.Service().AdresaPostgreSQLServera());
            return SQL.TryLogin(ELVIVEX.Prijevodi.Resource.test_user, lozinka, ref vrijeme_servera, ref jezik);
        }

        // Lets the window messages run until the condition holds (30 s at most). The program
        // fills its tables on other threads, so a list may change while the condition reads it.
        internal static void Cekaj(Func<bool> uvjet)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed < TimeSpan.FromSeconds(30))
            {
                try
                {
                    if (uvjet())
                        return;
                }
                catch (InvalidOperationException)
                {
                }
                Application.DoEvents();
            }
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

        // The main window after a trial login, with a fresh cache (Program.Main clears it when
        // the saved version differs); again after another test logged in anew.
        internal static frmMain Glavni()
        {
            if (glavni == null || glavni.IsDisposed || podaci != SQL.podaciDS)
            {
                if (glavni != null && !glavni.IsDisposed)
                    glavni.Dispose();
                DateTime vrijeme_servera = DateTime.Now;
                Assert.True(TrialLogin("test_password", ref vrijeme_servera));
                SQLiteCache.ClearCache();
                SQLiteCache.InitCache(vrijeme_servera);
                frmWait waitForm = new frmWait();
                waitForm.Show();
                glavni = new frmMain(ref waitForm);
                glavni.Show();
                Cekaj(() => glavni.MainMenuStrip.Enabled);
                podaci = SQL.podaciDS;
                Straza();
                SQL.postavkePrograma.askEnd = false;
            }
            return glavni;
        }

        // A message box that no test answers (an error the program shows) is closed after 10 s,
        // so that a run fails instead of waiting for ever.
        static Timer straza;
        static void Straza()
        {
            if (straza != null)
                return;
            // As Program.Main: an exception in a window message is logged.
            Application.ThreadException += (o, e) => SQL.LogExceptions(e.Exception);
            Dictionary<Form, Stopwatch> otvoreni = new Dictionary<Form, Stopwatch>();
            straza = new Timer { Interval = 1000 };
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
            // A standard form reads its first record on another thread; saving waits for it too.
            var ucitano = forma.GetType().BaseType.GetField("podaciUcitani", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Cekaj(() => ucitano == null || (bool)ucitano.GetValue(forma));
            return forma;
        }

        // A control or component of a form, by its designer name.
        internal static T Kontrola<T>(Form forma, string ime) where T : class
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

        // Answers the next message box with the given button; returns its text when shown.
        internal static Func<string> Odgovori(DialogResult odgovor)
        {
            string tekst = null;
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                Form mb = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (mb == null)
                    return;
                t.Stop();
                tekst = (string)mb.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance).GetValue(mb);
                mb.DialogResult = odgovor;
            };
            t.Start();
            return () => tekst;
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
