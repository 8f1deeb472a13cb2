/*
 * Shows a progress bar that other code drives with a percentage through ChangeProgressBarValue,
 * from the UI thread or any other. The single button closes the form with DialogResult.Abort.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX
{
    internal partial class frmDownloadLanguage : Form, IProgressBarChange
    {
        internal frmDownloadLanguage()
        {
            InitializeComponent();
        }

        // CHANGE PROGRESS
        public void ChangeProgressBarValue(int new_value)
        {
            try
            {
                // Values above 100 are capped so the scaled value never passes Maximum. Values
                // below zero are not clamped, and any exception lands in the empty catch.
                if (new_value > 100)
                {
                    new_value = 100;
                }

                if (pbProgress.InvokeRequired)
                {
                    pbProgress.Invoke(new MethodInvoker(() =>
                    {
                        // The percentage is scaled to the bar's range. For example, Maximum 200
                        // and 40 gives 200*40/100 = 80. Multiplying before dividing keeps integer
                        // precision.
                        pbProgress.Value = (pbProgress.Maximum * new_value) / 100;
                        pbProgress.Refresh();
                    }));
                }
                else
                {
                    pbProgress.Value = (pbProgress.Maximum * new_value) / 100;
                    pbProgress.Refresh();
                }
            }
            catch (Exception) { }
        }

        // BUTTON
        private void btnOsnovni_Click(object sender, EventArgs e)
        {
            // The Abort result lets whoever showed the form tell a user cancel apart from other
            // outcomes.
            DialogResult = DialogResult.Abort;
            Close();
        }
    }
}
