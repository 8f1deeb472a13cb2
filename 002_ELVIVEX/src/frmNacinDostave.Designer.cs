using ELVIVEX.Prijevodi;
namespace ELVIVEX
{
    partial class frmNacinDostave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNacinDostave));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvND = new System.Windows.Forms.DataGridView();
            this.id_nacin_dostave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opis_nds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idautor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.tbOpis = new ELVIVEX.Kontrole.elvivexTextBox();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.msND = new System.Windows.Forms.MenuStrip();
            this.nacDostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            this.msND.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "nacin_dostave";
            this.dbObject.CloseAfterChange = false;
            this.dbObject.MainTable = "nacin_dostave";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_nacin_dostave";
            this.dbObject.RealTableName = "public.nacin_dostave";
            this.dbObject.WriteCommand = "public.spremi_nacin_dostave(@id,@opis,@aktivan,@last_change,@force_write)";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvND);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.cbAktivan);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.btnNova);
            this.splitContainer1.Panel2.Controls.Add(this.tbOpis);
            this.splitContainer1.Panel2.Controls.Add(this.lastChange);
            // 
            // dgvND
            // 
            this.dgvND.AllowUserToAddRows = false;
            this.dgvND.AllowUserToDeleteRows = false;
            this.dgvND.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvND, "dgvND");
            this.dgvND.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvND.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_nacin_dostave,
            this.opis_nds,
            this.idautor,
            this.vrijemezp,
            this.aktivan_row});
            this.dgvND.MultiSelect = false;
            this.dgvND.Name = "dgvND";
            this.dgvND.ReadOnly = true;
            this.dgvND.RowHeadersVisible = false;
            this.dgvND.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_nacin_dostave
            // 
            this.id_nacin_dostave.DataPropertyName = "id_nacin_dostave";
            resources.ApplyResources(this.id_nacin_dostave, "id_nacin_dostave");
            this.id_nacin_dostave.Name = "id_nacin_dostave";
            this.id_nacin_dostave.ReadOnly = true;
            // 
            // opis_nds
            // 
            this.opis_nds.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.opis_nds.DataPropertyName = "opis_nds";
            resources.ApplyResources(this.opis_nds, "opis_nds");
            this.opis_nds.MaxInputLength = 60;
            this.opis_nds.Name = "opis_nds";
            this.opis_nds.ReadOnly = true;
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
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnNova
            // 
            resources.ApplyResources(this.btnNova, "btnNova");
            this.btnNova.BackColor = System.Drawing.Color.LightGray;
            this.btnNova.Name = "btnNova";
            this.btnNova.UseVisualStyleBackColor = false;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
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
            this.tbOpis.SQLReadObject = "opis_nds";
            this.tbOpis.SQLWriteObject = "opis";
            this.tbOpis.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateOpis);
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // msND
            // 
            resources.ApplyResources(this.msND, "msND");
            this.msND.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nacDostToolStripMenuItem});
            this.msND.Name = "msND";
            // 
            // nacDostToolStripMenuItem
            // 
            this.nacDostToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviNDToolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.nacDostToolStripMenuItem.Name = "nacDostToolStripMenuItem";
            resources.ApplyResources(this.nacDostToolStripMenuItem, "nacDostToolStripMenuItem");
            // 
            // noviNDToolStripMenuItem
            // 
            this.noviNDToolStripMenuItem.Name = "noviNDToolStripMenuItem";
            resources.ApplyResources(this.noviNDToolStripMenuItem, "noviNDToolStripMenuItem");
            this.noviNDToolStripMenuItem.Click += new System.EventHandler(this.noviNPToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // frmNacinDostave
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msND);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvND;
            this.CTRscMain = this.splitContainer1;
            this.MainMenuStrip = this.msND;
            this.Name = "frmNacinDostave";
            this.SystemIcon = "dostava_ico";
            this.Controls.SetChildIndex(this.msND, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            this.msND.ResumeLayout(false);
            this.msND.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Kontrole.elvivexTextBox tbOpis;
        private System.Windows.Forms.DataGridView dgvND;
        private System.Windows.Forms.MenuStrip msND;
        private System.Windows.Forms.ToolStripMenuItem nacDostToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noviNDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_nacin_dostave;
        private System.Windows.Forms.DataGridViewTextBoxColumn opis_nds;
        private System.Windows.Forms.DataGridViewTextBoxColumn idautor;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        internal Kontrole.LastChange lastChange;
        private Kontrole.elvivexButton btnSave;
        private Kontrole.elvivexButton btnNova;
        private Kontrole.elvivexCheckBox cbAktivan;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
