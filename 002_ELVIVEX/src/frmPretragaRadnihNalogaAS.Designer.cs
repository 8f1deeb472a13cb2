namespace ELVIVEX
{
    partial class frmPretragaRadnihNaloga
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPretragaRadnihNaloga));
            this.id_radni_nalog = new System.Windows.Forms.DataGridViewColumn();
            this.stanje = new System.Windows.Forms.DataGridViewColumn();
            this.id_placa = new System.Windows.Forms.DataGridViewColumn();
            this.kupac = new System.Windows.Forms.DataGridViewColumn();
            this.rok = new System.Windows.Forms.DataGridViewColumn();
            this.aktivan = new System.Windows.Forms.DataGridViewColumn();
            this.cmsRN = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stvoriRacunIZatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stvoriRacunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otkaziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.naziv_radnog_naloga = new System.Windows.Forms.DataGridViewColumn();
            this.pauziran = new System.Windows.Forms.DataGridViewColumn();
            this.otkazan = new System.Windows.Forms.DataGridViewColumn();
            this.id_racun = new System.Windows.Forms.DataGridViewColumn();
            this.btnOpcije = new System.Windows.Forms.Button();
            this.datum = new System.Windows.Forms.DataGridViewColumn();
            this.poslovnica_id = new System.Windows.Forms.DataGridViewColumn();
            this.naziv_racuna = new System.Windows.Forms.DataGridViewColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbInfo = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.tbKlijent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNazivRN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbDate = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbPoslije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPrije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dtpPrije = new ELVIVEX.Kontrole.elvivexDate();
            this.dtpPoslije = new ELVIVEX.Kontrole.elvivexDate();
            this.gbStatus = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbZatvoren = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbOtkazan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbOtvoren = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.sdgvRN = new ELVIVEX.Kontrole.SortableDataGridView();
            this.btnDohvati = new ELVIVEX.Kontrole.elvivexButton();
            this.cmsRN.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbInfo)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDate)).BeginInit();
            this.gbDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatus)).BeginInit();
            this.gbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvRN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).BeginInit();
            this.SuspendLayout();
            // 
            // id_radni_nalog
            // 
            this.id_radni_nalog.DataPropertyName = "id_radni_nalog";
            this.id_radni_nalog.Name = "id_radni_nalog";
            resources.ApplyResources(this.id_radni_nalog, "id_radni_nalog");
            // 
            // stanje
            // 
            this.stanje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.stanje.DataPropertyName = "stanje";
            resources.ApplyResources(this.stanje, "stanje");
            this.stanje.Name = "stanje";
            // 
            // id_placa
            // 
            this.id_placa.DataPropertyName = "id_placa";
            this.id_placa.Name = "id_placa";
            resources.ApplyResources(this.id_placa, "id_placa");
            // 
            // kupac
            // 
            this.kupac.DataPropertyName = "kupac";
            resources.ApplyResources(this.kupac, "kupac");
            this.kupac.Name = "kupac";
            // 
            // rok
            // 
            this.rok.DataPropertyName = "rok";
            resources.ApplyResources(this.rok, "rok");
            this.rok.Name = "rok";
            // 
            // aktivan
            // 
            this.aktivan.DataPropertyName = "aktivan";
            resources.ApplyResources(this.aktivan, "aktivan");
            this.aktivan.Name = "aktivan";
            // 
            // cmsRN
            // 
            this.cmsRN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriToolStripMenuItem,
            this.stvoriRacunIZatvoriToolStripMenuItem,
            this.stvoriRacunToolStripMenuItem,
            this.otkaziToolStripMenuItem});
            this.cmsRN.Name = "cmsRN";
            resources.ApplyResources(this.cmsRN, "cmsRN");
            this.cmsRN.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPrijava_Opening);
            // 
            // otvoriToolStripMenuItem
            // 
            this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
            resources.ApplyResources(this.otvoriToolStripMenuItem, "otvoriToolStripMenuItem");
            this.otvoriToolStripMenuItem.Click += new System.EventHandler(this.otvoriToolStripMenuItem_Click);
            // 
            // stvoriRacunIZatvoriToolStripMenuItem
            // 
            this.stvoriRacunIZatvoriToolStripMenuItem.Name = "stvoriRacunIZatvoriToolStripMenuItem";
            resources.ApplyResources(this.stvoriRacunIZatvoriToolStripMenuItem, "stvoriRacunIZatvoriToolStripMenuItem");
            this.stvoriRacunIZatvoriToolStripMenuItem.Click += new System.EventHandler(this.createInvoiceAndCloseWorkOrderToolStripMenuItem_Click);
            // 
            // stvoriRacunToolStripMenuItem
            // 
            this.stvoriRacunToolStripMenuItem.Name = "stvoriRacunToolStripMenuItem";
            resources.ApplyResources(this.stvoriRacunToolStripMenuItem, "stvoriRacunToolStripMenuItem");
            this.stvoriRacunToolStripMenuItem.Click += new System.EventHandler(this.createInvoiceToolStripMenuItem_Click);
            // 
            // otkaziToolStripMenuItem
            // 
            this.otkaziToolStripMenuItem.Name = "otkaziToolStripMenuItem";
            resources.ApplyResources(this.otkaziToolStripMenuItem, "otkaziToolStripMenuItem");
            this.otkaziToolStripMenuItem.Click += new System.EventHandler(this.otkaziToolStripMenuItem_Click);
            // 
            // naziv_radnog_naloga
            // 
            this.naziv_radnog_naloga.DataPropertyName = "naziv_radnog_naloga";
            resources.ApplyResources(this.naziv_radnog_naloga, "naziv_radnog_naloga");
            this.naziv_radnog_naloga.Name = "naziv_radnog_naloga";
            // 
            // pauziran
            // 
            this.pauziran.DataPropertyName = "pauziran";
            this.pauziran.Name = "pauziran";
            resources.ApplyResources(this.pauziran, "pauziran");
            // 
            // otkazan
            // 
            this.otkazan.DataPropertyName = "otkazan";
            this.otkazan.Name = "otkazan";
            resources.ApplyResources(this.otkazan, "otkazan");
            // 
            // id_racun
            // 
            this.id_racun.DataPropertyName = "id_racun";
            this.id_racun.Name = "id_racun";
            resources.ApplyResources(this.id_racun, "id_racun");
            // 
            // btnOpcije
            // 
            resources.ApplyResources(this.btnOpcije, "btnOpcije");
            this.btnOpcije.Name = "btnOpcije";
            this.btnOpcije.UseVisualStyleBackColor = true;
            this.btnOpcije.Click += new System.EventHandler(this.btnOpcije_Click);
            // 
            // datum
            // 
            this.datum.DataPropertyName = "datum";
            resources.ApplyResources(this.datum, "datum");
            this.datum.Name = "datum";
            // 
            // poslovnica_id
            // 
            this.poslovnica_id.DataPropertyName = "poslovnica_id";
            this.poslovnica_id.Name = "poslovnica_id";
            resources.ApplyResources(this.poslovnica_id, "poslovnica_id");
            // 
            // naziv_racuna
            // 
            this.naziv_racuna.DataPropertyName = "naziv_racuna";
            resources.ApplyResources(this.naziv_racuna, "naziv_racuna");
            this.naziv_racuna.Name = "naziv_racuna";
            // 
            // vrijemezp
            // 
            this.vrijemezp.DataPropertyName = "vrijemezp";
            this.vrijemezp.Name = "vrijemezp";
            resources.ApplyResources(this.vrijemezp, "vrijemezp");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbInfo);
            this.panel1.Controls.Add(this.gbDate);
            this.panel1.Controls.Add(this.gbStatus);
            this.panel1.Controls.Add(this.sdgvRN);
            this.panel1.Controls.Add(this.btnDohvati);
            this.panel1.Controls.Add(this.btnOpcije);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gbInfo
            // 
            resources.ApplyResources(this.gbInfo, "gbInfo");
            this.gbInfo.BackColor = System.Drawing.Color.Transparent;
            this.gbInfo.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbInfo.Controls.Add(this.tbKlijent);
            this.gbInfo.Controls.Add(this.label3);
            this.gbInfo.Controls.Add(this.tbNazivRN);
            this.gbInfo.Controls.Add(this.label2);
            this.gbInfo.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbInfo.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbInfo.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.TabStop = false;
            // 
            // tbKlijent
            // 
            resources.ApplyResources(this.tbKlijent, "tbKlijent");
            this.tbKlijent.Name = "tbKlijent";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // tbNazivRN
            // 
            resources.ApplyResources(this.tbNazivRN, "tbNazivRN");
            this.tbNazivRN.Name = "tbNazivRN";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // gbDate
            // 
            this.gbDate.BackColor = System.Drawing.Color.Transparent;
            this.gbDate.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbDate.Controls.Add(this.cbPoslije);
            this.gbDate.Controls.Add(this.cbPrije);
            this.gbDate.Controls.Add(this.dtpPrije);
            this.gbDate.Controls.Add(this.dtpPoslije);
            this.gbDate.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbDate.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // cbPoslije
            // 
            resources.ApplyResources(this.cbPoslije, "cbPoslije");
            this.cbPoslije.BackColor = System.Drawing.Color.Transparent;
            this.cbPoslije.Name = "cbPoslije";
            this.cbPoslije.UseVisualStyleBackColor = false;
            this.cbPoslije.CheckedChanged += new System.EventHandler(this.cbPoslije_CheckedChanged);
            // 
            // cbPrije
            // 
            resources.ApplyResources(this.cbPrije, "cbPrije");
            this.cbPrije.BackColor = System.Drawing.Color.Transparent;
            this.cbPrije.Name = "cbPrije";
            this.cbPrije.UseVisualStyleBackColor = false;
            this.cbPrije.CheckedChanged += new System.EventHandler(this.cbPrije_CheckedChanged);
            // 
            // dtpPrije
            // 
            resources.ApplyResources(this.dtpPrije, "dtpPrije");
            this.dtpPrije.BackColor = System.Drawing.Color.Transparent;
            this.dtpPrije.DefaultDateToday = true;
            this.dtpPrije.Name = "dtpPrije";
            this.dtpPrije.Value = new System.DateTime(2007, 12, 31, 0, 0, 0, 0);
            // 
            // dtpPoslije
            // 
            resources.ApplyResources(this.dtpPoslije, "dtpPoslije");
            this.dtpPoslije.BackColor = System.Drawing.Color.Transparent;
            this.dtpPoslije.DefaultDateToday = true;
            this.dtpPoslije.Name = "dtpPoslije";
            this.dtpPoslije.Value = new System.DateTime(2007, 12, 31, 0, 0, 0, 0);
            // 
            // gbStatus
            // 
            this.gbStatus.BackColor = System.Drawing.Color.Transparent;
            this.gbStatus.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbStatus.Controls.Add(this.cbZatvoren);
            this.gbStatus.Controls.Add(this.cbOtkazan);
            this.gbStatus.Controls.Add(this.cbOtvoren);
            this.gbStatus.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbStatus, "gbStatus");
            this.gbStatus.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbStatus.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.TabStop = false;
            // 
            // cbZatvoren
            // 
            resources.ApplyResources(this.cbZatvoren, "cbZatvoren");
            this.cbZatvoren.BackColor = System.Drawing.Color.Transparent;
            this.cbZatvoren.Name = "cbZatvoren";
            this.cbZatvoren.SaveWindowProperty = true;
            this.cbZatvoren.UseVisualStyleBackColor = false;
            // 
            // cbOtkazan
            // 
            resources.ApplyResources(this.cbOtkazan, "cbOtkazan");
            this.cbOtkazan.BackColor = System.Drawing.Color.Transparent;
            this.cbOtkazan.Name = "cbOtkazan";
            this.cbOtkazan.SaveWindowProperty = true;
            this.cbOtkazan.UseVisualStyleBackColor = false;
            // 
            // cbOtvoren
            // 
            resources.ApplyResources(this.cbOtvoren, "cbOtvoren");
            this.cbOtvoren.BackColor = System.Drawing.Color.Transparent;
            this.cbOtvoren.Checked = true;
            this.cbOtvoren.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOtvoren.Name = "cbOtvoren";
            this.cbOtvoren.SaveWindowProperty = true;
            this.cbOtvoren.UseVisualStyleBackColor = false;
            // 
            // sdgvRN
            // 
            resources.ApplyResources(this.sdgvRN, "sdgvRN");
            this.sdgvRN.Columns = new System.Windows.Forms.DataGridViewColumn[] {
        this.id_radni_nalog,
        this.naziv_radnog_naloga,
        this.id_placa,
        this.kupac,
        this.datum,
        this.rok,
        this.aktivan,
        this.pauziran,
        this.otkazan,
        this.stanje,
        this.id_racun,
        this.poslovnica_id,
        this.naziv_racuna,
        this.vrijemezp};
            this.sdgvRN.ColumnSumName = "";
            this.sdgvRN.DataGridViewContextMenuStrip = this.cmsRN;
            this.sdgvRN.MultiSelect = true;
            this.sdgvRN.Name = "sdgvRN";
            this.sdgvRN.RowDoubleClicked += new ELVIVEX.Kontrole.SortableDataGridView.RowDoubleClickedEventHandler(this.sdgvRN_RowDoubleClicked);
            // 
            // btnDohvati
            // 
            resources.ApplyResources(this.btnDohvati, "btnDohvati");
            this.btnDohvati.BackColor = System.Drawing.Color.LightGray;
            this.btnDohvati.Name = "btnDohvati";
            this.btnDohvati.UseVisualStyleBackColor = false;
            this.btnDohvati.Click += new System.EventHandler(this.btnDohvati_Click);
            // 
            // frmPretragaRadnihNaloga
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "frmPretragaRadnihNaloga";
            this.Load += new System.EventHandler(this.frmPretragaRadnihNaloga_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPretragaRadnihNalogaAS_FormClosing);
            this.cmsRN.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbInfo)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDate)).EndInit();
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatus)).EndInit();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvRN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Kontrole.SortableDataGridView sdgvRN;
        private System.Windows.Forms.DataGridViewColumn id_radni_nalog;
        private System.Windows.Forms.DataGridViewColumn stanje;
        private System.Windows.Forms.DataGridViewColumn id_placa;
        private System.Windows.Forms.DataGridViewColumn kupac;
        private System.Windows.Forms.DataGridViewColumn rok;
        private System.Windows.Forms.DataGridViewColumn aktivan;
        private System.Windows.Forms.DataGridViewColumn naziv_radnog_naloga;
        private System.Windows.Forms.ContextMenuStrip cmsRN;
        private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
        private System.Windows.Forms.Button btnOpcije;
        private System.Windows.Forms.DataGridViewColumn pauziran;
        private System.Windows.Forms.DataGridViewColumn otkazan;
        private System.Windows.Forms.DataGridViewColumn id_racun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNazivRN;
        private System.Windows.Forms.TextBox tbKlijent;
        private System.Windows.Forms.Label label3;
        private Kontrole.elvivexDate dtpPoslije;
        private Kontrole.elvivexDate dtpPrije;
        private Kontrole.elvivexButton btnDohvati;
        private System.Windows.Forms.ToolStripMenuItem otkaziToolStripMenuItem;
        private System.Windows.Forms.DataGridViewColumn vrijemezp;
        internal Kontrole.elvivexCheckBox cbZatvoren;
        internal Kontrole.elvivexCheckBox cbOtvoren;
        internal Kontrole.elvivexCheckBox cbOtkazan;
        internal Kontrole.elvivexCheckBox cbPrije;
        internal Kontrole.elvivexCheckBox cbPoslije;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem stvoriRacunIZatvoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stvoriRacunToolStripMenuItem;
        private System.Windows.Forms.DataGridViewColumn poslovnica_id;
        private System.Windows.Forms.DataGridViewColumn naziv_racuna;
        private System.Windows.Forms.DataGridViewColumn datum;
        private Kontrole.elvivexGroupBox gbDate;
        private Kontrole.elvivexGroupBox gbStatus;
        private Kontrole.elvivexGroupBox gbInfo;
    }
}
