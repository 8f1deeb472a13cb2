/*
 * Tests quotes two ways: through the forms of a trial session, and by calling the ponude database
 * functions directly. Ponuda writes a quote with the same function the form saves through, Polje
 * reads one of its columns back, Otvori opens a quote's window from its key, and Stavka adds an
 * item through the item window. Each test runs its body inside Sesija.UI. Any static setting a
 * test changes is saved first and put back in finally, along with every window it opened, so later
 * tests see the program as it was.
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
    // Quotes, opened from the main menu of a trial session, and the rules of ponude.*.
    public class PonudeTests
    {
        // An active quote with one item, written as the trial login writes it; its key.
        static long Ponuda(int kupac, decimal iznos, DateTime datum, string naziv = "")
        {
            // An empty naziv makes the second argument true, and TheQuoteFunctionsKeepTheirRules
            // shows that such a quote gets the next number of its year while a given name is kept.
            // The one item's amount is the quote total @p2. The filter on updt = 1 returns a key
            // only when the write went through.
            return (long)Sesija.Procitaj("SELECT id FROM ponude.spremi_jednostavnu_ponudu(NULL, @p3 = '', @p3, @p0, @p1::date, NULL, 'N', NULL, NULL, 0, 0, @p2, 0, '', 1, "
                + "ARRAY[10]::smallint[], ARRAY[NULL]::int[], ARRAY['T']::varchar[], ARRAY['Test']::varchar[], ARRAY[1], ARRAY[1]::numeric[], ARRAY[@p2]::numeric[], ARRAY[25]::numeric[], now(), false) WHERE updt = 1",
                kupac, datum.Date, iznos, naziv);
        }

        /// <summary>
        /// Returns the stored value as the driver gives it, so callers compare it with typed values
        /// such as 130.44m, 0L or an int status.
        /// </summary>
        static object Polje(long id, string kolona)
        {
            // The column name is pasted into the query text, so only a column of ponude.ponude may
            // be passed; the key is bound as @p0.
            return Sesija.Procitaj("SELECT " + kolona + " FROM ponude.ponude WHERE id_ponuda = @p0", id);
        }

        // The quote with this key, opened as the search opens it.
        static frmPonuda Otvori(long id)
        {
            frmMain m = Sesija.Glavni();
            LinkoviPrograma.OtvoriLink("unos_ponude", m, id.ToString());
            frmPonuda f = null;
            // The window is found by its title, which ends in " - " plus the quote's number read
            // from the database. LastOrDefault takes the newest matching visible child, so an
            // older window of the same quote is not picked up.
            Sesija.Cekaj(() => (f = m.MdiChildren.OfType<frmPonuda>().LastOrDefault(x => x.Visible && x.Text.EndsWith(" - " + Polje(id, "naziv_ponude")))) != null);
            Assert.NotNull(f);
            return f;
        }

        // A free item typed into the item window and added.
        static void Stavka(frmPonuda f, string sifra, string naziv, string kolicina, string stopa, string cijena)
        {
            Sesija.Kontrola<ToolStripMenuItem>(f, "dodajStavkuToolStripMenuItem").PerformClick();
            frmStavkaRacuna s = Sesija.Kontrola<frmStavkaRacuna>(f, "frm_stavka");
            ELVIVEX.Kontrole.OdabirStavke o = Sesija.Kontrola<ELVIVEX.Kontrole.OdabirStavke>(s, "odabirStavke");
            ((RadioButton)o.Controls["rbNijeDefinirano"]).Checked = true;
            o.tbSifraStavke.Text = sifra;
            o.tbNazivStavke.Text = naziv;
            o.tbKolicina.Text = kolicina;
            o.tbPoreznaStopa.Text = stopa;
            o.tbCijena.Text = cijena;
            // Amounts go in as text, exactly as a user types them; the item only reaches the
            // quote's grid when the item window's save is clicked.
            Sesija.Kontrola<Button>(s, "btnSpremi").PerformClick();
        }

        // A new quote with two items and a new payment method is saved, numbered, and read
        // back as the search opens it.
        [Fact]
        public void AQuoteWithTwoItemsIsSavedAndReadBack()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = RacuniTests.Kupac(out idKupca);
                // The shared tax rate is cleared so that each item's own 25 % counts; it is static
                // state, so the finally block puts it back.
                string stopa = SQL.JedinstvenaPoreznaStopa;
                SQL.JedinstvenaPoreznaStopa = string.Empty;
                // A random name makes the payment method new, so the save has to create it; the
                // join at the later check confirms it was stored.
                string placanje = "Placanje " + Guid.NewGuid().ToString("N").Substring(0, 6);
                frmPonuda f = Sesija.Otvori<frmPonuda>("tsmiPonuda");
                frmPonuda g = null;
                try
                {
                    Sesija.Kontrola<TextBox>(f, "tbKupac").Text = kupac;
                    f.tbNacinPlacanja.Text = placanje;
                    f.tbBrojNarudzbe.Text = "N-7";
                    Stavka(f, "S-1", "Servis", "2", "25", "40");
                    Stavka(f, "M-2", "Montaza", "3", "25", "10.50");
                    f.tbRabatPosto.Text = "10";
                    f.tbSlanjeIznos.Text = "5";
                    // 111.50 less 10 % is 100.35; 25 % tax on it is 25.09; with shipping 130.44.
                    Assert.Equal(BazenObjekata.FormatNovac(25.09m), f.tbPorez.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(130.44m), f.tbSveukupnaCijena.Text);

                    // The answer is set up before the click because the save asks a question. The
                    // returned function gives that question's text afterwards.
                    Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => f.IsDisposed);
                    Assert.Equal(Resource.dodajPonudu, pitanje());
                    // Reading the key by customer assumes this customer has only the quote just
                    // saved.
                    long id = (long)Sesija.Procitaj("SELECT id_ponuda FROM ponude.ponude WHERE id_kupac = @p0", idKupca);
                    // A quote saved without its own name is numbered as "n/year", using the
                    // current year.
                    Assert.Matches(@"^\d+/" + DateTime.Today.Year + "$", (string)Polje(id, "naziv_ponude"));
                    Assert.Equal(130.44m, Polje(id, "iznos_ponude"));
                    Assert.Equal(placanje, Sesija.Procitaj("SELECT opis_npl FROM public.nacin_placanja n JOIN ponude.ponude p ON p.id_nacin_placanja = n.id_nacin_placanja WHERE p.id_ponuda = @p0", id));

                    g = Otvori(id);
                    Assert.Equal(kupac, Sesija.Kontrola<TextBox>(g, "tbKupac").Text);
                    Assert.Equal(new[] { "Servis", "Montaza" }, g.dgvStavke.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["naziv_stavke"].Value));
                    Assert.Equal(31.5m, g.dgvStavke.Rows[1].Cells["iznos_stavke"].Value);
                    Assert.Equal("N-7", g.tbBrojNarudzbe.Text);
                    Assert.Equal(BazenObjekata.FormatNovac(130.44m), g.tbSveukupnaCijena.Text);
                    // An active quote opens with Save enabled, unlike the closed quote in the next
                    // test.
                    Assert.True(Sesija.Kontrola<Button>(g, "btnSave").Enabled);
                }
                finally
                {
                    SQL.JedinstvenaPoreznaStopa = stopa;
                    RacuniTests.Zatvori(f);
                    if (g != null)
                        RacuniTests.Zatvori(g);
                }
            });
        }

        // The search finds a customer's active quotes; one is closed, the other cancelled, the
        // list shows their states, and the menu offers neither again. A closed quote opens
        // read-only.
        [Fact]
        public void QuotesAreClosedAndCancelledFromTheSearch()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = RacuniTests.Kupac(out idKupca);
                long a = Ponuda(idKupca, 10m, DateTime.Today), b = Ponuda(idKupca, 20m, DateTime.Today);
                frmPretragaPonuda p = Sesija.Otvori<frmPretragaPonuda>("tsmiPretragaPonuda");
                frmPonuda f = null;
                try
                {
                    // The customer name is typed in lower case, and the search still has to find
                    // the customer's quotes.
                    Sesija.Kontrola<TextBox>(p, "tbKlijent").Text = kupac.ToLowerInvariant();
                    p.cbAktivna.Checked = true;
                    p.cbZatvoren.Checked = p.cbOtkazana.Checked = false;
                    // Only active quotes are listed, so both new quotes are expected.
                    DataGridView dgv = RacuniTests.Rezultat(p, 2);
                    // Each menu action works on the selected row, so the row is picked by its key
                    // before the click.
                    DataGridViewRow ra = RacuniTests.Odaberi(dgv, a, "id_ponuda");
                    Sesija.Kontrola<ToolStripMenuItem>(p, "zatvoriToolStripMenuItem").PerformClick();
                    DataGridViewRow rb = RacuniTests.Odaberi(dgv, b, "id_ponuda");
                    Sesija.Kontrola<ToolStripMenuItem>(p, "otkaziToolStripMenuItem").PerformClick();
                    Assert.Equal((int)StatusPonude.Closed, Polje(a, "status"));
                    Assert.Equal((int)StatusPonude.Canceled, Polje(b, "status"));
                    Assert.Equal(Resource.zavrsenoStanje, ra.Cells["stanje"].Value);
                    Assert.Equal(Resource.otkazanoStanje, rb.Cells["stanje"].Value);

                    ra.Selected = true;
                    ContextMenuStrip cms = Sesija.Kontrola<ContextMenuStrip>(p, "cmsR");
                    // The menu is shown so that its items' availability is set for the selected,
                    // now closed quote; it is closed again after the checks.
                    cms.Show(p, 0, 0);
                    Assert.True(Sesija.Kontrola<ToolStripMenuItem>(p, "otvoriToolStripMenuItem").Available);
                    Assert.False(Sesija.Kontrola<ToolStripMenuItem>(p, "zatvoriToolStripMenuItem").Available);
                    Assert.False(Sesija.Kontrola<ToolStripMenuItem>(p, "otkaziToolStripMenuItem").Available);
                    cms.Close();

                    // With only active quotes listed, neither quote is found any more.
                    RacuniTests.Rezultat(p, 0);
                    // Ticking closed brings back a alone; ticking cancelled as well adds b, giving
                    // two rows.
                    p.cbZatvoren.Checked = true;
                    Assert.Equal(a, RacuniTests.Rezultat(p, 1).Rows[0].Cells["id_ponuda"].Value);
                    p.cbOtkazana.Checked = true;
                    Assert.Equal(Resource.otkazanoStanje, RacuniTests.Odaberi(RacuniTests.Rezultat(p, 2), b, "id_ponuda").Cells["stanje"].Value);

                    f = Otvori(a);
                    Assert.False(Sesija.Kontrola<Button>(f, "btnSave").Enabled);
                    // Save is disabled, and calling SpremiSve directly leaves the window open, so
                    // a closed quote is not saved.
                    f.SpremiSve(false);
                    Assert.False(f.IsDisposed);
                }
                finally
                {
                    RacuniTests.Zatvori(p);
                    if (f != null)
                        RacuniTests.Zatvori(f);
                }
            });
        }

        // The form's checks: a customer not in the address book is refused when the server allows
        // none; a quote changed meanwhile is written over only when the user says so.
        [Fact]
        public void TheQuoteFormRefusesAnUnknownCustomerAndAsksBeforeWritingOverAChange()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                RacuniTests.Kupac(out idKupca);
                bool dozvola = SQL.DozvolaIzradeRacunaKrajnjimKupcima;
                bool pitaj = SQL.postavkePrograma.potUpdt;
                // Unknown customers are forbidden for this test, and both settings are restored in
                // finally.
                SQL.DozvolaIzradeRacunaKrajnjimKupcima = false;
                SQL.postavkePrograma.potUpdt = false;
                frmPonuda f = Sesija.Otvori<frmPonuda>("tsmiPonuda"), g = null;
                try
                {
                    // The random name is in no address book and is also used as the order number,
                    // so the count below proves that nothing was written.
                    string nitko = "Nitko " + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Sesija.Kontrola<TextBox>(f, "tbKupac").Text = nitko;
                    f.tbBrojNarudzbe.Text = nitko;
                    Func<string> poruka = Sesija.Odgovori(DialogResult.OK);
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    Sesija.Cekaj(() => poruka() != null);
                    Assert.Equal(Resource.kupNijePrep, poruka());
                    Assert.False(f.IsDisposed);
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM ponude.ponude WHERE broj_narudzbe = @p0", nitko));

                    long id = Ponuda(idKupca, 10m, DateTime.Today);
                    g = Otvori(id);
                    // The row is changed behind the open window, so its last-change time no longer
                    // matches the one the window read.
                    Sesija.KaoPostgres("UPDATE ponude.ponude SET komentar_ponude = 'drugi', vrijemezp = now() WHERE id_ponuda = @p0", id);
                    g.tbSlanjeIznos.Text = "7";
                    // Answering No to the overwrite question leaves the stored shipping at 0 and
                    // the window open.
                    Func<string> ne = Sesija.Odgovori(DialogResult.No);
                    Sesija.Kontrola<Button>(g, "btnSave").PerformClick();
                    Sesija.Cekaj(() => ne() != null);
                    Assert.Equal(Resource.izmjenaOdDrugog, ne());
                    Assert.Equal(0m, Polje(id, "iznos_slanja"));

                    // Answering Yes writes over the other change: shipping becomes 7 and the
                    // window closes.
                    Func<string> da = Sesija.Odgovori(DialogResult.Yes);
                    Sesija.Kontrola<Button>(g, "btnSave").PerformClick();
                    Sesija.Cekaj(() => g.IsDisposed);
                    Assert.Equal(Resource.izmjenaOdDrugog, da());
                    Assert.Equal(7m, Polje(id, "iznos_slanja"));
                }
                finally
                {
                    SQL.DozvolaIzradeRacunaKrajnjimKupcima = dozvola;
                    SQL.postavkePrograma.potUpdt = pitaj;
                    RacuniTests.Zatvori(f);
                    if (g != null)
                        RacuniTests.Zatvori(g);
                }
            });
        }

        // The write, close, cancel and search functions: numbering per year, a given number, the
        // last-change rule, items replaced, only an active quote changes, the search's filters.
        [Fact]
        public void TheQuoteFunctionsKeepTheirRules()
        {
            Sesija.UI(() =>
            {
                int idKupca;
                string kupac = RacuniTests.Kupac(out idKupca);
                // A random year in the past, with its counter deleted, makes the numbering start
                // at 1 for this test alone.
                int godina = new Random().Next(1800, 2000);
                Sesija.KaoPostgres("DELETE FROM ponude.brojevi_ponuda WHERE godina = @p0", godina);
                DateTime datum = new DateTime(godina, 3, 1);
                // a and b fall in the same year and get 1 and 2; c has a given name, which is kept
                // as it is.
                long a = Ponuda(idKupca, 10m, datum), b = Ponuda(idKupca, 20m, datum.AddMonths(6)), c = Ponuda(idKupca, 30m, datum, "P-" + godina);
                Assert.Equal("1/" + godina, Polje(a, "naziv_ponude"));
                Assert.Equal("2/" + godina, Polje(b, "naziv_ponude"));
                Assert.Equal("P-" + godina, Polje(c, "naziv_ponude"));

                // The query saves quote @p0 with amount 5, empty item arrays, and @p2 as the
                // change time it was read at. It returns updt, which is 1 when the write took
                // place and 0 when it was refused.
                string upit = "SELECT updt FROM ponude.spremi_jednostavnu_ponudu(@p0, false, '', @p4, @p1::date, NULL, '', NULL, NULL, 0, 0, 5, 0, '', 0, "
                    + "'{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', @p2, @p3)";
                DateTime procitano = (DateTime)Polje(a, "vrijemezp");
                Func<DateTime, object> vrijeme = t => new Npgsql.NpgsqlParameter("p2", NpgsqlTypes.NpgsqlDbType.TimestampTz) { Value = t };
                // The first write with the time just read succeeds. The same stale time then gets
                // 0, because that write changed vrijemezp. With the last argument true, the stale
                // time is accepted again.
                Assert.Equal(1, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), false, idKupca));
                Assert.Equal(0, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), false, idKupca));
                Assert.Equal(1, Sesija.Procitaj(upit, a, datum, vrijeme(procitano), true, idKupca));
                // The number stays, the amount becomes 5, and the empty arrays leave the quote
                // with no items.
                Assert.Equal("1/" + godina, Polje(a, "naziv_ponude"));
                Assert.Equal(5m, Polje(a, "iznos_ponude"));
                Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM ponude.stavke_ponuda WHERE id_ponuda = @p0", a));

                // Closing returns true. Cancelling a closed quote returns NULL and leaves the
                // status Closed. Even a forced write with a later time then gets 0.
                Assert.Equal(true, Sesija.Procitaj("SELECT ponude.zatvori_ponudu(@p0)", a));
                Assert.Equal(DBNull.Value, Sesija.Procitaj("SELECT ponude.otkazi_ponudu(@p0)", a));
                Assert.Equal((int)StatusPonude.Closed, Polje(a, "status"));
                Assert.Equal(0, Sesija.Procitaj(upit, a, datum, vrijeme(DateTime.Now.AddDays(1)), true, idKupca));

                string trazi = "SELECT count(*) FROM ponude.dohvati_ponude(@p0, @p1, false, @p2, @p3, @p4, @p5)";
                // A missing date is still sent with the Timestamp type, so the function gets a
                // typed NULL.
                Func<string, DateTime?, object> dan = (ime, d) => new Npgsql.NpgsqlParameter(ime, NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = (object)d ?? DBNull.Value };
                string k = kupac.ToLowerInvariant();
                // Each call changes the state flags, the name pattern or the date bounds for the
                // same lower-cased customer; a pattern no name matches finds nothing.
                Assert.Equal(2L, Sesija.Procitaj(trazi, true, false, DBNull.Value, k, dan("p4", null), dan("p5", null)));
                Assert.Equal(1L, Sesija.Procitaj(trazi, false, true, DBNull.Value, k, dan("p4", null), dan("p5", null)));
                Assert.Equal(1L, Sesija.Procitaj(trazi, true, true, "p-%", k, dan("p4", null), dan("p5", null)));
                Assert.Equal(2L, Sesija.Procitaj(trazi, true, true, DBNull.Value, k, dan("p4", datum), dan("p5", null)));
                Assert.Equal(1L, Sesija.Procitaj(trazi, true, true, DBNull.Value, k, dan("p4", null), dan("p5", datum.AddDays(1))));
                Assert.Equal(0L, Sesija.Procitaj(trazi, true, true, DBNull.Value, "nitko%", dan("p4", null), dan("p5", null)));
            });
        }
    }
}
