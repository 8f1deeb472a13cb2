/*
 * Drives the outgoing-invoice forms and the database functions behind them through the trial
 * session in Sesija. Every Fact runs its body on the session's window thread through Sesija.UI,
 * and each form or program setting it changes is put back in a finally block. Helpers do the
 * groundwork: one makes a customer with a unique name, one writes an open invoice straight through
 * racuni.spremi_jednostavan_izlazni_racun, and one reads single columns back. Others open an
 * invoice by its key, fill and run the search, and pick a result row. The tests cover totals,
 * saving, closing, cancelling, the question about a change made meanwhile and the closing of a
 * business year, first through the forms and then by calling the functions directly.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Prijevodi;
using Xunit;

namespace Tests
{
    // Outgoing invoices and the closing of a business year, opened from
    // the main menu of a trial session, and the rules of racuni.* and postavke.zatvori_poslovnu_godinu.
    public class RacuniTests
    {
        // A customer of its own, in the address book the form reads.
        internal static string Kupac(out int id)
        {
            // Glavni runs first so that SQL's connections and the memory tables exist before the
            // insert and the refresh below.
            Sesija.Glavni();
            // Six random hex characters make the name unique, so the lookup by name finds exactly
            // this row, and a search by customer returns only this test's invoices.
            string naziv = "Kupac " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // kupac_adr true makes the row a customer, and '4711' is the registry number the first
            // test expects the form to copy into tbMatBroj.
            Sesija.KaoPostgres("INSERT INTO public.adresar (naziv_adr, kupac_adr, mat_broj_adr) VALUES (@p0, true, '4711')", naziv);
            // The key is read back by the unique name just written; the unboxing cast needs the
            // column to come back as a 32-bit integer.
            id = (int)Sesija.Procitaj("SELECT id_adresar FROM public.adresar WHERE naziv_adr = @p0", naziv);
            // The form looks customers up in the in-memory address table, so that table is
            // reloaded to take in the new row.
            MemoryTableObjects.RefreshTable("adresar", RefreshTableType.Whenever);
            // The reload finishes on other threads, so the method waits until SQL.IdAdresar finds
            // the name before the form is used.
            Sesija.Cekaj(() => SQL.IdAdresar(naziv).Length > 0);
            return naziv;
        }

        // An open invoice with one item, written as the trial login writes it; its key.
        static long Racun(int kupac, decimal iznos, DateTime datum, short tip = 1)
        {
            // updt = 1 keeps the result row only when the write took place, and idracun is then
            // the new key; with no row, ExecuteScalar gives null and the cast to long throws. The
            // single item has quantity 1 and both price and amount @p2, so Racun(k, 40m, today)
            // writes one item of 40. @p0 is the kind: 1 here, and 2 for the quotes the tests open
            // as rbPredracun.
            return (long)Sesija.Procitaj("SELECT idracun FROM racuni.spremi_jednostavan_izlazni_racun(NULL, NULL, @p0, true, '', @p1, 0, 0, @p2, 0, @p3::date, false, '', NULL, false, true, '', NULL, 1, "
                + "ARRAY[NULL]::int[], ARRAY[10], ARRAY['T']::varchar[], ARRAY['Test']::varchar[], ARRAY[1]::numeric[], ARRAY['kom']::varchar[], ARRAY[@p2]::numeric[], ARRAY[@p2]::numeric[], ARRAY[0]::numeric[], now(), false) WHERE updt = 1",
                tip, kupac, iznos, datum.Date);
        }

        /// <summary>
        /// kolona goes into the query text itself, so callers pass literal column names, and only
        /// the key is a parameter. The result is the boxed database value, or null when no invoice
        /// has the key.
        /// </summary>
        static object Polje(long id, string kolona)
        {
            return Sesija.Procitaj("SELECT " + kolona + " FROM racuni.izlazni_racuni WHERE id_racun = @p0", id);
        }

        // The invoice with this key, opened as the search opens it.
        static frmIzlazniRacun Otvori(long id)
        {
            // The invoice is opened through the program's link with the key as text, the same way
            // the search opens it.
            frmMain m = Sesija.Glavni();
            LinkoviPrograma.OtvoriLink("unos_izlaznog_racuna", m, id.ToString());
            frmIzlazniRacun f = null;
            // The window is recognised by a caption ending in " - " and the invoice number, which
            // is read again on each poll. LastOrDefault takes the newest window when several
            // invoices are open.
            Sesija.Cekaj(() => (f = m.MdiChildren.OfType<frmIzlazniRacun>().LastOrDefault(x => x.Visible && x.Text.EndsWith(" - " + Polje(id, "naziv_racuna")))) != null);
            Assert.NotNull(f);
            return f;
        }

        // Closes an invoice or a quote without its question about unsaved changes.
        internal static void Zatvori(Form f)
        {
            // A form that has already gone, for example after a successful save, is skipped, so
            // finally blocks can pass any form they opened.
            if (f.IsDisposed)
                return;
            // The invoice and the quote keep their own flag of unsaved changes.
            System.Reflection.FieldInfo izmjena = f.GetType().GetField("izmjena", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Forms without an izmjena field, such as the search, are simply closed.
            if (izmjena != null)
                izmjena.SetValue(f, false);
            f.Close();
        }

        // One item typed into the invoice's own item fields and added.
        internal static void Stavka(frmIzlazniRacun f, string sifra, string naziv, string kolicina, string cijena)
        {
            // The texts are parsed by the form itself when btnSpremi adds the item, so quantities
            // and prices are given in the form the tests use, such as "12.50".
            f.tbSifraStavke.Text = sifra;
            f.tbNazivStavke.Text = naziv;
            f.tbKolicina.Text = kolicina;
            f.tbCijena.Text = cijena;
            f.btnSpremi.PerformClick();
        }

        static frmPretragaIzlaznihRacuna Trazi(string kupac)
        {
            // The customer name is typed in lower case, and the tests count on the search still
            // finding the name as it was written.
            frmPretragaIzlaznihRacuna f = Sesija.Otvori<frmPretragaIzlaznihRacuna>("tsmiPretragaRacuna");
            Sesija.Kontrola<TextBox>(f, "tbKlijent").Text = kupac.ToLowerInvariant();
            // Ticking cbZatvoren keeps closed invoices in the result; the search test shows that
            // with it off, only open ones remain.
            f.cbZatvoren.Checked = true;
            return f;
        }

        // A search form's result after Search (the invoices' and the quotes').
        internal static DataGridView Rezultat(Form f, int redaka)
        {
            // The grid sits inside the SortableDataGridView sdgvR.
            DataGridView dgv = Sesija.Kontrola<ELVIVEX.Kontrole.SortableDataGridView>(f, "sdgvR").dgvSDGV;
            Sesija.Kontrola<Button>(f, "btnDohvati").PerformClick();
            // The wait needs both the expected row count and an enabled Search button. The Assert
            // after it makes a wait that ran out fail with both counts shown.
            Sesija.Cekaj(() => dgv.Rows.Count == redaka && Sesija.Kontrola<Control>(f, "btnDohvati").Enabled);
            Assert.Equal(redaka, dgv.Rows.Count);
            return dgv;
        }

        /// <summary>
        /// Single throws unless exactly one row has the key. Equals compares the boxed cell value
        /// with a boxed long, so the key column has to hold 64-bit values. Callers on another grid
        /// pass their own key column.
        /// </summary>
        internal static DataGridViewRow Odaberi(DataGridView dgv, long id, string kljuc = "id_racun")
        {
            DataGridViewRow r = dgv.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[kljuc].Value.Equals(id));
            // Only this row stays selected, because the menu actions that follow work on the
            // selection.
            dgv.ClearSelection();
            r.Selected = true;
            return r;
        }

        /// <summary>
        /// Checks the totals on screen, the saved invoice with its numbers and delivery note, and
        /// the same values after the invoice is opened again.
        /// </summary>
        [Fact]
        public void AnInvoiceWithTwoItemsIsSavedAndReadBackWithItsTotals()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = Kupac(out idKupca);
                string stopa = SQL.JedinstvenaPoreznaStopa;
                // With the program-wide rate set to 25, both items get 25 % tax; the old value is
                // put back in the finally block.
                SQL.JedinstvenaPoreznaStopa = "25";
                frmIzlazniRacun f = Sesija.Otvori<frmIzlazniRacun>("tsmiIzlazniRacun");
                frmIzlazniRacun g = null;
                try
                {
                    // Typing a known customer's name fills in its registry number from the address
                    // book.
                    f.tbKupac.Text = kupac;
                    Assert.Equal("4711", f.tbMatBroj.Text);
                    // 2 × 12.50 = 25.00 and 3 × 40 = 120.00, so the items come to 145.00 before
                    // the discount.
                    Stavka(f, "T-1", "Prvo", "2", "12.50");
                    Stavka(f, "T-2", "Drugo", "3", "40");
                    f.tbRabat.Text = "10";
                    Assert.Equal(2, f.dgvStavke.Rows.Count);
                    // 145.00 less 10 % is 130.50; 25 % tax on it is 32.62 (32.625 rounded).
                    Assert.Equal(BazenObjekata.FormatNovac(130.50m), f.tbUkIznos.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(32.62m), f.tbPorez.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(163.12m), f.tbSveUkIznos.Text);
                    // The order number and the delivery note with shipping 10 raise the total to
                    // 163.12 + 10 = 173.12. The assertion shows that no tax is added on the
                    // shipping.
                    f.cbNarudzba.Checked = true;
                    f.tbNarudzba.Text = "N-17";
                    f.cbKoristiOtp.Checked = true;
                    f.tbSlanjeIznos.Text = "10";
                    Assert.Equal(BazenObjekata.FormatNovac(173.12m), f.tbSveUkIznos.Text);
                    // Printing is switched off so that saving does not start a printout.
                    f.cbPrintRac.Checked = false;

                    // The answer is set up before the click because the save's question is modal:
                    // the timer behind Odgovori answers it while PerformClick is still running.
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    // A successful save closes the form.
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.Equal(Resource.dodajRacun, pitanje());
                    // The customer is unique, so it has only this one invoice.
                    long id = (long)Sesija.Procitaj("SELECT id_racun FROM racuni.izlazni_racuni WHERE id_kupac = @p0", idKupca);
                    Assert.Equal(173.12m, Polje(id, "iznos_racuna"));
                    Assert.Equal(32.62m, Polje(id, "iznos_poreza_def"));
                    // The invoice number, and the delivery note's number below, are a sequence
                    // number, a slash and the year.
                    Assert.Matches(@"^\d+/" + DateTime.Today.Year + "$", (string)Polje(id, "naziv_racuna"));
                    string otpremnica = (string)Sesija.Procitaj("SELECT naziv_otpremnice FROM racuni.otpremnice o JOIN racuni.izlazni_racuni r ON r.otpremnica_id = o.id_otpremnica WHERE r.id_racun = @p0", id);
                    Assert.Matches(@"^\d+/" + DateTime.Today.Year + "$", otpremnica);

                    // The invoice is opened again and every value is checked as read back from the
                    // database.
                    g = Otvori(id);
                    Assert.Equal(kupac, g.tbKupac.Text);
                    Assert.Equal(new[] { "Prvo", "Drugo" }, g.dgvStavke.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["naziv_stavke"].Value));
                    Assert.Equal(3m, g.dgvStavke.Rows[1].Cells["stvarna_kolicina"].Value);
                    Assert.Equal(BazenObjekata.FormatNovac(130.50m), g.tbUkIznos.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(32.62m), g.tbPorez.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(173.12m), g.tbSveUkIznos.Text);
                    Assert.Equal("N-17", g.tbNarudzba.Text);
                    Assert.Equal(otpremnica, g.tbOtpremnica.Text);
                    // The save button stays enabled on an open invoice, unlike the storno invoice
                    // in the cancel test.
                    Assert.True(Sesija.Kontrola<Button>(g, "btnSave").Enabled);
                }
                finally
                {
                    // The rate is put back before the forms close; Zatvori skips f when the save
                    // has already closed it.
                    SQL.JedinstvenaPoreznaStopa = stopa;
                    Zatvori(f);
                    if (g != null)
                        Zatvori(g);
                }
            });
        }

        /// <summary>
        /// An invoice for a name that is not in the address book is refused while end customers are
        /// not allowed.
        /// </summary>
        [Fact]
        public void AnInvoiceWithoutAKnownCustomerIsRefusedWhenTheServerAllowsNone()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                bool dozvola = SQL.DozvolaIzradeRacunaKrajnjimKupcima;
                // With end customers not allowed, an invoice needs a customer from the address
                // book.
                SQL.DozvolaIzradeRacunaKrajnjimKupcima = false;
                frmIzlazniRacun f = Sesija.Otvori<frmIzlazniRacun>("tsmiIzlazniRacun");
                try
                {
                    // The random name serves as both customer and item name, so the count below
                    // finds only this test's items.
                    string nitko = "Nitko " + Guid.NewGuid().ToString("N").Substring(0, 6);
                    f.tbKupac.Text = nitko;
                    Stavka(f, "T-1", nitko, "1", "10");
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    // The refusal is a message box; after it, the form stays open and nothing is
                    // written.
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.kupNijePrep, poruka());
                    Assert.False(f.IsDisposed);
                    // count(*) returns bigint, so the expected value is a long.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM racuni.stavke_izlaznih_racuna WHERE naziv_stavke = @p0", nitko));
                }
                finally
                {
                    SQL.DozvolaIzradeRacunaKrajnjimKupcima = dozvola;
                    Zatvori(f);
                }
            });
        }

        // The item window adds an item, edits the selected one, and refuses a quantity that
        // is not a number; the name of an inactive product gives the material's item.
        [Fact]
        public void TheItemWindowAddsAndEditsAnItem()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                string stopa = SQL.JedinstvenaPoreznaStopa;
                // With an empty rate, the item typed into the invoice's own fields carries no tax.
                // The tax total then comes only from the window's 13 % on 50, which is 6.50.
                SQL.JedinstvenaPoreznaStopa = string.Empty;
                frmIzlazniRacun f = Sesija.Otvori<frmIzlazniRacun>("tsmiIzlazniRacun");
                try
                {
                    Stavka(f, "T-1", "Prvo", "1", "100");
                    // The add menu shows the embedded item window frm_stavka and disables the
                    // items grid while that window is in use.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "addnewdetaildTSMI").PerformClick();
                    frmStavkaRacuna s = Sesija.Kontrola<frmStavkaRacuna>(f, "frm_stavka");
                    Assert.True(s.Visible);
                    Assert.False(f.dgvStavke.Enabled);
                    ELVIVEX.Kontrole.OdabirStavke o = Sesija.Kontrola<ELVIVEX.Kontrole.OdabirStavke>(s, "odabirStavke");
                    ((RadioButton)o.Controls["rbNijeDefinirano"]).Checked = true;
                    o.tbSifraStavke.Text = "S-1";
                    o.tbNazivStavke.Text = "Servis";
                    o.tbKolicina.Text = "2";
                    o.tbPoreznaStopa.Text = "13";
                    o.tbCijena.Text = "25";
                    // Saving hides the window and adds the row: 2 × 25 = 50 at 13 %.
                    Sesija.Kontrola<Button>(s, "btnSpremi").PerformClick();
                    Assert.False(s.Visible);
                    Assert.Equal(2, f.dgvStavke.Rows.Count);
                    DataGridViewRow r = f.dgvStavke.Rows[1];
                    Assert.Equal(10, r.Cells["tip_stavke"].Value);
                    Assert.Equal(50m, r.Cells["iznos_stavke"].Value);
                    Assert.Equal(13m, r.Cells["porezna_stopa"].Value);
                    Assert.Equal(BazenObjekata.FormatNovac(6.50m), f.tbPorez.Text);

                    f.dgvStavke.ClearSelection();
                    r.Selected = true;
                    // Edit loads the selected row back into the window, as the name shows.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "editItemToolStripMenuItem").PerformClick();
                    Assert.Equal("Servis", o.tbNazivStavke.Text);
                    // A quantity that is not a number brings kolNijeDobra and leaves the row at
                    // 50.
                    o.tbKolicina.Text = "abc";
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(s, "btnSpremi").PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.kolNijeDobra, poruka());
                    Assert.Equal(50m, r.Cells["iznos_stavke"].Value);

                    // 4 × 25 = 100 replaces the row rather than adding one, since the count stays
                    // 2. The subtotal becomes 100 + 100 = 200.
                    o.tbKolicina.Text = "4";
                    o.tbCijena.Text = "25";
                    Sesija.Kontrola<Button>(s, "btnSpremi").PerformClick();
                    Assert.Equal(2, f.dgvStavke.Rows.Count);
                    Assert.Equal(4m, f.dgvStavke.Rows[1].Cells["stvarna_kolicina"].Value);
                    Assert.Equal(100m, f.dgvStavke.Rows[1].Cells["iznos_stavke"].Value);
                    Assert.Equal(BazenObjekata.FormatNovac(200m), f.tbUkIznos.Text);
                    Assert.True(f.dgvStavke.Enabled);

                    // The name of an inactive product picks the material of that name.
                    string naziv = Sesija.Novi("Vijak");
                    // The material and an inactive product share the name, and the product takes
                    // the material's id as its own.
                    Sesija.KaoPostgres("INSERT INTO public.materijali (oznaka_mat, naziv_mat) VALUES (@p0, @p0);"
                        + "INSERT INTO public.proizvodi (id_proizvod, naziv_proizvoda, jed_cijena, id_valuta, aktivan_row) SELECT id_materijal, naziv_mat, 99, 1, false FROM public.materijali WHERE naziv_mat = @p0", naziv);
                    MemoryTableObjects.RefreshTable("materijali", RefreshTableType.Whenever);
                    MemoryTableObjects.RefreshTable("proizvodi", RefreshTableType.Whenever);
                    // Both memory tables reload on other threads, so the test waits until both
                    // lookups by name succeed.
                    Sesija.Cekaj(() => SQL.IdProizvodPrekoNaziva(naziv).Length > 0 && SQL.IdMaterijalPrekoNaziva(naziv).Length > 0);
                    // Only the name is given, so the item is resolved by the name alone.
                    Stavka(f, "", naziv, "1", "5");
                    r = f.dgvStavke.Rows[2];
                    // An inactive product's name gives a material item (type 3) whose id is the
                    // material's.
                    Assert.Equal(3, r.Cells["tip_stavke"].Value);
                    Assert.Equal(Sesija.Procitaj("SELECT id_materijal FROM public.materijali WHERE naziv_mat = @p0", naziv), r.Cells["id_stavke"].Value);
                }
                finally
                {
                    SQL.JedinstvenaPoreznaStopa = stopa;
                    Zatvori(f);
                }
            });
        }

        // From the invoice: a new invoice is saved once, locked and its delivery note printed;
        // from the search: an open one is locked.
        [Fact]
        public void AnInvoiceIsClosedFromItsMenuAndFromTheSearch()
        {
            // Closing from the invoice's menu saves and locks a new invoice in one step; closing
            // from the search locks an open one.
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = Kupac(out idKupca);
                frmIzlazniRacun f = Sesija.Otvori<frmIzlazniRacun>("tsmiIzlazniRacun");
                try
                {
                    f.tbKupac.Text = kupac;
                    Stavka(f, "T-1", "Prvo", "1", "10");
                    Stavka(f, "T-2", "Drugo", "1", "20");
                    f.cbPrintRac.Checked = false;
                    // With the delivery note both used and printed, the printout is expected to
                    // give the note its document.
                    f.cbKoristiOtp.Checked = f.cbPrintOtp.Checked = true;
                    // Closing saves and locks the invoice, then closes the form.
                    Sesija.Kontrola<ToolStripMenuItem>(f, "zatvoriToolStripMenuItem").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.True(f.IsDisposed);
                    // The delivery note printed is the invoice's own, which gets its document.
                    Assert.True(Sesija.Cekaj(() => Sesija.Procitaj("SELECT o.datoteka_otpremnice_id FROM racuni.otpremnice o JOIN racuni.izlazni_racuni r ON r.otpremnica_id = o.id_otpremnica WHERE r.id_kupac = @p0", idKupca) is int));
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM racuni.izlazni_racuni WHERE id_kupac = @p0 AND zatvoren_racun", idKupca));
                    // The customer has a single invoice, so saving and closing wrote one row and
                    // not two.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM racuni.izlazni_racuni WHERE id_kupac = @p0", idKupca));
                }
                finally
                {
                    Zatvori(f);
                }

                // A second invoice, still open, is written directly for the same customer.
                long id = Racun(idKupca, 40m, DateTime.Today);
                frmPretragaIzlaznihRacuna p = Trazi(kupac);
                try
                {
                    // There are two rows because cbZatvoren keeps the invoice already closed from
                    // the menu.
                    DataGridView dgv = Rezultat(p, 2);
                    DataGridViewRow r = Odaberi(dgv, id);
                    // The search's close acts on the selected row.
                    Sesija.Kontrola<ToolStripMenuItem>(p, "zatvoriToolStripMenuItem").PerformClick();
                    Assert.Equal(true, Polje(id, "zatvoren_racun"));
                    // The search updates the row's state in place, with no new search.
                    Assert.Equal(Resource.zatvorenRacun, r.Cells["stanje"].Value);
                }
                finally
                {
                    Zatvori(p);
                }
            });
        }

        [Fact]
        public void TheSearchFiltersInvoicesAndOpensOne()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = Kupac(out idKupca);
                // There are two records: a closed invoice three days old and an open quote (kind
                // 2) from today, 10 + 20 = 30 in all.
                long prvi = Racun(idKupca, 10m, DateTime.Today.AddDays(-3));
                long predracun = Racun(idKupca, 20m, DateTime.Today, 2);
                // The invoice is closed straight through the database function, not through a
                // form.
                Sesija.Procitaj("SELECT racuni.zatvori_izlazni_racun(@p0, 1)", prvi);
                frmPretragaIzlaznihRacuna p = Trazi(kupac);
                frmIzlazniRacun f = null;
                try
                {
                    // cbPredracun adds quotes, so both records show.
                    p.cbPredracun.Checked = true;
                    DataGridView dgv = Rezultat(p, 2);
                    Assert.Equal(30m, dgv.Rows.Cast<DataGridViewRow>().Sum(r => (decimal)r.Cells["iznos_racuna"].Value));

                    // With closed invoices left out, only the open quote remains.
                    p.cbZatvoren.Checked = false;
                    Assert.Equal(predracun, Rezultat(p, 1).Rows[0].Cells["id_racun"].Value);
                    p.cbZatvoren.Checked = true;
                    // With quotes left out, only the closed invoice remains.
                    p.cbPredracun.Checked = false;
                    Assert.Equal(prvi, Rezultat(p, 1).Rows[0].Cells["id_racun"].Value);
                    p.cbPredracun.Checked = true;
                    // cbPrije with yesterday's date keeps only records dated before it, which here
                    // is the invoice from three days ago.
                    p.cbPrije.Checked = true;
                    Sesija.Kontrola<ELVIVEX.Kontrole.elvivexDate>(p, "dtpPrije").Value = DateTime.Today.AddDays(-1);
                    Assert.Equal(prvi, Rezultat(p, 1).Rows[0].Cells["id_racun"].Value);
                    p.cbPrije.Checked = false;
                    // The quote's number, together with the customer filter, leaves only the
                    // quote.
                    Sesija.Kontrola<TextBox>(p, "tbNaziv").Text = (string)Polje(predracun, "naziv_racuna");
                    dgv = Rezultat(p, 1);

                    Odaberi(dgv, predracun);
                    Sesija.Kontrola<ToolStripMenuItem>(p, "otvoriToolStripMenuItem").PerformClick();
                    // Otvori finds the invoice window by its caption, whichever call opened it.
                    f = Otvori(predracun);
                    // A record of kind 2 opens as a quote.
                    Assert.True(f.rbPredracun.Checked);
                    Assert.Equal(kupac, f.tbKupac.Text);
                }
                finally
                {
                    Zatvori(p);
                    if (f != null)
                        Zatvori(f);
                }
            });
        }

        // The storno dialog from the search; the search then shows the invoice cancelled, and
        // the storno invoice opens read-only.
        [Fact]
        public void AnInvoiceIsCancelledFromTheSearch()
        {
            // Cancels an invoice through the storno dialog and checks the storno invoice in the
            // database and on screen.
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = Kupac(out idKupca);
                long id = Racun(idKupca, 50m, DateTime.Today);
                string broj = (string)Polje(id, "naziv_racuna");
                frmPretragaIzlaznihRacuna p = Trazi(kupac);
                frmIzlazniRacun f = null;
                try
                {
                    DataGridView dgv = Rezultat(p, 1);
                    DataGridViewRow r = Odaberi(dgv, id);
                    string naziv = null;
                    // The storno dialog is modal, so the menu click does not return until the
                    // dialog closes. The timer, started before the click, fills the dialog and
                    // confirms it from inside the dialog's message loop once btnStorniraj is
                    // enabled.
                    Timer t = new Timer { Interval = 200 };
                    t.Tick += delegate
                    {
                        frmStorniranjeRacuna d = Application.OpenForms.OfType<frmStorniranjeRacuna>().FirstOrDefault();
                        if (d == null || !Sesija.Kontrola<Button>(d, "btnStorniraj").Enabled)
                            return;
                        t.Stop();
                        // The proposed storno name is kept before confirming, so it can be
                        // compared after the click returns.
                        naziv = d.tbStorno.Text;
                        Sesija.Kontrola<TextBox>(d, "tbRazlog").Text = "Kriva cijena";
                        Sesija.Kontrola<Button>(d, "btnStorniraj").PerformClick();
                    };
                    t.Start();
                    Sesija.Kontrola<ToolStripMenuItem>(p, "cancelInvoiceToolStripMenuItem").PerformClick();
                    // The proposed name is stornoImeRacun with {0} replaced by the cancelled
                    // invoice's number.
                    Assert.Equal(Resource.stornoImeRacun.Replace("{0}", broj), naziv);
                    Assert.Equal(true, Polje(id, "storniran_racun"));
                    // The search row changes its state after the cancel, so the test waits for it.
                    Sesija.Cekaj(() => Resource.statusRacunaStorniran.Equals(r.Cells["stanje"].Value));
                    Assert.Equal(true, r.Cells["storniran"].Value);

                    // With rbStNe, the same search returns one row, which the following lines
                    // check as the storno invoice.
                    Sesija.Kontrola<RadioButton>(p, "rbStNe").Checked = true;
                    long storno = (long)Rezultat(p, 1).Rows[0].Cells["id_racun"].Value;
                    // The storno invoice has the negated amount (50 becomes -50), points back to
                    // the cancelled invoice and keeps the reason typed in.
                    Assert.Equal(-50m, Polje(storno, "iznos_racuna"));
                    Assert.Equal(id, Polje(storno, "id_storniranog_racuna"));
                    Assert.Equal("Kriva cijena", Polje(storno, "razlog_storna"));

                    f = Otvori(storno);
                    Assert.True(f.rbStorno.Checked);
                    Assert.False(Sesija.Kontrola<Button>(f, "btnSave").Enabled);
                    // The storno opens read-only, with its save button disabled and its item
                    // quantity negated to -1.
                    Assert.Equal(-1m, f.dgvStavke.Rows[0].Cells["stvarna_kolicina"].Value);
                    // Saving the storno from code leaves the form open.
                    f.SpremiSve(false);
                    Assert.False(f.IsDisposed);
                }
                finally
                {
                    Zatvori(p);
                    if (f != null)
                        Zatvori(f);
                }
            });
        }

        // A change made meanwhile: the program asks, No leaves the invoice as it is, Yes writes
        // over it.
        [Fact]
        public void AnInvoiceChangedMeanwhileIsWrittenOverOnlyWhenConfirmed()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                Kupac(out idKupca);
                long id = Racun(idKupca, 10m, DateTime.Today);
                // potUpdt is switched off for this test and put back afterwards; the test expects
                // the first box of each save to be izmjenaOdDrugog.
                bool pitaj = SQL.postavkePrograma.potUpdt;
                SQL.postavkePrograma.potUpdt = false;
                frmIzlazniRacun f = Otvori(id);
                try
                {
                    // The update sets vrijemezp to now, after the time the form read, so the save
                    // finds that the invoice was changed meanwhile.
                    Sesija.KaoPostgres("UPDATE racuni.izlazni_racuni SET broj_narudzbe = 'drugi', vrijemezp = now() WHERE id_racun = @p0", id);
                    f.tbRabat.Text = "50";
                    f.cbPrintRac.Checked = false;
                    // No cancels the save: the discount in the database stays 0 and the form stays
                    // open.
                    Func<string> ne = Sesija.Odgovori(DialogResult.No);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => ne() != null);
                    Assert.Equal(Resource.izmjenaOdDrugog, ne());
                    Assert.Equal(0m, Polje(id, "rabat_posto"));

                    // Yes writes over the other change: the form closes and the discount of 50 is
                    // saved.
                    Func<string> da = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.Equal(Resource.izmjenaOdDrugog, da());
                    Assert.Equal(50m, Polje(id, "rabat_posto"));
                }
                finally
                {
                    SQL.postavkePrograma.potUpdt = pitaj;
                    Zatvori(f);
                }
            });
        }

        // The year's invoices are locked; a year that is not a number is refused without a
        // word, a year already closed with the program's message.
        [Fact]
        public void ABusinessYearIsClosed()
        {
            Sesija.UI(() =>
            {
                // The year falls between 1900 and 1999, so it never meets the 1800s years of the
                // function test. Its row is deleted first so the year starts open, and the invoice
                // is dated 1 June of it.
                int godina = new Random().Next(1900, 2000);
                Sesija.KaoPostgres("DELETE FROM postavke.poslovne_godine WHERE godina = @p0", godina);
                int idKupca;
                Kupac(out idKupca);
                long id = Racun(idKupca, 10m, new DateTime(godina, 6, 1));
                Form f = Sesija.Otvori<frmZatvoriPoslovnuGodinu>("tsmiZatvoriPoslovnuGodinu");
                try
                {
                    // The year field starts with the current year.
                    Assert.Equal(DateTime.Now.Year.ToString(), Sesija.Kontrola<TextBox>(f, "tbPG").Text);
                    // A year that is not a number shows no message: the form stays open and the
                    // invoice stays open.
                    Sesija.Kontrola<TextBox>(f, "tbPG").Text = "abcd";
                    Sesija.Kontrola<Button>(f, "btnClose").PerformClick();
                    Assert.False(f.IsDisposed);
                    Assert.Equal(false, Polje(id, "zatvoren_racun"));

                    // A valid year closes the form, locks the year's invoices and marks the year
                    // closed.
                    Sesija.Kontrola<TextBox>(f, "tbPG").Text = godina.ToString();
                    Sesija.Kontrola<Button>(f, "btnClose").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.True(f.IsDisposed);
                    Assert.Equal(true, Polje(id, "zatvoren_racun"));
                    Assert.Equal(true, Sesija.Procitaj("SELECT zatvorena FROM postavke.poslovne_godine WHERE godina = @p0", godina));

                    // f is reassigned, so the finally block closes this second form. A second
                    // close of the same year shows greskaPromjenaParmetara and keeps the form
                    // open.
                    f = Sesija.Otvori<frmZatvoriPoslovnuGodinu>("tsmiZatvoriPoslovnuGodinu");
                    Sesija.Kontrola<TextBox>(f, "tbPG").Text = godina.ToString();
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnClose").PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.greskaPromjenaParmetara, poruka());
                    Assert.False(f.IsDisposed);
                }
                finally
                {
                    Zatvori(f);
                }
            });
        }

        // The write, close and cancel functions: numbering per year and kind, the last-change
        // rule, a closed invoice, a closed year.
        [Fact]
        public void TheInvoiceFunctionsKeepTheirRules()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // A year in the 1800s with its row deleted gives sequences that start fresh, so
                // numbering begins at 1.
                int godina = new Random().Next(1800, 1900);
                Sesija.KaoPostgres("DELETE FROM postavke.poslovne_godine WHERE godina = @p0", godina);
                int idKupca;
                Kupac(out idKupca);
                DateTime datum = new DateTime(godina, 3, 1);
                // An invoice and a quote share 1/year, while a second invoice gets 2/year, so
                // numbering is kept per year and per kind.
                long a = Racun(idKupca, 10m, datum), pr = Racun(idKupca, 10m, datum, 2), b = Racun(idKupca, 10m, datum);
                Assert.Equal("1/" + godina, Polje(a, "naziv_racuna"));
                Assert.Equal("1/" + godina, Polje(pr, "naziv_racuna"));
                Assert.Equal("2/" + godina, Polje(b, "naziv_racuna"));

                // The query rewrites invoice @p0 with empty item arrays, the last change time the
                // caller read (@p2) and a flag (@p3), and returns updt. Naredba adds a ready
                // NpgsqlParameter as it is, so the one built for the time must be named p2.
                string upit = "SELECT updt FROM racuni.spremi_jednostavan_izlazni_racun(@p0, 1, 1::smallint, false, '', NULL, 0, 0, 5, 0, @p1::date, false, '', NULL, false, true, '', NULL, 0, "
                    + "'{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', @p2, @p3)";
                DateTime procitano = (DateTime)Polje(a, "vrijemezp");
                Func<DateTime, object> vrijeme = t => new Npgsql.NpgsqlParameter("p2", NpgsqlTypes.NpgsqlDbType.TimestampTz) { Value = t };
                // The first write with the read time succeeds. Repeating it fails, because that
                // write moved vrijemezp past the read time. With the flag set, the write succeeds
                // anyway.
                Assert.Equal(1, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), false));
                Assert.Equal(0, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), false));
                Assert.Equal(1, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), true));
                // The empty arrays replaced the invoice's items, so none are left.
                Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM racuni.stavke_izlaznih_racuna WHERE id_racun = @p0", a));

                // Closing returns true the first time and DBNull on an invoice that is already
                // closed. A closed invoice then refuses a write even with a later time and the
                // flag set.
                Assert.Equal(true, Sesija.Procitaj("SELECT racuni.zatvori_izlazni_racun(@p0, 1)", a));
                Assert.Equal(DBNull.Value, Sesija.Procitaj("SELECT racuni.zatvori_izlazni_racun(@p0, 1)", a));
                Assert.Equal(0, Sesija.Procitaj(upit, a, datum, vrijeme(DateTime.Now.AddDays(1)), true));

                string storno = "SELECT updt FROM racuni.storniraj_izlazni_racun(@p0, 1, 'S', @p1::date, '', @p2)";
                // Cancelling is refused for the closed invoice a, and for b with a time before its
                // last change. It succeeds once with a later time, and a second cancel of b is
                // refused.
                Assert.Equal(0, Sesija.Procitaj(storno, a, datum, vrijeme(DateTime.Now.AddDays(1))));
                Assert.Equal(0, Sesija.Procitaj(storno, b, datum, vrijeme(procitano.AddDays(-1))));
                Assert.Equal(1, Sesija.Procitaj(storno, b, datum, vrijeme(DateTime.Now.AddDays(1))));
                Assert.Equal(0, Sesija.Procitaj(storno, b, datum, vrijeme(DateTime.Now.AddDays(1))));

                // Closing the year returns 1 and also locks the quote. Afterwards, a new invoice
                // dated in that year gives no row with updt = 1, so the read returns null.
                Assert.Equal(1, Sesija.Procitaj("SELECT postavke.zatvori_poslovnu_godinu(@p0, false, false)", godina));
                Assert.Equal(true, Polje(pr, "zatvoren_racun"));
                Assert.Null(Sesija.Procitaj("SELECT idracun FROM racuni.spremi_jednostavan_izlazni_racun(NULL, NULL, 1::smallint, true, '', NULL, 0, 0, 0, 0, @p0::date, false, '', NULL, false, true, '', NULL, 0, "
                    + "'{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', now(), false) WHERE updt = 1", datum));
                // Closing the year after the current one returns 0.
                Assert.Equal(0, Sesija.Procitaj("SELECT postavke.zatvori_poslovnu_godinu(@p0, false, false)", DateTime.Today.Year + 1));
            });
        }
    }
}
