using System.Windows.Forms;

namespace ELVIVEX.Kontrole
	{
	partial class elvivexLegend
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            SerializableDgvObject sdo1 = new SerializableDgvObject();
            SerializableDgvObject sdo2 = new SerializableDgvObject();
            SerializableDgvObject sdo3 = new SerializableDgvObject();
            this.dgvLegend = new ELVIVEX.Kontrole.elvivexDataGridViewSerializable();
            this.keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prijevod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.boja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveChangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.discardChangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegend)).BeginInit();
            this.cmsEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvLegend
            // 
            this.dgvLegend.AllowUserToAddRows = false;
            this.dgvLegend.AllowUserToDeleteRows = false;
            this.dgvLegend.AllowUserToResizeRows = false;
            this.dgvLegend.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLegend.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvLegend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLegend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyword,
            this.prijevod,
            this.boja});
            this.dgvLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLegend.Location = new System.Drawing.Point(0, 0);
            this.dgvLegend.MultiSelect = false;
            this.dgvLegend.Name = "dgvLegend";
            this.dgvLegend.ReadOnly = true;
            this.dgvLegend.RowHeadersVisible = false;
            this.dgvLegend.ShowRowErrors = false;
            this.dgvLegend.Size = new System.Drawing.Size(218, 217);
            this.dgvLegend.SQLReadObject = null;
            this.dgvLegend.SQLWriteObjectChanged = null;
            this.dgvLegend.SQLWriteObjectLength = null;
            sdo1.Column = "keyword";
            sdo1.Field = "keywords";
            sdo1.Type = NpgsqlTypes.NpgsqlDbType.Name;
            sdo2.Column = "prijevod";
            sdo2.Field = "opisi";
            sdo2.Type = NpgsqlTypes.NpgsqlDbType.Name;
            sdo3.Column = "boja";
            sdo3.Field = "boje";
            sdo3.Type = NpgsqlTypes.NpgsqlDbType.Oidvector;
            this.dgvLegend.SQLWriteObjects = new SerializableDgvObject[] {
        sdo1,
        sdo2,
        sdo3};
            this.dgvLegend.TabIndex = 2;
            this.dgvLegend.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvLegend_CellBeginEdit);
            this.dgvLegend.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvLegend_UserAddedRow);
            this.dgvLegend.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvLegend_UserDeletedRow);
            this.dgvLegend.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLegend_CellEndEdit);
            this.dgvLegend.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvLegend_CellPainting);
            // 
            // keyword
            // 
            this.keyword.DataPropertyName = "keyword";
            this.keyword.HeaderText = "Keyword";
            this.keyword.Name = "keyword";
            this.keyword.ReadOnly = true;
            // 
            // prijevod
            // 
            this.prijevod.DataPropertyName = "prijevod";
            this.prijevod.HeaderText = "Description";
            this.prijevod.Name = "prijevod";
            this.prijevod.ReadOnly = true;
            // 
            // boja
            // 
            this.boja.DataPropertyName = "boja";
            this.boja.HeaderText = "boja";
            this.boja.Name = "boja";
            this.boja.ReadOnly = true;
            this.boja.Visible = false;
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editItemsToolStripMenuItem,
            this.colorToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveChangesToolStripMenuItem,
            this.toolStripMenuItem1,
            this.discardChangesToolStripMenuItem});
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.Size = new System.Drawing.Size(164, 104);
            // 
            // editItemsToolStripMenuItem
            // 
            this.editItemsToolStripMenuItem.Name = "editItemsToolStripMenuItem";
            this.editItemsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.editItemsToolStripMenuItem.Text = "Allow edit";
            this.editItemsToolStripMenuItem.Visible = false;
            this.editItemsToolStripMenuItem.Click += new System.EventHandler(this.editItemsToolStripMenuItem_Click);
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.redToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.chooseToolStripMenuItem});
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.colorToolStripMenuItem.Text = "Color";
            this.colorToolStripMenuItem.Visible = false;
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.blackToolStripMenuItem.Text = "Black";
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.blueToolStripMenuItem.Text = "Blue";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
            // 
            // redToolStripMenuItem
            // 
            this.redToolStripMenuItem.Name = "redToolStripMenuItem";
            this.redToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.redToolStripMenuItem.Text = "Red";
            this.redToolStripMenuItem.Click += new System.EventHandler(this.redToolStripMenuItem_Click);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.greenToolStripMenuItem.Text = "Green";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
            // 
            // chooseToolStripMenuItem
            // 
            this.chooseToolStripMenuItem.Name = "chooseToolStripMenuItem";
            this.chooseToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.chooseToolStripMenuItem.Text = "Choose";
            this.chooseToolStripMenuItem.Click += new System.EventHandler(this.chooseToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // saveChangesToolStripMenuItem
            // 
            this.saveChangesToolStripMenuItem.Name = "saveChangesToolStripMenuItem";
            this.saveChangesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.saveChangesToolStripMenuItem.Text = "Save changes";
            this.saveChangesToolStripMenuItem.Visible = false;
            this.saveChangesToolStripMenuItem.Click += new System.EventHandler(this.saveChangesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // discardChangesToolStripMenuItem
            // 
            this.discardChangesToolStripMenuItem.Name = "discardChangesToolStripMenuItem";
            this.discardChangesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.discardChangesToolStripMenuItem.Text = "Discard changes";
            this.discardChangesToolStripMenuItem.Visible = false;
            this.discardChangesToolStripMenuItem.Click += new System.EventHandler(this.discardChangesToolStripMenuItem_Click);
            // 
            // elvivexLegend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvLegend);
            this.Name = "elvivexLegend";
            this.Size = new System.Drawing.Size(218, 217);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegend)).EndInit();
            this.cmsEdit.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        private elvivexDataGridViewSerializable dgvLegend;
        private DataGridViewTextBoxColumn keyword;
        private DataGridViewTextBoxColumn prijevod;
        private DataGridViewTextBoxColumn boja;
        private ContextMenuStrip cmsEdit;
        private ToolStripMenuItem editItemsToolStripMenuItem;
        private ToolStripMenuItem saveChangesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem discardChangesToolStripMenuItem;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripMenuItem blackToolStripMenuItem;
        private ToolStripMenuItem blueToolStripMenuItem;
        private ToolStripMenuItem redToolStripMenuItem;
        private ToolStripMenuItem greenToolStripMenuItem;
        private ToolStripMenuItem chooseToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private string tip;
        #endregion
		}
	}
