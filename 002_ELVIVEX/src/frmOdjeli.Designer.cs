namespace ELVIVEX
{
    partial class frmOdjeli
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOdjeli));
            this.tbOpis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvOdjeli = new System.Windows.Forms.DataGridView();
            this.id_odjel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_odj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msOD = new System.Windows.Forms.MenuStrip();
            this.grupeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novaGrupaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.tcOdjel = new System.Windows.Forms.TabControl();
            this.tpOP = new System.Windows.Forms.TabPage();
            this.tbVoditelj = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.tpRadnici = new System.Windows.Forms.TabPage();
            this.tbRadnik = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnObrRad = new ELVIVEX.Kontrole.elvivexButton();
            this.btnSavRad = new ELVIVEX.Kontrole.elvivexButton();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvRadnici = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.id_radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_rdn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdjeli)).BeginInit();
            this.msOD.SuspendLayout();
            this.tcOdjel.SuspendLayout();
            this.tpOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVoditelj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.tpRadnici.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnObrRad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSavRad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AccessibleDescription = null;
            this.mainPanel.AccessibleName = null;
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackgroundImage = null;
            this.mainPanel.Controls.Add(this.splitContainer1);
            this.error.SetError(this.mainPanel, resources.GetString("mainPanel.Error"));
            this.mainPanel.Font = null;
            this.error.SetIconAlignment(this.mainPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mainPanel.IconAlignment"))));
            this.error.SetIconPadding(this.mainPanel, ((int)(resources.GetObject("mainPanel.IconPadding"))));
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_odjel";
            this.dbObject.MainTable = "odjeli";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_odjel";
            this.dbObject.ReadCommand = "public.dohvati_info_odjel(@id)";
            this.dbObject.RealTableName = "public.odjel_radnika";
            this.dbObject.WriteCommand = "public.spremi_odjel(@id,@naziv,@opis,@voditelj,@aktivan,@izmjena_radnika,@broj_r" +
    "adnika,@radnici,@last_change,@force_write)";
            resources.ApplyResources(this.error, "error");
            // 
            // tbOpis
            // 
            this.tbOpis.AcceptsReturn = true;
            this.tbOpis.AccessibleDescription = null;
            this.tbOpis.AccessibleName = null;
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.tbOpis.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbOpis.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbOpis.BackgroundImage = null;
            this.dbExtender.SetDbType(this.tbOpis, NpgsqlTypes.NpgsqlDbType.Text);
            this.error.SetError(this.tbOpis, resources.GetString("tbOpis.Error"));
            this.tbOpis.Font = null;
            this.error.SetIconAlignment(this.tbOpis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbOpis.IconAlignment"))));
            this.error.SetIconPadding(this.tbOpis, ((int)(resources.GetObject("tbOpis.IconPadding"))));
            this.tbOpis.Name = "tbOpis";
            this.dbExtender.SetReadObject(this.tbOpis, "opis_odj");
            this.dbExtender.SetWriteObject(this.tbOpis, "opis");
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.error.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.error.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.error.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // tbNaziv
            // 
            this.tbNaziv.AccessibleDescription = null;
            this.tbNaziv.AccessibleName = null;
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.BackgroundImage = null;
            this.error.SetError(this.tbNaziv, resources.GetString("tbNaziv.Error"));
            this.tbNaziv.Font = null;
            this.error.SetIconAlignment(this.tbNaziv, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbNaziv.IconAlignment"))));
            this.error.SetIconPadding(this.tbNaziv, ((int)(resources.GetObject("tbNaziv.IconPadding"))));
            this.tbNaziv.Name = "tbNaziv";
            this.dbExtender.SetDbType(this.tbNaziv, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbNaziv, "naziv_odj");
            this.dbExtender.SetWriteObject(this.tbNaziv, "naziv");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.error.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.error.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.error.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // dgvOdjeli
            // 
            this.dgvOdjeli.AccessibleDescription = null;
            this.dgvOdjeli.AccessibleName = null;
            this.dgvOdjeli.AllowUserToAddRows = false;
            this.dgvOdjeli.AllowUserToDeleteRows = false;
            this.dgvOdjeli.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvOdjeli, "dgvOdjeli");
            this.dgvOdjeli.BackgroundImage = null;
            this.dgvOdjeli.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOdjeli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_odjel,
            this.naziv_odj,
            this.aktivan_row,
            this.vrijemezp});
            this.error.SetError(this.dgvOdjeli, resources.GetString("dgvOdjeli.Error"));
            this.dgvOdjeli.Font = null;
            this.error.SetIconAlignment(this.dgvOdjeli, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvOdjeli.IconAlignment"))));
            this.error.SetIconPadding(this.dgvOdjeli, ((int)(resources.GetObject("dgvOdjeli.IconPadding"))));
            this.dgvOdjeli.MultiSelect = false;
            this.dgvOdjeli.Name = "dgvOdjeli";
            this.dgvOdjeli.ReadOnly = true;
            this.dgvOdjeli.RowHeadersVisible = false;
            this.dgvOdjeli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_odjel
            // 
            this.id_odjel.DataPropertyName = "id_odjel";
            this.id_odjel.FillWeight = 1.960784F;
            resources.ApplyResources(this.id_odjel, "id_odjel");
            this.id_odjel.Name = "id_odjel";
            this.id_odjel.ReadOnly = true;
            // 
            // naziv_odj
            // 
            this.naziv_odj.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_odj.DataPropertyName = "naziv_odj";
            this.naziv_odj.FillWeight = 198.0392F;
            resources.ApplyResources(this.naziv_odj, "naziv_odj");
            this.naziv_odj.MaxInputLength = 60;
            this.naziv_odj.Name = "naziv_odj";
            this.naziv_odj.ReadOnly = true;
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
            // msOD
            // 
            this.msOD.AccessibleDescription = null;
            this.msOD.AccessibleName = null;
            resources.ApplyResources(this.msOD, "msOD");
            this.msOD.BackgroundImage = null;
            this.error.SetError(this.msOD, resources.GetString("msOD.Error"));
            this.msOD.Font = null;
            this.error.SetIconAlignment(this.msOD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("msOD.IconAlignment"))));
            this.error.SetIconPadding(this.msOD, ((int)(resources.GetObject("msOD.IconPadding"))));
            this.msOD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grupeToolStripMenuItem});
            this.msOD.Name = "msOD";
            // 
            // grupeToolStripMenuItem
            // 
            this.grupeToolStripMenuItem.AccessibleDescription = null;
            this.grupeToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.grupeToolStripMenuItem, "grupeToolStripMenuItem");
            this.grupeToolStripMenuItem.BackgroundImage = null;
            this.grupeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novaGrupaToolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.grupeToolStripMenuItem.Name = "grupeToolStripMenuItem";
            this.grupeToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // novaGrupaToolStripMenuItem
            // 
            this.novaGrupaToolStripMenuItem.AccessibleDescription = null;
            this.novaGrupaToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.novaGrupaToolStripMenuItem, "novaGrupaToolStripMenuItem");
            this.novaGrupaToolStripMenuItem.BackgroundImage = null;
            this.novaGrupaToolStripMenuItem.Name = "novaGrupaToolStripMenuItem";
            this.novaGrupaToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.novaGrupaToolStripMenuItem.Click += new System.EventHandler(this.novaGrupaToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.AccessibleDescription = null;
            this.spremiVrijednostiToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.BackgroundImage = null;
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            this.spremiVrijednostiToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.error.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.error.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.error.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // tcOdjel
            // 
            this.tcOdjel.AccessibleDescription = null;
            this.tcOdjel.AccessibleName = null;
            resources.ApplyResources(this.tcOdjel, "tcOdjel");
            this.tcOdjel.BackgroundImage = null;
            this.tcOdjel.Controls.Add(this.tpOP);
            this.tcOdjel.Controls.Add(this.tpRadnici);
            this.error.SetError(this.tcOdjel, resources.GetString("tcOdjel.Error"));
            this.tcOdjel.Font = null;
            this.error.SetIconAlignment(this.tcOdjel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tcOdjel.IconAlignment"))));
            this.error.SetIconPadding(this.tcOdjel, ((int)(resources.GetObject("tcOdjel.IconPadding"))));
            this.tcOdjel.Name = "tcOdjel";
            this.tcOdjel.SelectedIndex = 0;
            // 
            // tpOP
            // 
            this.tpOP.AccessibleDescription = null;
            this.tpOP.AccessibleName = null;
            resources.ApplyResources(this.tpOP, "tpOP");
            this.tpOP.BackgroundImage = null;
            this.tpOP.Controls.Add(this.tbVoditelj);
            this.tpOP.Controls.Add(this.cbAktivan);
            this.tpOP.Controls.Add(this.btnNova);
            this.tpOP.Controls.Add(this.btnSave);
            this.tpOP.Controls.Add(this.lastChange);
            this.tpOP.Controls.Add(this.label1);
            this.tpOP.Controls.Add(this.label2);
            this.tpOP.Controls.Add(this.tbNaziv);
            this.tpOP.Controls.Add(this.label3);
            this.tpOP.Controls.Add(this.tbOpis);
            this.tpOP.Font = null;
            this.tpOP.Name = "tpOP";
            this.tpOP.UseVisualStyleBackColor = true;
            // 
            // tbVoditelj
            // 
            this.tbVoditelj.AccessibleDescription = null;
            this.tbVoditelj.AccessibleName = null;
            resources.ApplyResources(this.tbVoditelj, "tbVoditelj");
            this.tbVoditelj.BackgroundImage = null;
            this.tbVoditelj.bazaId = null;
            this.tbVoditelj.bazaKolona = null;
            this.tbVoditelj.bazaOpis = null;
            this.tbVoditelj.bazaShema = null;
            this.tbVoditelj.bazaTipPodatka = "radnik";
            this.tbVoditelj.bazaUvjet = null;
            this.error.SetError(this.tbVoditelj, resources.GetString("tbVoditelj.Error"));
            this.tbVoditelj.Font = null;
            this.error.SetIconAlignment(this.tbVoditelj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbVoditelj.IconAlignment"))));
            this.error.SetIconPadding(this.tbVoditelj, ((int)(resources.GetObject("tbVoditelj.IconPadding"))));
            this.tbVoditelj.Name = "tbVoditelj";
            this.tbVoditelj.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbVoditelj.SQLReadObject = "voditelj_odjela";
            this.tbVoditelj.SQLWriteObject = "voditelj";
            // 
            // cbAktivan
            // 
            this.cbAktivan.AccessibleDescription = null;
            this.cbAktivan.AccessibleName = null;
            resources.ApplyResources(this.cbAktivan, "cbAktivan");
            this.cbAktivan.BackgroundImage = null;
            this.cbAktivan.Checked = true;
            this.cbAktivan.CheckedTS = true;
            this.cbAktivan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.error.SetError(this.cbAktivan, resources.GetString("cbAktivan.Error"));
            this.cbAktivan.Font = null;
            this.error.SetIconAlignment(this.cbAktivan, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAktivan.IconAlignment"))));
            this.error.SetIconPadding(this.cbAktivan, ((int)(resources.GetObject("cbAktivan.IconPadding"))));
            this.cbAktivan.Name = "cbAktivan";
            this.cbAktivan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivan.SQLReadObject = "aktivan_row";
            this.cbAktivan.SQLWriteObject = "aktivan";
            this.cbAktivan.UseVisualStyleBackColor = true;
            // 
            // btnNova
            // 
            this.btnNova.AccessibleDescription = null;
            this.btnNova.AccessibleName = null;
            resources.ApplyResources(this.btnNova, "btnNova");
            this.btnNova.BackColor = System.Drawing.Color.LightGray;
            this.btnNova.BackgroundImage = null;
            this.error.SetError(this.btnNova, resources.GetString("btnNova.Error"));
            this.btnNova.Font = null;
            this.error.SetIconAlignment(this.btnNova, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnNova.IconAlignment"))));
            this.error.SetIconPadding(this.btnNova, ((int)(resources.GetObject("btnNova.IconPadding"))));
            this.btnNova.Name = "btnNova";
            this.btnNova.UseVisualStyleBackColor = false;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.BackgroundImage = null;
            this.error.SetError(this.btnSave, resources.GetString("btnSave.Error"));
            this.btnSave.Font = null;
            this.error.SetIconAlignment(this.btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSave.IconAlignment"))));
            this.error.SetIconPadding(this.btnSave, ((int)(resources.GetObject("btnSave.IconPadding"))));
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // lastChange
            // 
            this.lastChange.AccessibleDescription = null;
            this.lastChange.AccessibleName = null;
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.BackgroundImage = null;
            this.error.SetError(this.lastChange, resources.GetString("lastChange.Error"));
            this.lastChange.Font = null;
            this.error.SetIconAlignment(this.lastChange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lastChange.IconAlignment"))));
            this.error.SetIconPadding(this.lastChange, ((int)(resources.GetObject("lastChange.IconPadding"))));
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // tpRadnici
            // 
            this.tpRadnici.AccessibleDescription = null;
            this.tpRadnici.AccessibleName = null;
            resources.ApplyResources(this.tpRadnici, "tpRadnici");
            this.tpRadnici.BackgroundImage = null;
            this.tpRadnici.Controls.Add(this.tbRadnik);
            this.tpRadnici.Controls.Add(this.btnObrRad);
            this.tpRadnici.Controls.Add(this.btnSavRad);
            this.tpRadnici.Controls.Add(this.label4);
            this.tpRadnici.Controls.Add(this.dgvRadnici);
            this.tpRadnici.Font = null;
            this.tpRadnici.Name = "tpRadnici";
            this.tpRadnici.UseVisualStyleBackColor = true;
            // 
            // tbRadnik
            // 
            this.tbRadnik.AccessibleDescription = null;
            this.tbRadnik.AccessibleName = null;
            resources.ApplyResources(this.tbRadnik, "tbRadnik");
            this.tbRadnik.BackgroundImage = null;
            this.tbRadnik.bazaId = null;
            this.tbRadnik.bazaKolona = null;
            this.tbRadnik.bazaOpis = null;
            this.tbRadnik.bazaShema = null;
            this.tbRadnik.bazaTipPodatka = "radnik";
            this.tbRadnik.bazaUvjet = null;
            this.error.SetError(this.tbRadnik, resources.GetString("tbRadnik.Error"));
            this.tbRadnik.Font = null;
            this.error.SetIconAlignment(this.tbRadnik, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbRadnik.IconAlignment"))));
            this.error.SetIconPadding(this.tbRadnik, ((int)(resources.GetObject("tbRadnik.IconPadding"))));
            this.tbRadnik.LoadDataOnCreate = false;
            this.tbRadnik.Name = "tbRadnik";
            // 
            // btnObrRad
            // 
            this.btnObrRad.AccessibleDescription = null;
            this.btnObrRad.AccessibleName = null;
            resources.ApplyResources(this.btnObrRad, "btnObrRad");
            this.btnObrRad.BackColor = System.Drawing.Color.LightGray;
            this.btnObrRad.BackgroundImage = null;
            this.error.SetError(this.btnObrRad, resources.GetString("btnObrRad.Error"));
            this.btnObrRad.Font = null;
            this.error.SetIconAlignment(this.btnObrRad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnObrRad.IconAlignment"))));
            this.error.SetIconPadding(this.btnObrRad, ((int)(resources.GetObject("btnObrRad.IconPadding"))));
            this.btnObrRad.Name = "btnObrRad";
            this.btnObrRad.UseVisualStyleBackColor = false;
            // 
            // btnSavRad
            // 
            this.btnSavRad.AccessibleDescription = null;
            this.btnSavRad.AccessibleName = null;
            resources.ApplyResources(this.btnSavRad, "btnSavRad");
            this.btnSavRad.BackColor = System.Drawing.Color.LightGray;
            this.btnSavRad.BackgroundImage = null;
            this.error.SetError(this.btnSavRad, resources.GetString("btnSavRad.Error"));
            this.btnSavRad.Font = null;
            this.error.SetIconAlignment(this.btnSavRad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSavRad.IconAlignment"))));
            this.error.SetIconPadding(this.btnSavRad, ((int)(resources.GetObject("btnSavRad.IconPadding"))));
            this.btnSavRad.Name = "btnSavRad";
            this.btnSavRad.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.error.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.error.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.error.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // dgvRadnici
            // 
            this.dgvRadnici.AccessibleDescription = null;
            this.dgvRadnici.AccessibleName = null;
            this.dgvRadnici.AddToGroup = this.btnSavRad;
            this.dgvRadnici.AllowUserToAddRows = false;
            this.dgvRadnici.AllowUserToDeleteRows = false;
            this.dgvRadnici.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvRadnici, "dgvRadnici");
            this.dgvRadnici.BackgroundImage = null;
            this.dgvRadnici.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRadnici.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_radnik,
            this.naziv_rdn});
            this.dgvRadnici.CreateGroupItems = false;
            this.error.SetError(this.dgvRadnici, resources.GetString("dgvRadnici.Error"));
            this.dgvRadnici.Font = null;
            this.dgvRadnici.GroupTextBox = this.tbRadnik;
            this.error.SetIconAlignment(this.dgvRadnici, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvRadnici.IconAlignment"))));
            this.error.SetIconPadding(this.dgvRadnici, ((int)(resources.GetObject("dgvRadnici.IconPadding"))));
            this.dgvRadnici.IdPripadnost = "id_radnik";
            this.dgvRadnici.LoadDataOnCreate = false;
            this.dgvRadnici.MultiSelect = false;
            this.dgvRadnici.Name = "dgvRadnici";
            this.dgvRadnici.NazivPripadnost = "naziv_rdn";
            this.dgvRadnici.ReadOnly = true;
            this.dgvRadnici.RemoveFromGroup = this.btnObrRad;
            this.dgvRadnici.RowHeadersVisible = false;
            this.dgvRadnici.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRadnici.SQLReadObject = "id_odjel";
            this.dgvRadnici.SQLWriteObjectChanged = "izmjena_radnika";
            this.dgvRadnici.SQLWriteObjectData = "radnici";
            this.dgvRadnici.SQLWriteObjectLength = "broj_radnika";
            this.dgvRadnici.TablicaOsnovna = "odjeli";
            this.dgvRadnici.TablicaOsnovnaKolonaID = "id_odjel";
            this.dgvRadnici.TablicaPripadnosti = "pripadnost_odjelu";
            this.dgvRadnici.TablicaVezna = "radnici";
            this.dgvRadnici.TablicaVeznaKolonaID = "id_radnik";
            this.dgvRadnici.TablicaVeznaKolonaNaziv = "naziv_rdn";
            // 
            // id_radnik
            // 
            this.id_radnik.DataPropertyName = "id_radnik";
            this.id_radnik.FillWeight = 1.26183F;
            resources.ApplyResources(this.id_radnik, "id_radnik");
            this.id_radnik.Name = "id_radnik";
            this.id_radnik.ReadOnly = true;
            // 
            // naziv_rdn
            // 
            this.naziv_rdn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_rdn.DataPropertyName = "naziv_rdn";
            this.naziv_rdn.FillWeight = 198.7382F;
            resources.ApplyResources(this.naziv_rdn, "naziv_rdn");
            this.naziv_rdn.MaxInputLength = 60;
            this.naziv_rdn.Name = "naziv_rdn";
            this.naziv_rdn.ReadOnly = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.error.SetError(this.splitContainer1, resources.GetString("splitContainer1.Error"));
            this.splitContainer1.Font = null;
            this.error.SetIconAlignment(this.splitContainer1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.IconAlignment"))));
            this.error.SetIconPadding(this.splitContainer1, ((int)(resources.GetObject("splitContainer1.IconPadding"))));
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.dgvOdjeli);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.tcOdjel);
            this.splitContainer1.Panel2.Font = null;
            // 
            // frmOdjeli
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.msOD);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvOdjeli;
            this.CTRscMain = this.splitContainer1;
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.msOD;
            this.MultiFormControl = this.tcOdjel;
            this.MultiFormName = "department_sfi";
            this.Name = "frmOdjeli";
            this.SystemIcon = "odjeli_ico";
            this.Controls.SetChildIndex(this.msOD, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdjeli)).EndInit();
            this.msOD.ResumeLayout(false);
            this.msOD.PerformLayout();
            this.tcOdjel.ResumeLayout(false);
            this.tpOP.ResumeLayout(false);
            this.tpOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVoditelj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.tpRadnici.ResumeLayout(false);
            this.tpRadnici.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnObrRad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSavRad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvOdjeli;
        internal System.Windows.Forms.TextBox tbOpis;
        internal System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.MenuStrip msOD;
        private System.Windows.Forms.ToolStripMenuItem grupeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novaGrupaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tcOdjel;
        private System.Windows.Forms.TabPage tpOP;
        private System.Windows.Forms.TabPage tpRadnici;
        private System.Windows.Forms.Label label4;
        private Kontrole.elvivexDataGridViewLinkedTable dgvRadnici;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_rdn;
        internal Kontrole.LastChange lastChange;
        private Kontrole.elvivexButton btnSave;
        private Kontrole.elvivexButton btnNova;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_odjel;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_odj;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private Kontrole.elvivexButton btnObrRad;
        private Kontrole.elvivexButton btnSavRad;
        internal Kontrole.elvivexAutoCompleteTextBox tbRadnik;
        internal Kontrole.elvivexAutoCompleteTextBox tbVoditelj;
        internal Kontrole.elvivexCheckBox cbAktivan;
        private System.Windows.Forms.SplitContainer splitContainer1;

    }
}
