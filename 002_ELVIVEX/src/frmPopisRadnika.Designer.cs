namespace ELVIVEX
{
    partial class frmPopisRadnika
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopisRadnika));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvRadnici = new System.Windows.Forms.DataGridView();
            this.id_radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_rdn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dozvola_rada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSearch = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.btnTrazi = new ELVIVEX.Kontrole.elvivexButton();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbOdjeli = new System.Windows.Forms.ComboBox();
            this.cbPO = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSearch)).BeginInit();
            this.gbSearch.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.dgvRadnici);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbSearch);
            this.splitContainer1.Panel2.Controls.Add(this.cbOdjeli);
            this.splitContainer1.Panel2.Controls.Add(this.cbPO);
            // 
            // dgvRadnici
            // 
            this.dgvRadnici.AllowUserToAddRows = false;
            this.dgvRadnici.AllowUserToDeleteRows = false;
            this.dgvRadnici.AllowUserToResizeRows = false;
            this.dgvRadnici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRadnici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_radnik,
            this.naziv_rdn,
            this.vrijemezp,
            this.dozvola_rada,
            this.aktivan_row});
            resources.ApplyResources(this.dgvRadnici, "dgvRadnici");
            this.dgvRadnici.MultiSelect = false;
            this.dgvRadnici.Name = "dgvRadnici";
            this.dgvRadnici.ReadOnly = true;
            this.dgvRadnici.RowHeadersVisible = false;
            this.dgvRadnici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_radnik
            // 
            this.id_radnik.DataPropertyName = "id_radnik";
            resources.ApplyResources(this.id_radnik, "id_radnik");
            this.id_radnik.Name = "id_radnik";
            this.id_radnik.ReadOnly = true;
            // 
            // naziv_rdn
            // 
            this.naziv_rdn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_rdn.DataPropertyName = "naziv_rdn";
            resources.ApplyResources(this.naziv_rdn, "naziv_rdn");
            this.naziv_rdn.Name = "naziv_rdn";
            this.naziv_rdn.ReadOnly = true;
            // 
            // vrijemezp
            // 
            this.vrijemezp.DataPropertyName = "vrijemezp";
            resources.ApplyResources(this.vrijemezp, "vrijemezp");
            this.vrijemezp.Name = "vrijemezp";
            this.vrijemezp.ReadOnly = true;
            // 
            // dozvola_rada
            // 
            this.dozvola_rada.DataPropertyName = "dozvola_rada";
            resources.ApplyResources(this.dozvola_rada, "dozvola_rada");
            this.dozvola_rada.Name = "dozvola_rada";
            this.dozvola_rada.ReadOnly = true;
            // 
            // aktivan_row
            // 
            this.aktivan_row.DataPropertyName = "aktivan_row";
            resources.ApplyResources(this.aktivan_row, "aktivan_row");
            this.aktivan_row.Name = "aktivan_row";
            this.aktivan_row.ReadOnly = true;
            // 
            // gbSearch
            // 
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbSearch.Controls.Add(this.btnTrazi);
            this.gbSearch.Controls.Add(this.tbNaziv);
            this.gbSearch.Controls.Add(this.label1);
            this.gbSearch.DefaultColor = System.Drawing.SystemColors.Control;
            this.gbSearch.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbSearch.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.TabStop = false;
            // 
            // btnTrazi
            // 
            resources.ApplyResources(this.btnTrazi, "btnTrazi");
            this.btnTrazi.BackColor = System.Drawing.Color.Transparent;
            this.btnTrazi.Name = "btnTrazi";
            this.btnTrazi.UseVisualStyleBackColor = false;
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.TextChanged += new System.EventHandler(this.Search_Changed);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // cbOdjeli
            // 
            resources.ApplyResources(this.cbOdjeli, "cbOdjeli");
            this.cbOdjeli.DisplayMember = "naziv_odj";
            this.cbOdjeli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOdjeli.FormattingEnabled = true;
            this.cbOdjeli.Name = "cbOdjeli";
            this.cbOdjeli.ValueMember = "id_odjel";
            // 
            // cbPO
            // 
            resources.ApplyResources(this.cbPO, "cbPO");
            this.cbPO.CheckedTS = false;
            this.cbPO.Name = "cbPO";
            this.cbPO.UseVisualStyleBackColor = true;
            // 
            // frmPopisRadnika
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.CTRbtnTrazi = this.btnTrazi;
            this.CTRcbGrupe = this.cbOdjeli;
            this.CTRcbPG = this.cbPO;
            this.CTRdgvData = this.dgvRadnici;
            this.CTRscMain = this.splitContainer1;
            this.FunkcijaOtvori = "unos_radnika";
            this.Name = "frmPopisRadnika";
            this.SQLIdData = "id_radnik";
            this.SQLIdGrupe = "id_odjel";
            this.SQLIdPrimaryKey = "id_radnik";
            this.SQLShema = "public";
            this.SQLTablaData = "radnici";
            this.SQLTablaGrupe = "odjeli";
            this.SQLTablaPripadnosti = "pripadnost_odjelu";
            this.SystemIcon = "radnici_ico";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSearch)).EndInit();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTrazi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbOdjeli;
        private Kontrole.elvivexCheckBox cbPO;
        private System.Windows.Forms.DataGridView dgvRadnici;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Kontrole.elvivexButton btnTrazi;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_rdn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dozvola_rada;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        private Kontrole.elvivexGroupBox gbSearch;
    }
}
