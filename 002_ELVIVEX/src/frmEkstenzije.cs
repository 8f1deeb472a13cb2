/*
 * Lists the extensions from the shared catalogue table whose aktivna_ekstenzija flag is set,
 * matches each one against the installed list read in LoadUpData, and lets the user install,
 * uninstall, upgrade, activate or deactivate it. LoadUpData must run before Load, because Load
 * reads both tables and the handlers use the main form that LoadUpData fetches. Each grid row
 * keeps its state in cells: stanje is "I", "P" or "N", and upgrade and aktivna are booleans that
 * SelectionChanged turns into button visibility. Installs copy files on a pool thread and post
 * results back through Invoke, and a counter of running installs puts off closing the form until
 * the last one ends.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Threading;

using System.IO;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    partial class frmEkstenzije : Form, IOtvaranjeForme, IProgressBarChange
    {
        /// <summary>
        /// Installed extensions, filled by Ekstenzije.ProcitajEkstenzije. Load looks rows up in it
        /// by naziv_programa, but only when the table has a primary key.
        /// </summary>
        DataTable ekstenzije = BazenObjekata.NewDataTable();

        internal frmEkstenzije()
        {
            InitializeComponent();
            Icon = SQL.LoadSystemIcon("extensions_ico");
        }
        /// <summary>
        /// Fills the installed list and loads the catalogue into SQL.podaciDS only if it is not
        /// already in memory. It also stores the main window, which installs and activation later
        /// change.
        /// </summary>
        public void LoadUpData(string ajdi)
        {
            Ekstenzije.ProcitajEkstenzije(ekstenzije);
            if (!SQL.ekstenzije_u_mem) { SQL.DohvatiEkstenzije(); }
            main = BazenObjekata.GetMainForm(this);
        }

        private void frmEkstenzije_Load(object sender, EventArgs ea)
        {
            // Only catalogue rows marked aktivna_ekstenzija get a grid row; the rest are skipped.
            DataTable dt = SQL.podaciDS.Tables["ekstenzije"];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                if ((bool)r["aktivna_ekstenzija"])
                {
                    // z stays null when the extension is not installed or the installed table has
                    // no primary key, and then the row keeps its not-installed defaults.
                    DataRow z = null;
                    if (ekstenzije.PrimaryKey.Length > 0)
                    {
                        z = ekstenzije.Rows.Find(r["naziv_programa"]);
                    }
                    Image ikona = null;
                    if (r["ikona_ekstenzije"] != DBNull.Value)
                    {
                        ikona = SQL.LoadSystemImage(r["ikona_ekstenzije"]);
                    }
                    string nst = Prijevodi.Resource.statusNijeInstalirano;
                    string name = r["naziv_ekstenzije"].ToString();
                    string id = r["naziv_programa"].ToString();
                    string lokacija = r["install_lokacija"].ToString();
                    string datoteke = r["datoteke_ekstenzije"].ToString();
                    // These are the defaults for an extension that is not installed: state I, an
                    // install action, no upgrade and inactive.
                    string stanje = "I";
                    string akcija = Prijevodi.Resource.btnInstaliraj;
                    bool upgrade = false;
                    bool aktivna = false;
                    string verzija = r["zadnja_verzija"].ToString();
                    string trenutnaVerzija = string.Empty;
                    if (z != null)
                    {
                        trenutnaVerzija = z["verzija"].ToString();
                        // Versions are compared as strings, ignoring case. Catalogue "1.2" against
                        // installed "1.1" gives a positive result, so upgrade is true.
                        upgrade = string.Compare(verzija, trenutnaVerzija, StringComparison.CurrentCultureIgnoreCase) > 0;

                        stanje = "N";
                        akcija = Prijevodi.Resource.btnDeinstaliraj;
                        nst = Prijevodi.Resource.statusInstalirano;
                        aktivna = (bool)z["aktivna"];
                    }
                    // Splitting on the character array breaks at every lone \r or \n, so
                    // "One\r\nTwo" gives three parts with an empty middle one. Any break makes the
                    // short description the first line plus "...", while the opis column keeps the
                    // full text.
                    string[] opis = r["opis_programa"].ToString().Split("\r\n".ToCharArray());
                    string kratki_opis = opis[0];
                    if (opis.Length > 1)
                    {
                        kratki_opis += "...";
                    }
                    // Values must follow the designer column order: ekstenzija, ikona, naziv,
                    // status, kratki_opis, opis, akcija, lokacija, fajlovi, stanje, upgrade,
                    // aktivna. The row gets its values before it is added: Mono selects the first
                    // row added (SelectionChanged) before it fills the values that Add is given.
                    DataGridViewRow red = new DataGridViewRow();
                    red.CreateCells(dgvEkstenzije, new object[]{id, ikona, name, nst, kratki_opis, r["opis_programa"],
                    akcija, lokacija, datoteke, stanje, upgrade, aktivna});
                    dgvEkstenzije.Rows.Add(red);
                }
            }
        }
        /// <summary>
        /// Number of installs still running. It is changed only through Interlocked because workers
        /// decrement it on pool threads.
        /// </summary>
        int broj_instalacija = 0;
        /// <summary>
        /// Main window whose menu and top tool strip panel extensions are loaded into and removed
        /// from.
        /// </summary>
        frmMain main;
        /// <summary>
        /// Set by FormClosing when a close is refused during installs; the worker that brings the
        /// count to zero then closes the form.
        /// </summary>
        bool ugasi_prozor;

        /// <summary>
        /// Marks the row P on the calling thread, then copies and registers the extension on a pool
        /// thread. CellContentClick ignores a row in state P, so the action button can't start the
        /// same row twice.
        /// </summary>
        private void InstalirajEkstenziju(DataGridViewRow r)
        {
            r.Cells["stanje"].Value = "P";
            r.Cells["status"].Value = Prijevodi.Resource.statusInstalacijaUToku;
            Interlocked.Increment(ref broj_instalacija);
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
            {
                try
                {
                    string id = r.Cells["ekstenzija"].Value.ToString();
                    string imePrograma = r.Cells["naziv"].Value.ToString();
                    string lokacija = r.Cells["lokacija"].Value.ToString();
                    string datoteke = r.Cells["fajlovi"].Value.ToString();
                    // fajlovi is a ';'-separated list of paths relative to lokacija. Each file
                    // goes into a folder named after naziv under extensionDirektorij, and '/'
                    // becomes the platform separator only on the target side.
                    string[] datKop = datoteke.Split(new char[] { ';' });
                    bool uspjesno = true;
                    for (int i = 0; i < datKop.Length; i++)
                    {
                        string put = datKop[i].Replace('/', Path.DirectorySeparatorChar);
                        // Because of &&, once a copy fails the remaining files are not copied and
                        // uspjesno stays false. The form itself, which implements
                        // IProgressBarChange, is passed as the third argument.
                        uspjesno = uspjesno && BazenObjekata.KopirajDatoteku(lokacija + datKop[i],
                            LinkoviPrograma.extensionDirektorij + imePrograma + Path.DirectorySeparatorChar + put, this);
                    }
                    string verzija = string.Empty;
                    if (uspjesno)
                    {
                        // The version is read from the copied assembly only after every copy
                        // succeeded, and it is passed to the registration.
                        verzija = LinkoviPrograma.ProcitajVerzijuAssemblija(imePrograma, id);
                    }
                    if (uspjesno && Ekstenzije.DodajEkstenziju(id, imePrograma, verzija))
                    {
                        // The extension is loaded into the main window first. Grid cells are then
                        // changed through Invoke because this code runs on a pool thread.
                        LinkoviPrograma.LoadExtension(main, main.MainMenuStrip, main.tscTop.TopToolStripPanel, id, imePrograma);
                        dgvEkstenzije.Invoke(new MethodInvoker(() =>
                        {
                            r.Cells["stanje"].Value = "N";
                            r.Cells["status"].Value = Prijevodi.Resource.statusInstalirano;
                            r.Cells["akcija"].Value = Prijevodi.Resource.btnDeinstaliraj;
                            r.Cells["aktivna"].Value = true;
                            dgvEkstenzije_SelectionChanged(null, null);
                        }));
                    }
                    else
                    {
                        dgvEkstenzije.Invoke(new MethodInvoker(() =>
                        {
                            r.Cells["stanje"].Value = "I";
                            r.Cells["status"].Value = Prijevodi.Resource.statusNesupjelaInstalacija;
                            r.Cells["akcija"].Value = Prijevodi.Resource.btnInstaliraj;
                            r.Cells["aktivna"].Value = false;
                            dgvEkstenzije_SelectionChanged(null, null);
                        }));
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
                // This runs after the try/catch, so the count drops even when the install threw.
                Interlocked.Decrement(ref broj_instalacija);
                try
                {
                    // If a close was refused while installs ran, the last worker to finish shows
                    // the form and closes it; with the count at zero, FormClosing lets the close
                    // through.
                    if (broj_instalacija == 0 && ugasi_prozor)
                    {

                        Invoke(new MethodInvoker(() =>
                        {
                            Show();
                            Close();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
            });
        }

        #region IProgressBarChange Members

        /// <summary>
        /// Called with a new progress value, possibly from the copy thread. The update is handed to
        /// the progress bar's thread, and any exception is dropped so reporting never interrupts
        /// the caller.
        /// </summary>
        public void ChangeProgressBarValue(int broj)
        {
            try
            {
                BazenObjekata.ProvjeraBeginInvoke(pbStatus, new MethodInvoker(() =>
                {
                    pbStatus.Value = broj;
                }));
            }
            catch (Exception)
            { }
        }

        #endregion

        /// <summary>
        /// Hides the upgrade button and removes the extension's registration, returning whether
        /// that succeeded; callers deal with files and main-window entries.
        /// </summary>
        private bool DeinstalirajEkstenziju(string id)
        {
            btnUpgrade.Visible = false;
            return Ekstenzije.ObrisiEkstenziju(id);
        }

        /// <summary>
        /// Deletes the extension's folder under extensionDirektorij with all its contents, if the
        /// folder exists. Errors are logged, not thrown.
        /// </summary>
        private void ObrisiEkstenziju(string naziv)
        {
            try
            {
                if (Directory.Exists(LinkoviPrograma.extensionDirektorij + naziv))
                {
                    Directory.Delete(LinkoviPrograma.extensionDirektorij + naziv, true);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }

        }

        private void dgvEkstenzije_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 6 is the akcija button column in the designer's column order. Clicks in other
            // columns or on the header row (index -1) are ignored.
            if (e.ColumnIndex != 6) { return; }
            if (e.RowIndex < 0) { return; }
            DataGridViewRow red = dgvEkstenzije.Rows[e.RowIndex];
            if (red.Cells["stanje"].Value.ToString() == "I")
            {
                InstalirajEkstenziju(red);
            }
            else
            {
                if (red.Cells["stanje"].Value.ToString() == "N")
                {
                    // Main-window entries and the folder are removed, and the row reset, only when
                    // the registration was removed.
                    if (DeinstalirajEkstenziju(red.Cells["ekstenzija"].Value.ToString()))
                    {
                        LinkoviPrograma.RemoveExtension(main, main.tscTop.TopToolStripPanel, red.Cells["naziv"].Value.ToString());
                        ObrisiEkstenziju(red.Cells["naziv"].Value.ToString());
                        red.Cells["stanje"].Value = "I";
                        red.Cells["status"].Value = Prijevodi.Resource.statusNijeInstalirano;
                        red.Cells["akcija"].Value = Prijevodi.Resource.btnInstaliraj;
                        red.Cells["aktivna"].Value = false;
                        dgvEkstenzije_SelectionChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Also called with null arguments after any row change, to work out the buttons again from
        /// the selected row's cells.
        /// </summary>
        private void dgvEkstenzije_SelectionChanged(object sender, EventArgs e)
        {
            btnActivate.Visible = btnDeactivate.Visible = false;
            if (dgvEkstenzije.SelectedRows.Count == 0)
            {
                tbOpis.Text = string.Empty;
                btnUpgrade.Visible = false;
                return;
            }
            tbOpis.Text = dgvEkstenzije.SelectedRows[0].Cells["opis"].Value.ToString();
            // Upgrade shows only for an installed row whose upgrade flag is set.
            btnUpgrade.Visible = (bool)dgvEkstenzije.SelectedRows[0].Cells["upgrade"].Value &&
                dgvEkstenzije.SelectedRows[0].Cells["stanje"].Value.ToString() == "N";
            if (dgvEkstenzije.SelectedRows[0].Cells["stanje"].Value.ToString() == "N")
            {
                // For an installed row exactly one of the two buttons shows: Deactivate if aktivna
                // is true, Activate otherwise. In other states both stay hidden from the first
                // line.
                btnActivate.Visible = !(btnDeactivate.Visible = (bool)dgvEkstenzije.SelectedRows[0].Cells["aktivna"].Value);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEkstenzije_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While installs run, the close is cancelled and the form only hidden, so workers can
            // still update the grid; ugasi_prozor tells the last worker to close it.
            if (broj_instalacija > 0)
            {
                e.Cancel = true;
                ugasi_prozor = true;
                Hide();
            }
        }

        /// <summary>
        /// An upgrade is an uninstall followed by a fresh install of the same row. The upgrade flag
        /// is cleared at once, before the background install finishes.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            DataGridViewRow red = dgvEkstenzije.SelectedRows[0];
            DeinstalirajEkstenziju(red.Cells["ekstenzija"].Value.ToString());
            LinkoviPrograma.RemoveExtension(main, main.tscTop.TopToolStripPanel, red.Cells["naziv"].Value.ToString());
            ObrisiEkstenziju(red.Cells["naziv"].Value.ToString());
            InstalirajEkstenziju(red);
            red.Cells["upgrade"].Value = false;
            btnUpgrade.Visible = false;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (dgvEkstenzije.SelectedRows.Count == 0) { return; }
            try
            {
                DataGridViewRow red = dgvEkstenzije.SelectedRows[0];
                // The main window is changed and the row marked active only if the stored active
                // flag was updated.
                if (Ekstenzije.PostaviAktivniStatusEkstenzije(red.Cells["ekstenzija"].Value.ToString(), true))
                {
                    LinkoviPrograma.LoadExtension(main, main.MainMenuStrip, main.tscTop.TopToolStripPanel, red.Cells["ekstenzija"].Value.ToString(), red.Cells["naziv"].Value.ToString());
                    red.Cells["aktivna"].Value = true;
                    dgvEkstenzije_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            if (dgvEkstenzije.SelectedRows.Count == 0) { return; }
            try
            {
                DataGridViewRow red = dgvEkstenzije.SelectedRows[0];
                // The extension is removed from the main window only if the stored flag was
                // cleared. Its files stay in place.
                if (Ekstenzije.PostaviAktivniStatusEkstenzije(red.Cells["ekstenzija"].Value.ToString(), false))
                {
                    LinkoviPrograma.RemoveExtension(main, main.tscTop.TopToolStripPanel, red.Cells["naziv"].Value.ToString());
                    red.Cells["aktivna"].Value = false;
                    dgvEkstenzije_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }
    }
}
