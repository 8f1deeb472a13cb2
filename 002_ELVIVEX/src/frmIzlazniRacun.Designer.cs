namespace ELVIVEX {
     partial class frmIzlazniRacun {

          private System.ComponentModel.IContainer components = null;

          protected override void Dispose(bool disposing) {
               if (disposing && (components != null)) {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          #region Windows Form Designer generated code

          private void InitializeComponent() {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIzlazniRacun));
               this.msRN = new System.Windows.Forms.MenuStrip();
               this.noviRNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
               this.ispisRacunaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.ispisOtpremniceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.label7 = new System.Windows.Forms.Label();
               this.dgvStavke = new System.Windows.Forms.DataGridView();
               this.redni_br_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.id_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.sifra_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.naziv_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.kolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.stvarna_kolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.id_jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.jedinicna_cijena = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.iznos_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.porezna_stopa = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.tip_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.tbPorez = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.tbSveUkIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label16 = new System.Windows.Forms.Label();
               this.label17 = new System.Windows.Forms.Label();
               this.tbUkIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label23 = new System.Windows.Forms.Label();
               this.btnOpcije = new System.Windows.Forms.Button();
               this.cmsOpcije = new System.Windows.Forms.ContextMenuStrip(this.components);
               this.dodajNovuStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.addnewdetaildTSMI = new System.Windows.Forms.ToolStripMenuItem();
               this.editItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.obrisiOdabranuStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
               this.tbRabat = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label1 = new System.Windows.Forms.Label();
               this.tbRacun = new System.Windows.Forms.TextBox();
               this.label3 = new System.Windows.Forms.Label();
               this.label2 = new System.Windows.Forms.Label();
               this.dtpDatum = new ELVIVEX.Kontrole.elvivexDate();
               this.dtpNarudzba = new ELVIVEX.Kontrole.elvivexDate();
               this.label4 = new System.Windows.Forms.Label();
               this.label5 = new System.Windows.Forms.Label();
               this.tbNarudzba = new System.Windows.Forms.TextBox();
               this.tbOtpremnica = new System.Windows.Forms.TextBox();
               this.dtpDatumOtp = new ELVIVEX.Kontrole.elvivexDate();
               this.lblDatOtp = new System.Windows.Forms.Label();
               this.label6 = new System.Windows.Forms.Label();
               this.tbNazivStavke = new System.Windows.Forms.TextBox();
               this.cmsStavka = new System.Windows.Forms.ContextMenuStrip(this.components);
               this.label8 = new System.Windows.Forms.Label();
               this.tbKolicina = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label9 = new System.Windows.Forms.Label();
               this.tbMjera = new System.Windows.Forms.TextBox();
               this.label10 = new System.Windows.Forms.Label();
               this.tbCijena = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label11 = new System.Windows.Forms.Label();
               this.tbIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.btnSpremi = new System.Windows.Forms.Button();
               this.gbOtpremnica = new System.Windows.Forms.GroupBox();
               this.cbAutOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.lblOtpremnica = new System.Windows.Forms.Label();
               this.label12 = new System.Windows.Forms.Label();
               this.tbMatBroj = new System.Windows.Forms.TextBox();
               this.gbNarudzba = new System.Windows.Forms.GroupBox();
               this.label13 = new System.Windows.Forms.Label();
               this.tbSifraStavke = new System.Windows.Forms.TextBox();
               this.cmsOznaka = new System.Windows.Forms.ContextMenuStrip(this.components);
               this.panel1 = new System.Windows.Forms.Panel();
               this.gbTip = new System.Windows.Forms.GroupBox();
               this.rbStorno = new System.Windows.Forms.RadioButton();
               this.rbPredracun = new System.Windows.Forms.RadioButton();
               this.rbRacun = new System.Windows.Forms.RadioButton();
               this.tbSlanjeIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
               this.label14 = new System.Windows.Forms.Label();
               this.cbPrintRacOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.cbPrintOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.cbPrintRac = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.tbKupac = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
               this.cbRacun = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.cbNarudzba = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.cbKoristiOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
               this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
               this.lastChange = new ELVIVEX.Kontrole.LastChange();
               this.msRN.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).BeginInit();
               this.cmsOpcije.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.dtpNarudzba)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.dtpDatumOtp)).BeginInit();
               this.gbOtpremnica.SuspendLayout();
               this.gbNarudzba.SuspendLayout();
               this.panel1.SuspendLayout();
               this.gbTip.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.tbKupac)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
               this.SuspendLayout();
               // 
               // msRN
               // 
               this.msRN.AccessibleDescription = null;
               this.msRN.AccessibleName = null;
               resources.ApplyResources(this.msRN, "msRN");
               this.msRN.BackgroundImage = null;
               this.msRN.Font = null;
               this.msRN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
               this.noviRNToolStripMenuItem});
               this.msRN.Name = "msRN";
               // 
               // noviRNToolStripMenuItem
               // 
               this.noviRNToolStripMenuItem.AccessibleDescription = null;
               this.noviRNToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.noviRNToolStripMenuItem, "noviRNToolStripMenuItem");
               this.noviRNToolStripMenuItem.BackgroundImage = null;
               this.noviRNToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
               this.saveToolStripMenuItem,
               this.zatvoriToolStripMenuItem,
               this.toolStripMenuItem1,
               this.ispisRacunaToolStripMenuItem,
               this.ispisOtpremniceToolStripMenuItem});
               this.noviRNToolStripMenuItem.Name = "noviRNToolStripMenuItem";
               this.noviRNToolStripMenuItem.ShortcutKeyDisplayString = null;
               // 
               // saveToolStripMenuItem
               // 
               this.saveToolStripMenuItem.AccessibleDescription = null;
               this.saveToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
               this.saveToolStripMenuItem.BackgroundImage = null;
               this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
               this.saveToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
               // 
               // zatvoriToolStripMenuItem
               // 
               this.zatvoriToolStripMenuItem.AccessibleDescription = null;
               this.zatvoriToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.zatvoriToolStripMenuItem, "zatvoriToolStripMenuItem");
               this.zatvoriToolStripMenuItem.BackgroundImage = null;
               this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
               this.zatvoriToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
               // 
               // toolStripMenuItem1
               // 
               this.toolStripMenuItem1.AccessibleDescription = null;
               this.toolStripMenuItem1.AccessibleName = null;
               resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
               this.toolStripMenuItem1.Name = "toolStripMenuItem1";
               // 
               // ispisRacunaToolStripMenuItem
               // 
               this.ispisRacunaToolStripMenuItem.AccessibleDescription = null;
               this.ispisRacunaToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.ispisRacunaToolStripMenuItem, "ispisRacunaToolStripMenuItem");
               this.ispisRacunaToolStripMenuItem.BackgroundImage = null;
               this.ispisRacunaToolStripMenuItem.Name = "ispisRacunaToolStripMenuItem";
               this.ispisRacunaToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.ispisRacunaToolStripMenuItem.Click += new System.EventHandler(this.ispisRacunaToolStripMenuItem_Click);
               // 
               // ispisOtpremniceToolStripMenuItem
               // 
               this.ispisOtpremniceToolStripMenuItem.AccessibleDescription = null;
               this.ispisOtpremniceToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.ispisOtpremniceToolStripMenuItem, "ispisOtpremniceToolStripMenuItem");
               this.ispisOtpremniceToolStripMenuItem.BackgroundImage = null;
               this.ispisOtpremniceToolStripMenuItem.Name = "ispisOtpremniceToolStripMenuItem";
               this.ispisOtpremniceToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.ispisOtpremniceToolStripMenuItem.Click += new System.EventHandler(this.ispisOtpremniceToolStripMenuItem_Click);
               // 
               // label7
               // 
               this.label7.AccessibleDescription = null;
               this.label7.AccessibleName = null;
               resources.ApplyResources(this.label7, "label7");
               this.label7.Font = null;
               this.label7.Name = "label7";
               // 
               // dgvStavke
               // 
               this.dgvStavke.AccessibleDescription = null;
               this.dgvStavke.AccessibleName = null;
               this.dgvStavke.AllowUserToAddRows = false;
               this.dgvStavke.AllowUserToDeleteRows = false;
               this.dgvStavke.AllowUserToOrderColumns = true;
               this.dgvStavke.AllowUserToResizeRows = false;
               resources.ApplyResources(this.dgvStavke, "dgvStavke");
               this.dgvStavke.BackgroundImage = null;
               this.dgvStavke.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
               this.dgvStavke.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
               this.redni_br_stavke,
               this.id_stavke,
               this.sifra_stavke,
               this.naziv_stavke,
               this.kolicina,
               this.stvarna_kolicina,
               this.id_jm,
               this.jedinicna_cijena,
               this.iznos_stavke,
               this.porezna_stopa,
               this.tip_stavke});
               this.dgvStavke.Font = null;
               this.dgvStavke.MultiSelect = false;
               this.dgvStavke.Name = "dgvStavke";
               this.dgvStavke.ReadOnly = true;
               this.dgvStavke.RowHeadersVisible = false;
               this.dgvStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
               this.dgvStavke.SelectionChanged += new System.EventHandler(this.dgvStavke_SelectionChanged);
               // 
               // redni_br_stavke
               // 
               this.redni_br_stavke.DataPropertyName = "redni_broj_stavke";
               this.redni_br_stavke.FillWeight = 25F;
               resources.ApplyResources(this.redni_br_stavke, "redni_br_stavke");
               this.redni_br_stavke.Name = "redni_br_stavke";
               this.redni_br_stavke.ReadOnly = true;
               // 
               // id_stavke
               // 
               this.id_stavke.DataPropertyName = "id_stavke";
               resources.ApplyResources(this.id_stavke, "id_stavke");
               this.id_stavke.Name = "id_stavke";
               this.id_stavke.ReadOnly = true;
               // 
               // sifra_stavke
               // 
               this.sifra_stavke.DataPropertyName = "sifra_stavke";
               resources.ApplyResources(this.sifra_stavke, "sifra_stavke");
               this.sifra_stavke.Name = "sifra_stavke";
               this.sifra_stavke.ReadOnly = true;
               // 
               // naziv_stavke
               // 
               this.naziv_stavke.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
               this.naziv_stavke.DataPropertyName = "naziv_stavke";
               this.naziv_stavke.FillWeight = 79.93317F;
               resources.ApplyResources(this.naziv_stavke, "naziv_stavke");
               this.naziv_stavke.Name = "naziv_stavke";
               this.naziv_stavke.ReadOnly = true;
               // 
               // kolicina
               // 
               this.kolicina.DataPropertyName = "kolicina";
               this.kolicina.FillWeight = 38.71611F;
               resources.ApplyResources(this.kolicina, "kolicina");
               this.kolicina.Name = "kolicina";
               this.kolicina.ReadOnly = true;
               // 
               // stvarna_kolicina
               // 
               this.stvarna_kolicina.DataPropertyName = "kolicina_stavke";
               resources.ApplyResources(this.stvarna_kolicina, "stvarna_kolicina");
               this.stvarna_kolicina.Name = "stvarna_kolicina";
               this.stvarna_kolicina.ReadOnly = true;
               // 
               // id_jm
               // 
               this.id_jm.DataPropertyName = "id_jm";
               resources.ApplyResources(this.id_jm, "id_jm");
               this.id_jm.Name = "id_jm";
               this.id_jm.ReadOnly = true;
               // 
               // jedinicna_cijena
               // 
               this.jedinicna_cijena.DataPropertyName = "jedinicna_cijena_def";
               this.jedinicna_cijena.FillWeight = 40F;
               resources.ApplyResources(this.jedinicna_cijena, "jedinicna_cijena");
               this.jedinicna_cijena.Name = "jedinicna_cijena";
               this.jedinicna_cijena.ReadOnly = true;
               // 
               // iznos_stavke
               // 
               this.iznos_stavke.DataPropertyName = "iznos_stavke_def";
               this.iznos_stavke.FillWeight = 40F;
               resources.ApplyResources(this.iznos_stavke, "iznos_stavke");
               this.iznos_stavke.Name = "iznos_stavke";
               this.iznos_stavke.ReadOnly = true;
               // 
               // porezna_stopa
               // 
               this.porezna_stopa.DataPropertyName = "porezna_stopa";
               resources.ApplyResources(this.porezna_stopa, "porezna_stopa");
               this.porezna_stopa.Name = "porezna_stopa";
               this.porezna_stopa.ReadOnly = true;
               // 
               // tip_stavke
               // 
               this.tip_stavke.DataPropertyName = "tip_stavke";
               resources.ApplyResources(this.tip_stavke, "tip_stavke");
               this.tip_stavke.Name = "tip_stavke";
               this.tip_stavke.ReadOnly = true;
               // 
               // tbPorez
               // 
               this.tbPorez.AccessibleDescription = null;
               this.tbPorez.AccessibleName = null;
               resources.ApplyResources(this.tbPorez, "tbPorez");
               this.tbPorez.BackgroundImage = null;
               this.tbPorez.DecimalPlaces = 2;
               this.tbPorez.FocusedColor = System.Drawing.Color.Yellow;
               this.tbPorez.Font = null;
               this.tbPorez.Name = "tbPorez";
               this.tbPorez.NormalColor = System.Drawing.SystemColors.Window;
               this.tbPorez.NumberType = NumberType.Money;
               this.tbPorez.TextChanged += new System.EventHandler(this.tbPorez_TextChanged);
               // 
               // tbSveUkIznos
               // 
               this.tbSveUkIznos.AccessibleDescription = null;
               this.tbSveUkIznos.AccessibleName = null;
               resources.ApplyResources(this.tbSveUkIznos, "tbSveUkIznos");
               this.tbSveUkIznos.BackgroundImage = null;
               this.tbSveUkIznos.DecimalPlaces = 2;
               this.tbSveUkIznos.FocusedColor = System.Drawing.Color.Yellow;
               this.tbSveUkIznos.Font = null;
               this.tbSveUkIznos.Name = "tbSveUkIznos";
               this.tbSveUkIznos.NormalColor = System.Drawing.SystemColors.Window;
               this.tbSveUkIznos.NumberType = NumberType.Money;
               this.tbSveUkIznos.ReadOnly = true;
               // 
               // label16
               // 
               this.label16.AccessibleDescription = null;
               this.label16.AccessibleName = null;
               resources.ApplyResources(this.label16, "label16");
               this.label16.Font = null;
               this.label16.Name = "label16";
               // 
               // label17
               // 
               this.label17.AccessibleDescription = null;
               this.label17.AccessibleName = null;
               resources.ApplyResources(this.label17, "label17");
               this.label17.Font = null;
               this.label17.Name = "label17";
               // 
               // tbUkIznos
               // 
               this.tbUkIznos.AccessibleDescription = null;
               this.tbUkIznos.AccessibleName = null;
               resources.ApplyResources(this.tbUkIznos, "tbUkIznos");
               this.tbUkIznos.BackgroundImage = null;
               this.tbUkIznos.DecimalPlaces = 2;
               this.tbUkIznos.FocusedColor = System.Drawing.Color.Yellow;
               this.tbUkIznos.Font = null;
               this.tbUkIznos.Name = "tbUkIznos";
               this.tbUkIznos.NormalColor = System.Drawing.SystemColors.Window;
               this.tbUkIznos.NumberType = NumberType.Money;
               this.tbUkIznos.ReadOnly = true;
               // 
               // label23
               // 
               this.label23.AccessibleDescription = null;
               this.label23.AccessibleName = null;
               resources.ApplyResources(this.label23, "label23");
               this.label23.Font = null;
               this.label23.Name = "label23";
               // 
               // btnOpcije
               // 
               this.btnOpcije.AccessibleDescription = null;
               this.btnOpcije.AccessibleName = null;
               resources.ApplyResources(this.btnOpcije, "btnOpcije");
               this.btnOpcije.BackgroundImage = null;
               this.btnOpcije.Font = null;
               this.btnOpcije.Name = "btnOpcije";
               this.btnOpcije.UseVisualStyleBackColor = true;
               this.btnOpcije.Click += new System.EventHandler(this.btnOpcije_Click);
               // 
               // cmsOpcije
               // 
               this.cmsOpcije.AccessibleDescription = null;
               this.cmsOpcije.AccessibleName = null;
               resources.ApplyResources(this.cmsOpcije, "cmsOpcije");
               this.cmsOpcije.BackgroundImage = null;
               this.cmsOpcije.Font = null;
               this.cmsOpcije.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
               this.dodajNovuStavkuToolStripMenuItem,
               this.addnewdetaildTSMI,
               this.editItemToolStripMenuItem,
               this.obrisiOdabranuStavkuToolStripMenuItem});
               this.cmsOpcije.Name = "cmsOpcije";
               // 
               // dodajNovuStavkuToolStripMenuItem
               // 
               this.dodajNovuStavkuToolStripMenuItem.AccessibleDescription = null;
               this.dodajNovuStavkuToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.dodajNovuStavkuToolStripMenuItem, "dodajNovuStavkuToolStripMenuItem");
               this.dodajNovuStavkuToolStripMenuItem.BackgroundImage = null;
               this.dodajNovuStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.plus2;
               this.dodajNovuStavkuToolStripMenuItem.Name = "dodajNovuStavkuToolStripMenuItem";
               this.dodajNovuStavkuToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.dodajNovuStavkuToolStripMenuItem.Click += new System.EventHandler(this.dodajNovuStavkuToolStripMenuItem_Click);
               // 
               // addnewdetaildTSMI
               // 
               this.addnewdetaildTSMI.AccessibleDescription = null;
               this.addnewdetaildTSMI.AccessibleName = null;
               resources.ApplyResources(this.addnewdetaildTSMI, "addnewdetaildTSMI");
               this.addnewdetaildTSMI.BackgroundImage = null;
               this.addnewdetaildTSMI.Image = global::ELVIVEX.Properties.Resources.plus2;
               this.addnewdetaildTSMI.Name = "addnewdetaildTSMI";
               this.addnewdetaildTSMI.ShortcutKeyDisplayString = null;
               this.addnewdetaildTSMI.Click += new System.EventHandler(this.editItemToolStripMenuItem_Click);
               // 
               // editItemToolStripMenuItem
               // 
               this.editItemToolStripMenuItem.AccessibleDescription = null;
               this.editItemToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.editItemToolStripMenuItem, "editItemToolStripMenuItem");
               this.editItemToolStripMenuItem.BackgroundImage = null;
               this.editItemToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.upitnik;
               this.editItemToolStripMenuItem.Name = "editItemToolStripMenuItem";
               this.editItemToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.editItemToolStripMenuItem.Click += new System.EventHandler(this.editItemToolStripMenuItem_Click);
               // 
               // obrisiOdabranuStavkuToolStripMenuItem
               // 
               this.obrisiOdabranuStavkuToolStripMenuItem.AccessibleDescription = null;
               this.obrisiOdabranuStavkuToolStripMenuItem.AccessibleName = null;
               resources.ApplyResources(this.obrisiOdabranuStavkuToolStripMenuItem, "obrisiOdabranuStavkuToolStripMenuItem");
               this.obrisiOdabranuStavkuToolStripMenuItem.BackgroundImage = null;
               this.obrisiOdabranuStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.iksic;
               this.obrisiOdabranuStavkuToolStripMenuItem.Name = "obrisiOdabranuStavkuToolStripMenuItem";
               this.obrisiOdabranuStavkuToolStripMenuItem.ShortcutKeyDisplayString = null;
               this.obrisiOdabranuStavkuToolStripMenuItem.Click += new System.EventHandler(this.obrisiOdabranuStavkuToolStripMenuItem_Click);
               // 
               // tbRabat
               // 
               this.tbRabat.AccessibleDescription = null;
               this.tbRabat.AccessibleName = null;
               resources.ApplyResources(this.tbRabat, "tbRabat");
               this.tbRabat.BackgroundImage = null;
               this.tbRabat.FocusedColor = System.Drawing.Color.Yellow;
               this.tbRabat.Font = null;
               this.tbRabat.Name = "tbRabat";
               this.tbRabat.NormalColor = System.Drawing.SystemColors.Window;
               this.tbRabat.TextChanged += new System.EventHandler(this.tbRabat_TextChanged);
               // 
               // label1
               // 
               this.label1.AccessibleDescription = null;
               this.label1.AccessibleName = null;
               resources.ApplyResources(this.label1, "label1");
               this.label1.Font = null;
               this.label1.Name = "label1";
               // 
               // tbRacun
               // 
               this.tbRacun.AccessibleDescription = null;
               this.tbRacun.AccessibleName = null;
               resources.ApplyResources(this.tbRacun, "tbRacun");
               this.tbRacun.BackgroundImage = null;
               this.tbRacun.Font = null;
               this.tbRacun.Name = "tbRacun";
               this.tbRacun.TextChanged += new System.EventHandler(this.IzmjenaChanged);
               // 
               // label3
               // 
               this.label3.AccessibleDescription = null;
               this.label3.AccessibleName = null;
               resources.ApplyResources(this.label3, "label3");
               this.label3.Font = null;
               this.label3.Name = "label3";
               // 
               // label2
               // 
               this.label2.AccessibleDescription = null;
               this.label2.AccessibleName = null;
               resources.ApplyResources(this.label2, "label2");
               this.label2.Font = null;
               this.label2.Name = "label2";
               // 
               // dtpDatum
               // 
               this.dtpDatum.AccessibleDescription = null;
               this.dtpDatum.AccessibleName = null;
               resources.ApplyResources(this.dtpDatum, "dtpDatum");
               this.dtpDatum.BackgroundImage = null;
               this.dtpDatum.DefaultDateToday = true;
               this.dtpDatum.Font = null;
               this.dtpDatum.Name = "dtpDatum";
               this.dtpDatum.Value = new System.DateTime(2008, 1, 8, 0, 0, 0, 0);
               this.dtpDatum.DateChanged += new ELVIVEX.Kontrole.elvivexDate.DateChangedEventHandler(this.IzmjenaChanged);
               // 
               // dtpNarudzba
               // 
               this.dtpNarudzba.AccessibleDescription = null;
               this.dtpNarudzba.AccessibleName = null;
               resources.ApplyResources(this.dtpNarudzba, "dtpNarudzba");
               this.dtpNarudzba.BackgroundImage = null;
               this.dtpNarudzba.DefaultDateToday = true;
               this.dtpNarudzba.Font = null;
               this.dtpNarudzba.Name = "dtpNarudzba";
               this.dtpNarudzba.Value = new System.DateTime(2008, 1, 8, 0, 0, 0, 0);
               // 
               // label4
               // 
               this.label4.AccessibleDescription = null;
               this.label4.AccessibleName = null;
               resources.ApplyResources(this.label4, "label4");
               this.label4.Font = null;
               this.label4.Name = "label4";
               // 
               // label5
               // 
               this.label5.AccessibleDescription = null;
               this.label5.AccessibleName = null;
               resources.ApplyResources(this.label5, "label5");
               this.label5.Font = null;
               this.label5.Name = "label5";
               // 
               // tbNarudzba
               // 
               this.tbNarudzba.AccessibleDescription = null;
               this.tbNarudzba.AccessibleName = null;
               resources.ApplyResources(this.tbNarudzba, "tbNarudzba");
               this.tbNarudzba.BackgroundImage = null;
               this.tbNarudzba.Font = null;
               this.tbNarudzba.Name = "tbNarudzba";
               // 
               // tbOtpremnica
               // 
               this.tbOtpremnica.AccessibleDescription = null;
               this.tbOtpremnica.AccessibleName = null;
               resources.ApplyResources(this.tbOtpremnica, "tbOtpremnica");
               this.tbOtpremnica.BackgroundImage = null;
               this.tbOtpremnica.Font = null;
               this.tbOtpremnica.Name = "tbOtpremnica";
               // 
               // dtpDatumOtp
               // 
               this.dtpDatumOtp.AccessibleDescription = null;
               this.dtpDatumOtp.AccessibleName = null;
               resources.ApplyResources(this.dtpDatumOtp, "dtpDatumOtp");
               this.dtpDatumOtp.BackgroundImage = null;
               this.dtpDatumOtp.DefaultDateToday = true;
               this.dtpDatumOtp.Font = null;
               this.dtpDatumOtp.Name = "dtpDatumOtp";
               this.dtpDatumOtp.Value = new System.DateTime(2008, 1, 8, 0, 0, 0, 0);
               // 
               // lblDatOtp
               // 
               this.lblDatOtp.AccessibleDescription = null;
               this.lblDatOtp.AccessibleName = null;
               resources.ApplyResources(this.lblDatOtp, "lblDatOtp");
               this.lblDatOtp.Font = null;
               this.lblDatOtp.Name = "lblDatOtp";
               // 
               // label6
               // 
               this.label6.AccessibleDescription = null;
               this.label6.AccessibleName = null;
               resources.ApplyResources(this.label6, "label6");
               this.label6.Font = null;
               this.label6.Name = "label6";
               // 
               // tbNazivStavke
               // 
               this.tbNazivStavke.AccessibleDescription = null;
               this.tbNazivStavke.AccessibleName = null;
               resources.ApplyResources(this.tbNazivStavke, "tbNazivStavke");
               this.tbNazivStavke.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.tbNazivStavke.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.tbNazivStavke.BackgroundImage = null;
               this.tbNazivStavke.ContextMenuStrip = this.cmsStavka;
               this.tbNazivStavke.Font = null;
               this.tbNazivStavke.Name = "tbNazivStavke";
               this.tbNazivStavke.TabStop = false;
               this.tbNazivStavke.TextChanged += new System.EventHandler(this.tbNazivStavke_TextChanged);
               // 
               // cmsStavka
               // 
               this.cmsStavka.AccessibleDescription = null;
               this.cmsStavka.AccessibleName = null;
               resources.ApplyResources(this.cmsStavka, "cmsStavka");
               this.cmsStavka.BackgroundImage = null;
               this.cmsStavka.Font = null;
               this.cmsStavka.Name = "cmsOznakaM";
               this.cmsStavka.ShowImageMargin = false;
               this.cmsStavka.Opening += new System.ComponentModel.CancelEventHandler(this.cmsStavka_Opening);
               // 
               // label8
               // 
               this.label8.AccessibleDescription = null;
               this.label8.AccessibleName = null;
               resources.ApplyResources(this.label8, "label8");
               this.label8.Font = null;
               this.label8.Name = "label8";
               // 
               // tbKolicina
               // 
               this.tbKolicina.AccessibleDescription = null;
               this.tbKolicina.AccessibleName = null;
               resources.ApplyResources(this.tbKolicina, "tbKolicina");
               this.tbKolicina.BackgroundImage = null;
               this.tbKolicina.DecimalPlaces = 3;
               this.tbKolicina.FocusedColor = System.Drawing.Color.Yellow;
               this.tbKolicina.Font = null;
               this.tbKolicina.Name = "tbKolicina";
               this.tbKolicina.NormalColor = System.Drawing.SystemColors.Window;
               this.tbKolicina.NumberType = NumberType.Quantity;
               this.tbKolicina.TextChanged += new System.EventHandler(this.tbKolicina_TextChanged);
               // 
               // label9
               // 
               this.label9.AccessibleDescription = null;
               this.label9.AccessibleName = null;
               resources.ApplyResources(this.label9, "label9");
               this.label9.Font = null;
               this.label9.Name = "label9";
               // 
               // tbMjera
               // 
               this.tbMjera.AccessibleDescription = null;
               this.tbMjera.AccessibleName = null;
               resources.ApplyResources(this.tbMjera, "tbMjera");
               this.tbMjera.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.tbMjera.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.tbMjera.BackgroundImage = null;
               this.tbMjera.Font = null;
               this.tbMjera.Name = "tbMjera";
               this.tbMjera.ReadOnly = true;
               this.tbMjera.TabStop = false;
               // 
               // label10
               // 
               this.label10.AccessibleDescription = null;
               this.label10.AccessibleName = null;
               resources.ApplyResources(this.label10, "label10");
               this.label10.Font = null;
               this.label10.Name = "label10";
               // 
               // tbCijena
               // 
               this.tbCijena.AccessibleDescription = null;
               this.tbCijena.AccessibleName = null;
               resources.ApplyResources(this.tbCijena, "tbCijena");
               this.tbCijena.BackgroundImage = null;
               this.tbCijena.DecimalPlaces = 2;
               this.tbCijena.FocusedColor = System.Drawing.Color.Yellow;
               this.tbCijena.Font = null;
               this.tbCijena.Name = "tbCijena";
               this.tbCijena.NormalColor = System.Drawing.SystemColors.Window;
               this.tbCijena.NumberType = NumberType.Money;
               // 
               // label11
               // 
               this.label11.AccessibleDescription = null;
               this.label11.AccessibleName = null;
               resources.ApplyResources(this.label11, "label11");
               this.label11.Font = null;
               this.label11.Name = "label11";
               // 
               // tbIznos
               // 
               this.tbIznos.AccessibleDescription = null;
               this.tbIznos.AccessibleName = null;
               resources.ApplyResources(this.tbIznos, "tbIznos");
               this.tbIznos.BackgroundImage = null;
               this.tbIznos.DecimalPlaces = 2;
               this.tbIznos.FocusedColor = System.Drawing.Color.Yellow;
               this.tbIznos.Font = null;
               this.tbIznos.Name = "tbIznos";
               this.tbIznos.NormalColor = System.Drawing.SystemColors.Window;
               this.tbIznos.NumberType = NumberType.Money;
               this.tbIznos.ReadOnly = true;
               this.tbIznos.TabStop = false;
               // 
               // btnSpremi
               // 
               this.btnSpremi.AccessibleDescription = null;
               this.btnSpremi.AccessibleName = null;
               resources.ApplyResources(this.btnSpremi, "btnSpremi");
               this.btnSpremi.BackgroundImage = null;
               this.btnSpremi.Font = null;
               this.btnSpremi.Name = "btnSpremi";
               this.btnSpremi.UseVisualStyleBackColor = true;
               this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
               // 
               // gbOtpremnica
               // 
               this.gbOtpremnica.AccessibleDescription = null;
               this.gbOtpremnica.AccessibleName = null;
               resources.ApplyResources(this.gbOtpremnica, "gbOtpremnica");
               this.gbOtpremnica.BackgroundImage = null;
               this.gbOtpremnica.Controls.Add(this.cbAutOtp);
               this.gbOtpremnica.Controls.Add(this.lblOtpremnica);
               this.gbOtpremnica.Controls.Add(this.dtpDatumOtp);
               this.gbOtpremnica.Controls.Add(this.lblDatOtp);
               this.gbOtpremnica.Controls.Add(this.tbOtpremnica);
               this.gbOtpremnica.Font = null;
               this.gbOtpremnica.Name = "gbOtpremnica";
               this.gbOtpremnica.TabStop = false;
               // 
               // cbAutOtp
               // 
               this.cbAutOtp.AccessibleDescription = null;
               this.cbAutOtp.AccessibleName = null;
               resources.ApplyResources(this.cbAutOtp, "cbAutOtp");
               this.cbAutOtp.BackgroundImage = null;
               this.cbAutOtp.Checked = true;
               this.cbAutOtp.CheckedTS = true;
               this.cbAutOtp.CheckState = System.Windows.Forms.CheckState.Checked;
               this.cbAutOtp.Font = null;
               this.cbAutOtp.Name = "cbAutOtp";
               this.cbAutOtp.SaveWindowProperty = true;
               this.cbAutOtp.UseVisualStyleBackColor = true;
               this.cbAutOtp.CheckedChanged += new System.EventHandler(this.cbAutOtp_CheckedChanged);
               // 
               // lblOtpremnica
               // 
               this.lblOtpremnica.AccessibleDescription = null;
               this.lblOtpremnica.AccessibleName = null;
               resources.ApplyResources(this.lblOtpremnica, "lblOtpremnica");
               this.lblOtpremnica.Font = null;
               this.lblOtpremnica.Name = "lblOtpremnica";
               // 
               // label12
               // 
               this.label12.AccessibleDescription = null;
               this.label12.AccessibleName = null;
               resources.ApplyResources(this.label12, "label12");
               this.label12.Font = null;
               this.label12.Name = "label12";
               // 
               // tbMatBroj
               // 
               this.tbMatBroj.AccessibleDescription = null;
               this.tbMatBroj.AccessibleName = null;
               resources.ApplyResources(this.tbMatBroj, "tbMatBroj");
               this.tbMatBroj.BackgroundImage = null;
               this.tbMatBroj.Font = null;
               this.tbMatBroj.Name = "tbMatBroj";
               this.tbMatBroj.ReadOnly = true;
               this.tbMatBroj.TabStop = false;
               // 
               // gbNarudzba
               // 
               this.gbNarudzba.AccessibleDescription = null;
               this.gbNarudzba.AccessibleName = null;
               resources.ApplyResources(this.gbNarudzba, "gbNarudzba");
               this.gbNarudzba.BackgroundImage = null;
               this.gbNarudzba.Controls.Add(this.tbNarudzba);
               this.gbNarudzba.Controls.Add(this.dtpNarudzba);
               this.gbNarudzba.Controls.Add(this.label5);
               this.gbNarudzba.Controls.Add(this.label4);
               this.gbNarudzba.Font = null;
               this.gbNarudzba.Name = "gbNarudzba";
               this.gbNarudzba.TabStop = false;
               // 
               // label13
               // 
               this.label13.AccessibleDescription = null;
               this.label13.AccessibleName = null;
               resources.ApplyResources(this.label13, "label13");
               this.label13.Font = null;
               this.label13.Name = "label13";
               // 
               // tbSifraStavke
               // 
               this.tbSifraStavke.AccessibleDescription = null;
               this.tbSifraStavke.AccessibleName = null;
               resources.ApplyResources(this.tbSifraStavke, "tbSifraStavke");
               this.tbSifraStavke.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
               this.tbSifraStavke.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
               this.tbSifraStavke.BackgroundImage = null;
               this.tbSifraStavke.ContextMenuStrip = this.cmsOznaka;
               this.tbSifraStavke.Font = null;
               this.tbSifraStavke.Name = "tbSifraStavke";
               this.tbSifraStavke.TextChanged += new System.EventHandler(this.tbSifraStavke_TextChanged);
               // 
               // cmsOznaka
               // 
               this.cmsOznaka.AccessibleDescription = null;
               this.cmsOznaka.AccessibleName = null;
               resources.ApplyResources(this.cmsOznaka, "cmsOznaka");
               this.cmsOznaka.BackgroundImage = null;
               this.cmsOznaka.Font = null;
               this.cmsOznaka.Name = "cmsOznakaM";
               this.cmsOznaka.ShowImageMargin = false;
               this.cmsOznaka.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOznaka_Opening);
               // 
               // panel1
               // 
               this.panel1.AccessibleDescription = null;
               this.panel1.AccessibleName = null;
               resources.ApplyResources(this.panel1, "panel1");
               this.panel1.BackgroundImage = null;
               this.panel1.Controls.Add(this.gbTip);
               this.panel1.Controls.Add(this.tbSlanjeIznos);
               this.panel1.Controls.Add(this.label14);
               this.panel1.Controls.Add(this.cbPrintRacOtp);
               this.panel1.Controls.Add(this.cbPrintOtp);
               this.panel1.Controls.Add(this.cbPrintRac);
               this.panel1.Controls.Add(this.tbKupac);
               this.panel1.Controls.Add(this.cbRacun);
               this.panel1.Controls.Add(this.cbNarudzba);
               this.panel1.Controls.Add(this.cbKoristiOtp);
               this.panel1.Controls.Add(this.btnSave);
               this.panel1.Controls.Add(this.lastChange);
               this.panel1.Controls.Add(this.label13);
               this.panel1.Controls.Add(this.tbSifraStavke);
               this.panel1.Controls.Add(this.gbNarudzba);
               this.panel1.Controls.Add(this.label12);
               this.panel1.Controls.Add(this.tbMatBroj);
               this.panel1.Controls.Add(this.tbMjera);
               this.panel1.Controls.Add(this.gbOtpremnica);
               this.panel1.Controls.Add(this.btnSpremi);
               this.panel1.Controls.Add(this.label11);
               this.panel1.Controls.Add(this.tbIznos);
               this.panel1.Controls.Add(this.label10);
               this.panel1.Controls.Add(this.tbCijena);
               this.panel1.Controls.Add(this.label9);
               this.panel1.Controls.Add(this.label8);
               this.panel1.Controls.Add(this.tbKolicina);
               this.panel1.Controls.Add(this.label2);
               this.panel1.Controls.Add(this.tbNazivStavke);
               this.panel1.Controls.Add(this.label3);
               this.panel1.Controls.Add(this.btnOpcije);
               this.panel1.Controls.Add(this.label6);
               this.panel1.Controls.Add(this.tbRacun);
               this.panel1.Controls.Add(this.tbRabat);
               this.panel1.Controls.Add(this.dtpDatum);
               this.panel1.Controls.Add(this.dgvStavke);
               this.panel1.Controls.Add(this.label7);
               this.panel1.Controls.Add(this.label16);
               this.panel1.Controls.Add(this.label1);
               this.panel1.Controls.Add(this.tbPorez);
               this.panel1.Controls.Add(this.tbSveUkIznos);
               this.panel1.Controls.Add(this.label17);
               this.panel1.Controls.Add(this.tbUkIznos);
               this.panel1.Controls.Add(this.label23);
               this.panel1.Font = null;
               this.panel1.Name = "panel1";
               // 
               // gbTip
               // 
               this.gbTip.AccessibleDescription = null;
               this.gbTip.AccessibleName = null;
               resources.ApplyResources(this.gbTip, "gbTip");
               this.gbTip.BackgroundImage = null;
               this.gbTip.Controls.Add(this.rbStorno);
               this.gbTip.Controls.Add(this.rbPredracun);
               this.gbTip.Controls.Add(this.rbRacun);
               this.gbTip.Font = null;
               this.gbTip.Name = "gbTip";
               this.gbTip.TabStop = false;
               // 
               // rbStorno
               // 
               this.rbStorno.AccessibleDescription = null;
               this.rbStorno.AccessibleName = null;
               resources.ApplyResources(this.rbStorno, "rbStorno");
               this.rbStorno.BackgroundImage = null;
               this.rbStorno.Checked = true;
               this.rbStorno.Font = null;
               this.rbStorno.Name = "rbStorno";
               this.rbStorno.TabStop = true;
               this.rbStorno.UseVisualStyleBackColor = true;
               // 
               // rbPredracun
               // 
               this.rbPredracun.AccessibleDescription = null;
               this.rbPredracun.AccessibleName = null;
               resources.ApplyResources(this.rbPredracun, "rbPredracun");
               this.rbPredracun.BackgroundImage = null;
               this.rbPredracun.Font = null;
               this.rbPredracun.Name = "rbPredracun";
               this.rbPredracun.UseVisualStyleBackColor = true;
               // 
               // rbRacun
               // 
               this.rbRacun.AccessibleDescription = null;
               this.rbRacun.AccessibleName = null;
               resources.ApplyResources(this.rbRacun, "rbRacun");
               this.rbRacun.BackgroundImage = null;
               this.rbRacun.Checked = true;
               this.rbRacun.Font = null;
               this.rbRacun.Name = "rbRacun";
               this.rbRacun.TabStop = true;
               this.rbRacun.UseVisualStyleBackColor = true;
               // 
               // tbSlanjeIznos
               // 
               this.tbSlanjeIznos.AccessibleDescription = null;
               this.tbSlanjeIznos.AccessibleName = null;
               resources.ApplyResources(this.tbSlanjeIznos, "tbSlanjeIznos");
               this.tbSlanjeIznos.BackgroundImage = null;
               this.tbSlanjeIznos.DecimalPlaces = 2;
               this.tbSlanjeIznos.FocusedColor = System.Drawing.Color.Yellow;
               this.tbSlanjeIznos.Font = null;
               this.tbSlanjeIznos.Name = "tbSlanjeIznos";
               this.tbSlanjeIznos.NormalColor = System.Drawing.SystemColors.Window;
               this.tbSlanjeIznos.NumberType = NumberType.Money;
               this.tbSlanjeIznos.ReadOnly = true;
               this.tbSlanjeIznos.TextChanged += new System.EventHandler(this.tbSlanjeIznos_TextChanged);
               // 
               // label14
               // 
               this.label14.AccessibleDescription = null;
               this.label14.AccessibleName = null;
               resources.ApplyResources(this.label14, "label14");
               this.label14.Font = null;
               this.label14.Name = "label14";
               // 
               // cbPrintRacOtp
               // 
               this.cbPrintRacOtp.AccessibleDescription = null;
               this.cbPrintRacOtp.AccessibleName = null;
               resources.ApplyResources(this.cbPrintRacOtp, "cbPrintRacOtp");
               this.cbPrintRacOtp.BackgroundImage = null;
               this.cbPrintRacOtp.CheckedTS = false;
               this.cbPrintRacOtp.Font = null;
               this.cbPrintRacOtp.Name = "cbPrintRacOtp";
               this.cbPrintRacOtp.SaveWindowProperty = true;
               this.cbPrintRacOtp.UseVisualStyleBackColor = true;
               // 
               // cbPrintOtp
               // 
               this.cbPrintOtp.AccessibleDescription = null;
               this.cbPrintOtp.AccessibleName = null;
               resources.ApplyResources(this.cbPrintOtp, "cbPrintOtp");
               this.cbPrintOtp.BackgroundImage = null;
               this.cbPrintOtp.CheckedTS = false;
               this.cbPrintOtp.Font = null;
               this.cbPrintOtp.Name = "cbPrintOtp";
               this.cbPrintOtp.SaveWindowProperty = true;
               this.cbPrintOtp.UseVisualStyleBackColor = true;
               // 
               // cbPrintRac
               // 
               this.cbPrintRac.AccessibleDescription = null;
               this.cbPrintRac.AccessibleName = null;
               resources.ApplyResources(this.cbPrintRac, "cbPrintRac");
               this.cbPrintRac.BackgroundImage = null;
               this.cbPrintRac.Checked = true;
               this.cbPrintRac.CheckedTS = true;
               this.cbPrintRac.CheckState = System.Windows.Forms.CheckState.Checked;
               this.cbPrintRac.Font = null;
               this.cbPrintRac.Name = "cbPrintRac";
               this.cbPrintRac.SaveWindowProperty = true;
               this.cbPrintRac.UseVisualStyleBackColor = true;
               // 
               // tbKupac
               // 
               this.tbKupac.AccessibleDescription = null;
               this.tbKupac.AccessibleName = null;
               resources.ApplyResources(this.tbKupac, "tbKupac");
               this.tbKupac.BackgroundImage = null;
               this.tbKupac.bazaId = null;
               this.tbKupac.bazaKolona = null;
               this.tbKupac.bazaOpis = null;
               this.tbKupac.bazaShema = null;
               this.tbKupac.bazaTipPodatka = "kupac";
               this.tbKupac.bazaUvjet = null;
               this.tbKupac.Font = null;
               this.tbKupac.Name = "tbKupac";
               this.tbKupac.TextChanged += new System.EventHandler(this.tbKupac_TextChanged);
               // 
               // cbRacun
               // 
               this.cbRacun.AccessibleDescription = null;
               this.cbRacun.AccessibleName = null;
               resources.ApplyResources(this.cbRacun, "cbRacun");
               this.cbRacun.BackgroundImage = null;
               this.cbRacun.Checked = true;
               this.cbRacun.CheckedTS = true;
               this.cbRacun.CheckState = System.Windows.Forms.CheckState.Checked;
               this.cbRacun.Font = null;
               this.cbRacun.Name = "cbRacun";
               this.cbRacun.SaveWindowProperty = true;
               this.cbRacun.UseVisualStyleBackColor = true;
               this.cbRacun.CheckedChanged += new System.EventHandler(this.cbRacun_CheckedChanged);
               // 
               // cbNarudzba
               // 
               this.cbNarudzba.AccessibleDescription = null;
               this.cbNarudzba.AccessibleName = null;
               resources.ApplyResources(this.cbNarudzba, "cbNarudzba");
               this.cbNarudzba.BackgroundImage = null;
               this.cbNarudzba.CheckedTS = false;
               this.cbNarudzba.Font = null;
               this.cbNarudzba.Name = "cbNarudzba";
               this.cbNarudzba.SaveWindowProperty = true;
               this.cbNarudzba.UseVisualStyleBackColor = true;
               this.cbNarudzba.CheckedChanged += new System.EventHandler(this.cbNarudzba_CheckedChanged);
               // 
               // cbKoristiOtp
               // 
               this.cbKoristiOtp.AccessibleDescription = null;
               this.cbKoristiOtp.AccessibleName = null;
               resources.ApplyResources(this.cbKoristiOtp, "cbKoristiOtp");
               this.cbKoristiOtp.BackgroundImage = null;
               this.cbKoristiOtp.CheckedTS = false;
               this.cbKoristiOtp.Font = null;
               this.cbKoristiOtp.Name = "cbKoristiOtp";
               this.cbKoristiOtp.SaveWindowProperty = true;
               this.cbKoristiOtp.UseVisualStyleBackColor = true;
               this.cbKoristiOtp.CheckedChanged += new System.EventHandler(this.cbKoristiOtp_CheckedChanged);
               // 
               // btnSave
               // 
               this.btnSave.AccessibleDescription = null;
               this.btnSave.AccessibleName = null;
               resources.ApplyResources(this.btnSave, "btnSave");
               this.btnSave.BackColor = System.Drawing.Color.LightGray;
               this.btnSave.BackgroundImage = null;
               this.btnSave.Font = null;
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
               this.lastChange.Font = null;
               this.lastChange.Name = "lastChange";
               this.lastChange.TabStop = false;
               // 
               // frmIzlazniRacun
               // 
               this.AccessibleDescription = null;
               this.AccessibleName = null;
               resources.ApplyResources(this, "$this");
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.BackgroundImage = null;
               this.Controls.Add(this.panel1);
               this.Controls.Add(this.msRN);
               this.Font = null;
               this.Icon = null;
               this.MainMenuStrip = this.msRN;
               this.Name = "frmIzlazniRacun";
               this.Load += new System.EventHandler(this.frmRacun_Load);
               this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRacun_FormClosing);
               this.msRN.ResumeLayout(false);
               this.msRN.PerformLayout();
               ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).EndInit();
               this.cmsOpcije.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.dtpDatum)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.dtpNarudzba)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.dtpDatumOtp)).EndInit();
               this.gbOtpremnica.ResumeLayout(false);
               this.gbOtpremnica.PerformLayout();
               this.gbNarudzba.ResumeLayout(false);
               this.gbNarudzba.PerformLayout();
               this.panel1.ResumeLayout(false);
               this.panel1.PerformLayout();
               this.gbTip.ResumeLayout(false);
               this.gbTip.PerformLayout();
               ((System.ComponentModel.ISupportInitialize)(this.tbKupac)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          #endregion

          private System.Windows.Forms.MenuStrip msRN;
          private System.Windows.Forms.ToolStripMenuItem noviRNToolStripMenuItem;
          private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
          private System.Windows.Forms.Label label7;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbPorez;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbSveUkIznos;
          private System.Windows.Forms.Label label16;
          private System.Windows.Forms.Label label17;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbUkIznos;
          private System.Windows.Forms.Label label23;
          internal System.Windows.Forms.Button btnOpcije;
          private System.Windows.Forms.ContextMenuStrip cmsOpcije;
          private System.Windows.Forms.ToolStripMenuItem dodajNovuStavkuToolStripMenuItem;
          private System.Windows.Forms.ToolStripMenuItem obrisiOdabranuStavkuToolStripMenuItem;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbRabat;
          private System.Windows.Forms.Label label1;
          internal System.Windows.Forms.TextBox tbRacun;
          private System.Windows.Forms.Label label3;
          internal System.Windows.Forms.DataGridView dgvStavke;
          private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
          private System.Windows.Forms.Label label2;
          private System.Windows.Forms.ToolStripMenuItem ispisRacunaToolStripMenuItem;
          private System.Windows.Forms.ToolStripMenuItem ispisOtpremniceToolStripMenuItem;
          internal ELVIVEX.Kontrole.elvivexDate dtpDatum;
          internal ELVIVEX.Kontrole.elvivexDate dtpNarudzba;
          private System.Windows.Forms.Label label4;
          private System.Windows.Forms.Label label5;
          internal System.Windows.Forms.TextBox tbNarudzba;
          internal System.Windows.Forms.TextBox tbOtpremnica;
          internal ELVIVEX.Kontrole.elvivexDate dtpDatumOtp;
          private System.Windows.Forms.Label lblDatOtp;
          private System.Windows.Forms.Label label6;
          internal System.Windows.Forms.TextBox tbNazivStavke;
          private System.Windows.Forms.Label label8;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbKolicina;
          private System.Windows.Forms.ContextMenuStrip cmsStavka;
          private System.Windows.Forms.Label label9;
          internal System.Windows.Forms.TextBox tbMjera;
          private System.Windows.Forms.Label label10;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbCijena;
          private System.Windows.Forms.Label label11;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbIznos;
          internal System.Windows.Forms.Button btnSpremi;
          private System.Windows.Forms.GroupBox gbOtpremnica;
          private System.Windows.Forms.Label lblOtpremnica;
          private System.Windows.Forms.Label label12;
          internal System.Windows.Forms.TextBox tbMatBroj;
          private System.Windows.Forms.GroupBox gbNarudzba;
          private System.Windows.Forms.Label label13;
          internal System.Windows.Forms.TextBox tbSifraStavke;
          private System.Windows.Forms.ContextMenuStrip cmsOznaka;
          private ELVIVEX.Kontrole.LastChange lastChange;
          private System.Windows.Forms.Panel panel1;
          private ELVIVEX.Kontrole.elvivexButton btnSave;
          private System.Windows.Forms.DataGridViewTextBoxColumn redni_br_stavke;
          private System.Windows.Forms.DataGridViewTextBoxColumn id_stavke;
          private System.Windows.Forms.DataGridViewTextBoxColumn sifra_stavke;
          private System.Windows.Forms.DataGridViewTextBoxColumn naziv_stavke;
          private System.Windows.Forms.DataGridViewTextBoxColumn kolicina;
          private System.Windows.Forms.DataGridViewTextBoxColumn stvarna_kolicina;
          private System.Windows.Forms.DataGridViewTextBoxColumn id_jm;
          private System.Windows.Forms.DataGridViewTextBoxColumn jedinicna_cijena;
          private System.Windows.Forms.DataGridViewTextBoxColumn iznos_stavke;
          private System.Windows.Forms.DataGridViewTextBoxColumn porezna_stopa;
          private System.Windows.Forms.DataGridViewTextBoxColumn tip_stavke;
          private System.Windows.Forms.ToolStripMenuItem editItemToolStripMenuItem;
          private System.Windows.Forms.ToolStripMenuItem addnewdetaildTSMI;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbKoristiOtp;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbNarudzba;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbRacun;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbAutOtp;
          internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbKupac;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintRacOtp;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintOtp;
          internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintRac;
          internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbSlanjeIznos;
          private System.Windows.Forms.Label label14;
          private System.Windows.Forms.GroupBox gbTip;
          internal System.Windows.Forms.RadioButton rbPredracun;
          internal System.Windows.Forms.RadioButton rbRacun;
          private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
          internal System.Windows.Forms.RadioButton rbStorno;
     }
}
