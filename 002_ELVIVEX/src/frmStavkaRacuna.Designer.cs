namespace ELVIVEX
{
    partial class frmStavkaRacuna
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
            this.odabirStavke = new ELVIVEX.Kontrole.OdabirStavke();
            this.pnlGumbi = new System.Windows.Forms.Panel();
            this.btnSpremi = new System.Windows.Forms.Button();
            this.btnOdustani = new System.Windows.Forms.Button();
            this.pnlGumbi.SuspendLayout();
            this.SuspendLayout();
            // 
            // odabirStavke
            // 
            this.odabirStavke.Location = new System.Drawing.Point(0, 0);
            this.odabirStavke.Name = "odabirStavke";
            this.odabirStavke.TabIndex = 0;
            // 
            // pnlGumbi
            // 
            this.pnlGumbi.Controls.Add(this.btnSpremi);
            this.pnlGumbi.Controls.Add(this.btnOdustani);
            this.pnlGumbi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGumbi.Location = new System.Drawing.Point(0, 130);
            this.pnlGumbi.Name = "pnlGumbi";
            this.pnlGumbi.Size = new System.Drawing.Size(560, 36);
            this.pnlGumbi.TabIndex = 1;
            // 
            // btnSpremi
            // 
            this.btnSpremi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpremi.Location = new System.Drawing.Point(392, 6);
            this.btnSpremi.Name = "btnSpremi";
            this.btnSpremi.Size = new System.Drawing.Size(80, 24);
            this.btnSpremi.TabIndex = 0;
            this.btnSpremi.Text = "OK";
            this.btnSpremi.UseVisualStyleBackColor = true;
            this.btnSpremi.Click += new System.EventHandler(this.btnSpremi_Click);
            // 
            // btnOdustani
            // 
            this.btnOdustani.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdustani.Location = new System.Drawing.Point(474, 6);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(80, 24);
            this.btnOdustani.TabIndex = 1;
            this.btnOdustani.Text = "Cancel";
            this.btnOdustani.UseVisualStyleBackColor = true;
            this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
            // 
            // frmStavkaRacuna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 166);
            this.Controls.Add(this.odabirStavke);
            this.Controls.Add(this.pnlGumbi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStavkaRacuna";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmStavkaRacuna_Load);
            this.pnlGumbi.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ELVIVEX.Kontrole.OdabirStavke odabirStavke;
        private System.Windows.Forms.Panel pnlGumbi;
        private System.Windows.Forms.Button btnSpremi;
        private System.Windows.Forms.Button btnOdustani;
    }
}
