/*
 * Builds a tabbed server-settings dialog with one tab for the program's own ServerConfiguration
 * control, then one per installed, available extension whose assembly yields an
 * "<extension>.ServerConfiguration" control. Controls implementing IServerConfiguration are
 * gathered in configurations. On load the server settings are queried into the "server" table of
 * SQL.podaciDS, and then each collected configuration runs LoadData. Save hands the same list to
 * SQL.SpremiPostavkeServera.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELVIVEX.Kontrole;

namespace ELVIVEX
{
	internal class frmPostavkeServera : Form
	{
		/// <summary>
		/// Filled in tab order, but an extension tab whose control lacks IServerConfiguration gets
		/// no entry here, so it is neither loaded nor saved.
		/// </summary>
		private readonly List<IServerConfiguration> configurations = new List<IServerConfiguration>();
		private string[] ekstenzije;

		private System.ComponentModel.IContainer components = null;
		private elvivexButton btnSave;
		private elvivexButton btnCancel;
		private TabControl tcPostavke;
		private Button button1;

		internal frmPostavkeServera()
		{
			this.InitializeComponent();

			// The program's own tab is added first, ahead of every extension tab.
			Control elvivexConfiguration = new ServerConfiguration();
			if (elvivexConfiguration != null)
			{
				TabPage elvivexTabPage = new TabPage();
				elvivexConfiguration.Dock = DockStyle.Fill;
				elvivexTabPage.Controls.Add(elvivexConfiguration);
				elvivexTabPage.Text = "ELVIVEX";
				this.tcPostavke.TabPages.Add(elvivexTabPage);
				configurations.Add(elvivexConfiguration as IServerConfiguration);
			}
			this.ekstenzije = LinkoviPrograma.AllInstalledExtensions();

			for (int i = 0; i < this.ekstenzije.Length; i++)
			{
				try
				{
					// A failing extension is skipped, so the other tabs still open. With no
					// installed extensions only the ELVIVEX tab appears.
					if (LinkoviPrograma.CheckIfExtensionIsAvailable(this.ekstenzije[i]))
					{
						try
						{
							System.Reflection.Assembly exAsembly = LinkoviPrograma.DohvatiAssembly(this.ekstenzije[i], true);
							// The type name is built from the extension name, so extension "X" is
							// asked for "X.ServerConfiguration"; if that type is missing,
							// CreateInstance returns null and no tab is added.
							Control extensionConfig = (Control)exAsembly.CreateInstance(this.ekstenzije[i] + ".ServerConfiguration");
							if (extensionConfig != null)
							{
								TabPage extensionTabPage = new TabPage();
								extensionTabPage.Text = this.ekstenzije[i];
								extensionConfig.Dock = DockStyle.Fill;
								extensionTabPage.Controls.Add(extensionConfig);
								this.tcPostavke.TabPages.Add(extensionTabPage);

								if (extensionConfig is IServerConfiguration)
								{
									configurations.Add(extensionConfig as IServerConfiguration);
								}
							}
						}
						catch (Exception)
						{

						}
					}
				}
				catch (Exception)
				{

				}
			}

			// In the trial version Save is disabled.
			this.btnSave.Enabled = !SQL.trialVersion;
			BazenObjekata.FormatirajProzor(this);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// spremiti postavke u bazu
			// zatvoriti formu

			if (SQL.trialVersion)
			{
				this.Close();
			}

			// The dialog closes only when the save returns a count above zero; otherwise it stays
			// open.
			if (SQL.SpremiPostavkeServera(configurations) > 0)
			{
				this.Close();
			}
		}

		private void frmPostavkeServera_Load(object sender, EventArgs e)
		{
			this.Show();
			// The query runs before the LoadData loop, so every configuration loads after the
			// server table is refreshed.
			SQL.LoadDataFromQuery("SELECT * FROM postavke.dohvati_postavke_servera()", SQL.podaciDS.Tables["server"]);

			foreach (IServerConfiguration config in configurations)
			{
				config.LoadData();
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPostavkeServera));
			this.btnSave = new elvivexButton();
			this.btnCancel = new elvivexButton();
			this.tcPostavke = new TabControl();
			this.button1 = new Button();
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.AccessibleDescription = null;
			this.btnSave.AccessibleName = null;
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.BackgroundImage = null;
			this.btnSave.Font = null;
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tcPostavke
			// 
			this.tcPostavke.AccessibleDescription = null;
			this.tcPostavke.AccessibleName = null;
			resources.ApplyResources(this.tcPostavke, "tcPostavke");
			this.tcPostavke.BackgroundImage = null;
			this.tcPostavke.Font = null;
			this.tcPostavke.Name = "tcPostavke";
			this.tcPostavke.SelectedIndex = 0;
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1");
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// frmPostavkeServera
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.tcPostavke);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPostavkeServera";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.frmPostavkeServera_Load);
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
