/*
 * Builds a small framed notice with an image and a translated text, sized in the constructor to
 * fit that text so its size is known before it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
    /// <summary>
    /// Mala oznaka čekanja (slika i kratki tekst) koju BazenObjekata postavlja na sredinu kontrole
    /// dok se podaci učitavaju duže od zadanog vremena, i uklanja kad učitavanje završi.
    /// </summary>
    public class elvivexWaitSmall : UserControl
    {
        private PictureBox pbWait;
        private Label lblWait;

        public elvivexWaitSmall()
        {
            InitializeComponent();

            pbWait.Image = Properties.Resources.Wait;
            lblWait.Text = Resource.cekamBazu;
            // Veličina se računa odmah, jer pozivatelj centrira kontrolu prema Width i Height
            // prije prvog iscrtavanja.
            Size tekst = TextRenderer.MeasureText(lblWait.Text, lblWait.Font);
            // Example: with text measuring 100×13 and the 16-pixel image, the label becomes
            // 104×16, and the client area becomes 28+104+6 = 138 wide and 16+12 = 28 high.
            lblWait.Size = new Size(tekst.Width + 4, Math.Max(tekst.Height, pbWait.Height));
            this.ClientSize = new Size(lblWait.Right + 6, Math.Max(lblWait.Height, pbWait.Height) + 12);
            // Each top becomes (28-16)/2 = 6, which centres the label and the image vertically.
            lblWait.Top = (ClientSize.Height - lblWait.Height) / 2;
            pbWait.Top = (ClientSize.Height - pbWait.Height) / 2;
        }

        private void InitializeComponent()
        {
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.lblWait = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.SuspendLayout();
            // 
            // pbWait
            // 
            this.pbWait.Location = new System.Drawing.Point(6, 6);
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(16, 16);
            this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbWait.TabStop = false;
            // 
            // lblWait
            // 
            this.lblWait.Location = new System.Drawing.Point(28, 6);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(120, 16);
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // elvivexWaitSmall
            // 
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lblWait);
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Name = "elvivexWaitSmall";
            this.Size = new System.Drawing.Size(156, 30);
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
