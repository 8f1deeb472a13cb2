/*
 * Edits one address-book record. The designer wiring maps each field to dbObject read and write
 * columns, and this code adds behaviour around it. After dbObject binds a row, the last-change
 * panel is filled and the name is appended to the caption. Saving goes through SpremiSve, and
 * ValidateNaziv is hooked on the name field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELVIVEX.Forme;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
	internal partial class frmAdresar : elvivexStandardForm
	{
		internal frmAdresar()
		{
			InitializeComponent();

			this.dbObject.AfterBind += dbObject_Bind;
		}

		private void dbObject_Bind(DataRow r, DataTable[] pom)
		{
			lastChange.SetLastChange(r);
			// BeginInvoke queues the caption update to run later on the form's UI thread, not
			// inside the bind callback.
			this.BeginInvoke(
				(MethodInvoker)delegate ()
				{
					this.Text = this.Text + " - " + this.tbNaziv.Text;
				}
			);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			this.SpremiSve(true);
		}

		private bool ValidateNaziv(object o)
		{
			// Clears any earlier error first, so a corrected name no longer shows the old message.
			error.SetError(tbNaziv, string.Empty);
			// A name of "AB" (length 2) fails: the first tab is selected, the error is shown, the
			// field is focused and false is returned.
			if (this.tbNaziv.Text.Length < 3)
			{
				this.tcAdr.SelectedTab = tpAdrOP;
				error.SetError(this.tbNaziv, Resource.prekratakNaziv);
				tbNaziv.Fokusiraj();
				return false;
			}

			return true;
		}

		private void spremiVrijednostiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.btnSave_Click(null, null);
		}

		private void btnLogo_Click(object sender, EventArgs e)
		{
			string getSlika = SQL.OtvoriSlike();
			// An empty path leaves the current image unchanged.
			if (getSlika.Length > 0)
			{
				pbIkona.UcitajSliku(getSlika);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
