namespace ELVIVEX
{
    partial class frmWait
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
            this.pbSlika = new System.Windows.Forms.PictureBox();
            this.lblPoruka = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbSlika)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSlika
            // 
            this.pbSlika.Location = new System.Drawing.Point(16, 16);
            this.pbSlika.Name = "pbSlika";
            this.pbSlika.Size = new System.Drawing.Size(48, 48);
            this.pbSlika.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSlika.TabStop = false;
            // 
            // lblPoruka
            // 
            this.lblPoruka.Location = new System.Drawing.Point(76, 16);
            this.lblPoruka.Name = "lblPoruka";
            this.lblPoruka.Size = new System.Drawing.Size(220, 48);
            this.lblPoruka.Text = "Waiting for database...";
            this.lblPoruka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmWait
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(312, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lblPoruka);
            this.Controls.Add(this.pbSlika);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWait";
            this.ShowInTaskbar = false;
            this.Text = "ELVIVEX";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbSlika)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbSlika;
        private System.Windows.Forms.Label lblPoruka;
    }
}
