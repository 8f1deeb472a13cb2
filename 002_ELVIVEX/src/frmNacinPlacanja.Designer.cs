using ELVIVEX.Prijevodi;
using ELVIVEX.Forme;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
    partial class frmNacinPlacanja
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal ELVIVEX.Kontrole.elvivexTextBox tbOpis;
        private System.Windows.Forms.DataGridView dgvNP;
        private System.Windows.Forms.MenuStrip msNP;
        private System.Windows.Forms.ToolStripMenuItem nacPlacToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noviNPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nacin_placanja;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis_npl;
        private System.Windows.Forms.DataGridViewTextBoxColumn idautor;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        private ELVIVEX.Kontrole.elvivexButton btnNova;
        private ELVIVEX.Kontrole.elvivexCheckBox cbAktivan;
        private System.Windows.Forms.SplitContainer splitContainer1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNacinPlacanja));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvNP = new System.Windows.Forms.DataGridView();
            this.id_nacin_placanja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis_npl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idautor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbOpis = new ELVIVEX.Kontrole.elvivexTextBox();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.msNP = new System.Windows.Forms.MenuStrip();
            this.nacPlacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviNPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.msNP.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "nacin_placanja";
            this.dbObject.CloseAfterChange = false;
            this.dbObject.MainTable = "nacin_placanja";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_nacin_placanja";
            this.dbObject.RealTableName = "public.nacin_placanja";
            this.dbObject.WriteCommand = "public.spremi_nacin_placanja(@id,@opis,@aktivan,@last_change,@force_write)";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvNP);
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
            // dgvNP
            // 
            this.dgvNP.AllowUserToAddRows = false;
            this.dgvNP.AllowUserToDeleteRows = false;
            this.dgvNP.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvNP, "dgvNP");
            this.dgvNP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_nacin_placanja,
            this.opis_npl,
            this.idautor,
            this.vrijemezp,
            this.aktivan_row});
            this.dgvNP.MultiSelect = false;
            this.dgvNP.Name = "dgvNP";
            this.dgvNP.ReadOnly = true;
            this.dgvNP.RowHeadersVisible = false;
            this.dgvNP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_nacin_placanja
            // 
            this.id_nacin_placanja.DataPropertyName = "id_nacin_placanja";
            resources.ApplyResources(this.id_nacin_placanja, "id_nacin_placanja");
            this.id_nacin_placanja.Name = "id_nacin_placanja";
            this.id_nacin_placanja.ReadOnly = true;
            // 
            // opis_npl
            // 
            this.opis_npl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.opis_npl.DataPropertyName = "opis_npl";
            resources.ApplyResources(this.opis_npl, "opis_npl");
            this.opis_npl.MaxInputLength = 60;
            this.opis_npl.Name = "opis_npl";
            this.opis_npl.ReadOnly = true;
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
            this.tbOpis.SQLReadObject = "opis_npl";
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
            // msNP
            // 
            resources.ApplyResources(this.msNP, "msNP");
            this.msNP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nacPlacToolStripMenuItem});
            this.msNP.Name = "msNP";
            // 
            // nacPlacToolStripMenuItem
            // 
            this.nacPlacToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviNPToolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.nacPlacToolStripMenuItem.Name = "nacPlacToolStripMenuItem";
            resources.ApplyResources(this.nacPlacToolStripMenuItem, "nacPlacToolStripMenuItem");
            // 
            // noviNPToolStripMenuItem
            // 
            this.noviNPToolStripMenuItem.Name = "noviNPToolStripMenuItem";
            resources.ApplyResources(this.noviNPToolStripMenuItem, "noviNPToolStripMenuItem");
            this.noviNPToolStripMenuItem.Click += new System.EventHandler(this.noviNPToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msNP);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvNP;
            this.CTRscMain = this.splitContainer1;
            this.MainMenuStrip = this.msNP;
            this.Name = "frmNacinPlacanja";
            this.SystemIcon = "nacini_placanja_ico";
            this.Controls.SetChildIndex(this.msNP, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.msNP.ResumeLayout(false);
            this.msNP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
