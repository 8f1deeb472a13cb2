namespace ELVIVEX
{
    partial class frmRadnik
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNaziv = new System.Windows.Forms.Label();
            this.tbNaziv = new ELVIVEX.Kontrole.elvivexTextBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.tbOpis = new ELVIVEX.Kontrole.elvivexTextBox();
            this.cbDozvolaRada = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.cbAktivan = new ELVIVEX.Kontrole.elvivexCheckBox();
            this.lastChange = new ELVIVEX.Kontrole.LastChange();
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.lblNaziv);
            this.mainPanel.Controls.Add(this.tbNaziv);
            this.mainPanel.Controls.Add(this.lblOpis);
            this.mainPanel.Controls.Add(this.tbOpis);
            this.mainPanel.Controls.Add(this.cbDozvolaRada);
            this.mainPanel.Controls.Add(this.cbAktivan);
            this.mainPanel.Controls.Add(this.lastChange);
            this.mainPanel.Controls.Add(this.btnSave);
            // 
            // dbObject
            // 
            this.dbObject.CacheMainTable = "info_radnik";
            this.dbObject.MainTable = "radnici";
            this.dbObject.PrimaryKey = "id_radnik";
            this.dbObject.ReadCommand = "public.dohvati_info_radnik(@id)";
            this.dbObject.RealTableName = "public.radnici";
            this.dbObject.WriteCommand = "public.spremi_radnik(@id,@naziv,@opis,@dozvola_rada,@aktivan,@last_change,@force_write)";
            // 
            // lblNaziv
            // 
            this.lblNaziv.Location = new System.Drawing.Point(12, 15);
            this.lblNaziv.Name = "lblNaziv";
            this.lblNaziv.Size = new System.Drawing.Size(80, 20);
            this.lblNaziv.Text = "Name:";
            // 
            // tbNaziv
            // 
            this.tbNaziv.Location = new System.Drawing.Point(100, 12);
            this.tbNaziv.Name = "tbNaziv";
            this.tbNaziv.Size = new System.Drawing.Size(260, 20);
            this.tbNaziv.TabIndex = 0;
            this.tbNaziv.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbNaziv.SQLReadObject = "naziv_rdn";
            this.tbNaziv.SQLWriteObject = "naziv";
            this.tbNaziv.ValidateObject += new SerializeDatabaseObject.ObjectValidation(this.ValidateNaziv);
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 41);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(80, 20);
            this.lblOpis.Text = "Description:";
            // 
            // tbOpis
            // 
            this.tbOpis.Location = new System.Drawing.Point(100, 38);
            this.tbOpis.Multiline = true;
            this.tbOpis.Name = "tbOpis";
            this.tbOpis.Size = new System.Drawing.Size(260, 46);
            this.tbOpis.TabIndex = 1;
            this.tbOpis.SQLDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.tbOpis.SQLReadObject = "opis_rdn";
            this.tbOpis.SQLWriteObject = "opis";
            // 
            // cbDozvolaRada
            // 
            this.cbDozvolaRada.Checked = true;
            this.cbDozvolaRada.CheckedTS = true;
            this.cbDozvolaRada.Location = new System.Drawing.Point(100, 90);
            this.cbDozvolaRada.Name = "cbDozvolaRada";
            this.cbDozvolaRada.Size = new System.Drawing.Size(260, 20);
            this.cbDozvolaRada.TabIndex = 2;
            this.cbDozvolaRada.Text = "Work permit";
            this.cbDozvolaRada.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbDozvolaRada.SQLReadObject = "dozvola_rada";
            this.cbDozvolaRada.SQLWriteObject = "dozvola_rada";
            // 
            // cbAktivan
            // 
            this.cbAktivan.Checked = true;
            this.cbAktivan.CheckedTS = true;
            this.cbAktivan.Location = new System.Drawing.Point(100, 112);
            this.cbAktivan.Name = "cbAktivan";
            this.cbAktivan.Size = new System.Drawing.Size(260, 20);
            this.cbAktivan.TabIndex = 3;
            this.cbAktivan.Text = "Active";
            this.cbAktivan.SQLDbType = NpgsqlTypes.NpgsqlDbType.Boolean;
            this.cbAktivan.SQLReadObject = "aktivan_row";
            this.cbAktivan.SQLWriteObject = "aktivan";
            // 
            // lastChange
            // 
            this.lastChange.Location = new System.Drawing.Point(12, 140);
            this.lastChange.Name = "lastChange";
            this.lastChange.Size = new System.Drawing.Size(290, 48);
            this.lastChange.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(310, 162);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmRadnik
            // 
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Name = "frmRadnik";
            this.SystemIcon = "radnici_ico";
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNaziv;
        private Kontrole.elvivexTextBox tbNaziv;
        private System.Windows.Forms.Label lblOpis;
        private Kontrole.elvivexTextBox tbOpis;
        private Kontrole.elvivexCheckBox cbDozvolaRada;
        private Kontrole.elvivexCheckBox cbAktivan;
        internal Kontrole.LastChange lastChange;
        private Kontrole.elvivexButton btnSave;
    }
}
