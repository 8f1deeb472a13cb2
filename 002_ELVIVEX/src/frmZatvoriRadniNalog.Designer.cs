namespace ELVIVEX
{
    partial class frmZatvoriRadniNalog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZatvoriRadniNalog));
            this.msRN = new System.Windows.Forms.MenuStrip();
            this.noviRNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbKupac = new System.Windows.Forms.TextBox();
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
            this.tip_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.porezna_stopa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbNazivRN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPorez = new System.Windows.Forms.TextBox();
            this.tbSveUkIznos = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbUkIznos = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnOpcije = new System.Windows.Forms.Button();
            this.cmsOpcije = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dodajNovuStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editirajOdabranuStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiOdabranuStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbRabat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRacun = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblUpozorenje = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.gbOtpremnica = new System.Windows.Forms.GroupBox();
            this.lblOtpremnica = new System.Windows.Forms.Label();
            this.cbAutOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dtpDatumOtp = new System.Windows.Forms.DateTimePicker();
            this.lblDatOtp = new System.Windows.Forms.Label();
            this.tbOtpremnica = new System.Windows.Forms.TextBox();
            this.tbSlanjeIznos = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbNarudzba = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.gbNarudzba = new System.Windows.Forms.GroupBox();
            this.tbNarudzba = new System.Windows.Forms.TextBox();
            this.dtpNarudzba = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gbTip = new System.Windows.Forms.GroupBox();
            this.rbPredracun = new System.Windows.Forms.RadioButton();
            this.rbRacun = new System.Windows.Forms.RadioButton();
            this.cbPrintRacOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPrintOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbPrintRac = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbRadovi = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbMaterijali = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbRacun = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbKoristiOtp = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.msRN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).BeginInit();
            this.cmsOpcije.SuspendLayout();
            this.gbOtpremnica.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbNarudzba.SuspendLayout();
            this.gbTip.SuspendLayout();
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
            this.zatvoriToolStripMenuItem});
            this.noviRNToolStripMenuItem.Name = "noviRNToolStripMenuItem";
            this.noviRNToolStripMenuItem.ShortcutKeyDisplayString = null;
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
            // tbKupac
            // 
            this.tbKupac.AccessibleDescription = null;
            this.tbKupac.AccessibleName = null;
            resources.ApplyResources(this.tbKupac, "tbKupac");
            this.tbKupac.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbKupac.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbKupac.BackgroundImage = null;
            this.tbKupac.Font = null;
            this.tbKupac.Name = "tbKupac";
            this.tbKupac.ReadOnly = true;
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
            this.tip_stavke,
            this.porezna_stopa});
            this.dgvStavke.Font = null;
            this.dgvStavke.MultiSelect = false;
            this.dgvStavke.Name = "dgvStavke";
            this.dgvStavke.ReadOnly = true;
            this.dgvStavke.RowHeadersVisible = false;
            this.dgvStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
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
            // tip_stavke
            // 
            this.tip_stavke.DataPropertyName = "tip_stavke";
            resources.ApplyResources(this.tip_stavke, "tip_stavke");
            this.tip_stavke.Name = "tip_stavke";
            this.tip_stavke.ReadOnly = true;
            // 
            // porezna_stopa
            // 
            this.porezna_stopa.DataPropertyName = "porezna_stopa";
            this.porezna_stopa.FillWeight = 57.25309F;
            resources.ApplyResources(this.porezna_stopa, "porezna_stopa");
            this.porezna_stopa.Name = "porezna_stopa";
            this.porezna_stopa.ReadOnly = true;
            // 
            // tbNazivRN
            // 
            this.tbNazivRN.AccessibleDescription = null;
            this.tbNazivRN.AccessibleName = null;
            resources.ApplyResources(this.tbNazivRN, "tbNazivRN");
            this.tbNazivRN.BackgroundImage = null;
            this.tbNazivRN.Font = null;
            this.tbNazivRN.Name = "tbNazivRN";
            this.tbNazivRN.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // tbPorez
            // 
            this.tbPorez.AccessibleDescription = null;
            this.tbPorez.AccessibleName = null;
            resources.ApplyResources(this.tbPorez, "tbPorez");
            this.tbPorez.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbPorez.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbPorez.BackgroundImage = null;
            this.tbPorez.Font = null;
            this.tbPorez.Name = "tbPorez";
            this.tbPorez.TextChanged += new System.EventHandler(this.tbPorez_TextChanged);
            // 
            // tbSveUkIznos
            // 
            this.tbSveUkIznos.AccessibleDescription = null;
            this.tbSveUkIznos.AccessibleName = null;
            resources.ApplyResources(this.tbSveUkIznos, "tbSveUkIznos");
            this.tbSveUkIznos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbSveUkIznos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbSveUkIznos.BackgroundImage = null;
            this.tbSveUkIznos.Font = null;
            this.tbSveUkIznos.Name = "tbSveUkIznos";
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
            this.tbUkIznos.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbUkIznos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbUkIznos.BackgroundImage = null;
            this.tbUkIznos.Font = null;
            this.tbUkIznos.Name = "tbUkIznos";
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
            this.editirajOdabranuStavkuToolStripMenuItem,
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
            // editirajOdabranuStavkuToolStripMenuItem
            // 
            this.editirajOdabranuStavkuToolStripMenuItem.AccessibleDescription = null;
            this.editirajOdabranuStavkuToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.editirajOdabranuStavkuToolStripMenuItem, "editirajOdabranuStavkuToolStripMenuItem");
            this.editirajOdabranuStavkuToolStripMenuItem.BackgroundImage = null;
            this.editirajOdabranuStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.upitnik;
            this.editirajOdabranuStavkuToolStripMenuItem.Name = "editirajOdabranuStavkuToolStripMenuItem";
            this.editirajOdabranuStavkuToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.editirajOdabranuStavkuToolStripMenuItem.Click += new System.EventHandler(this.editirajOdabranuStavkuToolStripMenuItem_Click);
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
            this.tbRabat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbRabat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbRabat.BackgroundImage = null;
            this.tbRabat.Font = null;
            this.tbRabat.Name = "tbRabat";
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
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // lblUpozorenje
            // 
            this.lblUpozorenje.AccessibleDescription = null;
            this.lblUpozorenje.AccessibleName = null;
            resources.ApplyResources(this.lblUpozorenje, "lblUpozorenje");
            this.lblUpozorenje.ForeColor = System.Drawing.Color.Red;
            this.lblUpozorenje.Name = "lblUpozorenje";
            // 
            // dtpDatum
            // 
            this.dtpDatum.AccessibleDescription = null;
            this.dtpDatum.AccessibleName = null;
            resources.ApplyResources(this.dtpDatum, "dtpDatum");
            this.dtpDatum.BackgroundImage = null;
            this.dtpDatum.CalendarFont = null;
            this.dtpDatum.CustomFormat = null;
            this.dtpDatum.Font = null;
            this.dtpDatum.Name = "dtpDatum";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // gbOtpremnica
            // 
            this.gbOtpremnica.AccessibleDescription = null;
            this.gbOtpremnica.AccessibleName = null;
            resources.ApplyResources(this.gbOtpremnica, "gbOtpremnica");
            this.gbOtpremnica.BackgroundImage = null;
            this.gbOtpremnica.Controls.Add(this.lblOtpremnica);
            this.gbOtpremnica.Controls.Add(this.cbAutOtp);
            this.gbOtpremnica.Controls.Add(this.dtpDatumOtp);
            this.gbOtpremnica.Controls.Add(this.lblDatOtp);
            this.gbOtpremnica.Controls.Add(this.tbOtpremnica);
            this.gbOtpremnica.Font = null;
            this.gbOtpremnica.Name = "gbOtpremnica";
            this.gbOtpremnica.TabStop = false;
            // 
            // lblOtpremnica
            // 
            this.lblOtpremnica.AccessibleDescription = null;
            this.lblOtpremnica.AccessibleName = null;
            resources.ApplyResources(this.lblOtpremnica, "lblOtpremnica");
            this.lblOtpremnica.Font = null;
            this.lblOtpremnica.Name = "lblOtpremnica";
            // 
            // cbAutOtp
            // 
            this.cbAutOtp.AccessibleDescription = null;
            this.cbAutOtp.AccessibleName = null;
            resources.ApplyResources(this.cbAutOtp, "cbAutOtp");
            this.cbAutOtp.BackgroundImage = null;
            this.cbAutOtp.Checked = true;
            this.cbAutOtp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutOtp.Font = null;
            this.cbAutOtp.Name = "cbAutOtp";
            this.cbAutOtp.SaveWindowProperty = true;
            this.cbAutOtp.UseVisualStyleBackColor = true;
            this.cbAutOtp.CheckedChanged += new System.EventHandler(this.cbAutOtp_CheckedChanged);
            // 
            // dtpDatumOtp
            // 
            this.dtpDatumOtp.AccessibleDescription = null;
            this.dtpDatumOtp.AccessibleName = null;
            resources.ApplyResources(this.dtpDatumOtp, "dtpDatumOtp");
            this.dtpDatumOtp.BackgroundImage = null;
            this.dtpDatumOtp.CalendarFont = null;
            this.dtpDatumOtp.CustomFormat = null;
            this.dtpDatumOtp.Font = null;
            this.dtpDatumOtp.Name = "dtpDatumOtp";
            // 
            // lblDatOtp
            // 
            this.lblDatOtp.AccessibleDescription = null;
            this.lblDatOtp.AccessibleName = null;
            resources.ApplyResources(this.lblDatOtp, "lblDatOtp");
            this.lblDatOtp.Font = null;
            this.lblDatOtp.Name = "lblDatOtp";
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
            // tbSlanjeIznos
            // 
            this.tbSlanjeIznos.AccessibleDescription = null;
            this.tbSlanjeIznos.AccessibleName = null;
            resources.ApplyResources(this.tbSlanjeIznos, "tbSlanjeIznos");
            this.tbSlanjeIznos.BackgroundImage = null;
            this.tbSlanjeIznos.Font = null;
            this.tbSlanjeIznos.Name = "tbSlanjeIznos";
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
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.cbNarudzba);
            this.panel1.Controls.Add(this.gbNarudzba);
            this.panel1.Controls.Add(this.gbTip);
            this.panel1.Controls.Add(this.tbSlanjeIznos);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cbPrintRacOtp);
            this.panel1.Controls.Add(this.cbPrintOtp);
            this.panel1.Controls.Add(this.cbPrintRac);
            this.panel1.Controls.Add(this.cbRadovi);
            this.panel1.Controls.Add(this.cbMaterijali);
            this.panel1.Controls.Add(this.cbRacun);
            this.panel1.Controls.Add(this.cbKoristiOtp);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.gbOtpremnica);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpDatum);
            this.panel1.Controls.Add(this.lblUpozorenje);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tbRacun);
            this.panel1.Controls.Add(this.tbNazivRN);
            this.panel1.Controls.Add(this.btnOpcije);
            this.panel1.Controls.Add(this.tbRabat);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbPorez);
            this.panel1.Controls.Add(this.tbSveUkIznos);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbUkIznos);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.dgvStavke);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbKupac);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // cbNarudzba
            // 
            this.cbNarudzba.AccessibleDescription = null;
            this.cbNarudzba.AccessibleName = null;
            resources.ApplyResources(this.cbNarudzba, "cbNarudzba");
            this.cbNarudzba.BackgroundImage = null;
            this.cbNarudzba.Font = null;
            this.cbNarudzba.Name = "cbNarudzba";
            this.cbNarudzba.SaveWindowProperty = true;
            this.cbNarudzba.UseVisualStyleBackColor = true;
            this.cbNarudzba.CheckedChanged += new System.EventHandler(this.cbNarudzba_CheckedChanged);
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
            this.gbNarudzba.Controls.Add(this.label6);
            this.gbNarudzba.Font = null;
            this.gbNarudzba.Name = "gbNarudzba";
            this.gbNarudzba.TabStop = false;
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
            // dtpNarudzba
            // 
            this.dtpNarudzba.AccessibleDescription = null;
            this.dtpNarudzba.AccessibleName = null;
            resources.ApplyResources(this.dtpNarudzba, "dtpNarudzba");
            this.dtpNarudzba.BackgroundImage = null;
            this.dtpNarudzba.CalendarFont = null;
            this.dtpNarudzba.CustomFormat = null;
            this.dtpNarudzba.Font = null;
            this.dtpNarudzba.Name = "dtpNarudzba";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // gbTip
            // 
            this.gbTip.AccessibleDescription = null;
            this.gbTip.AccessibleName = null;
            resources.ApplyResources(this.gbTip, "gbTip");
            this.gbTip.BackgroundImage = null;
            this.gbTip.Controls.Add(this.rbPredracun);
            this.gbTip.Controls.Add(this.rbRacun);
            this.gbTip.Font = null;
            this.gbTip.Name = "gbTip";
            this.gbTip.TabStop = false;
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
            // cbPrintRacOtp
            // 
            this.cbPrintRacOtp.AccessibleDescription = null;
            this.cbPrintRacOtp.AccessibleName = null;
            resources.ApplyResources(this.cbPrintRacOtp, "cbPrintRacOtp");
            this.cbPrintRacOtp.BackgroundImage = null;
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
            this.cbPrintRac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrintRac.Font = null;
            this.cbPrintRac.Name = "cbPrintRac";
            this.cbPrintRac.SaveWindowProperty = true;
            this.cbPrintRac.UseVisualStyleBackColor = true;
            // 
            // cbRadovi
            // 
            this.cbRadovi.AccessibleDescription = null;
            this.cbRadovi.AccessibleName = null;
            resources.ApplyResources(this.cbRadovi, "cbRadovi");
            this.cbRadovi.BackgroundImage = null;
            this.cbRadovi.Checked = true;
            this.cbRadovi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRadovi.Font = null;
            this.cbRadovi.Name = "cbRadovi";
            this.cbRadovi.SaveWindowProperty = true;
            this.cbRadovi.UseVisualStyleBackColor = true;
            this.cbRadovi.CheckedChanged += new System.EventHandler(this.cbRadovi_CheckedChanged);
            // 
            // cbMaterijali
            // 
            this.cbMaterijali.AccessibleDescription = null;
            this.cbMaterijali.AccessibleName = null;
            resources.ApplyResources(this.cbMaterijali, "cbMaterijali");
            this.cbMaterijali.BackgroundImage = null;
            this.cbMaterijali.Font = null;
            this.cbMaterijali.Name = "cbMaterijali";
            this.cbMaterijali.SaveWindowProperty = true;
            this.cbMaterijali.UseVisualStyleBackColor = true;
            this.cbMaterijali.CheckedChanged += new System.EventHandler(this.cbMaterijali_CheckedChanged);
            // 
            // cbRacun
            // 
            this.cbRacun.AccessibleDescription = null;
            this.cbRacun.AccessibleName = null;
            resources.ApplyResources(this.cbRacun, "cbRacun");
            this.cbRacun.BackgroundImage = null;
            this.cbRacun.Checked = true;
            this.cbRacun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRacun.Font = null;
            this.cbRacun.Name = "cbRacun";
            this.cbRacun.SaveWindowProperty = true;
            this.cbRacun.UseVisualStyleBackColor = true;
            this.cbRacun.CheckedChanged += new System.EventHandler(this.cbRacun_CheckedChanged);
            // 
            // cbKoristiOtp
            // 
            this.cbKoristiOtp.AccessibleDescription = null;
            this.cbKoristiOtp.AccessibleName = null;
            resources.ApplyResources(this.cbKoristiOtp, "cbKoristiOtp");
            this.cbKoristiOtp.BackgroundImage = null;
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
            // frmZatvoriRadniNalog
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
            this.Name = "frmZatvoriRadniNalog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZatvoriRadniNalog_FormClosing);
            this.Load += new System.EventHandler(this.frmZatvoriRadniNalog_Load);
            this.msRN.ResumeLayout(false);
            this.msRN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).EndInit();
            this.cmsOpcije.ResumeLayout(false);
            this.gbOtpremnica.ResumeLayout(false);
            this.gbOtpremnica.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbNarudzba.ResumeLayout(false);
            this.gbNarudzba.PerformLayout();
            this.gbTip.ResumeLayout(false);
            this.gbTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msRN;
        private System.Windows.Forms.ToolStripMenuItem noviRNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zatvoriToolStripMenuItem;
        internal System.Windows.Forms.TextBox tbKupac;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox tbNazivRN;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox tbPorez;
        internal System.Windows.Forms.TextBox tbSveUkIznos;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox tbUkIznos;
        private System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Button btnOpcije;
        private System.Windows.Forms.ContextMenuStrip cmsOpcije;
        private System.Windows.Forms.ToolStripMenuItem dodajNovuStavkuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editirajOdabranuStavkuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrisiOdabranuStavkuToolStripMenuItem;
        internal System.Windows.Forms.TextBox tbRabat;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox tbRacun;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblUpozorenje;
        internal System.Windows.Forms.DataGridView dgvStavke;
        internal System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbOtpremnica;
        private System.Windows.Forms.Label lblOtpremnica;
        internal System.Windows.Forms.DateTimePicker dtpDatumOtp;
        private System.Windows.Forms.Label lblDatOtp;
        internal System.Windows.Forms.TextBox tbOtpremnica;
        internal ELVIVEX.Kontrole.elvivexButton btnSave;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAutOtp;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbKoristiOtp;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbRacun;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbMaterijali;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbRadovi;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintRac;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintOtp;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbPrintRacOtp;
        internal System.Windows.Forms.TextBox tbSlanjeIznos;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbTip;
        internal System.Windows.Forms.RadioButton rbPredracun;
        internal System.Windows.Forms.RadioButton rbRacun;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbNarudzba;
        private System.Windows.Forms.GroupBox gbNarudzba;
        internal System.Windows.Forms.TextBox tbNarudzba;
        internal System.Windows.Forms.DateTimePicker dtpNarudzba;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn redni_br_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn stvarna_kolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn id_jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn jedinicna_cijena;
        private System.Windows.Forms.DataGridViewTextBoxColumn iznos_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn tip_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn porezna_stopa;
    }
}
