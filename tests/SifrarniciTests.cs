/*
 * Tests for the code-list forms: delivery, shipping and payment methods, departments, work places
 * and warehouses, plus a super user's delete. Each test runs its body through Sesija.UI on the
 * shared window thread, opens a form from the main menu and drives its controls by designer name.
 * It then checks the result in three places: the in-memory DataSet, the form's list, and the
 * database as read back through Procitaj. The helpers build on one another: Spremi arms an answer
 * before clicking Save, waits for the row in memory and in the list (URedu), and then waits until
 * change tracking has settled. Rows the form must pick by name are first inserted as the superuser
 * through Redak.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;
using Xunit;

namespace Tests
{
    // The code lists on group forms and the super user's delete, opened from the
    // main menu of a trial session.
    public class SifrarniciTests
    {
        // A worker, an operation or a warehouse group that a form picks by name.
        static string Redak(string tablica, string kolona, string naziv)
        {
            // Novi adds six hex characters of a new Guid, so the row can be found by name later
            // without meeting rows that earlier runs left.
            string novi = Sesija.Novi(naziv);
            // Only the name is passed as a parameter (Naredba names it p0 after its index); the
            // table and column are pasted into the SQL text from the caller's constants.
            Sesija.KaoPostgres("INSERT INTO " + tablica + " (" + kolona + ") VALUES (@p0)", novi);
            return novi;
        }

        // The list's row that shows the value, once it does.
        static DataGridViewRow URedu(Form f, string kolona, string vrijednost)
        {
            // The cast requires a form derived from elvivexStandardGroupForm; any other form
            // throws InvalidCastException here, outside Cekaj's catches.
            DataGridView dgv = ((ELVIVEX.Forme.elvivexStandardGroupForm)f).CTRdgvData;
            DataGridViewRow red = null;
            // The condition assigns red as a side effect, so it holds the row when Cekaj returns.
            // Putting vrijednost first makes a null cell compare false instead of throwing. If 30
            // s pass with no such row, red stays null.
            Sesija.Cekaj(() => (red = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => vrijednost.Equals(r.Cells[kolona].Value))) != null);
            return red;
        }

        // Selects the row in the list as a user clicks it, and waits until the form has read it.
        static void Odaberi(Form f, string kolona, string vrijednost)
        {
            ((ELVIVEX.Forme.elvivexStandardGroupForm)f).CTRdgvData.CurrentCell = URedu(f, kolona, vrijednost).Cells[kolona];
            // Without this wait, a caller reading the editor right after selecting could see the
            // previous row's values.
            Sesija.Ucitano(f);
        }

        // Save with its question answered Yes: the in-memory table gets the row (change tracking)
        // and the list shows it.
        static DataRow Spremi(Form f, string tablica, string kolona, string vrijednost)
        {
            // The answerer must be running before the click, because a modal question keeps
            // PerformClick from returning until the box is closed.
            Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
            Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
            // The row is looked up again on each call, because change tracking refills the table.
            // If two rows share the value, SingleOrDefault throws InvalidOperationException; Cekaj
            // swallows that, so the wait times out and the assert fails.
            Func<DataRow> red = () => SQL.podaciDS.Tables[tablica].Select().SingleOrDefault(r => vrijednost.Equals(r[kolona]));
            Assert.True(Sesija.Cekaj(() => red() != null), "in memory");
            // Read only after the row reached memory, by which time the save's question has been
            // answered and recorded.
            Assert.NotNull(pitanje());
            Assert.True(URedu(f, kolona, vrijednost) != null, "in the list");
            // Settling last means no pending refresh will reselect the list under the caller's
            // next step.
            Sesija.Ustaljeno(tablica);
            // Looked up again rather than reused, since tracking may have replaced the row while
            // settling.
            return red();
        }

        /// <summary>
        /// Runs once per data row; the three method lists share tbOpis, cbAktivan and btnNova, so
        /// one body serves them all.
        /// </summary>
        [Theory]
        [InlineData("tsmiNacinDostave", "nacin_dostave", "opis_nds")]
        [InlineData("tsmiNacinIsporuke", "nacin_isporuke", "opis_nis")]
        [InlineData("tsmiNacinPlacanja", "nacin_placanja", "opis_npl")]
        public void AMethodIsSavedListedAndLoadedAgain(string stavka, string tablica, string kolona)
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<Form>(stavka);
                try
                {
                    string opis = Sesija.Novi("Metoda");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbOpis").Text = opis;
                    // Unchecked on purpose, so the test shows the flag is saved as given rather
                    // than left at its default.
                    Sesija.Kontrola<CheckBox>(f, "cbAktivan").Checked = false;
                    DataRow r = Spremi(f, tablica, kolona, opis);
                    Assert.False((bool)r["aktivan_row"]);
                    // PostgreSQL's count(*) is bigint, which Npgsql returns as long; an int 1
                    // would not be Equal to it.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public." + tablica + " WHERE " + kolona + " = @p0 AND NOT aktivan_row", opis));

                    // Selecting it again loads it into the editor.
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    // Emptied first, so the next equality can only pass if selecting the row
                    // writes its description back into the editor.
                    Sesija.Kontrola<TextBox>(f, "tbOpis").Text = string.Empty;
                    Odaberi(f, kolona, opis);
                    Assert.Equal(opis, Sesija.Kontrola<TextBox>(f, "tbOpis").Text);
                    Assert.False(Sesija.Kontrola<CheckBox>(f, "cbAktivan").Checked);
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // A fresh program's list, opened before its table is read and with rows in it: the row in
        // the editor is the one selected, so New empties the editor and Save adds a row.
        [Fact]
        public void AListOpenedBeforeItsTableIsReadSelectsTheRowItShows()
        {
            Sesija.UI(() =>
            {
                // Inserted before the login, so the fresh program's list has a row to select when
                // it first opens.
                Sesija.KaoPostgres("INSERT INTO public.nacin_dostave (opis_nds) VALUES (@p0)", Sesija.Novi("Dostava"));
                DateTime vrijeme_servera = DateTime.Now;
                // The new login replaces SQL.podaciDS, so Otvori's call to Glavni rebuilds the
                // main window and resets the in-memory flags; the form therefore opens before its
                // table is read.
                Assert.True(Sesija.TrialLogin("test_password", ref vrijeme_servera));
                frmNacinDostave f = Sesija.Otvori<frmNacinDostave>("tsmiNacinDostave");
                try
                {
                    Sesija.Ustaljeno("nacin_dostave");
                    Sesija.Ucitano(f);
                    TextBox tbOpis = Sesija.Kontrola<TextBox>(f, "tbOpis");
                    string prikazan = tbOpis.Text;
                    // Single requires exactly one selected row, and its opis_nds cell must be what
                    // the editor shows.
                    Assert.Equal(prikazan, f.CTRdgvData.SelectedRows.Cast<DataGridViewRow>().Single().Cells["opis_nds"].Value);
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Assert.Equal(string.Empty, tbOpis.Text);
                    string opis = Sesija.Novi("Metoda");
                    tbOpis.Text = opis;
                    Spremi(f, "nacin_dostave", "opis_nds", opis);
                    // Still exactly one row carries the shown description, so Save added a new row
                    // instead of overwriting the selected one.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.nacin_dostave WHERE opis_nds = @p0", prikazan));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // The local cache's lock: a row that a form starts reading asks the cache for the row's
        // time first, so while the test holds it the read waits there.
        static object Kes()
        {
            // Monitor locks are reentrant, so holding this lock blocks cache calls only on other
            // threads; the window thread's own calls pass through.
            return typeof(SQLiteCache).GetField("sync", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        }

        // A changed department chosen again: its read waits on the cache while the list is closed.
        // The read's hand-over to the closed window ends, as ThreadPoolELVIVEX counts it: an
        // exception there leaves it counted (and ends a program; the test host only drops it).
        [Fact]
        public void ClosingAListWhileItsRowLoadsLeavesTheProgramRunning()
        {
            Sesija.UI(() =>
            {
                frmOdjeli f = Sesija.Otvori<frmOdjeli>("tsmiOdjeli");
                string naziv = Sesija.Novi("Odjel");
                Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                Spremi(f, "odjeli", "naziv_odj", naziv);
                Odaberi(f, "naziv_odj", naziv);
                // Settled before editing, so a pending refresh can't reselect the row and undo the
                // rename.
                Sesija.Ustaljeno("odjeli");
                Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv + " 2";
                Spremi(f, "odjeli", "naziv_odj", naziv + " 2");

                // A private static counter of ThreadPoolELVIVEX, read by reflection to see the
                // work still in flight.
                System.Reflection.FieldInfo uTijeku = typeof(ThreadPoolELVIVEX).GetField("totalCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                // The fewest in flight over the 2 s that the wait sign of the saves' reads sleeps.
                int prije = int.MaxValue;
                Stopwatch mirno = Stopwatch.StartNew();
                // Keeps the lowest count seen over 2.5 s; the "< 0" clause ends early only if the
                // counter turns negative. For example, readings of 3, 2, 1, 1 leave prije at 1.
                Sesija.Cekaj(() => (prije = Math.Min(prije, (int)uTijeku.GetValue(null))) < 0 || mirno.Elapsed > TimeSpan.FromSeconds(2.5));
                // Clearing first makes the next CurrentCell a real change of selection, so it
                // starts a read of the row.
                f.CTRdgvData.ClearSelection();
                // The lock is held across the selection and the close, so the row's read is still
                // blocked on the cache when the form closes.
                lock (Kes())
                {
                    f.CTRdgvData.CurrentCell = URedu(f, "naziv_odj", naziv + " 2").Cells["naziv_odj"];
                    Stopwatch sw = Stopwatch.StartNew();
                    // A second of pumped messages lets the read start on its thread and reach the
                    // cache lock.
                    Sesija.Cekaj(() => sw.Elapsed > TimeSpan.FromSeconds(1));
                    Sesija.Zatvori(f);
                }
                // After the lock is released, the read resumes against a closed window. The
                // counter must come back to the quiet baseline: if prije was 1 and the read raised
                // it to 2, it must drop to 1 within 30 s.
                Assert.True(Sesija.Cekaj(() => (int)uTijeku.GetValue(null) <= prije));
            });
        }

        // A saved department chosen again, and New pressed while its read waits on the cache: the
        // read keeps the row's own key (New clears the form's key meanwhile).
        [Fact]
        public void ARowReadWhileNewIsPressedKeepsItsKey()
        {
            Sesija.UI(() =>
            {
                frmOdjeli f = Sesija.Otvori<frmOdjeli>("tsmiOdjeli");
                List<string> greske = new List<string>();
                Alarm.AlarmErrorEventHandler greska = g => greske.Add(g);
                // Errors from change tracking are collected here; the handler is removed in
                // finally so it doesn't outlive the test.
                SQL.alarm.NewError += greska;
                try
                {
                    string naziv = Sesija.Novi("Odjel");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                    Spremi(f, "odjeli", "naziv_odj", naziv);
                    f.CTRdgvData.ClearSelection();
                    lock (Kes())
                    {
                        f.CTRdgvData.CurrentCell = URedu(f, "naziv_odj", naziv).Cells["naziv_odj"];
                        Stopwatch sw = Stopwatch.StartNew();
                        Sesija.Cekaj(() => sw.Elapsed > TimeSpan.FromSeconds(1));
                        // New is pressed while the read is still blocked inside the lock, so it
                        // clears the form's key before the read finishes.
                        Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    }
                    Stopwatch kraj = Stopwatch.StartNew();
                    // Two seconds after the release let the read finish and report any error
                    // through NewError.
                    Sesija.Cekaj(() => kraj.Elapsed > TimeSpan.FromSeconds(2));
                    // Only a FormatException text fails the test; other errors that arrive are not
                    // checked.
                    Assert.DoesNotContain(greske, g => g.Contains("FormatException"));
                }
                finally
                {
                    SQL.alarm.NewError -= greska;
                    Sesija.Zatvori(f);
                }
            });
        }

        // Each form checks its own field before anything is written.
        [Theory]
        [InlineData("tsmiNacinDostave", "tbOpis", "nacin_dostave", "opis_nds")]
        [InlineData("tsmiNacinIsporuke", "tbOpis", "nacin_isporuke", "opis_nis")]
        [InlineData("tsmiNacinPlacanja", "tbOpis", "nacin_placanja", "opis_npl")]
        [InlineData("tsmiOdjeli", "tbNaziv", "odjel_radnika", "naziv_odj")]
        [InlineData("tsmiSkladista", "tbNaziv", "skladiste.skladista", "naziv_skl")]
        public void ATooShortNameIsRefused(string stavka, string polje, string tablica, string kolona)
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<Form>(stavka);
                try
                {
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    TextBox tb = Sesija.Kontrola<TextBox>(f, polje);
                    // A two-letter name, which every listed form must refuse.
                    tb.Text = "ab";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    // The refusal is looked for on the form's ErrorProvider named error, as the
                    // text set on that text box.
                    string poruka = Sesija.Kontrola<ErrorProvider>(f, "error").GetError(tb);
                    // Either resource text is accepted, since forms edit either a description or a
                    // name and word the refusal to match.
                    Assert.Contains(poruka, new[] { Resource.prekratakOpis, Resource.prekratakNaziv });
                    // The value is written into the SQL itself, so no parameters are passed; zero
                    // rows means nothing was written.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM " + tablica + " WHERE " + kolona + " = 'ab'"));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // Another user's change in the meantime: the program asks whether to write over it, and
        // No keeps it.
        [Fact]
        public void AChangeMadeMeanwhileIsAskedAboutAndKeptOnNo()
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<frmNacinPlacanja>("tsmiNacinPlacanja");
                try
                {
                    string opis = Sesija.Novi("Virman");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbOpis").Text = opis;
                    // Spremi returns the in-memory row, whose key identifies the record for the
                    // other user's write.
                    int id = (int)Spremi(f, "nacin_placanja", "opis_npl", opis)["id_nacin_placanja"];
                    Odaberi(f, "opis_npl", opis);

                    // The other user writes between this user's read and save, before change
                    // tracking tells this client (the tracking triggers are left out).
                    Sesija.KaoPostgres("SET session_replication_role = replica; UPDATE public.nacin_placanja SET opis_npl = opis_npl || ' drugi', vrijemezp = now() WHERE id_nacin_placanja = @p0", id);
                    Sesija.Kontrola<TextBox>(f, "tbOpis").Text = opis + " moj";
                    // Answers in order: Yes to the save question, then No to the question about
                    // overwriting.
                    List<string> pitanja = Sesija.OdgovoriRedom(DialogResult.Yes, DialogResult.No);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => pitanja.Count == 2);
                    // Skip(1) keeps only the second question, which must be the one about another
                    // user's change.
                    Assert.Equal(new[] { Resource.izmjenaOdDrugog }, pitanja.Skip(1));
                    // After No, the database still holds the other user's text.
                    Assert.Equal(opis + " drugi", Sesija.Procitaj("SELECT opis_npl FROM public.nacin_placanja WHERE id_nacin_placanja = @p0", id));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // The write functions' rule: a change read before the row's last write is refused
        // (updt 0) unless forced.
        [Fact]
        public void AStaleWriteIsRefusedUnlessForced()
        {
            Sesija.UI(() =>
            {
                // Called only for the login, whose update connection Procitaj uses.
                Sesija.Glavni();
                // The parameters are the id, the text, the flag, the read time (p2) and whether to
                // force the write (p3).
                string upit = "SELECT updt FROM public.spremi_nacin_dostave(@p0, @p1, true, @p2, @p3)";
                // A NULL id makes the function create a new row and return its id.
                int id = (int)Sesija.Procitaj("SELECT id FROM public.spremi_nacin_dostave(NULL, @p0, true, NULL, false)", Sesija.Novi("Staro"));
                DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM public.nacin_dostave WHERE id_nacin_dostave = @p0", id);
                // Naredba adds an NpgsqlParameter as it is, so its name must be p2 to match its
                // position; the type is given explicitly as TimestampTz.
                Func<DateTime, object> vrijeme = t => new NpgsqlParameter("p2", NpgsqlDbType.TimestampTz) { Value = t };
                // The read time matches the row's last write, so the write is accepted (1) and the
                // row's time moves on.
                Assert.Equal(1, Sesija.Procitaj(upit, id, "prvo", vrijeme(procitano), false));
                // The same read time is now older than the last write, so the function refuses it
                // with 0.
                Assert.Equal(0, Sesija.Procitaj(upit, id, "drugo", vrijeme(procitano), false));
                // The refused write left the first write's text in place.
                Assert.Equal("prvo", Sesija.Procitaj("SELECT opis_nds FROM public.nacin_dostave WHERE id_nacin_dostave = @p0", id));
                // Forcing the write overrides the time check.
                Assert.Equal(1, Sesija.Procitaj(upit, id, "drugo", vrijeme(procitano), true));
            });
        }

        [Fact]
        public void ADepartmentIsSavedWithItsHeadAndWorkers()
        {
            Sesija.UI(() =>
            {
                string radnik = Redak("public.radnici", "naziv_rdn", "Radnik");
                frmOdjeli f = Sesija.Otvori<frmOdjeli>("tsmiOdjeli");
                try
                {
                    // Forces a read of the workers table, which the form picks the head and
                    // members from by name.
                    MemoryTableObjects.RefreshTable("radnici", RefreshTableType.Whenever);
                    // The wait holds until the newly inserted worker is in memory, or else typing
                    // the name would find nothing.
                    Sesija.Cekaj(() => SQL.podaciDS.Tables["radnici"] != null && SQL.podaciDS.Tables["radnici"].Select().Any(r => radnik.Equals(r["naziv_rdn"])));
                    string naziv = Sesija.Novi("Odjel");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                    Sesija.Kontrola<TextBox>(f, "tbOpis").Text = "Montaža";
                    // tbVoditelj and tbRadnik are public fields of frmOdjeli, so they are set
                    // directly instead of through Kontrola.
                    f.tbVoditelj.Text = radnik;
                    TabControl tc = Sesija.Kontrola<TabControl>(f, "tcOdjel");
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpRadnici");
                    f.tbRadnik.Text = radnik;
                    // Adds the typed worker to the department's member list before the department
                    // itself is saved.
                    Sesija.Kontrola<Button>(f, "btnSavRad").PerformClick();
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpOP");
                    DataRow r = Spremi(f, "odjeli", "naziv_odj", naziv);

                    object idRadnika = SQL.podaciDS.Tables["radnici"].Select().Single(x => radnik.Equals(x["naziv_rdn"]))["id_radnik"];
                    // The head is stored as the worker's id, taken here from the in-memory workers
                    // table.
                    Assert.Equal(idRadnika, r["voditelj_odjela"]);
                    // The member added on the workers tab must be written as one row of
                    // pripadnost_odjelu.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.pripadnost_odjelu WHERE id_odjel = @p0 AND id_radnik = @p1", r["id_odjel"], idRadnika));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        [Fact]
        public void AWorkPlaceIsSavedWithItsOperationsAndWorkers()
        {
            Sesija.UI(() =>
            {
                string radnik = Redak("public.radnici", "naziv_rdn", "Radnik");
                string obrada = Redak("public.obrade", "naziv_obr", "Obrada");
                frmRadnaMjesta f = Sesija.Otvori<frmRadnaMjesta>("tsmiRadnaMjesta");
                try
                {
                    MemoryTableObjects.RefreshTable("radnici", RefreshTableType.Whenever);
                    MemoryTableObjects.RefreshTable("obrade", RefreshTableType.Whenever);
                    // Both tables must hold the new rows before the names typed below can be
                    // matched.
                    Sesija.Cekaj(() => SQL.podaciDS.Tables["obrade"] != null && SQL.podaciDS.Tables["obrade"].Select().Any(r => obrada.Equals(r["naziv_obr"]))
                        && SQL.podaciDS.Tables["radnici"] != null && SQL.podaciDS.Tables["radnici"].Select().Any(r => radnik.Equals(r["naziv_rdn"])));
                    string naziv = Sesija.Novi("Mjesto");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                    // Allowing all operations is stored as a flag on the work place, checked
                    // below.
                    Sesija.Kontrola<CheckBox>(f, "cbSveObrade").Checked = true;
                    TabControl tc = Sesija.Kontrola<TabControl>(f, "tcRadnaMjesta");
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpRadnici");
                    Sesija.Kontrola<TextBox>(f, "tbRadnik").Text = radnik;
                    Sesija.Kontrola<Button>(f, "btnSavRad").PerformClick();
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpObrade");
                    Sesija.Kontrola<TextBox>(f, "tbObrada").Text = obrada;
                    // Adds the typed operation to the work place before the save.
                    Sesija.Kontrola<Button>(f, "btnDodObr").PerformClick();
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpOP");
                    DataRow r = Spremi(f, "radna_mjesta", "naziv_rmj", naziv);

                    Assert.True((bool)r["dozvoljene_sve_obrade"]);
                    // The worker and the operation are matched by name through joins, since the
                    // test only knows their names.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.pripadnost_radnika_radnom_mjestu p JOIN public.radnici r USING (id_radnik) WHERE p.id_radno_mjesto = @p0 AND r.naziv_rdn = @p1", r["id_radno_mjesto"], radnik));
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.pripadnost_obrada_radnom_mjestu p JOIN public.obrade o USING (id_obrada) WHERE p.id_radno_mjesto = @p0 AND o.naziv_obr = @p1", r["id_radno_mjesto"], obrada));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        [Fact]
        public void AWarehouseIsSavedInItsGroup()
        {
            Sesija.UI(() =>
            {
                string grupa = Redak("skladiste.grupe_skladista", "naziv_gsk", "Grupa");
                Form f = Sesija.Otvori<frmSkladista>("tsmiSkladista");
                try
                {
                    MemoryTableObjects.RefreshTable("grupe_skladista", RefreshTableType.Whenever);
                    Sesija.Cekaj(() => SQL.podaciDS.Tables["grupe_skladista"] != null && SQL.podaciDS.Tables["grupe_skladista"].Select().Any(r => grupa.Equals(r["naziv_gsk"])));
                    string naziv = Sesija.Novi("Skladište");
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                    // The group is given by the name inserted above, which the form must resolve
                    // to its id.
                    Sesija.Kontrola<TextBox>(f, "tbGrupeSkl").Text = grupa;
                    DataRow r = Spremi(f, "skladista", "naziv_skl", naziv);
                    // The saved row's group id must lead back to that same group's name.
                    Assert.Equal(grupa, Sesija.Procitaj("SELECT naziv_gsk FROM skladiste.grupe_skladista WHERE id_grupa_skladista = @p0", r["id_grupa_skladista"]));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // The form's menu, which an MDI child merges into the main window's.
        static ToolStripMenuItem Brisanje(Form f)
        {
            // The Delete item may sit in the form's own menu or in the main window's after the
            // merge; it is matched by text, and null means neither has it.
            return Sesija.Stavke(f.MainMenuStrip.Items).Concat(Sesija.Stavke(Sesija.Glavni().MainMenuStrip.Items))
                .FirstOrDefault(mi => mi.Text == Resource.deleteMS);
        }

        // Only a super user gets Delete; it asks, deletes the row and the list drops it.
        [Fact]
        public void OnlyASuperUserDeletesARow()
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<frmNacinDostave>("tsmiNacinDostave");
                // The menu is checked and the form closed before asserting, so a failure does not
                // leave the form open.
                bool trial = Brisanje(f) != null;
                Sesija.Zatvori(f);
                Assert.False(trial);

                string opis = Sesija.Novi("Brisanje");
                // The row is made through the write function directly, so it exists before the
                // form opens.
                int id = (int)Sesija.Procitaj("SELECT id FROM public.spremi_nacin_dostave(NULL, @p0, true, NULL, false)", opis);
                // A super user of this data: the right, the database role, and the user's data read
                // again as the start reads it.
                Sesija.KaoPostgres("INSERT INTO postavke.prava_djelatnika SELECT id_djelatnik, 'super_user' FROM public.djelatnici WHERE korisnicko_ime = 'TEST_USER'; GRANT super_user TO \"TEST_USER\"");
                try
                {
                    // Reads the user's data again, so the new right reaches the program's flags.
                    Assert.True(SQL.DohvatiOsnovnePodatkeDjelatnika());
                    // Opened anew after the right is read, since the first form was built without
                    // Delete.
                    f = Sesija.Otvori<frmNacinDostave>("tsmiNacinDostave");
                    Assert.True(SQL.SuperUser);
                    Odaberi(f, "opis_nds", opis);

                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    // If the Delete item were missing, Brisanje would return null and this call
                    // would throw.
                    Brisanje(f).PerformClick();
                    // The question is answered while the click is running, so its text is already
                    // recorded here.
                    Assert.Equal(Resource.areYouSureDelete, pitanje());
                    Assert.DoesNotContain(((ELVIVEX.Forme.elvivexStandardGroupForm)f).CTRdgvData.Rows.Cast<DataGridViewRow>(), r => opis.Equals(r.Cells["opis_nds"].Value));
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.nacin_dostave WHERE id_nacin_dostave = @p0", id));
                    Sesija.Zatvori(f);
                }
                finally
                {
                    // The program never takes the right back within a session (SQL.superUser, and
                    // the rights it reads again are added to the ones it holds).
                    Sesija.KaoPostgres("DELETE FROM postavke.prava_djelatnika WHERE naziv_prava = 'super_user'; REVOKE super_user FROM \"TEST_USER\"");
                    // Remove returns true while a copy remains, so the loop strips every copy of
                    // the right.
                    while (SQL.pravaPristupa.Remove("super_user")) { }
                    // The private superUser flag is reset by reflection, so later tests run as the
                    // trial user again.
                    typeof(SQL).GetField("superUser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
                }
            });
        }
    }
}
