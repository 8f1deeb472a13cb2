namespace ELVIVEX
{
    partial class frmInstall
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
            this.lblPoruka = new System.Windows.Forms.Label();
            this.pbInstalacija = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblPoruka
            // 
            this.lblPoruka.Location = new System.Drawing.Point(12, 12);
            this.lblPoruka.Name = "lblPoruka";
            this.lblPoruka.Size = new System.Drawing.Size(376, 40);
            this.lblPoruka.Text = "Installation is in progress ...";
            this.lblPoruka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbInstalacija
            // 
            this.pbInstalacija.Location = new System.Drawing.Point(12, 60);
            this.pbInstalacija.Name = "pbInstalacija";
            this.pbInstalacija.Size = new System.Drawing.Size(376, 22);
            // 
            // frmInstall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 96);
            this.Controls.Add(this.pbInstalacija);
            this.Controls.Add(this.lblPoruka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PostgreSQL";
            this.Shown += new System.EventHandler(this.frmInstall_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInstall_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblPoruka;
        private System.Windows.Forms.ProgressBar pbInstalacija;
    }
}
