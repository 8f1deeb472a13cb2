namespace ELVIVEX
{
    internal partial class frmNacinIsporuke
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNacinIsporuke));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvNI = new System.Windows.Forms.DataGridView();
            this.id_nacin_isporuke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis_nis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idautor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbOpis = new ELVIVEX.Kontrole.elvivexTextBox();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.msNI = new System.Windows.Forms.MenuStrip();
            this.nacIspToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviNIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.msNI.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "nacin_isporuke";
            this.dbObject.CloseAfterChange = false;
            this.dbObject.MainTable = "nacin_isporuke";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_nacin_isporuke";
            this.dbObject.RealTableName = "public.nacin_isporuke";
            this.dbObject.WriteCommand = "public.spremi_nacin_isporuke(@id,@opis,@aktivan,@last_change,@force_write)";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvNI);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.cbAktivan);
            this.splitContainer1.Panel2.Controls.Add(this.tbOpis);
            this.splitContainer1.Panel2.Controls.Add(this.btnNova);
            this.splitContainer1.Panel2.Controls.Add(this.lastChange);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            // 
            // dgvNI
            // 
            this.dgvNI.AllowUserToAddRows = false;
            this.dgvNI.AllowUserToDeleteRows = false;
            this.dgvNI.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvNI, "dgvNI");
            this.dgvNI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_nacin_isporuke,
            this.opis_nis,
            this.idautor,
            this.vrijemezp,
            this.aktivan_row});
            this.dgvNI.MultiSelect = false;
            this.dgvNI.Name = "dgvNI";
            this.dgvNI.ReadOnly = true;
            this.dgvNI.RowHeadersVisible = false;
            this.dgvNI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_nacin_isporuke
            // 
            this.id_nacin_isporuke.DataPropertyName = "id_nacin_isporuke";
            resources.ApplyResources(this.id_nacin_isporuke, "id_nacin_isporuke");
            this.id_nacin_isporuke.Name = "id_nacin_isporuke";
            this.id_nacin_isporuke.ReadOnly = true;
            // 
            // opis_nis
            // 
            this.opis_nis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.opis_nis.DataPropertyName = "opis_nis";
            resources.ApplyResources(this.opis_nis, "opis_nis");
            this.opis_nis.MaxInputLength = 60;
            this.opis_nis.Name = "opis_nis";
            this.opis_nis.ReadOnly = true;
            // 
            // idautor
            // 
            this.idautor.DataPropertyName = "idautor";
            resources.ApplyResources(this.idautor, "idautor");
            this.idautor.Name = "idautor";
            this.idautor.ReadOnly = true;
            // 
            // vrijemezp
            // 
            this.vrijemezp.DataPropertyName = "vrijemezp";
            resources.ApplyResources(this.vrijemezp, "vrijemezp");
            this.vrijemezp.Name = "vrijemezp";
            this.vrijemezp.ReadOnly = true;
            // 
            // aktivan_row
            // 
            this.aktivan_row.DataPropertyName = "aktivan_row";
            resources.ApplyResources(this.aktivan_row, "aktivan_row");
            this.aktivan_row.Name = "aktivan_row";
            this.aktivan_row.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbAktivan
            // 
            resources.ApplyResources(this.cbAktivan, "cbAktivan");
            this.cbAktivan.Checked = true;
            this.cbAktivan.CheckedTS = true;
            this.cbAktivan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAktivan.Name = "cbAktivan";
            this.cbAktivan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivan.SQLWriteObject = "aktivan";
            this.cbAktivan.UseVisualStyleBackColor = true;
            // 
            // tbOpis
            // 
            this.tbOpis.AcceptsReturn = true;
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.tbOpis.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbOpis.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbOpis.FocusedColor = System.Drawing.Color.Yellow;
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.NormalColor = System.Drawing.SystemColors.Window;
            this.tbOpis.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbOpis.SQLReadObject = "opis_nis";
            this.tbOpis.SQLWriteObject = "opis";
            this.tbOpis.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateOpis);
            // 
            // btnNova
            // 
            resources.ApplyResources(this.btnNova, "btnNova");
            this.btnNova.BackColor = System.Drawing.Color.LightGray;
            this.btnNova.Name = "btnNova";
            this.btnNova.UseVisualStyleBackColor = false;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // msNI
            // 
            resources.ApplyResources(this.msNI, "msNI");
            this.msNI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nacIspToolStripMenuItem});
            this.msNI.Name = "msNI";
            // 
            // nacIspToolStripMenuItem
            // 
            this.nacIspToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviNIToolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.nacIspToolStripMenuItem.Name = "nacIspToolStripMenuItem";
            resources.ApplyResources(this.nacIspToolStripMenuItem, "nacIspToolStripMenuItem");
            // 
            // noviNIToolStripMenuItem
            // 
            this.noviNIToolStripMenuItem.Name = "noviNIToolStripMenuItem";
            resources.ApplyResources(this.noviNIToolStripMenuItem, "noviNIToolStripMenuItem");
            this.noviNIToolStripMenuItem.Click += new System.EventHandler(this.noviNPToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // frmNacinIsporuke
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msNI);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvNI;
            this.CTRscMain = this.splitContainer1;
            this.MainMenuStrip = this.msNI;
            this.Name = "frmNacinIsporuke";
            this.SystemIcon = "isporuka_ico";
            this.Controls.SetChildIndex(this.msNI, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.msNI.ResumeLayout(false);
            this.msNI.PerformLayout();
            this.ResumeLayout(false);
        }

        internal ELVIVEX.Kontrole.elvivexTextBox tbOpis;
        private System.Windows.Forms.DataGridView dgvNI;
        private System.Windows.Forms.MenuStrip msNI;
        private System.Windows.Forms.ToolStripMenuItem nacIspToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noviNIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nacin_isporuke;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis_nis;
        private System.Windows.Forms.DataGridViewTextBoxColumn idautor;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        private ELVIVEX.Kontrole.elvivexButton btnNova;
        private ELVIVEX.Kontrole.elvivexCheckBox cbAktivan;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
