using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ELVIVEX;
using Xunit;

namespace Tests
{
    // The trial start as Program.Main joins it, against the database that CI loads
    // (002_ELVIVEX/sql, baza.sh) on the server named by the setting ELVIVEX_PG_SERVER.
    public class StartTests
    {
        [Fact]
        public void TrialLoginReachesTheDatabase()
        {
            DateTime vrijeme_servera = DateTime.MinValue;
            Assert.True(Sesija.TrialLogin("test_password", ref vrijeme_servera));
            Assert.True(SQL.useWrite);
            Assert.InRange(vrijeme_servera, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            DateTime vrijeme_servera = DateTime.MinValue;
            Assert.False(Sesija.TrialLogin("wrong_password", ref vrijeme_servera));
            Assert.False(SQL.useWrite);
            Assert.Equal(DateTime.MinValue, vrijeme_servera);
        }

        // Rights as the database gives them, less one that the trial user holds.
        class PravaBez : Collection<string>
        {
            readonly string bez;
            public PravaBez(string bez) { this.bez = bez; }
            protected override void InsertItem(int index, string item)
            {
                if (item != bez)
                    base.InsertItem(index, item);
            }
        }

        [Fact]
        public void MainWindowShowsTheMenuItemsTheRightsAllow()
        {
            Sesija.UI(() =>
            {
                DateTime vrijeme_servera = DateTime.Now;
                Assert.True(Sesija.TrialLogin("test_password", ref vrijeme_servera));
                SQL.pravaPristupa = new PravaBez("administracija");
                // A fresh cache each run, as Program.Main clears it when the saved version differs.
                SQLiteCache.ClearCache();
                SQLiteCache.InitCache(vrijeme_servera);

                frmWait waitForm = new frmWait();
                waitForm.Show();
                frmWait cekanje = waitForm;
                frmMain main = new frmMain(ref waitForm);
                try
                {
                    main.Show();
                    MenuStrip msMain = main.MainMenuStrip;
                    Sesija.Cekaj(() => msMain.Enabled);
                    Assert.True(msMain.Enabled);
                    Assert.True(cekanje.IsDisposed);

                    // Items in a closed dropdown report Visible false; Available is the set visibility.
                    DataTable linkovi = SQL.podaciDS.Tables["interni_linkovi"];
                    int provjereno = 0;
                    foreach (ToolStripMenuItem mi in Sesija.Stavke(msMain.Items))
                    {
                        DataRow row = linkovi.Rows.Find(mi.Name);
                        string funkcija = row == null ? string.Empty : row["funkcija_link"].ToString();
                        if (funkcija.Length == 0)
                            continue;
                        Assert.True(LinkoviPrograma.ProvjeriPotrebnaPrava(funkcija) == mi.Available, mi.Name);
                        provjereno++;
                    }
                    Assert.Equal(31, provjereno);
                    // The right taken away hides the administration items, the others stay.
                    Assert.True(Sesija.Stavke(msMain.Items).Single(mi => mi.Name == "tsmiPonuda").Available);
                    Assert.False(Sesija.Stavke(msMain.Items).Single(mi => mi.Name == "tsmiPostavkeKorisnika").Available);
                }
                finally
                {
                    SQL.postavkePrograma.askEnd = false;
                    main.Close();
                    main.Dispose();
                    // The program ends with its main window; here the session's window goes on,
                    // so this one's change-tracking loop sleeps for good.
                    Sesija.Uspavaj(SQL.alarm);
                }
            });
        }
    }
}
