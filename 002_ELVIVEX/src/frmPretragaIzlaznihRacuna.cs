/*
 * Implements a search window for outgoing invoices. The user sets filters for open or closed
 * state, name and customer text, date bounds, the two type checkboxes and cancellation status. The
 * fetch button copies these into nine reused Npgsql parameters and passes them to the
 * racuni.dohvati_izlazne_racune call. Init runs on Load; it builds those parameters and subscribes
 * a handler that marks matching rows closed or cancelled when SQL.alarm reports a change, and
 * FormClosing removes that handler. A context menu on the grid and the options button opens,
 * closes or cancels the selected invoices, showing only the actions the selection allows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Npgsql;
using System.Reflection;
using Microsoft.Win32;
using ELVIVEX.Prijevodi;



namespace ELVIVEX
{
    public class frmPretragaIzlaznihRacuna : Form
    {

        /// <summary>
        /// Set in Init and passed to LinkoviPrograma.OtvoriLink when opening invoices; it stays
        /// null until the Load handler has run.
        /// </summary>
        private frmMain main = null;
        /// <summary>
        /// The same nine objects serve every fetch, and only their Value fields are overwritten per
        /// click. Refreshes therefore send them without rebuilding anything.
        /// </summary>
        NpgsqlParameter[] pg_param;
        /// <summary>
        /// Kept in a field so FormClosing can remove exactly the instance that was added. A newly
        /// written anonymous delegate would not match, and the subscription would stay.
        /// </summary>
        private Alarm.AlarmRacunEventHandler racun_changed;

        private IContainer components = null;
        private ELVIVEX.Kontrole.SortableDataGridView sdgvR;
        private DataGridViewColumn id_radni_nalog;
        private DataGridViewColumn stanje;
        private DataGridViewColumn id_kupac;
        private DataGridViewColumn kupac;
        private DataGridViewColumn datum_racuna;
        private DataGridViewColumn otvoren;
        private DataGridViewColumn naziv_racuna;
        private ContextMenuStrip cmsR;
        private ToolStripMenuItem otvoriToolStripMenuItem;
        private Button btnOpcije;
        private ToolStripMenuItem zatvoriToolStripMenuItem;
        private DataGridViewColumn id_racun;
        private Label label2;
        private TextBox tbNaziv;
        private TextBox tbKlijent;
        private Label label3;
        private ELVIVEX.Kontrole.elvivexDate dtpPoslije;
        private ELVIVEX.Kontrole.elvivexDate dtpPrije;
        private DataGridViewColumn iznos_racuna;
        private ELVIVEX.Kontrole.elvivexButton btnDohvati;
        private DataGridViewColumn poslovnica_id;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrije;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPoslije;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbZatvoren;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbOtvoren;
        private Panel panel1;
        private DataGridViewColumn tip_racuna;
        private DataGridViewColumn naziv_tipa_racuna;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbRacun;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPredracun;
        private ELVIVEX.Kontrole.elvivexGroupBox gbDate;
        private ELVIVEX.Kontrole.elvivexGroupBox gbState;
        private ELVIVEX.Kontrole.elvivexGroupBox gbType;
        private ELVIVEX.Kontrole.elvivexGroupBox gbInfo;
        private DataGridViewColumn storniran;
        private ToolStripMenuItem cancelInvoiceToolStripMenuItem;
        private ELVIVEX.Kontrole.elvivexGroupBox gbStorno;
        private ELVIVEX.Kontrole.elvivexRadioButton rbStNe;
        private ELVIVEX.Kontrole.elvivexRadioButton rbStDa;
        private ELVIVEX.Kontrole.elvivexRadioButton rbStAll;

        public frmPretragaIzlaznihRacuna()
        {
            InitializeComponent();
            Icon = SQL.LoadSystemIcon("search_invoice");
        }

        private void Init()
        {
            // Types and names are fixed once here, and btnDohvati_Click fills the values. The
            // names must match the placeholders in the query text passed to LoadUpOnThread.
            pg_param = new NpgsqlParameter[9];
            for (int i = 0; i < pg_param.Length; i++) pg_param[i] = new NpgsqlParameter();
            pg_param[0].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[0].ParameterName = "@otvoren";
            pg_param[1].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[1].ParameterName = "@zavrsen";
            pg_param[2].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[2].ParameterName = "@naziv";
            pg_param[3].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[3].ParameterName = "@kupac";
            pg_param[4].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
            pg_param[4].ParameterName = "@prije";
            pg_param[5].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
            pg_param[5].ParameterName = "@poslije";
            pg_param[6].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[6].ParameterName = "@racun";
            pg_param[7].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[7].ParameterName = "@predracun";
            pg_param[8].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[8].ParameterName = "@storniran";
            main = BazenObjekata.GetMainForm(this);

            // A row matches only when both its id_racun and poslovnica_id cell texts equal the
            // event arguments. Only the first match is updated because of the break. Statuses
            // other than Closed and Canceled leave the grid untouched.
            racun_changed = delegate(string rn_ajdi, string posl, StatusRacuna status)
            {
                BazenObjekata.ProvjeraBeginInvoke(this, new MethodInvoker(delegate
                {
                    if (status == StatusRacuna.Closed)
                    {
                        for (int i = 0; i < sdgvR.dgvSDGV.Rows.Count; i++)
                            if (sdgvR.dgvSDGV.Rows[i].Cells["id_racun"].Value.ToString() == rn_ajdi && sdgvR.dgvSDGV.Rows[i].Cells["poslovnica_id"].Value.ToString() == posl)
                            {
                                sdgvR.dgvSDGV.Rows[i].Cells["otvoren"].Value = false;
                                sdgvR.dgvSDGV.Rows[i].Cells["stanje"].Value = Resource.zatvorenRacun;
                                break;
                            }
                    }
                    else if (status == StatusRacuna.Canceled)
                    {
                        for (int i = 0; i < sdgvR.dgvSDGV.Rows.Count; i++)
                            if (sdgvR.dgvSDGV.Rows[i].Cells["id_racun"].Value.ToString() == rn_ajdi && sdgvR.dgvSDGV.Rows[i].Cells["poslovnica_id"].Value.ToString() == posl)
                            {
                                sdgvR.dgvSDGV.Rows[i].Cells["storniran"].Value = true;
                                sdgvR.dgvSDGV.Rows[i].Cells["stanje"].Value = Resource.statusRacunaStorniran;
                                break;
                            }
                    }
                }));
            };
            // Subscribed only after the delegate exists, and only once per form, since Init runs
            // from the Load handler.
            SQL.alarm.RacunChanged += racun_changed;

            BazenObjekata.FormatirajProzor(this);
        }

        private void btnDohvati_Click(object sender, EventArgs e)
        {
            try
            {
                pg_param[0].Value = cbOtvoren.Checked;
                pg_param[1].Value = cbZatvoren.Checked;
                // An empty box sends NULL. Otherwise the text is lowercased and each * becomes the
                // SQL wildcard %, so "Ab*c" is sent as "ab%c".
                pg_param[2].Value = tbNaziv.Text.Length > 0 ? tbNaziv.Text.ToLowerInvariant().Replace('*', '%') : (object)DBNull.Value;
                pg_param[3].Value = tbKlijent.Text.Length > 0 ? tbKlijent.Text.ToLowerInvariant().Replace('*', '%') : (object)DBNull.Value;
                // The checkbox decides, not the picker's visibility. When unchecked, NULL is sent
                // whatever date the picker shows.
                pg_param[4].Value = cbPrije.Checked ? (object)dtpPrije.Value : DBNull.Value;
                pg_param[5].Value = cbPoslije.Checked ? (object)dtpPoslije.Value : DBNull.Value;
                pg_param[6].Value = cbRacun.Checked;
                pg_param[7].Value = cbPredracun.Checked;
                // All sends NULL. Otherwise it sends true when rbStDa is checked and false when
                // rbStNe is.
                pg_param[8].Value = rbStAll.Checked ? DBNull.Value : (object)rbStDa.Checked;
                // The first successful click loads the grid with the query text and filter type.
                // Later clicks pass only the parameters, relying on the grid keeping that query.
                // If the load throws, prviput stays true and the next click loads again.
                if (prviput)
                {
                    sdgvR.LoadUpOnThread(btnDohvati, SQL.postavkePrograma.filterType, @"racuni.dohvati_izlazne_racune(@otvoren,@zavrsen,@naziv,@kupac,@prije,@poslije,@racun,@predracun,@storniran)", pg_param);
                }
                else
                {
                    sdgvR.RefreshDataOnThread(btnDohvati, pg_param);
                }
                sdgvR.Focus();
                prviput = false;
            }
            catch (Exception exc)
            {
                SQL.LogExceptions(exc);
            }
        }

        bool prviput = true;

        private void btnOpcije_Click(object sender, EventArgs e)
        {
            // Opens the same menu the grid uses, anchored at the button's top-left corner, so
            // cmsR_Opening applies its checks here too.
            cmsR.Show(btnOpcije, 0, 0);
        }

        private void cmsR_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // With no selection the menu is not shown at all.
                e.Cancel = sdgvR.dgvSDGV.SelectedRows.Count == 0;
                otvoriToolStripMenuItem.Visible = sdgvR.dgvSDGV.SelectedRows.Count > 0;
                bool visible = false;
                for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
                {
                    // The cell is cast to bool, so the otvoren column must hold a boolean. Close
                    // appears if at least one selected row is open.
                    visible = visible || (bool)sdgvR.dgvSDGV.SelectedRows[i].Cells["otvoren"].Value;
                }
                zatvoriToolStripMenuItem.Visible = visible;
                // Cancelling is offered only for exactly one selected row that is still open and
                // not already cancelled.
                cancelInvoiceToolStripMenuItem.Visible = sdgvR.dgvSDGV.SelectedRows.Count ==1 && (bool)sdgvR.dgvSDGV.SelectedRows[0].Cells["otvoren"].Value && !(bool)sdgvR.dgvSDGV.SelectedRows[0].Cells["storniran"].Value;
            }
            catch (Exception exc)
            {
                SQL.LogExceptions(exc);
            }
        }

        private void cbPrije_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles visibility. The fetch reads cbPrije.Checked to decide whether the date
            // is sent.
            dtpPrije.Visible = cbPrije.Checked;
        }

        private void cbPoslije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPoslije.Visible = cbPoslije.Checked;
        }

        private void otvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected row is opened separately by id_racun alone; the branch id is not
            // passed.
            for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
                LinkoviPrograma.OtvoriLink("unos_izlaznog_racuna", main, sdgvR.dgvSDGV.SelectedRows[i].Cells["id_racun"].Value.ToString());
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
            {
                // Rows already closed are skipped. A row is updated locally only when
                // SQL.ZatvoriRacun returns true, with no refetch; if the alarm event also arrives,
                // it writes the same values.
                if ((bool)sdgvR.dgvSDGV.SelectedRows[i].Cells["otvoren"].Value)
                    if (SQL.ZatvoriRacun(sdgvR.dgvSDGV.SelectedRows[i].Cells["id_racun"].Value.ToString(), sdgvR.dgvSDGV.SelectedRows[i].Cells["poslovnica_id"].Value.ToString()))
                    {
                        sdgvR.dgvSDGV.SelectedRows[i].Cells["otvoren"].Value = false;
                        sdgvR.dgvSDGV.SelectedRows[i].Cells["stanje"].Value = Resource.zatvorenRacun;
                    }

            }
        }

        private void frmPretragaRacunaAS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Must run before the form is released, or the alarm would keep calling into a closed
            // form.
            SQL.alarm.RacunChanged -= racun_changed;
            BazenObjekata.OslobodiResurse(this);
        }

        private void sdgvR_RowDoubleClicked(DataGridViewRow r)
        {
            // Acts on the whole selection, not only the double-clicked row r.
            otvoriToolStripMenuItem_Click(null,null);
        }

        private void frmPretragaRacuna_Load(object sender, EventArgs e)
        {
            Init();
            // The summed column is iznos_racuna, as set by ColumnSumName in InitializeComponent.
            sdgvR.ColumnSumVisible = true;
        }

        private void cancelInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler does not change the row itself. In this file, the grid shows a
                // cancellation only through the RacunChanged handler set up in Init.
                using (frmStorniranjeRacuna cancel_form = new frmStorniranjeRacuna())
                {
                    DataGridViewRow row = sdgvR.dgvSDGV.SelectedRows[0];
                    // Identifies the invoice by id and branch; the third argument is passed as
                    // null.
                    cancel_form.OtvoriRacun(row.Cells["id_racun"].Value.ToString(),row.Cells["poslovnica_id"].Value.ToString(), null);
                    cancel_form.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                SQL.LogExceptions(exc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbStAll, cbOtvoren and cbRacun start checked. The first default search is therefore open
        /// invoices with cbRacun set, whatever their cancellation status. Each grid column's Name
        /// equals its DataPropertyName, and the code looks up cells by those names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPretragaIzlaznihRacuna));
            this.id_radni_nalog = new DataGridViewColumn();
            this.stanje = new DataGridViewColumn();
            this.id_kupac = new DataGridViewColumn();
            this.kupac = new DataGridViewColumn();
            this.datum_racuna = new DataGridViewColumn();
            this.otvoren = new DataGridViewColumn();
            this.cmsR = new ContextMenuStrip(this.components);
            this.otvoriToolStripMenuItem = new ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new ToolStripMenuItem();
            this.cancelInvoiceToolStripMenuItem = new ToolStripMenuItem();
            this.naziv_racuna = new DataGridViewColumn();
            this.id_racun = new DataGridViewColumn();
            this.btnOpcije = new Button();
            this.iznos_racuna = new DataGridViewColumn();
            this.poslovnica_id = new DataGridViewColumn();
            this.panel1 = new Panel();
            this.gbStorno = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.rbStNe = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.rbStDa = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.rbStAll = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.gbInfo = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.tbKlijent = new TextBox();
            this.label3 = new Label();
            this.tbNaziv = new TextBox();
            this.label2 = new Label();
            this.gbState = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbOtvoren = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbZatvoren = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.gbType = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbRacun = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPredracun = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.gbDate = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbPrije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPoslije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dtpPrije = new ELVIVEX.Kontrole.elvivexDate();
            this.dtpPoslije = new ELVIVEX.Kontrole.elvivexDate();
            this.sdgvR = new ELVIVEX.Kontrole.SortableDataGridView();
            this.tip_racuna = new DataGridViewColumn();
            this.naziv_tipa_racuna = new DataGridViewColumn();
            this.storniran = new DataGridViewColumn();
            this.btnDohvati = new ELVIVEX.Kontrole.elvivexButton();
            this.cmsR.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.gbStorno)).BeginInit();
            this.gbStorno.SuspendLayout();
            ((ISupportInitialize)(this.gbInfo)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((ISupportInitialize)(this.gbState)).BeginInit();
            this.gbState.SuspendLayout();
            ((ISupportInitialize)(this.gbType)).BeginInit();
            this.gbType.SuspendLayout();
            ((ISupportInitialize)(this.gbDate)).BeginInit();
            this.gbDate.SuspendLayout();
            ((ISupportInitialize)(this.dtpPrije)).BeginInit();
            ((ISupportInitialize)(this.dtpPoslije)).BeginInit();
            ((ISupportInitialize)(this.sdgvR)).BeginInit();
            ((ISupportInitialize)(this.btnDohvati)).BeginInit();
            this.SuspendLayout();
            // 
            // id_radni_nalog
            // 
            this.id_radni_nalog.DataPropertyName = "id_radni_nalog";
            resources.ApplyResources(this.id_radni_nalog, "id_radni_nalog");
            this.id_radni_nalog.Name = "id_radni_nalog";
            // 
            // stanje
            // 
            this.stanje.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.stanje.DataPropertyName = "stanje";
            resources.ApplyResources(this.stanje, "stanje");
            this.stanje.Name = "stanje";
            // 
            // id_kupac
            // 
            this.id_kupac.DataPropertyName = "id_kupac";
            resources.ApplyResources(this.id_kupac, "id_kupac");
            this.id_kupac.Name = "id_kupac";
            // 
            // kupac
            // 
            this.kupac.DataPropertyName = "kupac";
            resources.ApplyResources(this.kupac, "kupac");
            this.kupac.Name = "kupac";
            // 
            // datum_racuna
            // 
            this.datum_racuna.DataPropertyName = "datum_racuna";
            resources.ApplyResources(this.datum_racuna, "datum_racuna");
            this.datum_racuna.Name = "datum_racuna";
            // 
            // otvoren
            // 
            this.otvoren.DataPropertyName = "otvoren";
            resources.ApplyResources(this.otvoren, "otvoren");
            this.otvoren.Name = "otvoren";
            // 
            // cmsR
            // 
            this.cmsR.AccessibleDescription = null;
            this.cmsR.AccessibleName = null;
            resources.ApplyResources(this.cmsR, "cmsR");
            this.cmsR.BackgroundImage = null;
            this.cmsR.Font = null;
            this.cmsR.Items.AddRange(new ToolStripItem[] {
            this.otvoriToolStripMenuItem,
            this.zatvoriToolStripMenuItem,
            this.cancelInvoiceToolStripMenuItem});
            this.cmsR.Name = "cmsRN";
            this.cmsR.Opening += new CancelEventHandler(this.cmsR_Opening);
            // 
            // otvoriToolStripMenuItem
            // 
            this.otvoriToolStripMenuItem.AccessibleDescription = null;
            this.otvoriToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.otvoriToolStripMenuItem, "otvoriToolStripMenuItem");
            this.otvoriToolStripMenuItem.BackgroundImage = null;
            this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
            this.otvoriToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.otvoriToolStripMenuItem.Click += new EventHandler(this.otvoriToolStripMenuItem_Click);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.AccessibleDescription = null;
            this.zatvoriToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.zatvoriToolStripMenuItem, "zatvoriToolStripMenuItem");
            this.zatvoriToolStripMenuItem.BackgroundImage = null;
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.zatvoriToolStripMenuItem.Click += new EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // cancelInvoiceToolStripMenuItem
            // 
            this.cancelInvoiceToolStripMenuItem.AccessibleDescription = null;
            this.cancelInvoiceToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.cancelInvoiceToolStripMenuItem, "cancelInvoiceToolStripMenuItem");
            this.cancelInvoiceToolStripMenuItem.BackgroundImage = null;
            this.cancelInvoiceToolStripMenuItem.Name = "cancelInvoiceToolStripMenuItem";
            this.cancelInvoiceToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.cancelInvoiceToolStripMenuItem.Click += new EventHandler(this.cancelInvoiceToolStripMenuItem_Click);
            // 
            // naziv_racuna
            // 
            this.naziv_racuna.DataPropertyName = "naziv_racuna";
            resources.ApplyResources(this.naziv_racuna, "naziv_racuna");
            this.naziv_racuna.Name = "naziv_racuna";
            // 
            // id_racun
            // 
            this.id_racun.DataPropertyName = "id_racun";
            resources.ApplyResources(this.id_racun, "id_racun");
            this.id_racun.Name = "id_racun";
            // 
            // btnOpcije
            // 
            this.btnOpcije.AccessibleDescription = null;
            this.btnOpcije.AccessibleName = null;
            resources.ApplyResources(this.btnOpcije, "btnOpcije");
            this.btnOpcije.BackgroundImage = null;
            this.btnOpcije.Font = null;
            this.btnOpcije.Name = "btnOpcije";
            this.btnOpcije.UseVisualStyleBackColor = true;
            this.btnOpcije.Click += new EventHandler(this.btnOpcije_Click);
            // 
            // iznos_racuna
            // 
            this.iznos_racuna.DataPropertyName = "iznos_racuna";
            resources.ApplyResources(this.iznos_racuna, "iznos_racuna");
            this.iznos_racuna.Name = "iznos_racuna";
            // 
            // poslovnica_id
            // 
            this.poslovnica_id.DataPropertyName = "poslovnica_id";
            resources.ApplyResources(this.poslovnica_id, "poslovnica_id");
            this.poslovnica_id.Name = "poslovnica_id";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.gbStorno);
            this.panel1.Controls.Add(this.gbInfo);
            this.panel1.Controls.Add(this.gbState);
            this.panel1.Controls.Add(this.gbType);
            this.panel1.Controls.Add(this.gbDate);
            this.panel1.Controls.Add(this.sdgvR);
            this.panel1.Controls.Add(this.btnDohvati);
            this.panel1.Controls.Add(this.btnOpcije);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // gbStorno
            // 
            this.gbStorno.AccessibleDescription = null;
            this.gbStorno.AccessibleName = null;
            resources.ApplyResources(this.gbStorno, "gbStorno");
            this.gbStorno.BackColor = Color.Transparent;
            this.gbStorno.BackgroundImage = null;
            this.gbStorno.BorderColor = SystemColors.WindowText;
            this.gbStorno.Controls.Add(this.rbStNe);
            this.gbStorno.Controls.Add(this.rbStDa);
            this.gbStorno.Controls.Add(this.rbStAll);
            this.gbStorno.DefaultColor = SystemColors.Control;
            this.gbStorno.Font = null;
            this.gbStorno.MiddleActiveColor = SystemColors.ControlDark;
            this.gbStorno.MiddleInactiveColor = SystemColors.Control;
            this.gbStorno.Name = "gbStorno";
            this.gbStorno.TabStop = false;
            // 
            // rbStNe
            // 
            this.rbStNe.AccessibleDescription = null;
            this.rbStNe.AccessibleName = null;
            resources.ApplyResources(this.rbStNe, "rbStNe");
            this.rbStNe.BackColor = Color.Transparent;
            this.rbStNe.BackgroundImage = null;
            this.rbStNe.CheckedTS = false;
            this.rbStNe.Font = null;
            this.rbStNe.Name = "rbStNe";
            this.rbStNe.SaveWindowProperty = true;
            this.rbStNe.UseVisualStyleBackColor = false;
            // 
            // rbStDa
            // 
            this.rbStDa.AccessibleDescription = null;
            this.rbStDa.AccessibleName = null;
            resources.ApplyResources(this.rbStDa, "rbStDa");
            this.rbStDa.BackColor = Color.Transparent;
            this.rbStDa.BackgroundImage = null;
            this.rbStDa.CheckedTS = false;
            this.rbStDa.Font = null;
            this.rbStDa.Name = "rbStDa";
            this.rbStDa.SaveWindowProperty = true;
            this.rbStDa.UseVisualStyleBackColor = false;
            // 
            // rbStAll
            // 
            this.rbStAll.AccessibleDescription = null;
            this.rbStAll.AccessibleName = null;
            resources.ApplyResources(this.rbStAll, "rbStAll");
            this.rbStAll.BackColor = Color.Transparent;
            this.rbStAll.BackgroundImage = null;
            this.rbStAll.Checked = true;
            this.rbStAll.CheckedTS = true;
            this.rbStAll.Font = null;
            this.rbStAll.Name = "rbStAll";
            this.rbStAll.SaveWindowProperty = true;
            this.rbStAll.TabStop = true;
            this.rbStAll.UseVisualStyleBackColor = false;
            // 
            // gbInfo
            // 
            this.gbInfo.AccessibleDescription = null;
            this.gbInfo.AccessibleName = null;
            resources.ApplyResources(this.gbInfo, "gbInfo");
            this.gbInfo.BackColor = Color.Transparent;
            this.gbInfo.BackgroundImage = null;
            this.gbInfo.BorderColor = SystemColors.WindowText;
            this.gbInfo.Controls.Add(this.tbKlijent);
            this.gbInfo.Controls.Add(this.label3);
            this.gbInfo.Controls.Add(this.tbNaziv);
            this.gbInfo.Controls.Add(this.label2);
            this.gbInfo.DefaultColor = SystemColors.Control;
            this.gbInfo.Font = null;
            this.gbInfo.MiddleActiveColor = SystemColors.ControlDark;
            this.gbInfo.MiddleInactiveColor = SystemColors.Control;
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.TabStop = false;
            // 
            // tbKlijent
            // 
            this.tbKlijent.AccessibleDescription = null;
            this.tbKlijent.AccessibleName = null;
            resources.ApplyResources(this.tbKlijent, "tbKlijent");
            this.tbKlijent.BackgroundImage = null;
            this.tbKlijent.Font = null;
            this.tbKlijent.Name = "tbKlijent";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // tbNaziv
            // 
            this.tbNaziv.AccessibleDescription = null;
            this.tbNaziv.AccessibleName = null;
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.BackgroundImage = null;
            this.tbNaziv.Font = null;
            this.tbNaziv.Name = "tbNaziv";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // gbState
            // 
            this.gbState.AccessibleDescription = null;
            this.gbState.AccessibleName = null;
            resources.ApplyResources(this.gbState, "gbState");
            this.gbState.BackColor = Color.Transparent;
            this.gbState.BackgroundImage = null;
            this.gbState.BorderColor = SystemColors.WindowText;
            this.gbState.Controls.Add(this.cbOtvoren);
            this.gbState.Controls.Add(this.cbZatvoren);
            this.gbState.DefaultColor = SystemColors.Control;
            this.gbState.Font = null;
            this.gbState.MiddleActiveColor = SystemColors.ControlDark;
            this.gbState.MiddleInactiveColor = SystemColors.Control;
            this.gbState.Name = "gbState";
            this.gbState.TabStop = false;
            // 
            // cbOtvoren
            // 
            this.cbOtvoren.AccessibleDescription = null;
            this.cbOtvoren.AccessibleName = null;
            resources.ApplyResources(this.cbOtvoren, "cbOtvoren");
            this.cbOtvoren.BackColor = Color.Transparent;
            this.cbOtvoren.BackgroundImage = null;
            this.cbOtvoren.Checked = true;
            this.cbOtvoren.CheckedTS = true;
            this.cbOtvoren.CheckState = CheckState.Checked;
            this.cbOtvoren.Font = null;
            this.cbOtvoren.Name = "cbOtvoren";
            this.cbOtvoren.SaveWindowProperty = true;
            this.cbOtvoren.UseVisualStyleBackColor = false;
            // 
            // cbZatvoren
            // 
            this.cbZatvoren.AccessibleDescription = null;
            this.cbZatvoren.AccessibleName = null;
            resources.ApplyResources(this.cbZatvoren, "cbZatvoren");
            this.cbZatvoren.BackColor = Color.Transparent;
            this.cbZatvoren.BackgroundImage = null;
            this.cbZatvoren.CheckedTS = false;
            this.cbZatvoren.Font = null;
            this.cbZatvoren.Name = "cbZatvoren";
            this.cbZatvoren.SaveWindowProperty = true;
            this.cbZatvoren.UseVisualStyleBackColor = false;
            // 
            // gbType
            // 
            this.gbType.AccessibleDescription = null;
            this.gbType.AccessibleName = null;
            resources.ApplyResources(this.gbType, "gbType");
            this.gbType.BackColor = Color.Transparent;
            this.gbType.BackgroundImage = null;
            this.gbType.BorderColor = SystemColors.WindowText;
            this.gbType.Controls.Add(this.cbRacun);
            this.gbType.Controls.Add(this.cbPredracun);
            this.gbType.DefaultColor = SystemColors.Control;
            this.gbType.Font = null;
            this.gbType.MiddleActiveColor = SystemColors.ControlDark;
            this.gbType.MiddleInactiveColor = SystemColors.Control;
            this.gbType.Name = "gbType";
            this.gbType.TabStop = false;
            // 
            // cbRacun
            // 
            this.cbRacun.AccessibleDescription = null;
            this.cbRacun.AccessibleName = null;
            resources.ApplyResources(this.cbRacun, "cbRacun");
            this.cbRacun.BackColor = Color.Transparent;
            this.cbRacun.BackgroundImage = null;
            this.cbRacun.Checked = true;
            this.cbRacun.CheckedTS = true;
            this.cbRacun.CheckState = CheckState.Checked;
            this.cbRacun.Font = null;
            this.cbRacun.Name = "cbRacun";
            this.cbRacun.SaveWindowProperty = true;
            this.cbRacun.UseVisualStyleBackColor = false;
            // 
            // cbPredracun
            // 
            this.cbPredracun.AccessibleDescription = null;
            this.cbPredracun.AccessibleName = null;
            resources.ApplyResources(this.cbPredracun, "cbPredracun");
            this.cbPredracun.BackColor = Color.Transparent;
            this.cbPredracun.BackgroundImage = null;
            this.cbPredracun.CheckedTS = false;
            this.cbPredracun.Font = null;
            this.cbPredracun.Name = "cbPredracun";
            this.cbPredracun.SaveWindowProperty = true;
            this.cbPredracun.UseVisualStyleBackColor = false;
            // 
            // gbDate
            // 
            this.gbDate.AccessibleDescription = null;
            this.gbDate.AccessibleName = null;
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.BackColor = Color.Transparent;
            this.gbDate.BackgroundImage = null;
            this.gbDate.BorderColor = SystemColors.WindowText;
            this.gbDate.Controls.Add(this.cbPrije);
            this.gbDate.Controls.Add(this.cbPoslije);
            this.gbDate.Controls.Add(this.dtpPrije);
            this.gbDate.Controls.Add(this.dtpPoslije);
            this.gbDate.DefaultColor = SystemColors.Control;
            this.gbDate.Font = null;
            this.gbDate.MiddleActiveColor = SystemColors.ControlDark;
            this.gbDate.MiddleInactiveColor = SystemColors.Control;
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // cbPrije
            // 
            this.cbPrije.AccessibleDescription = null;
            this.cbPrije.AccessibleName = null;
            resources.ApplyResources(this.cbPrije, "cbPrije");
            this.cbPrije.BackColor = Color.Transparent;
            this.cbPrije.BackgroundImage = null;
            this.cbPrije.CheckedTS = false;
            this.cbPrije.Font = null;
            this.cbPrije.Name = "cbPrije";
            this.cbPrije.UseVisualStyleBackColor = false;
            this.cbPrije.CheckedChanged += new EventHandler(this.cbPrije_CheckedChanged);
            // 
            // cbPoslije
            // 
            this.cbPoslije.AccessibleDescription = null;
            this.cbPoslije.AccessibleName = null;
            resources.ApplyResources(this.cbPoslije, "cbPoslije");
            this.cbPoslije.BackColor = Color.Transparent;
            this.cbPoslije.BackgroundImage = null;
            this.cbPoslije.CheckedTS = false;
            this.cbPoslije.Font = null;
            this.cbPoslije.Name = "cbPoslije";
            this.cbPoslije.UseVisualStyleBackColor = false;
            this.cbPoslije.CheckedChanged += new EventHandler(this.cbPoslije_CheckedChanged);
            // 
            // dtpPrije
            // 
            this.dtpPrije.AccessibleDescription = null;
            this.dtpPrije.AccessibleName = null;
            resources.ApplyResources(this.dtpPrije, "dtpPrije");
            this.dtpPrije.BackColor = Color.Transparent;
            this.dtpPrije.BackgroundImage = null;
            this.dtpPrije.DefaultDateToday = true;
            this.dtpPrije.Font = null;
            this.dtpPrije.Name = "dtpPrije";
            this.dtpPrije.Value = new DateTime(2008, 1, 7, 0, 0, 0, 0);
            // 
            // dtpPoslije
            // 
            this.dtpPoslije.AccessibleDescription = null;
            this.dtpPoslije.AccessibleName = null;
            resources.ApplyResources(this.dtpPoslije, "dtpPoslije");
            this.dtpPoslije.BackColor = Color.Transparent;
            this.dtpPoslije.BackgroundImage = null;
            this.dtpPoslije.DefaultDateToday = true;
            this.dtpPoslije.Font = null;
            this.dtpPoslije.Name = "dtpPoslije";
            this.dtpPoslije.Value = new DateTime(2008, 1, 7, 0, 0, 0, 0);
            // 
            // sdgvR
            // 
            this.sdgvR.AccessibleDescription = null;
            this.sdgvR.AccessibleName = null;
            resources.ApplyResources(this.sdgvR, "sdgvR");
            this.sdgvR.BackgroundImage = null;
            this.sdgvR.Columns = new DataGridViewColumn[] {
            this.id_racun,
            this.poslovnica_id,
            this.id_radni_nalog,
            this.naziv_racuna,
            this.tip_racuna,
            this.naziv_tipa_racuna,
            this.id_kupac,
            this.kupac,
            this.datum_racuna,
            this.iznos_racuna,
            this.otvoren,
            this.stanje,
            this.storniran};
            this.sdgvR.ColumnSumName = "iznos_racuna";
            this.sdgvR.DataGridViewContextMenuStrip = this.cmsR;
            this.sdgvR.Font = null;
            this.sdgvR.MultiSelect = true;
            this.sdgvR.Name = "sdgvR";
            this.sdgvR.RowDoubleClicked += new ELVIVEX.Kontrole.SortableDataGridView.RowDoubleClickedEventHandler(this.sdgvR_RowDoubleClicked);
            // 
            // tip_racuna
            // 
            this.tip_racuna.DataPropertyName = "tip_racuna";
            resources.ApplyResources(this.tip_racuna, "tip_racuna");
            this.tip_racuna.Name = "tip_racuna";
            // 
            // naziv_tipa_racuna
            // 
            this.naziv_tipa_racuna.DataPropertyName = "naziv_tipa_racuna";
            resources.ApplyResources(this.naziv_tipa_racuna, "naziv_tipa_racuna");
            this.naziv_tipa_racuna.Name = "naziv_tipa_racuna";
            // 
            // storniran
            // 
            this.storniran.DataPropertyName = "storniran";
            resources.ApplyResources(this.storniran, "storniran");
            this.storniran.Name = "storniran";
            // 
            // btnDohvati
            // 
            this.btnDohvati.AccessibleDescription = null;
            this.btnDohvati.AccessibleName = null;
            resources.ApplyResources(this.btnDohvati, "btnDohvati");
            this.btnDohvati.BackColor = Color.LightGray;
            this.btnDohvati.BackgroundImage = null;
            this.btnDohvati.Font = null;
            this.btnDohvati.Name = "btnDohvati";
            this.btnDohvati.UseVisualStyleBackColor = false;
            this.btnDohvati.Click += new EventHandler(this.btnDohvati_Click);
            // 
            // frmPretragaIzlaznihRacuna
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Icon = null;
            this.Name = "frmPretragaIzlaznihRacuna";
            this.Load += new EventHandler(this.frmPretragaRacuna_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmPretragaRacunaAS_FormClosing);
            this.cmsR.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.gbStorno)).EndInit();
            this.gbStorno.ResumeLayout(false);
            this.gbStorno.PerformLayout();
            ((ISupportInitialize)(this.gbInfo)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            ((ISupportInitialize)(this.gbState)).EndInit();
            this.gbState.ResumeLayout(false);
            this.gbState.PerformLayout();
            ((ISupportInitialize)(this.gbType)).EndInit();
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            ((ISupportInitialize)(this.gbDate)).EndInit();
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            ((ISupportInitialize)(this.dtpPrije)).EndInit();
            ((ISupportInitialize)(this.dtpPoslije)).EndInit();
            ((ISupportInitialize)(this.sdgvR)).EndInit();
            ((ISupportInitialize)(this.btnDohvati)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
