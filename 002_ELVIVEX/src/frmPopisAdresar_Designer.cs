/*
 * Builds the address-list search window as a split container. The left panel holds a read-only
 * grid that selects one whole row at a time and shows eight columns bound to result fields. The
 * right panel holds the filters: name and registration-number text boxes, three yes/no radio pairs
 * each gated by a checkbox, and a group combo. Text edits, checkbox toggles and the Da radio
 * buttons all lead to Search_Changed. The grid, split container, button, combo and PG checkbox are
 * handed to the CTR properties, next to the table, schema and key names.
 */
namespace ELVIVEX {
  partial class frmPopisAdresar {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // Managed components are released only when disposing is true; base.Dispose then disposes
      // the child controls held in Controls.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopisAdresar));
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.dgvAdresar = new System.Windows.Forms.DataGridView();
      this.id_adresar = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.naziv_adr = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.kupdob = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.mat_broj_adr = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.kupac_adr = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dobavljac_adr = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.groupBox1 = new ELVIVEX.Kontrole.elvivexGroupBox();
      this.btnTrazi = new ELVIVEX.Kontrole.elvivexButton();
      this.groupBox4 = new ELVIVEX.Kontrole.elvivexGroupBox();
      this.rbASNe = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
      this.rbASDa = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.groupBox3 = new ELVIVEX.Kontrole.elvivexGroupBox();
      this.rbDobNe = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.rbDobDa = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.cbDobava = new ELVIVEX.Kontrole.elvivexCheckBox();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox2 = new ELVIVEX.Kontrole.elvivexGroupBox();
      this.rbKupNe = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.rbKupDa = new ELVIVEX.Kontrole.elvivexRadioButton();
      this.cbKupac = new ELVIVEX.Kontrole.elvivexCheckBox();
      this.tbMatBr = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbNaziv = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cbPG = new ELVIVEX.Kontrole.elvivexCheckBox();
      this.cbGrupe = new System.Windows.Forms.ComboBox();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvAdresar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.btnTrazi)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
      this.groupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.AccessibleDescription = null;
      this.splitContainer1.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.BackgroundImage = null;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer1.Font = null;
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.AccessibleDescription = null;
      this.splitContainer1.Panel1.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
      this.splitContainer1.Panel1.BackgroundImage = null;
      this.splitContainer1.Panel1.Controls.Add(this.dgvAdresar);
      this.splitContainer1.Panel1.Font = null;
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.AccessibleDescription = null;
      this.splitContainer1.Panel2.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
      this.splitContainer1.Panel2.BackgroundImage = null;
      this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
      this.splitContainer1.Panel2.Controls.Add(this.cbPG);
      this.splitContainer1.Panel2.Controls.Add(this.cbGrupe);
      this.splitContainer1.Panel2.Font = null;
      // 
      // dgvAdresar
      // 
      this.dgvAdresar.AccessibleDescription = null;
      this.dgvAdresar.AccessibleName = null;
      this.dgvAdresar.AllowUserToAddRows = false;
      this.dgvAdresar.AllowUserToDeleteRows = false;
      this.dgvAdresar.AllowUserToOrderColumns = true;
      this.dgvAdresar.AllowUserToResizeRows = false;
      resources.ApplyResources(this.dgvAdresar, "dgvAdresar");
      this.dgvAdresar.BackgroundImage = null;
      this.dgvAdresar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvAdresar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_adresar,
            this.naziv_adr,
            this.kupdob,
            this.mat_broj_adr,
            this.aktivan_row,
            this.kupac_adr,
            this.dobavljac_adr,
            this.vrijemezp});
      this.dgvAdresar.Font = null;
      this.dgvAdresar.MultiSelect = false;
      this.dgvAdresar.Name = "dgvAdresar";
      this.dgvAdresar.ReadOnly = true;
      this.dgvAdresar.RowHeadersVisible = false;
      this.dgvAdresar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      // 
      // id_adresar
      // 
      this.id_adresar.DataPropertyName = "id_adresar";
      this.id_adresar.FillWeight = 1F;
      resources.ApplyResources(this.id_adresar, "id_adresar");
      this.id_adresar.Name = "id_adresar";
      this.id_adresar.ReadOnly = true;
      // 
      // naziv_adr
      // 
      this.naziv_adr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.naziv_adr.DataPropertyName = "naziv_adr";
      resources.ApplyResources(this.naziv_adr, "naziv_adr");
      this.naziv_adr.Name = "naziv_adr";
      this.naziv_adr.ReadOnly = true;
      // 
      // kupdob
      // 
      this.kupdob.DataPropertyName = "kupdob";
      resources.ApplyResources(this.kupdob, "kupdob");
      this.kupdob.Name = "kupdob";
      this.kupdob.ReadOnly = true;
      // 
      // mat_broj_adr
      // 
      this.mat_broj_adr.DataPropertyName = "mat_broj_adr";
      resources.ApplyResources(this.mat_broj_adr, "mat_broj_adr");
      this.mat_broj_adr.Name = "mat_broj_adr";
      this.mat_broj_adr.ReadOnly = true;
      // 
      // aktivan_row
      // 
      this.aktivan_row.DataPropertyName = "aktivan_row";
      resources.ApplyResources(this.aktivan_row, "aktivan_row");
      this.aktivan_row.Name = "aktivan_row";
      this.aktivan_row.ReadOnly = true;
      // 
      // kupac_adr
      // 
      this.kupac_adr.DataPropertyName = "kupac_adr";
      resources.ApplyResources(this.kupac_adr, "kupac_adr");
      this.kupac_adr.Name = "kupac_adr";
      this.kupac_adr.ReadOnly = true;
      // 
      // dobavljac_adr
      // 
      this.dobavljac_adr.DataPropertyName = "dobavljac_adr";
      resources.ApplyResources(this.dobavljac_adr, "dobavljac_adr");
      this.dobavljac_adr.Name = "dobavljac_adr";
      this.dobavljac_adr.ReadOnly = true;
      // 
      // vrijemezp
      // 
      this.vrijemezp.DataPropertyName = "vrijemezp";
      resources.ApplyResources(this.vrijemezp, "vrijemezp");
      this.vrijemezp.Name = "vrijemezp";
      this.vrijemezp.ReadOnly = true;
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.BorderColor = System.Drawing.SystemColors.WindowText;
      this.groupBox1.Controls.Add(this.btnTrazi);
      this.groupBox1.Controls.Add(this.groupBox4);
      this.groupBox1.Controls.Add(this.groupBox3);
      this.groupBox1.Controls.Add(this.groupBox2);
      this.groupBox1.Controls.Add(this.tbMatBr);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.tbNaziv);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.DefaultColor = System.Drawing.SystemColors.Control;
      this.groupBox1.Font = null;
      this.groupBox1.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
      this.groupBox1.MiddleInactiveColor = System.Drawing.SystemColors.Control;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // btnTrazi
      // 
      this.btnTrazi.AccessibleDescription = null;
      this.btnTrazi.AccessibleName = null;
      resources.ApplyResources(this.btnTrazi, "btnTrazi");
      this.btnTrazi.BackColor = System.Drawing.Color.Transparent;
      this.btnTrazi.BackgroundImage = null;
      this.btnTrazi.Font = null;
      this.btnTrazi.Name = "btnTrazi";
      this.btnTrazi.UseVisualStyleBackColor = false;
      // 
      // groupBox4
      // 
      this.groupBox4.AccessibleDescription = null;
      this.groupBox4.AccessibleName = null;
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.BackColor = System.Drawing.Color.Transparent;
      this.groupBox4.BackgroundImage = null;
      this.groupBox4.BorderColor = System.Drawing.SystemColors.WindowText;
      this.groupBox4.Controls.Add(this.rbASNe);
      this.groupBox4.Controls.Add(this.cbAktivan);
      this.groupBox4.Controls.Add(this.rbASDa);
      this.groupBox4.DefaultColor = System.Drawing.SystemColors.Control;
      this.groupBox4.Font = null;
      this.groupBox4.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
      this.groupBox4.MiddleInactiveColor = System.Drawing.SystemColors.Control;
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // rbASNe
      // 
      this.rbASNe.AccessibleDescription = null;
      this.rbASNe.AccessibleName = null;
      resources.ApplyResources(this.rbASNe, "rbASNe");
      this.rbASNe.BackColor = System.Drawing.Color.Transparent;
      this.rbASNe.BackgroundImage = null;
      this.rbASNe.CheckedTS = false;
      this.rbASNe.Font = null;
      this.rbASNe.Name = "rbASNe";
      this.rbASNe.SaveWindowProperty = true;
      this.rbASNe.UseVisualStyleBackColor = false;
      // 
      // cbAktivan
      // 
      this.cbAktivan.AccessibleDescription = null;
      this.cbAktivan.AccessibleName = null;
      resources.ApplyResources(this.cbAktivan, "cbAktivan");
      this.cbAktivan.BackColor = System.Drawing.Color.Transparent;
      this.cbAktivan.BackgroundImage = null;
      this.cbAktivan.CheckedTS = false;
      this.cbAktivan.Font = null;
      this.cbAktivan.Name = "cbAktivan";
      this.cbAktivan.SaveWindowProperty = true;
      this.cbAktivan.UseVisualStyleBackColor = false;
      this.cbAktivan.CheckedChanged += new System.EventHandler(this.cbAktivan_CheckedChanged);
      // 
      // rbASDa
      // 
      this.rbASDa.AccessibleDescription = null;
      this.rbASDa.AccessibleName = null;
      resources.ApplyResources(this.rbASDa, "rbASDa");
      this.rbASDa.BackColor = System.Drawing.Color.Transparent;
      this.rbASDa.BackgroundImage = null;
      this.rbASDa.Checked = true;
      this.rbASDa.CheckedTS = true;
      this.rbASDa.Font = null;
      this.rbASDa.Name = "rbASDa";
      this.rbASDa.SaveWindowProperty = true;
      this.rbASDa.TabStop = true;
      this.rbASDa.UseVisualStyleBackColor = false;
      this.rbASDa.CheckedChanged += new System.EventHandler(this.Search_Changed);
      // 
      // groupBox3
      // 
      this.groupBox3.AccessibleDescription = null;
      this.groupBox3.AccessibleName = null;
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.BackColor = System.Drawing.Color.Transparent;
      this.groupBox3.BackgroundImage = null;
      this.groupBox3.BorderColor = System.Drawing.SystemColors.WindowText;
      this.groupBox3.Controls.Add(this.rbDobNe);
      this.groupBox3.Controls.Add(this.rbDobDa);
      this.groupBox3.Controls.Add(this.cbDobava);
      this.groupBox3.Controls.Add(this.textBox1);
      this.groupBox3.Controls.Add(this.label3);
      this.groupBox3.DefaultColor = System.Drawing.SystemColors.Control;
      this.groupBox3.Font = null;
      this.groupBox3.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
      this.groupBox3.MiddleInactiveColor = System.Drawing.SystemColors.Control;
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // rbDobNe
      // 
      this.rbDobNe.AccessibleDescription = null;
      this.rbDobNe.AccessibleName = null;
      resources.ApplyResources(this.rbDobNe, "rbDobNe");
      this.rbDobNe.BackColor = System.Drawing.Color.Transparent;
      this.rbDobNe.BackgroundImage = null;
      this.rbDobNe.CheckedTS = false;
      this.rbDobNe.Font = null;
      this.rbDobNe.Name = "rbDobNe";
      this.rbDobNe.SaveWindowProperty = true;
      this.rbDobNe.UseVisualStyleBackColor = false;
      // 
      // rbDobDa
      // 
      this.rbDobDa.AccessibleDescription = null;
      this.rbDobDa.AccessibleName = null;
      resources.ApplyResources(this.rbDobDa, "rbDobDa");
      this.rbDobDa.BackColor = System.Drawing.Color.Transparent;
      this.rbDobDa.BackgroundImage = null;
      this.rbDobDa.Checked = true;
      this.rbDobDa.CheckedTS = true;
      this.rbDobDa.Font = null;
      this.rbDobDa.Name = "rbDobDa";
      this.rbDobDa.SaveWindowProperty = true;
      this.rbDobDa.TabStop = true;
      this.rbDobDa.UseVisualStyleBackColor = false;
      this.rbDobDa.CheckedChanged += new System.EventHandler(this.Search_Changed);
      // 
      // cbDobava
      // 
      this.cbDobava.AccessibleDescription = null;
      this.cbDobava.AccessibleName = null;
      resources.ApplyResources(this.cbDobava, "cbDobava");
      this.cbDobava.BackColor = System.Drawing.Color.Transparent;
      this.cbDobava.BackgroundImage = null;
      this.cbDobava.CheckedTS = false;
      this.cbDobava.Font = null;
      this.cbDobava.Name = "cbDobava";
      this.cbDobava.SaveWindowProperty = true;
      this.cbDobava.UseVisualStyleBackColor = false;
      this.cbDobava.CheckedChanged += new System.EventHandler(this.cbDobava_CheckedChanged);
      // 
      // textBox1
      // 
      this.textBox1.AccessibleDescription = null;
      this.textBox1.AccessibleName = null;
      resources.ApplyResources(this.textBox1, "textBox1");
      this.textBox1.BackgroundImage = null;
      this.textBox1.Font = null;
      this.textBox1.Name = "textBox1";
      this.textBox1.TextChanged += new System.EventHandler(this.Search_Changed);
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // groupBox2
      // 
      this.groupBox2.AccessibleDescription = null;
      this.groupBox2.AccessibleName = null;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.BackColor = System.Drawing.Color.Transparent;
      this.groupBox2.BackgroundImage = null;
      this.groupBox2.BorderColor = System.Drawing.SystemColors.WindowText;
      this.groupBox2.Controls.Add(this.rbKupNe);
      this.groupBox2.Controls.Add(this.rbKupDa);
      this.groupBox2.Controls.Add(this.cbKupac);
      this.groupBox2.DefaultColor = System.Drawing.SystemColors.Control;
      this.groupBox2.Font = null;
      this.groupBox2.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
      this.groupBox2.MiddleInactiveColor = System.Drawing.SystemColors.Control;
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // rbKupNe
      // 
      this.rbKupNe.AccessibleDescription = null;
      this.rbKupNe.AccessibleName = null;
      resources.ApplyResources(this.rbKupNe, "rbKupNe");
      this.rbKupNe.BackColor = System.Drawing.Color.Transparent;
      this.rbKupNe.BackgroundImage = null;
      this.rbKupNe.CheckedTS = false;
      this.rbKupNe.Font = null;
      this.rbKupNe.Name = "rbKupNe";
      this.rbKupNe.SaveWindowProperty = true;
      this.rbKupNe.UseVisualStyleBackColor = false;
      // 
      // rbKupDa
      // 
      this.rbKupDa.AccessibleDescription = null;
      this.rbKupDa.AccessibleName = null;
      resources.ApplyResources(this.rbKupDa, "rbKupDa");
      this.rbKupDa.BackColor = System.Drawing.Color.Transparent;
      this.rbKupDa.BackgroundImage = null;
      this.rbKupDa.Checked = true;
      this.rbKupDa.CheckedTS = true;
      this.rbKupDa.Font = null;
      this.rbKupDa.Name = "rbKupDa";
      this.rbKupDa.SaveWindowProperty = true;
      this.rbKupDa.TabStop = true;
      this.rbKupDa.UseVisualStyleBackColor = false;
      this.rbKupDa.CheckedChanged += new System.EventHandler(this.Search_Changed);
      // 
      // cbKupac
      // 
      this.cbKupac.AccessibleDescription = null;
      this.cbKupac.AccessibleName = null;
      resources.ApplyResources(this.cbKupac, "cbKupac");
      this.cbKupac.BackColor = System.Drawing.Color.Transparent;
      this.cbKupac.BackgroundImage = null;
      this.cbKupac.CheckedTS = false;
      this.cbKupac.Font = null;
      this.cbKupac.Name = "cbKupac";
      this.cbKupac.SaveWindowProperty = true;
      this.cbKupac.UseVisualStyleBackColor = false;
      this.cbKupac.CheckedChanged += new System.EventHandler(this.cbKupac_CheckedChanged);
      // 
      // tbMatBr
      // 
      this.tbMatBr.AccessibleDescription = null;
      this.tbMatBr.AccessibleName = null;
      resources.ApplyResources(this.tbMatBr, "tbMatBr");
      this.tbMatBr.BackgroundImage = null;
      this.tbMatBr.Font = null;
      this.tbMatBr.Name = "tbMatBr";
      this.tbMatBr.TextChanged += new System.EventHandler(this.Search_Changed);
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // tbNaziv
      // 
      this.tbNaziv.AccessibleDescription = null;
      this.tbNaziv.AccessibleName = null;
      resources.ApplyResources(this.tbNaziv, "tbNaziv");
      this.tbNaziv.BackgroundImage = null;
      this.tbNaziv.Font = null;
      this.tbNaziv.Name = "tbNaziv";
      this.tbNaziv.TextChanged += new System.EventHandler(this.Search_Changed);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // cbPG
      // 
      this.cbPG.AccessibleDescription = null;
      this.cbPG.AccessibleName = null;
      resources.ApplyResources(this.cbPG, "cbPG");
      this.cbPG.BackgroundImage = null;
      this.cbPG.CheckedTS = false;
      this.cbPG.Font = null;
      this.cbPG.Name = "cbPG";
      this.cbPG.UseVisualStyleBackColor = true;
      // 
      // cbGrupe
      // 
      this.cbGrupe.AccessibleDescription = null;
      this.cbGrupe.AccessibleName = null;
      this.cbGrupe.DisplayMember = "naziv_gad";
      this.cbGrupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbGrupe.FormattingEnabled = true;
      resources.ApplyResources(this.cbGrupe, "cbGrupe");
      this.cbGrupe.BackgroundImage = null;
      this.cbGrupe.Font = null;
      this.cbGrupe.Name = "cbGrupe";
      this.cbGrupe.ValueMember = "id_grupa_adr";
      // 
      // frmPopisAdresar
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.splitContainer1);
      this.CTRbtnTrazi = this.btnTrazi;
      this.CTRcbGrupe = this.cbGrupe;
      this.CTRcbPG = this.cbPG;
      this.CTRdgvData = this.dgvAdresar;
      this.CTRscMain = this.splitContainer1;
      this.Font = null;
      this.FunkcijaOtvori = "unos_adresar";
      this.Icon = null;
      this.Name = "frmPopisAdresar";
      this.SQLIdData = "id_adresar";
      this.SQLIdGrupe = "id_grupa_adr";
      this.SQLIdPrimaryKey = "id_adresar";
      this.SQLShema = "public";
      this.SQLTablaData = "adresar";
      this.SQLTablaGrupe = "grupe_adresara";
      this.SQLTablaPripadnosti = "pripadnost_adresara";
      this.SystemIcon = "adresar_ico";
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvAdresar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.btnTrazi)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Columns bind through DataPropertyName, so renaming a result column needs the same change on
    /// the matching column field.
    /// </summary>
    private System.Windows.Forms.DataGridView dgvAdresar;
    private ELVIVEX.Kontrole.elvivexCheckBox cbPG;
    /// <summary>
    /// DropDownList allows only existing entries; each item shows naziv_gad and yields id_grupa_adr
    /// as its value.
    /// </summary>
    private System.Windows.Forms.ComboBox cbGrupe;
    private ELVIVEX.Kontrole.elvivexGroupBox groupBox1;
    private System.Windows.Forms.TextBox tbNaziv;
    private System.Windows.Forms.Label label1;
    private ELVIVEX.Kontrole.elvivexCheckBox cbDobava;
    private ELVIVEX.Kontrole.elvivexCheckBox cbKupac;
    private System.Windows.Forms.TextBox tbMatBr;
    private System.Windows.Forms.Label label2;
    private ELVIVEX.Kontrole.elvivexGroupBox groupBox2;
    private ELVIVEX.Kontrole.elvivexGroupBox groupBox3;
    private ELVIVEX.Kontrole.elvivexRadioButton rbDobNe;
    private ELVIVEX.Kontrole.elvivexRadioButton rbDobDa;
    private ELVIVEX.Kontrole.elvivexRadioButton rbKupNe;
    private ELVIVEX.Kontrole.elvivexRadioButton rbKupDa;
    private ELVIVEX.Kontrole.elvivexCheckBox cbAktivan;
    private ELVIVEX.Kontrole.elvivexGroupBox groupBox4;
    private ELVIVEX.Kontrole.elvivexRadioButton rbASNe;
    private ELVIVEX.Kontrole.elvivexRadioButton rbASDa;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private ELVIVEX.Kontrole.elvivexButton btnTrazi;
    /// <summary>
    /// The column bound to id_adresar, the same name given to SQLIdData and SQLIdPrimaryKey.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn id_adresar;
    private System.Windows.Forms.DataGridViewTextBoxColumn naziv_adr;
    private System.Windows.Forms.DataGridViewTextBoxColumn kupdob;
    private System.Windows.Forms.DataGridViewTextBoxColumn mat_broj_adr;
    private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
    private System.Windows.Forms.DataGridViewTextBoxColumn kupac_adr;
    private System.Windows.Forms.DataGridViewTextBoxColumn dobavljac_adr;
    private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
  }
}
