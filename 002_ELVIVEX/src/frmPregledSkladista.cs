/*
 * Shows warehouse stock in a sortable grid loaded from skladiste.dohvati_stanje_skladista(), with
 * a visible sum of ukupna_cijena_def. The grid reloads on demand or whenever the shared alarm
 * reports a stock change, and two menu items export reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    public partial class frmPregledSkladista : Form, IOtvaranjeForme
    {
        Alarm.AlarmTableChangedEventHandler stanje_skladista;
        public frmPregledSkladista()
        {
            InitializeComponent();
            Icon = SQL.LoadSystemIcon("stanje_skladista");
        }

        public void LoadUpData(string ajdi)
        {
            // The handler is kept in a field so that the same delegate can be removed when the
            // form closes.
            stanje_skladista = () =>
            { sdgvMat.RefreshData(); };

            SQL.alarm.StanjeSkladistaChanged += stanje_skladista;
            sdgvMat.LoadUp(SQL.postavkePrograma.filterType,
                "skladiste.dohvati_stanje_skladista()");
            BazenObjekata.FormatirajProzor(this);
        }

        private void refreshWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sdgvMat.RefreshData();
        }

        private void frmPregledSkladistaAS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this, the alarm would keep holding this form and calling RefreshData on it
            // after it closes.
            SQL.alarm.StanjeSkladistaChanged -= stanje_skladista;
        }

        /// <summary>
        /// Both print items pass the current time and the same trailing arguments; only the report
        /// name differs.
        /// </summary>
        private void printTSMI_Click(object sender, EventArgs e)
        {
            SQL.StvoriDatoteku(this, DateTime.Now.ToString(), "stanje_skladista", "", 2, 1);
        }

        private void frmPregledSkladista_Load(object sender, EventArgs e)
        {
            sdgvMat.ColumnSumVisible = true;
        }

        private void printPrisutneTSMI_Click(object sender, EventArgs e)
        {
            SQL.StvoriDatoteku(this, DateTime.Now.ToString(), "stanje_skladista_prisutno", "", 2, 1);
        }
    }
}
