/*
 * Tests for workers and settings, each running inside Sesija.UI against a live database. Workers
 * are added with NoviRadnik or through the worker form, then found in the search, reopened through
 * the unos_radnika link, and checked against public.radnici. Radnik and Spremi handle waiting: the
 * first for a worker form whose record has loaded, the second for a save that closes its form. The
 * settings tests write through SQL.SpremiPostavkePrograma and SQL.SpremiPostavkeServera, reload
 * the values, and in finally reset the tables and reload, so that later tests start from the same
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;
using Xunit;

namespace Tests
{
    // Workers (their search and the worker that unos_radnika opens), the user's own settings
    // and the server settings, opened from the main menu of a trial session.
    public class RadniciTests
    {
        // A field of a form or control, by its designer name.
        static string NoviRadnik(string naziv)
        {
            // Makes a name from the prefix and inserts a worker under it; the name is what the
            // tests search for.
            string novi = Sesija.Novi(naziv);
            Sesija.KaoPostgres("INSERT INTO public.radnici (naziv_rdn) VALUES (@p0)", novi);
            return novi;
        }

        // The worker form that is open, once its record has loaded.
        static frmRadnik Radnik(string naziv)
        {
            frmRadnik f = null;
            // The loaded flag is a private field of the base form class, so it is read by
            // reflection.
            FieldInfo ucitano = typeof(ELVIVEX.Forme.elvivexStandardForm).GetField("podaciUcitani", BindingFlags.NonPublic | BindingFlags.Instance);
            // Waits for the newest visible worker form that shows the given name and has finished
            // loading its record, so its other boxes can be checked.
            Sesija.Cekaj(() => (f = Sesija.Glavni().MdiChildren.OfType<frmRadnik>().LastOrDefault(x => x.Visible)) != null
                && Sesija.Kontrola<TextBox>(f, "tbNaziv").Text == naziv && (bool)ucitano.GetValue(f));
            Assert.NotNull(f);
            return f;
        }

        // Save with its question answered Yes; the form closes when the row is written.
        static string Spremi(frmRadnik f)
        {
            // The save asks a question whose text tells a new worker from an update; it is
            // answered before the click and returned.
            Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
            Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
            Sesija.Cekaj(() => f.IsDisposed);
            return pitanje();
        }

        static string[] Imena(DataGridView dgv)
        {
            // Cells that are not strings come out as null, so the name lists can be compared
            // directly.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["naziv_rdn"].Value as string).ToArray();
        }

        [Fact]
        public void WorkersAreFoundByNameAndDepartmentAndOpened()
        {
            Sesija.UI(() =>
            {
                // Two workers, and the department created next holds only ana.
                string ana = NoviRadnik("Ana"), ivo = NoviRadnik("Ivo");
                string odjel = Sesija.Novi("Odjel");
                Sesija.KaoPostgres("INSERT INTO public.odjel_radnika (naziv_odj) VALUES (@p0); INSERT INTO public.pripadnost_odjelu "
                    + "SELECT o.id_odjel, r.id_radnik FROM public.odjel_radnika o, public.radnici r WHERE o.naziv_odj = @p0 AND r.naziv_rdn = @p1", odjel, ana);
                frmPopisRadnika f = Sesija.Otvori<frmPopisRadnika>("tsmiPopisRadnika");
                try
                {
                    DataGridView dgv = f.CTRdgvData;
                    // The unfiltered list loading ivo shows that the search has filled before the
                    // name filter is tried.
                    Sesija.Cekaj(() => Imena(dgv).Contains(ivo));
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = ana;
                    // Typing a name filters the grid, with no button click in this test, so the
                    // test waits for the single match.
                    Sesija.Cekaj(() => Imena(dgv).SequenceEqual(new[] { ana }));
                    Assert.Equal(new[] { ana }, Imena(dgv));

                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = string.Empty;
                    // The department list is read from a memory table, which must be refreshed
                    // before the new department can be chosen.
                    MemoryTableObjects.RefreshTable("odjeli", RefreshTableType.Whenever);
                    ComboBox cb = Sesija.Kontrola<ComboBox>(f, "cbOdjeli");
                    Sesija.Cekaj(() => cb.Items.Cast<DataRowView>().Any(r => odjel.Equals(r["naziv_odj"])));
                    Sesija.Kontrola<CheckBox>(f, "cbPO").Checked = true;
                    cb.SelectedValue = Sesija.Procitaj("SELECT id_odjel FROM public.odjel_radnika WHERE naziv_odj = @p0", odjel);
                    // With the name box empty, only the department filter remains, and it leaves
                    // ana, the department's one member.
                    Sesija.Cekaj(() => Imena(dgv).SequenceEqual(new[] { ana }));
                    Assert.Equal(new[] { ana }, Imena(dgv));

                    // A double click opens the worker through unos_radnika.
                    typeof(ELVIVEX.Forme.elvivexStandardSearch).GetMethod("dgvData_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f, new object[] { dgv, new DataGridViewCellEventArgs(1, 0) });
                    // The double click on row 0, column 1 opens ana's form; Radnik waits for it to
                    // load, and it is then closed.
                    Sesija.Zatvori(Radnik(ana));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        [Fact]
        public void AWorkerIsSavedAndReadBack()
        {
            Sesija.UI(() =>
            {
                string naziv = Sesija.Novi("Radnik");
                frmRadnik f = Sesija.Otvori<frmRadnik>("tsmiRadnik");
                Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                Sesija.Kontrola<TextBox>(f, "tbOpis").Text = "Bravar";
                Sesija.Kontrola<CheckBox>(f, "cbDozvolaRada").Checked = false;
                // A new worker's save asks with dodajRadnik.
                Assert.Equal(Resource.dodajRadnik, Spremi(f));
                // All three typed values must be stored: the name, the description, and the
                // cleared work permit.
                object id = Sesija.Procitaj("SELECT id_radnik FROM public.radnici WHERE naziv_rdn = @p0 AND opis_rdn = 'Bravar' AND NOT dozvola_rada", naziv);
                Assert.NotNull(id);

                // The same worker is opened by its id through the unos_radnika link.
                LinkoviPrograma.OtvoriLink("unos_radnika", Sesija.Glavni(), id.ToString());
                f = Radnik(naziv);
                Assert.Equal("Bravar", Sesija.Kontrola<TextBox>(f, "tbOpis").Text);
                Assert.False(Sesija.Kontrola<CheckBox>(f, "cbDozvolaRada").Checked);
                Sesija.Kontrola<TextBox>(f, "tbOpis").Text = "Varilac";
                // Saving an existing worker asks with updateRadnik instead, and the change reaches
                // the row.
                Assert.Equal(Resource.updateRadnik, Spremi(f));
                Assert.Equal("Varilac", Sesija.Procitaj("SELECT opis_rdn FROM public.radnici WHERE id_radnik = @p0", id));
            });
        }

        [Fact]
        public void ATooShortWorkerNameIsRefused()
        {
            Sesija.UI(() =>
            {
                frmRadnik f = Sesija.Otvori<frmRadnik>("tsmiRadnik");
                try
                {
                    TextBox tb = Sesija.Kontrola<TextBox>(f, "tbNaziv");
                    // A two-letter name is below the minimum length the form accepts.
                    tb.Text = "ab";
                    Sesija.Kontrola<Button>(f, "btnSave").PerformClick();
                    // The refusal is shown on the name box through the error provider, not in a
                    // message box.
                    Assert.Equal(Resource.prekratakNaziv, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(tb));
                    // Nothing was written under that name.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.radnici WHERE naziv_rdn = 'ab'"));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // The typed name goes into the query as text: a quote finds the worker.
        [Fact]
        public void ANameWithAQuoteIsSearchedAsText()
        {
            Sesija.UI(() =>
            {
                // The quote stays part of the name passed to the insert.
                string naziv = NoviRadnik("O'Brien");
                frmPopisRadnika f = Sesija.Otvori<frmPopisRadnika>("tsmiPopisRadnika");
                try
                {
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = naziv;
                    // The name with its quote matches exactly one row, so the search treats the
                    // whole name as text.
                    Sesija.Cekaj(() => Imena(f.CTRdgvData).SequenceEqual(new[] { naziv }));
                    Assert.Equal(new[] { naziv }, Imena(f.CTRdgvData));
                }
                finally
                {
                    f.Close();
                }
            });
        }

        // The rule on last change: a write read before the row's last change answers 0 unless forced.
        [Fact]
        public void AStaleWorkerWriteIsRefusedUnlessForced()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // The arguments are the worker id, the new name, the stated read time (p2) and a
                // force flag (p3).
                string upit = "SELECT updt FROM public.spremi_radnik(@p0, @p1, NULL, true, true, @p2, @p3)";
                // A NULL id makes a new worker; the function returns its id.
                int id = (int)Sesija.Procitaj("SELECT id FROM public.spremi_radnik(NULL, @p0, NULL, true, true, NULL, false)", Sesija.Novi("Staro"));
                // The row's last-change time, read just after it was made.
                DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM public.radnici WHERE id_radnik = @p0", id);
                // The time is passed as a timestamptz parameter named p2, matching the type of
                // vrijemezp.
                Func<DateTime, object> vrijeme = t => new NpgsqlParameter("p2", NpgsqlDbType.TimestampTz) { Value = t };
                // The first write states the current last-change time, so it is accepted with 1.
                Assert.Equal(1, Sesija.Procitaj(upit, id, "prvo", vrijeme(procitano), false));
                // That write changed the row, so the same read time is now too old and the second
                // write gets 0.
                Assert.Equal(0, Sesija.Procitaj(upit, id, "drugo", vrijeme(procitano), false));
                Assert.Equal("prvo", Sesija.Procitaj("SELECT naziv_rdn FROM public.radnici WHERE id_radnik = @p0", id));
                // With the force flag set, the same stale write is accepted.
                Assert.Equal(1, Sesija.Procitaj(upit, id, "drugo", vrijeme(procitano), true));
            });
        }

        /// <summary>
        /// Opens the user settings form and returns its settings control; f is handed back so the
        /// caller can close it.
        /// </summary>
        static PostavkeDjelatnika Postavke(out frmPostavkeKorisnika f)
        {
            f = Sesija.Otvori<frmPostavkeKorisnika>("tsmiPostavkeKorisnika");
            return Sesija.Kontrola<PostavkeDjelatnika>(f, "postavkeDj");
        }

        // Save stays off on the trial start; the save behind it writes the table the control
        // edits, and the user's settings read again take the new values. Saving again replaces the
        // rows (a duplicate name would stop the form from loading).
        [Fact]
        public void UserSettingsAreSavedAndTakeEffect()
        {
            Sesija.UI(() =>
            {
                frmPostavkeKorisnika f;
                PostavkeDjelatnika p = Postavke(out f);
                try
                {
                    // Nothing has changed yet, so save is off.
                    Assert.False(Sesija.Kontrola<Button>(f, "btnSave").Enabled);
                    p.rbTBLS.Checked = true;
                    p.rbSPMem.Checked = true;
                    p.cbPotNovi.Checked = false;
                    p.cbUseMaterialName.Checked = true;
                    p.cbFilter.Checked = false;
                    // Saves the form's private settings table directly, the same table the control
                    // edits; 1 means success.
                    Assert.Equal(1, SQL.SpremiPostavkePrograma(Sesija.Kontrola<DataTable>(f, "postavke")));
                    // Reloads the user's settings into SQL.postavkePrograma.
                    Assert.True(SQL.DohvatiOsnovnePodatkeDjelatnika());
                    // rbTBLS maps to the toolbar on the left, and rbSPMem maps to supplier prices
                    // kept in memory.
                    Assert.Equal(ToolBarLocation.Left, SQL.postavkePrograma.programsToolBar);
                    Assert.Equal(DataLocation.Memory, SQL.postavkePrograma.cijeneDobavljaca);
                    Assert.False(SQL.postavkePrograma.potNew);
                    Assert.True(SQL.postavkePrograma.useMaterialName);
                    f.Close();

                    p = Postavke(out f);
                    // A new form shows the saved choices.
                    Assert.True(p.rbTBLS.Checked && p.rbSPMem.Checked && !p.cbPotNovi.Checked);
                    Sesija.Kontrola<RadioButton>(p, "rbTBDS").Checked = true;
                    Assert.Equal(1, SQL.SpremiPostavkePrograma(Sesija.Kontrola<DataTable>(f, "postavke")));
                    // Read back with the filter off, the filter stays off.
                    Assert.True(SQL.DohvatiOsnovnePodatkeDjelatnika());
                    // cbFilter was cleared above, and after this second save the reload gives no
                    // filter.
                    Assert.Equal(FilterType.None, SQL.postavkePrograma.filterType);
                    f.Close();
                    p = Postavke(out f);
                    Assert.True(Sesija.Kontrola<RadioButton>(p, "rbTBDS").Checked);
                    // After two saves there is still one toolbar_place row, because saving
                    // replaces the rows instead of adding new ones.
                    Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM postavke.postavke_djelatnika WHERE naziv_postavke = 'toolbar_place'"));
                }
                finally
                {
                    if (!f.IsDisposed)
                        f.Close();
                    // All user settings are removed and reloaded, and askEnd is set off so later
                    // tests are not asked on closing.
                    Sesija.KaoPostgres("DELETE FROM postavke.postavke_djelatnika");
                    SQL.DohvatiOsnovnePodatkeDjelatnika();
                    SQL.postavkePrograma.askEnd = false;
                }
            });
        }

        // The same for the server: a language and a flag are read back; an unknown payment
        // method is stored as no id.
        [Fact]
        public void ServerSettingsAreSavedAndReadBack()
        {
            Sesija.UI(() =>
            {
                frmPostavkeServera f = Sesija.Otvori<frmPostavkeServera>("tsmiPostavkeServera");
                try
                {
                    Assert.False(Sesija.Kontrola<Button>(f, "btnSave").Enabled);
                    // The form holds its settings panels in a private list, and here there is
                    // exactly one.
                    List<IServerConfiguration> konf = Sesija.Kontrola<List<IServerConfiguration>>(f, "configurations");
                    ServerConfiguration s = (ServerConfiguration)konf.Single();
                    s.tbJezik.Text = "English";
                    // A payment method name that is in no list.
                    s.tbNacinPlac.Text = Sesija.Novi("Nema");
                    Sesija.Kontrola<CheckBox>(s, "cbGotovina").Checked = true;
                    Sesija.Kontrola<RadioButton>(s, "rbFIFO").Checked = true;
                    // The save writes the panel's values and applies them at once, as the next
                    // three checks show.
                    Assert.Equal(1, SQL.SpremiPostavkeServera(konf));
                    // The language name "English" is stored and applied as the code "en".
                    Assert.Equal("en", SQL.LokalniJezik);
                    Assert.True(SQL.KoristiPoljaGotovine);
                    // The unknown payment method is stored as an empty value, not as an id.
                    Assert.Equal(string.Empty, Sesija.Procitaj("SELECT vrijednost FROM postavke.postavke_servera WHERE naziv_postavke = 'osnovni_nacin_placanja'"));
                    f.Close();

                    f = Sesija.Otvori<frmPostavkeServera>("tsmiPostavkeServera");
                    s = (ServerConfiguration)Sesija.Kontrola<List<IServerConfiguration>>(f, "configurations").Single();
                    // A newly opened form shows the saved language, flag and choice.
                    Assert.Equal("English", s.tbJezik.Text);
                    Assert.True(Sesija.Kontrola<CheckBox>(s, "cbGotovina").Checked && Sesija.Kontrola<RadioButton>(s, "rbFIFO").Checked);
                }
                finally
                {
                    if (!f.IsDisposed)
                        f.Close();
                    // Sets the language back to hr and the cash flag to 0, and removes the other
                    // settings this form may have written.
                    Sesija.KaoPostgres("UPDATE postavke.postavke_servera SET vrijednost = CASE naziv_postavke WHEN 'lokalni_jezik' THEN 'hr' ELSE '0' END "
                        + "WHERE naziv_postavke IN ('lokalni_jezik', 'koristi_gotovinu'); DELETE FROM postavke.postavke_servera WHERE naziv_postavke IN "
                        + "('osnovni_nacin_placanja', 'osnovni_nacin_dostave', 'osnovni_nacin_isporuke', 'nacin_vodjenja_skladista', 'automatska_prijava_nepoznatih_gresaka')");
                    // Reloads the server settings so the program uses the restored values.
                    SQL.DohvatiOsnovnePodatkeServera();
                }
            });
        }
    }
}
