/*
 * Drives the program's material, product and operation forms in UI tests, then checks with SQL
 * what they wrote. Each test runs its body inside Sesija.UI. It inserts the rows it needs with
 * Redak, waits with UMemoriji until the program's in-memory copy of a lookup table holds them,
 * fills fields and clicks buttons, and reads the stored rows back. Dialogs are answered through
 * Sesija.Odgovori, which is set up before the click that raises them. Two tests call the database
 * write functions directly, to check the stale-write rule and how price arrays become stored
 * ranges.
 */
using System;
using System.Data;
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
    // Materials, products with their prices, operations and their list, opened from the
    // main menu of a trial session or through the link the program itself follows.
    public class MaterijaliTests
    {
        /// <summary>
        /// Searches every nested control for the button by name. Single throws on zero or several
        /// matches, so a renamed or duplicated button fails the test here.
        /// </summary>
        static void Klik(Control c, string gumb)
        {
            ((Button)c.Controls.Find(gumb, true).Single()).PerformClick();
        }

        // A row made as the superuser, and its id.
        static int Redak(string tablica, string kolone, params object[] vrijednosti)
        {
            // Sesija.Glavni is called before any query; its result, used elsewhere as the MDI
            // parent, is ignored here.
            Sesija.Glavni();
            // One placeholder per value, matched by position: three values give "@p0, @p1, @p2".
            string p = string.Join(", ", vrijednosti.Select((v, i) => "@p" + i));
            Sesija.KaoPostgres("INSERT INTO " + tablica + " (" + kolone + ") VALUES (" + p + ")", vrijednosti);
            // Finds the primary key column from PostgreSQL's catalogs: the table's pg_index row
            // with indisprimary, joined to pg_attribute on the first key column. The ::regclass
            // cast lets a schema-qualified name such as public.obrade resolve.
            string kljuc = (string)Sesija.Procitaj("SELECT a.attname::text FROM pg_index i JOIN pg_attribute a ON a.attrelid = i.indrelid AND a.attnum = i.indkey[0] WHERE i.indrelid = @p0::regclass AND i.indisprimary", tablica);
            // The new id is taken as the largest key value, and the int cast requires an int4 key
            // column.
            return (int)Sesija.Procitaj("SELECT max(" + kljuc + ") FROM " + tablica);
        }

        // The program's in-memory table holds the row a field picks by name.
        static void UMemoriji(string tablica, string kolona, string naziv)
        {
            // Reloads the program's table and waits until SQL.podaciDS holds a row whose kolona
            // equals naziv. Forms that look up a typed name in these tables would otherwise not
            // see a row just inserted.
            MemoryTableObjects.RefreshTable(tablica, RefreshTableType.Whenever);
            // naziv.Equals compares a string with the cell object, so a DBNull or non-string cell
            // never matches.
            Sesija.Cekaj(() => SQL.podaciDS.Tables[tablica] != null && SQL.podaciDS.Tables[tablica].Select().Any(r => naziv.Equals(r[kolona])));
        }

        // The form a link opened, once it has read its record.
        static T Otvoren<T>(Func<T, bool> koji) where T : Form
        {
            T f = null;
            // The assignment inside the lambda keeps the matching visible MDI child for use after
            // the wait.
            Sesija.Cekaj(() => (f = Sesija.Glavni().MdiChildren.OfType<T>().FirstOrDefault(x => x.Visible && koji(x))) != null);
            // If no form matched, f is still null and this assert fails the test.
            Assert.NotNull(f);
            Sesija.Ucitano(f);
            return f;
        }

        static void Zatvori(Form f)
        {
            // A form that closed itself after saving is already disposed, so the finally blocks
            // skip it.
            if (!f.IsDisposed)
                Sesija.Zatvori(f);
        }

        static frmProizvod OtvoriProizvod(int id)
        {
            // Follows the unos_proizvoda link with the material id as text, then waits for a
            // product form whose tbNaziv is filled, which shows its record was read.
            LinkoviPrograma.OtvoriLink("unos_proizvoda", Sesija.Glavni(), id.ToString());
            return Otvoren<frmProizvod>(p => p.tbNaziv.Text.Length > 0);
        }

        // A material that can be saved: code, name, a unit and a warehouse that exist.
        static frmNoviMat NoviMaterijal(string naziv)
        {
            // Each material gets a fresh warehouse, inserted and awaited in memory, because
            // tbSkladiste is filled by name and must match an existing row.
            string skladiste = Sesija.Novi("Skladiste");
            Redak("skladiste.skladista", "naziv_skl", skladiste);
            UMemoriji("skladista", "naziv_skl", skladiste);
            frmNoviMat f = Sesija.Otvori<frmNoviMat>("tsmiMaterijal");
            f.tbOznaka.Text = Sesija.Novi("M");
            f.tbNaziv.Text = naziv;
            // komad is used as a unit that exists; the validation test swaps it for nepostojeca to
            // get the unit error.
            f.tbJM.Text = "komad";
            f.tbSkladiste.Text = skladiste;
            // The form is returned unsaved; callers click a button and close it in a finally
            // block.
            return f;
        }

        // A new material for sale is saved with its group when its product is asked for, and
        // the product opens for it.
        [Fact]
        public void AMaterialForSaleIsSavedWithItsGroupAndOpensItsProduct()
        {
            Sesija.UI(() =>
            {
                string grupa = Sesija.Novi("Vijci");
                // The group is inserted and awaited in memory before tbDodGrp is filled, since
                // btnDodGrp adds it by name.
                Redak("public.grupe_materijala", "naziv_grm", grupa);
                UMemoriji("grupe_materijala", "naziv_grm", grupa);
                string naziv = Sesija.Novi("Vijak");
                frmNoviMat f = NoviMaterijal(naziv);
                frmProizvod p = null;
                try
                {
                    // cbProdaja marks the material for sale, and the query below looks for
                    // prodaja_mat in the stored row.
                    f.cbProdaja.Checked = true;
                    f.tbDodGrp.Text = grupa;
                    Sesija.Kontrola<Button>(f, "btnDodGrp").PerformClick();
                    // The Yes answer is set up before the click, because btnPrdDet asks its
                    // question during PerformClick, before the material is saved and its product
                    // opened.
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnPrdDet").PerformClick();
                    // The product form is picked by its tbNaziv equal to the material's name.
                    p = Otvoren<frmProizvod>(x => x.tbNaziv.Text == naziv);

                    Assert.Equal(naziv, p.tbNazivProizvoda.Text);
                    // The material form has closed itself once the product is open.
                    Assert.True(f.IsDisposed);
                    int id = (int)Sesija.Procitaj("SELECT id_materijal FROM public.materijali WHERE naziv_mat = @p0 AND prodaja_mat", naziv);
                    // count(*) returns a bigint, hence 1L: exactly one membership row links the
                    // material to the group.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.pripadnost_materijala p JOIN public.grupe_materijala g USING (id_grupa_mat) WHERE p.id_materijal = @p0 AND g.naziv_grm = @p1", id, grupa));
                }
                finally
                {
                    Zatvori(f);
                    // p is still null if Otvoren failed, and then only f is closed.
                    if (p != null)
                        Zatvori(p);
                }
            });
        }

        // A material's product with its unit price, a quantity range and a customer's price;
        // opened again it shows them.
        [Fact]
        public void AProductIsSavedWithItsPricesAndShowsThemAgain()
        {
            Sesija.UI(() =>
            {
                string naziv = Sesija.Novi("Lim");
                // The material row is inserted directly; its id is also the product id the link
                // opens.
                int id = Redak("public.materijali", "oznaka_mat, naziv_mat, prodaja_mat", Sesija.Novi("L"), naziv, true);
                string kupac = Sesija.Novi("Kupac");
                // A customer row with kupac_adr true, awaited in memory because tbNazKupPC takes a
                // customer name.
                int idKupca = Redak("public.adresar", "naziv_adr, kupac_adr", kupac, true);
                UMemoriji("adresar", "naziv_adr", kupac);
                frmProizvod f = OtvoriProizvod(id);
                try
                {
                    // Unit price 12.50 equals transfer 10 plus cash 2.50, the sum the form
                    // requires.
                    f.tbCijena.Text = "12.50";
                    f.tbVirman.Text = "10";
                    f.tbGotovina.Text = "2.50";

                    PriceRange pr = f.prProizvod;
                    // The quantity-range fields are on tab 1, which is selected before they are
                    // filled.
                    Sesija.Kontrola<TabControl>(f, "tcProizvod").SelectedIndex = 1;
                    // A range from quantity 10: price 11 = 9 transfer + 2 cash, with a 5 %
                    // discount and no fixed discounts. btnSC adds it to the range grid.
                    pr.tbMinNarKol.Text = "10";
                    pr.tbJedCjK.Text = "11";
                    pr.tbCijKVir.Text = "9";
                    pr.tbCijKGot.Text = "2";
                    pr.tbRabatPost.Text = "5";
                    pr.tbRabatFiks.Text = pr.tbRabVir.Text = pr.tbRabGot.Text = "0";
                    Klik(pr, "btnSC");

                    Sesija.Kontrola<TabControl>(f, "tcProizvod").SelectedIndex = 2;
                    // A customer price from quantity 5: 10 = 8 + 2, a 10 % discount and a fixed
                    // discount of 1, split as 1 transfer and 0 cash.
                    f.tbNazKupPC.Text = kupac;
                    f.tbMinNarPC.Text = "5";
                    f.tbJedCijPC.Text = "10";
                    f.tbCijVirPC.Text = "8";
                    f.tbCijGotPC.Text = "2";
                    f.tbRabPstPC.Text = "10";
                    f.tbRabIznPC.Text = "1";
                    f.tbRabVirPC.Text = "1";
                    f.tbRabGotPC.Text = "0";
                    Klik(f, "btnSprCijDob");

                    Sesija.Kontrola<TabControl>(f, "tcProizvod").SelectedIndex = 0;
                    // Saving asks a question, answered Yes. The form closes after the write, and
                    // pitanje() then gives the question's text, which must not be null.
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.NotNull(pitanje());
                    // Decimal columns come back as decimal. rabat_iznos 1 is the fixed discount
                    // entered in tbRabIznPC.
                    Assert.Equal(12.50m, Sesija.Procitaj("SELECT jed_cijena FROM public.proizvodi WHERE id_proizvod = @p0", id));
                    Assert.Equal(11m, Sesija.Procitaj("SELECT jed_cijena_kol FROM public.cijene_proizvoda WHERE id_proizvod = @p0 AND minimalna_kolicina = 10", id));
                    Assert.Equal(1m, Sesija.Procitaj("SELECT rabat_iznos FROM public.dogovorene_cijene_proizvoda WHERE id_proizvod = @p0 AND id_kupac = @p1 AND minimalna_kolicina = 5", id, idKupca));

                    f = OtvoriProizvod(id);
                    // On reopening, the two grids fill after the form appears, so the test waits
                    // for one row in each.
                    Sesija.Cekaj(() => f.prProizvod.dgvCijene.Rows.Count == 1 && f.dgvCijeneKup.Rows.Count == 1);
                    Assert.Equal(12.50m, f.tbCijena.GetValue());
                    Assert.Equal(2.50m, f.tbGotovina.GetValue());
                    Assert.Equal(1, f.prProizvod.dgvCijene.Rows.Count);
                    Assert.Equal(kupac, f.dgvCijeneKup.Rows[0].Cells["naziv_kupca"].Value);
                }
                finally
                {
                    Zatvori(f);
                }
            });
        }

        // An operation saved with its group is found in the list by its kind, name and
        // group, and opens from it.
        [Fact]
        public void AnOperationIsSavedFoundInTheListAndOpensFromIt()
        {
            Sesija.UI(() =>
            {
                string grupa = Sesija.Novi("Strojna");
                int idGrupe = Redak("public.grupe_obrada", "naziv_gob", grupa);
                UMemoriji("grupe_obrada", "naziv_gob", grupa);
                // An eight-character Guid fragment is put into both operation names, so filtering
                // the list by name matches only these two rows.
                string oznaka = Guid.NewGuid().ToString("N").Substring(0, 8);
                // A second operation, external (vanjska_obrada true), is inserted directly so the
                // kind filter has two rows to tell apart.
                Redak("public.obrade", "naziv_obr, vanjska_obrada", "Lakiranje " + oznaka, true);
                frmObrade f = Sesija.Otvori<frmObrade>("tsmiObrada");
                string naziv = "Rezanje " + oznaka;
                try
                {
                    f.tbNaziv.Text = naziv;
                    f.tbNazivStvarni.Text = "Rezanje lima";
                    f.tbCijena.Text = "30";
                    f.tbDodGrp.Text = grupa;
                    Sesija.Kontrola<Button>(f, "btnDodGrp").PerformClick();
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.NotNull(pitanje());
                    // Saved without changing the kind, the operation is internal (NOT
                    // vanjska_obrada) and has an hourly price of 30.
                    Assert.Equal(30m, Sesija.Procitaj("SELECT cijena_sata_obr FROM public.obrade WHERE naziv_obr = @p0 AND NOT vanjska_obrada", naziv));
                }
                finally
                {
                    Zatvori(f);
                }

                frmPopisObrada l = Sesija.Otvori<frmPopisObrada>("tsmiPopisObrada");
                try
                {
                    DataGridView dgv = l.CTRdgvData;
                    Func<string[]> nazivi = () => dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["naziv_obr"].Value).ToArray();
                    // Filtering by the fragment leaves both operations.
                    Sesija.Kontrola<TextBox>(l, "tbNaziv").Text = oznaka;
                    Sesija.Cekaj(() => nazivi().Length == 2);
                    Assert.Equal(2, nazivi().Length);

                    // cbObrada turns the kind filter on and rbVan picks external ones, leaving
                    // only Lakiranje.
                    Sesija.Kontrola<CheckBox>(l, "cbObrada").Checked = true;
                    Sesija.Kontrola<RadioButton>(l, "rbVan").Checked = true;
                    Sesija.Cekaj(() => nazivi().Length == 1);
                    Assert.Equal(new[] { "Lakiranje " + oznaka }, nazivi());
                    // The kind filter is switched off again, so the group filter alone decides
                    // what follows.
                    Sesija.Kontrola<CheckBox>(l, "cbObrada").Checked = false;

                    // Selecting the group by id and ticking CTRcbPG leaves only the operation
                    // saved with that group.
                    l.CTRcbGrupe.SelectedValue = idGrupe;
                    l.CTRcbPG.Checked = true;
                    Sesija.Cekaj(() => nazivi().SequenceEqual(new[] { naziv }));
                    Assert.Equal(new[] { naziv }, nazivi());

                    // OnCellDoubleClick is protected, so it is invoked by reflection for column 1
                    // of row 0, the only remaining row. This opens that operation's form.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                    f = Otvoren<frmObrade>(x => x.tbNaziv.Text == naziv);
                    Assert.Equal("Rezanje lima", f.tbNazivStvarni.Text);
                    // The reopened form lists exactly the one group added before saving.
                    Assert.Equal(new[] { grupa }, f.dgvGrupe.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["naziv_grupe"].Value).ToArray());
                    Zatvori(f);
                }
                finally
                {
                    l.Close();
                }
            });
        }

        // The forms' own checks stop a save before anything is written.
        [Fact]
        public void AMaterialWithAShortNameOrAnUnknownUnitIsNotSaved()
        {
            Sesija.UI(() =>
            {
                string naziv = Sesija.Novi("Mat");
                // The name "ab" is too short for the form, so the first save stops on tbNaziv.
                frmNoviMat f = NoviMaterijal("ab");
                try
                {
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.prekratakNaziv, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbNaziv));

                    f.tbNaziv.Text = naziv;
                    // With a valid name, an unknown unit is the only remaining error, and it is
                    // set on tbJM.
                    f.tbJM.Text = "nepostojeca";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.vrijednostNijeDobra, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbJM));
                    Assert.False(f.IsDisposed);
                    // The form stays open and neither name reached materijali. naziv is the longer
                    // name from the second attempt.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.materijali WHERE naziv_mat IN ('ab', @p0)", naziv));
                }
                finally
                {
                    Zatvori(f);
                }
            });
        }

        // An internal operation needs a price of zero or more; an external one is saved without.
        [Fact]
        public void OnlyAnInternalOperationNeedsAPrice()
        {
            Sesija.UI(() =>
            {
                string naziv = Sesija.Novi("Obrada");
                frmObrade f = Sesija.Otvori<frmObrade>("tsmiObrada");
                try
                {
                    // A valid price with a two-letter name leaves the name check as the only
                    // failure.
                    f.tbNaziv.Text = "ab";
                    f.tbCijena.Text = "30";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.prekratakNaziv, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbNaziv));

                    f.tbNaziv.Text = naziv;
                    // abc is not a number, so an internal operation is refused with the price
                    // error and no row is written.
                    f.tbCijena.Text = "abc";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.cijenaNijeIspravna, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbCijena));
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.obrade WHERE naziv_obr = @p0", naziv));

                    // Switching to external saves with abc still in tbCijena, and the row is
                    // stored with a NULL hourly price.
                    f.rbVan.Checked = true;
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.obrade WHERE naziv_obr = @p0 AND vanjska_obrada AND cijena_sata_obr IS NULL", naziv));
                }
                finally
                {
                    Zatvori(f);
                }
            });
        }

        // A price is transfer plus cash: the unit price, a quantity range and a customer's price
        // are refused otherwise, as are an unknown customer and a discount over 100 %.
        [Fact]
        public void APriceThatIsNotTransferPlusCashIsRefused()
        {
            Sesija.UI(() =>
            {
                int id = Redak("public.materijali", "oznaka_mat, naziv_mat", Sesija.Novi("P"), Sesija.Novi("Proizvod"));
                frmProizvod f = OtvoriProizvod(id);
                try
                {
                    // 10 differs from 6 + 3, so the unit price is refused on save.
                    f.tbCijena.Text = "10";
                    f.tbVirman.Text = "6";
                    f.tbGotovina.Text = "3";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Assert.Equal(Resource.cijenaNijeIspravna, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbCijena));

                    PriceRange pr = f.prProizvod;
                    Sesija.Kontrola<TabControl>(f, "tcProizvod").SelectedIndex = 1;
                    pr.tbMinNarKol.Text = "1";
                    // The range price 11 differs from 9 + 1 = 10. It is refused in a message
                    // answered OK, and the range grid stays empty.
                    pr.tbJedCjK.Text = "11";
                    pr.tbCijKVir.Text = "9";
                    pr.tbCijKGot.Text = "1";
                    pr.tbRabatPost.Text = pr.tbRabatFiks.Text = pr.tbRabVir.Text = pr.tbRabGot.Text = "0";
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Klik(pr, "btnSC");
                    Assert.Equal(Resource.cijenaNijeIspravna, poruka());
                    Assert.Equal(0, pr.cijene.Rows.Count);

                    Sesija.Kontrola<TabControl>(f, "tcProizvod").SelectedIndex = 2;
                    // A name with no customer row gives kupNijePrep.
                    f.tbNazKupPC.Text = Sesija.Novi("Nitko");
                    poruka = Sesija.Odgovori(DialogResult.OK);
                    Klik(f, "btnSprCijDob");
                    Assert.Equal(Resource.kupNijePrep, poruka());

                    string kupac = Sesija.Novi("Kupac");
                    Redak("public.adresar", "naziv_adr, kupac_adr", kupac, true);
                    UMemoriji("adresar", "naziv_adr", kupac);
                    // A real customer with 5 = 5 + 0 passes the sum check, so only the 150 %
                    // discount is left to be refused, with rabatNijeDob.
                    f.tbNazKupPC.Text = kupac;
                    f.tbMinNarPC.Text = "1";
                    f.tbJedCijPC.Text = f.tbCijVirPC.Text = "5";
                    f.tbCijGotPC.Text = "0";
                    f.tbRabPstPC.Text = "150";
                    f.tbRabIznPC.Text = f.tbRabVirPC.Text = f.tbRabGotPC.Text = "0";
                    poruka = Sesija.Odgovori(DialogResult.OK);
                    Klik(f, "btnSprCijDob");
                    Assert.Equal(Resource.rabatNijeDob, poruka());
                    Assert.Equal(0, f.cijenekupac.Rows.Count);
                    // None of the refusals wrote anything: there is no proizvodi row for the
                    // material's id.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.proizvodi WHERE id_proizvod = @p0", id));
                }
                finally
                {
                    Zatvori(f);
                }
            });
        }

        static object Vrijeme(DateTime? t)
        {
            // The read time is sent as a typed timestamptz parameter named p1, so a null goes in
            // as DBNull with a known type.
            return new NpgsqlParameter("p1", NpgsqlDbType.TimestampTz) { Value = (object)t ?? DBNull.Value };
        }

        // The write functions' rule: a change read before the row's last write is refused (updt 0)
        // unless forced. A product's first write makes its row, with no time read.
        [Theory]
        [InlineData("spremi_materijal(@p0, 'M', 'Materijal', NULL, NULL, NULL, false, true, false, NULL, NULL, NULL, false, 0, NULL, @p1, @p2)", "materijali", "id_materijal")]
        [InlineData("spremi_obradu(@p0, 'Obrada', NULL, NULL, NULL, NULL, true, false, NULL, false, 0, NULL, @p1, @p2)", "obrade", "id_obrada")]
        [InlineData("spremi_proizvod(@p0, 'Proizvod', NULL, NULL, 1, 1, true, false, 0, NULL, false, 0, NULL, NULL, NULL, NULL, NULL, NULL, false, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, @p1, @p2)", "proizvodi", "id_proizvod")]
        public void AStaleWriteIsRefusedUnlessForced(string poziv, string tablica, string kljuc)
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // Operations are written over an obrade row. Materials and products both start
                // from a materijali row, and a product shares its material's id.
                int id = tablica == "obrade" ? Redak("public.obrade", "naziv_obr", Sesija.Novi("Stara")) : Redak("public.materijali", "naziv_mat", Sesija.Novi("Stari"));
                // A product has no row yet, so the first call, with a null read time, creates it
                // and returns 1.
                if (tablica == "proizvodi")
                    Assert.Equal(1, Sesija.Procitaj("SELECT updt FROM public." + poziv, id, Vrijeme(null), false));
                // vrijemezp is read as the row's last write time.
                DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM public." + tablica + " WHERE " + kljuc + " = @p0", id);
                // A write with that time succeeds. Repeating it is refused with 0, since the row
                // was written after that time, and setting the last argument to true forces it
                // through with 1.
                Assert.Equal(1, Sesija.Procitaj("SELECT updt FROM public." + poziv, id, Vrijeme(procitano), false));
                Assert.Equal(0, Sesija.Procitaj("SELECT updt FROM public." + poziv, id, Vrijeme(procitano), false));
                Assert.Equal(1, Sesija.Procitaj("SELECT updt FROM public." + poziv, id, Vrijeme(procitano), true));
            });
        }

        // Prices come as the grids' text: totals are transfer plus cash, a decimal comma is read,
        // and an unchanged grid keeps the stored ranges.
        [Fact]
        public void ProductPricesAreStoredAsTransferPlusCash()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                int id = Redak("public.materijali", "naziv_mat", Sesija.Novi("Cijena"));
                // Price arrays go in at @p2 to @p7, and @p1 is the flag taken from v[1].
                string upit = "SELECT updt FROM public.spremi_proizvod(@p0, 'P', NULL, NULL, 3, 2, true, false, 0, NULL, @p1, 1, @p2, @p3, @p4, @p5, @p6, @p7, false, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, true)";
                // min_cijene, cijena_got, cijena_vir, popust_posto, popust_got, popust_vir
                object[] v = { id, true, "2,5", "1,25", "4", "10", "0,5", "0,25" };
                // Each string becomes a one-element name[] array, so the function gets the grid's
                // text and parses it itself; other values pass as they are.
                Func<object[]> parametri = () => v.Select((x, i) => x is string
                    ? new NpgsqlParameter("p" + i, NpgsqlDbType.Array | NpgsqlDbType.Name) { Value = new[] { (string)x } } : x).ToArray();
                Assert.Equal(1, Sesija.Procitaj(upit, parametri()));
                string cijena = "SELECT minimalna_kolicina || ' ' || jed_cijena_kol || ' ' || rabat_iznos FROM public.cijene_proizvoda WHERE id_proizvod = @p0";
                // Worked example: the minimum 2,5 reads as 2.5, the unit price is transfer 4 +
                // cash 1,25 = 5.25, and the fixed discount is 0,5 + 0,25 = 0.75.
                Assert.Equal("2.5 5.25 0.75", Sesija.Procitaj(cijena, id));

                v = new object[] { id, false, "0", "0", "0", "0", "0", "0" };
                // With the flag false and zeros everywhere, the stored range stays as it was.
                Assert.Equal(1, Sesija.Procitaj(upit, parametri()));
                Assert.Equal("2.5 5.25 0.75", Sesija.Procitaj(cijena, id));
            });
        }
    }
}
