namespace ELVIVEX {
    partial class frmNoviMat {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoviMat));
            this.tpMatOP = new System.Windows.Forms.TabPage();
            this.tbSkladiste = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbSvojstva = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbJM = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.cbProdaja = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbProizvodnja = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbDodGrp = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrdDet = new System.Windows.Forms.Button();
            this.btnIzbGrp = new System.Windows.Forms.Button();
            this.btnDodGrp = new System.Windows.Forms.Button();
            this.dgvGrupe = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.btnLogo = new System.Windows.Forms.Button();
            this.pbIkona = new ELVIVEX.Kontrole.elvivexPictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbOpis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbOznaka = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tcMaterijali = new System.Windows.Forms.TabControl();
            this.msMatPr = new System.Windows.Forms.MenuStrip();
            this.materijalproizvodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiPodatkeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.tpMatOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSkladiste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSvojstva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIkona)).BeginInit();
            this.tcMaterijali.SuspendLayout();
            this.msMatPr.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tcMaterijali);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_materijal";
            this.dbObject.MainTable = "materijali";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.ParentForm = this;
            this.dbObject.PrimaryKey = "id_materijal";
            this.dbObject.ReadCommand = "public.dohvati_info_materijal(@id)";
            this.dbObject.RealTableName = "public.materijali";
            this.dbObject.WriteCommand = "public.spremi_materijal(@id,@oznaka,@naziv,@opis,@id_slika,@jm,@proizvodnja,@aktivan,@prodaja,@idprim,@idsvj,@idskl,@grupe_promjena,@broj_grupa,@grupe,@last_change,@force_write)";
            // 
            // tpMatOP
            // 
            this.tpMatOP.Controls.Add(this.tbSkladiste);
            this.tpMatOP.Controls.Add(this.tbSvojstva);
            this.tpMatOP.Controls.Add(this.tbJM);
            this.tpMatOP.Controls.Add(this.cbProdaja);
            this.tpMatOP.Controls.Add(this.cbProizvodnja);
            this.tpMatOP.Controls.Add(this.cbAktivan);
            this.tpMatOP.Controls.Add(this.tbDodGrp);
            this.tpMatOP.Controls.Add(this.btnSave);
            this.tpMatOP.Controls.Add(this.lastChange);
            this.tpMatOP.Controls.Add(this.label6);
            this.tpMatOP.Controls.Add(this.label5);
            this.tpMatOP.Controls.Add(this.btnPrdDet);
            this.tpMatOP.Controls.Add(this.btnIzbGrp);
            this.tpMatOP.Controls.Add(this.btnDodGrp);
            this.tpMatOP.Controls.Add(this.dgvGrupe);
            this.tpMatOP.Controls.Add(this.btnLogo);
            this.tpMatOP.Controls.Add(this.pbIkona);
            this.tpMatOP.Controls.Add(this.label4);
            this.tpMatOP.Controls.Add(this.tbOpis);
            this.tpMatOP.Controls.Add(this.label3);
            this.tpMatOP.Controls.Add(this.tbNaziv);
            this.tpMatOP.Controls.Add(this.label2);
            this.tpMatOP.Controls.Add(this.tbOznaka);
            this.tpMatOP.Controls.Add(this.label1);
            resources.ApplyResources(this.tpMatOP, "tpMatOP");
            this.tpMatOP.Name = "tpMatOP";
            this.tpMatOP.UseVisualStyleBackColor = true;
            // 
            // tbSkladiste
            // 
            resources.ApplyResources(this.tbSkladiste, "tbSkladiste");
            this.tbSkladiste.AutoFillOnLoad = true;
            this.tbSkladiste.bazaId = null;
            this.tbSkladiste.bazaKolona = null;
            this.tbSkladiste.bazaOpis = null;
            this.tbSkladiste.bazaShema = null;
            this.tbSkladiste.bazaTipPodatka = "skladiste";
            this.tbSkladiste.bazaUvjet = null;
            this.tbSkladiste.Name = "tbSkladiste";
            this.tbSkladiste.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbSkladiste.SQLReadObject = "id_skladiste";
            this.tbSkladiste.SQLWriteObject = "idskl";
            this.tbSkladiste.ValidateObject += new ELVIVEX.SerializeDatabaseObject.ObjectValidation(this.ValidateEntered);
            // 
            // tbSvojstva
            // 
            resources.ApplyResources(this.tbSvojstva, "tbSvojstva");
            this.tbSvojstva.bazaId = null;
            this.tbSvojstva.bazaKolona = null;
            this.tbSvojstva.bazaOpis = null;
            this.tbSvojstva.bazaShema = null;
            this.tbSvojstva.bazaTipPodatka = "svojstvo_materijala";
            this.tbSvojstva.bazaUvjet = null;
            this.tbSvojstva.Name = "tbSvojstva";
            this.tbSvojstva.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbSvojstva.SQLReadObject = "id_svojstvo";
            this.tbSvojstva.SQLWriteObject = "idsvj";
            // 
            // tbJM
            // 
            this.tbJM.bazaId = null;
            this.tbJM.bazaKolona = null;
            this.tbJM.bazaOpis = null;
            this.tbJM.bazaShema = null;
            this.tbJM.bazaTipPodatka = "jedinica_mjere";
            this.tbJM.bazaUvjet = null;
            resources.ApplyResources(this.tbJM, "tbJM");
            this.tbJM.Name = "tbJM";
            this.tbJM.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbJM.SQLReadObject = "id_jm";
            this.tbJM.SQLWriteObject = "jm";
            this.tbJM.ValidateObject += new ELVIVEX.SerializeDatabaseObject.ObjectValidation(this.ValidateEntered);
            // 
            // cbProdaja
            // 
            this.cbProdaja.CheckedTS = false;
            resources.ApplyResources(this.cbProdaja, "cbProdaja");
            this.cbProdaja.Name = "cbProdaja";
            this.cbProdaja.SaveWindowProperty = true;
            this.cbProdaja.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbProdaja.SQLReadObject = "prodaja_mat";
            this.cbProdaja.SQLWriteObject = "prodaja";
            this.cbProdaja.UseVisualStyleBackColor = true;
            this.cbProdaja.CheckedChanged += new System.EventHandler(this.cbProdaja_CheckedChanged);
            // 
            // cbProizvodnja
            // 
            this.cbProizvodnja.CheckedTS = false;
            resources.ApplyResources(this.cbProizvodnja, "cbProizvodnja");
            this.cbProizvodnja.Name = "cbProizvodnja";
            this.cbProizvodnja.SaveWindowProperty = true;
            this.cbProizvodnja.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbProizvodnja.SQLReadObject = "proizvodnja_mat";
            this.cbProizvodnja.SQLWriteObject = "proizvodnja";
            this.cbProizvodnja.UseVisualStyleBackColor = true;
            // 
            // cbAktivan
            // 
            this.cbAktivan.Checked = true;
            this.cbAktivan.CheckedTS = true;
            this.cbAktivan.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.cbAktivan, "cbAktivan");
            this.cbAktivan.Name = "cbAktivan";
            this.cbAktivan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivan.SQLReadObject = "aktivan_row";
            this.cbAktivan.SQLWriteObject = "aktivan";
            this.cbAktivan.UseVisualStyleBackColor = true;
            // 
            // tbDodGrp
            // 
            this.tbDodGrp.bazaId = null;
            this.tbDodGrp.bazaKolona = null;
            this.tbDodGrp.bazaOpis = null;
            this.tbDodGrp.bazaShema = null;
            this.tbDodGrp.bazaTipPodatka = "grupa_materijala";
            this.tbDodGrp.bazaUvjet = null;
            resources.ApplyResources(this.tbDodGrp, "tbDodGrp");
            this.tbDodGrp.Name = "tbDodGrp";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnPrdDet
            // 
            resources.ApplyResources(this.btnPrdDet, "btnPrdDet");
            this.btnPrdDet.Name = "btnPrdDet";
            this.btnPrdDet.UseVisualStyleBackColor = true;
            this.btnPrdDet.Click += new System.EventHandler(this.btnPrdDet_Click);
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
            // dgvGrupe
            // 
            this.dgvGrupe.AddToGroup = this.btnDodGrp;
            this.dgvGrupe.AllowUserToAddRows = false;
            this.dgvGrupe.AllowUserToDeleteRows = false;
            this.dgvGrupe.AllowUserToResizeRows = false;
            this.dgvGrupe.AutoGenerateColumns = false;
            this.dgvGrupe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrupe.GroupTextBox = this.tbDodGrp;
            resources.ApplyResources(this.dgvGrupe, "dgvGrupe");
            this.dgvGrupe.MultiSelect = false;
            this.dgvGrupe.Name = "dgvGrupe";
            this.dgvGrupe.ReadOnly = true;
            this.dgvGrupe.RemoveFromGroup = this.btnIzbGrp;
            this.dgvGrupe.RowHeadersVisible = false;
            this.dgvGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrupe.SQLReadObject = "id_materijal";
            this.dgvGrupe.SQLWriteObjectChanged = "grupe_promjena";
            this.dgvGrupe.SQLWriteObjectData = "grupe";
            this.dgvGrupe.SQLWriteObjectLength = "broj_grupa";
            this.dgvGrupe.TablicaOsnovna = "materijali";
            this.dgvGrupe.TablicaOsnovnaKolonaID = "id_materijal";
            this.dgvGrupe.TablicaPripadnosti = "pripadnost_materijala";
            this.dgvGrupe.TablicaVezna = "grupe_materijala";
            this.dgvGrupe.TablicaVeznaKolonaID = "id_grupa_mat";
            this.dgvGrupe.TablicaVeznaKolonaNaziv = "naziv_grm";
            // 
            // btnLogo
            // 
            resources.ApplyResources(this.btnLogo, "btnLogo");
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // pbIkona
            // 
            resources.ApplyResources(this.pbIkona, "pbIkona");
            this.pbIkona.Name = "pbIkona";
            this.pbIkona.SQLDbType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.pbIkona.SQLReadObject = "id_mala_slika";
            this.pbIkona.SQLWriteObject = "id_slika";
            this.pbIkona.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbOpis
            // 
            this.tbOpis.AcceptsReturn = true;
            resources.ApplyResources(this.tbOpis, "tbOpis");
            this.dbExtender.SetDbType(this.tbOpis, NpgsqlTypes.NpgsqlDbType.Text);
            this.tbOpis.Name = "tbOpis";
            this.dbExtender.SetReadObject(this.tbOpis, "opis_mat");
            this.dbExtender.SetWriteObject(this.tbOpis, "opis");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            this.dbExtender.SetDbType(this.tbNaziv, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbNaziv, "naziv_mat");
            this.dbExtender.SetWriteObject(this.tbNaziv, "naziv");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbOznaka
            // 
            resources.ApplyResources(this.tbOznaka, "tbOznaka");
            this.tbOznaka.Name = "tbOznaka";
            this.dbExtender.SetDbType(this.tbOznaka, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbOznaka, "oznaka_mat");
            this.dbExtender.SetWriteObject(this.tbOznaka, "oznaka");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tcMaterijali
            // 
            this.tcMaterijali.Controls.Add(this.tpMatOP);
            resources.ApplyResources(this.tcMaterijali, "tcMaterijali");
            this.tcMaterijali.Name = "tcMaterijali";
            this.tcMaterijali.SelectedIndex = 0;
            // 
            // msMatPr
            // 
            this.msMatPr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materijalproizvodToolStripMenuItem});
            resources.ApplyResources(this.msMatPr, "msMatPr");
            this.msMatPr.MdiWindowListItem = this.materijalproizvodToolStripMenuItem;
            this.msMatPr.Name = "msMatPr";
            // 
            // materijalproizvodToolStripMenuItem
            // 
            this.materijalproizvodToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spremiPodatkeToolStripMenuItem});
            resources.ApplyResources(this.materijalproizvodToolStripMenuItem, "materijalproizvodToolStripMenuItem");
            this.materijalproizvodToolStripMenuItem.Name = "materijalproizvodToolStripMenuItem";
            // 
            // spremiPodatkeToolStripMenuItem
            // 
            resources.ApplyResources(this.spremiPodatkeToolStripMenuItem, "spremiPodatkeToolStripMenuItem");
            this.spremiPodatkeToolStripMenuItem.Name = "spremiPodatkeToolStripMenuItem";
            this.spremiPodatkeToolStripMenuItem.Click += new System.EventHandler(this.spremiPodatkeToolStripMenuItem_Click);
            // 
            // frmNoviMat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msMatPr);
            this.MainMenuStrip = this.msMatPr;
            this.Name = "frmNoviMat";
            this.MultiFormControl = this.tcMaterijali;
            this.MultiFormName = "materijal_sfi";
            this.SystemIcon = "add_materijali_ico";
            this.Controls.SetChildIndex(this.msMatPr, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.tpMatOP.ResumeLayout(false);
            this.tpMatOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSkladiste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSvojstva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIkona)).EndInit();
            this.tcMaterijali.ResumeLayout(false);
            this.msMatPr.ResumeLayout(false);
            this.msMatPr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabPage tpMatOP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnLogo;
        internal Kontrole.elvivexPictureBox pbIkona;
        private System.Windows.Forms.Button btnIzbGrp;
        private System.Windows.Forms.Button btnDodGrp;
        internal Kontrole.elvivexDataGridViewLinkedTable dgvGrupe;
        internal System.Windows.Forms.TextBox tbOznaka;
        internal System.Windows.Forms.TextBox tbNaziv;
        internal System.Windows.Forms.TextBox tbOpis;
        private System.Windows.Forms.ToolStripMenuItem materijalproizvodToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiPodatkeToolStripMenuItem;
        internal System.Windows.Forms.TabControl tcMaterijali;
        internal System.Windows.Forms.MenuStrip msMatPr;
        private System.Windows.Forms.Button btnPrdDet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        internal Kontrole.LastChange lastChange;
        private Kontrole.elvivexButton btnSave;
        internal Kontrole.elvivexAutoCompleteTextBox tbDodGrp;
        internal Kontrole.elvivexAutoCompleteTextBox tbJM;
        internal Kontrole.elvivexAutoCompleteTextBox tbSvojstva;
        internal Kontrole.elvivexAutoCompleteTextBox tbSkladiste;
        internal Kontrole.elvivexCheckBox cbAktivan;
        internal Kontrole.elvivexCheckBox cbProdaja;
        internal Kontrole.elvivexCheckBox cbProizvodnja;

    }
}
