/*
 * A small dialog that closes a business year: it proposes the current year, and on confirmation
 * calls the database function postavke.zatvori_poslovnu_godinu for the year entered. It closes
 * when the function returns a positive number and otherwise shows an error message.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELVIVEX
{
    using ELVIVEX.Kontrole;
    using ELVIVEX.Prijevodi;
    public class frmZatvoriPoslovnuGodinu : Form
    {
        /// <summary>
        /// Obavezna varijabla dizajnera.
        /// </summary>
        private IContainer components = null;

        private Label label1;
        private TextBox tbPG;
        private Label label2;
        private elvivexButton btnCancel;
        private elvivexButton btnClose;

        /// <summary>
        /// Očisti sve korištene resurse.
        /// </summary>
        /// <param name="disposing">True ako se upravljane kolekcije resursa trebaju ukloniti; inače False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda potrebna za podršku dizajneru - ne mijenjajte
        /// njezin sadržaj korištenjem uređivača koda.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZatvoriPoslovnuGodinu));
            this.label1 = new System.Windows.Forms.Label();
            this.tbPG = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new ELVIVEX.Kontrole.elvivexButton();
            this.btnClose = new ELVIVEX.Kontrole.elvivexButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // tbPG
            // 
            this.tbPG.AccessibleDescription = null;
            this.tbPG.AccessibleName = null;
            resources.ApplyResources(this.tbPG, "tbPG");
            this.tbPG.BackgroundImage = null;
            this.tbPG.Font = null;
            this.tbPG.Name = "tbPG";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.LightGray;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.LightGray;
            this.btnClose.BackgroundImage = null;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmZatvoriPoslovnuGodinu
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPG);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZatvoriPoslovnuGodinu";
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Starts as the current year and is overwritten by int.TryParse, which sets it to 0 when
        /// the text is not a number.
        /// </summary>
        private int godina = DateTime.Now.Year;
        public frmZatvoriPoslovnuGodinu()
        {
            InitializeComponent();
            tbPG.Text = godina.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Non-numeric text does nothing at all: no query runs and no message is shown.
            if (int.TryParse(tbPG.Text, out godina))
            {
                // Only a parsed integer is put into the SQL text, together with two false
                // arguments to the function.
                object o = SQL.LoadObjectFromDatabase(
                    string.Concat("SELECT * FROM postavke.zatvori_poslovnu_godinu(", godina.ToString(), ",false,false)"),
                    null);

                // Any null, zero or negative result counts as failure and keeps the dialog open.
                if (o != null && (int)o > 0)
                {
                    this.Close();
                }
                else
                {
                    BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
