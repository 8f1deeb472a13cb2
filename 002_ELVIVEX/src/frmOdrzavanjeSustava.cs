/*
 * Maintenance dialog that loads the stored warehouse-archive interval from the database, lets the
 * user enable, change or clear it, and has buttons to archive warehouse stock now, vacuum and
 * analyze the database, or open the business-year closing dialog. On load, a null setting is
 * treated as no access, so the form warns and closes. The pocetno field records whether the
 * setting was on at load, and save compares the checkbox against it. Save is disabled in trial
 * mode.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;

#endregion

namespace ELVIVEX
{
    internal class frmOdrzavanjeSustava : Form
    {
        /// <summary>
        /// True when the loaded interval had more than two space-separated parts, which also checks
        /// the checkbox; save compares the checkbox against it.
        /// </summary>
        private bool pocetno;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        private elvivexButton btnCancel;
        private Button btnOptimizirajBazu;
        private elvivexButton btnSave;
        private Button btnStvoriArhivuSkladista;
        private Button btnZatvoriPoslovnuGodinu;

        private CheckBox cbInvArch;
        private Label label1;
        private Label label2;
        private Label label3;
        private elvivexGroupBox gbInvArch;
        private TextBox tbDanaIA;
        private TextBox tbMjeseciIA;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (frmOdrzavanjeSustava));
            this.btnSave = new ELVIVEX.Kontrole.elvivexButton();
            this.btnCancel = new ELVIVEX.Kontrole.elvivexButton();
            this.btnZatvoriPoslovnuGodinu = new System.Windows.Forms.Button();
            this.gbInvArch = new ELVIVEX.Kontrole.elvivexGroupBox();
            this.btnStvoriArhivuSkladista = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDanaIA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMjeseciIA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbInvArch = new System.Windows.Forms.CheckBox();
            this.btnOptimizirajBazu = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvArch)).BeginInit();
            this.gbInvArch.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.LightGray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnZatvoriPoslovnuGodinu
            // 
            resources.ApplyResources(this.btnZatvoriPoslovnuGodinu, "btnZatvoriPoslovnuGodinu");
            this.btnZatvoriPoslovnuGodinu.Name = "btnZatvoriPoslovnuGodinu";
            this.btnZatvoriPoslovnuGodinu.UseVisualStyleBackColor = true;
            this.btnZatvoriPoslovnuGodinu.Click += new System.EventHandler(this.btnZatvoriPoslovnuGodinu_Click);
            // 
            // gbInvArch
            // 
            this.gbInvArch.BorderColor = System.Drawing.SystemColors.WindowText;
            this.gbInvArch.Controls.Add(this.btnStvoriArhivuSkladista);
            this.gbInvArch.Controls.Add(this.label3);
            this.gbInvArch.Controls.Add(this.tbDanaIA);
            this.gbInvArch.Controls.Add(this.label2);
            this.gbInvArch.Controls.Add(this.tbMjeseciIA);
            this.gbInvArch.Controls.Add(this.label1);
            this.gbInvArch.Controls.Add(this.cbInvArch);
            this.gbInvArch.DefaultColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.gbInvArch, "gbInvArch");
            this.gbInvArch.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
            this.gbInvArch.MiddleInactiveColor = System.Drawing.SystemColors.Control;
            this.gbInvArch.Name = "gbInvArch";
            this.gbInvArch.TabStop = false;
            // 
            // btnStvoriArhivuSkladista
            // 
            this.btnStvoriArhivuSkladista.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnStvoriArhivuSkladista, "btnStvoriArhivuSkladista");
            this.btnStvoriArhivuSkladista.Name = "btnStvoriArhivuSkladista";
            this.btnStvoriArhivuSkladista.UseVisualStyleBackColor = false;
            this.btnStvoriArhivuSkladista.Click += new System.EventHandler(this.btnStvoriArhivuSkladista_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // tbDanaIA
            // 
            resources.ApplyResources(this.tbDanaIA, "tbDanaIA");
            this.tbDanaIA.Name = "tbDanaIA";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // tbMjeseciIA
            // 
            resources.ApplyResources(this.tbMjeseciIA, "tbMjeseciIA");
            this.tbMjeseciIA.Name = "tbMjeseciIA";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // cbInvArch
            // 
            resources.ApplyResources(this.cbInvArch, "cbInvArch");
            this.cbInvArch.BackColor = System.Drawing.Color.Transparent;
            this.cbInvArch.Name = "cbInvArch";
            this.cbInvArch.UseVisualStyleBackColor = false;
            // 
            // btnOptimizirajBazu
            // 
            resources.ApplyResources(this.btnOptimizirajBazu, "btnOptimizirajBazu");
            this.btnOptimizirajBazu.Name = "btnOptimizirajBazu";
            this.btnOptimizirajBazu.UseVisualStyleBackColor = true;
            this.btnOptimizirajBazu.Click += new System.EventHandler(this.btnOptimizirajBazu_Click);
            // 
            // frmOdrzavanjeSustava
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOptimizirajBazu);
            this.Controls.Add(this.gbInvArch);
            this.Controls.Add(this.btnZatvoriPoslovnuGodinu);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOdrzavanjeSustava";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmPostavkeKorisnika_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvArch)).EndInit();
            this.gbInvArch.ResumeLayout(false);
            this.gbInvArch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal frmOdrzavanjeSustava()
        {
            InitializeComponent();

            btnSave.Enabled = !SQL.trialVersion;
            BazenObjekata.FormatirajProzor(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SQL.trialVersion)
            {
                Close();
            }

            // The database is written when the checkbox changed since load, or whenever it is
            // checked, so an enabled interval is written again even if unchanged; unchecked before
            // and after means no write.
            if (pocetno != cbInvArch.Checked || cbInvArch.Checked)
            {
                if (!cbInvArch.Checked)
                {
                    // Passing null to the database function clears the archive interval.
                    SQL.RunQueryOnDatabase("SELECT * FROM postavke.postavi_arhivu_skladista(null)", null);
                }
                else
                {
                    int mjeseciArhivirano = 0;
                    int dan = 0;
                    // A non-numeric month value skips the write entirely; a non-numeric day value
                    // leaves dan at 0 and still writes.
                    if (int.TryParse(tbMjeseciIA.Text, out mjeseciArhivirano))
                    {
                        int.TryParse(tbDanaIA.Text, out dan);
                        // The interval literal is built with the invariant culture, e.g. months 3
                        // and days 15 give '3 mon 15 day'.
                        int vrati =
                            SQL.RunQueryOnDatabase("SELECT * FROM postavke.postavi_arhivu_skladista('" +
                                                   mjeseciArhivirano.ToString(CultureInfo.InvariantCulture) + " mon " +
                                                   dan.ToString(CultureInfo.InvariantCulture) + " day')", null);
                    }
                }
            }
            Close();
        }

        private void frmPostavkeKorisnika_Load(object sender, EventArgs e)
        {
            // A null result is read as the user lacking rights to the settings table.
            object oIntervalSS = SQL.LoadObjectFromDatabase("SELECT vrijednost from postavke.interne_postavke where naziv_postavke='interval_stanje_skladista'", null);
            if (oIntervalSS == null)
            {
                BazenObjekata.MessageBoxShow(this, Resource.nemasPravoPristupa, Resource.naslovPravoPristupa, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            string sIntervalSS = oIntervalSS.ToString();
            // The months come from part 0 and the days from part 2, e.g. parts "3", "mons", "15",
            // "days" give 3 and 15; with two or fewer parts only the months box is filled and the
            // checkbox stays off.
            string[] splitIntervalSS = sIntervalSS.Split(' ');
            tbMjeseciIA.Text = splitIntervalSS[0];
            if (splitIntervalSS.Length > 2)
            {
                tbDanaIA.Text = splitIntervalSS[2];
                cbInvArch.Checked = pocetno = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnStvoriArhivuSkladista_Click(object sender, EventArgs e)
        {
            // A positive row count from the archive function is taken as success, anything else as
            // an error.
            int vrati = SQL.RunQueryOnDatabase("SELECT * FROM log.arhiviraj_stanje_skladista()", null);
            if (vrati > 0)
            {
                BazenObjekata.MessageBoxShow(this, Resource.arhivaStvorena, Resource.naslovOdrzavanje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnZatvoriPoslovnuGodinu_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the closing dialog after it returns; any exception is
                // logged instead of reaching the caller.
                using (var frmZav = new frmZatvoriPoslovnuGodinu())
                {
                    frmZav.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                SQL.LogExceptions(exc);
            }
        }

        private void btnOptimizirajBazu_Click(object sender, EventArgs e)
        {
            // PostgreSQL VACUUM FULL rewrites tables under exclusive locks and ANALYZE refreshes
            // planner statistics; a positive result is shown as success.
            int vrati = SQL.RunQueryOnDatabase("VACUUM FULL ANALYZE", null);
            if (vrati > 0)
            {
                BazenObjekata.MessageBoxShow(this, Resource.bazaOptimizirana, Resource.naslovOdrzavanje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                BazenObjekata.MessageBoxShow(this, Resource.greskaPromjenaParmetara, Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
