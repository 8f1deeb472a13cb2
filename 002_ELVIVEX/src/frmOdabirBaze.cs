/*
 * A modal dialog that lists the databases that SQL.PostojeceBazeNaServeru returns for a given
 * server and lets the user pick one. The caller calls LoadUpData before showing the form, then
 * reads id_baza once the form closes. Choosing a row sets DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELVIVEX
{
	internal class frmOdabirBaze : Form
	{
		private IContainer components;

		private Button btnClose;

		private DataGridViewColumn id_prijava;

		private DataGridViewColumn broj_prijave;

		private DataGridViewColumn naziv_klijenta;

		private DataGridViewColumn lokacija_prijave;

		private Button btnCancel;

		private Button btnOdaberi;

		internal DataGridView dgvBaze;

		private DataGridViewTextBoxColumn baza_ime;

		private DataGridViewTextBoxColumn poduzece;

		private DataGridViewTextBoxColumn godina;

		/// <summary>
		/// Stays empty unless a row is chosen, so callers can test for empty as well as checking
		/// DialogResult.
		/// </summary>
		internal string id_baza = string.Empty;

        internal frmOdabirBaze()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Binds the grid and wires double-click, so call it before the dialog is shown.
		/// </summary>
		internal void LoadUpData(string server)
		{
			this.dgvBaze.DataSource = SQL.PostojeceBazeNaServeru(server);
			this.dgvBaze.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvBaze_CellDoubleClick);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Reuses the select button's checks instead of duplicating them.
		/// </summary>
		private void dgvBaze_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.btnOdaberi.PerformClick();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.id_baza = string.Empty;
			base.Close();
		}

		private void btnOdaberi_Click(object sender, EventArgs e)
		{
			// With no row selected or an empty first cell, the dialog simply stays open.
			if (this.dgvBaze.SelectedRows.Count == 0 || this.dgvBaze.SelectedRows[0].Cells[0].Value == null)
			{
				return;
			}
			this.id_baza = this.dgvBaze.SelectedRows[0].Cells[0].Value.ToString();
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if ((!disposing ? false : this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOdabirBaze));
			this.btnClose = new Button();
			this.id_prijava = new DataGridViewColumn();
			this.broj_prijave = new DataGridViewColumn();
			this.naziv_klijenta = new DataGridViewColumn();
			this.lokacija_prijave = new DataGridViewColumn();
			this.btnCancel = new Button();
			this.btnOdaberi = new Button();
			this.dgvBaze = new DataGridView();
			this.baza_ime = new DataGridViewTextBoxColumn();
			this.poduzece = new DataGridViewTextBoxColumn();
			this.godina = new DataGridViewTextBoxColumn();
			((ISupportInitialize)this.dgvBaze).BeginInit();
			base.SuspendLayout();
			this.btnClose.AccessibleDescription = null;
			this.btnClose.AccessibleName = null;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackgroundImage = null;
			this.btnClose.Font = null;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.id_prijava.DataPropertyName = "id_prijava";
			resources.ApplyResources(this.id_prijava, "id_prijava");
			this.id_prijava.Name = "id_prijava";
			this.broj_prijave.DataPropertyName = "broj_prijave";
			resources.ApplyResources(this.broj_prijave, "broj_prijave");
			this.broj_prijave.Name = "broj_prijave";
			this.naziv_klijenta.DataPropertyName = "naziv_klijenta";
			resources.ApplyResources(this.naziv_klijenta, "naziv_klijenta");
			this.naziv_klijenta.Name = "naziv_klijenta";
			this.lokacija_prijave.DataPropertyName = "lokacija_prijave";
			resources.ApplyResources(this.lokacija_prijave, "lokacija_prijave");
			this.lokacija_prijave.Name = "lokacija_prijave";
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Image = ELVIVEX.Properties.Resources.iksic;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOdaberi.AccessibleDescription = null;
			this.btnOdaberi.AccessibleName = null;
			resources.ApplyResources(this.btnOdaberi, "btnOdaberi");
			this.btnOdaberi.BackgroundImage = null;
			this.btnOdaberi.Font = null;
			this.btnOdaberi.Image = ELVIVEX.Properties.Resources.ockej;
			this.btnOdaberi.Name = "btnOdaberi";
			this.btnOdaberi.UseVisualStyleBackColor = true;
			this.btnOdaberi.Click += new EventHandler(this.btnOdaberi_Click);
			this.dgvBaze.AccessibleDescription = null;
			this.dgvBaze.AccessibleName = null;
			this.dgvBaze.AllowUserToAddRows = false;
			this.dgvBaze.AllowUserToDeleteRows = false;
			this.dgvBaze.AllowUserToOrderColumns = true;
			this.dgvBaze.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvBaze, "dgvBaze");
			this.dgvBaze.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvBaze.BackgroundImage = null;
			this.dgvBaze.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGridViewColumnCollection columns = this.dgvBaze.Columns;
			DataGridViewColumn[] dataGridViewColumnArray = new DataGridViewColumn[3] { this.baza_ime, this.poduzece, this.godina };
			columns.AddRange(dataGridViewColumnArray);
			this.dgvBaze.Font = null;
			this.dgvBaze.MultiSelect = false;
			this.dgvBaze.Name = "dgvBaze";
			this.dgvBaze.ReadOnly = true;
			this.dgvBaze.RowHeadersVisible = false;
			this.dgvBaze.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.baza_ime.DataPropertyName = "baza_ime";
			this.baza_ime.FillWeight = 121.9117f;
			resources.ApplyResources(this.baza_ime, "baza_ime");
			this.baza_ime.Name = "baza_ime";
			this.baza_ime.ReadOnly = true;
			this.poduzece.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.poduzece.DataPropertyName = "poduzece";
			this.poduzece.FillWeight = 66.96584f;
			resources.ApplyResources(this.poduzece, "poduzece");
			this.poduzece.Name = "poduzece";
			this.poduzece.ReadOnly = true;
			this.godina.DataPropertyName = "godina";
			this.godina.FillWeight = 30f;
			resources.ApplyResources(this.godina, "godina");
			this.godina.Name = "godina";
			this.godina.ReadOnly = true;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			Control[] controlArray = new Control[4] { this.dgvBaze, this.btnCancel, this.btnOdaberi, this.btnClose };
			base.Controls.AddRange(controlArray);
			this.Font = null;
			base.Icon = null;
			this.Name = "frmOdabirBaze";
			((ISupportInitialize)this.dgvBaze).EndInit();
			base.ResumeLayout(false);
		}
	}
}
