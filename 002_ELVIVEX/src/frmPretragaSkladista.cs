/*
 * Searches warehouse stock. Three text filters are turned into lowercase string parameters, with
 * '*' changed to '%', for the database function skladiste.trazi_materijale_skladista. Its rows
 * fill a sortable grid that shows a column sum. LoadUpData must run before the fetch button is
 * clicked, because it creates the parameter array that the click handler fills. The first fetch
 * binds the grid to the query, and later fetches only refresh it with new values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Npgsql;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
	public class frmPretragaSkladista : Form, IOtvaranjeForme
	{
		
		private System.Windows.Forms.DataGridViewColumn id_materijal;
		
		/// <summary>
		/// Built once by LoadUpData and reused on every fetch. Only the Value of each parameter
		/// changes between clicks.
		/// </summary>
		private NpgsqlParameter[] pg_param;
		
		private ELVIVEX.Kontrole.SortableDataGridView sdgvMat;
		private System.Windows.Forms.DataGridViewColumn naziv_mat;
		private System.Windows.Forms.DataGridViewColumn prisutna_kolicina;
		private System.Windows.Forms.DataGridViewColumn rezervirana_kolicina;
		private System.Windows.Forms.DataGridViewColumn slobodna_kolicina;
		private System.Windows.Forms.DataGridViewColumn oznaka_mat;
		private System.Windows.Forms.DataGridViewColumn jedinicna_cijena_def;
		private System.Windows.Forms.DataGridViewColumn ukupna_cijena_def;
		
		#region Form events

		private System.ComponentModel.IContainer components;

		public frmPretragaSkladista()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Icon = SQL.LoadSystemIcon("pregled_skladista_ico");
		}
		
		public void LoadUpData(string ajdi)
		{
			// One parameter per filter box. The names must match the placeholders in the function
			// call text in btnDohvati_Click.
			pg_param = new NpgsqlParameter[3];
			for (int i = 0; i < pg_param.Length; ++i)
				pg_param[i] = new NpgsqlParameter();
			
			pg_param[0].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;

			pg_param[0].ParameterName = "@skl";
			
			pg_param[1].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
			pg_param[1].ParameterName = "@grp";
			
			
			pg_param[2].NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
			pg_param[2].ParameterName = "@mat";
			
						
			BazenObjekata.FormatirajProzor(this);
		}



		private void btnDohvati_Click(object sender, System.EventArgs e)
		{
			// An empty box sends DBNull, so that filter goes as null. Otherwise "Kab*" becomes
			// "kab%".
			pg_param[0].Value 
				= (tbSkladiste.Text.Length > 0 ? tbSkladiste.Text.ToLowerInvariant().Replace('*', '%') 
				: (object)DBNull.Value);
			pg_param[1].Value 
				= (tbGrupaSkladista.Text.Length > 0 ? tbGrupaSkladista.Text.ToLowerInvariant().Replace('*', '%') 
				: (object) DBNull.Value);
			pg_param[2].Value 
				= (tbMaterijal.Text.Length > 0 ? tbMaterijal.Text.ToLowerInvariant().Replace('*', '%') 
				: (object)DBNull.Value);

			// The query text is given only on the first click. Later clicks rerun the same query
			// with the updated parameter values.
			if(this.prviput)
				sdgvMat.LoadUpOnThread(this.btnDohvati
					,SQL.postavkePrograma.filterType
					,"skladiste.trazi_materijale_skladista(@skl,@grp,@mat)"
					,pg_param);
			else
				sdgvMat.RefreshDataOnThread(btnDohvati,pg_param);

			prviput = false;
		} 

		#endregion

		private ELVIVEX.Kontrole.elvivexGroupBox gbParams;

		private ELVIVEX.Kontrole.elvivexButton btnDohvati;
		private System.Windows.Forms.TextBox tbGrupaSkladista;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbSkladiste;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbMaterijal;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewColumn id_skladiste;
		private System.Windows.Forms.DataGridViewColumn naziv_skl;
		private System.Windows.Forms.DataGridViewColumn naziv_gsk;
		
		private bool prviput = true;




		private void frmPretragaSkladista_Load(object sender, System.EventArgs e)
		{
			// Shows the sum for ColumnSumName, which InitializeComponent sets to
			// ukupna_cijena_def.
			sdgvMat.ColumnSumVisible = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPretragaSkladista));
			this.id_materijal = new System.Windows.Forms.DataGridViewColumn();
			this.naziv_mat = new System.Windows.Forms.DataGridViewColumn();
			this.prisutna_kolicina = new System.Windows.Forms.DataGridViewColumn();
			this.rezervirana_kolicina = new System.Windows.Forms.DataGridViewColumn();
			this.slobodna_kolicina = new System.Windows.Forms.DataGridViewColumn();
			this.oznaka_mat = new System.Windows.Forms.DataGridViewColumn();
			this.jedinicna_cijena_def = new System.Windows.Forms.DataGridViewColumn();
			this.ukupna_cijena_def = new System.Windows.Forms.DataGridViewColumn();
			this.sdgvMat = new ELVIVEX.Kontrole.SortableDataGridView();
			this.id_skladiste = new System.Windows.Forms.DataGridViewColumn();
			this.naziv_skl = new System.Windows.Forms.DataGridViewColumn();
			this.naziv_gsk = new System.Windows.Forms.DataGridViewColumn();
			this.btnDohvati = new ELVIVEX.Kontrole.elvivexButton();
			this.tbGrupaSkladista = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbSkladiste = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbMaterijal = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbParams = new ELVIVEX.Kontrole.elvivexGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.sdgvMat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbParams)).BeginInit();
			this.gbParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// id_materijal
			// 
			this.id_materijal.DataPropertyName = "id_materijal";
			this.id_materijal.Name = "id_materijal";
			resources.ApplyResources(this.id_materijal, "id_materijal");
			// 
			// naziv_mat
			// 
			this.naziv_mat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.naziv_mat.DataPropertyName = "naziv_mat";
			resources.ApplyResources(this.naziv_mat, "naziv_mat");
			this.naziv_mat.Name = "naziv_mat";
			// 
			// prisutna_kolicina
			// 
			this.prisutna_kolicina.DataPropertyName = "prisutna_kolicina";
			resources.ApplyResources(this.prisutna_kolicina, "prisutna_kolicina");
			this.prisutna_kolicina.Name = "prisutna_kolicina";
			// 
			// rezervirana_kolicina
			// 
			this.rezervirana_kolicina.DataPropertyName = "rezervirana_kolicina";
			resources.ApplyResources(this.rezervirana_kolicina, "rezervirana_kolicina");
			this.rezervirana_kolicina.Name = "rezervirana_kolicina";
			// 
			// slobodna_kolicina
			// 
			this.slobodna_kolicina.DataPropertyName = "slobodna_kolicina";
			resources.ApplyResources(this.slobodna_kolicina, "slobodna_kolicina");
			this.slobodna_kolicina.Name = "slobodna_kolicina";
			// 
			// oznaka_mat
			// 
			this.oznaka_mat.DataPropertyName = "oznaka_mat";
			resources.ApplyResources(this.oznaka_mat, "oznaka_mat");
			this.oznaka_mat.Name = "oznaka_mat";
			// 
			// jedinicna_cijena_def
			// 
			this.jedinicna_cijena_def.DataPropertyName = "jedinicna_cijena_def";
			resources.ApplyResources(this.jedinicna_cijena_def, "jedinicna_cijena_def");
			this.jedinicna_cijena_def.Name = "jedinicna_cijena_def";
			// 
			// ukupna_cijena_def
			// 
			this.ukupna_cijena_def.DataPropertyName = "ukupna_cijena_def";
			resources.ApplyResources(this.ukupna_cijena_def, "ukupna_cijena_def");
			this.ukupna_cijena_def.Name = "ukupna_cijena_def";
			// 
			// sdgvMat
			// 
			resources.ApplyResources(this.sdgvMat, "sdgvMat");
			this.sdgvMat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
			this.sdgvMat.Columns = new System.Windows.Forms.DataGridViewColumn[] {
				this.id_skladiste,
				this.naziv_skl,
				this.naziv_gsk,
				this.id_materijal,
				this.oznaka_mat,
				this.naziv_mat,
				this.prisutna_kolicina,
				this.rezervirana_kolicina,
				this.slobodna_kolicina,
				this.jedinicna_cijena_def,
				this.ukupna_cijena_def};
			this.sdgvMat.ColumnSumName = "ukupna_cijena_def";
			this.sdgvMat.Name = "sdgvMat";
			// 
			// id_skladiste
			// 
			this.id_skladiste.DataPropertyName = "id_skladiste";
			this.id_skladiste.Name = "id_skladiste";
			resources.ApplyResources(this.id_skladiste, "id_skladiste");
			// 
			// naziv_skl
			// 
			this.naziv_skl.DataPropertyName = "naziv_skl";
			resources.ApplyResources(this.naziv_skl, "naziv_skl");
			this.naziv_skl.Name = "naziv_skl";
			// 
			// naziv_gsk
			// 
			this.naziv_gsk.DataPropertyName = "naziv_gsk";
			resources.ApplyResources(this.naziv_gsk, "naziv_gsk");
			this.naziv_gsk.Name = "naziv_gsk";
			// 
			// btnDohvati
			// 
			resources.ApplyResources(this.btnDohvati, "btnDohvati");
			this.btnDohvati.BackColor = System.Drawing.Color.LightGray;
			this.btnDohvati.Name = "btnDohvati";
			this.btnDohvati.UseVisualStyleBackColor = false;
			this.btnDohvati.Click += new System.EventHandler(this.btnDohvati_Click);
			// 
			// tbGrupaSkladista
			// 
			resources.ApplyResources(this.tbGrupaSkladista, "tbGrupaSkladista");
			this.tbGrupaSkladista.Name = "tbGrupaSkladista";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// tbSkladiste
			// 
			resources.ApplyResources(this.tbSkladiste, "tbSkladiste");
			this.tbSkladiste.Name = "tbSkladiste";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// tbMaterijal
			// 
			resources.ApplyResources(this.tbMaterijal, "tbMaterijal");
			this.tbMaterijal.Name = "tbMaterijal";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// gbParams
			// 
			this.gbParams.BorderColor = System.Drawing.SystemColors.WindowText;
			this.gbParams.Controls.Add(this.tbMaterijal);
			this.gbParams.Controls.Add(this.label1);
			this.gbParams.Controls.Add(this.tbGrupaSkladista);
			this.gbParams.Controls.Add(this.label3);
			this.gbParams.Controls.Add(this.tbSkladiste);
			this.gbParams.Controls.Add(this.label2);
			this.gbParams.DefaultColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.gbParams, "gbParams");
			this.gbParams.MiddleActiveColor = System.Drawing.SystemColors.ControlDark;
			this.gbParams.MiddleInactiveColor = System.Drawing.SystemColors.Control;
			this.gbParams.Name = "gbParams";
			this.gbParams.TabStop = false;
			// 
			// frmPretragaSkladista
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbParams);
			this.Controls.Add(this.btnDohvati);
			this.Controls.Add(this.sdgvMat);
			this.Name = "frmPretragaSkladista";
			this.Load += new System.EventHandler(this.frmPretragaSkladista_Load);
			((System.ComponentModel.ISupportInitialize)(this.sdgvMat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDohvati)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbParams)).EndInit();
			this.gbParams.ResumeLayout(false);
			this.gbParams.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
		
	}
}
