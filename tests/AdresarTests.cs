/*
 * Drives the address book through a live trial session, from the entry form and the list down to
 * the database rows they write. The helper Sifra writes a location or group as Postgres, refreshes
 * its memory table and returns its id. Nadji finds an open entry form by the name it shows, and
 * Spremi saves through the form's menu. The round trip saves an entry, checks the rows it wrote,
 * deletes the local logo and reopens the entry through its program link. Further tests check the
 * short-name refusal, the write function's change check and group handling, and the list filters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;
using Xunit;

namespace Tests
{
    // The address book: an entry edited in frmAdresar and the list frmPopisAdresar,
    // opened from the main menu of a trial session.
    public class AdresarTests
    {
        // A location or group, written as an administrator would, and loaded into the memory
        // table that the form picks it from.
        static int Sifra(string tablica, string kolona, string naziv)
        {
            // Only the name travels as parameter @p0; the table and column names are joined into
            // the SQL text, so they must be the fixed names the tests pass.
            Sesija.KaoPostgres("INSERT INTO public." + tablica + " (" + kolona + ") VALUES (@p0)", naziv);
            MemoryTableObjects.RefreshTable(tablica, RefreshTableType.Whenever);
            // The first table test covers the moment before the refreshed table exists;
            // naziv.Equals(r[kolona]) compares a string with the cell object, so a DBNull cell
            // simply gives false.
            Sesija.Cekaj(() => SQL.podaciDS.Tables[tablica] != null && SQL.podaciDS.Tables[tablica].Select().Any(r => naziv.Equals(r[kolona])));
            // The id column is taken as the memory table's first column, and min picks the
            // smallest id should two rows share the name; the cast to int expects an integer key.
            return (int)Sesija.Procitaj("SELECT min(" + SQL.podaciDS.Tables[tablica].Columns[0].ColumnName + ") FROM public." + tablica + " WHERE " + kolona + " = @p0", naziv);
        }

        // The entry form that has loaded the entry of that name.
        static frmAdresar Nadji(string naziv)
        {
            frmAdresar f = null;
            // The condition assigns f, so f holds the match once Cekaj returns; LastOrDefault
            // picks the most recently opened form when an older one shows the same name.
            Sesija.Cekaj(() => (f = Sesija.Glavni().MdiChildren.OfType<frmAdresar>().LastOrDefault(x => x.tbNaziv.Text == naziv)) != null);
            Assert.NotNull(f);
            return f;
        }

        // The form's menu item Save, which works from either tab.
        static void Spremi(frmAdresar f)
        {
            Sesija.Kontrola<ToolStripMenuItem>(f, "spremiVrijednostiToolStripMenuItem").PerformClick();
        }

        /// <summary>
        /// The full round trip: a location, a group and a logo are saved with a new entry, then the
        /// entry is reopened and read back.
        /// </summary>
        [Fact]
        public void AnEntryIsSavedWithItsLocationAndGroupAndLoadedAgain()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                string lokacija = Sesija.Novi("Mjesto"), grupa = Sesija.Novi("Grupa"), naziv = Sesija.Novi("Kupac");
                int idLok = Sifra("lokacije", "naziv_lok", lokacija);
                // Both ids are kept to check adresar.id_lokacija and pripadnost_adresara after the
                // save.
                int idGrp = Sifra("grupe_adresara", "naziv_gad", grupa);
                // A logo is a picture under the data directory.
                string logo = Sesija.Novi("logo").Replace(' ', '_') + ".png";
                // An 8×8 blank bitmap is enough to give UcitajSliku a real PNG under
                // SQL.direktorij.
                using (System.Drawing.Bitmap slika = new System.Drawing.Bitmap(8, 8))
                    slika.Save(SQL.direktorij + logo, System.Drawing.Imaging.ImageFormat.Png);
                frmAdresar f = Sesija.Otvori<frmAdresar>("tsmiAdresar");
                f.pbIkona.UcitajSliku(logo);
                f.tbNaziv.Text = naziv;
                f.tbMatBr.Text = "12345";
                f.cbDobavljac.Checked = false;
                // kupac_adr is never touched here, so the later query, which demands kupac_adr,
                // relies on the form's own default for it.
                f.tbLokacija.Text = lokacija;
                // A button clicks only on the tab that shows.
                f.tcAdr.SelectedTab = f.tpAdrDP;
                f.tbDodGrp.Text = grupa;
                Sesija.Kontrola<Button>(f, "btnDodGrp").PerformClick();
                // The answer is registered before Save so the question asked during saving gets
                // Yes; pitanje() is checked as non-null below to prove a question was asked.
                Func<string> pitanje = Sesija.Odgovori(DialogResult.Yes);
                Spremi(f);
                // A successful save disposes the form, so waiting for that marks the end of the
                // write.
                Sesija.Cekaj(() => f.IsDisposed);
                Assert.NotNull(pitanje());

                // One query checks name, number, both flags and the location together; if no row
                // matches, the (int) cast of a null result throws and the test fails here.
                int id = (int)Sesija.Procitaj("SELECT id_adresar FROM public.adresar WHERE naziv_adr = @p0 AND mat_broj_adr = '12345' AND kupac_adr AND NOT dobavljac_adr AND id_lokacija = @p1", naziv, idLok);
                // count(*) comes back as a long, hence 1L.
                Assert.Equal(1L, Sesija.Procitaj("SELECT count(*) FROM public.pripadnost_adresara WHERE id_adresar = @p0 AND id_grupa_adr = @p1", id, idGrp));
                // The logo must be in datoteke.datoteke under the same file name and have a
                // non-null lo_id.
                Assert.Equal(logo, Sesija.Procitaj("SELECT d.naziv_dat FROM public.adresar a JOIN datoteke.slike s ON s.id_slika = a.ikona_adr"
                    + " JOIN datoteke.datoteke d USING (id_datoteka) WHERE a.id_adresar = @p0 AND d.lo_id IS NOT NULL", id));
                // Without the local copy the logo comes from the server.
                System.IO.File.Delete(SQL.direktorij + logo);

                // Opened again as the list opens it: the program unos_adresar with its id.
                LinkoviPrograma.OtvoriLink("unos_adresar", Sesija.Glavni(), id.ToString());
                // Nadji matches on tbNaziv, so this returns only after the reopened form has
                // loaded the entry.
                f = Nadji(naziv);
                try
                {
                    // The location's name is looked up in its memory table, which the program
                    // may be reading again.
                    Sesija.Cekaj(() => f.tbLokacija.Text == lokacija);
                    Assert.Equal(lokacija, f.tbLokacija.Text);
                    Assert.False(f.cbDobavljac.Checked);
                    Assert.NotNull(f.pbIkona.Image);
                    // Groups load into dgvGrupe separately, so the row count is awaited before its
                    // cell is read.
                    Sesija.Cekaj(() => f.dgvGrupe.Rows.Count == 1);
                    Assert.Equal(grupa, f.dgvGrupe.Rows[0].Cells["naziv_grupe"].Value);
                }
                finally
                {
                    Sesija.Zatvori(f);
                    // The reopened form may have written the logo back locally, so it is deleted
                    // again.
                    System.IO.File.Delete(SQL.direktorij + logo);
                }
            });
        }

        // frmAdresar's own check: a name under three characters shows the error on the first
        // tab and nothing is written.
        [Fact]
        public void ATooShortNameIsRefused()
        {
            Sesija.UI(() =>
            {
                frmAdresar f = Sesija.Otvori<frmAdresar>("tsmiAdresar");
                try
                {
                    f.tcAdr.SelectedTab = f.tpAdrDP;
                    // Two characters, one short of the three the check requires.
                    f.tbNaziv.Text = "ab";
                    Spremi(f);
                    Assert.Equal(Resource.prekratakNaziv, Sesija.Kontrola<ErrorProvider>(f, "error").GetError(f.tbNaziv));
                    // The check switches back to tpAdrOP although tpAdrDP was selected above.
                    Assert.Same(f.tpAdrOP, f.tcAdr.SelectedTab);
                    // No adresar row with that name proves nothing was written.
                    Assert.Equal(0L, Sesija.Procitaj("SELECT count(*) FROM public.adresar WHERE naziv_adr = 'ab'"));
                }
                finally
                {
                    Sesija.Zatvori(f);
                }
            });
        }

        // public.spremi_adresar: a write read before the row's last change is refused (updt 0)
        // unless forced; the groups are replaced only when the form says they changed.
        [Fact]
        public void TheWriteFunctionKeepsTheLastChangeAndTheGroups()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                int g1 = Sifra("grupe_adresara", "naziv_gad", Sesija.Novi("G")), g2 = Sifra("grupe_adresara", "naziv_gad", Sesija.Novi("G"));
                // {0} becomes id for a new row or updt for an existing one. @p0 is the id, @p1 the
                // name, @p2 the groups-changed flag, @p3 the group list, @p4 the time the row was
                // read and @p5 the force flag.
                string upit = "SELECT {0} FROM public.spremi_adresar(@p0, NULL, @p1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,"
                    + " true, true, false, false, NULL, NULL, @p2, 1, @p3::oidvector, @p4, @p5)";
                // A null id sends DBNull and selects the id column, otherwise updt. The group goes
                // as text for the oidvector cast, and @p4 is typed timestamptz so a null time
                // still has a type.
                Func<object, string, bool, int, object, bool, object> spremi = (id, naziv, promjena, grupa, vrijeme, sila) =>
                    Sesija.Procitaj(string.Format(upit, id == null ? "id" : "updt"), id ?? DBNull.Value, naziv, promjena, grupa.ToString(),
                        new NpgsqlParameter("p4", NpgsqlDbType.TimestampTz) { Value = vrijeme ?? DBNull.Value }, sila);
                // Gives the entry's group ids as a comma list, or null when it has none.
                Func<int, object> grupe = id => Sesija.Procitaj("SELECT string_agg(id_grupa_adr::text, ',') FROM public.pripadnost_adresara WHERE id_adresar = @p0", id);

                int novi = (int)spremi(null, Sesija.Novi("Adresa"), true, g1, null, false);
                Assert.Equal(g1.ToString(), grupe(novi));
                DateTime procitano = (DateTime)Sesija.Procitaj("SELECT vrijemezp FROM public.adresar WHERE id_adresar = @p0", novi);
                // The row is read at procitano and written with that same time, so updt is 1; with
                // the changed flag false, g1 stays even though g2 is passed.
                Assert.Equal(1, spremi(novi, "prvo", false, g2, procitano, false));
                Assert.Equal(g1.ToString(), grupe(novi));
                // The same procitano is now older than the change just written, so the write is
                // refused with 0: the name stays "prvo" and the groups stay g1.
                Assert.Equal(0, spremi(novi, "drugo", true, g2, procitano, false));
                Assert.Equal("prvo", Sesija.Procitaj("SELECT naziv_adr FROM public.adresar WHERE id_adresar = @p0", novi));
                Assert.Equal(g1.ToString(), grupe(novi));
                // Forcing the same stale write goes through, and with the flag true the groups
                // become g2.
                Assert.Equal(1, spremi(novi, "drugo", true, g2, procitano, true));
                Assert.Equal(g2.ToString(), grupe(novi));
            });
        }

        [Fact]
        public void TheListNarrowsByItsFiltersAndOpensAnEntry()
        {
            Sesija.UI(() =>
            {
                Sesija.Glavni();
                // A quote in the name goes through the form's literal.
                string ime = Sesija.Novi("O'Hara");
                int grupa = Sifra("grupe_adresara", "naziv_gad", Sesija.Novi("Grupa"));
                // Two entries share the name and differ in their number ('111' and '222') and
                // flags; the first is written with the group, the second with none.
                Sesija.Procitaj("SELECT id FROM public.spremi_adresar(NULL, NULL, @p0, NULL, '111', NULL, NULL, NULL, NULL, NULL, NULL, NULL,"
                    + " true, true, false, false, NULL, NULL, true, 1, @p1::oidvector, NULL, false)", ime + " kupac", grupa.ToString());
                Sesija.Procitaj("SELECT id FROM public.spremi_adresar(NULL, NULL, @p0, NULL, '222', NULL, NULL, NULL, NULL, NULL, NULL, NULL,"
                    + " true, false, false, true, NULL, NULL, false, 0, NULL, NULL, false)", ime + " dobavljac");
                // The group is read again so the list's group combo can offer it.
                MemoryTableObjects.RefreshTable("grupe_adresara", RefreshTableType.Whenever);

                frmPopisAdresar f = Sesija.Otvori<frmPopisAdresar>("tsmiPopisAdresara");
                try
                {
                    DataGridView dgv = f.CTRdgvData;
                    // Sorting makes the check independent of grid order, so " dobavljac" comes
                    // before " kupac".
                    Func<string[]> nazivi = () => dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["naziv_adr"].Value).OrderBy(x => x).ToArray();
                    Action<string[]> vidi = ocekivano =>
                    {
                        // Waiting first lets the grid refresh; the Assert then reports the actual
                        // list if the wait ran out.
                        Sesija.Cekaj(() => nazivi().SequenceEqual(ocekivano));
                        Assert.Equal(ocekivano, nazivi());
                    };
                    // The filters keep their state from the last time the list was open.
                    foreach (string filter in new[] { "cbKupac", "cbDobava", "cbAktivan", "cbPG" })
                        Sesija.Kontrola<CheckBox>(f, filter).Checked = false;
                    Sesija.Kontrola<TextBox>(f, "tbNaziv").Text = ime;
                    vidi(new[] { ime + " dobavljac", ime + " kupac" });
                    Sesija.Kontrola<CheckBox>(f, "cbDobava").Checked = true;
                    Sesija.Kontrola<RadioButton>(f, "rbDobDa").Checked = true;
                    vidi(new[] { ime + " dobavljac" });
                    Sesija.Kontrola<RadioButton>(f, "rbDobNe").Checked = true;
                    vidi(new[] { ime + " kupac" });
                    Sesija.Kontrola<CheckBox>(f, "cbDobava").Checked = false;
                    // "22" occurs only in '222', so only the supplier entry matches the number
                    // filter.
                    Sesija.Kontrola<TextBox>(f, "tbMatBr").Text = "22";
                    vidi(new[] { ime + " dobavljac" });
                    Sesija.Kontrola<TextBox>(f, "tbMatBr").Text = string.Empty;
                    Sesija.Kontrola<CheckBox>(f, "cbAktivan").Checked = true;
                    Sesija.Kontrola<RadioButton>(f, "rbASNe").Checked = true;
                    // Neither entry matches the inactive filter, so the list is empty.
                    vidi(new string[0]);
                    Sesija.Kontrola<CheckBox>(f, "cbAktivan").Checked = false;
                    // The combo fills asynchronously; SelectedValue can only be set once it has
                    // items.
                    Sesija.Cekaj(() => f.CTRcbGrupe.Items.Count > 0);
                    f.CTRcbGrupe.SelectedValue = grupa;
                    f.CTRcbPG.Checked = true;
                    vidi(new[] { ime + " kupac" });

                    // A double click on the row opens it through unos_adresar.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                    Sesija.Zatvori(Nadji(ime + " kupac"));
                }
                finally
                {
                    f.Close();
                }
            });
        }
    }
}
