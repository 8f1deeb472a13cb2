using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using OfficeSupport;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The document job of 003_OfficeSupport, driven as SQL.StvoriDokument_provjereno does it:
    /// a copy of the template is opened, the print rules are applied to the data tables and the
    /// document is saved. The Office stand-ins (stubs/Office) keep documents as plain text with
    /// tables, one line per paragraph and one tab-separated line per table row, so the saved file
    /// is read back line by line. DokumentIspis has static settings, so these tests share a class
    /// and run one after another.
    /// </summary>
    public class OfficeSupportTests
    {
        static readonly DateTime Datum = new DateTime(2025, 2, 3);

        [Theory]
        [InlineData("MicrosoftOffice")]
        [InlineData("OpenOffice")]
        public void RacunSeIspisujeIzPredloska(string aplikacija)
        {
            string[] predlozak =
            {
                "RACUN {broj_racuna}",
                "Kupac: {kupac}",
                "Datum: {datum}",
                "[tablica stavke]",
                "Rbr\tNaziv\tKolicina\tCijena\tIznos",
                "{rbr}\t{naziv}\t{kolicina}\t{cijena}\t{iznos}",
                "[/tablica]",
                "Ukupno: {ukupno} {valuta}",
            };
            DataTable pravila = Pravila(
                Pravilo("200", "racun", "", "", ""),
                Pravilo("203", "stavke_racuna", "", "1", ""),
                Pravilo("56", "stavke_racuna", "iznos", "decimal;2", "{ukupno}"));
            TablicePodatakaZaIspis tablice = Tablice(
                "racun", Podaci("broj_racuna,kupac,datum,valuta", new object[] { "17-1-1", "Tvrtka d.o.o.", Datum, "EUR" }),
                "stavke_racuna", Podaci("rbr,naziv,kolicina,cijena,iznos",
                    new object[] { 1, "Vijak M8", 1000, 0.25m, 250.00m },
                    new object[] { 2, "Matica M8", 50, 0.10m, 5.00m }));

            List<string> poruke = new List<string>();
            string[] ispis = Ispisi(aplikacija, predlozak, pravila, tablice, null, null, poruke);

            // The status messages show which office program made the document.
            Assert.Equal(aplikacija == "OpenOffice", poruke.Contains("Starting OpenOffice..."));
            Assert.Equal(new[]
            {
                "RACUN 17-1-1",
                "Kupac: Tvrtka d.o.o.",
                "Datum: 02/03/2025",
                "[tablica stavke]",
                "Rbr\tNaziv\tKolicina\tCijena\tIznos",
                "1\tVijak M8\t1,000\t0.25\t250.00",
                "2\tMatica M8\t50\t0.10\t5.00",
                "[/tablica]",
                "Ukupno: 255.00 EUR",
            }, ispis);
        }

        // Placeholders in the text, each filled by another kind of rule.
        public static IEnumerable<object[]> ZamjeneTeksta()
        {
            // 50: a field with more fields and fixed text joined to it.
            yield return new object[] { "Veza: {veza}", Pravilo("50", "racun", "broj", "/;godina", "{veza};znak;polje"), null, "Veza: 17/2025" };
            // 50 with "datum" alone: the field's date in the format given with it.
            yield return new object[] { "Dana: {d}", Pravilo("50", "racun", "dana", "dd.MM.yyyy", "{d};datum"), null, "Dana: 03.02.2025" };
            // 56: a column sum; "integer" rounds, without it the sum keeps its scale with group separators.
            yield return new object[] { "Ukupno: {z}", Pravilo("56", "stavke", "iznos", "integer", "{z}"), null, "Ukupno: 1256" };
            yield return new object[] { "Ukupno: {z}", Pravilo("56", "stavke", "iznos", "", "{z}"), null, "Ukupno: 1,255.50" };
            // 58: a date given with the job, in the rule's format.
            yield return new object[] { "Od: {od}", Pravilo("58", "", "0", "", "{od};datum;dd.MM.yyyy"), new object[] { Datum }, "Od: 03.02.2025" };
            // 60: a value given with the job, looked up in a table of the DataSet.
            yield return new object[] { "Placanje: {p}", Pravilo("60", "", "1", "nacin_placanja;naziv", "{p}"), new object[] { Datum, 3 }, "Placanje: Virman" };
            // 66: every value given with the job into {name1}..{nameN}; null clears its placeholder.
            yield return new object[] { "{par1}|{par2}|{par3}", Pravilo("66", "", "par", "", ";dd.MM.yy"), new object[] { Datum, 7, null }, "03.02.25|7|" };
            // 201: one placeholder occurrence per data row, in document order.
            yield return new object[] { "{iznos} {iznos} {iznos}", Pravilo("201", "stavke", "", "", ""), null, "1,000.00 255.50 {iznos}" };
            // 55: today's date in the rule's format.
            yield return new object[] { "Ispisano: {danas}", Pravilo("55", "", "trenutni_datum", "yyyy-MM-dd", "{danas}"), null, "Ispisano: " + DateTime.Today.ToString("yyyy-MM-dd") };
        }

        [Theory]
        [MemberData(nameof(ZamjeneTeksta))]
        public void PraviloPopunjavaOznakuUTekstu(string predlozak, object[] pravilo, object[] subObjects, string ocekivano)
        {
            TablicePodatakaZaIspis tablice = Tablice(
                "racun", Podaci("broj,godina,dana", new object[] { 17, 2025, Datum }),
                "stavke", Podaci("iznos", new object[] { 1000.00m }, new object[] { 255.50m }));
            DataSet podaci = new DataSet();
            DataTable placanja = podaci.Tables.Add("nacin_placanja");
            placanja.Columns.Add("id", typeof(string));
            placanja.Columns.Add("naziv", typeof(string));
            placanja.PrimaryKey = new[] { placanja.Columns[0] };
            placanja.Rows.Add("3", "Virman");

            string[] ispis = Ispisi("MicrosoftOffice", new[] { predlozak }, Pravila(pravilo), tablice, subObjects, podaci);

            Assert.Equal(new[] { ocekivano }, ispis);
        }

        [Fact]
        public void PravilaPopunjavajuCelijeTablica()
        {
            string[] predlozak =
            {
                "[tablica zaglavlje]",
                "Nalog:\t",
                "Iznos:\t",
                "[/tablica]",
                "[tablica operacije]",
                "Rbr\tOperacija\tSati",
                "\t\t",
                "Ukupno\t\t",
                "[/tablica]",
            };
            DataTable pravila = Pravila(
                // 1: one field of the first data row into a cell; the first number is the column.
                Pravilo("1", "nalog", "broj", "zaglavlje", "1;0"),
                // 6 with "valuta": the marks of the currency that the column after it names.
                Pravilo("6", "nalog", "iznos", "zaglavlje", "1;1;1;0;valuta;valuta"),
                // 2: the table gets one row per data row.
                Pravilo("2", "operacije", "", "operacije", "rows;0"),
                // 3: a column of the data down a table column, from the second row on.
                Pravilo("3", "operacije", "naziv", "operacije", "1"),
                Pravilo("3", "operacije", "naziv", "operacije", "0;broj_reda;."),
                // 40 then 23: a keyword's text joined to each value of a column.
                Pravilo("40", "nalog", "jedinica", "$1", "jed"),
                Pravilo("23", "operacije", "sati", "operacije", "2;jed"),
                // 8: a column sum into a cell, by row and column.
                Pravilo("8", "operacije", "sati", "operacije", "4;2"));
            TablicePodatakaZaIspis tablice = Tablice(
                "nalog", Podaci("broj,jedinica,iznos,valuta", new object[] { "RN-5", " h", "12.50", "1" }),
                "operacije", Podaci("naziv,sati",
                    new object[] { "Rezanje", 1.5m },
                    new object[] { "Savijanje", 2.0m },
                    new object[] { "Varenje", 3.25m }));

            DataSet podaci = new DataSet();
            DataTable valute = podaci.Tables.Add("valute");
            foreach (string stupac in new[] { "id", "oznaka_lijeva", "oznaka_desna" })
                valute.Columns.Add(stupac, typeof(string));
            valute.PrimaryKey = new[] { valute.Columns[0] };
            valute.Rows.Add("1", "", "EUR");

            string[] ispis = Ispisi("MicrosoftOffice", predlozak, pravila, tablice, null, podaci);

            Assert.Equal(new[]
            {
                "[tablica zaglavlje]",
                "Nalog:\tRN-5",
                "Iznos:\t 12.50 EUR",
                "[/tablica]",
                "[tablica operacije]",
                "Rbr\tOperacija\tSati",
                "1.\tRezanje\t1.5 h",
                "2.\tSavijanje\t2.0 h",
                "3.\tVarenje\t3.25 h",
                "Ukupno\t\t6.75",
                "[/tablica]",
            }, ispis);
        }

        [Fact]
        public void PravilaDatumaRasporedjujuPoDanima()
        {
            string[] predlozak =
            {
                "[tablica raspored]",
                "\t\t\t",
                "\t\t\t",
                "\t\t\t",
                "[/tablica]",
            };
            DataTable pravila = Pravila(
                // 115: the first and last day come with the job; 116 heads a column per day.
                Pravilo("115", "", "0", "", "pocetni"),
                Pravilo("115", "", "1", "", "konacni"),
                Pravilo("116", "", "", "", "1;0;1;0;naziv_dana; ;dd.MM."),
                // 1 with "datum": a date kept as text, printed as a short date.
                Pravilo("1", "smjena", "od", "raspored", "0;1;datum"),
                // 4: dates of the rows across a row of cells; it also moves the first day to the
                // first row's date, so 5 places the entries by their day from there.
                Pravilo("4", "dani", "datum", "", "1;1;1;0;dd.MM."),
                Pravilo("5", "smjena", "datum", "dani", "1;2;1;0"));
            TablicePodatakaZaIspis tablice = Tablice(
                "smjena", Podaci("id,od", new object[] { 1, "2025-02-04" }),
                "dani", Podaci("id,datum", new object[] { 1, Datum.AddDays(1) }, new object[] { 1, Datum.AddDays(2) }));
            object[] subObjects = { Datum, Datum.AddDays(2) };

            string[] ispis = Ispisi("MicrosoftOffice", predlozak, pravila, tablice, subObjects, null);

            Assert.Equal(new[]
            {
                "[tablica raspored]",
                "\tMonday 03.02.\tTuesday 04.02.\tWednesday 05.02.",
                "02/04/2025\t04.02.\t05.02.\t",
                "\t02/04/2025 00:00:00\t02/05/2025 00:00:00\t",
                "[/tablica]",
            }, ispis);
        }

        [Fact]
        public void PraviloKontroleSkaceIZavrsavaIspis()
        {
            string[] predlozak = { "{a}{b}{c}" };
            DataTable pravila = Pravila(
                Pravilo("500", "", "", "2", "", (short)ReportType.Goto),
                Pravilo("50", "r", "x", "", "{a}"),
                Pravilo("50", "r", "x", "", "{b}"),
                Pravilo("500", "", "", "", "", (short)ReportType.End),
                Pravilo("50", "r", "x", "", "{c}"));

            string[] ispis = Ispisi("MicrosoftOffice", predlozak, pravila, Tablice("r", Podaci("x", new object[] { "X" })), null, null);

            Assert.Equal(new[] { "{a}X{c}" }, ispis);
        }

        [Fact]
        public void BezOfficeProgramaDokumentSeNeStvara()
        {
            UseOfficeApplication oo = DokumentIspis.useOpenOffice, mso = DokumentIspis.useMicrosoftOffice;
            DokumentIspis.useOpenOffice = DokumentIspis.useMicrosoftOffice = UseOfficeApplication.NoUse;
            try
            {
                Exception e = Assert.Throws<Exception>(() => new DokumentIspis("racun.doc", null, null));
                Assert.Equal("Office program not found", e.Message);
            }
            finally
            {
                DokumentIspis.useOpenOffice = oo;
                DokumentIspis.useMicrosoftOffice = mso;
            }
        }

        /// <summary>
        /// Opens a copy of the template, applies the rules, saves and closes the document as
        /// SQL.StvoriDokument_provjereno does, and returns the saved file's lines.
        /// </summary>
        static string[] Ispisi(string aplikacija, string[] predlozak, DataTable pravila, TablicePodatakaZaIspis tablice,
            object[] subObjects, DataSet podaci, List<string> poruke = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ELVIVEX_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                string src = Path.Combine(dir, "racun.doc");
                string dupl = Path.Combine(dir, "elvivex_document_1_1.doc");
                File.WriteAllLines(src, predlozak);
                File.Copy(src, dupl, true);
                List<string> statusi = poruke ?? new List<string>();
                // As in the program, a status is an array of the message and maybe an icon.
                WaitCallback poruka = o => statusi.Add(((object[])o)[0].ToString());
                WaitCallback napredak = o => { };

                DokumentIspis.preferredApplication = aplikacija;
                DokumentIspis di = new DokumentIspis(src, poruka, napredak);
                Assert.True(di.OtvoriDokument(dupl));
                di.ObradiPravila(pravila, tablice, subObjects, podaci);
                Assert.True(di.Save());
                Assert.True(di.Zatvori());
                di.Dispose();

                return File.ReadAllLines(dupl);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
                Directory.Delete(dir, true);
            }
        }

        static object[] Pravilo(string tipStavke, string izvjestaj, string polje, string vrijednost, string dodatni, short tipPravila = 1)
        {
            return new object[] { tipStavke, izvjestaj, polje, vrijednost, dodatni, tipPravila };
        }

        static DataTable Pravila(params object[][] redovi)
        {
            DataTable t = new DataTable();
            foreach (string stupac in new[] { "tip_stavke", "izvjestaj_id", "polje_ispisa", "vrijednost_ispisa", "dodatni_parametri" })
                t.Columns.Add(stupac, typeof(string));
            t.Columns.Add("tip_pravila", typeof(short));
            foreach (object[] red in redovi)
                t.Rows.Add(red);
            return t;
        }

        /// <summary>
        /// A data table; each column takes the type of its value in the first row.
        /// </summary>
        static DataTable Podaci(string stupci, params object[][] redovi)
        {
            DataTable t = new DataTable();
            string[] nazivi = stupci.Split(',');
            for (int i = 0; i < nazivi.Length; i++)
                t.Columns.Add(nazivi[i], redovi[0][i].GetType());
            foreach (object[] red in redovi)
                t.Rows.Add(red);
            return t;
        }

        static TablicePodatakaZaIspis Tablice(params object[] nazivITablica)
        {
            TablicePodatakaZaIspis tpi = new TablicePodatakaZaIspis();
            tpi.naziv = new List<string>();
            tpi.tabla = new List<DataTable>();
            for (int i = 0; i < nazivITablica.Length; i += 2)
            {
                tpi.naziv.Add((string)nazivITablica[i]);
                tpi.tabla.Add((DataTable)nazivITablica[i + 1]);
            }
            return tpi;
        }
    }
}
