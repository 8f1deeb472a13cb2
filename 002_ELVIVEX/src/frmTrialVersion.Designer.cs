namespace ELVIVEX
{
    partial class frmTrialVersion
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
            this.lblVlasnik = new System.Windows.Forms.Label();
            this.tbVlasnik = new System.Windows.Forms.TextBox();
            this.lblKljuc = new System.Windows.Forms.Label();
            this.tbKljuc = new System.Windows.Forms.TextBox();
            this.cbSUL = new System.Windows.Forms.CheckBox();
            this.btnRegistriraj = new System.Windows.Forms.Button();
            this.btnBesplatno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPoruka
            // 
            this.lblPoruka.Location = new System.Drawing.Point(12, 12);
            this.lblPoruka.Name = "lblPoruka";
            this.lblPoruka.Size = new System.Drawing.Size(356, 36);
            this.lblPoruka.Text = "The program isn't registered.";
            // 
            // lblVlasnik
            // 
            this.lblVlasnik.Location = new System.Drawing.Point(12, 58);
            this.lblVlasnik.Name = "lblVlasnik";
            this.lblVlasnik.Size = new System.Drawing.Size(100, 20);
            this.lblVlasnik.Text = "Owner";
            this.lblVlasnik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbVlasnik
            // 
            this.tbVlasnik.Location = new System.Drawing.Point(118, 58);
            this.tbVlasnik.Name = "tbVlasnik";
            this.tbVlasnik.Size = new System.Drawing.Size(250, 20);
            this.tbVlasnik.TabIndex = 0;
            this.tbVlasnik.TextChanged += new System.EventHandler(this.PromjenaUnosa);
            // 
            // lblKljuc
            // 
            this.lblKljuc.Location = new System.Drawing.Point(12, 86);
            this.lblKljuc.Name = "lblKljuc";
            this.lblKljuc.Size = new System.Drawing.Size(100, 20);
            this.lblKljuc.Text = "Key";
            this.lblKljuc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbKljuc
            // 
            this.tbKljuc.Location = new System.Drawing.Point(118, 86);
            this.tbKljuc.Name = "tbKljuc";
            this.tbKljuc.Size = new System.Drawing.Size(250, 20);
            this.tbKljuc.TabIndex = 1;
            this.tbKljuc.TextChanged += new System.EventHandler(this.PromjenaUnosa);
            // 
            // cbSUL
            // 
            this.cbSUL.Location = new System.Drawing.Point(118, 112);
            this.cbSUL.Name = "cbSUL";
            this.cbSUL.Size = new System.Drawing.Size(250, 20);
            this.cbSUL.TabIndex = 2;
            this.cbSUL.Text = "Single-user version";
            // 
            // btnRegistriraj
            // 
            this.btnRegistriraj.Location = new System.Drawing.Point(118, 144);
            this.btnRegistriraj.Name = "btnRegistriraj";
            this.btnRegistriraj.Size = new System.Drawing.Size(120, 26);
            this.btnRegistriraj.TabIndex = 3;
            this.btnRegistriraj.Text = "Register";
            this.btnRegistriraj.Click += new System.EventHandler(this.btnRegistriraj_Click);
            // 
            // btnBesplatno
            // 
            this.btnBesplatno.Location = new System.Drawing.Point(248, 144);
            this.btnBesplatno.Name = "btnBesplatno";
            this.btnBesplatno.Size = new System.Drawing.Size(120, 26);
            this.btnBesplatno.TabIndex = 4;
            this.btnBesplatno.Text = "Free version";
            this.btnBesplatno.Click += new System.EventHandler(this.btnBesplatno_Click);
            // 
            // frmTrialVersion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(380, 182);
            this.Controls.Add(this.btnBesplatno);
            this.Controls.Add(this.btnRegistriraj);
            this.Controls.Add(this.cbSUL);
            this.Controls.Add(this.tbKljuc);
            this.Controls.Add(this.lblKljuc);
            this.Controls.Add(this.tbVlasnik);
            this.Controls.Add(this.lblVlasnik);
            this.Controls.Add(this.lblPoruka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrialVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPoruka;
        private System.Windows.Forms.Label lblVlasnik;
        private System.Windows.Forms.TextBox tbVlasnik;
        private System.Windows.Forms.Label lblKljuc;
        private System.Windows.Forms.TextBox tbKljuc;
        private System.Windows.Forms.CheckBox cbSUL;
        private System.Windows.Forms.Button btnRegistriraj;
        private System.Windows.Forms.Button btnBesplatno;
    }
}
