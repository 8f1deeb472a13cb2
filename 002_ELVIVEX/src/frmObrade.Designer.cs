namespace ELVIVEX
{
    partial class frmObrade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmObrade));
            this.tcObr = new System.Windows.Forms.TabControl();
            this.tpObrOP = new System.Windows.Forms.TabPage();
            this.cbAktivna = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbJM = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbDodGrp = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.tbMinimalnaCijena = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.lblPocetna = new System.Windows.Forms.Label();
            this.btnIzbGrp = new System.Windows.Forms.Button();
            this.btnDodGrp = new System.Windows.Forms.Button();
            this.dgvGrupe = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.tbNazivStvarni = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCijena = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.lblSatnica = new System.Windows.Forms.Label();
            this.gbTO = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.rbVan = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.rbInt = new ELVIVEX.Kontrole.elvivexRadioButton();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.msObrada = new System.Windows.Forms.MenuStrip();
            this.obradaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.tcObr.SuspendLayout();
            this.tpObrOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTO)).BeginInit();
            this.gbTO.SuspendLayout();
            this.msObrada.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AccessibleDescription = null;
            this.mainPanel.AccessibleName = null;
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackgroundImage = null;
            this.mainPanel.Controls.Add(this.tcObr);
            this.error.SetError(this.mainPanel, resources.GetString("mainPanel.Error"));
            this.mainPanel.Font = null;
            this.error.SetIconAlignment(this.mainPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mainPanel.IconAlignment"))));
            this.error.SetIconPadding(this.mainPanel, ((int)(resources.GetObject("mainPanel.IconPadding"))));
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_obrade";
            this.dbObject.MainTable = "obrade";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.ParentForm = this;
            this.dbObject.PrimaryKey = "id_obrada";
            this.dbObject.ReadCommand = "public.dohvati_info_obrada(@id)";
            this.dbObject.RealTableName = "public.obrade";
            this.dbObject.WriteCommand = "public.spremi_obradu(@id,@naziv,@stvarni_naziv,@minimalna_cijena,@cijena" +
    ",@jm,@aktivna,@vanjska,@iddob,@grupe_promjena,@broj_grupa,@grup" +
    "e,@last_change,@force_write)";
            // 
            // error
            // 
            resources.ApplyResources(this.error, "error");
            // 
            // tcObr
            // 
            this.tcObr.AccessibleDescription = null;
            this.tcObr.AccessibleName = null;
            resources.ApplyResources(this.tcObr, "tcObr");
            this.tcObr.BackgroundImage = null;
            this.tcObr.Controls.Add(this.tpObrOP);
            this.error.SetError(this.tcObr, resources.GetString("tcObr.Error"));
            this.tcObr.Font = null;
            this.error.SetIconAlignment(this.tcObr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tcObr.IconAlignment"))));
            this.error.SetIconPadding(this.tcObr, ((int)(resources.GetObject("tcObr.IconPadding"))));
            this.tcObr.MinimumSize = new System.Drawing.Size(611, 238);
            this.tcObr.Name = "tcObr";
            this.tcObr.SelectedIndex = 0;
            // 
            // tpObrOP
            // 
            this.tpObrOP.AccessibleDescription = null;
            this.tpObrOP.AccessibleName = null;
            resources.ApplyResources(this.tpObrOP, "tpObrOP");
            this.tpObrOP.BackgroundImage = null;
            this.tpObrOP.Controls.Add(this.cbAktivna);
            this.tpObrOP.Controls.Add(this.tbJM);
            this.tpObrOP.Controls.Add(this.tbDodGrp);
            this.tpObrOP.Controls.Add(this.label4);
            this.tpObrOP.Controls.Add(this.btnSave);
            this.tpObrOP.Controls.Add(this.lastChange);
            this.tpObrOP.Controls.Add(this.tbMinimalnaCijena);
            this.tpObrOP.Controls.Add(this.lblPocetna);
            this.tpObrOP.Controls.Add(this.btnIzbGrp);
            this.tpObrOP.Controls.Add(this.btnDodGrp);
            this.tpObrOP.Controls.Add(this.dgvGrupe);
            this.tpObrOP.Controls.Add(this.tbNazivStvarni);
            this.tpObrOP.Controls.Add(this.label2);
            this.tpObrOP.Controls.Add(this.tbCijena);
            this.tpObrOP.Controls.Add(this.lblSatnica);
            this.tpObrOP.Controls.Add(this.gbTO);
            this.tpObrOP.Controls.Add(this.tbNaziv);
            this.tpObrOP.Controls.Add(this.label1);
            this.tpObrOP.Font = null;
            this.tpObrOP.Name = "tpObrOP";
            this.tpObrOP.UseVisualStyleBackColor = true;
            // 
            // cbAktivna
            // 
            this.cbAktivna.AccessibleDescription = null;
            this.cbAktivna.AccessibleName = null;
            resources.ApplyResources(this.cbAktivna, "cbAktivna");
            this.cbAktivna.BackgroundImage = null;
            this.cbAktivna.Checked = true;
            this.cbAktivna.CheckedTS = true;
            this.cbAktivna.CheckState = System.Windows.Forms.CheckState.Checked;
            this.error.SetError(this.cbAktivna, resources.GetString("cbAktivna.Error"));
            this.cbAktivna.Font = null;
            this.error.SetIconAlignment(this.cbAktivna, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAktivna.IconAlignment"))));
            this.error.SetIconPadding(this.cbAktivna, ((int)(resources.GetObject("cbAktivna.IconPadding"))));
            this.cbAktivna.Name = "cbAktivna";
            this.cbAktivna.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivna.SQLReadObject = "aktivan_row";
            this.cbAktivna.SQLWriteObject = "aktivna";
            this.cbAktivna.UseVisualStyleBackColor = true;
            // 
            // tbJM
            // 
            this.tbJM.AccessibleDescription = null;
            this.tbJM.AccessibleName = null;
            resources.ApplyResources(this.tbJM, "tbJM");
            this.tbJM.BackgroundImage = null;
            this.tbJM.bazaId = null;
            this.tbJM.bazaKolona = null;
            this.tbJM.bazaOpis = null;
            this.tbJM.bazaShema = null;
            this.tbJM.bazaTipPodatka = "jedinica_mjere";
            this.tbJM.bazaUvjet = null;
            this.error.SetError(this.tbJM, resources.GetString("tbJM.Error"));
            this.tbJM.Font = null;
            this.error.SetIconAlignment(this.tbJM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbJM.IconAlignment"))));
            this.error.SetIconPadding(this.tbJM, ((int)(resources.GetObject("tbJM.IconPadding"))));
            this.tbJM.Name = "tbJM";
            this.tbJM.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbJM.SQLReadObject = "id_jm";
            this.tbJM.SQLWriteObject = "jm";
            this.tbJM.TabStop = false;
            // 
            // tbDodGrp
            // 
            this.tbDodGrp.AccessibleDescription = null;
            this.tbDodGrp.AccessibleName = null;
            resources.ApplyResources(this.tbDodGrp, "tbDodGrp");
            this.tbDodGrp.BackgroundImage = null;
            this.tbDodGrp.bazaId = null;
            this.tbDodGrp.bazaKolona = null;
            this.tbDodGrp.bazaOpis = null;
            this.tbDodGrp.bazaShema = null;
            this.tbDodGrp.bazaTipPodatka = "grupa_obrade";
            this.tbDodGrp.bazaUvjet = null;
            this.error.SetError(this.tbDodGrp, resources.GetString("tbDodGrp.Error"));
            this.tbDodGrp.Font = null;
            this.error.SetIconAlignment(this.tbDodGrp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDodGrp.IconAlignment"))));
            this.error.SetIconPadding(this.tbDodGrp, ((int)(resources.GetObject("tbDodGrp.IconPadding"))));
            this.tbDodGrp.Name = "tbDodGrp";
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
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // tbMinimalnaCijena
            // 
            this.tbMinimalnaCijena.AccessibleDescription = null;
            this.tbMinimalnaCijena.AccessibleName = null;
            resources.ApplyResources(this.tbMinimalnaCijena, "tbMinimalnaCijena");
            this.tbMinimalnaCijena.BackgroundImage = null;
            this.tbMinimalnaCijena.DecimalPlaces = 2;
            this.error.SetError(this.tbMinimalnaCijena, resources.GetString("tbMinimalnaCijena.Error"));
            this.tbMinimalnaCijena.FocusedColor = System.Drawing.Color.Yellow;
            this.tbMinimalnaCijena.Font = null;
            this.error.SetIconAlignment(this.tbMinimalnaCijena, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbMinimalnaCijena.IconAlignment"))));
            this.error.SetIconPadding(this.tbMinimalnaCijena, ((int)(resources.GetObject("tbMinimalnaCijena.IconPadding"))));
            this.tbMinimalnaCijena.Name = "tbMinimalnaCijena";
            this.tbMinimalnaCijena.NormalColor = System.Drawing.SystemColors.Window;
            this.tbMinimalnaCijena.NumberType = ELVIVEX.NumberType.Money;
            this.tbMinimalnaCijena.SQLDbType = NpgsqlTypes.NpgsqlDbType.Numeric;
            this.tbMinimalnaCijena.SQLReadObject = "minimalna_cijena_obrade";
            this.tbMinimalnaCijena.SQLWriteObject = "minimalna_cijena";
            // 
            // lblPocetna
            // 
            this.lblPocetna.AccessibleDescription = null;
            this.lblPocetna.AccessibleName = null;
            resources.ApplyResources(this.lblPocetna, "lblPocetna");
            this.error.SetError(this.lblPocetna, resources.GetString("lblPocetna.Error"));
            this.lblPocetna.Font = null;
            this.error.SetIconAlignment(this.lblPocetna, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPocetna.IconAlignment"))));
            this.error.SetIconPadding(this.lblPocetna, ((int)(resources.GetObject("lblPocetna.IconPadding"))));
            this.lblPocetna.Name = "lblPocetna";
            // 
            // btnIzbGrp
            // 
            this.btnIzbGrp.AccessibleDescription = null;
            this.btnIzbGrp.AccessibleName = null;
            resources.ApplyResources(this.btnIzbGrp, "btnIzbGrp");
            this.btnIzbGrp.BackgroundImage = null;
            this.error.SetError(this.btnIzbGrp, resources.GetString("btnIzbGrp.Error"));
            this.btnIzbGrp.Font = null;
            this.error.SetIconAlignment(this.btnIzbGrp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnIzbGrp.IconAlignment"))));
            this.error.SetIconPadding(this.btnIzbGrp, ((int)(resources.GetObject("btnIzbGrp.IconPadding"))));
            this.btnIzbGrp.Name = "btnIzbGrp";
            this.btnIzbGrp.UseVisualStyleBackColor = true;
            // 
            // btnDodGrp
            // 
            this.btnDodGrp.AccessibleDescription = null;
            this.btnDodGrp.AccessibleName = null;
            resources.ApplyResources(this.btnDodGrp, "btnDodGrp");
            this.btnDodGrp.BackgroundImage = null;
            this.error.SetError(this.btnDodGrp, resources.GetString("btnDodGrp.Error"));
            this.btnDodGrp.Font = null;
            this.error.SetIconAlignment(this.btnDodGrp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDodGrp.IconAlignment"))));
            this.error.SetIconPadding(this.btnDodGrp, ((int)(resources.GetObject("btnDodGrp.IconPadding"))));
            this.btnDodGrp.Name = "btnDodGrp";
            this.btnDodGrp.UseVisualStyleBackColor = true;
            // 
            // dgvGrupe
            // 
            this.dgvGrupe.AccessibleDescription = null;
            this.dgvGrupe.AccessibleName = null;
            this.dgvGrupe.AddToGroup = this.btnDodGrp;
            this.dgvGrupe.AllowUserToAddRows = false;
            this.dgvGrupe.AllowUserToDeleteRows = false;
            this.dgvGrupe.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvGrupe, "dgvGrupe");
            this.dgvGrupe.BackgroundImage = null;
            this.dgvGrupe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.error.SetError(this.dgvGrupe, resources.GetString("dgvGrupe.Error"));
            this.dgvGrupe.Font = null;
            this.dgvGrupe.GroupTextBox = this.tbDodGrp;
            this.error.SetIconAlignment(this.dgvGrupe, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dgvGrupe.IconAlignment"))));
            this.error.SetIconPadding(this.dgvGrupe, ((int)(resources.GetObject("dgvGrupe.IconPadding"))));
            this.dgvGrupe.MultiSelect = false;
            this.dgvGrupe.Name = "dgvGrupe";
            this.dgvGrupe.ReadOnly = true;
            this.dgvGrupe.RemoveFromGroup = this.btnIzbGrp;
            this.dgvGrupe.RowHeadersVisible = false;
            this.dgvGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrupe.SQLReadObject = "id_obrada";
            this.dgvGrupe.SQLWriteObjectChanged = "grupe_promjena";
            this.dgvGrupe.SQLWriteObjectData = "grupe";
            this.dgvGrupe.SQLWriteObjectLength = "broj_grupa";
            this.dgvGrupe.TablicaOsnovna = "obrade";
            this.dgvGrupe.TablicaOsnovnaKolonaID = "obrada_id";
            this.dgvGrupe.TablicaPripadnosti = "pripadnost_obrada";
            this.dgvGrupe.TablicaVezna = "grupe_obrada";
            this.dgvGrupe.TablicaVeznaKolonaID = "grupa_obr_id";
            this.dgvGrupe.TablicaVeznaKolonaNaziv = "naziv_gob";
            // 
            // tbNazivStvarni
            // 
            this.tbNazivStvarni.AccessibleDescription = null;
            this.tbNazivStvarni.AccessibleName = null;
            resources.ApplyResources(this.tbNazivStvarni, "tbNazivStvarni");
            this.tbNazivStvarni.BackgroundImage = null;
            this.error.SetError(this.tbNazivStvarni, resources.GetString("tbNazivStvarni.Error"));
            this.tbNazivStvarni.Font = null;
            this.error.SetIconAlignment(this.tbNazivStvarni, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbNazivStvarni.IconAlignment"))));
            this.error.SetIconPadding(this.tbNazivStvarni, ((int)(resources.GetObject("tbNazivStvarni.IconPadding"))));
            this.tbNazivStvarni.Name = "tbNazivStvarni";
            this.dbExtender.SetDbType(this.tbNazivStvarni, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbNazivStvarni, "stvarni_naziv_obrade");
            this.dbExtender.SetWriteObject(this.tbNazivStvarni, "stvarni_naziv");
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
            // tbCijena
            // 
            this.tbCijena.AccessibleDescription = null;
            this.tbCijena.AccessibleName = null;
            resources.ApplyResources(this.tbCijena, "tbCijena");
            this.tbCijena.BackgroundImage = null;
            this.tbCijena.DecimalPlaces = 2;
            this.error.SetError(this.tbCijena, resources.GetString("tbCijena.Error"));
            this.tbCijena.FocusedColor = System.Drawing.Color.Yellow;
            this.tbCijena.Font = null;
            this.error.SetIconAlignment(this.tbCijena, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbCijena.IconAlignment"))));
            this.error.SetIconPadding(this.tbCijena, ((int)(resources.GetObject("tbCijena.IconPadding"))));
            this.tbCijena.Name = "tbCijena";
            this.tbCijena.NormalColor = System.Drawing.SystemColors.Window;
            this.tbCijena.NumberType = ELVIVEX.NumberType.Money;
            this.tbCijena.SQLDbType = NpgsqlTypes.NpgsqlDbType.Numeric;
            this.tbCijena.SQLReadObject = "cijena_sata_obr";
            this.tbCijena.SQLWriteObject = "cijena";
            this.tbCijena.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateCijenu);
            // 
            // lblSatnica
            // 
            this.lblSatnica.AccessibleDescription = null;
            this.lblSatnica.AccessibleName = null;
            resources.ApplyResources(this.lblSatnica, "lblSatnica");
            this.error.SetError(this.lblSatnica, resources.GetString("lblSatnica.Error"));
            this.lblSatnica.Font = null;
            this.error.SetIconAlignment(this.lblSatnica, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSatnica.IconAlignment"))));
            this.error.SetIconPadding(this.lblSatnica, ((int)(resources.GetObject("lblSatnica.IconPadding"))));
            this.lblSatnica.Name = "lblSatnica";
            // 
            // gbTO
            // 
            this.gbTO.AccessibleDescription = null;
            this.gbTO.AccessibleName = null;
            resources.ApplyResources(this.gbTO, "gbTO");
            this.gbTO.BackgroundImage = null;
            this.gbTO.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbTO.Controls.Add(this.rbVan);
            this.gbTO.Controls.Add(this.rbInt);
            this.gbTO.DefaultColor = System.Drawing.SystemColors.Control;
            this.error.SetError(this.gbTO, resources.GetString("gbTO.Error"));
            this.gbTO.Font = null;
            this.error.SetIconAlignment(this.gbTO, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbTO.IconAlignment"))));
            this.error.SetIconPadding(this.gbTO, ((int)(resources.GetObject("gbTO.IconPadding"))));
            this.gbTO.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbTO.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbTO.Name = "gbTO";
            this.gbTO.TabStop = false;
            // 
            // rbVan
            // 
            this.rbVan.AccessibleDescription = null;
            this.rbVan.AccessibleName = null;
            resources.ApplyResources(this.rbVan, "rbVan");
            this.rbVan.BackColor = System.Drawing.Color.Transparent;
            this.rbVan.BackgroundImage = null;
            this.rbVan.CheckedTS = false;
            this.error.SetError(this.rbVan, resources.GetString("rbVan.Error"));
            this.rbVan.Font = null;
            this.error.SetIconAlignment(this.rbVan, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbVan.IconAlignment"))));
            this.error.SetIconPadding(this.rbVan, ((int)(resources.GetObject("rbVan.IconPadding"))));
            this.rbVan.Name = "rbVan";
            this.rbVan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.rbVan.SQLReadObject = "vanjska_obrada";
            this.rbVan.SQLWriteObject = "vanjska";
            this.rbVan.TabStop = true;
            this.rbVan.UseVisualStyleBackColor = false;
            // 
            // rbInt
            // 
            this.rbInt.AccessibleDescription = null;
            this.rbInt.AccessibleName = null;
            resources.ApplyResources(this.rbInt, "rbInt");
            this.rbInt.BackColor = System.Drawing.Color.Transparent;
            this.rbInt.BackgroundImage = null;
            this.rbInt.Checked = true;
            this.rbInt.CheckedTS = true;
            this.error.SetError(this.rbInt, resources.GetString("rbInt.Error"));
            this.rbInt.Font = null;
            this.error.SetIconAlignment(this.rbInt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbInt.IconAlignment"))));
            this.error.SetIconPadding(this.rbInt, ((int)(resources.GetObject("rbInt.IconPadding"))));
            this.rbInt.Name = "rbInt";
            this.rbInt.TabStop = true;
            this.rbInt.UseVisualStyleBackColor = false;
            this.rbInt.CheckedChanged += new System.EventHandler(this.rbInt_CheckedChanged);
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
            this.dbExtender.SetReadObject(this.tbNaziv, "naziv_obr");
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
            // msObrada
            // 
            this.msObrada.AccessibleDescription = null;
            this.msObrada.AccessibleName = null;
            resources.ApplyResources(this.msObrada, "msObrada");
            this.msObrada.BackgroundImage = null;
            this.error.SetError(this.msObrada, resources.GetString("msObrada.Error"));
            this.msObrada.Font = null;
            this.error.SetIconAlignment(this.msObrada, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("msObrada.IconAlignment"))));
            this.error.SetIconPadding(this.msObrada, ((int)(resources.GetObject("msObrada.IconPadding"))));
            this.msObrada.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obradaToolStripMenuItem});
            this.msObrada.Name = "msObrada";
            // 
            // obradaToolStripMenuItem
            // 
            this.obradaToolStripMenuItem.AccessibleDescription = null;
            this.obradaToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.obradaToolStripMenuItem, "obradaToolStripMenuItem");
            this.obradaToolStripMenuItem.BackgroundImage = null;
            this.obradaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spremiVrijednostiToolStripMenuItem});
            this.obradaToolStripMenuItem.Name = "obradaToolStripMenuItem";
            this.obradaToolStripMenuItem.ShortcutKeyDisplayString = null;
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
            // frmObrade
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.msObrada);
            this.Font = null;
            this.MainMenuStrip = this.msObrada;
            this.MultiFormControl = this.tcObr;
            this.MultiFormName = "obrade_sfi";
            this.Name = "frmObrade";
            this.SystemIcon = "add_obrada_ico";
            this.Controls.SetChildIndex(this.msObrada, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.tcObr.ResumeLayout(false);
            this.tpObrOP.ResumeLayout(false);
            this.tpObrOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTO)).EndInit();
            this.gbTO.ResumeLayout(false);
            this.gbTO.PerformLayout();
            this.msObrada.ResumeLayout(false);
            this.msObrada.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TabPage tpObrOP;
        internal System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.Label label1;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbCijena;
        private System.Windows.Forms.Label lblSatnica;
        private ELVIVEX.Kontrole.elvivexGroupBox gbTO;
        private System.Windows.Forms.ToolStripMenuItem obradaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        internal System.Windows.Forms.TabControl tcObr;
        internal System.Windows.Forms.MenuStrip msObrada;
        internal ELVIVEX.Kontrole.elvivexRadioButton rbInt;
        internal ELVIVEX.Kontrole.elvivexRadioButton rbVan;
        internal System.Windows.Forms.TextBox tbNazivStvarni;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnIzbGrp;
        private System.Windows.Forms.Button btnDodGrp;
        internal ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable dgvGrupe;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbMinimalnaCijena;
        private System.Windows.Forms.Label lblPocetna;
        internal ELVIVEX.Kontrole.LastChange lastChange;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        private System.Windows.Forms.Label label4;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbDodGrp;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbJM;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAktivna;
    }
}
