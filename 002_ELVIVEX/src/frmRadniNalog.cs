/*
 * Edits one work order, which is new when it has no id and existing otherwise. Header fields sit
 * on the first tab; the processing and material tabs are taken from the podaciRN control.
 * LoadUpData must run before the form loads, because the Load handler uses the stored id to choose
 * between an empty form and one filled from the database. Edits set the izmjena flags, which the
 * closing handler checks before discarding. SpremiSve validates, optionally confirms, writes
 * through SQL.SpremiRadniNalog, optionally prints or opens the closing link, then closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    public partial class frmRadniNalog : Form, IOtvaranjeForme, ISpremiPromjene, IDetectChange
    {
        /// <summary>
        /// Set by header edits and DataChanged. Cleared after load, after a successful save and by
        /// DataFinishedLoading.
        /// </summary>
        private bool izmjena;
        /// <summary>
        /// Set only by DataChanged. Together with izmjena it decides whether closing asks before
        /// discarding.
        /// </summary>
        internal bool izmjena_detalja;
        /// <summary>
        /// Null or empty means a new order. SpremiSve passes it by ref, so saving a new order fills
        /// it in.
        /// </summary>
        private string id_radnog_naloga;
        /// <summary>
        /// Neither this nor id_datoteka is assigned in this class. PrintajRadniNalog passes both to
        /// SQL.Datoteka to locate the stored file.
        /// </summary>
        internal DateTime zadnja_izmjena;
        internal string id_datoteka;
        /// <summary>
        /// Set only by the two menu items. SpremiSve clears it on every path inside its try, so it
        /// lasts for one save attempt.
        /// </summary>
        private bool izdaj_racun;

        private frmMain main;
        /// <summary>
        /// Chooses the ";1" or ";0" suffix sent with the closing link. It matters only when
        /// izdaj_racun is set.
        /// </summary>
        private bool zatvori_rn;

        public frmRadniNalog()
        {
            InitializeComponent();
            Icon = SQL.LoadSystemIcon("work_order_ico");

            // REDOSLIJED DODAVANJA TABOVA A VAŽAN

            tcRN.TabPages.Add(podaciRN.tpObrade);
            tcRN.TabPages.Add(podaciRN.tpMaterijal);
            tcRN.TabPages.Remove(tpDetalji);
        }

        #region INIIT STUFF

        // BIND
        public void LoadUpData(string ajdi)
        {
            // Only stores state; data is read later in the Load handler.
            id_radnog_naloga = ajdi;
            main = BazenObjekata.GetMainForm(this);
        }

        // INIT
        private void Init()
        {
            SQL.RefreshAdresar(RefreshTableType.Whenever);
            SQL.RefreshRadnike(RefreshTableType.Whenever);
            BazenObjekata.FormatirajProzor(this);
        }

        // FILL DATA
        private void FillData()
        {
            // edit and new
            if (string.IsNullOrEmpty(id_radnog_naloga))
            {
                // For a new order, podaciRN starts empty and the header keeps the defaults set in
                // Load.
                podaciRN.InitEmpty(this);
                return;
            }
            DataTable radniNalog = BazenObjekata.NewDataTable();
            DataTable materijali = BazenObjekata.NewDataTable();
            DataTable obrade = BazenObjekata.NewDataTable();
            // One call fills the header, material and processing tables; the header uses only the
            // first row.
            SQL.DohvatiDetaljeRadnogNaloga(id_radnog_naloga, radniNalog, materijali, obrade);
            StrukturaTable.PopuniMaterijaleObrada(materijali, obrade);

            // ispuni podatke
            PuniPodatkeForma.ProcitajPodatkeInfoRadnogNaloga(this, radniNalog.Rows[0], null);
            podaciRN.Init(materijali, obrade, this);
        }

        #endregion

        #region NOVI RADNI NALOG

        // SPREMI ONLY
        private void registrirajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave_Click(null, null);
        }

        // SPREMI
        private void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        // POSALJI ODVOJENO
        public void SpremiSve(bool prompt)
        {
            // A disabled save button blocks every entry point, including the menu items. In that
            // case izdaj_racun is left as it was set.
            if (!btnSave.Enabled) return;

            try
            {
                #region navedeni ali ne provjeravani uslovi (??)
                // Each failed check returns early and clears izdaj_racun, so a later plain save
                // does not open the closing link.
                if (dtpDatum.Value == null)
                {
                    dtpDatum.Fokusiraj();
                    izdaj_racun = false;
                    return;
                }
                // A missing customer is rejected unless the setting allows invoices to end
                // customers.
                if (tbTereti.VrijednostKontrole() == DBNull.Value && !SQL.DozvolaIzradeRacunaKrajnjimKupcima)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.kupNijePrep, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbTereti.Fokusiraj();
                    izdaj_racun = false;
                    return;
                }
                #endregion

                // radni nalog mora imati barem jednu obradu
                if (podaciRN.obrade.Rows.Count == 0)
                {
                    BazenObjekata.MessageBoxShow(this, Resource.radniNalogNemaObradu, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    izdaj_racun = false;
                    return;
                }

                // Records whether the database write succeeded; only then does the form close.
                bool ispunjeno = false;
                if (string.IsNullOrEmpty(id_radnog_naloga))
                {
                    // Asks only when prompt is true and the new-order setting requests it.
                    // Declining aborts without saving.
                    if (prompt && SQL.postavkePrograma.potNew)
                    {
                        DialogResult dr = BazenObjekata.MessageBoxShow(this, Resource.dodajRadniNalog, Resource.naslovRadniNalog, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr != DialogResult.Yes)
                        {
                            izdaj_racun = false;
                            return;
                        }
                    }

                    // For a new order, only a positive result counts. Zero and negative both show
                    // the generic error.
                    if (SQL.SpremiRadniNalog(ref id_radnog_naloga, this) > 0)
                    {
                        ispunjeno = true;
                    }
                    else
                    {
                        BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (prompt && SQL.postavkePrograma.potUpdt)
                    {
                        DialogResult dr = BazenObjekata.MessageBoxShow(this, Resource.updateRadniNalog, Resource.naslovRadniNalog, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr != DialogResult.Yes)
                        {
                            izdaj_racun = false;
                            return;
                        }
                    }

                    // For an existing order, 0 shows the separate vrijemeZPNeOdgovara message,
                    // while negative values show the generic error.
                    int result = SQL.SpremiRadniNalog(ref id_radnog_naloga, this);
                    if (result > 0)
                    {
                        ispunjeno = true;
                    }
                    else if (result == 0)
                    {
                        BazenObjekata.MessageBoxShow(this, Resource.vrijemeZPNeOdgovara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.parametriNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                if (ispunjeno)
                {
                    // Cleared before Close so the closing handler does not ask about unsaved
                    // changes.
                    izmjena = izmjena_detalja = false;
                    // The saved order is created with print mode 1, while the print menu uses mode
                    // 4.
                    if (cbPrint.Checked) StvoriRadniNalog(id_radnog_naloga, 1);
                    // izdaj racun
                    string zatvori = ";" + 0;
                    // For example, "save and close" on order 15 sends "15;1", and "save and
                    // invoice" sends "15;0".
                    if (zatvori_rn) zatvori = ";" + 1;

                    // Uses the id after saving, so a new order already carries its database id.
                    if (izdaj_racun) LinkoviPrograma.OtvoriLink("zatvori_jednostavni_radni_nalog", main, id_radnog_naloga + zatvori);
                    this.Close();
                }
                // Runs after Close and after a failed write alike, so the flag never carries into
                // the next save.
                izdaj_racun = false;
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                // Errors are logged, not shown, and the form stays open.
                izdaj_racun = false;
            }
        }

        #endregion

        #region PRINT I EMAIL

        // STVORI RN
        private void StvoriRadniNalog(string idrn, int print)
        {
            SQL.StvoriDatoteku(this, idrn, "radni_nalog", string.Empty, print);
        }

        // PRINTAJ RN
        private void PrintajRadniNalog(string idrn)
        {
            // With a stored file id, the existing file is printed if found; otherwise the document
            // is regenerated.
            if (!string.IsNullOrEmpty(id_datoteka))
            {
                int result;
                string putanja = SQL.Datoteka(id_datoteka, zadnja_izmjena, out result);

                // Regenerates when the path is only the base directory, the file is missing there,
                // or the lookup result is negative.
                if (putanja == SQL.direktorij || !File.Exists(SQL.direktorij + putanja) || result < 0)
                {
                    StvoriRadniNalog(idrn, 4);
                    return;
                }
                else
                {
                    SQL.PrintajDatoteku(this, putanja);
                    return;
                }
            }
            // Without a stored file id, the document is created from the order id.
            if (!string.IsNullOrEmpty(idrn))
            {
                StvoriRadniNalog(idrn, 4);
            }
        }

        #endregion

        // FORM INIT STUFF
        private void frmRadniNalog_Load(object sender, EventArgs e)
        {
            // Set before FillData, so an existing order overwrites them, while a new one keeps
            // today and one month ahead.
            dtpDatum.Value = DateTime.Today;
            dtpRokIzNP.Value = DateTime.Today.AddMonths(1);

            Init();
            FillData();
            // Filling controls fires TextChanged handlers that set izmjena, so both flags are
            // reset afterwards.
            izmjena = izmjena_detalja = false;
        }

        // FORM CLOSING
        private void frmRadniNalog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when saving is possible and something changed; with save disabled, the
            // form closes silently.
            if (btnSave.Enabled && (izmjena || izmjena_detalja))
            {
                // A true result returns before resources are released, leaving the close decision
                // to the helper and e.
                if (BazenObjekata.PromptZaUgasitiProzor(this, e)) return;
            }
            BazenObjekata.OslobodiResurse(this);
        }

        #region CONTROLS

        // IZMJENA CHANGED
        private void IzmjenaChanged(object sender, EventArgs e)
        {
            // Shared by the customer, name, worker and comment fields.
            izmjena = true;
        }

        // CB ROK IZ NP
        private void cbRokIzNP_CheckedChanged(object sender, EventArgs e)
        {
            // The deadline picker is shown only while the box is checked.
            dtpRokIzNP.Visible = cbRokIzNP.Checked;
        }

        // CB AUTOMATSKI NAZIV RN
        private void cbAutNRN_CheckedChanged(object sender, EventArgs e)
        {
            // The manual name box is visible only when automatic naming is off. Toggling counts as
            // a change.
            tbNazivRN.Visible = !cbAutNRN.Checked;
            izmjena = true;
        }

        // MENI ISPIRINTAJ RN
        private void isprintajRadniNalogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing needs a saved order; for a new order nothing happens.
            if (!string.IsNullOrEmpty(id_radnog_naloga))
            {
                PrintajRadniNalog(id_radnog_naloga);
            }
        }

        // MENI SPREMI I ZATVORI RN
        private void spremiIZatvoriRadniNalogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both menu items go through the Save button path, so confirmation settings still
            // apply. They differ only in zatvori_rn.
            izdaj_racun = true;
            zatvori_rn = true;
            btnSave_Click(null, null);
        }

        // MENI SPREMI I IZDAJ RACUN
        private void updateInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves, then opens the closing link with suffix ";0".
            izdaj_racun = true;
            zatvori_rn = false;
            btnSave_Click(null, null);
        }
        #endregion

        #region SAVE CHANGES & DETECT CHANGES
        /// <summary>
        /// Clears only izmjena; izmjena_detalja keeps its value.
        /// </summary>
        public void DataFinishedLoading()
        {
            izmjena = false;
        }

        /// <summary>
        /// Marks both flags, so closing will ask before discarding.
        /// </summary>
        public void DataChanged()
        {
            izmjena = true;
            izmjena_detalja = true;
        }

        /// <summary>
        /// Reports izmjena only; detail changes tracked in izmjena_detalja alone are not included.
        /// </summary>
        public bool IsDataChanged()
        {
            return izmjena;
        }
        #endregion
    }
}
