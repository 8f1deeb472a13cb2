/*
 * Shows who last changed a record and when, in two read-only text boxes. The row overloads read
 * the idautor and vrijemezp columns and pass them to SetLastChange(object, object), which fills
 * the author box with the text SQL.Djelatnik returns for the id. When called from another thread,
 * the setters use Invoke to update the boxes on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ELVIVEX.Kontrole {
    public class LastChange : UserControl {
        private IContainer components;
        internal TextBox tbVrijemeZP;
        private Label label14;
        internal TextBox tbAutorZP;
        private Label label13;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LastChange));
            tbVrijemeZP = new TextBox();
            label14 = new Label();
            tbAutorZP = new TextBox();
            label13 = new Label();
            SuspendLayout();
            resources.ApplyResources(tbVrijemeZP, "tbVrijemeZP");
            tbVrijemeZP.Name = "tbVrijemeZP";
            tbVrijemeZP.ReadOnly = true;
            tbVrijemeZP.TabStop = false;
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            resources.ApplyResources(tbAutorZP, "tbAutorZP");
            tbAutorZP.Name = "tbAutorZP";
            tbAutorZP.ReadOnly = true;
            tbAutorZP.TabStop = false;
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tbVrijemeZP);
            Controls.Add(label14);
            Controls.Add(tbAutorZP);
            Controls.Add(label13);
            Name = "LastChange";
            ResumeLayout(false);
            PerformLayout();
        }

        public LastChange() {
            InitializeComponent();
            // The control is hidden if SQL.SUV is true at construction, and later changes to that
            // value don't affect it.
            TabStop = false;
            Visible = !SQL.SUV;
        }
        public void SetLastChange(DataRow r) {
            if (r == null) { ClearLastChange(); return; } // clear control
            // A missing column throws here and is logged, so the boxes keep their previous text.
            try { SetLastChange(r["idautor"], r["vrijemezp"]); }
            catch (Exception x) { SQL.LogExceptions(x); }
        }
        public void SetLastChange(DataGridViewRow r) {
            if (r == null) { ClearLastChange(); return; } // clear control
            try { SetLastChange(r.Cells["idautor"].Value, r.Cells["vrijemezp"].Value); }
            catch (Exception x) { SQL.LogExceptions(x); }
        }
        /// <summary>
        /// Both values go through ToString, so a null userId or tajm throws, and the catch logs it
        /// instead of clearing the boxes.
        /// </summary>
        public void SetLastChange(object userId, object tajm) {
            MethodInvoker inv = null;
            try {
                if (InvokeRequired) {
                    if (inv == null) {
                        inv = delegate {
                            tbAutorZP.Text = SQL.Djelatnik(userId.ToString());
                            tbVrijemeZP.Text = tajm.ToString();
                        };
                    }
                    // Invoke blocks the calling thread until the UI thread has run the delegate.
                    this.Invoke(inv);
                }
                else {
                    tbAutorZP.Text = SQL.Djelatnik(userId.ToString());
                    tbVrijemeZP.Text = tajm.ToString();
                }
            }
            catch (Exception x) { SQL.LogExceptions(x); }
        }
        /// <summary>
        /// Writes the texts as given, with no lookup and no exception handling.
        /// </summary>
        public void SetLastChangeByString(string name, string tajm) {
            if (this.InvokeRequired) {
                this.Invoke(
                    (MethodInvoker)delegate {
                        tbAutorZP.Text = name;
                        tbVrijemeZP.Text = tajm;
                    });
            }
            else {
                tbAutorZP.Text = name;
                tbVrijemeZP.Text = tajm;
            }
        }
        public void ClearLastChange() {
            if (this.InvokeRequired) {
                this.Invoke(
                    (MethodInvoker)delegate {
                        // The chained assignment empties both boxes in one statement.
                        tbAutorZP.Text = tbVrijemeZP.Text = string.Empty;
                    });
            }
            else
                tbAutorZP.Text = tbVrijemeZP.Text = string.Empty;
        }
    }
}
