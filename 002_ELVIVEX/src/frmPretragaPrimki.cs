/*
 * A search form for goods receipts. It turns the name, client and material text boxes and two
 * optional date limits into five Npgsql parameters, runs a database function into the sortable
 * grid, and opens the linked document for a selected row according to its tip_dokumenta.
 * LoadUpData must run before any search or export, because it creates pg_param. The Load handler
 * fills main, which every link opener passes on.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
    public partial class frmPretragaPrimki : Form, IOtvaranjeForme
    {
        #region Instance Variables
        /// <summary>
        /// True until the first search. The first search hands the grid the function text, and
        /// later searches only refresh it with the same parameter array.
        /// </summary>
        private bool      prviput = true;
        private frmMain   main;
        /// <summary>
        /// Five parameters whose order matches the placeholders in the function call and the export
        /// text. Their values stay from the last search until the next one overwrites them.
        /// </summary>
        private NpgsqlParameter[] pg_param; 
        #endregion

        public frmPretragaPrimki()
        {
            InitializeComponent();
            Icon = SQL.LoadSystemIcon("pregled_primki_ico");
        }

        /// <summary>
        /// The ajdi argument is not used. This creates the five parameters with names and types but
        /// no values.
        /// </summary>
        public void LoadUpData(string ajdi)
        {
            pg_param = new NpgsqlParameter[5];
            for (int i = 0; i < pg_param.Length; i++)
            {
                pg_param[i] = new NpgsqlParameter();
            }

            pg_param[0].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[0].ParameterName = "@naziv";
            
            pg_param[1].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[1].ParameterName = "@kupac";
            
            pg_param[2].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date;
            pg_param[2].ParameterName = "@prije";
            
            pg_param[3].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date;
            pg_param[3].ParameterName = "@poslije";
            
            pg_param[4].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            pg_param[4].ParameterName = "@materijal";
        }

        private void Init()
        {
            // Kept for the link handlers, which pass it to LinkoviPrograma.OtvoriLink.
            main = BazenObjekata.GetMainForm(this);
            BazenObjekata.FormatirajProzor(this);
        }

        private void btnDohvati_Click(object sender, EventArgs e)
        {
            // An empty box becomes DBNull, so the function receives SQL null. Otherwise the text
            // is lowercased and '*' becomes '%', so "Kab*" is sent as "kab%".
            pg_param[0].Value = tbNaziv.Text.Length    > 0   ? (object)tbNaziv.Text.ToLowerInvariant().Replace('*', '%')    : DBNull.Value;
            pg_param[1].Value = tbKlijent.Text.Length  > 0   ? (object)tbKlijent.Text.ToLowerInvariant().Replace('*', '%')  : DBNull.Value;
            // An unchecked date box sends null whatever date the picker shows.
            pg_param[2].Value = cbPrije.Checked              ? (object)dtpPrije.Value                                : DBNull.Value;
            pg_param[3].Value = cbPoslije.Checked            ? (object)dtpPoslije.Value                              : DBNull.Value;
            pg_param[4].Value = tbMaterijal.Text.Length > 0  ? (object)tbMaterijal.Text.ToLowerInvariant().Replace('*', '%') : DBNull.Value;
            // Only the first call passes the query text and filter type. Later calls re-run the
            // same parameter array, whose values were just reassigned above.
            if (prviput)
                sdgvR.LoadUpOnThread(btnDohvati, SQL.postavkePrograma.filterType, "skladiste.dohvati_jednostavne_primke(@naziv,@kupac,@prije,@poslije,@materijal)", pg_param);
            else
                sdgvR.RefreshDataOnThread(btnDohvati, pg_param);
            sdgvR.Focus();
            prviput = false;
        }

        private void btnOpcije_Click(object sender, EventArgs e)
        {
            cmsR.Show(btnOpcije, 0, 0);
        }

        private void cmsR_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sdgvR.dgvSDGV.SelectedRows.Count > 0)
            {
                // Type "2" shows only the invoice item and type "1" only the purchase order item.
                // Type "3" cancels the menu, as does having no selected row. The third item is
                // never hidden here.
                otvoriToolStripMenuItem.Visible = sdgvR.dgvSDGV.SelectedRows[0].Cells["tip_dokumenta"].Value.ToString() == "2";
         
                openPurchaseOrderToolStripMenuItem.Visible =sdgvR.dgvSDGV.SelectedRows[0].Cells["tip_dokumenta"].Value.ToString() == "1";

                e.Cancel = (sdgvR.dgvSDGV.SelectedRows[0].Cells["tip_dokumenta"].Value.ToString() == "3");
            }
            else  e.Cancel = true;
        }

        private void cbPrije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPrije.Visible = cbPrije.Checked;
        }

        private void cbPoslije_CheckedChanged(object sender, EventArgs e)
        {
            dtpPoslije.Visible = cbPoslije.Checked;
        }

        private void otvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sdgvR.dgvSDGV.SelectedRows.Count > 0)
            {
                DataGridViewRow r = sdgvR.dgvSDGV.SelectedRows[0];
                if (r.Cells["tip_dokumenta"].Value.ToString() == "2")
                {
                    LinkoviPrograma.OtvoriLink("unos_izlaznog_racuna", main, r.Cells["id_dokumenta"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Type "2" opens the invoice by document id. Type "1" opens the material edit with
        /// "id;item number", such as "57;3". Other types do nothing.
        /// </summary>
        private void sdgvR_RowDoubleClicked(DataGridViewRow r)
        {
            if (r.Cells["tip_dokumenta"].Value.ToString() == "2")
            { 
                LinkoviPrograma.OtvoriLink("unos_izlaznog_racuna", main, r.Cells["id_dokumenta"].Value.ToString());
                return;
            }

            if (r.Cells["tip_dokumenta"].Value.ToString() == "1")
            {
                LinkoviPrograma.OtvoriLink("izmjena_zaprimljenog_materijala", main, r.Cells["id_dokumenta"].Value.ToString() + ";" + r.Cells["redni_br_stavke"].Value.ToString());     
            }
        }

        private void openPurchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sdgvR.dgvSDGV.SelectedRows.Count > 0)
            {
                DataGridViewRow r = sdgvR.dgvSDGV.SelectedRows[0];
                if (r.Cells["tip_dokumenta"].Value.ToString() == "1")
                {
                    LinkoviPrograma.OtvoriLink("izmjena_zaprimljenog_materijala", main, r.Cells["id_dokumenta"].Value.ToString() + ";" + r.Cells["redni_br_stavke"].Value.ToString());
                }
            }

        }

        private void frmPretragaPrimki_Load(object sender, EventArgs e)
        {
            Init();
            // The designer sets the summed column to iznos_racuna.
            sdgvR.ColumnSumVisible = true;
        }

        private void printDataToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Builds a semicolon-separated text of the last search values, for example
            // "'kab%';null;'2007-12-31';null;null". The null test also covers the case before any
            // search, when the parameters have no value yet.
            StringBuilder sb = new StringBuilder();
            if (pg_param[0].Value == DBNull.Value || pg_param[0].Value == null) sb.Append("null");
            else sb.Append("'").Append(pg_param[0].Value.ToString()).Append("'");
            
            sb.Append(";");  

            if (pg_param[1].Value == DBNull.Value || pg_param[1].Value == null) sb.Append("null");
            else sb.Append("'").Append(pg_param[1].Value.ToString()).Append("'");
            
            sb.Append(";");  

            if (pg_param[2].Value == DBNull.Value || pg_param[2].Value == null) sb.Append("null");
            else sb.Append("'").Append(((DateTime)pg_param[2].Value).ToString("yyyy-MM-dd")).Append("'");
            
            sb.Append(";");  

            if (pg_param[3].Value == DBNull.Value || pg_param[3].Value == null) sb.Append("null");
            else sb.Append("'").Append(((DateTime)pg_param[3].Value).ToString("yyyy-MM-dd")).Append("'");
            
            sb.Append(";");  

            if (pg_param[4].Value == DBNull.Value || pg_param[4].Value == null) sb.Append("null");
            else sb.Append("'").Append(pg_param[4].Value.ToString()).Append("'");

            // Passes both the text form and the raw parameter values, in the same five-slot order.
            SQL.StvoriDatoteku(this, sb.ToString(), "promet_materijala", "", 2, 1, new object[] { pg_param[0].Value, pg_param[1].Value, pg_param[2].Value, pg_param[3].Value, pg_param[4].Value});
        }

    }
}
