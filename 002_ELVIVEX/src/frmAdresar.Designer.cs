namespace ELVIVEX
{
    partial class frmAdresar
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Button btnDodGrp;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TabPage tpAdrOP;
        internal System.Windows.Forms.TabPage tpAdrDP;
        internal Kontrole.elvivexTextBox tbNaziv;
        internal Kontrole.elvivexTextBox tbKontakt;
        internal Kontrole.elvivexTextBox tbAdresa;
        internal Kontrole.elvivexTextBox tbMatBr;
        internal Kontrole.elvivexPictureBox pbIkona;
        internal Kontrole.elvivexTextBox tbTelefon;
        internal Kontrole.elvivexTextBox tbFax;
        internal Kontrole.elvivexTextBox tbWebAdr;
        internal Kontrole.elvivexTextBox tbEmail;
        internal Kontrole.elvivexDataGridViewLinkedTable dgvGrupe;
        internal Kontrole.elvivexTextBox tbOpis;
        internal Kontrole.elvivexTextBox tbOznaka;
        private System.Windows.Forms.Button btnIzbGrp;
        private System.Windows.Forms.ToolStripMenuItem opcijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adresarToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        internal System.Windows.Forms.TabControl tcAdr;
        internal System.Windows.Forms.MenuStrip msAdresar;
        internal Kontrole.elvivexTextBox tbNazivStv;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal Kontrole.LastChange lastChange;
        private Kontrole.elvivexButton btnSave;
        internal Kontrole.elvivexAutoCompleteTextBox tbLokacija;
        internal Kontrole.elvivexAutoCompleteTextBox tbDodGrp;
        internal Kontrole.elvivexCheckBox cbKupac;
        internal Kontrole.elvivexCheckBox cbLokalna;
        internal Kontrole.elvivexCheckBox cbDobavljac;
        internal Kontrole.elvivexCheckBox cbAktivan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewTextBoxColumn idgrupaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazivgrupeDataGridViewTextBoxColumn;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdresar));
            this.tcAdr = new System.Windows.Forms.TabControl();
            this.tpAdrOP = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new Kontrole.elvivexButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tbOznaka = new Kontrole.elvivexTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbFax = new Kontrole.elvivexTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbWebAdr = new Kontrole.elvivexTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTelefon = new Kontrole.elvivexTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbEmail = new Kontrole.elvivexTextBox();
            this.tbKontakt = new Kontrole.elvivexTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbIkona = new Kontrole.elvivexPictureBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNazivStv = new Kontrole.elvivexTextBox();
            this.tbNaziv = new Kontrole.elvivexTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMatBr = new Kontrole.elvivexTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdresa = new Kontrole.elvivexTextBox();
            this.tpAdrDP = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.cbAktivan = new Kontrole.elvivexCheckBox();
            this.cbKupac = new Kontrole.elvivexCheckBox();
            this.cbLokalna = new Kontrole.elvivexCheckBox();
            this.cbDobavljac = new Kontrole.elvivexCheckBox();
            this.tbDodGrp = new Kontrole.elvivexAutoCompleteTextBox();
            this.tbLokacija = new Kontrole.elvivexAutoCompleteTextBox();
            this.lastChange = new Kontrole.LastChange();
            this.btnIzbGrp = new System.Windows.Forms.Button();
            this.btnDodGrp = new System.Windows.Forms.Button();
            this.tbOpis = new Kontrole.elvivexTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvGrupe = new Kontrole.elvivexDataGridViewLinkedTable();
            this.opcijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msAdresar = new System.Windows.Forms.MenuStrip();
            this.adresarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idgrupaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazivgrupeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.tcAdr.SuspendLayout();
            this.tpAdrOP.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIkona)).BeginInit();
            this.panel2.SuspendLayout();
            this.tpAdrDP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLokacija)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).BeginInit();
            this.msAdresar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tcAdr);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_adresar";
            this.dbObject.MainTable = "adresar";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_adresar";
            this.dbObject.ReadCommand = "public.dohvati_info_adresar(@id)";
            this.dbObject.RealTableName = "public.adresar";
            this.dbObject.WriteCommand = resources.GetString("dbObject.WriteCommand");
            // 
            // tcAdr
            // 
            this.tcAdr.Controls.Add(this.tpAdrOP);
            this.tcAdr.Controls.Add(this.tpAdrDP);
            resources.ApplyResources(this.tcAdr, "tcAdr");
            this.tcAdr.Name = "tcAdr";
            this.tcAdr.SelectedIndex = 0;
            // 
            // tpAdrOP
            // 
            this.tpAdrOP.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tpAdrOP, "tpAdrOP");
            this.tpAdrOP.Name = "tpAdrOP";
            this.tpAdrOP.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.tbOznaka);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.tbFax);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.tbWebAdr);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbOznaka
            // 
            this.tbOznaka.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbOznaka, "tbOznaka");
            this.tbOznaka.Name = "tbOznaka";
            this.tbOznaka.NormalColor = System.Drawing.SystemColors.Window;
            this.tbOznaka.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbOznaka.SQLReadObject = "oznaka_adr";
            this.tbOznaka.SQLWriteObject = "oznaka";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbFax
            // 
            this.tbFax.AcceptsReturn = true;
            resources.ApplyResources(this.tbFax, "tbFax");
            this.tbFax.FocusedColor = System.Drawing.Color.Yellow;
            this.tbFax.Name = "tbFax";
            this.tbFax.NormalColor = System.Drawing.SystemColors.Window;
            this.tbFax.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbFax.SQLReadObject = "fax_adr";
            this.tbFax.SQLWriteObject = "fax";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tbWebAdr
            // 
            this.tbWebAdr.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbWebAdr, "tbWebAdr");
            this.tbWebAdr.Name = "tbWebAdr";
            this.tbWebAdr.NormalColor = System.Drawing.SystemColors.Window;
            this.tbWebAdr.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbWebAdr.SQLReadObject = "web_adr";
            this.tbWebAdr.SQLWriteObject = "web";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.tbTelefon);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.tbEmail);
            this.panel3.Controls.Add(this.tbKontakt);
            this.panel3.Controls.Add(this.label4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbTelefon
            // 
            this.tbTelefon.AcceptsReturn = true;
            resources.ApplyResources(this.tbTelefon, "tbTelefon");
            this.tbTelefon.FocusedColor = System.Drawing.Color.Yellow;
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.NormalColor = System.Drawing.SystemColors.Window;
            this.tbTelefon.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbTelefon.SQLReadObject = "telefoni_adr";
            this.tbTelefon.SQLWriteObject = "telefoni";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbEmail
            // 
            resources.ApplyResources(this.tbEmail, "tbEmail");
            this.tbEmail.FocusedColor = System.Drawing.Color.Yellow;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.NormalColor = System.Drawing.SystemColors.Window;
            this.tbEmail.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbEmail.SQLReadObject = "email_adr";
            this.tbEmail.SQLWriteObject = "email";
            // 
            // tbKontakt
            // 
            resources.ApplyResources(this.tbKontakt, "tbKontakt");
            this.tbKontakt.FocusedColor = System.Drawing.Color.Yellow;
            this.tbKontakt.Name = "tbKontakt";
            this.tbKontakt.NormalColor = System.Drawing.SystemColors.Window;
            this.tbKontakt.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbKontakt.SQLReadObject = "kontakt_adr";
            this.tbKontakt.SQLWriteObject = "kontakt";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbIkona);
            this.panel1.Controls.Add(this.btnLogo);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pbIkona
            // 
            resources.ApplyResources(this.pbIkona, "pbIkona");
            this.pbIkona.Name = "pbIkona";
            this.pbIkona.SQLDbType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.pbIkona.SQLReadObject = "ikona_adr";
            this.pbIkona.SQLWriteObject = "ikona";
            this.pbIkona.TabStop = false;
            // 
            // btnLogo
            // 
            resources.ApplyResources(this.btnLogo, "btnLogo");
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.TabStop = false;
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tbNazivStv);
            this.panel2.Controls.Add(this.tbNaziv);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbMatBr);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbAdresa);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbNazivStv
            // 
            resources.ApplyResources(this.tbNazivStv, "tbNazivStv");
            this.tbNazivStv.FocusedColor = System.Drawing.Color.Yellow;
            this.tbNazivStv.Name = "tbNazivStv";
            this.tbNazivStv.NormalColor = System.Drawing.SystemColors.Window;
            this.tbNazivStv.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbNazivStv.SQLReadObject = "stvarni_naziv_adresara";
            this.tbNazivStv.SQLWriteObject = "_stvarni_naziv";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.FocusedColor = System.Drawing.Color.Yellow;
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.NormalColor = System.Drawing.SystemColors.Window;
            this.tbNaziv.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbNaziv.SQLReadObject = "naziv_adr";
            this.tbNaziv.SQLWriteObject = "naziv";
            this.tbNaziv.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateNaziv);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbMatBr
            // 
            this.tbMatBr.FocusedColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.tbMatBr, "tbMatBr");
            this.tbMatBr.Name = "tbMatBr";
            this.tbMatBr.NormalColor = System.Drawing.SystemColors.Window;
            this.tbMatBr.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbMatBr.SQLReadObject = "mat_broj_adr";
            this.tbMatBr.SQLWriteObject = "matbroj";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbAdresa
            // 
            this.tbAdresa.AcceptsReturn = true;
            resources.ApplyResources(this.tbAdresa, "tbAdresa");
            this.tbAdresa.FocusedColor = System.Drawing.Color.Yellow;
            this.tbAdresa.Name = "tbAdresa";
            this.tbAdresa.NormalColor = System.Drawing.SystemColors.Window;
            this.tbAdresa.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbAdresa.SQLReadObject = "adresa_adr";
            this.tbAdresa.SQLWriteObject = "adresa";
            // 
            // tpAdrDP
            // 
            this.tpAdrDP.Controls.Add(this.label10);
            this.tpAdrDP.Controls.Add(this.cbAktivan);
            this.tpAdrDP.Controls.Add(this.cbKupac);
            this.tpAdrDP.Controls.Add(this.cbLokalna);
            this.tpAdrDP.Controls.Add(this.cbDobavljac);
            this.tpAdrDP.Controls.Add(this.tbDodGrp);
            this.tpAdrDP.Controls.Add(this.tbLokacija);
            this.tpAdrDP.Controls.Add(this.lastChange);
            this.tpAdrDP.Controls.Add(this.btnIzbGrp);
            this.tpAdrDP.Controls.Add(this.btnDodGrp);
            this.tpAdrDP.Controls.Add(this.tbOpis);
            this.tpAdrDP.Controls.Add(this.label12);
            this.tpAdrDP.Controls.Add(this.label11);
            this.tpAdrDP.Controls.Add(this.dgvGrupe);
            resources.ApplyResources(this.tpAdrDP, "tpAdrDP");
            this.tpAdrDP.Name = "tpAdrDP";
            this.tpAdrDP.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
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
            // cbKupac
            // 
            resources.ApplyResources(this.cbKupac, "cbKupac");
            this.cbKupac.Checked = true;
            this.cbKupac.CheckedTS = true;
            this.cbKupac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKupac.Name = "cbKupac";
            this.cbKupac.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbKupac.SQLReadObject = "kupac_adr";
            this.cbKupac.SQLWriteObject = "kupac";
            this.cbKupac.UseVisualStyleBackColor = true;
            // 
            // cbLokalna
            // 
            resources.ApplyResources(this.cbLokalna, "cbLokalna");
            this.cbLokalna.CheckedTS = false;
            this.cbLokalna.Name = "cbLokalna";
            this.cbLokalna.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbLokalna.SQLReadObject = "lokalno_adr";
            this.cbLokalna.SQLWriteObject = "lokalno";
            this.cbLokalna.UseVisualStyleBackColor = true;
            // 
            // cbDobavljac
            // 
            resources.ApplyResources(this.cbDobavljac, "cbDobavljac");
            this.cbDobavljac.Checked = true;
            this.cbDobavljac.CheckedTS = true;
            this.cbDobavljac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDobavljac.Name = "cbDobavljac";
            this.cbDobavljac.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbDobavljac.SQLReadObject = "dobavljac_adr";
            this.cbDobavljac.SQLWriteObject = "dobavljac";
            this.cbDobavljac.UseVisualStyleBackColor = true;
            // 
            // tbDodGrp
            // 
            resources.ApplyResources(this.tbDodGrp, "tbDodGrp");
            this.tbDodGrp.bazaId = null;
            this.tbDodGrp.bazaKolona = null;
            this.tbDodGrp.bazaOpis = null;
            this.tbDodGrp.bazaShema = null;
            this.tbDodGrp.bazaTipPodatka = "grupa_adresara";
            this.tbDodGrp.bazaUvjet = null;
            this.tbDodGrp.Name = "tbDodGrp";
            // 
            // tbLokacija
            // 
            resources.ApplyResources(this.tbLokacija, "tbLokacija");
            this.tbLokacija.bazaId = null;
            this.tbLokacija.bazaKolona = null;
            this.tbLokacija.bazaOpis = null;
            this.tbLokacija.bazaShema = null;
            this.tbLokacija.bazaTipPodatka = "lokacija";
            this.tbLokacija.bazaUvjet = null;
            this.tbLokacija.Name = "tbLokacija";
            this.tbLokacija.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbLokacija.SQLReadObject = "id_lokacija";
            this.tbLokacija.SQLWriteObject = "idlok";
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // btnIzbGrp
            // 
            resources.ApplyResources(this.btnIzbGrp, "btnIzbGrp");
            this.btnIzbGrp.Name = "btnIzbGrp";
            this.btnIzbGrp.UseVisualStyleBackColor = true;
            // 
            // btnDodGrp
            // 
            resources.ApplyResources(this.btnDodGrp, "btnDodGrp");
            this.btnDodGrp.Name = "btnDodGrp";
            this.btnDodGrp.UseVisualStyleBackColor = true;
            // 
            // tbOpis
            // 
            this.tbOpis.AcceptsReturn = true;
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.tbOpis.FocusedColor = System.Drawing.Color.Yellow;
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.NormalColor = System.Drawing.SystemColors.Window;
            this.tbOpis.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbOpis.SQLReadObject = "opis_adr";
            this.tbOpis.SQLWriteObject = "opis";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // dgvGrupe
            // 
            this.dgvGrupe.AddToGroup = this.btnDodGrp;
            this.dgvGrupe.AllowUserToAddRows = false;
            this.dgvGrupe.AllowUserToDeleteRows = false;
            this.dgvGrupe.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvGrupe, "dgvGrupe");
            this.dgvGrupe.AutoGenerateColumns = false;
            this.dgvGrupe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrupe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idgrupaDataGridViewTextBoxColumn,
            this.nazivgrupeDataGridViewTextBoxColumn});
            this.dgvGrupe.GroupTextBox = this.tbDodGrp;
            this.dgvGrupe.MultiSelect = false;
            this.dgvGrupe.Name = "dgvGrupe";
            this.dgvGrupe.ReadOnly = true;
            this.dgvGrupe.RemoveFromGroup = this.btnIzbGrp;
            this.dgvGrupe.RowHeadersVisible = false;
            this.dgvGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrupe.SQLReadObject = "id_adresar";
            this.dgvGrupe.SQLWriteObjectChanged = "grupe_promjena";
            this.dgvGrupe.SQLWriteObjectData = "grupe";
            this.dgvGrupe.SQLWriteObjectLength = "broj_grupa";
            this.dgvGrupe.TablicaOsnovna = "adresar";
            this.dgvGrupe.TablicaOsnovnaKolonaID = "id_adresar";
            this.dgvGrupe.TablicaPripadnosti = "pripadnost_adresara";
            this.dgvGrupe.TablicaVezna = "grupe_adresara";
            this.dgvGrupe.TablicaVeznaKolonaID = "id_grupa_adr";
            this.dgvGrupe.TablicaVeznaKolonaNaziv = "naziv_gad";
            // 
            // opcijeToolStripMenuItem
            // 
            this.opcijeToolStripMenuItem.Name = "opcijeToolStripMenuItem";
            resources.ApplyResources(this.opcijeToolStripMenuItem, "opcijeToolStripMenuItem");
            // 
            // msAdresar
            // 
            resources.ApplyResources(this.msAdresar, "msAdresar");
            this.msAdresar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adresarToolStripMenuItem1});
            this.msAdresar.MdiWindowListItem = this.adresarToolStripMenuItem1;
            this.msAdresar.Name = "msAdresar";
            // 
            // adresarToolStripMenuItem1
            // 
            this.adresarToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spremiVrijednostiToolStripMenuItem});
            this.adresarToolStripMenuItem1.Name = "adresarToolStripMenuItem1";
            resources.ApplyResources(this.adresarToolStripMenuItem1, "adresarToolStripMenuItem1");
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // idgrupaDataGridViewTextBoxColumn
            // 
            this.idgrupaDataGridViewTextBoxColumn.DataPropertyName = "id_grupa";
            resources.ApplyResources(this.idgrupaDataGridViewTextBoxColumn, "idgrupaDataGridViewTextBoxColumn");
            this.idgrupaDataGridViewTextBoxColumn.Name = "idgrupaDataGridViewTextBoxColumn";
            this.idgrupaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazivgrupeDataGridViewTextBoxColumn
            // 
            this.nazivgrupeDataGridViewTextBoxColumn.DataPropertyName = "naziv_grupe";
            resources.ApplyResources(this.nazivgrupeDataGridViewTextBoxColumn, "nazivgrupeDataGridViewTextBoxColumn");
            this.nazivgrupeDataGridViewTextBoxColumn.Name = "nazivgrupeDataGridViewTextBoxColumn";
            this.nazivgrupeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // frmAdresar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msAdresar);
            this.MainMenuStrip = this.msAdresar;
            this.MultiFormControl = this.tcAdr;
            this.MultiFormName = "adresar_sfi";
            this.Name = "frmAdresar";
            this.SystemIcon = "add_adresar_ico";
            this.Controls.SetChildIndex(this.msAdresar, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.tcAdr.ResumeLayout(false);
            this.tpAdrOP.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIkona)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpAdrDP.ResumeLayout(false);
            this.tpAdrDP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLokacija)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).EndInit();
            this.msAdresar.ResumeLayout(false);
            this.msAdresar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
