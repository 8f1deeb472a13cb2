/*
 * Shows an invoice and submits a storno for it. OtvoriRacun must be called first: it stores the
 * invoice and branch ids, loads the invoice on a worker thread, and then fills the read-only
 * fields. It enables the storno button only if the invoice is neither closed nor already
 * storniran, and any expected change time matches. The button handler passes the stored ids, the
 * entered name, date and reason, and zadnjaIzmjena to SQL.StornirajRacun. It closes with OK on a
 * positive result. Any failed check closes the form with Abort after an error message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
	public class frmStorniranjeRacuna : Form
	{
		private System.ComponentModel.IContainer components;
		private Label label2;
		private Label label3;
		internal elvivexTextBox tbRacun;
		internal elvivexDate dtpRacun;
		internal elvivexAutoCompleteTextBox tbKupac;
		private Label label7;
		private elvivexGroupBox gbRacun;
		private elvivexGroupBox gbStorno;
		private elvivexTextBox tbRazlog;
		private elvivexButton btnStorniraj;
		private elvivexButton btnAbort;
		private Label label5;
		private Label label1;
		private Label label4;
		internal elvivexTextBox tbStorno;
		internal elvivexDate dtpStorno;

		/// <summary>
		/// Holds the invoice's vrijemezp value once loaded, and is passed by ref so StornirajRacun
		/// can update it.
		/// </summary>
		private DateTime zadnjaIzmjena;
		private Npgsql.NpgsqlParameter[] parametri;
		private string racun;
		private string poslovnica;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorniranjeRacuna));
			this.btnAbort = new elvivexButton();
			this.btnStorniraj = new elvivexButton();
			this.gbStorno = new elvivexGroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbStorno = new elvivexTextBox();
			this.dtpStorno = new elvivexDate();
			this.tbRazlog = new elvivexTextBox();
			this.gbRacun = new elvivexGroupBox();
			this.tbKupac = new elvivexAutoCompleteTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbRacun = new elvivexTextBox();
			this.dtpRacun = new elvivexDate();
			((System.ComponentModel.ISupportInitialize)(this.btnAbort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStorniraj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbStorno)).BeginInit();
			this.gbStorno.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpStorno)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbRacun)).BeginInit();
			this.gbRacun.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbKupac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRacun)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAbort
			// 
			resources.ApplyResources(this.btnAbort, "btnAbort");
			this.btnAbort.BackColor = System.Drawing.Color.LightGray;
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.UseVisualStyleBackColor = false;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// btnStorniraj
			// 
			resources.ApplyResources(this.btnStorniraj, "btnStorniraj");
			this.btnStorniraj.BackColor = System.Drawing.Color.LightGray;
			this.btnStorniraj.Name = "btnStorniraj";
			this.btnStorniraj.UseVisualStyleBackColor = false;
			this.btnStorniraj.Click += new System.EventHandler(this.btnStorniraj_Click);
			// 
			// gbStorno
			// 
			resources.ApplyResources(this.gbStorno, "gbStorno");
			this.gbStorno.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbStorno.Controls.Add(this.label5);
			this.gbStorno.Controls.Add(this.label1);
			this.gbStorno.Controls.Add(this.label4);
			this.gbStorno.Controls.Add(this.tbStorno);
			this.gbStorno.Controls.Add(this.dtpStorno);
			this.gbStorno.Controls.Add(this.tbRazlog);
			this.gbStorno.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbStorno.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbStorno.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbStorno.Name = "gbStorno";
			this.gbStorno.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// tbStorno
			// 
			resources.ApplyResources(this.tbStorno, "tbStorno");
			this.tbStorno.FocusedColor = System.Drawing.Color.Yellow;
			this.tbStorno.Name = "tbStorno";
			this.tbStorno.NormalColor = System.Drawing.SystemColors.Window;
			// 
			// dtpStorno
			// 
			resources.ApplyResources(this.dtpStorno, "dtpStorno");
			this.dtpStorno.BackColor = System.Drawing.Color.Transparent;
			this.dtpStorno.DefaultDateToday = true;
			this.dtpStorno.Name = "dtpStorno";
			this.dtpStorno.Value = new System.DateTime(2008, 1, 8, 0, 0, 0, 0);
			// 
			// tbRazlog
			// 
			resources.ApplyResources(this.tbRazlog, "tbRazlog");
			this.tbRazlog.FocusedColor = System.Drawing.Color.Yellow;
			this.tbRazlog.Name = "tbRazlog";
			this.tbRazlog.NormalColor = System.Drawing.SystemColors.Window;
			// 
			// gbRacun
			// 
			resources.ApplyResources(this.gbRacun, "gbRacun");
			this.gbRacun.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbRacun.Controls.Add(this.tbKupac);
			this.gbRacun.Controls.Add(this.label7);
			this.gbRacun.Controls.Add(this.label2);
			this.gbRacun.Controls.Add(this.label3);
			this.gbRacun.Controls.Add(this.tbRacun);
			this.gbRacun.Controls.Add(this.dtpRacun);
			this.gbRacun.DefaultColor = System.Drawing.SystemColors.Control;
			this.gbRacun.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbRacun.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbRacun.Name = "gbRacun";
			this.gbRacun.TabStop = false;
			// 
			// tbKupac
			// 
			resources.ApplyResources(this.tbKupac, "tbKupac");
			this.tbKupac.bazaId = null;
			this.tbKupac.bazaKolona = null;
			this.tbKupac.bazaOpis = null;
			this.tbKupac.bazaShema = null;
			this.tbKupac.bazaTipPodatka = "kupac";
			this.tbKupac.bazaUvjet = null;
			this.tbKupac.Name = "tbKupac";
			this.tbKupac.ReadOnly = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// tbRacun
			// 
			resources.ApplyResources(this.tbRacun, "tbRacun");
			this.tbRacun.FocusedColor = System.Drawing.Color.Yellow;
			this.tbRacun.Name = "tbRacun";
			this.tbRacun.NormalColor = System.Drawing.SystemColors.Window;
			this.tbRacun.ReadOnly = true;
			// 
			// dtpRacun
			// 
			resources.ApplyResources(this.dtpRacun, "dtpRacun");
			this.dtpRacun.BackColor = System.Drawing.Color.Transparent;
			this.dtpRacun.DefaultDateToday = true;
			this.dtpRacun.Name = "dtpRacun";
			this.dtpRacun.ReadOnly = true;
			this.dtpRacun.Value = new System.DateTime(2008, 1, 8, 0, 0, 0, 0);
			// 
			// frmStorniranjeRacuna
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.btnStorniraj);
			this.Controls.Add(this.gbStorno);
			this.Controls.Add(this.gbRacun);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStorniranjeRacuna";
			this.Load += new System.EventHandler(this.frmStorniranjeRacuna_Load);
			((System.ComponentModel.ISupportInitialize)(this.btnAbort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStorniraj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbStorno)).EndInit();
			this.gbStorno.ResumeLayout(false);
			this.gbStorno.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpStorno)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbRacun)).EndInit();
			this.gbRacun.ResumeLayout(false);
			this.gbRacun.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbKupac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpRacun)).EndInit();
			this.ResumeLayout(false);

		}

		public frmStorniranjeRacuna()
		{
			InitializeComponent();
			parametri = new Npgsql.NpgsqlParameter[2];
			parametri[0] = new Npgsql.NpgsqlParameter("@rac", NpgsqlTypes.NpgsqlDbType.Bigint);
			parametri[1] = new Npgsql.NpgsqlParameter("@psl", NpgsqlTypes.NpgsqlDbType.Integer);
		}

		/// <summary>
		/// If izmjena is null, no change-time check is made. Otherwise it must equal the loaded
		/// vrijemezp; for example, 10:00 against 10:05 refuses the storno.
		/// </summary>
		public void OtvoriRacun(string idrac, string posl, DateTime? izmjena)
		{
			racun = idrac;
			poslovnica = posl;
			bool error = false;
			DataRow drv = null;
			string naziv_adresar = null;
			BazenObjekata.OdradiNaThreaduIPrikaziWait(this, delegate(object o)
			{
				try
				{
					DataTable dt = BazenObjekata.NewDataTable();
					// Non-numeric ids make Parse throw, so the catch sets error and the form
					// closes with Abort.
					parametri[0].Value = long.Parse(idrac);
					parametri[1].Value = int.Parse(posl);
					if (SQL.LoadDataFromQuery("SELECT * FROM racuni.dohvati_podatke_izlaznog_racuna(@rac,@psl)", dt, parametri))
					{
						// An empty result here throws, which is also handled by the catch.
						DataRow dr = dt.Rows[0];
						naziv_adresar = SQL.NazivAdresar(dr["id_kupac"].ToString());
						drv = dt.Rows[0];
					}
					else
					{
						error = true;
					}
				}
				catch (Exception ex)
				{
					SQL.LogExceptions(ex);
					error = true;
				}
			}, delegate(object o)
			{
				try
				{
					if(!error)
						BazenObjekata.ProvjeraBeginInvoke(this, delegate()
						{
							tbKupac.Text = naziv_adresar;
							tbRacun.Text = drv["naziv_racuna"].ToString();
							tbStorno.Text = ELVIVEX.Prijevodi.Resource.stornoImeRacun.Replace("{0}", tbRacun.Text);
							Text += " - " + drv["naziv_racuna"].ToString();
							dtpRacun.Value = (DateTime)drv["datum_racuna"];
							bool zatvoren = (bool)drv["zatvoren_racun"];
							bool isStorniran = (bool)drv["storniran_racun"];
							zadnjaIzmjena = (DateTime)drv["vrijemezp"];
							if (!zatvoren && !isStorniran)
							{
								if (!izmjena.HasValue || ((izmjena.HasValue) && (izmjena.Value == zadnjaIzmjena)))
									btnStorniraj.Enabled = true;
								else
									error = true;
							}
							else
								error = true;
							// Focus is set before the error check, so a refused invoice still
							// moves focus before the form closes.
							tbRazlog.Fokusiraj();
							if (error)
							{
								BazenObjekata.MessageBoxShow(this, Resource.racunNijeMoguceStornirati, Resource.naslovRacun, MessageBoxButtons.OK, MessageBoxIcon.Error);
								DialogResult = DialogResult.Abort;
								Close();
							}
						});
					else
						BazenObjekata.ProvjeraBeginInvoke(this, delegate()
						{
							BazenObjekata.MessageBoxShow(this, Resource.racunNijeMoguceStornirati, Resource.naslovRacun, MessageBoxButtons.OK, MessageBoxIcon.Error);
							DialogResult = DialogResult.Abort;
							Close();
						});
				}
				catch (Exception ex)
				{
					SQL.LogExceptions(ex);
				}
			});
		}

		private void btnAbort_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		private void btnStorniraj_Click(object sender, EventArgs e)
		{
			// Without a storno date nothing is sent; focus returns to the date picker.
			if (!dtpStorno.Value.HasValue)
			{
				dtpStorno.Fokusiraj();
				return;
			}
			// Disabled while the worker runs to block a second submit. It is re-enabled
			// afterwards, so with rez <= 0 the form stays open for a retry.
			btnStorniraj.Enabled = false;
			string naziv = tbStorno.Text;
			string razlog = tbRazlog.Text;
			DateTime datum = dtpStorno.Value.Value;
			BazenObjekata.OdradiNaThreaduIPrikaziWait(this, delegate(object o)
			{
				int rez = SQL.StornirajRacun(racun, poslovnica, naziv, datum, razlog, ref zadnjaIzmjena);
				MethodInvoker mi = new MethodInvoker(delegate()
				{
					btnStorniraj.Enabled = true;
					if (rez > 0)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				});
				try
				{
					// Invoke runs the callback on the UI thread. If the form is already gone, the
					// exception is ignored.
					Invoke(mi);
				}
				catch (Exception) { }
			});
		}

		private void frmStorniranjeRacuna_Load(object sender, EventArgs e)
		{
			BazenObjekata.FormatirajProzor(this);
		}
	}
}
