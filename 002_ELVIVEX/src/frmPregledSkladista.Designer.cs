namespace ELVIVEX
{
    partial class frmPregledSkladista
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPregledSkladista));
            this.id_materijal = new System.Windows.Forms.DataGridViewColumn();
            this.naziv_mat = new System.Windows.Forms.DataGridViewColumn();
            this.prisutna_kolicina = new System.Windows.Forms.DataGridViewColumn();
            this.rezervirana_kolicina = new System.Windows.Forms.DataGridViewColumn();
            this.slobodna_kolicina = new System.Windows.Forms.DataGridViewColumn();
            this.oznaka_mat = new System.Windows.Forms.DataGridViewColumn();
            this.jedinicna_cijena_def = new System.Windows.Forms.DataGridViewColumn();
            this.ukupna_cijena_def = new System.Windows.Forms.DataGridViewColumn();
            this.msWindow = new System.Windows.Forms.MenuStrip();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.printPrisutneTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.sdgvMat = new ELVIVEX.Kontrole.SortableDataGridView();
            this.msWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvMat)).BeginInit();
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
            // msWindow
            // 
            resources.ApplyResources(this.msWindow, "msWindow");
            this.msWindow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowToolStripMenuItem});
            this.msWindow.Name = "msWindow";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshWindowToolStripMenuItem,
            this.toolStripSeparator1,
            this.printTSMI,
            this.printPrisutneTSMI});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            // 
            // refreshWindowToolStripMenuItem
            // 
            this.refreshWindowToolStripMenuItem.Name = "refreshWindowToolStripMenuItem";
            resources.ApplyResources(this.refreshWindowToolStripMenuItem, "refreshWindowToolStripMenuItem");
            this.refreshWindowToolStripMenuItem.Click += new System.EventHandler(this.refreshWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // printTSMI
            // 
            this.printTSMI.Name = "printTSMI";
            resources.ApplyResources(this.printTSMI, "printTSMI");
            this.printTSMI.Click += new System.EventHandler(this.printTSMI_Click);
            // 
            // printPrisutneTSMI
            // 
            this.printPrisutneTSMI.Name = "printPrisutneTSMI";
            resources.ApplyResources(this.printPrisutneTSMI, "printPrisutneTSMI");
            this.printPrisutneTSMI.Click += new System.EventHandler(this.printPrisutneTSMI_Click);
            // 
            // sdgvMat
            // 
            this.sdgvMat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.sdgvMat.Columns = new System.Windows.Forms.DataGridViewColumn[] {
            this.id_materijal,
            this.oznaka_mat,
            this.naziv_mat,
            this.prisutna_kolicina,
            this.rezervirana_kolicina,
            this.slobodna_kolicina,
            this.jedinicna_cijena_def,
            this.ukupna_cijena_def};
            resources.ApplyResources(this.sdgvMat, "sdgvMat");
            this.sdgvMat.ColumnSumName = "ukupna_cijena_def";
            this.sdgvMat.Name = "sdgvMat";
            // 
            // frmPregledSkladista
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sdgvMat);
            this.Controls.Add(this.msWindow);
            this.Name = "frmPregledSkladista";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPregledSkladistaAS_FormClosing);
            this.Load += new System.EventHandler(this.frmPregledSkladista_Load);
            this.msWindow.ResumeLayout(false);
            this.msWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdgvMat)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ELVIVEX.Kontrole.SortableDataGridView sdgvMat;
        private System.Windows.Forms.DataGridViewColumn id_materijal;
        private System.Windows.Forms.DataGridViewColumn naziv_mat;
        private System.Windows.Forms.DataGridViewColumn prisutna_kolicina;
        private System.Windows.Forms.DataGridViewColumn rezervirana_kolicina;
        private System.Windows.Forms.DataGridViewColumn slobodna_kolicina;
        private System.Windows.Forms.DataGridViewColumn oznaka_mat;
        private System.Windows.Forms.DataGridViewColumn jedinicna_cijena_def;
        private System.Windows.Forms.DataGridViewColumn ukupna_cijena_def;
        private System.Windows.Forms.MenuStrip msWindow;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printTSMI;
        private System.Windows.Forms.ToolStripMenuItem printPrisutneTSMI;
    }
}
