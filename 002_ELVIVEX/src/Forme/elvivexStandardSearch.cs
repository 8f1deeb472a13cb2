using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using Npgsql;

namespace ELVIVEX.Forme
{
    /// <summary>
    /// Standardni prozor za pretraživanje šifarnika: izvedena forma daje svoje kontrole (CTR*),
    /// tablice (SQL*) i uvjete pretrage (TraziEvent puni filter2), a ova forma dohvaća retke
    /// tablice SQLShema.SQLTablaData sa servera, po želji samo one iz odabrane grupe, i otvara
    /// odabrani redak programom FunkcijaOtvori.
    /// </summary>
    public class elvivexStandardSearch : Form, IOtvaranjeForme
    {
        private string ikona = String.Empty;
        private string funkcijaOtvori = String.Empty;
        private string sqlShema = String.Empty;
        private string sqlTablaData = String.Empty;
        private string sqlTablaGrupe = String.Empty;
        private string sqlTablaPripadnosti = String.Empty;
        private string sqlIdData = String.Empty;
        private string sqlIdGrupe = String.Empty;
        private string sqlIdPrimaryKey = String.Empty;

        private elvivexButton btnTrazi;
        private ComboBox cbGrupe;
        private elvivexCheckBox cbPG;
        private DataGridView dgvData;
        private SplitContainer scMain;

        /// <summary>
        /// Uvjeti koje izvedena forma dodaje u TraziEvent, svaki s vodećim " AND ", npr.
        /// " AND naziv_obr LIKE '%x%'". Prazni se prije svakog TraziEvent.
        /// </summary>
        protected string filter2 = String.Empty;

        private frmMain main;
        private bool ucitano = false;
        // Samo rezultat zadnje pokrenute pretrage se prikazuje.
        private int brojPretrage = 0;

        public delegate void TraziEventHandler();
        /// <summary>
        /// Podiže se na UI threadu na početku svake pretrage, da izvedena forma složi filter2.
        /// </summary>
        public event TraziEventHandler TraziEvent;

        #region Svojstva

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public String SystemIcon
        {
            get { return ikona; }
            set { ikona = value; }
        }

        /// <summary>Naziv programa (dozvoljeni_programi) kojim se otvara odabrani redak</summary>
        [Category("ELVIVEX")]
        [DefaultValue("")]
        public String FunkcijaOtvori
        {
            get { return funkcijaOtvori; }
            set { funkcijaOtvori = value; }
        }

        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLShema
        {
            get { return sqlShema; }
            set { sqlShema = value; }
        }

        /// <summary>Tablica čiji se redovi pretražuju</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLTablaData
        {
            get { return sqlTablaData; }
            set { sqlTablaData = value; }
        }

        /// <summary>Tablica u memoriji s grupama za CTRcbGrupe</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLTablaGrupe
        {
            get { return sqlTablaGrupe; }
            set { sqlTablaGrupe = value; }
        }

        /// <summary>Tablica pripadnosti redaka grupama</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLTablaPripadnosti
        {
            get { return sqlTablaPripadnosti; }
            set { sqlTablaPripadnosti = value; }
        }

        /// <summary>Stupac retka u tablici pripadnosti</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLIdData
        {
            get { return sqlIdData; }
            set { sqlIdData = value; }
        }

        /// <summary>Stupac grupe u tablici pripadnosti</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLIdGrupe
        {
            get { return sqlIdGrupe; }
            set { sqlIdGrupe = value; }
        }

        /// <summary>Primarni ključ tablice SQLTablaData, id koji se predaje FunkcijaOtvori</summary>
        [Category("ELVIVEX-SQL")]
        [DefaultValue("")]
        public String SQLIdPrimaryKey
        {
            get { return sqlIdPrimaryKey; }
            set { sqlIdPrimaryKey = value; }
        }

        [Category("ELVIVEX-controls")]
        public elvivexButton CTRbtnTrazi
        {
            get { return btnTrazi; }
            set { btnTrazi = value; }
        }

        [Category("ELVIVEX-controls")]
        public ComboBox CTRcbGrupe
        {
            get { return cbGrupe; }
            set { cbGrupe = value; }
        }

        /// <summary>Pretraga po grupi: uključuje CTRcbGrupe i uvjet grupe</summary>
        [Category("ELVIVEX-controls")]
        public elvivexCheckBox CTRcbPG
        {
            get { return cbPG; }
            set { cbPG = value; }
        }

        [Category("ELVIVEX-controls")]
        public DataGridView CTRdgvData
        {
            get { return dgvData; }
            set { dgvData = value; }
        }

        [Category("ELVIVEX-controls")]
        public SplitContainer CTRscMain
        {
            get { return scMain; }
            set { scMain = value; }
        }

        #endregion

        public elvivexStandardSearch()
        {
            //ui
            InitializeComponent();
        }

        public virtual void LoadUpData(string ajdi)
        {
            // Popis nema zapis koji bi učitao; pretraga se pokreće kod učitavanja forme.
        }

        /// <summary>
        /// Slaže upit iz filter2 i odabrane grupe i dohvaća retke na threadu; ako to traje dulje,
        /// nad tablicom se prikazuje oznaka čekanja.
        /// </summary>
        public void Search()
        {
            // Izvedene forme zovu Search iz svojih događaja i prije nego je forma učitana.
            if (!ucitano)
                return;

            filter2 = String.Empty;
            if (TraziEvent != null)
            {
                TraziEvent();
            }

            StringBuilder upit = new StringBuilder("SELECT * FROM ");
            upit.Append(sqlShema).Append('.').Append(sqlTablaData).Append(" WHERE true").Append(filter2);
            List<NpgsqlParameter> param = new List<NpgsqlParameter>();
            if (cbPG.Checked)
            {
                object grupa = cbGrupe.SelectedValue;
                if (grupa == null)
                {
                    // Bez odabrane grupe nijedan redak ne pripada grupi.
                    upit.Append(" AND false");
                }
                else
                {
                    upit.Append(" AND ").Append(sqlIdPrimaryKey).Append(" IN (SELECT ").Append(sqlIdData)
                        .Append(" FROM ").Append(sqlShema).Append('.').Append(sqlTablaPripadnosti)
                        .Append(" WHERE ").Append(sqlIdGrupe).Append("=@grupa)");
                    param.Add(new NpgsqlParameter("grupa", grupa));
                }
            }

            int broj = ++brojPretrage;
            string kveri = upit.ToString();
            NpgsqlParameter[] pgParam = param.ToArray();
            BazenObjekata.OdradiNaThreaduIPrikaziWait(scMain.Panel1, new WaitCallback(delegate(object o)
            {
                try
                {
                    DataTable rezultat = BazenObjekata.NewDataTable();
                    if (!SQL.LoadDataFromQuery(kveri, rezultat, pgParam))
                        return;

                    BazenObjekata.ProvjeraBeginInvoke(this, new MethodInvoker(delegate
                    {
                        if (broj == brojPretrage && !IsDisposed)
                        {
                            dgvData.DataSource = rezultat;
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Forma je mogla biti zatvorena dok se upit izvodio.
                    if (!IsDisposed)
                        SQL.LogExceptions(ex);
                }
            }));
        }

        /// <summary>
        /// Otvara redak programom FunkcijaOtvori, s vrijednošću SQLIdPrimaryKey kao id.
        /// </summary>
        private void OtvoriRedak(DataGridViewRow r)
        {
            DataRowView red = r == null ? null : r.DataBoundItem as DataRowView;
            if (red == null)
                return;

            LinkoviPrograma.OtvoriLink(funkcijaOtvori, main, red[sqlIdPrimaryKey].ToString());
        }

        private void elvivexForm_Load(object sender, EventArgs e)
        {
            if (SQL.IsDesignTime)
                return;

            //Osigurati da se dgv koristi
            if (dgvData == null)
                return;

            this.Icon = SQL.LoadSystemIcon(ikona);
            main = BazenObjekata.GetMainForm(this);

            // Stupci dolaze iz designera, a vežu se po DataPropertyName.
            dgvData.AutoGenerateColumns = false;
            //Ne prikazuj ID
            if (dgvData.Columns.Contains(sqlIdPrimaryKey))
            {
                dgvData.Columns[sqlIdPrimaryKey].Visible = SQL.SuperUser && !SQL.SUV;
            }
            dgvData.CellDoubleClick += new DataGridViewCellEventHandler(dgvData_CellDoubleClick);
            dgvData.KeyDown += new KeyEventHandler(dgvData_KeyDown);

            // Grupe se čitaju iz tablice u memoriji; kad je nema, učitava se odmah.
            MemoryTableObjects.RefreshTable(sqlTablaGrupe, RefreshTableType.NowIfNotInMemory);
            cbGrupe.DataSource = SQL.NewDataView(sqlTablaGrupe);
            cbGrupe.Enabled = cbPG.Checked;
            cbGrupe.SelectedIndexChanged += new EventHandler(cbGrupe_SelectedIndexChanged);
            cbPG.CheckedChanged += new EventHandler(cbPG_CheckedChanged);
            btnTrazi.Click += new EventHandler(btnTrazi_Click);

            BazenObjekata.FormatirajProzor(this);

            ucitano = true;
            Search();
        }

        void btnTrazi_Click(object sender, EventArgs e)
        {
            Search();
        }

        void cbPG_CheckedChanged(object sender, EventArgs e)
        {
            cbGrupe.Enabled = cbPG.Checked;
            Search();
        }

        void cbGrupe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPG.Checked)
            {
                Search();
            }
        }

        void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Dvoklik na zaglavlje stupca (RowIndex -1) samo sortira.
            if (e.RowIndex >= 0)
            {
                OtvoriRedak(dgvData.Rows[e.RowIndex]);
            }
        }

        void dgvData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dgvData.SelectedRows.Count > 0)
            {
                // Enter otvara odabrani redak umjesto prelaska u sljedeći.
                e.Handled = true;
                OtvoriRedak(dgvData.SelectedRows[0]);
            }
        }

        private void elvivexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            BazenObjekata.OslobodiResurse(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // elvivexStandardSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "elvivexStandardSearch";
            this.Text = "elvivexSearch";
            this.Load += new System.EventHandler(this.elvivexForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.elvivexForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
