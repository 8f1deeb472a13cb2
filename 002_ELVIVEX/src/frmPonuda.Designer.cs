using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    partial class frmPonuda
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblKupac = new System.Windows.Forms.Label();
            this.tbKupac = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.lblBrojPon = new System.Windows.Forms.Label();
            this.cbAutomatskiBP = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbBrojPon = new System.Windows.Forms.TextBox();
            this.lblDatPon = new System.Windows.Forms.Label();
            this.dtpDatPon = new ELVIVEX.Kontrole.elvivexDate();
            this.cbRokIsporuke = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.dtpRokIsporuke = new ELVIVEX.Kontrole.elvivexDate();
            this.lblBrojNarudzbe = new System.Windows.Forms.Label();
            this.tbBrojNarudzbe = new System.Windows.Forms.TextBox();
            this.lblNacinPlacanja = new System.Windows.Forms.Label();
            this.tbNacinPlacanja = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.lblNacinIsporuke = new System.Windows.Forms.Label();
            this.tbNacinIsporuke = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.lblKomentar = new System.Windows.Forms.Label();
            this.tbKomentar = new System.Windows.Forms.TextBox();
            this.btnOpcije = new System.Windows.Forms.Button();
            this.cmsOpcije = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dodajStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editirajStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiStavkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvStavke = new System.Windows.Forms.DataGridView();
            this.sifra_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.naziv_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolicina_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jedinicna_cijena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iznos_stavke = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.porezna_stopa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRabat = new System.Windows.Forms.Label();
            this.tbRabatPosto = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.lblPorez = new System.Windows.Forms.Label();
            this.tbPorez = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.lblSlanje = new System.Windows.Forms.Label();
            this.tbSlanjeIznos = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.lblSveukupno = new System.Windows.Forms.Label();
            this.tbSveukupnaCijena = new ELVIVEX.Kontrole.elvivexTextBoxNumber();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbKupac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDatPon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRokIsporuke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinPlacanja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinIsporuke)).BeginInit();
            this.cmsOpcije.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKupac
            // 
            this.lblKupac.AutoSize = true;
            this.lblKupac.Location = new System.Drawing.Point(12, 15);
            this.lblKupac.Name = "lblKupac";
            this.lblKupac.Text = Resource.kupac;
            // 
            // tbKupac
            // 
            this.tbKupac.bazaTipPodatka = "kupac";
            this.tbKupac.Location = new System.Drawing.Point(130, 12);
            this.tbKupac.Name = "tbKupac";
            this.tbKupac.Size = new System.Drawing.Size(280, 20);
            this.tbKupac.TabIndex = 0;
            this.tbKupac.TextChanged += new System.EventHandler(this.tbKupac_TextChanged);
            // 
            // lblBrojPon
            // 
            this.lblBrojPon.AutoSize = true;
            this.lblBrojPon.Location = new System.Drawing.Point(12, 41);
            this.lblBrojPon.Name = "lblBrojPon";
            this.lblBrojPon.Text = Resource.naslovPonuda;
            // 
            // cbAutomatskiBP
            // 
            this.cbAutomatskiBP.Checked = true;
            this.cbAutomatskiBP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutomatskiBP.Location = new System.Drawing.Point(130, 38);
            this.cbAutomatskiBP.Name = "cbAutomatskiBP";
            this.cbAutomatskiBP.Size = new System.Drawing.Size(130, 20);
            this.cbAutomatskiBP.TabIndex = 1;
            this.cbAutomatskiBP.Text = "Automatic number";
            this.cbAutomatskiBP.UseVisualStyleBackColor = true;
            this.cbAutomatskiBP.CheckedChanged += new System.EventHandler(this.cbAutomatskiBP_CheckedChanged);
            // 
            // tbBrojPon
            // 
            this.tbBrojPon.Location = new System.Drawing.Point(265, 38);
            this.tbBrojPon.Name = "tbBrojPon";
            this.tbBrojPon.Size = new System.Drawing.Size(145, 20);
            this.tbBrojPon.TabIndex = 2;
            this.tbBrojPon.Visible = false;
            this.tbBrojPon.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // lblDatPon
            // 
            this.lblDatPon.AutoSize = true;
            this.lblDatPon.Location = new System.Drawing.Point(12, 67);
            this.lblDatPon.Name = "lblDatPon";
            this.lblDatPon.Text = "Date";
            // 
            // dtpDatPon
            // 
            this.dtpDatPon.Location = new System.Drawing.Point(130, 64);
            this.dtpDatPon.Name = "dtpDatPon";
            this.dtpDatPon.TabIndex = 3;
            this.dtpDatPon.DateChanged += new ELVIVEX.Kontrole.elvivexDate.DateChangedEventHandler(this.IzmjenaChanged);
            // 
            // cbRokIsporuke
            // 
            this.cbRokIsporuke.Location = new System.Drawing.Point(12, 92);
            this.cbRokIsporuke.Name = "cbRokIsporuke";
            this.cbRokIsporuke.Size = new System.Drawing.Size(115, 20);
            this.cbRokIsporuke.TabIndex = 4;
            this.cbRokIsporuke.Text = "Delivery deadline";
            this.cbRokIsporuke.UseVisualStyleBackColor = true;
            this.cbRokIsporuke.CheckedChanged += new System.EventHandler(this.cbRokIsporuke_CheckedChanged);
            // 
            // dtpRokIsporuke
            // 
            this.dtpRokIsporuke.Location = new System.Drawing.Point(130, 90);
            this.dtpRokIsporuke.Name = "dtpRokIsporuke";
            this.dtpRokIsporuke.TabIndex = 5;
            this.dtpRokIsporuke.Visible = false;
            this.dtpRokIsporuke.DateChanged += new ELVIVEX.Kontrole.elvivexDate.DateChangedEventHandler(this.IzmjenaChanged);
            // 
            // lblBrojNarudzbe
            // 
            this.lblBrojNarudzbe.AutoSize = true;
            this.lblBrojNarudzbe.Location = new System.Drawing.Point(12, 119);
            this.lblBrojNarudzbe.Name = "lblBrojNarudzbe";
            this.lblBrojNarudzbe.Text = Resource.naslovNarudzba;
            // 
            // tbBrojNarudzbe
            // 
            this.tbBrojNarudzbe.Location = new System.Drawing.Point(130, 116);
            this.tbBrojNarudzbe.Name = "tbBrojNarudzbe";
            this.tbBrojNarudzbe.Size = new System.Drawing.Size(280, 20);
            this.tbBrojNarudzbe.TabIndex = 6;
            this.tbBrojNarudzbe.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // lblNacinPlacanja
            // 
            this.lblNacinPlacanja.AutoSize = true;
            this.lblNacinPlacanja.Location = new System.Drawing.Point(430, 15);
            this.lblNacinPlacanja.Name = "lblNacinPlacanja";
            this.lblNacinPlacanja.Text = Resource.naslovNacinPl;
            // 
            // tbNacinPlacanja
            // 
            this.tbNacinPlacanja.bazaTipPodatka = "nacin_placanja";
            this.tbNacinPlacanja.Location = new System.Drawing.Point(540, 12);
            this.tbNacinPlacanja.Name = "tbNacinPlacanja";
            this.tbNacinPlacanja.Size = new System.Drawing.Size(168, 20);
            this.tbNacinPlacanja.TabIndex = 7;
            this.tbNacinPlacanja.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // lblNacinIsporuke
            // 
            this.lblNacinIsporuke.AutoSize = true;
            this.lblNacinIsporuke.Location = new System.Drawing.Point(430, 41);
            this.lblNacinIsporuke.Name = "lblNacinIsporuke";
            this.lblNacinIsporuke.Text = Resource.naslovNacinIsp;
            // 
            // tbNacinIsporuke
            // 
            this.tbNacinIsporuke.bazaTipPodatka = "nacin_isporuke";
            this.tbNacinIsporuke.Location = new System.Drawing.Point(540, 38);
            this.tbNacinIsporuke.Name = "tbNacinIsporuke";
            this.tbNacinIsporuke.Size = new System.Drawing.Size(168, 20);
            this.tbNacinIsporuke.TabIndex = 8;
            this.tbNacinIsporuke.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // lblKomentar
            // 
            this.lblKomentar.AutoSize = true;
            this.lblKomentar.Location = new System.Drawing.Point(430, 67);
            this.lblKomentar.Name = "lblKomentar";
            this.lblKomentar.Text = "Comment";
            // 
            // tbKomentar
            // 
            this.tbKomentar.Location = new System.Drawing.Point(540, 64);
            this.tbKomentar.Multiline = true;
            this.tbKomentar.Name = "tbKomentar";
            this.tbKomentar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbKomentar.Size = new System.Drawing.Size(168, 72);
            this.tbKomentar.TabIndex = 9;
            this.tbKomentar.TextChanged += new System.EventHandler(this.IzmjenaChanged);
            // 
            // btnOpcije
            // 
            this.btnOpcije.Location = new System.Drawing.Point(12, 146);
            this.btnOpcije.Name = "btnOpcije";
            this.btnOpcije.Size = new System.Drawing.Size(100, 24);
            this.btnOpcije.TabIndex = 10;
            this.btnOpcije.Text = "Options";
            this.btnOpcije.UseVisualStyleBackColor = true;
            this.btnOpcije.Click += new System.EventHandler(this.btnOpcije_Click);
            // 
            // cmsOpcije
            // 
            this.cmsOpcije.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajStavkuToolStripMenuItem,
            this.editirajStavkuToolStripMenuItem,
            this.obrisiStavkuToolStripMenuItem});
            this.cmsOpcije.Name = "cmsOpcije";
            // 
            // dodajStavkuToolStripMenuItem
            // 
            this.dodajStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.plus2;
            this.dodajStavkuToolStripMenuItem.Name = "dodajStavkuToolStripMenuItem";
            this.dodajStavkuToolStripMenuItem.Text = "New item";
            this.dodajStavkuToolStripMenuItem.Click += new System.EventHandler(this.dodajStavkuToolStripMenuItem_Click);
            // 
            // editirajStavkuToolStripMenuItem
            // 
            this.editirajStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.upitnik;
            this.editirajStavkuToolStripMenuItem.Name = "editirajStavkuToolStripMenuItem";
            this.editirajStavkuToolStripMenuItem.Text = "Edit item";
            this.editirajStavkuToolStripMenuItem.Click += new System.EventHandler(this.editirajStavkuToolStripMenuItem_Click);
            // 
            // obrisiStavkuToolStripMenuItem
            // 
            this.obrisiStavkuToolStripMenuItem.Image = global::ELVIVEX.Properties.Resources.iksic;
            this.obrisiStavkuToolStripMenuItem.Name = "obrisiStavkuToolStripMenuItem";
            this.obrisiStavkuToolStripMenuItem.Text = Resource.deleteMS;
            this.obrisiStavkuToolStripMenuItem.Click += new System.EventHandler(this.obrisiStavkuToolStripMenuItem_Click);
            // 
            // dgvStavke
            // 
            this.dgvStavke.AllowUserToAddRows = false;
            this.dgvStavke.AllowUserToDeleteRows = false;
            this.dgvStavke.AllowUserToResizeRows = false;
            this.dgvStavke.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStavke.AutoGenerateColumns = false;
            this.dgvStavke.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStavke.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sifra_stavke,
            this.naziv_stavke,
            this.kolicina_stavke,
            this.jm,
            this.jedinicna_cijena,
            this.iznos_stavke,
            this.porezna_stopa});
            this.dgvStavke.Location = new System.Drawing.Point(12, 176);
            this.dgvStavke.MultiSelect = false;
            this.dgvStavke.Name = "dgvStavke";
            this.dgvStavke.ReadOnly = true;
            this.dgvStavke.RowHeadersVisible = false;
            this.dgvStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStavke.Size = new System.Drawing.Size(696, 220);
            this.dgvStavke.TabIndex = 11;
            // 
            // sifra_stavke
            // 
            this.sifra_stavke.DataPropertyName = "sifra_stavke";
            this.sifra_stavke.HeaderText = "Code";
            this.sifra_stavke.Name = "sifra_stavke";
            this.sifra_stavke.ReadOnly = true;
            // 
            // naziv_stavke
            // 
            this.naziv_stavke.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.naziv_stavke.DataPropertyName = "naziv_stavke";
            this.naziv_stavke.HeaderText = "Name";
            this.naziv_stavke.Name = "naziv_stavke";
            this.naziv_stavke.ReadOnly = true;
            // 
            // kolicina_stavke
            // 
            this.kolicina_stavke.DataPropertyName = "kolicina_stavke";
            this.kolicina_stavke.DefaultCellStyle.Format = "N3";
            this.kolicina_stavke.HeaderText = "Quantity";
            this.kolicina_stavke.Name = "kolicina_stavke";
            this.kolicina_stavke.ReadOnly = true;
            this.kolicina_stavke.Width = 80;
            // 
            // jm
            // 
            this.jm.DataPropertyName = "jm";
            this.jm.HeaderText = "JM";
            this.jm.Name = "jm";
            this.jm.ReadOnly = true;
            this.jm.Width = 50;
            // 
            // jedinicna_cijena
            // 
            this.jedinicna_cijena.DataPropertyName = "jedinicna_cijena";
            this.jedinicna_cijena.DefaultCellStyle.Format = "N2";
            this.jedinicna_cijena.HeaderText = "Price";
            this.jedinicna_cijena.Name = "jedinicna_cijena";
            this.jedinicna_cijena.ReadOnly = true;
            this.jedinicna_cijena.Width = 90;
            // 
            // iznos_stavke
            // 
            this.iznos_stavke.DataPropertyName = "iznos_stavke";
            this.iznos_stavke.DefaultCellStyle.Format = "N2";
            this.iznos_stavke.HeaderText = "Amount";
            this.iznos_stavke.Name = "iznos_stavke";
            this.iznos_stavke.ReadOnly = true;
            this.iznos_stavke.Width = 90;
            // 
            // porezna_stopa
            // 
            this.porezna_stopa.DataPropertyName = "porezna_stopa";
            this.porezna_stopa.HeaderText = Resource.naslovPorez + " %";
            this.porezna_stopa.Name = "porezna_stopa";
            this.porezna_stopa.ReadOnly = true;
            this.porezna_stopa.Width = 60;
            // 
            // lblRabat
            // 
            this.lblRabat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRabat.AutoSize = true;
            this.lblRabat.Location = new System.Drawing.Point(330, 409);
            this.lblRabat.Name = "lblRabat";
            this.lblRabat.Text = "Discount %";
            // 
            // tbRabatPosto
            // 
            this.tbRabatPosto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRabatPosto.DecimalPlaces = 2;
            this.tbRabatPosto.Location = new System.Drawing.Point(420, 406);
            this.tbRabatPosto.Name = "tbRabatPosto";
            this.tbRabatPosto.Size = new System.Drawing.Size(90, 20);
            this.tbRabatPosto.TabIndex = 12;
            this.tbRabatPosto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRabatPosto.TextChanged += new System.EventHandler(this.IznosChanged);
            // 
            // lblPorez
            // 
            this.lblPorez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPorez.AutoSize = true;
            this.lblPorez.Location = new System.Drawing.Point(530, 409);
            this.lblPorez.Name = "lblPorez";
            this.lblPorez.Text = Resource.naslovPorez;
            // 
            // tbPorez
            // 
            this.tbPorez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPorez.DecimalPlaces = 2;
            this.tbPorez.Location = new System.Drawing.Point(618, 406);
            this.tbPorez.Name = "tbPorez";
            this.tbPorez.NumberType = NumberType.Money;
            this.tbPorez.ReadOnly = true;
            this.tbPorez.Size = new System.Drawing.Size(90, 20);
            this.tbPorez.TabStop = false;
            this.tbPorez.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSlanje
            // 
            this.lblSlanje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSlanje.AutoSize = true;
            this.lblSlanje.Location = new System.Drawing.Point(330, 435);
            this.lblSlanje.Name = "lblSlanje";
            this.lblSlanje.Text = "Shipping";
            // 
            // tbSlanjeIznos
            // 
            this.tbSlanjeIznos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSlanjeIznos.DecimalPlaces = 2;
            this.tbSlanjeIznos.Location = new System.Drawing.Point(420, 432);
            this.tbSlanjeIznos.Name = "tbSlanjeIznos";
            this.tbSlanjeIznos.NumberType = NumberType.Money;
            this.tbSlanjeIznos.Size = new System.Drawing.Size(90, 20);
            this.tbSlanjeIznos.TabIndex = 13;
            this.tbSlanjeIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSlanjeIznos.TextChanged += new System.EventHandler(this.IznosChanged);
            // 
            // lblSveukupno
            // 
            this.lblSveukupno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSveukupno.AutoSize = true;
            this.lblSveukupno.Location = new System.Drawing.Point(530, 435);
            this.lblSveukupno.Name = "lblSveukupno";
            this.lblSveukupno.Text = "Total";
            // 
            // tbSveukupnaCijena
            // 
            this.tbSveukupnaCijena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSveukupnaCijena.DecimalPlaces = 2;
            this.tbSveukupnaCijena.Location = new System.Drawing.Point(618, 432);
            this.tbSveukupnaCijena.Name = "tbSveukupnaCijena";
            this.tbSveukupnaCijena.NumberType = NumberType.Money;
            this.tbSveukupnaCijena.ReadOnly = true;
            this.tbSveukupnaCijena.Size = new System.Drawing.Size(90, 20);
            this.tbSveukupnaCijena.TabStop = false;
            this.tbSveukupnaCijena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Location = new System.Drawing.Point(608, 468);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmPonuda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 508);
            this.Controls.Add(this.lblKupac);
            this.Controls.Add(this.tbKupac);
            this.Controls.Add(this.lblBrojPon);
            this.Controls.Add(this.cbAutomatskiBP);
            this.Controls.Add(this.tbBrojPon);
            this.Controls.Add(this.lblDatPon);
            this.Controls.Add(this.dtpDatPon);
            this.Controls.Add(this.cbRokIsporuke);
            this.Controls.Add(this.dtpRokIsporuke);
            this.Controls.Add(this.lblBrojNarudzbe);
            this.Controls.Add(this.tbBrojNarudzbe);
            this.Controls.Add(this.lblNacinPlacanja);
            this.Controls.Add(this.tbNacinPlacanja);
            this.Controls.Add(this.lblNacinIsporuke);
            this.Controls.Add(this.tbNacinIsporuke);
            this.Controls.Add(this.lblKomentar);
            this.Controls.Add(this.tbKomentar);
            this.Controls.Add(this.btnOpcije);
            this.Controls.Add(this.dgvStavke);
            this.Controls.Add(this.lblRabat);
            this.Controls.Add(this.tbRabatPosto);
            this.Controls.Add(this.lblPorez);
            this.Controls.Add(this.tbPorez);
            this.Controls.Add(this.lblSlanje);
            this.Controls.Add(this.tbSlanjeIznos);
            this.Controls.Add(this.lblSveukupno);
            this.Controls.Add(this.tbSveukupnaCijena);
            this.Controls.Add(this.btnSave);
            this.MinimumSize = new System.Drawing.Size(736, 400);
            this.Name = "frmPonuda";
            this.Text = Resource.naslovPonuda;
            this.Load += new System.EventHandler(this.frmPonuda_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPonuda_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tbKupac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDatPon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRokIsporuke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinPlacanja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNacinIsporuke)).EndInit();
            this.cmsOpcije.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblKupac;
        private ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbKupac;
        private System.Windows.Forms.Label lblBrojPon;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbAutomatskiBP;
        internal System.Windows.Forms.TextBox tbBrojPon;
        private System.Windows.Forms.Label lblDatPon;
        internal ELVIVEX.Kontrole.elvivexDate dtpDatPon;
        internal ELVIVEX.Kontrole.elvivexCheckBox cbRokIsporuke;
        internal ELVIVEX.Kontrole.elvivexDate dtpRokIsporuke;
        private System.Windows.Forms.Label lblBrojNarudzbe;
        internal System.Windows.Forms.TextBox tbBrojNarudzbe;
        private System.Windows.Forms.Label lblNacinPlacanja;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbNacinPlacanja;
        private System.Windows.Forms.Label lblNacinIsporuke;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbNacinIsporuke;
        private System.Windows.Forms.Label lblKomentar;
        internal System.Windows.Forms.TextBox tbKomentar;
        private System.Windows.Forms.Button btnOpcije;
        private System.Windows.Forms.ContextMenuStrip cmsOpcije;
        private System.Windows.Forms.ToolStripMenuItem dodajStavkuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editirajStavkuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrisiStavkuToolStripMenuItem;
        internal System.Windows.Forms.DataGridView dgvStavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn sifra_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn naziv_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolicina_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn jm;
        private System.Windows.Forms.DataGridViewTextBoxColumn jedinicna_cijena;
        private System.Windows.Forms.DataGridViewTextBoxColumn iznos_stavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn porezna_stopa;
        private System.Windows.Forms.Label lblRabat;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbRabatPosto;
        private System.Windows.Forms.Label lblPorez;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbPorez;
        private System.Windows.Forms.Label lblSlanje;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbSlanjeIznos;
        private System.Windows.Forms.Label lblSveukupno;
        internal ELVIVEX.Kontrole.elvivexTextBoxNumber tbSveukupnaCijena;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
    }
}
