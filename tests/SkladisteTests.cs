/*
 * Drives the warehouse forms and the database functions behind them inside a UI session, then
 * checks what each action leaves in the receipt and stock tables. Every test first builds its own
 * supplier, warehouse group, warehouse and two materials through Podaci. It then receives lines
 * either through the form or by calling the receiving function directly in Zaprimi. Forms are
 * opened from menu items, filled with Popuni or Utipkaj and driven by clicking their buttons, and
 * results are read back from grid cells or with SQL through Stanje and Procitaj. Opened forms are
 * closed in finally blocks, so a failed assertion does not leave a window behind.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;
using Xunit;

namespace Tests
{
    // Warehouse works opened from the main menu of a trial session: receiving material,
    // editing a received line, searching receipts, the stock and the stock per
    // warehouse.
    public class SkladisteTests
    {
        /// <summary>
        /// Appends the first six characters of a new GUID in "N" format, which has no hyphens, so
        /// "Dob" becomes something like "Dob3fa9c1". Names stay distinct across runs that share one
        /// database, so later lookups by name find a single row.
        /// </summary>
        static string Novi(string naziv)
        {
            return naziv + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        // A supplier, a warehouse in its own group and two materials kept there, known to the
        // program's tables: { supplier, warehouse, group, first code, second code }.
        static string[] Podaci()
        {
            string[] p = { Novi("Dob"), Novi("Skl"), Novi("Grp"), Novi("A"), Novi("B") };
            Sesija.Glavni();
            // The group is inserted before the warehouse because the warehouse takes its group id
            // by looking up the group name, and the materials take the warehouse id the same way.
            // The VALUES list yields one material row per code, each named as its code followed by
            // " naziv"; @p0 to @p4 are p[0] to p[4] in order.
            Sesija.KaoPostgres("INSERT INTO public.adresar (naziv_adr, dobavljac_adr) VALUES (@p0, true);"
                + "INSERT INTO skladiste.grupe_skladista (naziv_gsk) VALUES (@p2);"
                + "INSERT INTO skladiste.skladista (naziv_skl, id_grupa_skladista) SELECT @p1, id_grupa_skladista FROM skladiste.grupe_skladista WHERE naziv_gsk = @p2;"
                + "INSERT INTO public.materijali (oznaka_mat, naziv_mat, id_skladiste) SELECT k, k || ' naziv', id_skladiste FROM skladiste.skladista, (VALUES (@p3), (@p4)) v (k) WHERE naziv_skl = @p1",
                p[0], p[1], p[2], p[3], p[4]);
            // Ima reads these tables from SQL.podaciDS, so each of the three is reloaded before
            // the forms look suppliers, warehouses and materials up by name.
            SQL.RefreshAdresar(RefreshTableType.Whenever);
            SQL.RefreshSkladista(RefreshTableType.Whenever);
            SQL.RefreshMaterijale(RefreshTableType.Whenever);
            // Only the second material code is awaited, since both materials come from the same
            // statement.
            Sesija.Cekaj(() => Ima("adresar", "naziv_adr", p[0]) && Ima("skladista", "naziv_skl", p[1]) && Ima("materijali", "oznaka_mat", p[4]));
            return p;
        }

        static bool Ima(string tablica, string kolona, string vrijednost)
        {
            // Gives false while the table is not yet in the data set instead of throwing, and also
            // for a cell that does not equal the string.
            return SQL.podaciDS.Tables[tablica] != null && SQL.podaciDS.Tables[tablica].Select().Any(r => vrijednost.Equals(r[kolona]));
        }

        // The ids of a supplier, a material (by its code) and a warehouse.
        static int Id(string tablica, string vrijednost)
        {
            // Triples of table, id column and name column; the table's index in the array points
            // to its triple. For "public.materijali" the index is 3, giving SELECT id_materijal
            // FROM public.materijali WHERE oznaka_mat = @p0, whose result is cast to int.
            string[] t = { "public.adresar", "id_adresar", "naziv_adr", "public.materijali", "id_materijal", "oznaka_mat", "skladiste.skladista", "id_skladiste", "naziv_skl" };
            int i = Array.IndexOf(t, tablica);
            return (int)Sesija.Procitaj("SELECT " + t[i + 1] + " FROM " + tablica + " WHERE " + t[i + 2] + " = @p0", vrijednost);
        }

        // A line received through the write function, as the form sends it.
        static void Zaprimi(string naziv, string[] p, string oznaka, decimal kolicina, decimal iznos)
        {
            // The amount goes in twice as @p5 and is the line total, not a unit price: receiving 6
            // for 15 shows a unit price of 2.5 in TheStockShowsWhatWasReceived.
            Sesija.Procitaj("SELECT narudzbe.zaprimi_materijal_na_skladiste(@p0, current_date, @p1, @p2, 'x', @p3, @p4, 0, 0, @p5, @p5, 0, 2::smallint, @p6)",
                naziv, Id("public.adresar", p[0]), Id("public.materijali", oznaka), kolicina, SQL.LokalnaValuta, iznos, Id("skladiste.skladista", p[1]));
        }

        static decimal Stanje(string oznaka)
        {
            // A null result is read as 0, which the tests use to show that a material was never
            // put on stock.
            object kol = Sesija.Procitaj("SELECT prisutna_kolicina FROM skladiste.stanje_skladista s JOIN public.materijali m USING (id_materijal) WHERE m.oznaka_mat = @p0", oznaka);
            return kol == null ? 0 : (decimal)kol;
        }

        // Types a value character by character: the form works its amounts out as they change.
        static void Utipkaj(TextBox tb, string tekst)
        {
            // Sets the growing prefixes "1", "12", "123" one after another, so every change event
            // sees a partial value as it would during typing.
            for (int i = 1; i <= tekst.Length; i++)
                tb.Text = tekst.Substring(0, i);
        }

        // Fills the receiving form as a user does; the tax field stays empty.
        static void Popuni(frmZaprimiMaterijal f, string naziv, string[] p, string oznaka, string kolicina, string cijena)
        {
            // Header fields are set in one step; only the price and then the quantity are typed,
            // so the amounts are worked out from them.
            f.tbNazivNar.Text = naziv;
            f.tbNazivDob.Text = p[0];
            f.tbOznakaMat.Text = oznaka;
            f.tbSkladiste.Text = p[1];
            Utipkaj(f.tbCijena, cijena);
            Utipkaj(f.tbKolicina, kolicina);
        }

        static DataGridView Trazi(Form f, string polje, string tekst)
        {
            Sesija.Kontrola<TextBox>(f, polje).Text = tekst;
            // The grid is taken before the click, so the caller gets the same grid object that the
            // fetch fills.
            DataGridView dgv = Sesija.Kontrola<SortableDataGridView>(f, f is frmPretragaPrimki ? "sdgvR" : "sdgvMat").dgvSDGV;
            Sesija.Kontrola<Button>(f, "btnDohvati").PerformClick();
            // The wait ends once rows exist and btnDohvati is enabled again; both are taken as the
            // sign that the fetch has finished.
            Sesija.Cekaj(() => dgv.Rows.Count > 0 && Sesija.Kontrola<Button>(f, "btnDohvati").Enabled);
            return dgv;
        }

        // The first line of a newly opened form has a price of one character (its transfer part
        // is worked out from the cash part).
        [Fact]
        public void ReceivedLinesGoIntoOneReceiptAndRaiseTheStock()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                frmZaprimiMaterijal f = Sesija.Otvori<frmZaprimiMaterijal>("tsmiZaprimiMaterijal");
                try
                {
                    // Two units at a price of 5 give a stock value of 10 for the first material,
                    // which is checked below.
                    Popuni(f, naziv, p, p[3], "2", "5");
                    Sesija.Kontrola<Button>(f, "btnOk").PerformClick();
                    // The next line keeps the receipt, supplier and warehouse.
                    Assert.Equal(string.Empty, f.tbKolicina.Text);
                    Popuni(f, naziv, p, p[4], "10", "1");
                    Sesija.Kontrola<Button>(f, "btnOk").PerformClick();

                    Assert.Equal(2m, Stanje(p[3]));
                    Assert.Equal(10m, Sesija.Procitaj("SELECT ukupna_cijena_def FROM skladiste.stanje_skladista s JOIN public.materijali m USING (id_materijal) WHERE m.oznaka_mat = @p0", p[3]));
                    Assert.Equal(10m, Stanje(p[4]));
                    // "1,2" shows that both lines landed in the same receipt, numbered 1 and 2 in
                    // the order they were saved.
                    Assert.Equal("1,2", Sesija.Procitaj("SELECT string_agg(s.redni_br_stavke::text, ',' ORDER BY s.redni_br_stavke) FROM narudzbe.narudzbe n JOIN narudzbe.stavke_narudzbe s USING (id_narudzba) WHERE n.naziv_narudzbe = @p0", naziv));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // Each check of the form stops the receipt with its own message; a quantity of 0 is
        // refused where the receipt divides by it.
        [Theory]
        [InlineData("tbKolicina", "0", "greskaPromjenaParmetara")]
        [InlineData("tbKolicina", "x", "kolNijeDobra")]
        [InlineData("tbNazivNar", "", "nazivNarudzbeNijeUnesen")]
        [InlineData("tbSkladiste", "Nema", "skladisteNijeOdabrano")]
        public void AMistakeShowsItsMessageAndSavesNothing(string polje, string vrijednost, string poruka)
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                frmZaprimiMaterijal f = Sesija.Otvori<frmZaprimiMaterijal>("tsmiZaprimiMaterijal");
                try
                {
                    Popuni(f, naziv, p, p[3], "2", "3.5");
                    // The form is first filled correctly, so only the one overridden field fails
                    // its check.
                    Sesija.Kontrola<TextBox>(f, polje).Text = vrijednost;
                    // The answer is set up before the click that shows the message; the returned
                    // function gives the shown text and is null until the message appears, which
                    // the wait relies on.
                    Func<string> odgovor = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnOk").PerformClick();
                    Sesija.Cekaj(() => odgovor() != null);
                    Assert.Equal(Resource.ResourceManager.GetString(poruka), odgovor());
                    // count(*) comes back as a bigint, hence the long 0L.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM narudzbe.stavke_narudzbe s JOIN public.materijali m USING (id_materijal) WHERE m.oznaka_mat = @p0", p[3]));
                    Assert.Equal(0m, Stanje(p[3]));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        /// <summary>
        /// Two lines in one receipt; searching by the second code followed by * must return exactly
        /// one row, the receipt's second line.
        /// </summary>
        [Fact]
        public void TheReceiptSearchFindsTheLinesOfAMaterial()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                Zaprimi(naziv, p, p[3], 5, 10);
                Zaprimi(naziv, p, p[4], 7, 14);
                Form f = Sesija.Otvori<frmPretragaPrimki>("tsmiPretragaPrimki");
                try
                {
                    DataGridView dgv = Trazi(f, "tbMaterijal", p[4] + "*");
                    DataGridViewRow r = dgv.Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal(naziv, r.Cells["naziv_dokumenta"].Value);
                    Assert.Equal(p[0], r.Cells["naziv_adresar"].Value);
                    Assert.Equal(7m, r.Cells["kolicina"].Value);
                    Assert.Equal(2, r.Cells["redni_br_stavke"].Value);

                    // A second search in the same window sends the same parameters anew.
                    dgv = Trazi(f, "tbMaterijal", p[3]);
                    // The first material's line, quantity 5.
                    Assert.Equal(5m, dgv.Rows.Cast<DataGridViewRow>().Single().Cells["kolicina"].Value);
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // The search opens a received line in the receiving form; a changed quantity moves the
        // stock by the difference.
        [Fact]
        public void AReceivedLineOpensFromTheSearchAndIsChanged()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                Zaprimi(naziv, p, p[3], 5, 10);
                Form f = Sesija.Otvori<frmPretragaPrimki>("tsmiPretragaPrimki");
                try
                {
                    // The name is searched in lower case, so the receipt must still be found
                    // regardless of case.
                    DataGridView dgv = Trazi(f, "tbNaziv", naziv.ToLowerInvariant());
                    dgv.Rows[0].Selected = true;
                    Sesija.Kontrola<ToolStripMenuItem>(f, "openPurchaseOrderToolStripMenuItem").PerformClick();
                    frmZaprimiMaterijal z = null;
                    // The receiving form is found among the main window's visible MDI children and
                    // captured by the assignment inside the wait.
                    Sesija.Cekaj(() => (z = Sesija.Glavni().MdiChildren.OfType<frmZaprimiMaterijal>().FirstOrDefault(x => x.Visible)) != null);
                    Assert.Equal(naziv, z.tbNazivNar.Text);
                    Assert.Equal(p[0], z.tbNazivDob.Text);
                    Assert.Equal(p[3], z.tbOznakaMat.Text);
                    // The stored total of 10 is parsed, so the check does not depend on how the
                    // box formats it.
                    Assert.Equal(10m, BazenObjekata.ParseDecimal(z.tbIznosSkl.Text));

                    // A price of 2 and a quantity of 8 give a total of 16, and the stock moves
                    // from 5 to 8.
                    Utipkaj(z.tbCijena, "2");
                    Utipkaj(z.tbKolicina, "8");
                    Sesija.Kontrola<Button>(z, "btnOk").PerformClick();
                    // After a successful save the form disposes itself, which marks the write as
                    // done.
                    Sesija.Cekaj(() => z.IsDisposed);
                    Assert.True(z.IsDisposed);
                    Assert.Equal(8m, Stanje(p[3]));
                    Assert.Equal(16m, Sesija.Procitaj("SELECT ukupna_cijena_def FROM skladiste.stanje_skladista s JOIN public.materijali m USING (id_materijal) WHERE m.oznaka_mat = @p0", p[3]));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // A line changed by another user after the form read it is not written over.
        [Fact]
        public void ALineChangedMeanwhileIsNotWrittenOver()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                Zaprimi(naziv, p, p[3], 5, 10);
                object nar = Sesija.Procitaj("SELECT id_narudzba FROM narudzbe.narudzbe WHERE naziv_narudzbe = @p0", naziv);
                // The link's argument is the receipt id and line number 1, joined by a semicolon.
                LinkoviPrograma.OtvoriLink("izmjena_zaprimljenog_materijala", Sesija.Glavni(), nar + ";1");
                frmZaprimiMaterijal z = null;
                Sesija.Cekaj(() => (z = Sesija.Glavni().MdiChildren.OfType<frmZaprimiMaterijal>().FirstOrDefault(x => x.Visible)) != null);
                try
                {
                    Assert.Equal(naziv, z.tbNazivNar.Text);
                    // The quantity is changed in the database after the form has read the line.
                    Sesija.KaoPostgres("UPDATE narudzbe.stavke_narudzbe SET kolicina = 6 WHERE id_narudzba = @p0", nar);
                    z.tbKolicina.Text = "9";
                    Func<string> odgovor = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(z, "btnOk").PerformClick();
                    Sesija.Cekaj(() => odgovor() != null);
                    Assert.Equal(Resource.izmjenaOdDrugog, odgovor());
                    Assert.Equal(6m, Sesija.Procitaj("SELECT kolicina FROM narudzbe.stavke_narudzbe WHERE id_narudzba = @p0", nar));
                    // Neither the outside update nor the refused edit touched the stock, so it
                    // stays at the 5 first received.
                    Assert.Equal(5m, Stanje(p[3]));
                }
                finally
                {
                    z.Close();
                }
            });
        }

        // The edit function takes the old line off the stock and puts the new one on, also when
        // the line changes its material; an edit read before the line's last write is refused.
        [Fact]
        public void AnEditMovesTheStockOnlyWhenTheLineIsCurrent()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                string naziv = Novi("Primka");
                Zaprimi(naziv, p, p[3], 5, 10);
                object nar = Sesija.Procitaj("SELECT id_narudzba FROM narudzbe.narudzbe WHERE naziv_narudzbe = @p0", naziv);
                // The line's write time as read now; both edits below send this same value.
                DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM narudzbe.stavke_narudzbe WHERE id_narudzba = @p0", nar);
                string upit = "SELECT narudzbe.promijeni_podatke_zaprimljenog_materijala(@p0, 1, @p1, current_date, @p2, @p3, 'x', 3, @p4, 1, 1, 3, 3, 0, 2::smallint, @p5, @p6)";
                // A new parameter object is built for each call, typed explicitly as a timestamp
                // with time zone.
                Func<object> vrijeme = () => new NpgsqlParameter("p6", NpgsqlDbType.TimestampTz) { Value = procitano };
                object[] ostalo = { nar, naziv, Id("public.adresar", p[0]), Id("public.materijali", p[4]), SQL.LokalnaValuta, Id("skladiste.skladista", p[1]) };

                // The first edit returns 1: the old 5 of the first material leave the stock and 3
                // of the second come on.
                Assert.Equal(1, Sesija.Procitaj(upit, ostalo.Concat(new[] { vrijeme() }).ToArray()));
                Assert.Equal(0m, Stanje(p[3]));
                Assert.Equal(3m, Stanje(p[4]));
                // The same read time is now older than the first edit's write, so the call returns
                // 0 and the stock of the second material stays 3.
                Assert.Equal(0, Sesija.Procitaj(upit, ostalo.Concat(new[] { vrijeme() }).ToArray()));
                Assert.Equal(3m, Stanje(p[4]));
            });
        }

        /// <summary>
        /// One line of 6 for a total of 15 must appear in the stock overview with a unit price of
        /// 15 / 6 = 2.5 and the free quantity equal to the present one.
        /// </summary>
        [Fact]
        public void TheStockShowsWhatWasReceived()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                Zaprimi(Novi("Primka"), p, p[3], 6, 15);
                Form f = Sesija.Otvori<frmPregledSkladista>("tsmiPregledSkladista");
                try
                {
                    DataGridView dgv = Sesija.Kontrola<SortableDataGridView>(f, "sdgvMat").dgvSDGV;
                    DataGridViewRow r = null;
                    // The overview fills its grid without a button click, so the wait looks for
                    // the first material's row.
                    Sesija.Cekaj(() => (r = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => p[3].Equals(x.Cells["oznaka_mat"].Value))) != null);
                    Assert.Equal(6m, r.Cells["prisutna_kolicina"].Value);
                    Assert.Equal(6m, r.Cells["slobodna_kolicina"].Value);
                    Assert.Equal(2.5m, r.Cells["jedinicna_cijena_def"].Value);
                    Assert.Equal(15m, r.Cells["ukupna_cijena_def"].Value);
                }
                finally
                {
                    f.Close();
                }
            });
        }

        /// <summary>
        /// A search by group name must return exactly the two materials of the test's warehouse,
        /// with the present quantity of the first.
        /// </summary>
        [Fact]
        public void TheStockSearchFindsTheMaterialsOfAWarehouseGroup()
        {
            Sesija.UI(() =>
            {
                string[] p = Podaci();
                Zaprimi(Novi("Primka"), p, p[3], 6, 15);
                Zaprimi(Novi("Primka"), p, p[4], 2, 4);
                Form f = Sesija.Otvori<frmPretragaSkladista>("tsmiPretragaSkladista");
                try
                {
                    DataGridView dgv = Trazi(f, "tbGrupaSkladista", p[2]);
                    // Codes are sorted before comparing, because the grid's row order is not part
                    // of the check.
                    Assert.Equal(new[] { p[3], p[4] }, dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["oznaka_mat"].Value).OrderBy(x => x));
                    Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(p[1], r.Cells["naziv_skl"].Value));
                    Assert.Equal(6m, dgv.Rows.Cast<DataGridViewRow>().Single(r => p[3].Equals(r.Cells["oznaka_mat"].Value)).Cells["prisutna_kolicina"].Value);
                }
                finally
                {
                    f.Close();
                }
            });
        }
    }
}
