using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Prijevodi;
using Microsoft.CSharp;
using Npgsql;
using Xunit;

namespace Tests
{
    // System jobs of a trial session: maintenance, extensions, rating the
    // program, update checks, error reports and change tracking, from the main window.
    public class SustavTests
    {
        /// <summary>
        /// Appends the first six hex digits of a fresh GUID, for example "Proba" becomes something
        /// like "Proba3f9a1c", so repeated runs against the same database never meet an earlier
        /// run's names.
        /// </summary>
        static string Novi(string naziv)
        {
            return naziv + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        static ToolStripMenuItem Stavka(string ime)
        {
            // Returns null when no item has the name, which the extension tests use to check that
            // an item has gone. SingleOrDefault throws if two items share the name.
            return Sesija.Stavke(Sesija.Glavni().MainMenuStrip.Items).SingleOrDefault(mi => mi.Name == ime);
        }

        // What the maker's report server (its stand-in) has received so far.
        static string Prijave()
        {
            // An absent file counts as nothing received, so a test that runs before any report
            // sees an empty string instead of an exception.
            return File.Exists(ELVIVEX.hr.elvivex.Prijave.Datoteka) ? File.ReadAllText(ELVIVEX.hr.elvivex.Prijave.Datoteka) : string.Empty;
        }

        // --- maintenance ---------------------------------------------------------------

        [Fact]
        public void MaintenanceShowsTheStockArchiveIntervalArchivesTheStockAndOptimisesTheDatabase()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // Save is off on the trial start; its write function is the one the form calls.
                Sesija.Procitaj("SELECT postavke.postavi_arhivu_skladista('3 mon 15 day')");
                // One past the highest material id, or 1 on an empty table, so the inserted stock
                // row can't clash with an existing one.
                int materijal = (int)Sesija.Procitaj("SELECT coalesce(max(id_materijal), 0) + 1 FROM skladiste.stanje_skladista");
                Sesija.KaoPostgres("INSERT INTO skladiste.stanje_skladista (id_materijal, prisutna_kolicina) VALUES (@p0, 7)", materijal);
                // The archive count before the click, so the check afterwards can demand exactly
                // one new archive row per current stock row.
                long arhivirano = (long)Sesija.Procitaj("SELECT count(*) FROM log.arhiva_stanja_skladista");
                frmOdrzavanjeSustava f = Sesija.Otvori<frmOdrzavanjeSustava>("tsmiOdrzavanjeSustava");
                try
                {
                    Assert.False(Sesija.Kontrola<Button>(f, "btnSave").Enabled);
                    Assert.True(Sesija.Kontrola<CheckBox>(f, "cbInvArch").Checked);
                    Assert.Equal("3", Sesija.Kontrola<TextBox>(f, "tbMjeseciIA").Text);
                    Assert.Equal("15", Sesija.Kontrola<TextBox>(f, "tbDanaIA").Text);

                    // Armed before the click so the button's message box is answered with OK;
                    // poruka then returns the text it showed.
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnStvoriArhivuSkladista").PerformClick();
                    Assert.Equal(Resource.arhivaStvorena, poruka());
                    // The archive must grow by exactly the stock row count. For example, 10
                    // archived rows before and 4 stock rows gives 14 afterwards.
                    Assert.Equal(arhivirano + (long)Sesija.Procitaj("SELECT count(*) FROM skladiste.stanje_skladista"),
                        Sesija.Procitaj("SELECT count(*) FROM log.arhiva_stanja_skladista"));

                    poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnOptimizirajBazu").PerformClick();
                    Assert.Equal(Resource.bazaOptimizirana, poruka());
                }
                finally
                {
                    f.Close();
                    // NULL clears the stored interval, the state the archive-interval test expects
                    // when it reads the value back as DBNull.
                    Sesija.Procitaj("SELECT postavke.postavi_arhivu_skladista(NULL)");
                    Sesija.KaoPostgres("DELETE FROM skladiste.stanje_skladista WHERE id_materijal = @p0", materijal);
                }
            });
        }

        // The interval is stored only when it is one; without one the archive shows as off.
        [Fact]
        public void AnArchiveIntervalIsCheckedAndNoneShowsArchivingOff()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // 'x mon' is not a valid interval, so the function raises a PostgresException; the
                // next check shows that nothing was stored.
                Assert.Throws<PostgresException>(() => Sesija.Procitaj("SELECT postavke.postavi_arhivu_skladista('x mon 2 day')"));
                Assert.Equal(DBNull.Value, Sesija.Procitaj("SELECT vrijednost FROM postavke.interne_postavke WHERE naziv_postavke = 'interval_stanje_skladista'"));
                frmOdrzavanjeSustava f = Sesija.Otvori<frmOdrzavanjeSustava>("tsmiOdrzavanjeSustava");
                Assert.False(Sesija.Kontrola<CheckBox>(f, "cbInvArch").Checked);
                Assert.Equal(string.Empty, Sesija.Kontrola<TextBox>(f, "tbDanaIA").Text);
                f.Close();
            });
        }

        // A user who can't read the setting is told so and the form closes.
        [Fact]
        public void WithoutItsSettingMaintenanceSaysNoAccessAndCloses()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // With the setting's row gone, the form can't read it and is expected to treat
                // that as having no access.
                Sesija.KaoPostgres("DELETE FROM postavke.interne_postavke WHERE naziv_postavke = 'interval_stanje_skladista'");
                try
                {
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Stavka("tsmiOdrzavanjeSustava").PerformClick();
                    // The message may come after PerformClick returns, so the test waits until the
                    // answered box has reported its text.
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.nemasPravoPristupa, poruka());
                    // The form closes after the message, so the test waits until no visible
                    // maintenance child remains.
                    Sesija.Cekaj(() => !Sesija.Glavni().MdiChildren.OfType<frmOdrzavanjeSustava>().Any(x => x.Visible));
                    Assert.DoesNotContain(Sesija.Glavni().MdiChildren, x => x is frmOdrzavanjeSustava && x.Visible);
                }
                finally
                {
                    // Puts the row back with only its name, leaving the value NULL, which matches
                    // the no-interval state.
                    Sesija.KaoPostgres("INSERT INTO postavke.interne_postavke (naziv_postavke) VALUES ('interval_stanje_skladista')");
                }
            });
        }

        // --- extensions ------------------------------------------------------------------

        // A small extension: a menu item under Administration that opens its own form.
        static void NapraviEkstenziju(string naziv, string mapa)
        {
            // Every NAZIV is replaced with the unique name, so the namespace, the menu item
            // tsmiNAZIV, the function name and the form type differ on each run and can't collide
            // with an earlier build.
            string kod = @"using System.Collections.ObjectModel; using System.Windows.Forms; using ELVIVEX;
[assembly: System.Reflection.AssemblyVersion(""1.0.0.0"")]
namespace NAZIV {
    public static class InitializeApplication {
        public static Collection<AvailablePrograms> GetProgramCollection() {
            return new Collection<AvailablePrograms> { new AvailablePrograms(""tsmiNAZIV"", ""Trial extension"", ""tsmiAdministracija"", ""NAZIV"", 1) };
        }
        public static Collection<ProgramFunctions> GetFunctionCollection() {
            return new Collection<ProgramFunctions> { new ProgramFunctions(""NAZIV"", ""NAZIV.frmProba"", new string[] { ""administracija"" }) };
        }
    }
    public class frmProba : Form { }
}".Replace("NAZIV", naziv);
            // References the program's own assembly, located through SQL, for AvailablePrograms
            // and ProgramFunctions. The DLL is written into mapa under the extension's name.
            CompilerParameters p = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", typeof(SQL).Assembly.Location },
                Path.Combine(mapa, naziv + ".dll"));
            CompilerResults r = new CSharpCodeProvider().CompileAssemblyFromSource(p, kod);
            // Any compiler errors, joined one per line, become the failure message.
            Assert.False(r.Errors.HasErrors, string.Join("\n", r.Errors.Cast<CompilerError>()));
        }

        static void Katalog(string naziv, string lokacija)
        {
            Sesija.KaoPostgres("INSERT INTO postavke.podrzane_ekstenzije (naziv_programa, naziv_ekstenzije, opis_programa, install_lokacija, datoteke_ekstenzije, zadnja_verzija) "
                + "VALUES (@p0, @p1, 'A trial extension.', @p2, @p0, '1.0.0.0')", naziv + ".dll", naziv, lokacija);
            SQL.ekstenzije_u_mem = false;
        }

        // The action column's button: install or uninstall.
        static void Akcija(frmEkstenzije f, DataGridViewRow red)
        {
            // Invokes the form's private cell-click handler by reflection for column 6 of the
            // given row, with a null sender, in place of a user clicking the action cell.
            typeof(frmEkstenzije).GetMethod("dgvEkstenzije_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(6, red.Index) });
        }

        [Fact]
        public void AnExtensionIsInstalledActivatedAndRemovedWithItsMenuItem()
        {
            Sesija.UI(() =>
            {
                string naziv = Novi("Proba");
                string mapa = Path.Combine(Path.GetTempPath(), naziv);
                Directory.CreateDirectory(mapa);
                NapraviEkstenziju(naziv, mapa);
                // The catalogue points at the folder the DLL was just built in, ending with a
                // directory separator.
                Katalog(naziv, mapa + Path.DirectorySeparatorChar);
                frmEkstenzije f = null;
                try
                {
                    f = Sesija.Otvori<frmEkstenzije>("tsmiEkstenzije");
                    DataGridView dgv = Sesija.Kontrola<DataGridView>(f, "dgvEkstenzije");
                    DataGridViewRow red = dgv.Rows.Cast<DataGridViewRow>().Single(r => naziv.Equals(r.Cells["naziv"].Value));
                    Assert.Equal(Resource.statusNijeInstalirano, red.Cells["status"].Value);

                    Akcija(f, red);
                    // Installation finishes after the click, so the test waits for both the new
                    // menu item and the stanje cell reading "N".
                    Sesija.Cekaj(() => Stavka("tsmi" + naziv) != null && "N".Equals(red.Cells["stanje"].Value));
                    Assert.Equal(Resource.statusInstalirano, red.Cells["status"].Value);
                    Assert.True(File.Exists(LinkoviPrograma.extensionDirektorij + naziv + Path.DirectorySeparatorChar + naziv + ".dll"));
                    Stavka("tsmi" + naziv).PerformClick();
                    Sesija.Cekaj(() => Sesija.Glavni().MdiChildren.Any(x => x.GetType().FullName == naziv + ".frmProba"));
                    Form proba = Sesija.Glavni().MdiChildren.Single(x => x.GetType().FullName == naziv + ".frmProba");
                    proba.Close();

                    // The Deactivate and Activate buttons are expected to act on the grid's
                    // current row, so the row is made current first.
                    dgv.CurrentCell = red.Cells["naziv"];
                    Sesija.Kontrola<Button>(f, "btnDeactivate").PerformClick();
                    Assert.Null(Stavka("tsmi" + naziv));
                    Sesija.Kontrola<Button>(f, "btnActivate").PerformClick();
                    Sesija.Cekaj(() => Stavka("tsmi" + naziv) != null);
                    Assert.NotNull(Stavka("tsmi" + naziv));

                    // A second click on the action cell uninstalls: the menu item goes, stanje
                    // returns to "I" and the extension's folder is deleted.
                    Akcija(f, red);
                    Assert.Null(Stavka("tsmi" + naziv));
                    Assert.Equal("I", red.Cells["stanje"].Value);
                    Assert.False(Directory.Exists(LinkoviPrograma.extensionDirektorij + naziv));
                }
                finally
                {
                    if (f != null)
                        f.Close();
                    Sesija.KaoPostgres("DELETE FROM postavke.podrzane_ekstenzije WHERE naziv_ekstenzije = @p0", naziv);
                }
                // Opened again, the list knows it is not installed.
                DataTable instalirane = new DataTable();
                // Read after the catalogue row is deleted. Rows.Find needs a primary key, so
                // ProcitajEkstenzije must set one on the table, or Find throws
                // MissingPrimaryKeyException.
                Ekstenzije.ProcitajEkstenzije(instalirane);
                Assert.Null(instalirane.Rows.Find(naziv + ".dll"));
            });
        }

        // Files that are not where the catalogue says: nothing is installed and the row says so.
        [Fact]
        public void AnExtensionWhoseFilesAreMissingIsNotInstalled()
        {
            Sesija.UI(() =>
            {
                string naziv = Novi("Nema");
                // The folder is never created, so the catalogue points at a place with no DLL.
                Katalog(naziv, Path.Combine(Path.GetTempPath(), naziv) + Path.DirectorySeparatorChar);
                frmEkstenzije f = null;
                try
                {
                    f = Sesija.Otvori<frmEkstenzije>("tsmiEkstenzije");
                    DataGridViewRow red = Sesija.Kontrola<DataGridView>(f, "dgvEkstenzije").Rows.Cast<DataGridViewRow>().Single(r => naziv.Equals(r.Cells["naziv"].Value));
                    Akcija(f, red);
                    // The failure status is set after the click returns, so the test waits for it
                    // before asserting.
                    Sesija.Cekaj(() => Resource.statusNesupjelaInstalacija.Equals(red.Cells["status"].Value));
                    Assert.Equal(Resource.statusNesupjelaInstalacija, red.Cells["status"].Value);
                    Assert.Equal("I", red.Cells["stanje"].Value);
                    Assert.Null(Stavka("tsmi" + naziv));
                    DataTable instalirane = new DataTable();
                    Ekstenzije.ProcitajEkstenzije(instalirane);
                    Assert.Null(instalirane.Rows.Find(naziv + ".dll"));
                }
                finally
                {
                    if (f != null)
                        f.Close();
                    Sesija.KaoPostgres("DELETE FROM postavke.podrzane_ekstenzije WHERE naziv_ekstenzije = @p0", naziv);
                }
            });
        }

        // --- rating ----------------------------------------------------------------------

        [Fact]
        public void ARatingAndItsMessageReachTheMakersServer()
        {
            Sesija.UI(() =>
            {
                // Unique text so its line can be found among earlier reports in the same file.
                string poruka = Novi("Works well ");
                frmOcijeniProgram f = Sesija.Otvori<frmOcijeniProgram>("tsmiOcijeniProgram");
                Sesija.Kontrola<RichTextBox>(f, "rtbPoruka").Text = poruka;
                Sesija.Kontrola<RadioButton>(f, "rbOcjena4").Checked = true;
                Sesija.Kontrola<Button>(f, "btnSalji").PerformClick();
                Assert.True(f.IsDisposed);
                string[] redovi = Prijave().Split('\n');
                // The message's own line; i > 0 requires a line before it, which carries the
                // report's header fields.
                int i = Array.FindIndex(redovi, r => r.TrimEnd() == poruka);
                Assert.True(i > 0);
                // The header ends with tab-separated fields: ocjena, the database version, the
                // program version followed by " online trial", and 4, the rating chosen with
                // rbOcjena4.
                Assert.EndsWith("\tocjena\t" + SQL.DatabaseVersion + "\t" + BazenObjekata.TrenutnaVerzijaPrograma() + " online trial\t4", redovi[i - 1].TrimEnd());
            });
        }

        // --- updates ---------------------------------------------------------------------

        [Fact]
        public void CheckForUpdatesSaysNothingIsNewer()
        {
            Sesija.UI(() =>
            {
                // Armed before the click so the box saying nothing is newer is answered and its
                // text captured.
                Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                Stavka("tsmiNadogradnja").PerformClick();
                Sesija.Cekaj(() => poruka() != null);
                Assert.Equal(Resource.nemaNadogradnje, poruka());
            });
        }

        // --- errors ----------------------------------------------------------------------

        // A logged error goes to the log; the server setting for automatic reports decides
        // whether it is also sent to the maker.
        [Theory]
        [InlineData("1", true)]
        [InlineData("0", false)]
        public void ALoggedErrorIsWrittenAndReportedWhenTheServerSaysSo(string postavka, bool prijavljeno)
        {
            Sesija.UI(() =>
            {
                string log = Path.Combine(Application.UserAppDataPath, "log");
                ToolStripStatusLabel status = Sesija.Kontrola<ToolStripStatusLabel>(Sesija.Glavni(), "tsslStatus");
                // An upsert, so the setting ends at postavka whether or not the row already
                // existed.
                Sesija.KaoPostgres("INSERT INTO postavke.postavke_servera VALUES ('automatska_prijava_nepoznatih_gresaka', @p0) "
                    + "ON CONFLICT (naziv_postavke) DO UPDATE SET vrijednost = @p0", postavka);
                try
                {
                    // Reloads the server settings so the program uses the new value before the
                    // error is logged.
                    ProcitajPostavkeServera();
                    string greska = Novi("Greska");
                    SQL.LogExceptions(new InvalidOperationException(greska));
                    Assert.Contains(greska, File.ReadAllText(log));
                    // The report is sent on another thread; the main window says when it is sent.
                    Sesija.Cekaj(() => status.Text == Resource.nepoznataPogreskaPrijaviti || !prijavljeno);
                    // In the not-reported case Cekaj passes at once, so the half-second sleep and
                    // DoEvents let any late status change land before the final text is checked.
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                    Assert.Equal(prijavljeno ? Resource.nepoznataPogreskaPrijaviti : Resource.novaPogreska, status.Text);
                    Assert.Equal(prijavljeno, Prijave().Contains(greska));
                }
                finally
                {
                    // Restores '0', the value under which errors are not reported.
                    Sesija.KaoPostgres("UPDATE postavke.postavke_servera SET vrijednost = '0' WHERE naziv_postavke = 'automatska_prijava_nepoznatih_gresaka'");
                    ProcitajPostavkeServera();
                }
            });
        }

        // On another thread, as the main window reads them: the change tracking may hold the
        // program's lock while it waits for this (the window's) thread.
        static void ProcitajPostavkeServera()
        {
            System.Threading.Tasks.Task<bool> t = System.Threading.Tasks.Task.Run(() => SQL.DohvatiOsnovnePodatkeServera());
            Sesija.Cekaj(() => t.IsCompleted);
            // The result is read only after the task has completed, so it can't block; false means
            // the settings could not be read and fails the test.
            Assert.True(t.Result);
        }

        // --- change tracking -------------------------------------------------------------

        [Fact]
        public void AChangeByAnotherClientShowsInTheOpenListAfterTheNextTick()
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<frmNacinDostave>("tsmiNacinDostave");
                try
                {
                    // The grid belongs to the shared standard group form, so the form is cast to
                    // that type to reach it.
                    DataGridView dgv = ((ELVIVEX.Forme.elvivexStandardGroupForm)f).CTRdgvData;
                    string opis = Novi("Dostava");
                    // Inserted through a separate postgres connection, so only the program's
                    // change tracking can bring the row into the open grid.
                    Sesija.KaoPostgres("INSERT INTO public.nacin_dostave (opis_nds) VALUES (@p0)", opis);
                    Sesija.Cekaj(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => opis.Equals(r.Cells["opis_nds"].Value)));
                    Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => opis.Equals(r.Cells["opis_nds"].Value));

                    // Appends " drugi" to the same row, so the second wait shows that updates come
                    // through as well as inserts.
                    Sesija.KaoPostgres("UPDATE public.nacin_dostave SET opis_nds = @p0 || ' drugi' WHERE opis_nds = @p0", opis);
                    Sesija.Cekaj(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => (opis + " drugi").Equals(r.Cells["opis_nds"].Value)));
                    Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (opis + " drugi").Equals(r.Cells["opis_nds"].Value));
                }
                finally
                {
                    // Closes the form through Sesija even if an assertion failed, so the list does
                    // not stay open in the shared main window.
                    Sesija.Zatvori(f);
                }
            });
        }
    }
}
