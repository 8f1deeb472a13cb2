namespace ELVIVEX
{
    partial class frmEkstenzije
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEkstenzije));
            this.dgvEkstenzije = new System.Windows.Forms.DataGridView();
            this.ekstenzija = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikona = new System.Windows.Forms.DataGridViewImageColumn();
            this.naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kratki_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.akcija = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lokacija = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fajlovi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upgrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.pbStatus = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOpis = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeactivate = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEkstenzije)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvEkstenzije
            // 
            this.dgvEkstenzije.AllowUserToAddRows = false;
            this.dgvEkstenzije.AllowUserToDeleteRows = false;
            this.dgvEkstenzije.AllowUserToResizeColumns = false;
            this.dgvEkstenzije.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvEkstenzije, "dgvEkstenzije");
            this.dgvEkstenzije.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEkstenzije.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ekstenzija,
            this.ikona,
            this.naziv,
            this.status,
            this.kratki_opis,
            this.opis,
            this.akcija,
            this.lokacija,
            this.fajlovi,
            this.stanje,
            this.upgrade,
            this.aktivna});
            this.dgvEkstenzije.MultiSelect = false;
            this.dgvEkstenzije.Name = "dgvEkstenzije";
            this.dgvEkstenzije.ReadOnly = true;
            this.dgvEkstenzije.RowHeadersVisible = false;
            this.dgvEkstenzije.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEkstenzije.ShowCellErrors = false;
            this.dgvEkstenzije.ShowEditingIcon = false;
            this.dgvEkstenzije.ShowRowErrors = false;
            this.dgvEkstenzije.SelectionChanged += new System.EventHandler(this.dgvEkstenzije_SelectionChanged);
            this.dgvEkstenzije.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEkstenzije_CellContentClick);
            // 
            // ekstenzija
            // 
            resources.ApplyResources(this.ekstenzija, "ekstenzija");
            this.ekstenzija.Name = "ekstenzija";
            this.ekstenzija.ReadOnly = true;
            // 
            // ikona
            // 
            resources.ApplyResources(this.ikona, "ikona");
            this.ikona.Name = "ikona";
            this.ikona.ReadOnly = true;
            // 
            // naziv
            // 
            resources.ApplyResources(this.naziv, "naziv");
            this.naziv.Name = "naziv";
            this.naziv.ReadOnly = true;
            // 
            // status
            // 
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            this.status.ReadOnly = true;
            // 
            // kratki_opis
            // 
            this.kratki_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.kratki_opis, "kratki_opis");
            this.kratki_opis.Name = "kratki_opis";
            this.kratki_opis.ReadOnly = true;
            // 
            // opis
            // 
            resources.ApplyResources(this.opis, "opis");
            this.opis.Name = "opis";
            this.opis.ReadOnly = true;
            // 
            // akcija
            // 
            resources.ApplyResources(this.akcija, "akcija");
            this.akcija.Name = "akcija";
            this.akcija.ReadOnly = true;
            // 
            // lokacija
            // 
            resources.ApplyResources(this.lokacija, "lokacija");
            this.lokacija.Name = "lokacija";
            this.lokacija.ReadOnly = true;
            // 
            // fajlovi
            // 
            resources.ApplyResources(this.fajlovi, "fajlovi");
            this.fajlovi.Name = "fajlovi";
            this.fajlovi.ReadOnly = true;
            // 
            // stanje
            // 
            resources.ApplyResources(this.stanje, "stanje");
            this.stanje.Name = "stanje";
            this.stanje.ReadOnly = true;
            // 
            // upgrade
            // 
            resources.ApplyResources(this.upgrade, "upgrade");
            this.upgrade.Name = "upgrade";
            this.upgrade.ReadOnly = true;
            // 
            // aktivna
            // 
            resources.ApplyResources(this.aktivna, "aktivna");
            this.aktivna.Name = "aktivna";
            this.aktivna.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pbStatus
            // 
            resources.ApplyResources(this.pbStatus, "pbStatus");
            this.pbStatus.Name = "pbStatus";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbOpis
            // 
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.ReadOnly = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpgrade
            // 
            resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
            this.btnUpgrade.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeactivate);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.btnUpgrade);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.tbOpis);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.pbStatus);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dgvEkstenzije);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnDeactivate
            // 
            resources.ApplyResources(this.btnDeactivate, "btnDeactivate");
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // btnActivate
            // 
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // frmEkstenzije
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.panel1);
            this.Name = "frmEkstenzije";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEkstenzije_FormClosing);
            this.Load += new System.EventHandler(this.frmEkstenzije_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEkstenzije)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvEkstenzije;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pbStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbOpis;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ekstenzija;
        private System.Windows.Forms.DataGridViewImageColumn ikona;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn kratki_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis;
        private System.Windows.Forms.DataGridViewButtonColumn akcija;
        private System.Windows.Forms.DataGridViewTextBoxColumn lokacija;
        private System.Windows.Forms.DataGridViewTextBoxColumn fajlovi;
        private System.Windows.Forms.DataGridViewTextBoxColumn stanje;
        private System.Windows.Forms.DataGridViewTextBoxColumn upgrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivna;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnDeactivate;
    }
}
