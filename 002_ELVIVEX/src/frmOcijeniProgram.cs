/*
 * Collects a rating and a free-text message and passes them, with the main form found on load, to
 * SQL.ReportFeedback before closing; Cancel closes without sending.
 */
using System;
using System.Windows.Forms;

namespace ELVIVEX
{
	internal class frmOcijeniProgram : Form
	{
		/// <summary>
		/// Stays null until a rating button fires CheckedChanged, so the report can go out with no
		/// rating.
		/// </summary>
		private int? ocjena = null;

		private frmMain main;

		private System.ComponentModel.IContainer components = null;
		private Button btnOdustani;
		private Button btnSalji;
		private RichTextBox rtbOpis;
		private Label label1;
		private Label label2;
		private RichTextBox rtbPoruka;
		private RadioButton rbOcjena1;
		private RadioButton rbOcjena2;
		private RadioButton rbOcjena3;
		private RadioButton rbOcjena4;
		private RadioButton rbOcjena5;

		internal frmOcijeniProgram()
		{
			this.InitializeComponent();
			this.Icon = Properties.Resources.elvivexIcon;
		}

		private void frmOcijeniProgram_Load(object sender, EventArgs e)
		{
			BazenObjekata.FormatirajProzor(this);

			// Set on Load, before the user can press Send, which passes it on.
			main = BazenObjekata.GetMainForm(this);
		}

		private void rbOcjena_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			int id;

			// Each rating button's Tag holds its number as text; for example rbOcjena3's "3"
			// parses to 3.
			if (rb != null && Int32.TryParse(rb.Tag.ToString(), out id))
			{
				this.ocjena = id;
			}
		}

		private void btnSalji_Click(object sender, EventArgs e)
		{
			SQL.ReportFeedback(main, this.ocjena, this.rtbPoruka.Text);
			this.Close();
		}

		private void btnOdustani_Click(object sender, EventArgs e)
		{
			this.Close();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOcijeniProgram));
			this.btnOdustani = new Button();
			this.btnSalji = new Button();
			this.rtbOpis = new RichTextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.rtbPoruka = new RichTextBox();
			this.rbOcjena1 = new RadioButton();
			this.rbOcjena2 = new RadioButton();
			this.rbOcjena3 = new RadioButton();
			this.rbOcjena4 = new RadioButton();
			this.rbOcjena5 = new RadioButton();
			this.SuspendLayout();
			// 
			// btnOdustani
			// 
			this.btnOdustani.AccessibleDescription = null;
			this.btnOdustani.AccessibleName = null;
			resources.ApplyResources(this.btnOdustani, "btnOdustani");
			this.btnOdustani.BackgroundImage = null;
			this.btnOdustani.DialogResult = DialogResult.Cancel;
			this.btnOdustani.Font = null;
			this.btnOdustani.Name = "btnOdustani";
			this.btnOdustani.UseVisualStyleBackColor = true;
			this.btnOdustani.Click += new EventHandler(this.btnOdustani_Click);
			// 
			// btnSalji
			// 
			this.btnSalji.AccessibleDescription = null;
			this.btnSalji.AccessibleName = null;
			resources.ApplyResources(this.btnSalji, "btnSalji");
			this.btnSalji.BackgroundImage = null;
			this.btnSalji.Font = null;
			this.btnSalji.Name = "btnSalji";
			this.btnSalji.UseVisualStyleBackColor = true;
			this.btnSalji.Click += new EventHandler(this.btnSalji_Click);
			// 
			// rtbOpis
			// 
			this.rtbOpis.AccessibleDescription = null;
			this.rtbOpis.AccessibleName = null;
			resources.ApplyResources(this.rtbOpis, "rtbOpis");
			this.rtbOpis.BackgroundImage = null;
			this.rtbOpis.BorderStyle = BorderStyle.None;
			this.rtbOpis.Font = null;
			this.rtbOpis.Name = "rtbOpis";
			this.rtbOpis.ReadOnly = true;
			this.rtbOpis.TabStop = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// rtbPoruka
			// 
			this.rtbPoruka.AccessibleDescription = null;
			this.rtbPoruka.AccessibleName = null;
			resources.ApplyResources(this.rtbPoruka, "rtbPoruka");
			this.rtbPoruka.BackgroundImage = null;
			this.rtbPoruka.Font = null;
			this.rtbPoruka.Name = "rtbPoruka";
			// 
			// rbOcjena1
			// 
			this.rbOcjena1.AccessibleDescription = null;
			this.rbOcjena1.AccessibleName = null;
			resources.ApplyResources(this.rbOcjena1, "rbOcjena1");
			this.rbOcjena1.BackgroundImage = null;
			this.rbOcjena1.Font = null;
			this.rbOcjena1.Name = "rbOcjena1";
			this.rbOcjena1.TabStop = true;
			this.rbOcjena1.Tag = "1";
			this.rbOcjena1.UseVisualStyleBackColor = true;
			this.rbOcjena1.CheckedChanged += new EventHandler(this.rbOcjena_CheckedChanged);
			// 
			// rbOcjena2
			// 
			this.rbOcjena2.AccessibleDescription = null;
			this.rbOcjena2.AccessibleName = null;
			resources.ApplyResources(this.rbOcjena2, "rbOcjena2");
			this.rbOcjena2.BackgroundImage = null;
			this.rbOcjena2.Font = null;
			this.rbOcjena2.Name = "rbOcjena2";
			this.rbOcjena2.TabStop = true;
			this.rbOcjena2.Tag = "2";
			this.rbOcjena2.UseVisualStyleBackColor = true;
			this.rbOcjena2.CheckedChanged += new EventHandler(this.rbOcjena_CheckedChanged);
			// 
			// rbOcjena3
			// 
			this.rbOcjena3.AccessibleDescription = null;
			this.rbOcjena3.AccessibleName = null;
			resources.ApplyResources(this.rbOcjena3, "rbOcjena3");
			this.rbOcjena3.BackgroundImage = null;
			this.rbOcjena3.Font = null;
			this.rbOcjena3.Name = "rbOcjena3";
			this.rbOcjena3.TabStop = true;
			this.rbOcjena3.Tag = "3";
			this.rbOcjena3.UseVisualStyleBackColor = true;
			this.rbOcjena3.CheckedChanged += new EventHandler(this.rbOcjena_CheckedChanged);
			// 
			// rbOcjena4
			// 
			this.rbOcjena4.AccessibleDescription = null;
			this.rbOcjena4.AccessibleName = null;
			resources.ApplyResources(this.rbOcjena4, "rbOcjena4");
			this.rbOcjena4.BackgroundImage = null;
			this.rbOcjena4.Font = null;
			this.rbOcjena4.Name = "rbOcjena4";
			this.rbOcjena4.TabStop = true;
			this.rbOcjena4.Tag = "4";
			this.rbOcjena4.UseVisualStyleBackColor = true;
			this.rbOcjena4.CheckedChanged += new EventHandler(this.rbOcjena_CheckedChanged);
			// 
			// rbOcjena5
			// 
			this.rbOcjena5.AccessibleDescription = null;
			this.rbOcjena5.AccessibleName = null;
			resources.ApplyResources(this.rbOcjena5, "rbOcjena5");
			this.rbOcjena5.BackgroundImage = null;
			this.rbOcjena5.Font = null;
			this.rbOcjena5.Name = "rbOcjena5";
			this.rbOcjena5.TabStop = true;
			this.rbOcjena5.Tag = "5";
			this.rbOcjena5.UseVisualStyleBackColor = true;
			this.rbOcjena5.CheckedChanged += new EventHandler(this.rbOcjena_CheckedChanged);
			// 
			// frmOcijeniProgram
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.rbOcjena5);
			this.Controls.Add(this.rbOcjena4);
			this.Controls.Add(this.rbOcjena3);
			this.Controls.Add(this.rbOcjena2);
			this.Controls.Add(this.rbOcjena1);
			this.Controls.Add(this.rtbPoruka);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rtbOpis);
			this.Controls.Add(this.btnOdustani);
			this.Controls.Add(this.btnSalji);
			this.Font = null;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOcijeniProgram";
			this.Load += new EventHandler(this.frmOcijeniProgram_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
