/*
 * A search window for work orders, backed by a PostgreSQL function. LoadUpData creates the seven
 * typed query parameters, and btnDohvati_Click fills them from the status check boxes, the two
 * text boxes and the optional dates before loading or refreshing the grid. On Load, Init
 * subscribes to SQL.alarm.RadniNalogChanged so that rows changed elsewhere are updated in place,
 * and FormClosing removes that subscription. A context menu, opened by right-click or by the
 * options button, offers open, invoice, invoice-and-close and cancel actions. Which of these are
 * shown depends on the selected rows' aktivan and id_racun cells. pg_param exists only after
 * LoadUpData, so it must run before the fetch button is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ELVIVEX
{
    public partial class frmPretragaRadnihNaloga : System.Windows.Forms.Form, IOtvaranjeForme
    {
        public frmPretragaRadnihNaloga()
        {
            InitializeComponent();

            this.Icon = SQL.LoadSystemIcon("pretraga_radnih_naloga");
        }

        public void LoadUpData(String ajdi)
        {
            // The parameter names set below must match the named placeholders in the function call
            // text that btnDohvati_Click passes to the grid.
            pg_param = new Npgsql.NpgsqlParameter[7];
            for (int i = 0; i < pg_param.Length; ++i)
            {
                pg_param[i] = new Npgsql.NpgsqlParameter();
            }
            
            pg_param[0].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[0].ParameterName = "@otvoren";

            pg_param[1].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[1].ParameterName = "@zavrsen";

            pg_param[2].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            pg_param[2].ParameterName = "@otkazan";

            pg_param[3].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[3].ParameterName = "@naziv";

            pg_param[4].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[4].ParameterName = "@kupac";

            pg_param[5].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
            pg_param[5].ParameterName = "@prije";

            pg_param[6].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
            pg_param[6].ParameterName = "@poslije";
        }

        /// <summary>
        /// Stays true until the first fetch, and decides whether the grid is given the query text
        /// or only new parameter values.
        /// </summary>
        private bool prviput = true;

        private void Init()
        {
            main = BazenObjekata.GetMainForm(this);

            // Gets a work order id and a code. The first row whose id_radni_nalog text equals that
            // id is marked inactive. Its stanje becomes the finished text when the code is "F" and
            // the cancelled text for any other code. If no row matches, nothing changes.
            radni_nalog_changed = (rn_ajdi, kako) =>
                                      {
                                          for (int i = 0; i < sdgvRN.dgvSDGV.Rows.Count; ++i)
                                          {
                                              if (sdgvRN.dgvSDGV.Rows[i].Cells["id_radni_nalog"].Value.ToString() == rn_ajdi)
                                              {
                                                  sdgvRN.dgvSDGV.Rows[i].Cells["aktivan"].Value = false;
                                                  if (kako == "F")
                                                      sdgvRN.dgvSDGV.Rows[i].Cells["stanje"].Value = Prijevodi.Resource.zavrsenRadniNalog;
                                                  else
                                                      sdgvRN.dgvSDGV.Rows[i].Cells["stanje"].Value = Prijevodi.Resource.otkazanRadniNalog;
                                                  break;
                                              }
                                          }

                                          return;
                                      };
            // Kept in a field so FormClosing can unsubscribe the same delegate, which stops the
            // alarm from calling into a closed form.
            SQL.alarm.RadniNalogChanged += radni_nalog_changed;

            BazenObjekata.FormatirajProzor(this);
        }

        private void btnDohvati_Click(object sender, EventArgs e)
        {
            pg_param[0].Value = cbOtvoren.Checked;
            pg_param[1].Value = cbZatvoren.Checked;
            pg_param[2].Value = cbOtkazan.Checked;
            // Empty text sends NULL, so that filter gets no value. Any other text is lower-cased
            // with the current culture, e.g. "Kovač" becomes "kovač".
            pg_param[3].Value = tbNazivRN.Text.Length > 0 ? (object)tbNazivRN.Text.ToLower(System.Globalization.CultureInfo.CurrentCulture) : DBNull.Value;
            pg_param[4].Value = tbKlijent.Text.Length > 0 ? (object)tbKlijent.Text.ToLower(System.Globalization.CultureInfo.CurrentCulture) : DBNull.Value;
            
            // An unchecked date box sends NULL for that bound, while a checked one sends the
            // picker's value.
            pg_param[5].Value = cbPrije.Checked ? (object)dtpPrije.Value : DBNull.Value;
            pg_param[6].Value = cbPoslije.Checked ? (object)dtpPoslije.Value : DBNull.Value;

            // The first click hands the grid the filter type and the function text. Later clicks
            // reuse the loaded query and pass only the current parameter values.
            if (prviput)
                sdgvRN.LoadUpOnThread(btnDohvati, SQL.postavkePrograma.filterType, "proizvodnja.dohvati_jednostavne_radne_naloge(@otvoren,@zavrsen,@otkazan,@naziv,@kupac,@prije,@poslije)", pg_param);
            else
                sdgvRN.RefreshDataOnThread(btnDohvati, pg_param);

            sdgvRN.Focus();
            prviput = false;
        }

        #region Creating

        private void btnOpcije_Click(object sender, EventArgs e)
        {
            cmsRN.Show(btnOpcije, 0, 0);
        }

        private void cmsPrijava_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling when nothing is selected means the menu never opens empty, so the open
            // item below is always visible when the menu shows.
            e.Cancel = sdgvRN.dgvSDGV.SelectedRows.Count == 0;

            otvoriToolStripMenuItem.Visible = sdgvRN.dgvSDGV.SelectedRows.Count > 0;


            // The two invoice items appear if at least one selected row is active and has no
            // invoice. For example, one invoiced row plus one active row without an invoice shows
            // them. Their click handlers check each row again.
            bool vidljivo = false;
            for (int i = 0; i < sdgvRN.dgvSDGV.SelectedRows.Count; ++i)
            {
                vidljivo = vidljivo || ((bool) sdgvRN.dgvSDGV.SelectedRows[i].Cells["aktivan"].Value && sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_racun"].Value == DBNull.Value);
            }

            stvoriRacunIZatvoriToolStripMenuItem.Visible = stvoriRacunToolStripMenuItem.Visible = vidljivo;


            // Cancel is offered only for exactly one selected, active row with an id, because the
            // cancel handler reads SelectedRows[0] alone.
            otkaziToolStripMenuItem.Visible = sdgvRN.dgvSDGV.SelectedRows.Count == 1 &&
                                              sdgvRN.dgvSDGV.SelectedRows[0].Cells["id_radni_nalog"].Value != DBNull.Value &&
                                              (bool) sdgvRN.dgvSDGV.SelectedRows[0].Cells["aktivan"].Value;
        }


        private void cbPrije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPrije.Visible = cbPrije.Checked;
        }

        private void cbPoslije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPoslije.Visible = cbPoslije.Checked;
        }
    

        #endregion

        private void otvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the work order entry link once for each selected row.
            for (int i = 0; i < sdgvRN.dgvSDGV.SelectedRows.Count; ++i)
            {
                LinkoviPrograma.OtvoriLink("unos_radnog_naloga", main, sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_radni_nalog"].Value.ToString());
            }
        }

        private void frmPretragaRadnihNalogaAS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler subscribed in Init before the form's resources are released.
            SQL.alarm.RadniNalogChanged -= radni_nalog_changed;

            BazenObjekata.OslobodiResurse(this);
        }

        private void sdgvRN_RowDoubleClicked(DataGridViewRow r)
        {
            // Acts on the current selection through the open handler, not on the row passed in r.
            otvoriToolStripMenuItem_Click(null, null);
        }

        private void otkaziToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Yes answer cancels. The work order id and the row's vrijemezp cell, cast
                // to DateTime, are passed on. Any exception is logged and not rethrown.
                System.Windows.Forms.DialogResult dr = BazenObjekata.MessageBoxShow(this, Prijevodi.Resource.otkazatiRadniNalog,
                                                                              Prijevodi.Resource.naslovRadniNalog,
                                                                              MessageBoxButtons.YesNo,
                                                                              MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    SQL.OtkaziRadniNalog(sdgvRN.dgvSDGV.SelectedRows[0].Cells["id_radni_nalog"].Value.ToString(),
                                             (DateTime) sdgvRN.dgvSDGV.SelectedRows[0].Cells["vrijemezp"].Value);
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        private void frmPretragaRadnihNaloga_Load(object sender, EventArgs e)
        {
            // Init runs here rather than in the constructor, so main and the alarm handler are set
            // up when the form loads.
            Init();
        }

        private void createInvoiceAndCloseWorkOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sdgvRN.dgvSDGV.SelectedRows.Count; ++i)
            {
                // Uses the same test as the menu's visibility check, so rows that are invoiced or
                // inactive are skipped. The argument is the id plus ";1", and
                // createInvoiceToolStripMenuItem_Click sends ";0" for the same target form.
                if(sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_racun"].Value == DBNull.Value &&
                   (bool)sdgvRN.dgvSDGV.SelectedRows[i].Cells["aktivan"].Value)
                    main.PozoviOtvaranjeForme("ELVIVEX.frmZatvoriRadniNalog", new []{"unos_podataka", "stvaranje_racuna"}, sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_radni_nalog"].Value.ToString() +";"+"1");
            }
        }

        private void createInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sdgvRN.dgvSDGV.SelectedRows.Count; ++i)
            {
                if (sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_racun"].Value == DBNull.Value &&
                   (bool)sdgvRN.dgvSDGV.SelectedRows[i].Cells["aktivan"].Value)
                    main.PozoviOtvaranjeForme("ELVIVEX.frmZatvoriRadniNalog", new[] { "unos_podataka", "stvaranje_racuna" }, sdgvRN.dgvSDGV.SelectedRows[i].Cells["id_radni_nalog"].Value.ToString()+";0");
            }
        }

        #region Data private fields
        /// <summary>
        /// Set in Init and used to open links and other forms.
        /// </summary>
        private ELVIVEX.frmMain main;
        private Npgsql.NpgsqlParameter[] pg_param;
        private Alarm.AlarmRadniNalogEventHandler radni_nalog_changed;
        #endregion
    }
}
