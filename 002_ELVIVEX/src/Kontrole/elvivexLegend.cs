/*
 * Shows a legend of keywords and descriptions, each painted in a stored color, loaded from the
 * database for one legend id and optionally editable. LoadLegend fills the shared DataTable podaci
 * on a pool thread and binds it to the grid, and the id it keeps is later the key for saving.
 * SetEdit switches the grid and the context menu together between viewing and editing. The color
 * entries write an ARGB integer into the hidden boja column, which CellPainting reads back as the
 * text color. Save writes the columns through a database function and accepts the changes, while
 * Discard rejects them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using NpgsqlTypes;
using Npgsql;
using System.Drawing;

namespace ELVIVEX.Kontrole
	{
    public partial class elvivexLegend : UserControl
		{
        /// <summary>
        /// Holds the loaded rows and their pending edits; RejectChanges and AcceptChanges on it
        /// decide what Discard can restore.
        /// </summary>
        DataTable podaci = BazenObjekata.NewDataTable();
        
        public elvivexLegend()
			{
            InitializeComponent();
            // With auto generation off, only the three designer columns appear, matched to the
            // query result by their DataPropertyName.
            dgvLegend.AutoGenerateColumns = false;
			}
        [Category("ELVIVEX"), DefaultValue(false)]
        public bool AllowEditMode
            { 
            get { return allowEdit; }
            set 
                {
                allowEdit = value;
                // The edit menu is reachable only through this context menu, so with edit mode off
                // no editing path exists.
                if (allowEdit) dgvLegend.ContextMenuStrip = cmsEdit;
                else dgvLegend.ContextMenuStrip = null;
                }
            }
        public void LoadLegend(string id)
			{
            tip = id;
            // The Allow edit entry appears only for super users, even when AllowEditMode has
            // attached the menu.
            editItemsToolStripMenuItem.Visible = SQL.SuperUser;
            ThreadPoolELVIVEX.QueueUserWorkItem(o =>
                {
                MethodInvoker InvokerObavijesti = null;
                try
                    {
                    // The id is embedded in the query text with each single quote doubled, so a
                    // quote in the id stays inside the string literal.
                    SQL.LoadDataFromQuery("SELECT * FROM prijevodi.dohvati_opise_legende('" + id.ToString().Replace("'", "''") + "')", podaci);
                    // The binding goes through ProvjeraInvoke on dgvLegend because the query runs
                    // on a pool thread.
                    BazenObjekata.ProvjeraInvoke(dgvLegend, InvokerObavijesti ?? (InvokerObavijesti = () =>
                        {
                        dgvLegend.DataSource = podaci;
                        }));
                    }
                catch (Exception e) { SQL.LogExceptions(e); }
                });
			}
        private void dgvLegend_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
            {
            try
                {
                // In edit mode the grid shows a blank new row at the end; subtracting editMode (1
                // while editing) keeps it out of the coloring.
                if (e.RowIndex >= 0 && e.RowIndex < dgvLegend.Rows.Count - editMode)
                    {
                    object boja = dgvLegend.Rows[e.RowIndex].Cells["boja"].Value;
                    // A DBNull color keeps the default text color; otherwise the int written by
                    // SetColor through ToArgb is turned back into the same Color.
                    if (!DBNull.Value.Equals(boja)) e.CellStyle.ForeColor = Color.FromArgb((int)boja);
                    }
                }
            catch (Exception ex) { SQL.LogExceptions (ex); }
            }
        /// <summary>
        /// Row offset used by CellPainting, 1 while editing and 0 otherwise.
        /// </summary>
        int editMode = 0;
        bool allowEdit = false;
        private void SetEdit(bool kako)
            {
            // The Allow edit entry and the editing entries are never visible at the same time.
            editItemsToolStripMenuItem.Visible = !kako;
            colorToolStripMenuItem.Visible = kako;
            saveChangesToolStripMenuItem.Visible = kako;
            discardChangesToolStripMenuItem.Visible = kako;
            toolStripMenuItem1.Visible = kako;
            toolStripMenuItem2.Visible = kako;
            dgvLegend.ReadOnly = !kako;
            // Turning off row adding when leaving edit mode also removes the blank new row, so
            // Rows.Count then counts only data rows.
            dgvLegend.AllowUserToAddRows = kako;
            dgvLegend.AllowUserToDeleteRows = kako;
            editMode = kako ? 1 : 0;
            }
        private void editItemsToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SetEdit(true);
            }
        private void dgvLegend_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
            {
            try
                {
                if (e.ColumnIndex == 0)
                    {
                    string x = dgvLegend.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
                    // Keywords are stored wrapped in one character on each side; for editing they
                    // are stripped, so "{abc}" is shown as "abc". Values of two characters or
                    // fewer are left as they are.
                    if (!string.IsNullOrEmpty(x) && x.Length > 2) 
                        dgvLegend.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = x.Substring(1, x.Length - 2);
                    }
                }
            catch (Exception ex) { SQL.LogExceptions(ex); }
            }

        private void dgvLegend_CellEndEdit(object sender, DataGridViewCellEventArgs e)
            {
            try
                {
                if (e.ColumnIndex == 0)
                    {
                    string x = dgvLegend.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
                    // Wraps the edited keyword back in braces, so "abc" is stored as "{abc}",
                    // matching what CellBeginEdit strips.
                    dgvLegend.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "{" + x + "}";
                    }
                }
            catch (Exception ex) { SQL.LogExceptions(ex); }
            }

        private void dgvLegend_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
            {
            Console.WriteLine("obrisan");
            }

        private void dgvLegend_UserAddedRow(object sender, DataGridViewRowEventArgs e)
            {
            Console.WriteLine("dodan");
            }

        private void discardChangesToolStripMenuItem_Click(object sender, EventArgs e)
            {
            try
                {
                // Restores every row to its state at the last AcceptChanges, which is the loaded
                // data or the last successful save.
                podaci.RejectChanges();
                SetEdit(false);
                }
            catch (Exception ex) { SQL.LogExceptions (ex); }
            }

        private void saveChangesToolStripMenuItem_Click(object sender, EventArgs e)
            {
            try
                {
                // Leaving edit mode first ends row adding, so the blank new row is not part of the
                // row count or the values sent.
                SetEdit(false);
                NpgsqlParameter[] p = new NpgsqlParameter[5];
                p[0] = new NpgsqlParameter("oznaka", NpgsqlDbType.Varchar);
                p[0].Value = tip;
                p[1] = new NpgsqlParameter("broj", NpgsqlDbType.Integer);
                p[1].Value = dgvLegend.Rows.Count;
                p[2] = new NpgsqlParameter("keywords", NpgsqlDbType.Name);
                // The names keywords, opisi and boje are the Field values of the SQLWriteObjects
                // set in the designer for the keyword, prijevod and boja columns.
                p[2].Value = dgvLegend.GetValue("keywords");
                p[3] = new NpgsqlParameter("opisi", NpgsqlDbType.Name);
                p[3].Value = dgvLegend.GetValue("opisi");
                p[4] = new NpgsqlParameter("boje", NpgsqlDbType.Oidvector);
                p[4].Value = dgvLegend.GetValue("boje");
                if (SQL.RunQueryOnDatabase("SELECT * FROM prijevodi.spremi_opis_legende(@oznaka,@keywords,@opisi,@boje)",p) <= 0)
                    {
                    // The edits stay pending, so edit mode is opened again to save or discard them.
                    SetEdit(true);
                    return;
                    }
                // After this, Discard can no longer bring back the loaded values.
                podaci.AcceptChanges();
                }
            catch (Exception ex)
                {
                SQL.LogExceptions (ex);
                // The edits stay pending, so edit mode is opened again to save or discard them.
                SetEdit(true);
                }
            }
        private void SetColor(Color boja)
            {
            try
                {
                // Acts only when exactly one cell is selected; with MultiSelect off, the color
                // goes to that cell's row.
                if (dgvLegend.SelectedCells.Count == 1)
                    {
                    dgvLegend.Rows[dgvLegend.SelectedCells[0].RowIndex].Cells["boja"].Value = boja.ToArgb();
                    }
                // Refresh repaints the grid, so CellPainting applies the new color at once.
                dgvLegend.Refresh();
                }
            catch (Exception ex) { SQL.LogExceptions (ex); }
            }
        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SetColor (Color.Black);
            }

        private void blueToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SetColor (Color.Blue);
            }

        private void redToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SetColor(Color.Red);
            }

        private void greenToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SetColor(Color.Green);
            }

        private void chooseToolStripMenuItem_Click(object sender, EventArgs e)
            {
            try
                {
                if (dgvLegend.SelectedCells.Count == 1)
                    {
                    using (ColorDialog cd = new ColorDialog())
                        {
                        // Cancelling the dialog leaves the color unchanged.
                        if (cd.ShowDialog() == DialogResult.OK) SetColor(cd.Color);
                        }
                    } 
                }
            catch (Exception ex) { SQL.LogExceptions (ex); }
            }
		}
	}
