namespace ELVIVEX
{
    partial class frmSkladista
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSkladista));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvSkladista = new System.Windows.Forms.DataGridView();
            this.id_skladiste = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_skl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.tbGrupeSkl = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbNaziv = new ELVIVEX.Kontrole.elvivexTextBox();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.tbOpis = new ELVIVEX.Kontrole.elvivexTextBox();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.msSKL = new System.Windows.Forms.MenuStrip();
            this.skladistaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novoSkladisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSkladista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGrupeSkl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.msSKL.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_skladista";
            this.dbObject.CloseAfterChange = false;
            this.dbObject.MainTable = "skladista";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.ParentForm = this;
            this.dbObject.PrimaryKey = "id_skladiste";
            this.dbObject.ReadCommand = "skladiste.dohvati_info_skladiste(@id)";
            this.dbObject.RealTableName = "skladiste.skladista";
            this.dbObject.WriteCommand = "skladiste.spremi_skladiste(@id,@naziv,@opis,@idgrp,@aktivan,@last_change,@force_write)";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvSkladista);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.tbGrupeSkl);
            this.splitContainer1.Panel2.Controls.Add(this.tbNaziv);
            this.splitContainer1.Panel2.Controls.Add(this.cbAktivan);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.btnNova);
            this.splitContainer1.Panel2.Controls.Add(this.tbOpis);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lastChange);
            // 
            // dgvSkladista
            // 
            this.dgvSkladista.AllowUserToAddRows = false;
            this.dgvSkladista.AllowUserToDeleteRows = false;
            this.dgvSkladista.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvSkladista, "dgvSkladista");
            this.dgvSkladista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSkladista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_skladiste,
            this.naziv_skl,
            this.aktivan_row,
            this.vrijemezp});
            this.dgvSkladista.MultiSelect = false;
            this.dgvSkladista.Name = "dgvSkladista";
            this.dgvSkladista.ReadOnly = true;
            this.dgvSkladista.RowHeadersVisible = false;
            this.dgvSkladista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_skladiste
            // 
            this.id_skladiste.DataPropertyName = "id_skladiste";
            resources.ApplyResources(this.id_skladiste, "id_skladiste");
            this.id_skladiste.Name = "id_skladiste";
            this.id_skladiste.ReadOnly = true;
            // 
            // naziv_skl
            // 
            this.naziv_skl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_skl.DataPropertyName = "naziv_skl";
            resources.ApplyResources(this.naziv_skl, "naziv_skl");
            this.naziv_skl.MaxInputLength = 100;
            this.naziv_skl.Name = "naziv_skl";
            this.naziv_skl.ReadOnly = true;
            // 
            // aktivan_row
            // 
            this.aktivan_row.DataPropertyName = "aktivan_row";
            resources.ApplyResources(this.aktivan_row, "aktivan_row");
            this.aktivan_row.Name = "aktivan_row";
            this.aktivan_row.ReadOnly = true;
            // 
            // vrijemezp
            // 
            this.vrijemezp.DataPropertyName = "vrijemezp";
            resources.ApplyResources(this.vrijemezp, "vrijemezp");
            this.vrijemezp.Name = "vrijemezp";
            this.vrijemezp.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbGrupeSkl
            // 
            resources.ApplyResources(this.tbGrupeSkl, "tbGrupeSkl");
            this.tbGrupeSkl.bazaId = null;
            this.tbGrupeSkl.bazaKolona = null;
            this.tbGrupeSkl.bazaOpis = null;
            this.tbGrupeSkl.bazaShema = null;
            this.tbGrupeSkl.bazaTipPodatka = "grupe_skladista";
            this.tbGrupeSkl.bazaUvjet = null;
            this.tbGrupeSkl.Name = "tbGrupeSkl";
            this.tbGrupeSkl.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbGrupeSkl.SQLReadObject = "id_grupa_skladista";
            this.tbGrupeSkl.SQLWriteObject = "idgrp";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.FocusedColor = System.Drawing.Color.Yellow;
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.NormalColor = System.Drawing.SystemColors.Window;
            this.tbNaziv.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbNaziv.SQLReadObject = "naziv_skl";
            this.tbNaziv.SQLWriteObject = "naziv";
            this.tbNaziv.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateNaziv);
            // 
            // cbAktivan
            // 
            resources.ApplyResources(this.cbAktivan, "cbAktivan");
            this.cbAktivan.Checked = true;
            this.cbAktivan.CheckedTS = true;
            this.cbAktivan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAktivan.Name = "cbAktivan";
            this.cbAktivan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivan.SQLReadObject = "aktivan_row";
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
            this.tbOpis.SQLReadObject = "opis_skl";
            this.tbOpis.SQLWriteObject = "opis";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // msSKL
            // 
            resources.ApplyResources(this.msSKL, "msSKL");
            this.msSKL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skladistaToolStripMenuItem});
            this.msSKL.Name = "msSKL";
            // 
            // skladistaToolStripMenuItem
            // 
            this.skladistaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novoSkladisteToolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.skladistaToolStripMenuItem.Name = "skladistaToolStripMenuItem";
            resources.ApplyResources(this.skladistaToolStripMenuItem, "skladistaToolStripMenuItem");
            // 
            // novoSkladisteToolStripMenuItem
            // 
            this.novoSkladisteToolStripMenuItem.Name = "novoSkladisteToolStripMenuItem";
            resources.ApplyResources(this.novoSkladisteToolStripMenuItem, "novoSkladisteToolStripMenuItem");
            this.novoSkladisteToolStripMenuItem.Click += new System.EventHandler(this.novaGrupaToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // frmSkladista
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msSKL);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvSkladista;
            this.CTRscMain = this.splitContainer1;
            this.MainMenuStrip = this.msSKL;
            this.Name = "frmSkladista";
            this.SystemIcon = "skladiste_ico";
            this.Controls.SetChildIndex(this.msSKL, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSkladista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGrupeSkl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.msSKL.ResumeLayout(false);
            this.msSKL.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvSkladista;
        internal ELVIVEX.Kontrole.elvivexTextBox tbOpis;
        internal ELVIVEX.Kontrole.elvivexTextBox tbNaziv;
        private System.Windows.Forms.MenuStrip msSKL;
        private System.Windows.Forms.ToolStripMenuItem skladistaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novoSkladisteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_skladiste;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_skl;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        private ELVIVEX.Kontrole.elvivexButton btnNova;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAktivan;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbGrupeSkl;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
