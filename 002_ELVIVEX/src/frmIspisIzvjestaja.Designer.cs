using ELVIVEX.Prijevodi;
namespace ELVIVEX
{
	partial class frmIspisIzvjestaja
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIspisIzvjestaja));
			this.tbBroj = new System.Windows.Forms.TextBox();
			this.lblBroj = new System.Windows.Forms.Label();
			this.dgvPredlosci = new System.Windows.Forms.DataGridView();
			this.id_tdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.naziv_izvjestaja = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.jezik_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.datoteka_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.direktorij = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.save_to_disk = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.save_to_database = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.parametri_izvjestaja = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pravilo_ispisa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idautor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.vrijemezp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cbPG = new ELVIVEX.Kontrole.elvivexCheckBox();
			this.cbGrupe = new System.Windows.Forms.ComboBox();
			this.mainPnl = new System.Windows.Forms.Panel();
			this.pnlDinamickeKontrole = new System.Windows.Forms.Panel();
			this.btnExport = new ELVIVEX.Kontrole.elvivexButton();
			this.btnPrint = new ELVIVEX.Kontrole.elvivexButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvPredlosci)).BeginInit();
			this.mainPnl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPrint)).BeginInit();
			this.SuspendLayout();
			// 
			// tbBroj
			// 
			resources.ApplyResources(this.tbBroj, "tbBroj");
			this.tbBroj.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tbBroj.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.tbBroj.Name = "tbBroj";
			// 
			// lblBroj
			// 
			resources.ApplyResources(this.lblBroj, "lblBroj");
			this.lblBroj.Name = "lblBroj";
			// 
			// dgvPredlosci
			// 
			this.dgvPredlosci.AllowUserToAddRows = false;
			this.dgvPredlosci.AllowUserToDeleteRows = false;
			this.dgvPredlosci.AllowUserToOrderColumns = true;
			this.dgvPredlosci.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvPredlosci, "dgvPredlosci");
			this.dgvPredlosci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPredlosci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id_tdi,
            this.naziv_izvjestaja,
            this.jezik_id,
            this.datoteka_id,
            this.direktorij,
            this.save_to_disk,
            this.save_to_database,
            this.parametri_izvjestaja,
            this.pravilo_ispisa_id,
            this.idautor,
            this.vrijemezp});
			this.dgvPredlosci.MultiSelect = false;
			this.dgvPredlosci.Name = "dgvPredlosci";
			this.dgvPredlosci.ReadOnly = true;
			this.dgvPredlosci.RowHeadersVisible = false;
			this.dgvPredlosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPredlosci.SelectionChanged += new System.EventHandler(this.dgvPredlosci_SelectionChanged);
			// 
			// id_tdi
			// 
			this.id_tdi.DataPropertyName = "id_tdi";
			resources.ApplyResources(this.id_tdi, "id_tdi");
			this.id_tdi.Name = "id_tdi";
			this.id_tdi.ReadOnly = true;
			// 
			// naziv_izvjestaja
			// 
			this.naziv_izvjestaja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.naziv_izvjestaja.DataPropertyName = "naziv_izvjestaja";
			resources.ApplyResources(this.naziv_izvjestaja, "naziv_izvjestaja");
			this.naziv_izvjestaja.Name = "naziv_izvjestaja";
			this.naziv_izvjestaja.ReadOnly = true;
			// 
			// jezik_id
			// 
			this.jezik_id.DataPropertyName = "jezik_id";
			resources.ApplyResources(this.jezik_id, "jezik_id");
			this.jezik_id.Name = "jezik_id";
			this.jezik_id.ReadOnly = true;
			// 
			// datoteka_id
			// 
			this.datoteka_id.DataPropertyName = "datoteka_id";
			resources.ApplyResources(this.datoteka_id, "datoteka_id");
			this.datoteka_id.Name = "datoteka_id";
			this.datoteka_id.ReadOnly = true;
			// 
			// direktorij
			// 
			this.direktorij.DataPropertyName = "direktorij";
			resources.ApplyResources(this.direktorij, "direktorij");
			this.direktorij.Name = "direktorij";
			this.direktorij.ReadOnly = true;
			// 
			// save_to_disk
			// 
			this.save_to_disk.DataPropertyName = "save_to_disk";
			resources.ApplyResources(this.save_to_disk, "save_to_disk");
			this.save_to_disk.Name = "save_to_disk";
			this.save_to_disk.ReadOnly = true;
			// 
			// save_to_database
			// 
			this.save_to_database.DataPropertyName = "save_to_database";
			resources.ApplyResources(this.save_to_database, "save_to_database");
			this.save_to_database.Name = "save_to_database";
			this.save_to_database.ReadOnly = true;
			// 
			// parametri_izvjestaja
			// 
			this.parametri_izvjestaja.DataPropertyName = "parametri_izvjestaja";
			resources.ApplyResources(this.parametri_izvjestaja, "parametri_izvjestaja");
			this.parametri_izvjestaja.Name = "parametri_izvjestaja";
			this.parametri_izvjestaja.ReadOnly = true;
			// 
			// pravilo_ispisa_id
			// 
			this.pravilo_ispisa_id.DataPropertyName = "pravilo_ispisa_id";
			resources.ApplyResources(this.pravilo_ispisa_id, "pravilo_ispisa_id");
			this.pravilo_ispisa_id.Name = "pravilo_ispisa_id";
			this.pravilo_ispisa_id.ReadOnly = true;
			// 
			// idautor
			// 
			this.idautor.DataPropertyName = "idautor";
			resources.ApplyResources(this.idautor, "idautor");
			this.idautor.Name = "idautor";
			this.idautor.ReadOnly = true;
			// 
			// vrijemezp
			// 
			this.vrijemezp.DataPropertyName = "vrijemezp";
			resources.ApplyResources(this.vrijemezp, "vrijemezp");
			this.vrijemezp.Name = "vrijemezp";
			this.vrijemezp.ReadOnly = true;
			// 
			// cbPG
			// 
			resources.ApplyResources(this.cbPG, "cbPG");
			this.cbPG.Name = "cbPG";
			this.cbPG.UseVisualStyleBackColor = true;
			this.cbPG.CheckedChanged += new System.EventHandler(this.cbPG_CheckedChanged);
			// 
			// cbGrupe
			// 
			resources.ApplyResources(this.cbGrupe, "cbGrupe");
			this.cbGrupe.DisplayMember = "naziv_grupe_predlozaka_izvjestaja";
			this.cbGrupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGrupe.FormattingEnabled = true;
			this.cbGrupe.Name = "cbGrupe";
			this.cbGrupe.ValueMember = "grupa_predlozaka_izvjestaja_id";
			this.cbGrupe.SelectedIndexChanged += new System.EventHandler(this.cbGrupe_SelectedIndexChanged);
			// 
			// mainPnl
			// 
			this.mainPnl.Controls.Add(this.pnlDinamickeKontrole);
			this.mainPnl.Controls.Add(this.btnExport);
			this.mainPnl.Controls.Add(this.btnPrint);
			this.mainPnl.Controls.Add(this.cbPG);
			this.mainPnl.Controls.Add(this.cbGrupe);
			this.mainPnl.Controls.Add(this.tbBroj);
			this.mainPnl.Controls.Add(this.lblBroj);
			this.mainPnl.Controls.Add(this.dgvPredlosci);
			resources.ApplyResources(this.mainPnl, "mainPnl");
			this.mainPnl.Name = "mainPnl";
			// 
			// pnlDinamickeKontrole
			// 
			resources.ApplyResources(this.pnlDinamickeKontrole, "pnlDinamickeKontrole");
			this.pnlDinamickeKontrole.Name = "pnlDinamickeKontrole";
			// 
			// btnExport
			// 
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.Name = "btnExport";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// frmIspisIzvjestaja
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainPnl);
			this.Name = "frmIspisIzvjestaja";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIspisIzvjestaja_FormClosing);
			this.Load += new System.EventHandler(this.frmIspisIzvjestaja_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvPredlosci)).EndInit();
			this.mainPnl.ResumeLayout(false);
			this.mainPnl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPrint)).EndInit();
			this.ResumeLayout(false);

		}


		#endregion

		internal System.Windows.Forms.TextBox tbBroj;
		private System.Windows.Forms.Label lblBroj;
		private System.Windows.Forms.DataGridView dgvPredlosci;
		private Kontrole.elvivexCheckBox cbPG;
		private System.Windows.Forms.ComboBox cbGrupe;
		private System.Windows.Forms.DataGridViewTextBoxColumn id_tdi;
		private System.Windows.Forms.DataGridViewTextBoxColumn naziv_izvjestaja;
		private System.Windows.Forms.DataGridViewTextBoxColumn jezik_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn datoteka_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn direktorij;
		private System.Windows.Forms.DataGridViewTextBoxColumn save_to_disk;
		private System.Windows.Forms.DataGridViewTextBoxColumn save_to_database;
		private System.Windows.Forms.DataGridViewTextBoxColumn parametri_izvjestaja;
		private System.Windows.Forms.DataGridViewTextBoxColumn pravilo_ispisa_id;
		private System.Windows.Forms.DataGridViewTextBoxColumn idautor;
		private System.Windows.Forms.DataGridViewTextBoxColumn vrijemezp;
		private System.Windows.Forms.Panel mainPnl;
		private Kontrole.elvivexButton btnPrint;
		private Kontrole.elvivexButton btnExport;
		private System.Windows.Forms.Panel pnlDinamickeKontrole;
	}
}
