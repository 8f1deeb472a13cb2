namespace ELVIVEX.Forme
{
    partial class elvivexStandardForm
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel mainPanel;
        protected ELVIVEX.Components.SerializeDatabaseIO dbObject;
        protected ELVIVEX.Components.DatabaseObjectExtender dbExtender;
        protected System.Windows.Forms.ErrorProvider error;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(elvivexStandardForm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.dbObject = new ELVIVEX.Components.SerializeDatabaseIO(this.components);
            this.dbExtender = new ELVIVEX.Components.DatabaseObjectExtender(this.components);
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(352, 269);
            this.mainPanel.TabIndex = 0;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // elvivexStandardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 269);
            this.Controls.Add(this.mainPanel);
            this.Name = "elvivexStandardForm";
            this.Text = "elvivexForm";
            this.Load += new System.EventHandler(this.elvivexForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.elvivexForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
