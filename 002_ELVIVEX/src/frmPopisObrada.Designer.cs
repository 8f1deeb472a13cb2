namespace ELVIVEX
{
    partial class frmPopisObrada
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopisObrada));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvObrade = new System.Windows.Forms.DataGridView();
            this.id_obrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_obr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tip_obrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vanjska_obrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_primarni_dobavljac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSearch = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.gbTO = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.cbObrada = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.rbVan = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.rbInt = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.btnTrazi = new ELVIVEX.Kontrole.elvivexButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.cbPG = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbGrupe = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSearch)).BeginInit();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTO)).BeginInit();
            this.gbTO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrazi)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvObrade);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbSearch);
            this.splitContainer1.Panel2.Controls.Add(this.cbPG);
            this.splitContainer1.Panel2.Controls.Add(this.cbGrupe);
            // 
            // dgvObrade
            // 
            this.dgvObrade.AllowUserToAddRows = false;
            this.dgvObrade.AllowUserToDeleteRows = false;
            this.dgvObrade.AllowUserToResizeRows = false;
            this.dgvObrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvObrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_obrada,
            this.naziv_obr,
            this.tip_obrade,
            this.vanjska_obrada,
            this.vrijemezp,
            this.id_primarni_dobavljac});
            resources.ApplyResources(this.dgvObrade, "dgvObrade");
            this.dgvObrade.MultiSelect = false;
            this.dgvObrade.Name = "dgvObrade";
            this.dgvObrade.ReadOnly = true;
            this.dgvObrade.RowHeadersVisible = false;
            this.dgvObrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_obrada
            // 
            this.id_obrada.DataPropertyName = "id_obrada";
            this.id_obrada.FillWeight = 1F;
            resources.ApplyResources(this.id_obrada, "id_obrada");
            this.id_obrada.Name = "id_obrada";
            this.id_obrada.ReadOnly = true;
            // 
            // naziv_obr
            // 
            this.naziv_obr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_obr.DataPropertyName = "naziv_obr";
            this.naziv_obr.FillWeight = 100.9464F;
            resources.ApplyResources(this.naziv_obr, "naziv_obr");
            this.naziv_obr.MaxInputLength = 60;
            this.naziv_obr.Name = "naziv_obr";
            this.naziv_obr.ReadOnly = true;
            // 
            // tip_obrade
            // 
            this.tip_obrade.DataPropertyName = "tip_obrade";
            this.tip_obrade.FillWeight = 99.05363F;
            resources.ApplyResources(this.tip_obrade, "tip_obrade");
            this.tip_obrade.Name = "tip_obrade";
            this.tip_obrade.ReadOnly = true;
            // 
            // vanjska_obrada
            // 
            this.vanjska_obrada.DataPropertyName = "vanjska_obrada";
            resources.ApplyResources(this.vanjska_obrada, "vanjska_obrada");
            this.vanjska_obrada.Name = "vanjska_obrada";
            this.vanjska_obrada.ReadOnly = true;
            // 
            // vrijemezp
            // 
            this.vrijemezp.DataPropertyName = "vrijemezp";
            resources.ApplyResources(this.vrijemezp, "vrijemezp");
            this.vrijemezp.Name = "vrijemezp";
            this.vrijemezp.ReadOnly = true;
            // 
            // id_primarni_dobavljac
            // 
            this.id_primarni_dobavljac.DataPropertyName = "id_primarni_dobavljac";
            resources.ApplyResources(this.id_primarni_dobavljac, "id_primarni_dobavljac");
            this.id_primarni_dobavljac.Name = "id_primarni_dobavljac";
            this.id_primarni_dobavljac.ReadOnly = true;
            // 
            // gbSearch
            // 
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbSearch.Controls.Add(this.gbTO);
            this.gbSearch.Controls.Add(this.btnTrazi);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.Controls.Add(this.tbNaziv);
            this.gbSearch.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbSearch.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbSearch.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.TabStop = false;
            // 
            // gbTO
            // 
            resources.ApplyResources(this.gbTO, "gbTO");
            this.gbTO.BackColor = System.Drawing.Color.Transparent;
            this.gbTO.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbTO.Controls.Add(this.cbObrada);
            this.gbTO.Controls.Add(this.rbVan);
            this.gbTO.Controls.Add(this.rbInt);
            this.gbTO.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbTO.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbTO.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbTO.Name = "gbTO";
            this.gbTO.TabStop = false;
            // 
            // cbObrada
            // 
            resources.ApplyResources(this.cbObrada, "cbObrada");
            this.cbObrada.BackColor = System.Drawing.Color.Transparent;
            this.cbObrada.CheckedTS = false;
            this.cbObrada.Name = "cbObrada";
            this.cbObrada.SaveWindowProperty = true;
            this.cbObrada.UseVisualStyleBackColor = false;
            this.cbObrada.CheckedChanged += new System.EventHandler(this.cbObrada_CheckedChanged);
            // 
            // rbVan
            // 
            resources.ApplyResources(this.rbVan, "rbVan");
            this.rbVan.BackColor = System.Drawing.Color.Transparent;
            this.rbVan.CheckedTS = false;
            this.rbVan.Name = "rbVan";
            this.rbVan.SaveWindowProperty = true;
            this.rbVan.TabStop = true;
            this.rbVan.UseVisualStyleBackColor = false;
            // 
            // rbInt
            // 
            resources.ApplyResources(this.rbInt, "rbInt");
            this.rbInt.BackColor = System.Drawing.Color.Transparent;
            this.rbInt.Checked = true;
            this.rbInt.CheckedTS = true;
            this.rbInt.Name = "rbInt";
            this.rbInt.SaveWindowProperty = true;
            this.rbInt.TabStop = true;
            this.rbInt.UseVisualStyleBackColor = false;
            this.rbInt.CheckedChanged += new System.EventHandler(this.Search_Changed);
            // 
            // btnTrazi
            // 
            resources.ApplyResources(this.btnTrazi, "btnTrazi");
            this.btnTrazi.BackColor = System.Drawing.Color.Transparent;
            this.btnTrazi.Name = "btnTrazi";
            this.btnTrazi.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.TextChanged += new System.EventHandler(this.Search_Changed);
            // 
            // cbPG
            // 
            resources.ApplyResources(this.cbPG, "cbPG");
            this.cbPG.CheckedTS = false;
            this.cbPG.Name = "cbPG";
            this.cbPG.UseVisualStyleBackColor = true;
            // 
            // cbGrupe
            // 
            resources.ApplyResources(this.cbGrupe, "cbGrupe");
            this.cbGrupe.DisplayMember = "naziv_gob";
            this.cbGrupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupe.FormattingEnabled = true;
            this.cbGrupe.Name = "cbGrupe";
            this.cbGrupe.ValueMember = "id_grupa_obr";
            // 
            // frmPopisObrada
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.CTRbtnTrazi = this.btnTrazi;
            this.CTRcbGrupe = this.cbGrupe;
            this.CTRcbPG = this.cbPG;
            this.CTRdgvData = this.dgvObrade;
            this.CTRscMain = this.splitContainer1;
            this.FunkcijaOtvori = "unos_obrada";
            this.Name = "frmPopisObrada";
            this.SQLIdData = "obrada_id";
            this.SQLIdGrupe = "grupa_obr_id";
            this.SQLIdPrimaryKey = "id_obrada";
            this.SQLShema = "public";
            this.SQLTablaData = "obrade";
            this.SQLTablaGrupe = "grupe_obrada";
            this.SQLTablaPripadnosti = "pripadnost_obrada";
            this.SystemIcon = "work_ico";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSearch)).EndInit();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTO)).EndInit();
            this.gbTO.ResumeLayout(false);
            this.gbTO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrazi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvObrade;
        private ELVIVEX.Kontrole.elvivexRadioButton rbInt;
        private ELVIVEX.Kontrole.elvivexRadioButton rbVan;
        private ELVIVEX.Kontrole.elvivexCheckBox cbObrada;
        private ELVIVEX.Kontrole.elvivexGroupBox gbTO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ELVIVEX.Kontrole.elvivexCheckBox cbPG;
        private System.Windows.Forms.ComboBox cbGrupe;
        private ELVIVEX.Kontrole.elvivexButton btnTrazi;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_obrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_obr;
        private System.Windows.Forms.DataGridViewTextBoxColumn tip_obrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn vanjska_obrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_primarni_dobavljac;
        private ELVIVEX.Kontrole.elvivexGroupBox gbSearch;
    }
}
