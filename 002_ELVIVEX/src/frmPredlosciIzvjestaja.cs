/*
 * Edits report template records: the upper split panel lists templates in a read-only grid, and
 * the lower panel holds editable fields for the chosen one. InitializeComponent binds each field
 * to a column it reads and to a parameter of the routine in dbObject.WriteCommand that it writes,
 * and dgvGrupe handles group membership through its link tables. Selecting a row copies the cached
 * DataRow into the bound read objects, and clearing the selection resets the fields for a new
 * record. The constructor adds directory conversions and checks on name, file and print rule that
 * mark the control and return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;
using ELVIVEX.Kontrole;
using System.IO;
using System.Data.OleDb;

namespace ELVIVEX
{
    internal class frmPredlosciIzvjestaja : ELVIVEX.Forme.elvivexStandardGroupForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvPredlosci;
        private System.Windows.Forms.MenuStrip msWnd;
        private System.Windows.Forms.ToolStripMenuItem dokumentiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiVrijednostiToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox tbDirektorij;
        private System.Windows.Forms.Button btnDirektorij;
        internal System.Windows.Forms.TextBox tbParametri;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox tbNaziv;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnIzbGrp;
        private System.Windows.Forms.Button btnDodGrp;
        private System.Windows.Forms.Label label11;
        internal ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable dgvGrupe;
        private ELVIVEX.Kontrole.LastChange lastChange;
        private ELVIVEX.Kontrole.FileSelection fileSelection;
        private ELVIVEX.Kontrole.elvivexButton btnSave;
        private System.Windows.Forms.Label label4;
        private ELVIVEX.Kontrole.elvivexButton btnNova;
        private System.Windows.Forms.ToolStripMenuItem novitoolStripMenuItem;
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
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbJezik;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbPraviloIspisa;
        internal ELVIVEX.Kontrole.elvivexAutoCompleteTextBox tbDodGrp;
        private ELVIVEX.Kontrole.elvivexCheckBox cbFileBaza;
        private ELVIVEX.Kontrole.elvivexCheckBox cbFileDisk;
        private System.Windows.Forms.SplitContainer splitContainer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPredlosciIzvjestaja));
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
            this.msWnd = new System.Windows.Forms.MenuStrip();
            this.dokumentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novitoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiVrijednostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDirektorij = new System.Windows.Forms.TextBox();
            this.btnDirektorij = new System.Windows.Forms.Button();
            this.tbParametri = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNaziv = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnIzbGrp = new System.Windows.Forms.Button();
            this.btnDodGrp = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvGrupe = new ELVIVEX.Kontrole.elvivexDataGridViewLinkedTable();
            this.tbDodGrp = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.cbFileBaza = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbFileDisk = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.tbPraviloIspisa = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.tbJezik = new ELVIVEX.Kontrole.elvivexAutoCompleteTextBox();
            this.btnNova = new ELVIVEX.Kontrole.elvivexButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.fileSelection = new ELVIVEX.Kontrole.FileSelection();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredlosci)).BeginInit();
            this.msWnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPraviloIspisa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJezik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "predlosci_izvjestaja";
            this.dbObject.CloseAfterChange = false;
            this.dbObject.MainTable = "predlosci_izvjestaja";
            resources.ApplyResources(this.dbObject, "dbObject");
            this.dbObject.PrimaryKey = "id_tdi";
            this.dbObject.RealTableName = "izvjestaji.template_datoteke_izvjestaja";
            this.dbObject.WriteCommand = "izvjestaji.spremi_predlozak_izvjestaja(@id,@naziv,@jezik,@datoteka,@direktorij,@save_disk,@save_baza,@parametri,@pravilo_ispisa,@izmjena_grupe,@broj_grupa,@grupe,@last_change,@force_write)";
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
            // msWnd
            // 
            resources.ApplyResources(this.msWnd, "msWnd");
            this.msWnd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dokumentiToolStripMenuItem});
            this.msWnd.Name = "msWnd";
            // 
            // dokumentiToolStripMenuItem
            // 
            this.dokumentiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novitoolStripMenuItem,
            this.spremiVrijednostiToolStripMenuItem});
            this.dokumentiToolStripMenuItem.Name = "dokumentiToolStripMenuItem";
            resources.ApplyResources(this.dokumentiToolStripMenuItem, "dokumentiToolStripMenuItem");
            // 
            // novitoolStripMenuItem
            // 
            this.novitoolStripMenuItem.Name = "novitoolStripMenuItem";
            resources.ApplyResources(this.novitoolStripMenuItem, "novitoolStripMenuItem");
            this.novitoolStripMenuItem.Click += new System.EventHandler(this.novitoolStripMenuItem_Click);
            // 
            // spremiVrijednostiToolStripMenuItem
            // 
            this.spremiVrijednostiToolStripMenuItem.Name = "spremiVrijednostiToolStripMenuItem";
            resources.ApplyResources(this.spremiVrijednostiToolStripMenuItem, "spremiVrijednostiToolStripMenuItem");
            this.spremiVrijednostiToolStripMenuItem.Click += new System.EventHandler(this.spremiVrijednostiToolStripMenuItem_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbDirektorij
            // 
            resources.ApplyResources(this.tbDirektorij, "tbDirektorij");
            this.tbDirektorij.Name = "tbDirektorij";
            this.dbExtender.SetReadObject(this.tbDirektorij, "direktorij");
            this.tbDirektorij.ReadOnly = true;
            this.dbExtender.SetDbType(this.tbDirektorij, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetWriteObject(this.tbDirektorij, "direktorij");
            // 
            // btnDirektorij
            // 
            resources.ApplyResources(this.btnDirektorij, "btnDirektorij");
            this.btnDirektorij.Name = "btnDirektorij";
            this.btnDirektorij.UseVisualStyleBackColor = true;
            this.btnDirektorij.Click += new System.EventHandler(this.btnDirektorij_Click);
            // 
            // tbParametri
            // 
            resources.ApplyResources(this.tbParametri, "tbParametri");
            this.tbParametri.Name = "tbParametri";
            this.dbExtender.SetDbType(this.tbParametri, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbParametri, "parametri_izvjestaja");
            this.dbExtender.SetWriteObject(this.tbParametri, "parametri");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbNaziv
            // 
            resources.ApplyResources(this.tbNaziv, "tbNaziv");
            this.tbNaziv.Name = "tbNaziv";
            this.dbExtender.SetDbType(this.tbNaziv, NpgsqlTypes.NpgsqlDbType.Varchar);
            this.dbExtender.SetReadObject(this.tbNaziv, "naziv_izvjestaja");
            this.dbExtender.SetWriteObject(this.tbNaziv, "naziv");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            this.dgvGrupe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGrupe.GroupTextBox = this.tbDodGrp;
            this.dgvGrupe.MultiSelect = false;
            this.dgvGrupe.Name = "dgvGrupe";
            this.dgvGrupe.ReadOnly = true;
            this.dgvGrupe.RemoveFromGroup = this.btnIzbGrp;
            this.dgvGrupe.RowHeadersVisible = false;
            this.dgvGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGrupe.SQLReadObject = "id_tdi";
            this.dgvGrupe.SQLWriteObjectChanged = "izmjena_grupe";
            this.dgvGrupe.SQLWriteObjectData = "grupe";
            this.dgvGrupe.SQLWriteObjectLength = "broj_grupa";
            this.dgvGrupe.TablicaOsnovna = "predlosci_izvjestaja";
            this.dgvGrupe.TablicaOsnovnaKolonaID = "tdi_id";
            this.dgvGrupe.TablicaPripadnosti = "pripadnost_predlozaka_izvjestaja";
            this.dgvGrupe.TablicaVezna = "grupe_predlozaka_izvjestaja";
            this.dgvGrupe.TablicaVeznaKolonaID = "grupa_predlozaka_izvjestaja_id";
            this.dgvGrupe.TablicaVeznaKolonaNaziv = "naziv_grupe_predlozaka_izvjestaja";
            // 
            // tbDodGrp
            // 
            resources.ApplyResources(this.tbDodGrp, "tbDodGrp");
            this.tbDodGrp.bazaId = null;
            this.tbDodGrp.bazaKolona = null;
            this.tbDodGrp.bazaOpis = null;
            this.tbDodGrp.bazaShema = null;
            this.tbDodGrp.bazaTipPodatka = "grupa_predlozaka_izvjestaja";
            this.tbDodGrp.bazaUvjet = null;
            this.tbDodGrp.Name = "tbDodGrp";
            // 
            // cbFileBaza
            // 
            resources.ApplyResources(this.cbFileBaza, "cbFileBaza");
            this.cbFileBaza.CheckedTS = false;
            this.cbFileBaza.Name = "cbFileBaza";
            this.cbFileBaza.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbFileBaza.SQLReadObject = "save_to_database";
            this.cbFileBaza.SQLWriteObject = "save_baza";
            this.cbFileBaza.UseVisualStyleBackColor = true;
            // 
            // cbFileDisk
            // 
            resources.ApplyResources(this.cbFileDisk, "cbFileDisk");
            this.cbFileDisk.CheckedTS = false;
            this.cbFileDisk.Name = "cbFileDisk";
            this.cbFileDisk.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbFileDisk.SQLReadObject = "save_to_disk";
            this.cbFileDisk.SQLWriteObject = "save_disk";
            this.cbFileDisk.UseVisualStyleBackColor = true;
            // 
            // tbPraviloIspisa
            // 
            resources.ApplyResources(this.tbPraviloIspisa, "tbPraviloIspisa");
            this.tbPraviloIspisa.bazaId = null;
            this.tbPraviloIspisa.bazaKolona = null;
            this.tbPraviloIspisa.bazaOpis = null;
            this.tbPraviloIspisa.bazaShema = null;
            this.tbPraviloIspisa.bazaTipPodatka = "pravilo_ispisa";
            this.tbPraviloIspisa.bazaUvjet = null;
            this.tbPraviloIspisa.Name = "tbPraviloIspisa";
            this.tbPraviloIspisa.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.tbPraviloIspisa.SQLReadObject = "pravilo_ispisa_id";
            this.tbPraviloIspisa.SQLWriteObject = "pravilo_ispisa";
            // 
            // tbJezik
            // 
            resources.ApplyResources(this.tbJezik, "tbJezik");
            this.tbJezik.bazaId = null;
            this.tbJezik.bazaKolona = null;
            this.tbJezik.bazaOpis = null;
            this.tbJezik.bazaShema = null;
            this.tbJezik.bazaTipPodatka = "jezik";
            this.tbJezik.bazaUvjet = null;
            this.tbJezik.Name = "tbJezik";
            this.tbJezik.SQLDbWriteType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbJezik.SQLReadObject = "jezik_id";
            this.tbJezik.SQLWriteObject = "jezik";
            // 
            // btnNova
            // 
            resources.ApplyResources(this.btnNova, "btnNova");
            this.btnNova.BackColor = System.Drawing.Color.LightGray;
            this.btnNova.Name = "btnNova";
            this.btnNova.UseVisualStyleBackColor = false;
            this.btnNova.Click += new System.EventHandler(this.btnNova_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // lastChange
            // 
            resources.ApplyResources(this.lastChange, "lastChange");
            this.lastChange.Name = "lastChange";
            this.lastChange.TabStop = false;
            // 
            // fileSelection
            // 
            resources.ApplyResources(this.fileSelection, "fileSelection");
            this.fileSelection.Name = "fileSelection";
            this.fileSelection.SQLDbType = NpgsqlTypes.NpgsqlDbType.Integer;
            this.fileSelection.SQLReadObject = "datoteka_id";
            this.fileSelection.SQLWriteObject = "datoteka";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvPredlosci);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.cbFileBaza);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.cbFileDisk);
            this.splitContainer1.Panel2.Controls.Add(this.btnDirektorij);
            this.splitContainer1.Panel2.Controls.Add(this.tbDodGrp);
            this.splitContainer1.Panel2.Controls.Add(this.tbDirektorij);
            this.splitContainer1.Panel2.Controls.Add(this.tbPraviloIspisa);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.tbJezik);
            this.splitContainer1.Panel2.Controls.Add(this.tbParametri);
            this.splitContainer1.Panel2.Controls.Add(this.btnNova);
            this.splitContainer1.Panel2.Controls.Add(this.tbNaziv);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.fileSelection);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.dgvGrupe);
            this.splitContainer1.Panel2.Controls.Add(this.btnIzbGrp);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.lastChange);
            this.splitContainer1.Panel2.Controls.Add(this.btnDodGrp);
            // 
            // frmPredlosciIzvjestaja
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msWnd);
            this.CTRbtnSave = this.btnSave;
            this.CTRdgvData = this.dgvPredlosci;
            this.CTRscMain = this.splitContainer1;
            this.MainMenuStrip = this.msWnd;
            this.Name = "frmPredlosciIzvjestaja";
            this.SystemIcon = "reports_ico";
            this.Controls.SetChildIndex(this.msWnd, 0);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredlosci)).EndInit();
            this.msWnd.ResumeLayout(false);
            this.msWnd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGrupe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDodGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPraviloIspisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbJezik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNova)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The hooks below come after InitializeComponent because the controls they attach to only
        /// exist once it has run.
        /// </summary>
        internal frmPredlosciIzvjestaja()
        {
            InitializeComponent();
            // The directory is converted to the shared form on write and back on read, so
            // tbDirektorij shows the local form.
            dbExtender.SetWriteTransformation(tbDirektorij, new SerializeDatabaseObject.CustomTransformation(ConvertToUniversalDir)); //Update direktorija
            dbExtender.SetReadTransformation(tbDirektorij, new SerializeDatabaseObject.CustomTransformation(ConvertFromUniversalDir));
            dbExtender.SetValidation(tbNaziv, ProvjeraNaziv);
            fileSelection.ValidateObject += ProvjeraDatoteka;
            tbPraviloIspisa.ValidateObject += ProvjeraPraviloIspisa;
        }

        /// <summary>
        /// Input that is not a string reaches the helper as null because of the as cast.
        /// </summary>
        private object ConvertToUniversalDir(object ulaz)
        {
            return BazenObjekata.ChangeToUniversalFS(ulaz as string);
        }
        private object ConvertFromUniversalDir(object ulaz)
        {
            return BazenObjekata.ChangeFromUniversalFS(ulaz as string);
        }

        /// <summary>
        /// The work runs through ProvjeraInvoke on dgvPredlosci, and any exception it throws is
        /// logged by the catch below rather than raised.
        /// </summary>
        protected override void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                BazenObjekata.ProvjeraInvoke(dgvPredlosci, delegate
                {   //Azuriranje podataka na kontrole       
                    // When this check returns true, the controls keep their current values.
                    if (BazenObjekata.CheckDGVBug(view_data, dgvPredlosci)) return;

                    // No selected row means a new record: the fields are reset, the last-change
                    // display is cleared and izmjena is set to false.
                    if(dgvPredlosci.SelectedRows.Count == 0)
                    {
                        ResetItems();
                        lastChange.SetLastChange((DataRow)null);
                        izmjena = false;
                        return;
                    }
                    
                    // id stays in the inherited field for later use, and the lookup below needs a
                    // primary key on the cached table.
                    id = dgvPredlosci.SelectedRows[0].Cells["id_tdi"].Value.ToString();

                    System.Data.DataRow row = SQL.podaciDS.Tables["predlosci_izvjestaja"].Rows.Find(id);
                    // If the cache has no row for id, the controls keep the previous record's
                    // values, yet izmjena is still cleared at the end.
                    if (row != null)
                    {
                        foreach (SerializeDatabaseObject dbo in dbObject.dbReadObjects)
                            dbo.dbValue = row[dbo.ColumnName];

                        lastChange.SetLastChange(row);
                        zadnjaIzmjena = (DateTime)row["vrijemezp"];
                    }

                    izmjena = false;
                });
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Each check first clears its own error mark, so a value that passes removes a mark left
        /// by an earlier failure.
        /// </summary>
        private bool ProvjeraDatoteka(object o)
        {
            error.SetError(fileSelection, String.Empty);

            if (fileSelection.Datoteka.Length == 0)
            {
                error.SetError(fileSelection, Resource.datotekaNijeOdabrana);
                fileSelection.FocusButton();
                return false;
            }
            return true;
        }
        private bool ProvjeraNaziv(object o)
        {
            error.SetError(tbNaziv, String.Empty);

            // A name must have at least 3 characters: "AB" fails and is selected for retyping,
            // while "ABC" passes.
            if (tbNaziv.Text.Length < 3)
            {
                error.SetError(tbNaziv, Resource.prekratakNaziv);
                tbNaziv.Focus();
                tbNaziv.SelectAll();
                return false;
            }
            return true;
        }
        private bool ProvjeraPraviloIspisa(object o)
        {
            error.SetError(tbPraviloIspisa, String.Empty);
            // DBNull here means no print rule matched the entered text.
            if (tbPraviloIspisa.VrijednostKontrole() == DBNull.Value)
            {
                error.SetError(tbPraviloIspisa, Resource.vrijednostNijeDobra);
                tbPraviloIspisa.Fokusiraj();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Both menu items forward to a button, so the menu and the button run the same click
        /// handling.
        /// </summary>
        private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave.PerformClick();
        }

        private void btnDirektorij_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dijalog = new FolderBrowserDialog();
            if (dijalog.ShowDialog() == DialogResult.OK)
            {
                string s = dijalog.SelectedPath;
                // Example: choosing C:\Data\Reports gives C:\Data\Reports\, and with
                // SQL.direktorij set to C:\Data\ the box gets Reports\. A folder outside that root
                // leaves the box unchanged.
                if (!s.EndsWith("" + Path.DirectorySeparatorChar)) s += Path.DirectorySeparatorChar;
                if (s.StartsWith(SQL.direktorij)) tbDirektorij.Text = s.Substring(SQL.direktorij.Length);
            }
        }
        private void btnNova_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection leaves the grid with no selected row, the case
                // dgvData_SelectionChanged treats as a new record.
                if (dgvPredlosci.SelectedRows.Count > 0)
                    dgvPredlosci.SelectedRows[0].Selected = false;

                tbNaziv.Focus();
                tbNaziv.SelectAll();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }
        private void novitoolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNova.PerformClick();
        }
    }
}
