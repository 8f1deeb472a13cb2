/*
 * Tests for work orders, each running inside Sesija.UI against a live database. Every test builds
 * its own customer, operation and stocked material through Podaci, and often an order through
 * Podaci.Nalog. The tests then drive the forms by setting control text and clicking buttons or
 * menu items. Message boxes are answered in advance with Sesija.Odgovori, and the result is
 * checked both in the forms and in the proizvodnja, racuni and skladiste tables. The static
 * helpers Polje, Detalji, Otvoreno and Trazi share the common steps: reading an order column,
 * filling the detail tabs, waiting for an opened MDI form, and running a search.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using Xunit;

namespace Tests
{
    // Work orders: made and edited on frmRadniNalog, searched and cancelled on
    // frmPretragaRadnihNaloga, invoiced and closed on frmZatvoriRadniNalog, opened from
    // the main menu of a trial session; and the rules of proizvodnja.* that they rest on.
    public class RadniNaloziTests
    {
        // A customer, an operation at 20 an hour and a material with 10 pieces worth 50 in stock,
        // of the test's own, known to the lists the forms read.
        class Podaci
        {
            /// <summary>
            /// Names made by Sesija.Novi from a fixed prefix; the lookups below find rows by these
            /// names, so each test's rows are told apart by them.
            /// </summary>
            public string kupac, obrada, oznaka;
            /// <summary>
            /// Database ids of the three rows, read back by name after the inserts; Nalog and
            /// Stanje pass them as parameters.
            /// </summary>
            public int idKupca, idObrade, idMaterijala;

            public Podaci()
            {
                // The main form and its session are set up first, so that the SQL calls below have
                // a connection.
                Sesija.Glavni();
                kupac = Sesija.Novi("Kupac");
                obrada = Sesija.Novi("Obrada");
                oznaka = Sesija.Novi("M");
                Sesija.KaoPostgres("INSERT INTO public.adresar (naziv_adr, kupac_adr) VALUES (@p0, true)", kupac);
                Sesija.KaoPostgres("INSERT INTO public.obrade (naziv_obr, cijena_sata_obr) VALUES (@p0, 20)", obrada);
                Sesija.KaoPostgres("INSERT INTO public.materijali (oznaka_mat, naziv_mat) VALUES (@p0, @p0)", oznaka);
                idKupca = (int)Sesija.Procitaj("SELECT id_adresar FROM public.adresar WHERE naziv_adr = @p0", kupac);
                idObrade = (int)Sesija.Procitaj("SELECT id_obrada FROM public.obrade WHERE naziv_obr = @p0", obrada);
                idMaterijala = (int)Sesija.Procitaj("SELECT id_materijal FROM public.materijali WHERE oznaka_mat = @p0", oznaka);
                // Puts 10 pieces worth 50 in all on stock, which gives the average price of 5 used
                // in the tests' sums, such as 2 pieces giving 10.
                Sesija.KaoPostgres("SELECT skladiste.dodaj_na_stanje(@p0, 10, 50)", idMaterijala);
                // The forms resolve names through in-memory copies of these tables, so the copies
                // are refreshed to include the new rows.
                MemoryTableObjects.RefreshTable("adresar", RefreshTableType.Whenever);
                MemoryTableObjects.RefreshTable("obrade", RefreshTableType.Whenever);
                MemoryTableObjects.RefreshTable("materijali", RefreshTableType.Whenever);
                // The refresh is not awaited, so this waits until each name resolves to an id
                // through SQL.
                Sesija.Cekaj(() => SQL.IdAdresar(kupac).Length > 0 && SQL.IdObrada(obrada).Length > 0 && SQL.IdMaterijal(oznaka).Length > 0);
            }

            // An open order of 1.5 hours of the operation and 2 pieces of the material, written as
            // the trial login writes it; its id.
            public long Nalog()
            {
                // Time goes in minutes: 90 is the 1.5 hours that the form shows. The material
                // quantity is 2, which reserves 2 of the 10 pieces. The order is open (true) and
                // dated current_date.
                return (long)Sesija.Procitaj("SELECT id FROM proizvodnja.spremi_jednostavni_radni_nalog(NULL, true, '', current_date, true, NULL, @p0, NULL, '', '', "
                    + "1, ARRAY[@p1], ARRAY['opis']::varchar[], ARRAY[90]::numeric[], ARRAY[false], 1, ARRAY[@p2], ARRAY[2]::numeric[], now())",
                    idKupca, idObrade, idMaterijala);
            }

            public object Stanje(string kolona)
            {
                // Reads one column of the material's stock row; the column name is joined into the
                // query, and only the test's own constants are passed.
                return Sesija.Procitaj("SELECT " + kolona + " FROM skladiste.stanje_skladista WHERE id_materijal = @p0", idMaterijala);
            }
        }

        static object Polje(long id, string kolona)
        {
            // Same pattern for one column of an order row, found by its id.
            return Sesija.Procitaj("SELECT " + kolona + " FROM proizvodnja.radni_nalozi WHERE id_radni_nalog = @p0", id);
        }

        // An operation and a material typed into the detail tabs and saved there, as a user does.
        static void Detalji(frmRadniNalog f, Podaci p, string sati, string kolicina)
        {
            // The operation and material boxes sit on separate tab pages, so each page is selected
            // before its boxes are filled and its save button clicked.
            TabControl tc = Sesija.Kontrola<TabControl>(f, "tcRN");
            SimpleWorkOrderDetails d = f.podaciRN;
            tc.SelectedTab = d.tpObrade;
            d.tbNazObr.Text = p.obrada;
            d.tbVrIzH.Text = sati;
            d.tbOpisObr.Text = "opis";
            // The operation is added to podaciRN.obrade only on this click; the text alone adds
            // nothing.
            Sesija.Kontrola<Button>(d, "btnSpremiObr").PerformClick();
            tc.SelectedTab = d.tpMaterijal;
            d.tbOznakaMat.Text = p.oznaka;
            Sesija.Kontrola<TextBox>(d, "tbKolicinaMat").Text = kolicina;
            Sesija.Kontrola<Button>(d, "btnSpremiMat").PerformClick();
            // Returns to tpOP so the form is left on its first tab before the order is saved.
            tc.SelectedTab = Sesija.Kontrola<TabPage>(f, "tpOP");
        }

        /// <summary>
        /// Waits for the newest visible, undisposed MDI child of type T that matches koji. The
        /// Assert gives a clear failure if Cekaj gives up without a match.
        /// </summary>
        static T Otvoreno<T>(Func<T, bool> koji) where T : Form
        {
            frmMain m = Sesija.Glavni();
            T f = null;
            Sesija.Cekaj(() => (f = m.MdiChildren.OfType<T>().LastOrDefault(x => x.Visible && !x.IsDisposed && koji(x))) != null);
            Assert.NotNull(f);
            return f;
        }

        // The orders of a customer (open, or cancelled ones); the first one selected. The state
        // boxes keep what the last search had.
        static DataGridView Trazi(frmPretragaRadnihNaloga f, string kupac, int redaka, bool otkazani = false)
        {
            // The grid inside the sortable wrapper is the one whose rows are counted and selected.
            DataGridView dgv = Sesija.Kontrola<SortableDataGridView>(f, "sdgvRN").dgvSDGV;
            f.cbOtvoren.Checked = !otkazani;
            f.cbZatvoren.Checked = false;
            f.cbOtkazan.Checked = otkazani;
            // The name is typed in lower case, yet the rows still show the original case, so the
            // test relies on the customer match ignoring case.
            Sesija.Kontrola<TextBox>(f, "tbKlijent").Text = kupac.ToLowerInvariant();
            Sesija.Kontrola<Button>(f, "btnDohvati").PerformClick();
            // A row count alone could match before the fetch ends, so the fetch button being
            // enabled again is also required.
            Sesija.Cekaj(() => dgv.Rows.Count == redaka && Sesija.Kontrola<Control>(f, "btnDohvati").Enabled);
            Assert.Equal(redaka, dgv.Rows.Count);
            // Only the first row is left selected, since the menu items that follow act on the
            // selected order.
            dgv.ClearSelection();
            if (redaka > 0)
                dgv.Rows[0].Selected = true;
            return dgv;
        }

        [Fact]
        public void AWorkOrderWithAnOperationAndAMaterialIsSavedAndReadBack()
        {
            // All form work runs inside Sesija.UI, and every form is closed in finally so the next
            // test starts with none open.
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                frmRadniNalog f = Sesija.Otvori<frmRadniNalog>("tsmiRadniNalog");
                frmRadniNalog g = null;
                try
                {
                    f.tbTereti.Text = p.kupac;
                    f.tbTelefon.Text = "091";
                    Detalji(f, p, "1.5", "2");
                    Assert.Equal(1, f.podaciRN.obrade.Rows.Count);
                    Assert.Equal(1, f.podaciRN.materijali.Rows.Count);
                    // The answer is set before the click because the question appears during it;
                    // pitanje returns the text that was shown.
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    f.btnSave.PerformClick();
                    // A successful save closes the form, so disposal marks the end of the write.
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.Equal(Resource.dodajRadniNalog, pitanje());

                    // id_placa holds the customer the order charges, so the test's own customer
                    // finds exactly this order.
                    long id = (long)Sesija.Procitaj("SELECT id_radni_nalog FROM proizvodnja.radni_nalozi WHERE id_placa = @p0", p.idKupca);
                    string naziv = (string)Polje(id, "naziv_rn");
                    // The order name is its id, a slash, and the year: id 17 gives "17/" followed
                    // by the current year.
                    Assert.Equal(id + "/" + DateTime.Today.Year, naziv);
                    // The form's 1.5 hours is stored as 90 minutes.
                    Assert.Equal(90m, Sesija.Procitaj("SELECT vrijeme_izr FROM proizvodnja.obrade_radnih_naloga WHERE id_radni_nalog = @p0", id));
                    // 1.5 hours at 20 an hour; 2 pieces at the stock's average of 5.
                    Assert.Equal(30m, Sesija.Procitaj("SELECT iznos_obrade FROM proizvodnja.obrade_radnih_naloga WHERE id_radni_nalog = @p0", id));
                    // 2 pieces at the stock's average of 50 / 10 = 5 make 10.
                    Assert.Equal(10m, Sesija.Procitaj("SELECT iznos_mat FROM proizvodnja.materijali_radnih_naloga WHERE id_radni_nalog = @p0", id));
                    // Saving an open order reserves its material: 2 of the 10 pieces.
                    Assert.Equal(2m, p.Stanje("rezervirana_kolicina"));

                    // The order is reopened by id through a program link, and its window title
                    // ends in " - " plus the order's name.
                    LinkoviPrograma.OtvoriLink("unos_radnog_naloga", Sesija.Glavni(), id.ToString());
                    g = Otvoreno<frmRadniNalog>(x => x.Text.EndsWith(" - " + naziv));
                    Assert.Equal(p.kupac, g.tbTereti.Text);
                    Assert.Equal("091", g.tbTelefon.Text);
                    DataRow o = g.podaciRN.obrade.Rows.Cast<DataRow>().Single();
                    Assert.Equal(p.obrada, o["naziv_obr"]);
                    // Read back from the database, the 90 minutes show again as 1.5 hours.
                    Assert.Equal(1.5m, o["vrijeme_izr"]);
                    Assert.Equal(2m, g.podaciRN.materijali.Rows.Cast<DataRow>().Single()["kolicina_mat"]);
                    // The order is still open, so the form allows saving it again.
                    Assert.True(g.btnSave.Enabled);
                }
                finally
                {
                    // f is disposed when the save succeeded; it stays open only if the test failed
                    // before that point.
                    if (!f.IsDisposed)
                        Sesija.Zatvori(f);
                    if (g != null)
                        Sesija.Zatvori(g);
                }
            });
        }

        // The form's checks: an order needs an operation, and a known customer when the server
        // allows no invoices to unknown ones; a detail with an unknown operation is refused.
        [Fact]
        public void AWorkOrderWithoutAnOperationOrAKnownCustomerIsRefused()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                // This is a static setting; the test changes it below and restores it in finally.
                bool dozvola = SQL.DozvolaIzradeRacunaKrajnjimKupcima;
                frmRadniNalog f = Sesija.Otvori<frmRadniNalog>("tsmiRadniNalog");
                try
                {
                    f.tbTereti.Text = p.kupac;
                    // Refusals show a message with an OK button; poruka returns null until one
                    // appears.
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    // The customer is known, but there is no operation yet, so the save is refused
                    // on that check.
                    f.btnSave.PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.radniNalogNemaObradu, poruka());

                    TabControl tc = Sesija.Kontrola<TabControl>(f, "tcRN");
                    tc.SelectedTab = f.podaciRN.tpObrade;
                    // A name made fresh by Sesija.Novi that is in no list of operations.
                    f.podaciRN.tbNazObr.Text = Sesija.Novi("Nema");
                    f.podaciRN.tbVrIzH.Text = "1";
                    poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f.podaciRN, "btnSpremiObr").PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.obrNijePrep, poruka());
                    // The refused operation is not added to the detail table.
                    Assert.Equal(0, f.podaciRN.obrade.Rows.Count);

                    // A valid operation and material are added, so only the customer check can
                    // fail from here on.
                    Detalji(f, p, "1", "1");
                    // With invoices to unknown customers not allowed, the unknown name typed next
                    // must be refused.
                    SQL.DozvolaIzradeRacunaKrajnjimKupcima = false;
                    f.tbTereti.Text = Sesija.Novi("Nitko");
                    poruka = Sesija.Odgovori(DialogResult.OK);
                    f.btnSave.PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.kupNijePrep, poruka());
                    // The refused save leaves the form open with its data.
                    Assert.False(f.IsDisposed);
                    // Nothing of this order reached the server: no operation rows exist for the
                    // test's operation.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM proizvodnja.obrade_radnih_naloga WHERE id_obrada = @p0", p.idObrade));
                }
                finally
                {
                    SQL.DozvolaIzradeRacunaKrajnjimKupcima = dozvola;
                    Sesija.Zatvori(f);
                }
            });
        }

        [Fact]
        public void AWorkOrderIsFoundOpenedAndCancelledFromTheSearch()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                // The order is written directly through the database function, with 2 pieces
                // reserved.
                long id = p.Nalog();
                string naziv = (string)Polje(id, "naziv_rn");
                frmPretragaRadnihNaloga f = Sesija.Otvori<frmPretragaRadnihNaloga>("tsmiPretragaRadnihNaloga");
                frmRadniNalog g = null;
                try
                {
                    DataGridView dgv = Trazi(f, p.kupac, 1);
                    // The grid shows the order by name and customer.
                    Assert.Equal(naziv, dgv.Rows[0].Cells["naziv_radnog_naloga"].Value);
                    Assert.Equal(p.kupac, dgv.Rows[0].Cells["kupac"].Value);
                    // The open menu item works on the selected row and opens the order form, whose
                    // title ends in the order's name.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "otvoriToolStripMenuItem").PerformClick();
                    g = Otvoreno<frmRadniNalog>(x => x.Text.EndsWith(" - " + naziv));
                    Assert.Equal(p.kupac, g.tbTereti.Text);
                    Sesija.Zatvori(g);

                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    // Cancelling asks first; the Yes answer lets it run.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "otkaziToolStripMenuItem").PerformClick();
                    Assert.Equal(Resource.otkazatiRadniNalog, pitanje());
                    Assert.True((bool)Polje(id, "otkazan_rn"));
                    // Cancelling releases the order's 2 reserved pieces.
                    Assert.Equal(0m, p.Stanje("rezervirana_kolicina"));
                    // The grid row is updated in place after the cancel, so the test waits until
                    // its state reads as cancelled.
                    Sesija.Cekaj(() => Resource.otkazanRadniNalog.Equals(dgv.Rows[0].Cells["stanje"].Value));
                    Assert.Equal(false, dgv.Rows[0].Cells["aktivan"].Value);

                    // It is no longer open, and is found among the cancelled ones.
                    Trazi(f, p.kupac, 0);
                    // With only the cancelled box checked, the same customer gives back the order.
                    dgv = Trazi(f, p.kupac, 1, true);
                    Assert.Equal(Resource.otkazanRadniNalog, dgv.Rows[0].Cells["stanje"].Value);
                }
                finally
                {
                    // The search form is closed directly; the order form is closed only if it is
                    // still open.
                    f.Close();
                    if (g != null && !g.IsDisposed)
                        Sesija.Zatvori(g);
                }
            });
        }

        [Fact]
        public void AWorkOrderIsInvoicedAndClosedFromTheSearch()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                // An open order of 1.5 hours at 20 (30) and 2 pieces at 5 (10).
                long id = p.Nalog();
                string naziv = (string)Polje(id, "naziv_rn");
                frmPretragaRadnihNaloga f = Sesija.Otvori<frmPretragaRadnihNaloga>("tsmiPretragaRadnihNaloga");
                frmZatvoriRadniNalog z = null;
                try
                {
                    Trazi(f, p.kupac, 1);
                    // This menu item opens the form that makes the invoice and closes the selected
                    // order.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "stvoriRacunIZatvoriToolStripMenuItem").PerformClick();
                    z = Otvoreno<frmZatvoriRadniNalog>(x => x.Text.EndsWith(" - " + naziv));
                    Assert.Equal(p.kupac, z.tbKupac.Text);
                    // The work itemised, the material in one line.
                    Assert.Equal(new object[] { 2, 30 }, z.dgvStavke.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tip_stavke"].Value));
                    // The total is 30 for the work plus 10 for the material, shown in the
                    // program's money format.
                    Assert.Equal(BazenObjekata.FormatNovac(40m), z.tbUkIznos.Text);
                    // Printing is turned off so the save runs without printing.
                    z.cbPrintRac.Checked = false;
                    z.btnSave.PerformClick();
                    // The form closes once the invoice and the closing are written.
                    Sesija.Cekaj(() => z.IsDisposed);

                    Assert.True((bool)Polje(id, "zavrsen_rn"));
                    // Closing links the order to the new invoice through id_racun.
                    long racun = (long)Polje(id, "id_racun");
                    // The invoice amount equals the form's total of 40.
                    Assert.Equal(40m, Sesija.Procitaj("SELECT iznos_racuna FROM racuni.izlazni_racuni WHERE id_racun = @p0", racun));
                    // Two stored items, matching the two rows in the grid.
                    Assert.Equal(2L, Sesija.Procitaj("SELECT count(*) FROM racuni.stavke_izlaznih_racuna WHERE id_racun = @p0", racun));
                    // The material left the stock: 8 pieces worth 40 remain, none reserved.
                    Assert.Equal(8m, p.Stanje("prisutna_kolicina"));
                    Assert.Equal(0m, p.Stanje("rezervirana_kolicina"));
                    // The invoice search finds it, made from this order.
                    Assert.Equal(id, Sesija.Procitaj("SELECT id_radni_nalog FROM racuni.dohvati_izlazne_racune(true, true, NULL, @p0, NULL, NULL, true, true, NULL)", p.kupac.ToLowerInvariant()));
                }
                finally
                {
                    f.Close();
                    if (z != null && !z.IsDisposed)
                        z.Close();
                }
            });
        }

        // With the work in one line and the material itemised, deleting the material deletes that
        // item, not the work item before it in the invoice's list.
        [Fact]
        public void TheDeletedInvoiceItemIsTheOneSelected()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                long id = p.Nalog();
                frmZatvoriRadniNalog z = null;
                try
                {
                    // The form is opened through the main form with the two rights it needs and an
                    // argument of the order id, a semicolon and 0.
                    Sesija.Glavni().PozoviOtvaranjeForme("ELVIVEX.frmZatvoriRadniNalog", new[] { "unos_podataka", "stvaranje_racuna" }, id + ";0");
                    z = Otvoreno<frmZatvoriRadniNalog>(x => x.tbKupac.Text == p.kupac);
                    // Changing the two boxes rebuilds the item grid with the other split of work
                    // and material.
                    z.cbRadovi.Checked = false;
                    z.cbMaterijali.Checked = true;
                    // The first row is the material's item, the second the work's.
                    Assert.Equal(new object[] { 3, 20 }, z.dgvStavke.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tip_stavke"].Value));
                    // Only the first row is selected, so the delete must remove that row and not
                    // the other.
                    z.dgvStavke.Rows[0].Selected = true;
                    Sesija.Kontrola<ToolStripMenuItem>(z, "obrisiOdabranuStavkuToolStripMenuItem").PerformClick();
                    // One item is left, and the total drops to the work's 30.
                    Assert.Equal(new object[] { 20 }, z.dgvStavke.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tip_stavke"].Value));
                    Assert.Equal(BazenObjekata.FormatNovac(30m), z.tbUkIznos.Text);
                }
                finally
                {
                    if (z != null && !z.IsDisposed)
                    {
                        // The boxes are kept for the next form: back to work itemised, material in one line.
                        z.cbRadovi.Checked = true;
                        // These boxes keep their state for the next form, so they are set back
                        // before closing.
                        z.cbMaterijali.Checked = false;
                        z.Close();
                    }
                }
            });
        }

        // An invoice of an order that changed after the form read it is not kept (the answer No
        // leaves it), and the order stays as it was; read anew, "invoice only" links the invoice
        // and leaves the order open.
        [Fact]
        public void AnInvoiceOfAChangedWorkOrderIsRolledBack()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                long id = p.Nalog();
                frmMain m = Sesija.Glavni();
                string[] prava = { "unos_podataka", "stvaranje_racuna" };
                frmZatvoriRadniNalog z = null;
                try
                {
                    // The form reads the order as it stands at this point.
                    m.PozoviOtvaranjeForme("ELVIVEX.frmZatvoriRadniNalog", prava, id + ";0");
                    z = Otvoreno<frmZatvoriRadniNalog>(x => x.tbKupac.Text == p.kupac);
                    z.cbPrintRac.Checked = false;
                    // The order is changed directly after the form read it, with a newer
                    // vrijemezp, so the form's copy is now out of date.
                    Sesija.KaoPostgres("UPDATE proizvodnja.radni_nalozi SET komentar = 'drugi', vrijemezp = now() WHERE id_radni_nalog = @p0", id);
                    // The out-of-date warning is answered No, which drops the invoice.
                    Func<string> poruka = Sesija.Odgovori(DialogResult.No);
                    z.btnSave.PerformClick();
                    Sesija.Cekaj(() => z.IsDisposed);
                    Assert.Equal(Resource.podaciNisuUpToDate, poruka());
                    // No invoice was kept for the customer.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM racuni.izlazni_racuni WHERE id_kupac = @p0", p.idKupca));
                    // The order stays unlinked.
                    Assert.Equal(DBNull.Value, Polje(id, "id_racun"));

                    // Opened again, the form reads the changed order, so the next save is not
                    // refused.
                    m.PozoviOtvaranjeForme("ELVIVEX.frmZatvoriRadniNalog", prava, id + ";0");
                    z = Otvoreno<frmZatvoriRadniNalog>(x => x.tbKupac.Text == p.kupac);
                    z.cbPrintRac.Checked = false;
                    z.btnSave.PerformClick();
                    Sesija.Cekaj(() => z.IsDisposed);
                    // This save makes the invoice but does not finish the order.
                    Assert.False((bool)Polje(id, "zavrsen_rn"));
                    Assert.Equal(Sesija.Procitaj("SELECT id_racun FROM racuni.izlazni_racuni WHERE id_kupac = @p0", p.idKupca), Polje(id, "id_racun"));
                    // The order is still open, so its 2 pieces stay reserved.
                    Assert.Equal(2m, p.Stanje("rezervirana_kolicina"));
                }
                finally
                {
                    if (z != null && !z.IsDisposed)
                        z.Close();
                }
            });
        }

        // The write rules: an order changed after it was read, or ended, is written no more; a
        // finished order is neither cancelled nor invoiced again.
        [Fact]
        public void OnlyAnUnchangedOpenWorkOrderIsWritten()
        {
            Sesija.UI(() =>
            {
                Podaci p = new Podaci();
                long id = p.Nalog();
                // Saves order @p0 as open under the name 'novo' with one operation of 60 minutes
                // and no materials ('{}'), stating @p2 as the time the order was read.
                string spremi = "SELECT updt FROM proizvodnja.spremi_jednostavni_radni_nalog(@p0, false, 'novo', current_date, true, NULL, NULL, NULL, '', '', "
                    + "1, ARRAY[@p1], ARRAY['']::varchar[], ARRAY[60]::numeric[], ARRAY[false], 0, '{}', '{}', @p2)";
                DateTime prije = DateTime.Now.AddDays(-1);
                // A read time a day old is before the order's last change, so the save answers
                // updt 0.
                Assert.Equal(0, Sesija.Procitaj(spremi, id, p.idObrade, prije));
                // Cancelling with the same old time is refused the same way.
                Assert.Equal(0, Sesija.Procitaj("SELECT updt FROM proizvodnja.otkazi_jednostavan_radni_nalog(@p0, @p1)", id, prije));
                // The refused save left the name unchanged.
                Assert.NotEqual("novo", Polje(id, "naziv_rn"));

                // A read time a minute ahead is after the last change, so the save goes through
                // with updt 1.
                Assert.Equal(1, Sesija.Procitaj(spremi, id, p.idObrade, DateTime.Now.AddMinutes(1)));
                Assert.Equal("novo", Polje(id, "naziv_rn"));
                // The material it no longer has is no longer reserved.
                Assert.Equal(0m, p.Stanje("rezervirana_kolicina"));

                // An invoice for the customer is made directly, with a single item of 10, only so
                // that it can be linked when the order is closed.
                long racun = (long)Sesija.Procitaj("SELECT idracun FROM racuni.spremi_jednostavan_izlazni_racun(NULL, NULL, 1::smallint, true, '', @p0, 0, 0, 10, 0, current_date, false, '', NULL, false, true, '', NULL, 1, "
                    + "ARRAY[NULL]::int[], ARRAY[10], ARRAY['T']::varchar[], ARRAY['T']::varchar[], ARRAY[1]::numeric[], ARRAY['kom']::varchar[], ARRAY[10]::numeric[], ARRAY[10]::numeric[], ARRAY[0]::numeric[], now(), false)", p.idKupca);
                string zatvori = "SELECT stanje FROM proizvodnja.zatvori_jednostavni_radni_nalog(@p0, @p1, 1, now())";
                // The first close of the open order gives stanje 1.
                Assert.Equal(1, Sesija.Procitaj(zatvori, id.ToString(), racun.ToString()));
                // A second close of the same, now finished, order gives 0.
                Assert.Equal(0, Sesija.Procitaj(zatvori, id.ToString(), racun.ToString()));
                // A finished order cannot be cancelled, even with the current time.
                Assert.Equal(0, Sesija.Procitaj("SELECT updt FROM proizvodnja.otkazi_jednostavan_radni_nalog(@p0, now())", id));
                // Nor can it be saved, even with a read time after its last change.
                Assert.Equal(0, Sesija.Procitaj(spremi, id, p.idObrade, DateTime.Now.AddMinutes(1)));
            });
        }
    }
}
