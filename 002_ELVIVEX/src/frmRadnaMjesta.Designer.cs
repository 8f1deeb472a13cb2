using ELVIVEX.Components;
namespace ELVIVEX
{
    partial class frmRadnaMjesta
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRadnaMjesta));
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject1 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject2 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject3 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject4 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject5 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject6 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject7 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject8 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject9 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject10 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject11 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject12 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject13 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject14 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject15 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject16 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject17 = new ELVIVEX.SerializeDatabaseObject();
            ELVIVEX.SerializeDatabaseObject serializeDatabaseObject18 = new ELVIVEX.SerializeDatabaseObject();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.tbOpis = new System.Windows.Forms.TextBox();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbSveObrade = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbSviRadnici = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dgvObrade = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.btnDodObr = new ELVIVEX.Kontrole.elvivexButton();
            this.id_obrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_obr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbObrada = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnIzbObr = new ELVIVEX.Kontrole.elvivexButton();
            this.dgvRadnici = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.btnSavRad = new ELVIVEX.Kontrole.elvivexButton();
            this.id_radnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_rdn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbRadnik = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnObrRad = new ELVIVEX.Kontrole.elvivexButton();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvRadnaMjesta = new System.Windows.Forms.DataGridView();
            this.id_radno_mjesto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_rmj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktivan_row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msRM = new System.Windows.Forms.MenuStrip();
            this.grupeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novaGrupaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcRadnaMjesta = new System.Windows.Forms.TabControl();
            this.tpOP = new System.Windows.Forms.TabPage();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.tpRadnici = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.tpObrade = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDodObr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbObrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIzbObr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSavRad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnObrRad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnaMjesta)).BeginInit();
            this.msRM.SuspendLayout();
            this.tcRadnaMjesta.SuspendLayout();
            this.tpOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.tpRadnici.SuspendLayout();
            this.tpObrade.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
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
            this.dbObject.CacheMainTable = "info_radna_mjesta";
            this.dbObject.MainTable = "radna_mjesta";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_radno_mjesto";
            this.dbObject.ReadCommand = "public.dohvati_info_radno_mjesto(@id)";
            serializeDatabaseObject1.ColumnName = "naziv_rmj";
            serializeDatabaseObject1.dbValue = "";
            serializeDatabaseObject1.FormControl = this.tbNaziv;
            serializeDatabaseObject2.ColumnName = "opis_rmj";
            serializeDatabaseObject2.dbValue = "";
            serializeDatabaseObject2.FormControl = this.tbOpis;
            serializeDatabaseObject3.ColumnName = "aktivan_row";
            serializeDatabaseObject3.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject3.dbValue = ((object)(true));
            serializeDatabaseObject3.FormControl = this.cbAktivan;
            serializeDatabaseObject4.ColumnName = "dozvoljene_sve_obrade";
            serializeDatabaseObject4.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject4.dbValue = ((object)(true));
            serializeDatabaseObject4.FormControl = this.cbSveObrade;
            serializeDatabaseObject5.ColumnName = "dozvoljeni_svi_radnici";
            serializeDatabaseObject5.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject5.dbValue = ((object)(true));
            serializeDatabaseObject5.FormControl = this.cbSviRadnici;
            serializeDatabaseObject6.ColumnName = "id_radno_mjesto";
            serializeDatabaseObject6.DbType = NpgsqlTypes.NpgsqlDbType.Integer;
            serializeDatabaseObject6.dbValue = null;
            serializeDatabaseObject6.FormControl = this.dgvObrade;
            serializeDatabaseObject7.ColumnName = "id_radno_mjesto";
            serializeDatabaseObject7.DbType = NpgsqlTypes.NpgsqlDbType.Integer;
            serializeDatabaseObject7.dbValue = null;
            serializeDatabaseObject7.FormControl = this.dgvRadnici;
            this.dbObject.ReadObjects = new ELVIVEX.SerializeDatabaseObject[] {
        serializeDatabaseObject1,
        serializeDatabaseObject2,
        serializeDatabaseObject3,
        serializeDatabaseObject4,
        serializeDatabaseObject5,
        serializeDatabaseObject6,
        serializeDatabaseObject7};
            this.dbObject.RealTableName = "public.radna_mjesta";
            this.dbObject.WriteCommand = "public.spremi_radno_mjesto(@id,@naziv,@opis,@svi_radnici,@sve_obrade,@aktivan,@nov" +
    "e_obrade,@broj_obrada,@obrade,@novi_radnici,@broj_radnika,@radnici,@last_change," +
    "@force_write)";
            serializeDatabaseObject8.ColumnName = "naziv";
            serializeDatabaseObject8.DbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            serializeDatabaseObject8.dbValue = "";
            serializeDatabaseObject8.FormControl = this.tbNaziv;
            serializeDatabaseObject9.ColumnName = "opis";
            serializeDatabaseObject9.DbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            serializeDatabaseObject9.dbValue = "";
            serializeDatabaseObject9.FormControl = this.tbOpis;
            serializeDatabaseObject10.ColumnName = "svi_radnici";
            serializeDatabaseObject10.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject10.dbValue = ((object)(true));
            serializeDatabaseObject10.FormControl = this.cbSviRadnici;
            serializeDatabaseObject11.ColumnName = "sve_obrade";
            serializeDatabaseObject11.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject11.dbValue = ((object)(true));
            serializeDatabaseObject11.FormControl = this.cbSveObrade;
            serializeDatabaseObject12.ColumnName = "aktivan";
            serializeDatabaseObject12.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject12.dbValue = ((object)(true));
            serializeDatabaseObject12.FormControl = this.cbAktivan;
            serializeDatabaseObject13.ColumnName = "nove_obrade";
            serializeDatabaseObject13.CustomProperty = "IsChanged";
            serializeDatabaseObject13.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject13.dbValue = ((object)(false));
            serializeDatabaseObject13.FormControl = this.dgvObrade;
            serializeDatabaseObject14.ColumnName = "broj_obrada";
            serializeDatabaseObject14.CustomProperty = "Length";
            serializeDatabaseObject14.DbType = NpgsqlTypes.NpgsqlDbType.Integer;
            serializeDatabaseObject14.dbValue = ((object)(0));
            serializeDatabaseObject14.FormControl = this.dgvObrade;
            serializeDatabaseObject15.ColumnName = "obrade";
            serializeDatabaseObject15.CustomProperty = "id_obrada";
            serializeDatabaseObject15.DbType = NpgsqlTypes.NpgsqlDbType.Oidvector;
            serializeDatabaseObject15.dbValue = null;
            serializeDatabaseObject15.FormControl = this.dgvObrade;
            serializeDatabaseObject16.ColumnName = "novi_radnici";
            serializeDatabaseObject16.CustomProperty = "IsChanged";
            serializeDatabaseObject16.DbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            serializeDatabaseObject16.dbValue = ((object)(false));
            serializeDatabaseObject16.FormControl = this.dgvRadnici;
            serializeDatabaseObject17.ColumnName = "broj_radnika";
            serializeDatabaseObject17.CustomProperty = "Length";
            serializeDatabaseObject17.DbType = NpgsqlTypes.NpgsqlDbType.Integer;
            serializeDatabaseObject17.dbValue = ((object)(0));
            serializeDatabaseObject17.FormControl = this.dgvRadnici;
            serializeDatabaseObject18.ColumnName = "radnici";
            serializeDatabaseObject18.CustomProperty = "id_radnik";
            serializeDatabaseObject18.DbType = NpgsqlTypes.NpgsqlDbType.Oidvector;
            serializeDatabaseObject18.dbValue = null;
            serializeDatabaseObject18.FormControl = this.dgvRadnici;
            this.dbObject.WriteObjects = new ELVIVEX.SerializeDatabaseObject[] {
        serializeDatabaseObject8,
        serializeDatabaseObject9,
        serializeDatabaseObject10,
        serializeDatabaseObject11,
        serializeDatabaseObject12,
        serializeDatabaseObject13,
        serializeDatabaseObject14,
        serializeDatabaseObject15,
        serializeDatabaseObject16,
        serializeDatabaseObject17,
        serializeDatabaseObject18};
            // 
            // error
            // 
            resources.ApplyResources(this.error, "error");
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.BackgroundImage = null;
            this.error.SetError(this.tbNaziv, resources.GetString("tbNaziv.Error"));
            this.tbNaziv.Font = null;
            this.error.SetIconAlignment(this.tbNaziv, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbNaziv.IconAlignment"))));
            this.error.SetIconPadding(this.tbNaziv, ((int)(resources.GetObject("tbNaziv.IconPadding"))));
            this.tbNaziv.Name = "tbNaziv";
            // 
            // tbOpis
            // 
            this.tbOpis.AcceptsReturn = true;
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.tbOpis.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbOpis.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbOpis.BackgroundImage = null;
            this.error.SetError(this.tbOpis, resources.GetString("tbOpis.Error"));
            this.tbOpis.Font = null;
            this.error.SetIconAlignment(this.tbOpis, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbOpis.IconAlignment"))));
            this.error.SetIconPadding(this.tbOpis, ((int)(resources.GetObject("tbOpis.IconPadding"))));
            this.tbOpis.Name = "tbOpis";
            // 
            // cbAktivan
            // 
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
            this.cbAktivan.UseVisualStyleBackColor = true;
            // 
            // cbSveObrade
            // 
            resources.ApplyResources(this.cbSveObrade, "cbSveObrade");
            this.cbSveObrade.BackgroundImage = null;
            this.cbSveObrade.Checked = true;
            this.cbSveObrade.CheckedTS = true;
            this.cbSveObrade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.error.SetError(this.cbSveObrade, resources.GetString("cbSveObrade.Error"));
            this.cbSveObrade.Font = null;
            this.error.SetIconAlignment(this.cbSveObrade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSveObrade.IconAlignment"))));
            this.error.SetIconPadding(this.cbSveObrade, ((int)(resources.GetObject("cbSveObrade.IconPadding"))));
            this.cbSveObrade.Name = "cbSveObrade";
            this.cbSveObrade.UseVisualStyleBackColor = true;
            // 
            // cbSviRadnici
            // 
            resources.ApplyResources(this.cbSviRadnici, "cbSviRadnici");
            this.cbSviRadnici.BackgroundImage = null;
            this.cbSviRadnici.Checked = true;
            this.cbSviRadnici.CheckedTS = true;
            this.cbSviRadnici.CheckState = System.Windows.Forms.CheckState.Checked;
            this.error.SetError(this.cbSviRadnici, resources.GetString("cbSviRadnici.Error"));
            this.cbSviRadnici.Font = null;
            this.error.SetIconAlignment(this.cbSviRadnici, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSviRadnici.IconAlignment"))));
            this.error.SetIconPadding(this.cbSviRadnici, ((int)(resources.GetObject("cbSviRadnici.IconPadding"))));
            this.cbSviRadnici.Name = "cbSviRadnici";
            this.cbSviRadnici.UseVisualStyleBackColor = true;
            // 
            // dgvObrade
            // 
            resources.ApplyResources(this.dgvObrade, "dgvObrade");
            this.dgvObrade.AddToGroup = this.btnDodObr;
            this.dgvObrade.AllowUserToAddRows = false;
            this.dgvObrade.AllowUserToDeleteRows = false;
            this.dgvObrade.AllowUserToResizeRows = false;
            this.dgvObrade.BackgroundImage = null;
            this.dgvObrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvObrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_obrada,
            this.naziv_obr});
            this.dgvObrade.CreateGroupItems = false;
            this.error.SetError(this.dgvObrade, resources.GetString("dgvObrade.Error"));
            this.dgvObrade.Font = null;
            this.dgvObrade.GroupTextBox = this.tbObrada;
            this.error.SetIconAlignment(this.dgvObrade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvObrade.IconAlignment"))));
            this.error.SetIconPadding(this.dgvObrade, ((int)(resources.GetObject("dgvObrade.IconPadding"))));
            this.dgvObrade.IdPripadnost = "id_obrada";
            this.dgvObrade.MultiSelect = false;
            this.dgvObrade.Name = "dgvObrade";
            this.dgvObrade.NazivPripadnost = "naziv_obr";
            this.dgvObrade.ReadOnly = true;
            this.dgvObrade.RemoveFromGroup = this.btnIzbObr;
            this.dgvObrade.RowHeadersVisible = false;
            this.dgvObrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvObrade.SQLReadObject = "id_radno_mjesto";
            this.dgvObrade.SQLWriteObjectChanged = null;
            this.dgvObrade.SQLWriteObjectData = null;
            this.dgvObrade.SQLWriteObjectLength = null;
            this.dgvObrade.TablicaOsnovna = "radna_mjesta";
            this.dgvObrade.TablicaOsnovnaKolonaID = "id_radno_mjesto";
            this.dgvObrade.TablicaPripadnosti = "pripadnost_obrada_radnom_mjestu";
            this.dgvObrade.TablicaVezna = "obrade";
            this.dgvObrade.TablicaVeznaKolonaID = "id_obrada";
            this.dgvObrade.TablicaVeznaKolonaNaziv = "naziv_obr";
            // 
            // btnDodObr
            // 
            resources.ApplyResources(this.btnDodObr, "btnDodObr");
            this.btnDodObr.BackColor = System.Drawing.Color.LightGray;
            this.btnDodObr.BackgroundImage = null;
            this.error.SetError(this.btnDodObr, resources.GetString("btnDodObr.Error"));
            this.btnDodObr.Font = null;
            this.error.SetIconAlignment(this.btnDodObr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDodObr.IconAlignment"))));
            this.error.SetIconPadding(this.btnDodObr, ((int)(resources.GetObject("btnDodObr.IconPadding"))));
            this.btnDodObr.Name = "btnDodObr";
            this.btnDodObr.UseVisualStyleBackColor = false;
            // 
            // id_obrada
            // 
            this.id_obrada.DataPropertyName = "id_obrada";
            this.id_obrada.FillWeight = 1.26183F;
            resources.ApplyResources(this.id_obrada, "id_obrada");
            this.id_obrada.Name = "id_obrada";
            this.id_obrada.ReadOnly = true;
            // 
            // naziv_obr
            // 
            this.naziv_obr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_obr.DataPropertyName = "naziv_obr";
            this.naziv_obr.FillWeight = 198.7382F;
            resources.ApplyResources(this.naziv_obr, "naziv_obr");
            this.naziv_obr.MaxInputLength = 60;
            this.naziv_obr.Name = "naziv_obr";
            this.naziv_obr.ReadOnly = true;
            // 
            // tbObrada
            // 
            resources.ApplyResources(this.tbObrada, "tbObrada");
            this.tbObrada.BackgroundImage = null;
            this.tbObrada.bazaId = null;
            this.tbObrada.bazaKolona = null;
            this.tbObrada.bazaOpis = null;
            this.tbObrada.bazaShema = null;
            this.tbObrada.bazaTipPodatka = "obrada";
            this.tbObrada.bazaUvjet = null;
            this.error.SetError(this.tbObrada, resources.GetString("tbObrada.Error"));
            this.tbObrada.Font = null;
            this.error.SetIconAlignment(this.tbObrada, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbObrada.IconAlignment"))));
            this.error.SetIconPadding(this.tbObrada, ((int)(resources.GetObject("tbObrada.IconPadding"))));
            this.tbObrada.Name = "tbObrada";
            // 
            // btnIzbObr
            // 
            resources.ApplyResources(this.btnIzbObr, "btnIzbObr");
            this.btnIzbObr.BackColor = System.Drawing.Color.LightGray;
            this.btnIzbObr.BackgroundImage = null;
            this.error.SetError(this.btnIzbObr, resources.GetString("btnIzbObr.Error"));
            this.btnIzbObr.Font = null;
            this.error.SetIconAlignment(this.btnIzbObr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnIzbObr.IconAlignment"))));
            this.error.SetIconPadding(this.btnIzbObr, ((int)(resources.GetObject("btnIzbObr.IconPadding"))));
            this.btnIzbObr.Name = "btnIzbObr";
            this.btnIzbObr.UseVisualStyleBackColor = false;
            // 
            // dgvRadnici
            // 
            resources.ApplyResources(this.dgvRadnici, "dgvRadnici");
            this.dgvRadnici.AddToGroup = this.btnSavRad;
            this.dgvRadnici.AllowUserToAddRows = false;
            this.dgvRadnici.AllowUserToDeleteRows = false;
            this.dgvRadnici.AllowUserToResizeRows = false;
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
            this.dgvRadnici.SQLReadObject = "id_radno_mjesto";
            this.dgvRadnici.SQLWriteObjectChanged = null;
            this.dgvRadnici.SQLWriteObjectData = null;
            this.dgvRadnici.SQLWriteObjectLength = null;
            this.dgvRadnici.TablicaOsnovna = "radna_mjesta";
            this.dgvRadnici.TablicaOsnovnaKolonaID = "id_radno_mjesto";
            this.dgvRadnici.TablicaPripadnosti = "pripadnost_radnika_radnom_mjestu";
            this.dgvRadnici.TablicaVezna = "radnici";
            this.dgvRadnici.TablicaVeznaKolonaID = "id_radnik";
            this.dgvRadnici.TablicaVeznaKolonaNaziv = "naziv_rdn";
            // 
            // btnSavRad
            // 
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
            // tbRadnik
            // 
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
            this.tbRadnik.Name = "tbRadnik";
            // 
            // btnObrRad
            // 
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
            // btnNova
            // 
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.error.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.error.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.error.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.error.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.error.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.error.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // dgvRadnaMjesta
            // 
            resources.ApplyResources(this.dgvRadnaMjesta, "dgvRadnaMjesta");
            this.dgvRadnaMjesta.AllowUserToAddRows = false;
            this.dgvRadnaMjesta.AllowUserToDeleteRows = false;
            this.dgvRadnaMjesta.AllowUserToResizeRows = false;
            this.dgvRadnaMjesta.BackgroundImage = null;
            this.dgvRadnaMjesta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRadnaMjesta.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_radno_mjesto,
            this.naziv_rmj,
            this.aktivan_row,
            this.vrijemezp});
            this.error.SetError(this.dgvRadnaMjesta, resources.GetString("dgvRadnaMjesta.Error"));
            this.dgvRadnaMjesta.Font = null;
            this.error.SetIconAlignment(this.dgvRadnaMjesta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvRadnaMjesta.IconAlignment"))));
            this.error.SetIconPadding(this.dgvRadnaMjesta, ((int)(resources.GetObject("dgvRadnaMjesta.IconPadding"))));
            this.dgvRadnaMjesta.MultiSelect = false;
            this.dgvRadnaMjesta.Name = "dgvRadnaMjesta";
            this.dgvRadnaMjesta.ReadOnly = true;
            this.dgvRadnaMjesta.RowHeadersVisible = false;
            this.dgvRadnaMjesta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // id_radno_mjesto
            // 
            this.id_radno_mjesto.DataPropertyName = "id_radno_mjesto";
            this.id_radno_mjesto.FillWeight = 1.834862F;
            resources.ApplyResources(this.id_radno_mjesto, "id_radno_mjesto");
            this.id_radno_mjesto.Name = "id_radno_mjesto";
            this.id_radno_mjesto.ReadOnly = true;
            // 
            // naziv_rmj
            // 
            this.naziv_rmj.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_rmj.DataPropertyName = "naziv_rmj";
            this.naziv_rmj.FillWeight = 198.1651F;
            resources.ApplyResources(this.naziv_rmj, "naziv_rmj");
            this.naziv_rmj.MaxInputLength = 60;
            this.naziv_rmj.Name = "naziv_rmj";
            this.naziv_rmj.ReadOnly = true;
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
            // msRM
            // 
            resources.ApplyResources(this.msRM, "msRM");
            this.msRM.BackgroundImage = null;
            this.error.SetError(this.msRM, resources.GetString("msRM.Error"));
            this.msRM.Font = null;
            this.error.SetIconAlignment(this.msRM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("msRM.IconAlignment"))));
            this.error.SetIconPadding(this.msRM, ((int)(resources.GetObject("msRM.IconPadding"))));
            this.msRM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grupeToolStripMenuItem});
            this.msRM.Name = "msRM";
            // 
            // grupeToolStripMenuItem
            // 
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
            resources.ApplyResources(this.novaGrupaToolStripMenuItem, "novaGrupaToolStripMenuItem");
            this.novaGrupaToolStripMenuItem.BackgroundImage = null;
            this.novaGrupaToolStripMenuItem.Name = "novaGrupaToolStripMenuItem";
            this.novaGrupaToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.novaGrupaToolStripMenuItem.Click += new System.EventHandler(this.novaGrupaToolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.BackgroundImage = null;
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            this.spremiVrijednostiToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // tcRadnaMjesta
            // 
            resources.ApplyResources(this.tcRadnaMjesta, "tcRadnaMjesta");
            this.tcRadnaMjesta.BackgroundImage = null;
            this.tcRadnaMjesta.Controls.Add(this.tpOP);
            this.tcRadnaMjesta.Controls.Add(this.tpRadnici);
            this.tcRadnaMjesta.Controls.Add(this.tpObrade);
            this.error.SetError(this.tcRadnaMjesta, resources.GetString("tcRadnaMjesta.Error"));
            this.tcRadnaMjesta.Font = null;
            this.error.SetIconAlignment(this.tcRadnaMjesta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tcRadnaMjesta.IconAlignment"))));
            this.error.SetIconPadding(this.tcRadnaMjesta, ((int)(resources.GetObject("tcRadnaMjesta.IconPadding"))));
            this.tcRadnaMjesta.Name = "tcRadnaMjesta";
            this.tcRadnaMjesta.SelectedIndex = 0;
            // 
            // tpOP
            // 
            resources.ApplyResources(this.tpOP, "tpOP");
            this.tpOP.BackgroundImage = null;
            this.tpOP.Controls.Add(this.cbSveObrade);
            this.tpOP.Controls.Add(this.cbSviRadnici);
            this.tpOP.Controls.Add(this.cbAktivan);
            this.tpOP.Controls.Add(this.btnNova);
            this.tpOP.Controls.Add(this.btnSave);
            this.tpOP.Controls.Add(this.lastChange);
            this.tpOP.Controls.Add(this.label1);
            this.tpOP.Controls.Add(this.tbNaziv);
            this.tpOP.Controls.Add(this.label3);
            this.tpOP.Controls.Add(this.tbOpis);
            this.tpOP.Font = null;
            this.tpOP.Name = "tpOP";
            this.tpOP.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.error.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.error.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.error.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // tpObrade
            // 
            resources.ApplyResources(this.tpObrade, "tpObrade");
            this.tpObrade.BackgroundImage = null;
            this.tpObrade.Controls.Add(this.tbObrada);
            this.tpObrade.Controls.Add(this.btnIzbObr);
            this.tpObrade.Controls.Add(this.btnDodObr);
            this.tpObrade.Controls.Add(this.dgvObrade);
            this.tpObrade.Controls.Add(this.label6);
            this.tpObrade.Font = null;
            this.tpObrade.Name = "tpObrade";
            this.tpObrade.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.error.SetError(this.label6, resources.GetString("label6.Error"));
            this.label6.Font = null;
            this.error.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.error.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // splitContainer1
            // 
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
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.dgvRadnaMjesta);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.tcRadnaMjesta);
            this.splitContainer1.Panel2.Font = null;
            // 
            // frmRadnaMjesta
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.msRM);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvRadnaMjesta;
            this.CTRscMain = this.splitContainer1;
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.msRM;
            this.MultiFormControl = this.tcRadnaMjesta;
            this.Name = "frmRadnaMjesta";
            this.SystemIcon = "work_place_ico";
            this.Controls.SetChildIndex(this.msRM, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDodObr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbObrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIzbObr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnici)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSavRad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRadnik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnObrRad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRadnaMjesta)).EndInit();
            this.msRM.ResumeLayout(false);
            this.msRM.PerformLayout();
            this.tcRadnaMjesta.ResumeLayout(false);
            this.tpOP.ResumeLayout(false);
            this.tpOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.tpRadnici.ResumeLayout(false);
            this.tpRadnici.PerformLayout();
            this.tpObrade.ResumeLayout(false);
            this.tpObrade.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvRadnaMjesta;
        internal System.Windows.Forms.TextBox tbOpis;
        internal System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.MenuStrip msRM;
        private System.Windows.Forms.ToolStripMenuItem grupeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novaGrupaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.TabControl tcRadnaMjesta;
        private System.Windows.Forms.TabPage tpOP;
        private System.Windows.Forms.TabPage tpRadnici;
        private System.Windows.Forms.Label label4;
        private ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable dgvRadnici;
        private System.Windows.Forms.TabPage tpObrade;
        private ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable dgvObrade;
        private System.Windows.Forms.Label label6;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_radno_mjesto;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_rmj;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktivan_row;
        private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_radnik;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_rdn;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_obrada;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_obr;
        private ELVIVEX.Kontrole.elvivexButton btnNova;
        private ELVIVEX.Kontrole.elvivexButton btnObrRad;
        private ELVIVEX.Kontrole.elvivexButton btnSavRad;
        private ELVIVEX.Kontrole.elvivexButton btnIzbObr;
        private ELVIVEX.Kontrole.elvivexButton btnDodObr;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbSveObrade;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbSviRadnici;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAktivan;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbRadnik;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbObrada;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
