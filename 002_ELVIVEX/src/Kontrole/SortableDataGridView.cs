/*
 * Shows rows from a DataTable in a DataGridView, with a strip of per-column filter boxes above the
 * grid and an optional sum line below it. Columns come from the Columns property and are rebuilt
 * as text columns in EndInit. A LoadUp overload then creates the filter controls once, fills
 * `data` from a caller's table or from a "SELECT * FROM" query over the stored source text, and
 * binds the grid to the DataView `podaci`. Each filter control turns its input into one RowFilter
 * fragment in `header_filter`, and PostaviFiltere joins the fragments with AND and recalculates
 * the sum. The Refresh and OnThread methods reload the same table, the threaded ones disabling the
 * parent control and marshalling control changes through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using System.Drawing;
using ELVIVEX.Prijevodi;

namespace ELVIVEX.Kontrole
{
    /// <summary>
    /// Custom kontrola za prikazivanje podataka iz baze u tabličnom obliku. Svi podaci se ucitavaju u memoriju i 
    /// na vrhu grida postoje kontrole koje sustinski vrše funkciju asp.net data grida. 
    /// "Predefinirane" funkcije su: filter po stupcu i sort po stupcu.
    /// </summary>
    public sealed class SortableDataGridView : UserControl, ISupportInitialize
    {
        /// <summary>
        /// True whenever the requested filter type is not None; it decides whether the filter panel
        /// gets height and whether the combo lists are filled after a load.
        /// </summary>
        private bool useHeaders;
        /// <summary>
        /// Stays false until the first InitTable or LoadUp finishes; PostaviFiltere and the column
        /// width and order handlers return early until then, because the filter state is not built
        /// yet.
        /// </summary>
        private bool allReady;

        /// <summary>
        /// The one DataTable the grid shows. After the first string-based load it is cleared and
        /// refilled in place rather than replaced.
        /// </summary>
        private DataTable data;
        /// <summary>
        /// One list table per column for the combo box filters, indexed like `columns`; entries for
        /// hidden columns stay null.
        /// </summary>
        private DataTable[] headers_data;

        /// <summary>
        /// Only one of these two arrays is created, depending on the filter type passed to
        /// CreateHeaders; the other stays null.
        /// </summary>
        private ComboBox[] headers_cb;
        private TextBox[] headers_tb;
        /// <summary>
        /// The view the grid is bound to; its RowFilter holds the combined filter expression.
        /// </summary>
        private DataView podaci;
        /// <summary>
        /// RowFilter fragment per column, in `columns` order. An empty string means the column adds
        /// no condition.
        /// </summary>
        private string[] header_filter;

        /// <summary>
        /// Designer column definitions. Their array positions index the filter controls, the list
        /// tables, `header_filter` and the grid columns built in EndInit.
        /// </summary>
        private DataGridViewColumn[] columns = new DataGridViewColumn[0];
        /// <summary>
        /// DataPropertyName of the column to total. It is resolved to `column_sum_index` only in
        /// EndInit.
        /// </summary>
        private string column_sum = string.Empty;
        private string label_sum = string.Empty;
        /// <summary>
        /// Position of the sum column in `columns` and in the grid, or -1 when no DataPropertyName
        /// matched `column_sum`.
        /// </summary>
        private int column_sum_index = -1;
        /// <summary>
        /// Height given to the filter panel when filters are shown. The constructor replaces the
        /// initial 22 with the font height plus 8.
        /// </summary>
        private int fontHeight = 22;

        #region Kontrola je napravljena u kodu za mogucnost brzog prilagodavanja

        /// <summary>
        /// Text placed after "SELECT * FROM" in every reload and in the DISTINCT queries for combo
        /// lists. It is set only by the string-based LoadUp overloads and LoadUpOnThread.
        /// </summary>
        private string procedura;
        /// <summary>
        /// Parameters sent with every query built from `procedura`; null is passed through as is.
        /// </summary>
        private NpgsqlParameter[] pg_params;

        /// <summary>
        /// Once set, CreateHeaders returns immediately. The filter controls are therefore made once
        /// per control, and a later call with another filter type does not change them or
        /// `current_filter`.
        /// </summary>
        private bool headers_created;

        #endregion

        #region Provjera prikazivanja sume

        private bool column_sum_visible;

        #endregion

        #region Pohrana tipa prethodnog filtra

        /// <summary>
        /// The filter type the header controls were created with; PrikaziHeadere and InitData use
        /// it to choose between the combo and text box arrays.
        /// </summary>
        private FilterType current_filter;

        #endregion

        #region RowDoubleClicked event

        /// <summary>
        /// Delegate za event pritiska tipke na selektiranu liniju.
        /// </summary>
        /// <param name="r"></param>
        public delegate void RowDoubleClickedEventHandler(DataGridViewRow r);
        /// <summary>
        /// Pretplatnici na event dupli klik na liniju.
        /// </summary>
        private RowDoubleClickedEventHandler fd;

        /// <summary>
        /// Event dupli klik na selektiranu liniju.
        /// </summary>
        public event RowDoubleClickedEventHandler RowDoubleClicked
        {
            // The event stores its handlers in `fd`, which the Enter key and double-click handlers
            // invoke with the selected row.
            add { fd += value; }
            remove { fd -= value; }
        }

        #endregion

        /// <summary>
        /// The font-based panel height is taken from the control's own Font before the child
        /// controls exist. Turning off AutoGenerateColumns makes the grid show only the columns
        /// EndInit adds, even when the bound view has more. The two column handlers keep the filter
        /// strip and the sum label lined up with the grid.
        /// </summary>
        public SortableDataGridView()
        {
            this.fontHeight = this.Font.Height + 8;

            this.InitializeComponent();

            this.dgvSDGV.AutoGenerateColumns = false;

            this.dgvSDGV.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(dgvSDGV_ColumnDisplayIndexChanged);
            this.dgvSDGV.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgvSDGV_ColumnWidthChanged);
        }

        #region Inicijalizacija i ucitavanje sadrzaja

        /// <summary>
        /// Funkcija uz odabir filtera i vlastite DataTable inicijalizira tabelu (To je bila originalna postavka).
        /// </summary>
        /// <param name="filter">Filter ComboBox ili TextBox</param>
        /// <param name="table">DataTable</param>
        public void InitTable(FilterType filter, DataTable table)
        {
            // Unlike LoadUp, this takes the table before CreateHeaders and leaves `useHeaders`
            // unchanged, so InitEmptyData fills combo lists only if an earlier call already turned
            // headers on.
            this.data = table;

            this.CreateHeaders(filter);
            this.podaci = new DataView(this.data);
            this.dgvSDGV.DataSource = this.podaci;
            // Gives each visible combo only the two fixed entries, with no values taken from the
            // table.
            InitEmptyData();

            this.allReady = true;
        }

        /// <summary>
        /// Funkcija koja ucitava podatke i postavlja kontrole za grid ovisno o parametrima
        /// </summary>
        /// <param name="filter">Filter ComboBox ili TextBox</param>
        /// <param name="table">DataTable</param>
        public void LoadUp(FilterType filter, DataTable table)
        {
            try
            {
                // FilterType.None collapses the filter panel to zero height; any other type gives
                // it `fontHeight`, so the strip grows with the font.
                this.useHeaders = (filter == FilterType.None) ? false : true;
                if (!this.useHeaders)
                {
                    this.pnlSDGV.Height = 0; //ukloni filter panel jer je sakriven/disable
                }
                else
                {
                    this.pnlSDGV.Height = this.fontHeight; //osiguraj da filter panel uvijek zauzima prostor, ne ovisi kakav je Font
                }

                // Runs before binding; after the first call it does nothing.
                this.CreateHeaders(filter);
                // The caller's table replaces `data`, and a fresh DataView is built over it, so
                // the new view starts with an empty RowFilter.
                this.data = table;
                this.podaci = new DataView(this.data);
                this.dgvSDGV.DataSource = this.podaci;

                if (this.useHeaders)
                {
                    // Fills the combo lists from the loaded rows; it returns at once for text box
                    // filters.
                    this.InitData();
                }
                this.PostaviHeadere();

                // From here on filter changes and column moves act on the grid.
                this.allReady = true;

                // Moves and sizes the filter controls to match the grid's current column order and
                // widths.
                this.PrikaziHeadere();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed load can leave the control
                // partly set up.
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Funkcija koja ucitava podatke i postavlja kontrole za grid ovisno o parametrima
        /// </summary>
        /// <param name="filter">Tip filtera</param>
        /// <param name="sqlProcedura">Sql Upit</param>
        public void LoadUp(FilterType filter, string sqlProcedura)
        {
            // Loads without query parameters.
            this.LoadUp(filter, sqlProcedura, null);
        }

        /// <summary>
        /// Funkcija koja ucitava podatke i postavlja kontrole za grid ovisno o parametrima.
        /// Funkcija se koristi kada koristimo prilagodjene sql procedere u SQL klasi.
        /// </summary>
        /// <param name="filter">Tip filtera</param>
        /// <param name="sqlProcedura">Sql Upit</param>
        /// <param name="pgParams">Parametri za upit</param>
        public void LoadUp(FilterType filter, string sqlProcedura, NpgsqlParameter[] pgParams)
        {
            try
            {
                this.useHeaders = (filter == FilterType.None) ? false : true;
                if (!this.useHeaders)
                {
                    this.pnlSDGV.Height = 0; //ukloni filter panel jer je sakriven/disable
                }
                else
                {
                    this.pnlSDGV.Height = this.fontHeight; //osiguraj da filter panel uvijek zauzima prostor, ne ovisi kakav je Font
                }

                this.CreateHeaders(filter);

                // On the first load the table is created and bound. Later loads clear and refill
                // the same table, so the existing view, its RowFilter and the grid binding stay in
                // place.
                bool prvoPunjenje = false;
                if (this.data == null)
                {
                    this.data = BazenObjekata.NewDataTable();
                    prvoPunjenje = true;
                }
                else
                {
                    this.data.Rows.Clear();
                }

                // Stored so RefreshData and the combo DISTINCT queries reuse the same source and
                // parameters.
                this.procedura = sqlProcedura;
                this.pg_params = pgParams;
                // The `sqlProcedura` text is inserted after FROM as is; only `pg_params` travel
                // separately from the query text.
                SQL.LoadDataFromQuery("SELECT * FROM " + this.procedura, this.data, this.pg_params);

                if (prvoPunjenje)
                {
                    this.podaci = new DataView(this.data);
                    this.dgvSDGV.DataSource = this.podaci;
                }


                if (this.useHeaders)
                {
                    this.InitData();
                }
                this.PostaviHeadere();

                this.allReady = true;

                this.PrikaziHeadere();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Ucitava grid na acjedinom threadu da ne dolazi do spinanja GUI-a
        /// </summary>
        /// <param name="ctr">Parent kontrola na kojoj se radi ucitavanje</param>
        /// <param name="filter">Nacin prikaza filtriranja gornjih zaglavlja</param>
        /// <param name="sqlProcedura">Naziv procedure ucitavanja podataka</param>
        /// <param name="pgParams">Parametri procedure</param>
        public void LoadUpOnThread(Control ctr, FilterType filter, string sqlProcedura, NpgsqlParameter[] pgParams)
        {
            try
            {
                // The parent control is disabled on the calling thread and enabled again at the
                // end of the worker, on both the success and the failure path.
                ctr.Enabled = false;

                this.useHeaders = (filter == FilterType.None) ? false : true;
                // The filter panel is disabled as well, so no filter edit reaches `podaci` while
                // the table is being replaced.
                this.pnlSDGV.Enabled = false;

                // Inside the delegate given to OdradiNaThreaduIPrikaziWait, grid and panel changes
                // are wrapped in Invoke so they run on the control's own thread.
                BazenObjekata.OdradiNaThreaduIPrikaziWait(this, delegate(object o)
                {

                    try
                    {
                        this.procedura = sqlProcedura;
                        this.pg_params = pgParams;
                        // The grid is unbound before the rows are cleared and reloaded, so it does
                        // not track each change to the table during the refill.
                        this.Invoke(new MethodInvoker(() => { this.dgvSDGV.DataSource = null; }));

                        if (this.data == null)
                        {
                            this.data = BazenObjekata.NewDataTable();
                        }
                        else
                        {
                            this.data.Rows.Clear();
                        }

                        SQL.LoadDataFromQuery("SELECT * FROM " + this.procedura, this.data, this.pg_params);

                        // A new view is built on every call here, so any RowFilter on the previous
                        // view is not carried over.
                        this.podaci = new DataView(this.data);

                        // Binding, panel height, header creation and layout all touch controls, so
                        // they run in one Invoke block.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.dgvSDGV.DataSource = this.podaci;

                            if (!this.useHeaders)
                            {
                                this.pnlSDGV.Height = 0; //ukloni filter panel jer je sakriven/disable
                            }
                            else
                            {
                                this.pnlSDGV.Height = this.fontHeight; //osiguraj da filter panel uvijek zauzima prostor, ne ovisi kakav je Font
                            }

                            this.CreateHeaders(filter);
                            this.PrikaziHeadere();
                        }));

                        // Builds the combo lists from the worker; InitDataOnThread reads the grid
                        // columns and binds each combo through Invoke.
                        if (this.useHeaders)
                        {
                            this.InitDataOnThread();
                        }
                        this.PostaviHeadere();

                        this.allReady = true;

                        // The parent and the filter panel, disabled before the work started, are
                        // enabled again at the end of this block, or in the catch below on a failure.
                        this.Invoke(new MethodInvoker(() => 
                        {
                            this.pnlSDGV.Enabled = true;
                            ctr.Enabled = true;
                        }));
                    }
                    catch (Exception ex)
                    {
                        // On failure the error is logged and the panel and parent are enabled
                        // again, so the form is not left disabled; the grid may remain unbound.
                        SQL.LogExceptions(ex);
                        BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(() =>
                        {
                            this.pnlSDGV.Enabled = true;
                            ctr.Enabled = true;
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Catches errors raised before the work is handed off, such as while disabling
                // `ctr`.
                SQL.LogExceptions(ex);
            }
        }

        #endregion

        #region Refresh funkcija

        /// <summary>
        /// Funkcija vrši ponovno dohvaćanje podataka ukoliko je potrebno.
        /// </summary>
        public void RefreshData()
        {
            // Depends on `data` and `procedura` being set by an earlier load. The same table is
            // refilled, so `podaci` still views it and keeps its RowFilter.
            try
            {
                // The grid is unbound during the reload and then bound back to the same view.
                BazenObjekata.ProvjeraInvoke(this.dgvSDGV, new MethodInvoker(() => { this.dgvSDGV.DataSource = null; }));

                this.data.Rows.Clear();
                SQL.LoadDataFromQuery("SELECT * FROM " + this.procedura, this.data, this.pg_params);

                BazenObjekata.ProvjeraInvoke(this.dgvSDGV, new MethodInvoker(() => { this.dgvSDGV.DataSource = this.podaci; }));

                // Rebuilds the combo lists so they show the values present after the reload.
                if (this.useHeaders)
                {
                    this.InitData();
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Funkcija vrši ponovno dohvaćanje podataka ukoliko je potrebno.
        /// </summary>
        /// <param name="pgParams">Prilagodjeni parametri procedure</param>
        public void RefreshData(NpgsqlParameter[] pgParams)
        {
            // Replaces the stored parameters, which are also used by later refreshes, and then
            // reloads.
            this.pg_params = pgParams;
            RefreshData();
        }

        /// <summary>
        /// Osvježava podatke na zasebnom threadu za ne spinanje GUI-a i prethodno onemogućavanje parent kontrole.
        /// </summary>
        /// <param name="ctr">Parent kontrola</param>
        /// <param name="pgParams">Prilagodljeni parametri procedure</param>
        public void RefreshDataOnThread(Control ctr, NpgsqlParameter[] pgParams)
        {
            // Replaces the stored parameters before the threaded reload; later refreshes keep
            // using them.
            this.pg_params = pgParams;
            this.RefreshDataOnThread(ctr);
        }

        /// <summary>
        /// Osvježava podatke na zasebnom threadu za ne spinanje GUI-a i prethodno onemogućavanje parent kontrole.
        /// </summary>
        /// <param name="ctr">Parent kontrola</param>
        public void RefreshDataOnThread(Control ctr)
        {
            try
            {
                // The same disable, work and re-enable pattern as LoadUpOnThread, but it reuses
                // the existing table, view and filter controls.
                ctr.Enabled = false;
                this.pnlSDGV.Enabled = false;

                BazenObjekata.OdradiNaThreaduIPrikaziWait(this, delegate(object o)
                {

                    try
                    {
                        this.Invoke(new MethodInvoker(() => { this.dgvSDGV.DataSource = null; }));

                        this.data.Rows.Clear();
                        SQL.LoadDataFromQuery("SELECT * FROM " + this.procedura, this.data, this.pg_params);

                        // Rebinds to the existing view over the refilled table, so the current
                        // RowFilter still applies.
                        this.Invoke(new MethodInvoker(() => { this.dgvSDGV.DataSource = this.podaci; }));

                        if (this.useHeaders)
                        {
                            this.InitDataOnThread();
                        }

                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.pnlSDGV.Enabled = true;
                            ctr.Enabled = true;
                        }));
                    }
                    catch (Exception ex)
                    {
                        SQL.LogExceptions(ex);
                        BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(() =>
                        {
                            this.pnlSDGV.Enabled = true;
                            ctr.Enabled = true;
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }

        #endregion

        #region Funkcije za textbox/combobox header komponente

        /// <summary>
        /// Funkcija za postavljanje headera grida koji služi za filtriranje (sql like '%(textbox.Text)%' ili = (combobox.selectedIndex !=0));
        /// </summary>
        private void PostaviHeadere()
        {
        }

        /// <summary>
        /// Funkcija za postavljanje headera grida koji služi za filtriranje (sql like '%(textbox.Text)%' ili = (combobox.selectedIndex !=0));
        /// </summary>
        /// <param name="filter">Tip filtriranja</param>
        private void CreateHeaders(FilterType filter)
        {
            // Later calls leave the existing controls, their arrays and `current_filter`
            // unchanged.
            if (this.headers_created)
            {
                return;
            }

            // `x` is the running left edge: the controls start side by side in `columns` order,
            // each as wide as its column. PrikaziHeadere later reorders them by display position.
            int x = 0;
            this.current_filter = filter;

            // Every type other than ComboBox, including None, gets text boxes; with None the panel
            // simply has no height.
            if (filter == FilterType.ComboBox)
            {
                this.headers_cb = new ComboBox[this.columns.Length];
            }
            else
            {
                this.headers_tb = new TextBox[this.columns.Length];
            }
            // Every column starts with an empty fragment, so the first combined RowFilter is
            // empty.
            this.header_filter = new string[this.columns.Length];

            for (int i = 0; i < this.columns.Length; i++)
            {
                Control ctrl = null;
                if (filter == FilterType.ComboBox)
                {
                    ctrl = this.headers_cb[i] = new ComboBox();
                }
                else
                {
                    ctrl = this.headers_tb[i] = new TextBox();
                }

                this.header_filter[i] = string.Empty;

                ctrl.Margin = new Padding(0);
                ctrl.Visible = this.columns[i].Visible;
                ctrl.Width = this.columns[i].Width;
                ctrl.Location = new Point(x, 0);

                ctrl.Tag = i; //pamtimo index i-te kolone umjesto klicanja funkcije GetColumnIndex();

                if (filter == FilterType.ComboBox)
                {
                    // DropDownList stops typing, so a combo's Text is always one of its list
                    // entries.
                    this.headers_cb[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    this.headers_cb[i].Name = "ComboBox" + i.ToString();
                    this.headers_cb[i].SelectedIndexChanged += SortableDataGridView_SelectedIndexChanged;
                }
                else
                {
                    this.headers_tb[i].Name = "TextBox" + i.ToString();
                    this.headers_tb[i].TextChanged += new EventHandler(SortableDataGridView_TextChanged);
                }

                x += ctrl.Width;
                this.pnlSDGV.Controls.Add(ctrl);
            }

            this.headers_created = true;

            // Sets the sum panel's visibility as soon as the headers exist.
            this.PuniSuma();
        }
        /// <summary>
        /// Funkcija koja postavlja filtere za svaki od headera na razini prikazivanja podataka (row filter)
        /// </summary>
        public void PrikaziHeadere()
        {
            // For each display position from 0 up, it finds the grid column shown there, then the
            // filter control whose `columns` entry has the same Name, and places it at `x`. For
            // example, a visible column of width 100 at position 0 and one of width 80 at position
            // 1 put their controls at x 0 and x 100. Hidden columns hide their control and take no
            // width.
            int x = 0;

            for (int i = 0; i < this.columns.Length; i++)
            {
                for (int j = 0; j < this.dgvSDGV.Columns.Count; j++)
                {
                    if (this.dgvSDGV.Columns[j].DisplayIndex == i)
                    {
                        for (int o = 0; o < this.columns.Length; o++)
                        {
                            if (this.dgvSDGV.Columns[j].Name == this.columns[o].Name)
                            {
                                Control t = null;
                                if (this.current_filter == FilterType.ComboBox)
                                {
                                    t = this.headers_cb[o];
                                }
                                else
                                {
                                    t = this.headers_tb[o];                                    
                                }

                                t.Visible = this.dgvSDGV.Columns[j].Visible;
                                if (this.dgvSDGV.Columns[j].Visible)
                                {
                                    t.Width = this.dgvSDGV.Columns[j].Width;
                                    t.Location = new System.Drawing.Point(x, 0);
                                    x += t.Width;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes itself from the sender's Click, so each subscription runs this handler at most
        /// once.
        /// </summary>
        private void SortableDataGridView_Click(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            cmb.Click -= SortableDataGridView_Click;
        }

        private void SortableDataGridView_TextChanged(object sender, EventArgs e)
        {
            // The Tag set in CreateHeaders gives the slot in `header_filter` and the text box
            // array.
            int k = (int)((TextBox)sender).Tag;
            TextBox tmp = this.headers_tb[k];

            if (tmp.Text.Length == 0)
            {
                this.header_filter[k] = string.Empty;
            }
            else
            {
                string vrijednost = tmp.Text;
                string op = " = ";
                bool imaOperator = false;
                // A leading =, > or < becomes the comparison operator and is stripped from the
                // value. For example, ">5" gives the operator " > " and the value "5".
                if (tmp.Text.StartsWith("=") || tmp.Text.StartsWith(">") || tmp.Text.StartsWith("<"))
                {
                    vrijednost = tmp.Text.Substring(1);
                    op = " " + tmp.Text[0] + " ";
                    imaOperator = true;
                }
                // Single quotes are doubled so the value stays inside a quoted RowFilter literal:
                // O'Neil becomes 'O''Neil'.
                vrijednost = vrijednost.Replace("'", "''");

                // DateTime columns parse the value with the current culture and write it between #
                // signs in year-month-day order. Text that does not parse clears this column's
                // condition.
                if (this.data.Columns[columns[k].DataPropertyName].DataType == typeof(DateTime))
                {
                    DateTime vrijeme;
                    if (DateTime.TryParse(vrijednost, out vrijeme))
                    {
                        this.header_filter[k] = columns[k].DataPropertyName + op + "#" + vrijeme.ToString("yyyy-MM-dd HH:mm:ss.fff") + "#";
                    }
                    else
                    {
                        this.header_filter[k] = string.Empty;
                    }
                }
                else if (this.data.Columns[columns[k].DataPropertyName].DataType == typeof(string))
                {                    
                    if (imaOperator)
                    {
                        this.header_filter[k] = columns[k].DataPropertyName + op + "'" + vrijednost + "'";
                    }
                    else
                    {
                        // Without an operator, a string column matches values that start with the
                        // typed text: "ab" becomes the column name followed by " LIKE 'ab%'".
                        this.header_filter[k] = columns[k].DataPropertyName + " LIKE '" + vrijednost + "%'";
                    }
                }
                else
                {
                    // Other column types compare against a quoted literal, for example "=5" gives
                    // the column name, " = ", then '5'.
                    this.header_filter[k] = columns[k].DataPropertyName + op + " '" + vrijednost + "'";
                }
                
            }

            // Rebuilds the whole RowFilter from every column's fragment.
            this.PostaviFiltere();
        }

        private void SortableDataGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "all" entry and clears the condition. Index 1 is the second fixed
            // entry and leaves the condition as it was. Any other index filters on equality with
            // the chosen text.
            int k = (int)((ComboBox)sender).Tag; //index of column
            ComboBox tmp = this.headers_cb[k];
            if (tmp.SelectedIndex == 0)
            {
                this.header_filter[k] = string.Empty;
            }
            else if (tmp.SelectedIndex != 1)
            {
                // An empty chosen text stands for a missing value: string columns match both ''
                // and NULL, other types match IS NULL.
                if (tmp.Text.Length == 0)
                {
                    if (this.data.Columns[columns[k].DataPropertyName].DataType == typeof(string))
                    {
                        this.header_filter[k] = "(" + columns[k].DataPropertyName + "='' OR " + columns[k].DataPropertyName + " IS NULL)";
                    }
                    else
                    {
                        this.header_filter[k] = columns[k].DataPropertyName + " IS NULL";
                    }
                }
                else
                {
                    // The chosen text is compared as a quoted literal with its quotes doubled; for
                    // DateTime columns this is the short date text shown in the list.
                    this.header_filter[k] = columns[k].DataPropertyName + "='" + tmp.Text.Replace("'", "''") + "'";
                }
            }
            this.PostaviFiltere();
        }

        private void dgvSDGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The sum label is repositioned on every change, even before loading. Realigning the
            // filter strip waits for `allReady` because the filter controls may not exist before
            // that.
            PostaviLabel();

            if (!this.allReady)
            {
                return;
            }

            this.PrikaziHeadere();
        }

        private void dgvSDGV_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            PostaviLabel();

            if (!this.allReady)
            {
                return;
            }

            this.PrikaziHeadere();
        }

        /// <summary>
        /// Funkcija koja puni filtere za svaki od headera.
        /// </summary>
        private void InitData()
        {
            // Only combo box filters need value lists.
            if (this.current_filter != FilterType.ComboBox)
            {
                return;
            }

            DataView tmp = null;
            // The lokalniFilter setting chooses where the values come from: a sorted pass over the
            // rows already loaded, or a DISTINCT query against the same source with the same
            // parameters.
            if (SQL.postavkePrograma.lokalniFilter)
            {
                tmp = new DataView(this.data);
            }

            // A new array on each call; hidden columns leave their entry null.
            this.headers_data = new DataTable[this.columns.Length];

            for (int i = 0; i < this.headers_data.Length; i++)
            {
                // `poz_i` becomes the index of the grid column with the same DataPropertyName.
                // EndInit adds the grid columns in `columns` order, so the match normally lands on
                // `i`.
                int poz_i = i;
                //#region Pronalaženje pozicije

                for (int j = 0; j < this.dgvSDGV.Columns.Count; j++)
                {
                    if (this.dgvSDGV.Columns[j].DataPropertyName == this.columns[i].DataPropertyName)
                    {
                        poz_i = j;
                    }
                }

                //#endregion
                
                if (columns[poz_i].Visible)
                {
                    this.headers_data[poz_i] = BazenObjekata.NewDataTable();
                    this.headers_data[poz_i].Columns.Add(this.columns[poz_i].DataPropertyName, typeof(string));

                    #region Popunjavanje

                    if (SQL.postavkePrograma.lokalniFilter)
                    {
                        // Sorting a separate view puts equal values next to each other, so a value
                        // is added only when it differs from the one before. For example, A, A, B
                        // gives the list A, B. The grid's own view keeps its order.
                        tmp.Sort = this.columns[poz_i].DataPropertyName + " ASC";

                        object prosli = null;
                        int index = tmp.Table.Columns[columns[i].DataPropertyName].Ordinal;
                        for (int j = 0; j < tmp.Count; j++)
                        {
                            if (j == 0 || !prosli.Equals(tmp[j][index]))
                            {
                                DataRow row = this.headers_data[poz_i].NewRow();

                                prosli = row[0] = tmp[j][index];

                                this.headers_data[poz_i].Rows.Add(row);
                            }
                        }
                        
                    }
                    else
                    {
                        SQL.LoadDataFromQuery("SELECT DISTINCT(" + columns[poz_i].DataPropertyName + ") FROM " + this.procedura, this.headers_data[poz_i], this.pg_params);
                    }

                    
                    #endregion
                    // The two fixed entries go to positions 0 and 1, which SelectedIndexChanged
                    // treats as "all" and as "leave unchanged"; real values start at index 2.
                    DataRow tmp1 = this.headers_data[poz_i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSvi;
                    this.headers_data[poz_i].Rows.InsertAt(tmp1, 0);

                    tmp1 = this.headers_data[poz_i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSlozen;
                    this.headers_data[poz_i].Rows.InsertAt(tmp1, 1);

                    // For DateTime columns, values from index 2 on are rewritten as short date
                    // strings, and DBNull entries are skipped, so several times on one day appear
                    // as separate entries with the same text.
                    if (this.data.Columns[columns[poz_i].DataPropertyName].DataType == typeof(DateTime))
                    {
                        for (int dd = 2; dd < this.headers_data[poz_i].Rows.Count; dd++)
                        {
                            if (this.headers_data[poz_i].Rows[dd][0] != System.DBNull.Value)
                            {
                                this.headers_data[poz_i].Rows[dd][0] = DateTime.Parse(this.headers_data[poz_i].Rows[dd][0].ToString()).ToShortDateString();
                            }
                        }
                    }

                    // DisplayMember names the list table's single column.
                    this.headers_cb[poz_i].DisplayMember = this.columns[poz_i].DataPropertyName;
                    this.headers_cb[poz_i].DataSource = this.headers_data[poz_i];
                }
            }
        }

        /// <summary>
        /// Init na drugom threadu, koristiti kada imamo velik grid
        /// </summary>
        private void InitDataOnThread()
        {
            // Does the same work as InitData from the worker: grid columns are read and the combos
            // bound inside Invoke, while the value lists are built on the calling thread.
            if (this.current_filter != FilterType.ComboBox)
            {
                return;
            }

            DataView tmp = null;
            if (SQL.postavkePrograma.lokalniFilter)
            {
                tmp = new DataView(this.data);
            }

            this.headers_data = new DataTable[this.columns.Length];

            for (int i = 0; i < this.headers_data.Length; i++)
            {
                #region Pronalaženje pozicije

                int poz_i = i;
                bool vidljivo = false;
                // Invoke waits for the lambda, so `poz_i` and `vidljivo` are already written when
                // the check below reads them.
                this.dgvSDGV.Invoke(new MethodInvoker(() =>
                {
                    for (int j = 0; j < this.dgvSDGV.Columns.Count; j++)
                    {
                        if (this.dgvSDGV.Columns[j].DataPropertyName == this.columns[i].DataPropertyName)
                        {
                            poz_i = j;
                        }
                    }
                    vidljivo = this.columns[poz_i].Visible;
                }));

                #endregion

                if (vidljivo)
                {
                    this.headers_data[poz_i] = BazenObjekata.NewDataTable();
                    this.headers_data[poz_i].Columns.Add(this.columns[poz_i].DataPropertyName, typeof(string));

                    #region Popunjavanje

                    if (SQL.postavkePrograma.lokalniFilter)
                    {
                        tmp.Sort = this.columns[poz_i].DataPropertyName + " ASC";

                        object prosli = null;
                        int index = tmp.Table.Columns[columns[i].DataPropertyName].Ordinal;
                        for (int j = 0; j < tmp.Count; j++)
                        {
                            if (j == 0 || !prosli.Equals(tmp[j][index]))
                            {
                                DataRow row = this.headers_data[poz_i].NewRow();

                                prosli = row[0] = tmp[j][index];

                                this.headers_data[poz_i].Rows.Add(row);
                            }
                        }

                    }
                    else
                    {
                        SQL.LoadDataFromQuery("SELECT DISTINCT(" + columns[poz_i].DataPropertyName + ") FROM " + this.procedura, this.headers_data[poz_i], this.pg_params);
                    }


                    #endregion
                    DataRow tmp1 = this.headers_data[poz_i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSvi;
                    this.headers_data[poz_i].Rows.InsertAt(tmp1, 0);

                    tmp1 = this.headers_data[poz_i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSlozen;
                    this.headers_data[poz_i].Rows.InsertAt(tmp1, 1);

                    if (this.data.Columns[columns[poz_i].DataPropertyName].DataType == typeof(DateTime))
                    {
                        for (int dd = 2; dd < this.headers_data[poz_i].Rows.Count; dd++)
                        {
                            if (this.headers_data[poz_i].Rows[dd][0] != System.DBNull.Value)
                            {
                                this.headers_data[poz_i].Rows[dd][0] = DateTime.Parse(this.headers_data[poz_i].Rows[dd][0].ToString()).ToShortDateString();
                            }
                        }
                    }
                    // The combo is bound on its own thread once its list table is complete.
                    this.headers_cb[poz_i].Invoke(new MethodInvoker(() =>
                    {
                        this.headers_cb[poz_i].DisplayMember = this.columns[poz_i].DataPropertyName;
                        this.headers_cb[poz_i].DataSource = this.headers_data[poz_i];    
                    }));
                    
                }
            }
        }

        /// <summary>
        /// Popunjavanje praznih data tableova samo s osnovnim stavkama filtera
        /// </summary>
        private void InitEmptyData()
        {
            // The array is replaced before the `useHeaders` check, so its length always matches
            // `columns`, even when no lists are built.
            this.headers_data = new DataTable[this.columns.Length];

            if (!this.useHeaders)
            {
                return;
            }

            for (int i = 0; i < this.headers_data.Length; i++)
            {
                if (this.columns[i].Visible)
                {
                    this.headers_data[i] = BazenObjekata.NewDataTable();
                    this.headers_data[i].Columns.Add(this.columns[i].DataPropertyName, typeof(string));

                    DataRow tmp1 = this.headers_data[i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSvi;
                    this.headers_data[i].Rows.InsertAt(tmp1, 0);

                    tmp1 = this.headers_data[i].NewRow();
                    tmp1[0] = ELVIVEX.Prijevodi.Resource.filterSlozen;
                    this.headers_data[i].Rows.InsertAt(tmp1, 1);

                    this.headers_cb[i].DisplayMember = this.columns[i].DataPropertyName;
                    this.headers_cb[i].DataSource = this.headers_data[i];
                }
            }
        }

        /// <summary>
        /// Funkcija za postavljanje filtera za row
        /// </summary>
        private void PostaviFiltere()
        {
            // Filter events raised while the controls are being built change nothing.
            if (!this.allReady)
            {
                return;
            }

            // The first fragment seeds the builder as is, and later non-empty ones are joined with
            // " AND ". For example, fragments "", "A LIKE 'x%'" and "B IS NULL" give "A LIKE 'x%'
            // AND B IS NULL".
            StringBuilder sb = new StringBuilder(this.header_filter[0]);

            for (int i = 1; i < this.header_filter.Length; i++)
            {
                if (this.header_filter[i].Length > 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(" AND " + this.header_filter[i]);
                    }
                    else
                    {
                        sb.Append(this.header_filter[i]);
                    }
                }
            }

            try
            {
                // An expression that DataView rejects is ignored here instead of raising an error.
                this.podaci.RowFilter = sb.ToString();
            }
            catch (Exception)
            {
            }

            // The sum follows the rows left visible by the new filter.
            this.PuniSuma();
        }

        #endregion

        #region Custom properties

        /// <summary>
        /// Getter i Setter za header panel. Racuna se i height panela za filtre za non-zero
        /// </summary>
        [DefaultValue(true)]
        public bool Headers
        {
            get
            {
                // Reports whether the panel has height, not the `useHeaders` flag.
                return this.pnlSDGV.Height > 0;
            }
            set
            {
                // Does nothing until combo filters exist, so with text box filters or before
                // loading the setter has no effect.
                if (this.headers_cb == null)
                {
                    return;
                }

                if (value == true)
                {
                    // Turning headers on for the first time fills the combo lists, because loads
                    // skip InitData while `useHeaders` is false.
                    if (!this.useHeaders)
                    {
                        this.useHeaders = true;
                        this.InitData();
                    }
                                        
                    this.pnlSDGV.Height = this.fontHeight;
                }
                else
                {
                    this.pnlSDGV.Height = 0;
                }
            }
        }

        /// <summary>
        /// Getter i setter  za data grid View ContextMenuStrip
        /// </summary>
        [DefaultValue((string)null)]
        public ContextMenuStrip DataGridViewContextMenuStrip
        {
            get
            {
                return this.dgvSDGV.ContextMenuStrip;
            }
            set
            {
                this.dgvSDGV.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// Vraca Name SQL kolone iji se suma ispisuje
        /// </summary>
        public string ColumnSumName
        {
            get
            {
                return this.column_sum;
            }
            // Takes effect only at EndInit, which resolves the name to a column index.
            set
            {
                this.column_sum = value;
            }
        }

        /// <summary>
        /// Vraca ispisnu vrijednost labele pored iznosa sume column name.
        /// </summary>
        [Localizable(true)]
        public string ColumnSumLabel
        {
            get
            {
                return this.label_sum;
            }
            set
            {
                // The visible label updates at once.
                this.label_sum = value;
                this.lblSuma.Text = this.label_sum;
            }
        }

        /// <summary>
        /// Prikazatu li sumu na dnu grida ili ne.
        /// DefaultValue(false)
        /// </summary>
        [DefaultValue(false)]
        public bool ColumnSumVisible 
        {
            get
            {
                return this.column_sum_visible;
            }
            set
            {
                // PuniSuma shows or hides the panel and recalculates, so a sum turned on after the
                // rows were loaded is not left at "0".
                this.column_sum_visible = value;
                PuniSuma();
            }
        }

        /// <summary>
        /// Postavljanje pozicije labela od Sume
        /// </summary>
        private void PostaviLabel()
        {
            #region Postavljanje pozicije sume

            // suma panel je postavljen da bude unutar ovog panela tako da najljeviji stupac je relativan na ovaj panel
            int lblpos = 0; 

            // Without a valid sum column, the labels are left where they are.
            if (this.column_sum_index < 0 || this.column_sum_index >= dgvSDGV.Columns.Count)
            {
                return;
            }

            int dp = dgvSDGV.Columns[this.column_sum_index].DisplayIndex; //nadi display index kolone SUMe
            // Adds the widths of the visible columns shown before the sum column. For example, a
            // visible column of width 100 and a hidden one of width 50 ahead of it give 100.
            for (int i = 0; i < dp; i++)
            {
                for (int j = 0; j < dgvSDGV.Columns.Count; j++) //iteriraj kroz grid-columns i nadji one koje ispunjavaju pretpostavku
                {
                    if (dgvSDGV.Columns[j].DisplayIndex == i && dgvSDGV.Columns[j].Visible)
                    {
                        //za svaki prethodni stupac dodaj njegovu širinu kao join na poziciju
                        lblpos += dgvSDGV.Columns[j].Width;
                    }
                }
            }

            this.lblSumValue.Location = new Point(lblpos, this.lblSumValue.Location.Y);
            // The caption sits just left of the value with a 6 pixel gap: with the value at 100
            // and a caption 40 wide, the caption goes to x 54.
            this.lblSuma.Location = new Point(lblpos - this.lblSuma.Width - 6, this.lblSuma.Location.Y);

            #endregion
        }


        /// <summary>
        /// Getter i Setter za multiselect properti dgv-a.
        /// Ovisno o potrebi imat ćemo multi-select ili ne.
        /// Ova funkcija ima defaultnu vrijednost = false
        /// </summary>
        [DefaultValue(false)]
        public bool MultiSelect
        {
            get
            {
                return this.dgvSDGV.MultiSelect;
            }
            set
            {
                this.dgvSDGV.MultiSelect = value;
            }
        }

        /// <summary>
        /// Getter i Setter za AutoSizeColumnMode properti dgv-a.
        /// Ovisno o potrebi imat ćemo da se stupci povećavaju na ostatak prostora
        /// Ova funkcija ima defaultnu vrijednost = Fill
        /// </summary>
        [DefaultValue(DataGridViewAutoSizeColumnsMode.Fill)]
        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get
            {
                return this.dgvSDGV.AutoSizeColumnsMode;
            }
            set
            {
                this.dgvSDGV.AutoSizeColumnsMode = value;
            }
        }

        /// <summary>
        /// Columns property
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DataGridViewColumn[] Columns
        {
            get
            {
                // The setter only stores the array; the grid columns are rebuilt only in EndInit.
                return this.columns;
            }
            set
            {
                this.columns = value;
            }
        }

        #endregion

        void ISupportInitialize.BeginInit()
        {

        }

        void ISupportInitialize.EndInit()
        {
            // Every designer column is copied into a new text box column, so any column type
            // becomes a text column, and only the properties listed below carry over.
            DataGridViewTextBoxColumn[] tmp = new DataGridViewTextBoxColumn[this.columns.Length];

            this.column_sum_index = -1;

            for (int i = 0; i < this.columns.Length; i++)
            {
                tmp[i] = new DataGridViewTextBoxColumn();
                tmp[i].DataPropertyName = this.columns[i].DataPropertyName;
                tmp[i].DisplayIndex = this.columns[i].DisplayIndex;
                tmp[i].FillWeight = this.columns[i].FillWeight;
                tmp[i].HeaderText = this.columns[i].HeaderText;
                tmp[i].Name = this.columns[i].Name;
                // If several columns match the sum name, the last one wins.
                if (this.columns[i].DataPropertyName == this.column_sum)
                {
                    this.column_sum_index = i;
                }
                tmp[i].ToolTipText = this.columns[i].ToolTipText;
                tmp[i].ValueType = this.columns[i].ValueType;
                tmp[i].Visible = this.columns[i].Visible;
                tmp[i].Width = this.columns[i].Width;
                tmp[i].AutoSizeMode = this.columns[i].AutoSizeMode;
            }

            // The grid columns are replaced in `columns` order, so a grid column index equals its
            // `columns` position. PuniSuma and PostaviLabel rely on this when they use
            // `column_sum_index` on the grid.
            this.dgvSDGV.Columns.Clear();
            this.dgvSDGV.Columns.AddRange(tmp);

            PostaviLabel();
        }

        private void dgvSDGV_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            PuniSuma();
        }
        
        private void PuniSuma()
        {
            #region Columns

            // The panel's visibility follows the flag on every call. The value is reset to "0" and
            // recomputed only when the sum is shown and there are rows.
            this.pnlSuma.Visible = this.column_sum_visible;
            this.lblSumValue.Text = "0";
            if (this.column_sum_visible && this.dgvSDGV.Rows.Count > 0)
            {
                // The first row's cell type picks the sum type: int, decimal or long, and any
                // other type leaves "0". Only rows with Visible set are added. Decimal totals go
                // through FormatBroj, while int and long use ToString.
                if (this.dgvSDGV.Rows[0].Cells[this.column_sum_index].Value.GetType() == typeof(int))
                {
                    int suma = 0;
                    for (int i = 0; i < this.dgvSDGV.Rows.Count; i++)
                    {
                        if (this.dgvSDGV.Rows[i].Visible)
                        {
                            suma += (int)(this.dgvSDGV.Rows[i].Cells[this.column_sum_index].Value);
                        }
                    }
                    this.lblSumValue.Text = suma.ToString();
                }
                else if (this.dgvSDGV.Rows[0].Cells[this.column_sum_index].Value.GetType() == typeof(decimal))
                {
                    decimal suma = 0;
                    for (int i = 0; i < this.dgvSDGV.Rows.Count; i++)
                    {
                        if (this.dgvSDGV.Rows[i].Visible)
                        {
                            suma += (decimal)(this.dgvSDGV.Rows[i].Cells[this.column_sum_index].Value);
                        }
                    }
                    this.lblSumValue.Text = BazenObjekata.FormatBroj(suma);
                }
                else if (this.dgvSDGV.Rows[0].Cells[this.column_sum_index].Value.GetType() == typeof(long))
                {
                    long suma = 0;
                    for (int i = 0; i < this.dgvSDGV.Rows.Count; i++)
                    {
                        if (this.dgvSDGV.Rows[i].Visible)
                        {
                            suma += (long)(this.dgvSDGV.Rows[i].Cells[this.column_sum_index].Value);
                        }
                    }
                    this.lblSumValue.Text = suma.ToString();
                }
            }

            #endregion
        }

        private void dgvSDGV_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            PuniSuma();
        }

        private void dgvSDGV_Resize(object sender, EventArgs e)
        {
            PostaviLabel();
        }

        private void dgvSDGV_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with exactly one selected row raises RowDoubleClicked. Suppressing the key
            // stops the grid from moving to the next row.
            if (e.KeyValue == 13 //ENTER
                && this.dgvSDGV.SelectedRows.Count == 1)
            {
                if (fd != null)
                    fd(this.dgvSDGV.SelectedRows[0]);
                e.SuppressKeyPress = true; e.Handled = true;
            }
        }

        private void dgvSDGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has RowIndex -1 and is ignored.
            if (this.dgvSDGV.SelectedRows.Count == 1 &&
                e.RowIndex >= 0)
            {
                if (fd != null)
                    fd(this.dgvSDGV.SelectedRows[0]);
            }
        }

        #region Component Designer generated code

        private IContainer components;
        private Panel pnlSDGV;
        /// <summary>
        /// Public, so callers can reach the grid directly.
        /// </summary>
        public DataGridView dgvSDGV;
        private Panel pnlSuma;
        private Label lblSumValue;
        private Label lblSuma;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single, full-row selection. Users may reorder columns, which
        /// raises ColumnDisplayIndexChanged and realigns the filter strip.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SortableDataGridView));
            this.dgvSDGV = new DataGridView();
            this.pnlSDGV = new Panel();
            this.pnlSuma = new Panel();
            this.lblSumValue = new Label();
            this.lblSuma = new Label();
            ((ISupportInitialize)(this.dgvSDGV)).BeginInit();
            this.pnlSuma.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvSDGV
            // 
            this.dgvSDGV.AllowUserToAddRows = false;
            this.dgvSDGV.AllowUserToDeleteRows = false;
            this.dgvSDGV.AllowUserToOrderColumns = true;
            this.dgvSDGV.AllowUserToResizeRows = false;
            this.dgvSDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvSDGV, "dgvSDGV");
            this.dgvSDGV.MultiSelect = false;
            this.dgvSDGV.Name = "dgvSDGV";
            this.dgvSDGV.ReadOnly = true;
            this.dgvSDGV.RowHeadersVisible = false;
            this.dgvSDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSDGV.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSDGV_CellDoubleClick);
            this.dgvSDGV.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvSDGV_RowsAdded);
            this.dgvSDGV.KeyDown += new KeyEventHandler(this.dgvSDGV_KeyDown);
            this.dgvSDGV.Resize += new EventHandler(this.dgvSDGV_Resize);
            this.dgvSDGV.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvSDGV_RowsRemoved);
            // 
            // pnlSDGV
            // 
            resources.ApplyResources(this.pnlSDGV, "pnlSDGV");
            this.pnlSDGV.Name = "pnlSDGV";
            // 
            // pnlSuma
            // 
            this.pnlSuma.Controls.Add(this.lblSumValue);
            this.pnlSuma.Controls.Add(this.lblSuma);
            resources.ApplyResources(this.pnlSuma, "pnlSuma");
            this.pnlSuma.Name = "pnlSuma";
            // 
            // lblSumValue
            // 
            resources.ApplyResources(this.lblSumValue, "lblSumValue");
            this.lblSumValue.Name = "lblSumValue";
            // 
            // lblSuma
            // 
            resources.ApplyResources(this.lblSuma, "lblSuma");
            this.lblSuma.Name = "lblSuma";
            // 
            // SortableDataGridView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvSDGV);
            this.Controls.Add(this.pnlSDGV);
            this.Controls.Add(this.pnlSuma);
            this.Name = "SortableDataGridView";
            ((ISupportInitialize)(this.dgvSDGV)).EndInit();
            this.pnlSuma.ResumeLayout(false);
            this.pnlSuma.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
