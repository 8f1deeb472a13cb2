/*
 * Drives the forms of a trial session to make documents from templates, then reads each made file
 * back as lines. In a made file, a table sits between "[tablica name]" and "[/tablica]" with its
 * cells split by tabs. Helpers make unique names, customers and received stock through the
 * database. Saved records' documents are found under SQL.direktorij/dokumenti and through their
 * datoteke rows. Other documents are taken from the temporary folder by NoviDokument. Tests that
 * change the static office setting restore it in finally, and the last test calls the template
 * write function directly without a form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using OfficeSupport;
using Xunit;

namespace Tests
{
    // Documents from templates as the forms of a trial session make them: invoices and
    // delivery notes, the material-movement report, the stock reports, report
    // templates and reports. The office stand-ins keep a document as text and tables,
    // so a made document is read back line by line.
    public class DokumentiTests
    {
        /// <summary>
        /// Appends the first six hex digits of a new GUID, such as "Kupac" + "3f9a1c", to keep
        /// names apart between runs.
        /// </summary>
        static string Novi(string naziv)
        {
            return naziv + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Reads an instance field of any access by reflection; a missing name makes GetField
        /// return null, and GetValue then throws.
        /// </summary>
        static T Polje<T>(Control c, string ime) where T : class
        {
            return (T)c.GetType().GetField(ime, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.Instance).GetValue(c);
        }

        /// <summary>
        /// The temporary folder where the modes 2 and 11 documents are written.
        /// </summary>
        static string Privremeni = Path.Combine(Path.GetTempPath(), "ELVIVEX");

        // The document that a click makes in the temporary folder (modes 2 and 11), once filled.
        // (The main window of any session clears the folder when it starts; the names start
        // again with each session.)
        static string[] NoviDokument(string naslov, Action klik)
        {
            // Creating the folder first keeps GetFiles from throwing when no session has made it
            // yet.
            Directory.CreateDirectory(Privremeni);
            // The window opens one second before the click, so a file stamped within that second
            // still counts.
            DateTime od = DateTime.UtcNow.AddSeconds(-1);
            klik();
            string[] linije = null;
            Sesija.Cekaj(() =>
            {
                try
                {
                    // A candidate must be written since od, have the title on its first line and
                    // no "{" left on any line. A file still holding a brace counts as unfilled,
                    // and the next poll tries again.
                    linije = Directory.GetFiles(Privremeni).Where(x => File.GetLastWriteTimeUtc(x) >= od).Select(x => File.ReadAllLines(x))
                        .FirstOrDefault(l => l.Length > 0 && l[0].StartsWith(naslov) && !l.Any(x => x.Contains("{")));
                }
                catch (IOException)
                {
                }
                return linije != null;
            });
            Assert.NotNull(linije);
            return linije;
        }

        // The rows of a document's table.
        static string[][] Tablica(string[] linije, string naziv)
        {
            // Returns the rows between the markers, the header row first, which callers skip. For
            // example, "[tablica stavke]", "Rb\tNaziv", "1\tVijak", "[/tablica]" gives two rows; a
            // missing marker gives an empty array.
            return linije.SkipWhile(l => l != "[tablica " + naziv + "]").Skip(1).TakeWhile(l => l != "[/tablica]")
                .Select(l => l.Split('\t')).ToArray();
        }

        static string Iznos(decimal d)
        {
            // Formats with two decimals and group separators in the current culture, for example
            // 33m as "33.00".
            return d.ToString("N2");
        }

        static int Kupac(string naziv)
        {
            Sesija.Glavni();
            // Inserted as Postgres with a customer flag, a number and an address, so the documents
            // have a header to print.
            Sesija.KaoPostgres("INSERT INTO public.adresar (naziv_adr, kupac_adr, mat_broj_adr, adresa_adr) VALUES (@p0, true, '4711', 'Ilica 1')", naziv);
            MemoryTableObjects.RefreshTable("adresar", RefreshTableType.Whenever);
            // (The list is read while change tracking refills it.)
            Sesija.Cekaj(() => { try { return SQL.IdAdresar(naziv).Length > 0; } catch (IndexOutOfRangeException) { return false; } });
            return (int)Sesija.Procitaj("SELECT id_adresar FROM public.adresar WHERE naziv_adr = @p0", naziv);
        }

        // Received material of its own: { supplier, warehouse, code }.
        static string[] Zaprimljeno(string dokument, decimal kolicina, decimal iznos)
        {
            string[] p = { Novi("Dob"), Novi("Skl"), Novi("M") };
            Sesija.Glavni();
            Sesija.KaoPostgres("INSERT INTO public.adresar (naziv_adr, dobavljac_adr) VALUES (@p0, true);"
                + "INSERT INTO skladiste.skladista (naziv_skl) VALUES (@p1);"
                + "INSERT INTO public.materijali (oznaka_mat, naziv_mat) VALUES (@p2, @p2 || ' naziv')", p[0], p[1], p[2]);
            // Receives the material under the given document name at the local currency; @p5, the
            // amount, fills two positions.
            Sesija.Procitaj("SELECT narudzbe.zaprimi_materijal_na_skladiste(@p0, current_date, "
                + "(SELECT id_adresar FROM public.adresar WHERE naziv_adr = @p1), (SELECT id_materijal FROM public.materijali WHERE oznaka_mat = @p2), 'x', @p3, @p4, 0, 0, @p5, @p5, 0, 2::smallint, "
                + "(SELECT id_skladiste FROM skladiste.skladista WHERE naziv_skl = @p6))",
                dokument, p[0], p[2], kolicina, SQL.LokalnaValuta, iznos, p[1]);
            return p;
        }

        // The saved invoice prints itself, its delivery note and both on one document, each
        // with the record's header and lines; the invoice and the note are attached to it, and a
        // reprint after the invoice changed makes the document again.
        [Fact]
        public void ASavedInvoicePrintsItselfItsDeliveryNoteAndBothFromTheRecord()
        {
            Sesija.UI(() =>
            {
                string kupac = Novi("Kupac");
                int idKupca = Kupac(kupac);
                frmIzlazniRacun f = Sesija.Otvori<frmIzlazniRacun>("tsmiIzlazniRacun");
                frmIzlazniRacun g = null;
                try
                {
                    f.tbKupac.Text = kupac;
                    // RacuniTests.Stavka fills one line of the invoice form with code, name,
                    // quantity and price.
                    RacuniTests.Stavka(f, "V-8", "Vijak M8", "10", "2.50");
                    RacuniTests.Stavka(f, "M-8", "Matica M8", "20", "0.40");
                    f.cbKoristiOtp.Checked = true;
                    // All three print boxes are checked together with the delivery note, so a
                    // single save makes three documents.
                    f.cbPrintRac.Checked = f.cbPrintOtp.Checked = f.cbPrintRacOtp.Checked = true;
                    Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    // The customer is new, so exactly one invoice carries its id.
                    long id = (long)Sesija.Procitaj("SELECT id_racun FROM racuni.izlazni_racuni WHERE id_kupac = @p0", idKupca);
                    // r holds the invoice name, the delivery note name and the delivery note id,
                    // in that order.
                    object[] r = { Sesija.Procitaj("SELECT naziv_racuna FROM racuni.izlazni_racuni WHERE id_racun = @p0", id),
                        Sesija.Procitaj("SELECT o.naziv_otpremnice FROM racuni.otpremnice o JOIN racuni.izlazni_racuni r ON r.otpremnica_id = o.id_otpremnica WHERE r.id_racun = @p0", id),
                        Sesija.Procitaj("SELECT otpremnica_id FROM racuni.izlazni_racuni WHERE id_racun = @p0", id) };
                    string racun = SQL.direktorij + Path.Combine("dokumenti", "racuni", id + ".1.racun.odt");
                    string otpremnica = SQL.direktorij + Path.Combine("dokumenti", "otpremnice", r[2] + ".1.otpremnica.odt");
                    string oboje = SQL.direktorij + Path.Combine("dokumenti", "racuni", id + ".1.racun_otpremnica.odt");
                    // The save ends when both file ids are integers and the combined file exists.
                    Sesija.Cekaj(() => Sesija.Procitaj("SELECT id_datoteka_racuna FROM racuni.izlazni_racuni WHERE id_racun = @p0", id) is int
                        && Sesija.Procitaj("SELECT datoteka_otpremnice_id FROM racuni.otpremnice WHERE id_otpremnica = @p0", r[2]) is int
                        && File.Exists(oboje));

                    string[] l = File.ReadAllLines(racun);
                    Assert.Equal("RACUN " + r[0], l[0]);
                    Assert.Contains("Kupac: " + kupac, l);
                    Assert.Contains("Otpremnica: " + r[1], l);
                    Assert.Contains("Ukupno: " + Iznos(33m), l);
                    // Amounts are quantity times price: 10 × 2.50 = 25.00 and 20 × 0.40 = 8.00,
                    // together the 33.00 checked above.
                    Assert.Equal(new[] { "1|V-8|Vijak M8|10|kom|2.50|25.00|0", "2|M-8|Matica M8|20|kom|0.40|8.00|0" },
                        Tablica(l, "stavke").Skip(1).Select(x => string.Join("|", x)));
                    l = File.ReadAllLines(otpremnica);
                    Assert.Equal("OTPREMNICA " + r[1], l[0]);
                    Assert.Contains("Racun: " + r[0], l);
                    Assert.Equal(new[] { "Vijak M8", "Matica M8" }, Tablica(l, "stavke").Skip(1).Select(x => x[2]));
                    l = File.ReadAllLines(oboje);
                    Assert.Equal("RACUN - OTPREMNICA " + r[0], l[0]);
                    // Header plus two rows: the combined document carries both lines.
                    Assert.Equal(2, Tablica(l, "stavke").Length - 1);
                    // The stored file name uses forward slashes, whatever separator the local path
                    // used.
                    Assert.Equal("dokumenti/racuni/" + id + ".1.racun.odt", Sesija.Procitaj("SELECT d.naziv_dat FROM datoteke.datoteke d JOIN racuni.izlazni_racuni r ON r.id_datoteka_racuna = d.id_datoteka WHERE r.id_racun = @p0", id));

                    // Changed after it was printed, the invoice is printed anew from its record.
                    Sesija.KaoPostgres("UPDATE racuni.stavke_izlaznih_racuna SET naziv_stavke = 'Vijak M10' WHERE id_racun = @p0 AND redni_broj_stavke = 1;"
                        + "UPDATE racuni.izlazni_racuni SET vrijemezp = now() + interval '1 minute' WHERE id_racun = @p0", id);
                    LinkoviPrograma.OtvoriLink("unos_izlaznog_racuna", Sesija.Glavni(), id.ToString());
                    // Matching on Visible and the customer text skips the disposed form f and any
                    // hidden one.
                    Sesija.Cekaj(() => (g = Sesija.Glavni().MdiChildren.OfType<frmIzlazniRacun>().FirstOrDefault(x => x.Visible && x.tbKupac.Text == kupac)) != null);
                    Sesija.Cekaj(() => g.dgvStavke.Rows.Count == 2);
                    // The print item is found by name among all main-menu items, at any depth.
                    Sesija.Stavke(Sesija.Glavni().MainMenuStrip.Items).Single(m => m.Name == "ispisRacunaToolStripMenuItem").PerformClick();
                    Sesija.Cekaj(() => File.ReadAllText(racun).Contains("Vijak M10"));
                    Assert.Contains("Vijak M10", File.ReadAllText(racun));
                }
                finally
                {
                    foreach (Form x in new[] { f, g }.Where(x => x != null && !x.IsDisposed))
                    {
                        // Clears the private izmjena flag before closing, so the form closes as an
                        // unchanged one.
                        x.GetType().GetField("izmjena", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(x, false);
                        x.Close();
                    }
                }
            });
        }

        // A saved work order prints with its operations and materials and is attached to it.
        [Fact]
        public void ASavedWorkOrderPrintsWithItsOperationsAndMaterials()
        {
            Sesija.UI(() =>
            {
                string kupac = Novi("Kupac"), obrada = Novi("Obrada"), oznaka = Novi("M");
                int idKupca = Kupac(kupac);
                // The operation costs 20 an hour, and the material is given stock through
                // dodaj_na_stanje so the order can use it.
                Sesija.KaoPostgres("INSERT INTO public.obrade (naziv_obr, cijena_sata_obr) VALUES (@p0, 20);"
                    + "INSERT INTO public.materijali (oznaka_mat, naziv_mat) VALUES (@p1, @p1 || ' naziv');"
                    + "SELECT skladiste.dodaj_na_stanje(id_materijal, 10, 50) FROM public.materijali WHERE oznaka_mat = @p1", obrada, oznaka);
                MemoryTableObjects.RefreshTable("obrade", RefreshTableType.Whenever);
                MemoryTableObjects.RefreshTable("materijali", RefreshTableType.Whenever);
                // The work-order form finds both by name, so the wait covers the refreshed memory
                // tables.
                Sesija.Cekaj(() => SQL.IdObrada(obrada).Length > 0 && SQL.IdMaterijal(oznaka).Length > 0);
                frmRadniNalog f = Sesija.Otvori<frmRadniNalog>("tsmiRadniNalog");
                try
                {
                    f.tbTereti.Text = kupac;
                    TabControl tc = Sesija.Kontrola<TabControl>(f, "tcRN");
                    // The operation and material tabs belong to podaciRN, and some of its controls
                    // are reached only through Polje.
                    SimpleWorkOrderDetails d = f.podaciRN;
                    tc.SelectedTab = d.tpObrade;
                    d.tbNazObr.Text = obrada;
                    // One and a half hours of the operation.
                    d.tbVrIzH.Text = "1.5";
                    d.tbOpisObr.Text = "rezanje";
                    Polje<Button>(d, "btnSpremiObr").PerformClick();
                    tc.SelectedTab = d.tpMaterijal;
                    d.tbOznakaMat.Text = oznaka;
                    Polje<TextBox>(d, "tbKolicinaMat").Text = "2";
                    Polje<Button>(d, "btnSpremiMat").PerformClick();
                    tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpOP");
                    f.cbPrint.Checked = true;
                    Sesija.Odgovori(DialogResult.Yes);
                    f.btnSave.PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    // The order is charged to the customer through id_placa, the id tbTereti
                    // resolves to.
                    long id = (long)Sesija.Procitaj("SELECT id_radni_nalog FROM proizvodnja.radni_nalozi WHERE id_placa = @p0", idKupca);
                    Sesija.Cekaj(() => Sesija.Procitaj("SELECT dokument_radnog_naloga FROM proizvodnja.radni_nalozi WHERE id_radni_nalog = @p0", id) is int);
                    Assert.Equal("dokumenti/radni_nalozi/" + id + ".radni_nalog.odt", Sesija.Procitaj("SELECT d.naziv_dat FROM datoteke.datoteke d JOIN proizvodnja.radni_nalozi n ON n.dokument_radnog_naloga = d.id_datoteka WHERE n.id_radni_nalog = @p0", id));

                    string[] l = File.ReadAllLines(SQL.direktorij + Path.Combine("dokumenti", "radni_nalozi", id + ".radni_nalog.odt"));
                    // The title is the order id, then a slash and the current year.
                    Assert.Equal("RADNI NALOG " + id + "/" + DateTime.Today.Year, l[0]);
                    Assert.Contains("Narucitelj: " + kupac, l);
                    // The first three cells of the single operation row: the number, the operation
                    // and its description.
                    Assert.Equal(new[] { "1", obrada, "rezanje" }, Tablica(l, "obrade").Skip(1).Single().Take(3));
                    Assert.Equal(new[] { oznaka, oznaka + " naziv", "2" }, Tablica(l, "materijali").Skip(1).Single().Take(3));
                    // The expected total is the stored amount rounded to two decimals and turned
                    // into text in the current culture.
                    Assert.Contains("Obrade ukupno: " + decimal.Round((decimal)Sesija.Procitaj("SELECT iznos_obrade FROM proizvodnja.obrade_radnih_naloga WHERE id_radni_nalog = @p0", id), 2), l);
                    Assert.Contains("Materijal ukupno: " + decimal.Round((decimal)Sesija.Procitaj("SELECT iznos_mat FROM proizvodnja.materijali_radnih_naloga WHERE id_radni_nalog = @p0", id), 2), l);
                }
                finally
                {
                    // Only when the save did not already close the form.
                    if (!f.IsDisposed)
                        Sesija.Zatvori(f);
                }
            });
        }

        // The movement report lists the lines of the last search and their quantity.
        [Fact]
        public void TheMovementReportListsTheLinesOfTheLastSearch()
        {
            Sesija.UI(() =>
            {
                string dokument = Novi("Primka");
                // Two receipts of 5 and 7; the search names only the first, lower-cased, so the
                // filter must ignore case.
                string[] p = Zaprimljeno(dokument, 5, 10);
                Zaprimljeno(Novi("Primka"), 7, 14);
                Form f = Sesija.Otvori<frmPretragaPrimki>("tsmiPretragaPrimki");
                try
                {
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = dokument.ToLowerInvariant();
                    DataGridView dgv = Sesija.Kontrola<SortableDataGridView>(f, "sdgvR").dgvSDGV;
                    Sesija.Kontrola<Button>(f, "btnDohvati").PerformClick();
                    // One row and a re-enabled Dohvati button mark a finished search.
                    Sesija.Cekaj(() => dgv.Rows.Count == 1 && Sesija.Kontrola<Button>(f, "btnDohvati").Enabled);
                    string[] l = NoviDokument("PROMET MATERIJALA", () => Sesija.Kontrola<ToolStripMenuItem>(f, "printDataToolStripMenuItem").PerformClick());
                    string[][] t = Tablica(l, "promet");
                    // A header and one line: the report holds only the 5 from the last search, not
                    // the 7.
                    Assert.Equal(2, t.Length);
                    Assert.Equal(new[] { dokument, p[0], "x", "5" }, t[1].Skip(1).Take(4));
                    Assert.Contains("Kolicina ukupno: 5", l);
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // Both stock reports list the stock with its value and the total; the present stock
        // leaves out what is not there.
        [Fact]
        public void TheStockReportsListTheStockAndItsValue()
        {
            Sesija.UI(() =>
            {
                string[] p = Zaprimljeno(Novi("Primka"), 6, 15);
                // A material with nothing present, only reserved.
                Sesija.KaoPostgres("INSERT INTO public.materijali (oznaka_mat, naziv_mat) VALUES (@p0, 'prazno');"
                    + "INSERT INTO skladiste.stanje_skladista (id_materijal, rezervirana_kolicina) SELECT id_materijal, 2 FROM public.materijali WHERE oznaka_mat = @p0", p[2] + "0");
                Form f = Sesija.Otvori<frmPregledSkladista>("tsmiPregledSkladista");
                try
                {
                    foreach (string stavka in new[] { "printTSMI", "printPrisutneTSMI" })
                    {
                        string[] l = NoviDokument(stavka == "printTSMI" ? "STANJE" : "PRISUTNO", () => Sesija.Kontrola<ToolStripMenuItem>(f, stavka).PerformClick());
                        string[][] t = Tablica(l, "stanje");
                        // The row is found by material code; its first cells are the code, the
                        // name and the 6 received.
                        Assert.Equal(new[] { p[2], p[2] + " naziv", "6" }, t.Single(x => x[0] == p[2]).Take(3));
                        // The value cell must equal the function's value after going through
                        // DokumentIspis.FormatBroj.
                        Assert.Equal(DokumentIspis.FormatBroj(Sesija.Procitaj("SELECT ukupna_cijena_def FROM skladiste.dohvati_stanje_skladista() WHERE oznaka_mat = @p0", p[2])),
                            t.Single(x => x[0] == p[2]).Last());
                        decimal ukupno = (decimal)Sesija.Procitaj("SELECT sum(ukupna_cijena_def) FROM skladiste.dohvati_stanje_skladista()");
                        Assert.Contains("Ukupno: " + decimal.Round(ukupno, 2), l);
                        // The reserved-only material shows in "STANJE" but not in "PRISUTNO".
                        Assert.Equal(stavka == "printTSMI", t.Any(x => x[0] == p[2] + "0"));
                    }
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // A report template is added with its file, language, parameters and print rule,
        // read back, changed and saved; a too short name is refused with the form's message.
        [Fact]
        public void AReportTemplateIsAddedChangedAndATooShortNameRefused()
        {
            Sesija.UI(() =>
            {
                string naziv = Novi("Predlozak");
                frmPredlosciIzvjestaja f = Sesija.Otvori<frmPredlosciIzvjestaja>("tsmiPredlosciIzvjestaja");
                try
                {
                    Sesija.Kontrola<Button>(f, "btnNova").PerformClick();
                    f.tbNaziv.Text = naziv;
                    f.tbJezik.Text = "English";
                    // The template file is chosen by its name under the data directory.
                    Sesija.Kontrola<FileSelection>(f, "fileSelection").SetFileByName("predlosci/izlazni_racuni_od_datuma.odt");
                    f.tbParametri.Text = "datum;;Od datuma";
                    f.tbPraviloIspisa.Text = "Izlazni racuni od datuma";
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    // LIKE with a trailing % finds the row under the new name and under the
                    // renamed one.
                    Func<object> id = () => Sesija.Procitaj("SELECT id_tdi FROM izvjestaji.template_datoteke_izvjestaja WHERE naziv_izvjestaja LIKE @p0", naziv + "%");
                    Sesija.Cekaj(() => id() != null);
                    Assert.Equal("Save the new report template?", pitanje());
                    // The language is stored as its id ("English" becomes "en"), with the
                    // parameters, the print rule id and the file name joined by "|".
                    Assert.Equal("en|datum;;Od datuma|8|predlosci/izlazni_racuni_od_datuma.odt", Sesija.Procitaj(
                        "SELECT t.jezik_id || '|' || t.parametri_izvjestaja || '|' || t.pravilo_ispisa_id || '|' || d.naziv_dat FROM izvjestaji.template_datoteke_izvjestaja t JOIN datoteke.datoteke d ON d.id_datoteka = t.datoteka_id WHERE t.id_tdi = @p0", id()));

                    DataGridView dgv = Sesija.Kontrola<DataGridView>(f, "dgvPredlosci");
                    Sesija.Ustaljeno("predlosci_izvjestaja");
                    DataGridViewRow red = null;
                    // The grid reloads after the save, so the new row is awaited before it is
                    // selected.
                    Sesija.Cekaj(() => (red = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => naziv.Equals(x.Cells["naziv_izvjestaja"].Value))) != null);
                    dgv.CurrentCell = red.Cells["naziv_izvjestaja"];
                    // Selecting the row fills the fields; the wait makes sure the template was
                    // read back before it is changed.
                    Sesija.Cekaj(() => f.tbNaziv.Text == naziv);
                    Assert.Equal("datum;;Od datuma", f.tbParametri.Text);
                    f.tbNaziv.Text = naziv + " 2";
                    Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => (naziv + " 2").Equals(Sesija.Procitaj("SELECT naziv_izvjestaja FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id())));
                    Assert.Equal(naziv + " 2", Sesija.Procitaj("SELECT naziv_izvjestaja FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id()));

                    Sesija.Ustaljeno("predlosci_izvjestaja");
                    // "ab" is refused before any write, so the stored name stays the " 2" name.
                    f.tbNaziv.Text = "ab";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.prekratakNaziv, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbNaziv));
                    Assert.Equal(naziv + " 2", Sesija.Procitaj("SELECT naziv_izvjestaja FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id()));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // A report without parameters prints; one with a date lists what is from that date on.
        [Fact]
        public void AReportPrintsWithoutParametersAndWithADate()
        {
            Sesija.UI(() =>
            {
                string kupac = Novi("Kupac");
                int id = Kupac(kupac);
                // Two invoices for the customer, one dated today and one 40 days back, each with a
                // single line.
                foreach (int dana in new[] { 0, -40 })
                    Sesija.Procitaj("SELECT idracun FROM racuni.spremi_jednostavan_izlazni_racun(NULL, NULL, 1::smallint, true, '', @p0, 0, 0, 5, 0, current_date + @p1, false, '', NULL, false, true, '', NULL, 1, "
                        + "ARRAY[NULL]::int[], ARRAY[10], ARRAY['T']::varchar[], ARRAY['Test']::varchar[], ARRAY[1]::numeric[], ARRAY['kom']::varchar[], ARRAY[5]::numeric[], ARRAY[5]::numeric[], ARRAY[0]::numeric[], now(), false)",
                        id, dana);
                frmIspisIzvjestaja f = Sesija.Otvori<frmIspisIzvjestaja>("tsmiIspisIzvjestaja");
                try
                {
                    DataGridView dgv = Sesija.Kontrola<DataGridView>(f, "dgvPredlosci");
                    Func<string, DataGridViewRow> red = n => dgv.Rows.Cast<DataGridViewRow>().First(x => n.Equals(x.Cells["naziv_izvjestaja"].Value));
                    Sesija.Cekaj(() => dgv.Rows.Count >= 2);
                    dgv.CurrentCell = red("Stanje skladista").Cells["naziv_izvjestaja"];
                    // The stock report has no parameters, so Export makes it straight away.
                    NoviDokument("STANJE SKLADISTA", () => Sesija.Kontrola<Button>(f, "btnExport").PerformClick());

                    dgv.CurrentCell = red("Izlazni racuni od datuma").Cells["naziv_izvjestaja"];
                    DateTimePicker od = null;
                    // The template's date parameter gets a picker named control_0 once the row is
                    // selected.
                    Sesija.Cekaj(() => (od = f.Controls.Find("control_0", true).FirstOrDefault() as DateTimePicker) != null);
                    // Ten days back takes in today's invoice and leaves out the one 40 days old.
                    od.Value = DateTime.Today.AddDays(-10);
                    string[][] t = Tablica(NoviDokument("IZLAZNI RACUNI", () => Sesija.Kontrola<Button>(f, "btnExport").PerformClick()), "racuni");
                    // Only today's invoice of this customer is left, its date printed in the short
                    // date format.
                    Assert.Equal(new[] { DateTime.Today.ToShortDateString() }, t.Where(x => x[2] == kupac).Select(x => x[0]));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // The office program is the one the user's settings allow: without OpenOffice no suite
        // here opens an .odt template, so nothing is filled in.
        [Fact]
        public void TheOfficeSettingDecidesWhichSuiteMakesTheDocument()
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<frmPregledSkladista>("tsmiPregledSkladista");
                // The program's log in the user's application-data folder.
                string log = Application.UserAppDataPath + Path.DirectorySeparatorChar + "log";
                try
                {
                    SQL.postavkePrograma.useOpenOffice = UseOfficeApplication.NoUse;
                    // Only the part written after this length is searched, so older log lines
                    // cannot satisfy the check.
                    long prije = File.Exists(log) ? new FileInfo(log).Length : 0;
                    Sesija.Kontrola<ToolStripMenuItem>(f, "printTSMI").PerformClick();
                    Sesija.Cekaj(() => File.Exists(log) && new FileInfo(log).Length > prije);
                    // With NoUse no suite opens the template, and OtvoriDokument leaves its mark
                    // in the log.
                    Assert.Contains("OtvoriDokument", File.ReadAllText(log).Substring((int)prije));
                    // Back on UseIfExists, the same item makes the document.
                    SQL.postavkePrograma.useOpenOffice = UseOfficeApplication.UseIfExists;
                    NoviDokument("STANJE SKLADISTA", () => Sesija.Kontrola<ToolStripMenuItem>(f, "printTSMI").PerformClick());
                }
                finally
                {
                    // The setting is static and shared by all tests, so it is restored even when
                    // an assert fails.
                    SQL.postavkePrograma.useOpenOffice = UseOfficeApplication.UseIfExists;
                    f.Close();
                }
            });
        }

        // A document whose template is missing says which file it misses, and nothing is made.
        [Fact]
        public void AMissingTemplateNamesTheFile()
        {
            Sesija.UI(() =>
            {
                Form f = Sesija.Otvori<frmPregledSkladista>("tsmiPregledSkladista");
                try
                {
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    // A kind of document with no template, written in mode 2.
                    SQL.StvoriDatoteku(f, "1", "nepostojeca_vrsta", "", 2);
                    Sesija.Cekaj(() => poruka() != null);
                    // The message is the resource text with {0} replaced by SQL.direktorij.
                    Assert.Equal(Resource.datotekaNedostaje.Replace("{0}", SQL.direktorij), poruka());
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // The write function of report templates keeps a template changed by another user unless
        // the write is forced, and keeps its groups.
        [Fact]
        public void AReportTemplateChangedMeanwhileIsWrittenOnlyWhenForced()
        {
            // No UI here: only a session for the database calls.
            Sesija.Glavni();
            string grupa = Novi("Grupa");
            Sesija.KaoPostgres("INSERT INTO izvjestaji.grupe_predlozaka_izvjestaja (naziv_grupe_predlozaka_izvjestaja) VALUES (@p0)", grupa);
            object g = Sesija.Procitaj("SELECT grupa_predlozaka_izvjestaja_id FROM izvjestaji.grupe_predlozaka_izvjestaja WHERE naziv_grupe_predlozaka_izvjestaja = @p0", grupa);
            // @p0 is the id, @p1 the name, @p2 the group list, @p3 the read time and @p4 the force
            // flag; {0} picks id or updt as in the address-book test.
            string upit = "SELECT {0} FROM izvjestaji.spremi_predlozak_izvjestaja(@p0, @p1, NULL, NULL, '', false, false, '', 5, true, 1, (@p2::text)::oidvector, @p3, @p4)";
            // New template named after the group, written with the current time and not forced.
            object id = Sesija.Procitaj(string.Format(upit, "id"), DBNull.Value, grupa, g, DateTime.Now, false);
            DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id);
            // A change as another user after procitano was read.
            Sesija.KaoPostgres("UPDATE izvjestaji.template_datoteke_izvjestaja SET naziv_izvjestaja = 'drugi' WHERE id_tdi = @p0", id);
            // The stale write is refused with 0 and leaves "drugi" in place.
            Assert.Equal(0, Sesija.Procitaj(string.Format(upit, "updt"), id, grupa, g, procitano, false));
            Assert.Equal("drugi", Sesija.Procitaj("SELECT naziv_izvjestaja FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id));
            // Forced, the same write succeeds and the name returns to the group name.
            Assert.Equal(1, Sesija.Procitaj(string.Format(upit, "updt"), id, grupa, g, procitano, true));
            Assert.Equal(grupa, Sesija.Procitaj("SELECT naziv_izvjestaja FROM izvjestaji.template_datoteke_izvjestaja WHERE id_tdi = @p0", id));
            // The template still belongs to its one group after the forced write.
            Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM izvjestaji.pripadnost_predlozaka_izvjestaja WHERE tdi_id = @p0 AND grupa_predlozaka_izvjestaja_id = @p1", id, g));
        }
    }
}
