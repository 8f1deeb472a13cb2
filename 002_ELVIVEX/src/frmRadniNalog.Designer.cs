namespace ELVIVEX
{
    partial class frmRadniNalog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRadniNalog));
            this.msNRN = new System.Windows.Forms.MenuStrip();
            this.noviRNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrirajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.isprintajRadniNalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.updateInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiIZatvoriRadniNalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcRN = new System.Windows.Forms.TabControl();
            this.tpOP = new System.Windows.Forms.TabPage();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.gbNoviPosao = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpDatum = new ELVIVEX.Kontrole.elvivexDate();
            this.tbTereti = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.cbRokIzNP = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbAutNRN = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbNazivRN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpRokIzNP = new ELVIVEX.Kontrole.elvivexDate();
            this.gbDodatno = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbPrint = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbRadnik = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbTelefon = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbKomentar = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tpDetalji = new System.Windows.Forms.TabPage();
            this.podaciRN = new ELVIVEX.Kontrole.SimpleWorkOrderDetails();
            this.msNRN.SuspendLayout();
            this.tcRN.SuspendLayout();
            this.tpOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNoviPosao)).BeginInit();
            this.gbNoviPosao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTereti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRokIzNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDodatno)).BeginInit();
            this.gbDodatno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).BeginInit();
            this.tpDetalji.SuspendLayout();
            this.SuspendLayout();
            // 
            // msNRN
            // 
            resources.ApplyResources(this.msNRN, "msNRN");
            this.msNRN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviRNToolStripMenuItem});
            this.msNRN.Name = "msNRN";
            // 
            // noviRNToolStripMenuItem
            // 
            this.noviRNToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registrirajToolStripMenuItem,
            this.isprintajRadniNalogToolStripMenuItem,
            this.toolStripMenuItem1,
            this.updateInvoiceToolStripMenuItem,
            this.spremiIZatvoriRadniNalogToolStripMenuItem});
            this.noviRNToolStripMenuItem.Name = "noviRNToolStripMenuItem";
            resources.ApplyResources(this.noviRNToolStripMenuItem, "noviRNToolStripMenuItem");
            // 
            // registrirajToolStripMenuItem
            // 
            this.registrirajToolStripMenuItem.Name = "registrirajToolStripMenuItem";
            resources.ApplyResources(this.registrirajToolStripMenuItem, "registrirajToolStripMenuItem");
            this.registrirajToolStripMenuItem.Click += new System.EventHandler(this.registrirajToolStripMenuItem_Click);
            // 
            // isprintajRadniNalogToolStripMenuItem
            // 
            this.isprintajRadniNalogToolStripMenuItem.Name = "isprintajRadniNalogToolStripMenuItem";
            resources.ApplyResources(this.isprintajRadniNalogToolStripMenuItem, "isprintajRadniNalogToolStripMenuItem");
            this.isprintajRadniNalogToolStripMenuItem.Click += new System.EventHandler(this.isprintajRadniNalogToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // updateInvoiceToolStripMenuItem
            // 
            this.updateInvoiceToolStripMenuItem.Name = "updateInvoiceToolStripMenuItem";
            resources.ApplyResources(this.updateInvoiceToolStripMenuItem, "updateInvoiceToolStripMenuItem");
            this.updateInvoiceToolStripMenuItem.Click += new System.EventHandler(this.updateInvoiceToolStripMenuItem_Click);
            // 
            // spremiIZatvoriRadniNalogToolStripMenuItem
            // 
            this.spremiIZatvoriRadniNalogToolStripMenuItem.Name = "spremiIZatvoriRadniNalogToolStripMenuItem";
            resources.ApplyResources(this.spremiIZatvoriRadniNalogToolStripMenuItem, "spremiIZatvoriRadniNalogToolStripMenuItem");
            this.spremiIZatvoriRadniNalogToolStripMenuItem.Click += new System.EventHandler(this.spremiIZatvoriRadniNalogToolStripMenuItem_Click);
            // 
            // tcRN
            // 
            this.tcRN.Controls.Add(this.tpOP);
            this.tcRN.Controls.Add(this.tpDetalji);
            resources.ApplyResources(this.tcRN, "tcRN");
            this.tcRN.Name = "tcRN";
            this.tcRN.SelectedIndex = 0;
            // 
            // tpOP
            // 
            this.tpOP.BackColor = System.Drawing.Color.Transparent;
            this.tpOP.Controls.Add(this.btnSave);
            this.tpOP.Controls.Add(this.lastChange);
            this.tpOP.Controls.Add(this.gbNoviPosao);
            this.tpOP.Controls.Add(this.gbDodatno);
            resources.ApplyResources(this.tpOP, "tpOP");
            this.tpOP.Name = "tpOP";
            this.tpOP.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // gbNoviPosao
            // 
            this.gbNoviPosao.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbNoviPosao.Controls.Add(this.label1);
            this.gbNoviPosao.Controls.Add(this.dtpDatum);
            this.gbNoviPosao.Controls.Add(this.tbTereti);
            this.gbNoviPosao.Controls.Add(this.cbRokIzNP);
            this.gbNoviPosao.Controls.Add(this.cbAutNRN);
            this.gbNoviPosao.Controls.Add(this.tbNazivRN);
            this.gbNoviPosao.Controls.Add(this.label2);
            this.gbNoviPosao.Controls.Add(this.label7);
            this.gbNoviPosao.Controls.Add(this.dtpRokIzNP);
            this.gbNoviPosao.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbNoviPosao, "gbNoviPosao");
            this.gbNoviPosao.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbNoviPosao.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbNoviPosao.Name = "gbNoviPosao";
            this.gbNoviPosao.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // dtpDatum
            // 
            resources.ApplyResources(this.dtpDatum, "dtpDatum");
            this.dtpDatum.BackColor = System.Drawing.Color.Transparent;
            this.dtpDatum.DefaultDateToday = true;
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Value = new System.DateTime(2008, 1, 22, 0, 0, 0, 0);
            // 
            // tbTereti
            // 
            resources.ApplyResources(this.tbTereti, "tbTereti");
            this.tbTereti.bazaId = null;
            this.tbTereti.bazaKolona = null;
            this.tbTereti.bazaOpis = null;
            this.tbTereti.bazaShema = null;
            this.tbTereti.bazaTipPodatka = "kupac";
            this.tbTereti.bazaUvjet = null;
            this.tbTereti.Name = "tbTereti";
            this.tbTereti.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // cbRokIzNP
            // 
            resources.ApplyResources(this.cbRokIzNP, "cbRokIzNP");
            this.cbRokIzNP.BackColor = System.Drawing.Color.Transparent;
            this.cbRokIzNP.CheckedTS = false;
            this.cbRokIzNP.Name = "cbRokIzNP";
            this.cbRokIzNP.SaveWindowProperty = true;
            this.cbRokIzNP.UseVisualStyleBackColor = false;
            this.cbRokIzNP.CheckedChanged += new System.EventHandler(this.cbRokIzNP_CheckedChanged);
            // 
            // cbAutNRN
            // 
            resources.ApplyResources(this.cbAutNRN, "cbAutNRN");
            this.cbAutNRN.BackColor = System.Drawing.Color.Transparent;
            this.cbAutNRN.Checked = true;
            this.cbAutNRN.CheckedTS = true;
            this.cbAutNRN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutNRN.Name = "cbAutNRN";
            this.cbAutNRN.SaveWindowProperty = true;
            this.cbAutNRN.UseVisualStyleBackColor = false;
            this.cbAutNRN.CheckedChanged += new System.EventHandler(this.cbAutNRN_CheckedChanged);
            // 
            // tbNazivRN
            // 
            resources.ApplyResources(this.tbNazivRN, "tbNazivRN");
            this.tbNazivRN.Name = "tbNazivRN";
            this.tbNazivRN.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // dtpRokIzNP
            // 
            resources.ApplyResources(this.dtpRokIzNP, "dtpRokIzNP");
            this.dtpRokIzNP.BackColor = System.Drawing.Color.Transparent;
            this.dtpRokIzNP.DefaultDateToday = true;
            this.dtpRokIzNP.Name = "dtpRokIzNP";
            this.dtpRokIzNP.Value = new System.DateTime(2008, 1, 22, 0, 0, 0, 0);
            // 
            // gbDodatno
            // 
            resources.ApplyResources(this.gbDodatno, "gbDodatno");
            this.gbDodatno.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbDodatno.Controls.Add(this.cbPrint);
            this.gbDodatno.Controls.Add(this.tbRadnik);
            this.gbDodatno.Controls.Add(this.tbTelefon);
            this.gbDodatno.Controls.Add(this.label5);
            this.gbDodatno.Controls.Add(this.label8);
            this.gbDodatno.Controls.Add(this.tbKomentar);
            this.gbDodatno.Controls.Add(this.label9);
            this.gbDodatno.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbDodatno.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbDodatno.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbDodatno.Name = "gbDodatno";
            this.gbDodatno.TabStop = false;
            // 
            // cbPrint
            // 
            resources.ApplyResources(this.cbPrint, "cbPrint");
            this.cbPrint.BackColor = System.Drawing.Color.Transparent;
            this.cbPrint.CheckedTS = false;
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.SaveWindowProperty = true;
            this.cbPrint.UseVisualStyleBackColor = false;
            // 
            // tbRadnik
            // 
            resources.ApplyResources(this.tbRadnik, "tbRadnik");
            this.tbRadnik.bazaId = null;
            this.tbRadnik.bazaKolona = null;
            this.tbRadnik.bazaOpis = null;
            this.tbRadnik.bazaShema = null;
            this.tbRadnik.bazaTipPodatka = "radnik";
            this.tbRadnik.bazaUvjet = null;
            this.tbRadnik.Name = "tbRadnik";
            this.tbRadnik.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // tbTelefon
            // 
            resources.ApplyResources(this.tbTelefon, "tbTelefon");
            this.tbTelefon.Name = "tbTelefon";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // tbKomentar
            // 
            resources.ApplyResources(this.tbKomentar, "tbKomentar");
            this.tbKomentar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbKomentar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbKomentar.Name = "tbKomentar";
            this.tbKomentar.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // tpDetalji
            // 
            this.tpDetalji.Controls.Add(this.podaciRN);
            resources.ApplyResources(this.tpDetalji, "tpDetalji");
            this.tpDetalji.Name = "tpDetalji";
            this.tpDetalji.UseVisualStyleBackColor = true;
            // 
            // podaciRN
            // 
            resources.ApplyResources(this.podaciRN, "podaciRN");
            this.podaciRN.Name = "podaciRN";
            // 
            // frmRadniNalog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcRN);
            this.Controls.Add(this.msNRN);
            this.MainMenuStrip = this.msNRN;
            this.Name = "frmRadniNalog";
            this.Load += new System.EventHandler(this.frmRadniNalog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRadniNalog_FormClosing);
            this.msNRN.ResumeLayout(false);
            this.msNRN.PerformLayout();
            this.tcRN.ResumeLayout(false);
            this.tpOP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbNoviPosao)).EndInit();
            this.gbNoviPosao.ResumeLayout(false);
            this.gbNoviPosao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTereti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRokIzNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDodatno)).EndInit();
            this.gbDodatno.ResumeLayout(false);
            this.gbDodatno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).EndInit();
            this.tpDetalji.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msNRN;
        private System.Windows.Forms.ToolStripMenuItem noviRNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrirajToolStripMenuItem;
        private System.Windows.Forms.TabControl tcRN;
        private System.Windows.Forms.TabPage tpOP;
        private System.Windows.Forms.TabPage tpDetalji;
        private ELVIVEX.Kontrole.elvivexGroupBox gbNoviPosao;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private ELVIVEX.Kontrole.elvivexGroupBox gbDodatno;
        internal System.Windows.Forms.TextBox tbKomentar;
        private System.Windows.Forms.Label label9;
        internal ELVIVEX.Kontrole.elvivexDate dtpRokIzNP;
        internal System.Windows.Forms.TextBox tbNazivRN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem isprintajRadniNalogToolStripMenuItem;
        internal System.Windows.Forms.TextBox tbTelefon;
        private System.Windows.Forms.Label label5;
        internal ELVIVEX.Kontrole.SimpleWorkOrderDetails podaciRN;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        internal ELVIVEX.Kontrole.elvivexButton btnSave;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAutNRN;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbRokIzNP;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbTereti;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbRadnik;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem spremiIZatvoriRadniNalogToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem updateInvoiceToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        internal ELVIVEX.Kontrole.elvivexDate dtpDatum;
    }
}
