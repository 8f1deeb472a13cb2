/*
 * A list-and-detail form: a grid shows a view of dbObject's main table, choosing a row reads that
 * record and has every extension panel in multiInterfejs load it, and an empty selection resets
 * the fields for a new entry. On load the order is InitDbWrite, Init, FillData, then a refresh of
 * the main table, with data_changed registered to rebuild the grid's view when that table changes.
 * Saving runs the write-object validations and the panels' checks, then hands the current id and
 * last-change time to dbObject for the write. izmjena tracks unsaved edits, and podaciUcitani
 * blocks saving while a row's read is still running on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELVIVEX.Kontrole;
using ELVIVEX.Prijevodi;
using System.Threading;

namespace ELVIVEX.Forme
{
    public class elvivexStandardGroupForm : Form, INGSForm, ISpremiPromjene, IDisabeEdit, ISupportDelete, IDetectChange
    {
        /// <summary>
        /// Filled by LoadFormAccrossExtensions in Init; each entry is initialised, reloaded on
        /// every row change or reset, asked CheckForSave before a write and disposed on closing.
        /// </summary>
        protected List<ISingleFormInterface> multiInterfejs = new List<ISingleFormInterface>();
        /// <summary>
        /// The view the grid is bound to; data_changed replaces it, and the selection handler
        /// passes it to CheckDGVBug.
        /// </summary>
        protected DataView view_data = default(DataView);
        /// <summary>
        /// Kept in a field so the same delegate can be unregistered on closing and called directly
        /// after a delete.
        /// </summary>
        protected Alarm.AlarmTableChangedEventHandler data_changed;

        private string ikona = string.Empty;
        private string multiFormName = string.Empty;
        /// <summary>
        /// Last-change time given to dbObject on save; null for a new entry, otherwise taken from
        /// the selected row's vrijemezp cell.
        /// </summary>
        protected DateTime? zadnjaIzmjena = null;
        /// <summary>
        /// Key of the shown record: null before any row is read, empty after ResetItems.
        /// </summary>
        protected String id;
        /// <summary>
        /// False from the start of a selection change until its read finishes on the UI thread;
        /// SpremiSve refuses to save meanwhile.
        /// </summary>
        private Boolean podaciUcitani = true;
        /// <summary>
        /// Set by DataChanged, cleared after every load or reset; a true value makes closing ask
        /// first.
        /// </summary>
        protected bool izmjena = false;
        /// <summary>
        /// Passed on as a TabControl; a control of any other type reaches LoadFormAccrossExtensions
        /// as null.
        /// </summary>
        private Control multiFormControl = null;
        private DataGridView dgvData;
        private elvivexButton btnSave;

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public String SystemIcon
        {
            get { return ikona; }
            set { ikona = value; }
        }

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public String MultiFormName
        {
            get { return multiFormName; }
            set { multiFormName = value; }
        }

        [Category("ELVIVEX")]
        public Control MultiFormControl
        {
            get { return multiFormControl; }
            set { multiFormControl = value; }
        }

        [Category("ELVIVEX-controls")]
        public DataGridView CTRdgvData
        {
            get { return dgvData; }
            set { dgvData = value; }
        }

        [Category("ELVIVEX-controls")]
        public elvivexButton CTRbtnSave
        {
            get { return btnSave; }
            set { btnSave = value; }
        }

        [Category("ELVIVEX-controls")]
        public SplitContainer CTRscMain
        {
            get { return scMain; }
            set { scMain = value; }
        }

        public List<ISingleFormInterface> multiFormInterface()
        {
            return multiInterfejs;
        }

        public Components.SerializeDatabaseIO databaseObject()
        {
            return dbObject;
        }

        /// <summary>
        /// Only the designer controls are built here; database setup waits for Load, which skips it
        /// at design time.
        /// </summary>
        public elvivexStandardGroupForm()
        { 
            //ui
            InitializeComponent();
        }

        protected virtual void Init()
        {
            //osnovni parametri za prozor
            this.Icon = SQL.LoadSystemIcon(ikona);

            // Each extension gets a callback that marks the form changed, so an edit in any panel
            // counts as unsaved.
            BazenObjekata.LoadFormAccrossExtensions(this, multiInterfejs, multiFormName, this.MultiFormControl as TabControl, new WaitCallback(delegate(object o)
            {
                DataChanged();
            }));
            
            foreach (var v in multiInterfejs)
            {
                v.InitData();
            }

            // Only designer-defined columns show, but the primary-key column must exist, since
            // Load and the selection handler look it up by name.
            dgvData.AutoGenerateColumns = false;
            BazenObjekata.FormatirajProzor(this);
        }
        
        protected virtual void FillData()
        {  
            // May run off the UI thread, so the view is rebuilt through ThreadingELVIVEX and the
            // selection is touched only through ProvjeraInvoke.
            data_changed = delegate {
                view_data = ThreadingELVIVEX.PostaviThreadSafetyNaDGV(dgvData, view_data, dbObject.MainTable);
                // A list whose table came after it opened, with no row chosen yet and no New,
                // starts on its first row, as a list bound to a table already in memory does.
                BazenObjekata.ProvjeraInvoke(dgvData, delegate
                {
                    if (id == null && dgvData.SelectedRows.Count == 0 && dgvData.Rows.Count > 0)
                        dgvData.Rows[0].Selected = true;
                });
            };
            MemoryTableObjects.RegisterTableEvent(dbObject.MainTable, data_changed);

            // Initial binding; data_changed swaps view_data on later table changes.
            dgvData.DataSource = view_data = SQL.NewDataView(dbObject.MainTable);
        }

        protected virtual void LoadData()
        {
            // Shows a wait indicator over the grid's panel while the main table loads.
            BazenObjekata.UcitajTablicuIPrikaziWait(this.scMain.Panel1, this.dbObject.MainTable);
        }
        
        /// <summary>
        /// Must run first in Load: it binds mainPanel's controls through dbExtender when
        /// AutoBindControls is set, and after an insert ReloadData reruns the selection so the new
        /// row is read.
        /// </summary>
        public virtual void InitDbWrite()
        {
            //binding controla je u pravo vrijeme ovdje
            if (this.dbObject.AutoBindControls) { this.dbObject.BindAllControls(mainPanel.Controls, this.dbExtender); }
            this.dbObject.ParentForm = this;
            this.dbObject.insertSuccessfull = new WaitCallback(ReloadData);
            this.dbObject.updateSuccessfull = null;
        }

        protected virtual void ReloadData(object o)
        {
            // The handler ignores sender and e, so nulls are fine.
            dgvData_SelectionChanged(null, null);
        }

        //KAD IDE U PRIKAZ
        public virtual void ProcitajPodatke(String ajdi)
        {
            // Runs on a worker thread from the selection handler; both keys are set before the
            // read so dbObject reads this record.
            dbObject.id = this.id = ajdi;
    
            if (!String.IsNullOrEmpty(dbObject.ReadCommand))
            {
                //Procitaj misc podatke
                dbObject.LoadDataFromDb();
                // Only read when a ReadCommand exists; the selection handler later overwrites it
                // from the grid row.
                zadnjaIzmjena = dbObject.lastChange;
            }

            foreach (var v in multiInterfejs)
            {
                v.LoadData(this, ajdi);
            }
            // Cleared last so values the panels loaded do not count as edits.
            izmjena = false;
        }

        //KAD IDE U DODAVANJE
        public virtual void ResetItems()
        {
            // Only the form's key is cleared: SpremiSve hands it to dbObject, whose key a row's
            // read on another thread may still be using.
            this.id = String.Empty;
            
            foreach (var v in dbObject.dbReadObjects)
            {
                // Clearing every read object empties the bound fields for a new entry.
                v.dbValue = null;
            }

            foreach (var v in multiInterfejs)
            {
                // A null key tells each panel to show an empty entry.
                v.LoadData(this, null);
            }

            zadnjaIzmjena = null;
            izmjena = false;
        }

        //SNIMANJE PODATAKA
        public virtual void SpremiSve(bool prompt)
        {
            if (!podaciUcitani)
            {
                BazenObjekata.MessageBoxShow(this, Resource.podaciJosNisuUcitani, Resource.podaciJosNisuUcitaniNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (var v in dbObject.dbWriteObjects)
            {
                // The first failed validation stops the save; later checks do not run.
                if (v.CheckForValidation() == false) return;
            }

            foreach (var v in multiInterfejs)
            {
                if (v.CheckForSave(prompt) == false) return;
            }

            // Set during FormClosing, so a save started there closes the form once its transaction
            // ends; errors from posting the close are swallowed.
            if (zatvaramFormu)
            {
                dbObject.executeAfterTransaction.Add(new WaitCallback(delegate(object o)
                {
                    MethodInvoker mi = delegate
                    {
                        this.Close();
                    };

                    try
                    {
                        BazenObjekata.ProvjeraBeginInvoke(this, mi);
                    }
                    catch (Exception) { };
                }));
            }

            dbObject.prompt = prompt;
            // After ResetItems this is empty, and dbObject writes with that key.
            dbObject.id = this.id;
            dbObject.lastChange = zadnjaIzmjena;
            dbObject.ExecuteStandardWrite();
        }

        public virtual  void SetEnable(bool kako)
        {
        	mainPanel.Enabled = kako;
        }

        public virtual void DeleteSelected()
        {
            if (dbObject.AllowDelete)
            {
                // The close-after-change setting is passed on to the delete.
                BazenObjekata.DeleteSelected(this, id, dbObject.MainTable, dbObject.RealTableName, dbObject.PrimaryKey, dbObject.CloseAfterChange);
                // The list shows a copy of the table (ThreadingELVIVEX), and a deleted row leaves
                // only the table.
                data_changed();
            }
        }

        public delegate void SelectedDataChangedEventHandler(DataGridViewRow r);
        /// <summary>
        /// Raised on the UI thread with the chosen row, or null when none is chosen.
        /// </summary>
        public event SelectedDataChangedEventHandler SelectionChanged;
        public void DataFinishedLoading()
        {
            this.izmjena = false;
        }

        public void DataChanged()
        {
            this.izmjena = true;
        }

        public Boolean IsDataChanged()
        {
            return izmjena;
        }

        private void elvivexForm_Load(object sender, EventArgs e)
        {
            // In the designer no data is touched, and a form without a grid gets no hooks at all,
            // so btnSave may be null there.
            if (SQL.IsDesignTime)
                return;
            
            //Osigurati da se dgv koristi
            if (dgvData == null)
                return;

            dgvData.SelectionChanged += new EventHandler(dgvData_SelectionChanged);
            btnSave.Click += new EventHandler(btnSave_Click);

            InitDbWrite();//nameres cuva objekte mora prvo se inicirati
            Init();
            FillData();

            //Ne prikazuj ID
            this.dgvData.Columns[dbObject.PrimaryKey].Visible = SQL.SuperUser && !SQL.SUV;

            // The form is shown and painted before the table refresh is requested.
            this.Show();
            this.Refresh();

            MemoryTableObjects.RefreshTable(dbObject.MainTable, RefreshTableType.Whenever);
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            SpremiSve(true);
        }

        //kad se promjeni selektirani red u tablici
        protected virtual void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a save pressed during the background read is refused.
                podaciUcitani = false;
                // A local that shadows the field; the field is set by ProcitajPodatke.
                String id = null;
                DataGridViewRow r = null;
                BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate
                {
                    // If CheckDGVBug returns true, id and r stay null and the else branch raises
                    // SelectionChanged(null) without a reset.
                    if (BazenObjekata.CheckDGVBug(view_data, dgvData))
                        return;

                    if (dgvData.SelectedRows.Count > 0)
                    {
                        r = dgvData.SelectedRows[0];
                        id = r.Cells[dbObject.PrimaryKey].Value.ToString();
                    }
                    else
                    {
                        ResetItems();
                    };
                }));

                // A non-empty key is read on a worker with a wait display, and the flags are
                // finished back on the UI thread; an empty key skips the read.
                if (!string.IsNullOrEmpty(id))
                {
                    BazenObjekata.OdradiNaThreaduIPrikaziWait(this, new WaitCallback(delegate(object o)
                    {
                        ProcitajPodatke(id);

                        //u rare slučajeve se selected changed metoda izvede u predefiniranom threadu koji je napravio zahtjev
                        //garantirati da svi samo na ovom threadu pristupaju promjenljivoj
                        BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate
                        {
                            // A row that a rebind of the grid (MemoryTableObjects) took away in
                            // the meantime is left to the selection event that the rebind raised.
                            if (r != null && r.DataGridView == null)
                                return;
                            if (SelectionChanged != null)
                            {
                                SelectionChanged(r);
                            }
                            if (r != null)
                                this.zadnjaIzmjena = (DateTime)r.Cells["vrijemezp"].Value;
                            podaciUcitani = true;
                            izmjena = false;
                        }));
                    }));
                }
                else
                {
                    //u rare slučajeve se selected changed metoda izvede u predefiniranom threadu koji je napravio zahtjev
                    //garantirati da svi samo na ovom threadu pristupaju promjenljivoj
                    BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate
                    {
                        if (SelectionChanged != null)
                        {
                            SelectionChanged(r);
                        }
                        if (r != null)
                            this.zadnjaIzmjena = (DateTime)r.Cells["vrijemezp"].Value;
                        podaciUcitani = true;
                        izmjena = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and podaciUcitani may stay false, which blocks saving
                // until the next selection change.
                SQL.LogExceptions(ex);
            }
        }

        Boolean zatvaramFormu = false;
        private void elvivexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before the prompt so that a SpremiSve run during it schedules Close.
            zatvaramFormu = true;

            // If the prompt returns true the close does not go on, so the flag is cleared and
            // nothing is released.
            if (IsDataChanged() && BazenObjekata.PromptZaUgasitiProzor(this, e))
            {
                zatvaramFormu = false;
                return;
            }

            try
            {
                // Each panel is disposed in turn; an exception is logged and stops the rest of the
                // loop.
                foreach (var v in multiInterfejs)
                {
                    (v as IDisposable).Dispose();
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }

            MemoryTableObjects.UnregisterTableEvent(dbObject.MainTable, data_changed);
            // Disposing the grid clears its selection, which would start reading a row for a form
            // that is gone.
            dgvData.SelectionChanged -= dgvData_SelectionChanged;

            BazenObjekata.OslobodiResurse(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only mainPanel, dbObject, dbExtender and error; the grid, save button and split
        /// container come from a derived form through the CTR properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(elvivexStandardGroupForm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.dbObject = new ELVIVEX.Components.SerializeDatabaseIO(this.components);
            this.dbExtender = new ELVIVEX.Components.DatabaseObjectExtender(this.components);
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(352, 269);
            this.mainPanel.TabIndex = 0;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // elvivexStandardGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 269);
            this.Controls.Add(this.mainPanel);
            this.Name = "elvivexStandardGroupForm";
            this.Text = "elvivexForm";
            this.Load += new System.EventHandler(this.elvivexForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.elvivexForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dbObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Its first panel is where LoadData shows the wait indicator.
        /// </summary>
        private SplitContainer scMain;
        protected Panel mainPanel;
        protected ELVIVEX.Components.SerializeDatabaseIO dbObject;
        protected ELVIVEX.Components.DatabaseObjectExtender dbExtender;
        protected System.Windows.Forms.ErrorProvider error;
        private System.ComponentModel.IContainer components;
    }
}
