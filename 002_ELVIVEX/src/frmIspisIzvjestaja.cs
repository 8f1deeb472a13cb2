/*
 * Shows report templates in a grid, optionally narrowed to one template group, and builds
 * parameter input controls for the selected template. The handlers for Export and Print read those
 * controls, format the values into a quoted parameter string and queue document creation on a
 * worker thread. Init loads the template and group tables, binds them and subscribes to the
 * template-change alarm. That alarm can fire off the UI thread, so filter recomputation is locked
 * and marshalled back. FormClosing removes the subscription.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;

namespace ELVIVEX
{
	partial class frmIspisIzvjestaja : Form, IOtvaranjeForme
	{
		/// <summary>
		/// Bound to the grid and replaced whenever the alarm handler rebinds it, so SetFilter
		/// always filters the current view.
		/// </summary>
		DataView view;
		///<summary>felxeri kod ažuriranja predložaka izvještaja</summary>
		Alarm.AlarmTableChangedEventHandler predlosci_changed;

		/// <summary>
		/// Guards filter recomputation, which runs both from the combo box event and from the alarm
		/// handler.
		/// </summary>
		readonly object sync = new object();
		private string filter = string.Empty;		//objekti
		/// <summary>
		/// Appended after the group clause; when groups are off, its first four characters are
		/// dropped so it can stand alone as the whole filter.
		/// </summary>
		private string filter2 = string.Empty;		//ostali uvjeti
		/// <summary>
		/// Parameter string of the last row whose controls were built; selecting a row with the
		/// same string keeps the existing controls and their entered values.
		/// </summary>
		private string old_param=string.Empty;

		internal frmIspisIzvjestaja()
		{
			InitializeComponent();
			this.Icon = SQL.LoadSystemIcon("izvjestaj_ico");
		}

		public void LoadUpData(string ajdi)
		{
			// Keeps the grid to the designer-defined columns instead of adding one per table
			// field.
			this.dgvPredlosci.AutoGenerateColumns = false;
		}

		private void Init()
		{
			// Tables are refreshed before views are created over them.
			SQL.RefreshPredlosciIzvjestaja(RefreshTableType.NowIfNotInMemoryElseWhenever);
			SQL.RefreshGrupePredlozakaIzvjestaja(RefreshTableType.NowIfNotInMemory);
			this.view = SQL.NewDataView("predlosci_izvjestaja");
			cbGrupe.DataSource = SQL.NewDataView("grupe_predlozaka_izvjestaja");
			this.dgvPredlosci.DataSource = view;

			BazenObjekata.FormatirajProzor(this);

			// Rebinding yields a new view, so the group filter is recomputed to apply it again.
			this.predlosci_changed = () =>
			{
				this.view = ThreadingELVIVEX.PostaviThreadSafetyNaDGV(this.dgvPredlosci, this.view, "predlosci_izvjestaja");
				IzracunajGrupe();
			};
			SQL.alarm.PredlosciIzvjestajaChanged += this.predlosci_changed;
		}

		/// <summary>Metoda za kreiranje izvještaja na temelju odabranog predloška izvještaja</summary>
		private void StvoriDokumnet(int tip_ispisa)
		{
			// With no selected row, nothing is created.
			if (dgvPredlosci.SelectedRows.Count > 0)
			{
				string id_predloska = dgvPredlosci.SelectedRows[0].Cells["id_tdi"].Value.ToString();		//predložak prikaza
				string jezik = dgvPredlosci.SelectedRows[0].Cells["jezik_id"].Value.ToString();
				string datoteka = string.Empty;								//ID datoteke
				string direktorij = dgvPredlosci.SelectedRows[0].Cells["direktorij"].Value.ToString();	//putanja direktorija
				bool save_to_disk = (bool)dgvPredlosci.SelectedRows[0].Cells["save_to_disk"].Value;
				bool save_to_database = (bool)dgvPredlosci.SelectedRows[0].Cells["save_to_database"].Value;
				string pravilo_ispisa_id = dgvPredlosci.SelectedRows[0].Cells["pravilo_ispisa_id"].Value.ToString();

				try
				{
					string dat = dgvPredlosci.SelectedRows[0].Cells["datoteka_id"].Value.ToString();
					// An empty file id leaves datoteka empty, so ddFile equals the bare directory
					// and the missing-file message is shown.
					if (dat.Length > 0)
					{
						SQL.LoadFile(dgvPredlosci.SelectedRows[0].Cells["datoteka_id"].Value.ToString(), out datoteka);
					}
					string ddFile = SQL.direktorij + datoteka;
					if (ddFile == SQL.direktorij || !File.Exists(ddFile))
					{
						BazenObjekata.MessageBoxShow(this, Resource.datotekaNedostaje.Replace("{0}", ddFile), Resource.greskaNaslov
							, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					//Formiranje parametara za izvještaj
					object[] param = null;
					string parametri_izv = dgvPredlosci.SelectedRows[0].Cells["parametri_izvjestaja"].Value.ToString();
					// Parameters are triplets of text;type;value, so "a;t;v;b;t;v" gives 2 values;
					// a trailing incomplete triplet is ignored by the loop bound.
					string[] sParam = parametri_izv.Split(';');
					param = new object[sParam.Length / 3];
					System.Text.StringBuilder sParametri = new System.Text.StringBuilder(id_predloska);
					if (sParam.Length > 0)
					{
						sParametri.Length = 0;
					}
					string tekst;
					for (int i = 0; i + 2 < sParam.Length; i += 3)
					{
						int ii = i / 3;
						tekst = sParam[i];

						if (sParametri.Length > 0)
						{
							sParametri.Append(";");
						}

						// Reads the control created for parameter ii by the dynamic control
						// builder, named control_0, control_1 and so on.
						param[ii] = BazenObjekata.VrijednostKontrole("control_" + ii.ToString(System.Globalization.CultureInfo.InvariantCulture), this.Controls);

						// Date parameters are formatted as yyyy-MM-dd; any other value uses its
						// default string. Each value is quoted and separated by ';', e.g. 'x';'5'.
						if (tekst == "datum")
						{
							sParametri.Append("'").Append(((DateTime)param[ii]).ToString("yyyy-MM-dd")).Append("'");
						}
						else
						{
							sParametri.Append("'").Append(param[ii]).Append("'");
						}
					}

					frmMain fm = BazenObjekata.GetMainForm(this);
					//Pokretanje ispisa
					ThreadPoolELVIVEX.QueueUserWorkItemWithParam(SQL.StvoriDokument
						, new object[] { sParametri.ToString(), ddFile, pravilo_ispisa_id
						, "izvjestaj", jezik, tip_ispisa, int.Parse(tbBroj.Text, System.Globalization.CultureInfo.InvariantCulture)
						, datoteka, direktorij, save_to_disk, save_to_database
						, this, fm, param});
				}
				catch (Exception esa)
				{
					SQL.LogExceptions(esa);
				}
			}
		}

		private void frmIspisIzvjestaja_Load(object sender, EventArgs e)
		{
			Init();

			// The id column is shown only to a super user who is not SUV.
			dgvPredlosci.Columns[0].Visible = SQL.SuperUser && !SQL.SUV;
		}

		private void dgvPredlosci_SelectionChanged(object sender, EventArgs e)
		{
			MethodInvoker d = null;
			try
			{
				if (d == null)
				{
					d = delegate
					{
						if (dgvPredlosci.SelectedRows.Count > 0)
						{
							string temp = dgvPredlosci.SelectedRows[0].Cells["parametri_izvjestaja"].Value.ToString(); ;
  						if( old_param != temp )
							{
								pnlDinamickeKontrole.Controls.Clear();
							}
							else
							{
								return;
							}
							old_param = temp;

							string[] parametri = temp.Split(';');
							string tekst = string.Empty;
							string tip = string.Empty;
							string vrij = string.Empty;
							// Splits the triplets into three ';'-terminated lists, e.g.
							// "a;t1;v1;b;t2" gives "a;b;", "t1;t2;" and "v1;".
							for (int i = 0; i < parametri.Length; i+=3)
							{
								tekst += parametri[i] + ";";
								if (parametri.Length > i + 1)
								{
									tip += parametri[i+1] + ";";
								}
								if (parametri.Length > i + 2)
								{
									vrij += parametri[i+2] + ";";
								}
							}

							BazenObjekata.ParsirajKontroleIParametreDinamickihKontrola(tekst, tip, vrij,this.pnlDinamickeKontrole);
						}
					};				
				}
				BazenObjekata.ProvjeraInvoke(this, d);
			}
			catch(Exception ee)
			{
				SQL.LogExceptions(ee);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			StvoriDokumnet(2);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			//Print
			StvoriDokumnet(11);
		}

		#region Filteri

		private void cbPG_CheckedChanged(object sender, EventArgs e)
		{
			// SetFilter reads Enabled to decide whether the group filter applies.
			this.cbGrupe.Enabled = this.cbPG.Checked;
			this.SetFilter();
		}

		private void cbGrupe_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.IzracunajGrupe();
		}
		/// <summary>
		/// Pod zaključavanjem se izračunava filter grupa i primjenjuje na popis predložaka
		/// </summary>
		void IzracunajGrupe()
		{
			using (TimedLock.Lock(this.sync, 10))
			{
				this.IzracunajGrupeProc();
			}
		}
		void IzracunajGrupeProc()
		{
			// Produces the comma-separated template ids of the selected group, used in the IN
			// clause.
			this.filter = BazenObjekata.VratiFilterGrupa(ThreadingELVIVEX.ThreadSafeComboBoxValue(cbGrupe), "izvjestaji"
				, "pripadnost_predlozaka_izvjestaja", "grupa_predlozaka_izvjestaja_id"
				, "tdi_id");

			// On the alarm thread, SetFilter is posted to the UI thread because the view is bound
			// to the grid.
			if (this.InvokeRequired)
			{
				this.BeginInvoke((MethodInvoker)(() => this.SetFilter()));
				return;
			}
			this.SetFilter();
		}

		private void SetFilter()
		{
			if (cbGrupe.Enabled)
			{
				if (filter.Length > 0)
				{
					view.RowFilter = "id_tdi IN (" + filter + ") " + filter2;
				}
				else
				{
					// With groups enabled but no members, the filter matches only rows with no id,
					// leaving the grid empty.
					view.RowFilter = "id_tdi IS NULL " + filter2;
				}
			}
			else//filteri nisu selektirani
			{
				if (filter2.Length > 0)
				{
					view.RowFilter = filter2.Substring(4);
				}
				else
				{
					view.RowFilter = string.Empty;
				}
			}
		}


		#endregion

		private void frmIspisIzvjestaja_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the alarm from calling into the closed form.
			SQL.alarm.PredlosciIzvjestajaChanged -= this.predlosci_changed;
		}
	}
}
