namespace ELVIVEX
{
    partial class frmPretragaPrimki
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPretragaPrimki));
            this.naziv_materijala = new System.Windows.Forms.DataGridViewColumn();
            this.id_adresar = new System.Windows.Forms.DataGridViewColumn();
            this.naziv_adresar = new System.Windows.Forms.DataGridViewColumn();
            this.datum_racuna = new System.Windows.Forms.DataGridViewColumn();
            this.id_materijal = new System.Windows.Forms.DataGridViewColumn();
            this.cmsR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.naziv_dokumenta = new System.Windows.Forms.DataGridViewColumn();
            this.tip_dokumenta = new System.Windows.Forms.DataGridViewColumn();
            this.btnOpcije = new System.Windows.Forms.Button();
            this.iznos_racuna = new System.Windows.Forms.DataGridViewColumn();
            this.tip_racuna = new System.Windows.Forms.DataGridViewColumn();
            this.id_dokumenta = new System.Windows.Forms.DataGridViewColumn();
            this.kolicina = new System.Windows.Forms.DataGridViewColumn();
            this.redni_br_stavke = new System.Windows.Forms.DataGridViewColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.elvivexDate = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbPrije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPoslije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dtpPrije = new ELVIVEX.Kontrole.elvivexDate();
            this.dtpPoslije = new ELVIVEX.Kontrole.elvivexDate();
            this.elvivexInfo = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.tbMaterijal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbKlijent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.sdgvR = new ELVIVEX.Kontrole.SortableDataGridView();
            this.btnDohvati = new ELVIVEX.Kontrole.elvivexButton();
            this.msWindow = new System.Windows.Forms.MenuStrip();
            this.materialInputoutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsR.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elvivexDate)).BeginInit();
            this.elvivexDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elvivexInfo)).BeginInit();
            this.elvivexInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).BeginInit();
            this.msWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // naziv_materijala
            // 
            this.naziv_materijala.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_materijala.DataPropertyName = "naziv_materijala";
            resources.ApplyResources(this.naziv_materijala, "naziv_materijala");
            this.naziv_materijala.Name = "naziv_materijala";
            // 
            // id_adresar
            // 
            this.id_adresar.DataPropertyName = "id_adresar";
            this.id_adresar.Name = "id_adresar";
            resources.ApplyResources(this.id_adresar, "id_adresar");
            // 
            // naziv_adresar
            // 
            this.naziv_adresar.DataPropertyName = "naziv_adresar";
            resources.ApplyResources(this.naziv_adresar, "naziv_adresar");
            this.naziv_adresar.Name = "naziv_adresar";
            // 
            // datum_racuna
            // 
            this.datum_racuna.DataPropertyName = "datum_racuna";
            resources.ApplyResources(this.datum_racuna, "datum_racuna");
            this.datum_racuna.Name = "datum_racuna";
            // 
            // id_materijal
            // 
            this.id_materijal.DataPropertyName = "id_materijal";
            resources.ApplyResources(this.id_materijal, "id_materijal");
            this.id_materijal.Name = "id_materijal";
            // 
            // cmsR
            // 
            this.cmsR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriToolStripMenuItem,
            this.openPurchaseOrderToolStripMenuItem,
            this.openDocumentToolStripMenuItem});
            this.cmsR.Name = "cmsRN";
            resources.ApplyResources(this.cmsR, "cmsR");
            this.cmsR.Opening += new System.ComponentModel.CancelEventHandler(this.cmsR_Opening);
            // 
            // otvoriToolStripMenuItem
            // 
            this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
            resources.ApplyResources(this.otvoriToolStripMenuItem, "otvoriToolStripMenuItem");
            this.otvoriToolStripMenuItem.Click += new System.EventHandler(this.otvoriToolStripMenuItem_Click);
            // 
            // openPurchaseOrderToolStripMenuItem
            // 
            this.openPurchaseOrderToolStripMenuItem.Name = "openPurchaseOrderToolStripMenuItem";
            resources.ApplyResources(this.openPurchaseOrderToolStripMenuItem, "openPurchaseOrderToolStripMenuItem");
            this.openPurchaseOrderToolStripMenuItem.Click += new System.EventHandler(this.openPurchaseOrderToolStripMenuItem_Click);
            // 
            // openDocumentToolStripMenuItem
            // 
            this.openDocumentToolStripMenuItem.Name = "openDocumentToolStripMenuItem";
            resources.ApplyResources(this.openDocumentToolStripMenuItem, "openDocumentToolStripMenuItem");
            // 
            // naziv_dokumenta
            // 
            this.naziv_dokumenta.DataPropertyName = "naziv_dokumenta";
            resources.ApplyResources(this.naziv_dokumenta, "naziv_dokumenta");
            this.naziv_dokumenta.Name = "naziv_dokumenta";
            // 
            // tip_dokumenta
            // 
            this.tip_dokumenta.DataPropertyName = "tip_dokumenta";
            resources.ApplyResources(this.tip_dokumenta, "tip_dokumenta");
            this.tip_dokumenta.Name = "tip_dokumenta";
            // 
            // btnOpcije
            // 
            resources.ApplyResources(this.btnOpcije, "btnOpcije");
            this.btnOpcije.Name = "btnOpcije";
            this.btnOpcije.UseVisualStyleBackColor = true;
            this.btnOpcije.Click += new System.EventHandler(this.btnOpcije_Click);
            // 
            // iznos_racuna
            // 
            this.iznos_racuna.DataPropertyName = "iznos_racuna";
            resources.ApplyResources(this.iznos_racuna, "iznos_racuna");
            this.iznos_racuna.Name = "iznos_racuna";
            // 
            // tip_racuna
            // 
            this.tip_racuna.DataPropertyName = "tip_racuna";
            resources.ApplyResources(this.tip_racuna, "tip_racuna");
            this.tip_racuna.Name = "tip_racuna";
            // 
            // id_dokumenta
            // 
            this.id_dokumenta.DataPropertyName = "id_dokumenta";
            resources.ApplyResources(this.id_dokumenta, "id_dokumenta");
            this.id_dokumenta.Name = "id_dokumenta";
            // 
            // kolicina
            // 
            this.kolicina.DataPropertyName = "kolicina";
            resources.ApplyResources(this.kolicina, "kolicina");
            this.kolicina.Name = "kolicina";
            // 
            // redni_br_stavke
            // 
            this.redni_br_stavke.DataPropertyName = "redni_br_stavke";
            this.redni_br_stavke.Name = "redni_br_stavke";
            resources.ApplyResources(this.redni_br_stavke, "redni_br_stavke");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.elvivexDate);
            this.panel1.Controls.Add(this.elvivexInfo);
            this.panel1.Controls.Add(this.sdgvR);
            this.panel1.Controls.Add(this.btnDohvati);
            this.panel1.Controls.Add(this.btnOpcije);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // elvivexDate
            // 
            resources.ApplyResources(this.elvivexDate, "elvivexDate");
            this.elvivexDate.BackColor = System.Drawing.Color.Transparent;
            this.elvivexDate.BorderColor = System.Drawing.SystemColors.WindowText;
            this.elvivexDate.Controls.Add(this.cbPrije);
            this.elvivexDate.Controls.Add(this.cbPoslije);
            this.elvivexDate.Controls.Add(this.dtpPrije);
            this.elvivexDate.Controls.Add(this.dtpPoslije);
            this.elvivexDate.DefaultColor = System.Drawing.SystemColors.Control;
            this.elvivexDate.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.elvivexDate.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.elvivexDate.Name = "elvivexDate";
            this.elvivexDate.TabStop = false;
            // 
            // cbPrije
            // 
            resources.ApplyResources(this.cbPrije, "cbPrije");
            this.cbPrije.BackColor = System.Drawing.Color.Transparent;
            this.cbPrije.Name = "cbPrije";
            this.cbPrije.UseVisualStyleBackColor = false;
            this.cbPrije.CheckedChanged += new System.EventHandler(this.cbPrije_CheckedChanged);
            // 
            // cbPoslije
            // 
            resources.ApplyResources(this.cbPoslije, "cbPoslije");
            this.cbPoslije.BackColor = System.Drawing.Color.Transparent;
            this.cbPoslije.Name = "cbPoslije";
            this.cbPoslije.UseVisualStyleBackColor = false;
            this.cbPoslije.CheckedChanged += new System.EventHandler(this.cbPoslije_CheckedChanged);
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
            // elvivexInfo
            // 
            resources.ApplyResources(this.elvivexInfo, "elvivexInfo");
            this.elvivexInfo.BackColor = System.Drawing.Color.Transparent;
            this.elvivexInfo.BorderColor = System.Drawing.SystemColors.WindowText;
            this.elvivexInfo.Controls.Add(this.tbMaterijal);
            this.elvivexInfo.Controls.Add(this.label1);
            this.elvivexInfo.Controls.Add(this.tbKlijent);
            this.elvivexInfo.Controls.Add(this.label3);
            this.elvivexInfo.Controls.Add(this.label2);
            this.elvivexInfo.Controls.Add(this.tbNaziv);
            this.elvivexInfo.DefaultColor = System.Drawing.SystemColors.Control;
            this.elvivexInfo.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.elvivexInfo.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.elvivexInfo.Name = "elvivexInfo";
            this.elvivexInfo.TabStop = false;
            // 
            // tbMaterijal
            // 
            resources.ApplyResources(this.tbMaterijal, "tbMaterijal");
            this.tbMaterijal.Name = "tbMaterijal";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            // 
            // sdgvR
            // 
            resources.ApplyResources(this.sdgvR, "sdgvR");
            this.sdgvR.Columns = new System.Windows.Forms.DataGridViewColumn[] {
        this.tip_racuna,
        this.tip_dokumenta,
        this.id_dokumenta,
        this.redni_br_stavke,
        this.naziv_dokumenta,
        this.id_adresar,
        this.naziv_adresar,
        this.datum_racuna,
        this.id_materijal,
        this.naziv_materijala,
        this.kolicina,
        this.iznos_racuna};
            this.sdgvR.ColumnSumName = "iznos_racuna";
            this.sdgvR.DataGridViewContextMenuStrip = this.cmsR;
            this.sdgvR.Name = "sdgvR";
            this.sdgvR.RowDoubleClicked += new ELVIVEX.Kontrole.SortableDataGridView.RowDoubleClickedEventHandler(this.sdgvR_RowDoubleClicked);
            // 
            // btnDohvati
            // 
            resources.ApplyResources(this.btnDohvati, "btnDohvati");
            this.btnDohvati.BackColor = System.Drawing.Color.LightGray;
            this.btnDohvati.Name = "btnDohvati";
            this.btnDohvati.UseVisualStyleBackColor = false;
            this.btnDohvati.Click += new System.EventHandler(this.btnDohvati_Click);
            // 
            // msWindow
            // 
            resources.ApplyResources(this.msWindow, "msWindow");
            this.msWindow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialInputoutputToolStripMenuItem});
            this.msWindow.Name = "msWindow";
            // 
            // materialInputoutputToolStripMenuItem
            // 
            this.materialInputoutputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printDataToolStripMenuItem});
            this.materialInputoutputToolStripMenuItem.Name = "materialInputoutputToolStripMenuItem";
            resources.ApplyResources(this.materialInputoutputToolStripMenuItem, "materialInputoutputToolStripMenuItem");
            // 
            // printDataToolStripMenuItem
            // 
            this.printDataToolStripMenuItem.Name = "printDataToolStripMenuItem";
            resources.ApplyResources(this.printDataToolStripMenuItem, "printDataToolStripMenuItem");
            this.printDataToolStripMenuItem.Click += new System.EventHandler(this.printDataToolStripMenuItem_Click);
            // 
            // frmPretragaPrimki
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.msWindow);
            this.MainMenuStrip = this.msWindow;
            this.Name = "frmPretragaPrimki";
            this.Load += new System.EventHandler(this.frmPretragaPrimki_Load);
            this.cmsR.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elvivexDate)).EndInit();
            this.elvivexDate.ResumeLayout(false);
            this.elvivexDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elvivexInfo)).EndInit();
            this.elvivexInfo.ResumeLayout(false);
            this.elvivexInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).EndInit();
            this.msWindow.ResumeLayout(false);
            this.msWindow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ELVIVEX.Kontrole.SortableDataGridView sdgvR;
        private System.Windows.Forms.DataGridViewColumn naziv_materijala;
        private System.Windows.Forms.DataGridViewColumn id_adresar;
        private System.Windows.Forms.DataGridViewColumn naziv_adresar;
        private System.Windows.Forms.DataGridViewColumn datum_racuna;
        private System.Windows.Forms.DataGridViewColumn id_materijal;
        private System.Windows.Forms.DataGridViewColumn naziv_dokumenta;
        private System.Windows.Forms.ContextMenuStrip cmsR;
        private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
        private System.Windows.Forms.Button btnOpcije;
        private System.Windows.Forms.DataGridViewColumn tip_dokumenta;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.TextBox tbKlijent;
        private System.Windows.Forms.Label label3;
        private ELVIVEX.Kontrole.elvivexDate dtpPoslije;
        private ELVIVEX.Kontrole.elvivexDate dtpPrije;
        private System.Windows.Forms.DataGridViewColumn iznos_racuna;
        private System.Windows.Forms.DataGridViewColumn tip_racuna;
        private System.Windows.Forms.TextBox tbMaterijal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewColumn id_dokumenta;
        private System.Windows.Forms.DataGridViewColumn kolicina;
        private ELVIVEX.Kontrole.elvivexButton btnDohvati;
        private System.Windows.Forms.ToolStripMenuItem openPurchaseOrderToolStripMenuItem;
        private System.Windows.Forms.DataGridViewColumn redni_br_stavke;
        private System.Windows.Forms.ToolStripMenuItem openDocumentToolStripMenuItem;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPoslije;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrije;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip msWindow;
        private System.Windows.Forms.ToolStripMenuItem materialInputoutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printDataToolStripMenuItem;
        private Kontrole.elvivexGroupBox elvivexDate;
        private Kontrole.elvivexGroupBox elvivexInfo;
        
    }
}
