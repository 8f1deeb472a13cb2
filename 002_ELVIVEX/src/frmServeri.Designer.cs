namespace ELVIVEX
{
    partial class frmServeri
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
            this.lblServer = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.lblBaza = new System.Windows.Forms.Label();
            this.tbBaza = new System.Windows.Forms.TextBox();
            this.btnOdaberi = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(12, 15);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(80, 20);
            this.lblServer.Text = "Server";
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(98, 15);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(230, 20);
            this.tbServer.TabIndex = 0;
            this.tbServer.TextChanged += new System.EventHandler(this.PromjenaUnosa);
            // 
            // lblBaza
            // 
            this.lblBaza.Location = new System.Drawing.Point(12, 43);
            this.lblBaza.Name = "lblBaza";
            this.lblBaza.Size = new System.Drawing.Size(80, 20);
            this.lblBaza.Text = "Database";
            this.lblBaza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBaza
            // 
            this.tbBaza.Location = new System.Drawing.Point(98, 43);
            this.tbBaza.Name = "tbBaza";
            this.tbBaza.Size = new System.Drawing.Size(196, 20);
            this.tbBaza.TabIndex = 1;
            this.tbBaza.TextChanged += new System.EventHandler(this.PromjenaUnosa);
            // 
            // btnOdaberi
            // 
            this.btnOdaberi.Location = new System.Drawing.Point(298, 42);
            this.btnOdaberi.Name = "btnOdaberi";
            this.btnOdaberi.Size = new System.Drawing.Size(30, 22);
            this.btnOdaberi.TabIndex = 2;
            this.btnOdaberi.Text = "...";
            this.btnOdaberi.Click += new System.EventHandler(this.btnOdaberi_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(162, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // frmServeri
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 116);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOdaberi);
            this.Controls.Add(this.tbBaza);
            this.Controls.Add(this.lblBaza);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.lblServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServeri";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database server";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.TextBox tbServer;
        internal System.Windows.Forms.TextBox tbBaza;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblBaza;
        private System.Windows.Forms.Button btnOdaberi;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
