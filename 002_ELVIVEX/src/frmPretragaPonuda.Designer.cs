using ELVIVEX.Kontrole;

namespace ELVIVEX
{
    partial class frmPretragaPonuda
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPretragaPonuda));
            this.id_vanjska_narudzba = new System.Windows.Forms.DataGridViewColumn();
            this.stanje = new System.Windows.Forms.DataGridViewColumn();
            this.id_kupac = new System.Windows.Forms.DataGridViewColumn();
            this.kupac = new System.Windows.Forms.DataGridViewColumn();
            this.datum_ponude = new System.Windows.Forms.DataGridViewColumn();
            this.status = new System.Windows.Forms.DataGridViewColumn();
            this.cmsR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otkaziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.naziv_ponude = new System.Windows.Forms.DataGridViewColumn();
            this.id_ponuda = new System.Windows.Forms.DataGridViewColumn();
            this.btnOpcije = new System.Windows.Forms.Button();
            this.iznos_ponude = new System.Windows.Forms.DataGridViewColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbInfo = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbKlijent = new System.Windows.Forms.TextBox();
            this.gbDate = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.dtpPoslije = new ELVIVEX.Kontrole.elvivexDate();
            this.dtpPrije = new ELVIVEX.Kontrole.elvivexDate();
            this.cbPoslije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPrije = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.gbState = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbAktivna = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbZatvoren = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbOtkazana = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.sdgvR = new ELVIVEX.Kontrole.SortableDataGridView();
            this.btnDohvati = new ELVIVEX.Kontrole.elvivexButton();
            this.cmsR.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbInfo)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDate)).BeginInit();
            this.gbDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbState)).BeginInit();
            this.gbState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).BeginInit();
            this.SuspendLayout();
            // 
            // id_vanjska_narudzba
            // 
            this.id_vanjska_narudzba.DataPropertyName = "id_vanjska_narudzba";
            resources.ApplyResources(this.id_vanjska_narudzba, "id_vanjska_narudzba");
            this.id_vanjska_narudzba.Name = "id_vanjska_narudzba";
            // 
            // stanje
            // 
            this.stanje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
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
            // datum_ponude
            // 
            this.datum_ponude.DataPropertyName = "datum_ponude";
            resources.ApplyResources(this.datum_ponude, "datum_ponude");
            this.datum_ponude.Name = "datum_ponude";
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            // 
            // cmsR
            // 
            this.cmsR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriToolStripMenuItem,
            this.zatvoriToolStripMenuItem,
            this.otkaziToolStripMenuItem});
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
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            resources.ApplyResources(this.zatvoriToolStripMenuItem, "zatvoriToolStripMenuItem");
            this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // otkaziToolStripMenuItem
            // 
            this.otkaziToolStripMenuItem.Name = "otkaziToolStripMenuItem";
            resources.ApplyResources(this.otkaziToolStripMenuItem, "otkaziToolStripMenuItem");
            this.otkaziToolStripMenuItem.Click += new System.EventHandler(this.cancelProformaInvoiceToolStripMenuItem_Click);
            // 
            // naziv_ponude
            // 
            this.naziv_ponude.DataPropertyName = "naziv_ponude";
            resources.ApplyResources(this.naziv_ponude, "naziv_ponude");
            this.naziv_ponude.Name = "naziv_ponude";
            // 
            // id_ponuda
            // 
            this.id_ponuda.DataPropertyName = "id_ponuda";
            resources.ApplyResources(this.id_ponuda, "id_ponuda");
            this.id_ponuda.Name = "id_ponuda";
            // 
            // btnOpcije
            // 
            resources.ApplyResources(this.btnOpcije, "btnOpcije");
            this.btnOpcije.Name = "btnOpcije";
            this.btnOpcije.UseVisualStyleBackColor = true;
            this.btnOpcije.Click += new System.EventHandler(this.btnOpcije_Click);
            // 
            // iznos_ponude
            // 
            this.iznos_ponude.DataPropertyName = "iznos_ponude";
            resources.ApplyResources(this.iznos_ponude, "iznos_ponude");
            this.iznos_ponude.Name = "iznos_ponude";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbInfo);
            this.panel1.Controls.Add(this.gbDate);
            this.panel1.Controls.Add(this.gbState);
            this.panel1.Controls.Add(this.sdgvR);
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
            this.gbInfo.Controls.Add(this.tbNaziv);
            this.gbInfo.Controls.Add(this.label2);
            this.gbInfo.Controls.Add(this.label3);
            this.gbInfo.Controls.Add(this.tbKlijent);
            this.gbInfo.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbInfo.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbInfo.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.TabStop = false;
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // tbKlijent
            // 
            resources.ApplyResources(this.tbKlijent, "tbKlijent");
            this.tbKlijent.Name = "tbKlijent";
            // 
            // gbDate
            // 
            this.gbDate.BackColor = System.Drawing.Color.Transparent;
            this.gbDate.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbDate.Controls.Add(this.dtpPoslije);
            this.gbDate.Controls.Add(this.dtpPrije);
            this.gbDate.Controls.Add(this.cbPoslije);
            this.gbDate.Controls.Add(this.cbPrije);
            this.gbDate.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbDate.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // dtpPoslije
            // 
            resources.ApplyResources(this.dtpPoslije, "dtpPoslije");
            this.dtpPoslije.BackColor = System.Drawing.Color.Transparent;
            this.dtpPoslije.DefaultDateToday = true;
            this.dtpPoslije.Name = "dtpPoslije";
            this.dtpPoslije.Value = new System.DateTime(2007, 12, 31, 0, 0, 0, 0);
            // 
            // dtpPrije
            // 
            resources.ApplyResources(this.dtpPrije, "dtpPrije");
            this.dtpPrije.BackColor = System.Drawing.Color.Transparent;
            this.dtpPrije.DefaultDateToday = true;
            this.dtpPrije.Name = "dtpPrije";
            this.dtpPrije.Value = new System.DateTime(2007, 12, 31, 0, 0, 0, 0);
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
            // gbState
            // 
            this.gbState.BackColor = System.Drawing.Color.Transparent;
            this.gbState.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbState.Controls.Add(this.cbAktivna);
            this.gbState.Controls.Add(this.cbZatvoren);
            this.gbState.Controls.Add(this.cbOtkazana);
            this.gbState.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbState, "gbState");
            this.gbState.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbState.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbState.Name = "gbState";
            this.gbState.TabStop = false;
            // 
            // cbAktivna
            // 
            resources.ApplyResources(this.cbAktivna, "cbAktivna");
            this.cbAktivna.BackColor = System.Drawing.Color.Transparent;
            this.cbAktivna.Checked = true;
            this.cbAktivna.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAktivna.Name = "cbAktivna";
            this.cbAktivna.SaveWindowProperty = true;
            this.cbAktivna.UseVisualStyleBackColor = false;
            // 
            // cbZatvoren
            // 
            resources.ApplyResources(this.cbZatvoren, "cbZatvoren");
            this.cbZatvoren.BackColor = System.Drawing.Color.Transparent;
            this.cbZatvoren.Name = "cbZatvoren";
            this.cbZatvoren.SaveWindowProperty = true;
            this.cbZatvoren.UseVisualStyleBackColor = false;
            // 
            // cbOtkazana
            // 
            resources.ApplyResources(this.cbOtkazana, "cbOtkazana");
            this.cbOtkazana.BackColor = System.Drawing.Color.Transparent;
            this.cbOtkazana.Name = "cbOtkazana";
            this.cbOtkazana.SaveWindowProperty = true;
            this.cbOtkazana.UseVisualStyleBackColor = false;
            // 
            // sdgvR
            // 
            resources.ApplyResources(this.sdgvR, "sdgvR");
            this.sdgvR.Columns = new System.Windows.Forms.DataGridViewColumn[] {
        this.id_ponuda,
        this.id_vanjska_narudzba,
        this.naziv_ponude,
        this.id_kupac,
        this.kupac,
        this.datum_ponude,
        this.iznos_ponude,
        this.status,
        this.stanje};
            this.sdgvR.ColumnSumName = "iznos_ponude";
            this.sdgvR.DataGridViewContextMenuStrip = this.cmsR;
            this.sdgvR.MultiSelect = true;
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
            // frmPretragaPonuda
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "frmPretragaPonuda";
            this.Load += new System.EventHandler(this.frmPretragaPonuda_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPretragaPonuda_FormClosing);
            this.cmsR.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbInfo)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDate)).EndInit();
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPoslije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPrije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbState)).EndInit();
            this.gbState.ResumeLayout(false);
            this.gbState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
