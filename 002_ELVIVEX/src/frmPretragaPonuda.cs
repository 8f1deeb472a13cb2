/*
 * Searches offers and manages them from a sortable grid. Seven Npgsql parameters are built once by
 * LoadUpData, given values from the filter controls on each search, and passed to the grid, which
 * runs the ponude.dohvati_ponude query. A context menu opens, closes or cancels the selected rows,
 * and updates their status and stanje cells only after the SQL call succeeds. At Load the form
 * subscribes to the PonudaChanged alarm, which updates a matching row, and it unsubscribes on
 * closing. LoadUpData must run before the first search, because pg_param is created only there.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
    public partial class frmPretragaPonuda : Form, IOtvaranjeForme
    {
        #region golemi vars
        private ELVIVEX.Kontrole.SortableDataGridView sdgvR;
        private System.Windows.Forms.DataGridViewColumn id_vanjska_narudzba;
        private System.Windows.Forms.DataGridViewColumn stanje;
        private System.Windows.Forms.DataGridViewColumn id_kupac;
        private System.Windows.Forms.DataGridViewColumn kupac;
        private System.Windows.Forms.DataGridViewColumn datum_ponude;
        private System.Windows.Forms.DataGridViewColumn status;
        private System.Windows.Forms.DataGridViewColumn naziv_ponude;
        private System.Windows.Forms.ContextMenuStrip cmsR;
        private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
        private System.Windows.Forms.Button btnOpcije;
        private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
        private System.Windows.Forms.DataGridViewColumn id_ponuda;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.TextBox tbKlijent;
        private System.Windows.Forms.Label label3;
        private elvivexDate dtpPoslije;
        private elvivexDate dtpPrije;
        private System.Windows.Forms.DataGridViewColumn iznos_ponude;
        private ELVIVEX.Kontrole.elvivexButton btnDohvati;
        private System.Windows.Forms.ToolStripMenuItem otkaziToolStripMenuItem;
        internal elvivexCheckBox cbOtkazana;
        internal elvivexCheckBox cbZatvoren;
        internal elvivexCheckBox cbAktivna;
        internal elvivexCheckBox cbPrije;
        internal elvivexCheckBox cbPoslije;
        private Panel panel1;
        private ELVIVEX.Kontrole.elvivexGroupBox gbState;
        private ELVIVEX.Kontrole.elvivexGroupBox gbDate;
        private ELVIVEX.Kontrole.elvivexGroupBox gbInfo;

        /// <summary>
        /// The main form found in Init, passed to LinkoviPrograma.OtvoriLink when offers are
        /// opened.
        /// </summary>
        frmMain main;
        /// <summary>
        /// True until the first search; it selects LoadUpOnThread, which also passes the query
        /// text, over RefreshDataOnThread, which passes only the parameters.
        /// </summary>
        bool prviput = true;
        #endregion


        public frmPretragaPonuda()
        {
            this.InitializeComponent();
            this.Icon = SQL.LoadSystemIcon("pretraga_ponuda");
        }

        /// <summary>
        /// Sets only each parameter's type and name, matching the placeholders in the query string
        /// in btnDohvati_Click; their values are filled in at search time.
        /// </summary>
        public void LoadUpData(string ajdi)
        {
            // btnDohvati_Click assigns values by index, so the order 0 to 6 (aktivna, zavrsena,
            // otkazana, naziv_pon, naziv_kup, prije, poslije) must stay in step with it.
            pg_param = new Npgsql.NpgsqlParameter[7];
            for (int i = 0; i < this.pg_param.Length; i++)
            {
                this.pg_param[i] = new Npgsql.NpgsqlParameter();
            }
            this.pg_param[0].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Boolean;
            this.pg_param[0].ParameterName = "@aktivna";
            this.pg_param[1].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Boolean;
            this.pg_param[1].ParameterName = "@zavrsena";
            this.pg_param[2].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Boolean;
            this.pg_param[2].ParameterName = "@otkazana";
            this.pg_param[3].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Varchar;
            this.pg_param[3].ParameterName = "@naziv_pon";
            this.pg_param[4].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Varchar;
            this.pg_param[4].ParameterName = "@naziv_kup";
            this.pg_param[5].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Timestamp;
            this.pg_param[5].ParameterName = "@prije";
            this.pg_param[6].NpgsqlDbType = global::NpgsqlTypes.NpgsqlDbType.Timestamp;
            this.pg_param[6].ParameterName = "@poslije";
        }

        #region inicijalizacija
        private Npgsql.NpgsqlParameter[] pg_param;

        /// <summary>
        /// Runs from Load. The handler is kept in a field so that FormClosing can remove the same
        /// delegate instance.
        /// </summary>
        void Init()
        {
            main = BazenObjekata.GetMainForm(this);
            this.ponuda_changed = new Alarm.AlarmPonudaEventHandler((string pn_ajdi, StatusPonude novi_status) => {
                // Linear scan comparing id_ponuda as text, which stops at the first match; if no
                // row matches, nothing changes. status holds the enum's int value and stanje its
                // display text.
                for (int i = 0; i < sdgvR.dgvSDGV.Rows.Count; i++)
                {
                    if (sdgvR.dgvSDGV.Rows[i].Cells["id_ponuda"].Value.ToString() == pn_ajdi)
                    {
                        sdgvR.dgvSDGV.Rows[i].Cells["status"].Value = (int)novi_status;
                        sdgvR.dgvSDGV.Rows[i].Cells["stanje"].Value = BazenObjekata.DohvatiStatusPonude(novi_status);
                        break;
                    }
                }
            });
            SQL.alarm.PonudaChanged += ponuda_changed;

            BazenObjekata.FormatirajProzor(this);
        }
        #endregion

        #region gumbovi
        private void btnDohvati_Click(object sender, EventArgs e)
        {
            this.pg_param[0].Value = cbAktivna.Checked;
            this.pg_param[1].Value = cbZatvoren.Checked;
            this.pg_param[2].Value = cbOtkazana.Checked;
            // Empty text sends DBNull; otherwise the text is lowercased and each * becomes %, e.g.
            // "Ab*C" is sent as "ab%c".
            this.pg_param[3].Value = tbNaziv.Text.Length > 0 ? (object)tbNaziv.Text.ToLowerInvariant().Replace('*', '%') : DBNull.Value;
            this.pg_param[4].Value = tbKlijent.Text.Length > 0 ? (object)tbKlijent.Text.ToLowerInvariant().Replace('*', '%') : DBNull.Value;
            // A date is sent only when its checkbox is ticked; otherwise the parameter is DBNull.
            this.pg_param[5].Value = cbPrije.Checked ? (object)dtpPrije.Value : DBNull.Value;
            this.pg_param[6].Value = cbPoslije.Checked ? (object)dtpPoslije.Value : DBNull.Value;
            // The first click passes the filter type and the function call text; later clicks
            // reuse that load and pass only the updated parameter array.
            if (prviput)
            {
                sdgvR.LoadUpOnThread(this.btnDohvati, SQL.postavkePrograma.filterType, "ponude.dohvati_ponude(@aktivna,@zavrsena,@otkazana,@naziv_pon,@naziv_kup,@prije,@poslije)", this.pg_param);
            }
            else
            {
                sdgvR.RefreshDataOnThread(this.btnDohvati, this.pg_param);
            }
            sdgvR.Focus();//tako da odmah može popweđati na tipke sa sdgv
            // Cleared after the load starts, so every later click takes the refresh path.
            prviput = false;
        }
        #endregion


        private void btnOpcije_Click(object sender, EventArgs e)
        {
            cmsR.Show(btnOpcije, 0, 0);
        }

        private void cmsR_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no selection the menu does not open. Close appears if any selected row is
            // Active; cancel appears only for exactly one selected row that is Active. With two
            // selected rows, one of them Active, close is shown and cancel is hidden.
            e.Cancel = sdgvR.dgvSDGV.SelectedRows.Count == 0;
            otvoriToolStripMenuItem.Visible = sdgvR.dgvSDGV.SelectedRows.Count > 0;
            bool moze_se_zatvoriti = false;
            for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
            {
                moze_se_zatvoriti = moze_se_zatvoriti || (StatusPonude)sdgvR.dgvSDGV.SelectedRows[i].Cells["status"].Value == StatusPonude.Active;
            }
            zatvoriToolStripMenuItem.Visible = moze_se_zatvoriti;

            otkaziToolStripMenuItem.Visible = sdgvR.dgvSDGV.SelectedRows.Count == 1 ? (StatusPonude)sdgvR.dgvSDGV.SelectedRows[0].Cells["status"].Value == StatusPonude.Active : false;
        }

        private void cbPrije_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are visible only while their checkbox is ticked, matching which dates
            // btnDohvati_Click sends.
            dtpPrije.Visible = cbPrije.Checked;
        }

        private void cbPoslije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPoslije.Visible = cbPoslije.Checked;
        }

        private void otvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens one unos_ponude link per selected row, each given that row's id_ponuda as
            // text.
            for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
            {
                LinkoviPrograma.OtvoriLink("unos_ponude", main, sdgvR.dgvSDGV.SelectedRows[i].Cells["id_ponuda"].Value.ToString());
            }
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sdgvR.dgvSDGV.SelectedRows.Count; i++)
            {
                // The && short-circuits, so SQL.ZatvoriPonudu is called only for Active rows. The
                // cells change only when it returns true, so the grid shows only closes that
                // succeeded.
                if (((StatusPonude)sdgvR.dgvSDGV.SelectedRows[i].Cells["status"].Value) == StatusPonude.Active
                    && SQL.ZatvoriPonudu(sdgvR.dgvSDGV.SelectedRows[i].Cells["id_ponuda"].Value.ToString())
                    )
                {
                    sdgvR.dgvSDGV.SelectedRows[i].Cells["status"].Value = (int)StatusPonude.Closed;
                    sdgvR.dgvSDGV.SelectedRows[i].Cells["stanje"].Value = BazenObjekata.DohvatiStatusPonude(StatusPonude.Closed);
                }
            }
        }

        Alarm.AlarmPonudaEventHandler ponuda_changed;
        private void frmPretragaPonuda_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler added in Init, so the alarm no longer calls into this form's
            // grid after it closes.
            SQL.alarm.PonudaChanged -= ponuda_changed;
            BazenObjekata.OslobodiResurse(this);
        }

        private void cancelProformaInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on the first selected row. The menu shows this item only for a single
            // Active row, but this method does not check the status itself.
            if (sdgvR.dgvSDGV.SelectedRows.Count > 0 &&
                SQL.OtkaziPonudu(sdgvR.dgvSDGV.SelectedRows[0].Cells["id_ponuda"].Value.ToString()))
            {
                sdgvR.dgvSDGV.SelectedRows[0].Cells["status"].Value = (int)StatusPonude.Canceled;
                sdgvR.dgvSDGV.SelectedRows[0].Cells["stanje"].Value = BazenObjekata.DohvatiStatusPonude(StatusPonude.Canceled);
            }
        }

        /// <summary>
        /// Opens every selected row, not only the clicked row r, by reusing the menu handler; that
        /// handler does not read its null arguments.
        /// </summary>
        private void sdgvR_RowDoubleClicked(DataGridViewRow r)
        {
            otvoriToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Init runs here rather than in the constructor. The grid's sum is then shown; the
        /// designer points it at the iznos_ponude column.
        /// </summary>
        private void frmPretragaPonuda_Load(object sender, EventArgs e)
        {
            Init();
            this.sdgvR.ColumnSumVisible=true;
        }
    }
}
