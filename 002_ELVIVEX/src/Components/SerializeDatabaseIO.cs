/*
 * Moves one record between WinForms controls and a PostgreSQL database through Npgsql, optionally
 * through a local SQLite cache. For reading, LoadDataFromDb chooses between the cache and the
 * server by comparing "vrijemezp" timestamps, then copies the row's columns into each read
 * object's dbValue and raises BeforeBind and AfterBind around that step. For writing,
 * ExecuteStandardWrite disables the form, may ask for confirmation, and queues StandardSaveData.
 * StandardSaveData calls the write function in one transaction and passes id, one parameter per
 * write object, last_change and force_write, then reads back updt to detect a conflicting change.
 * After a commit, callbacks run with the possibly new id, and CleanUp re-enables the form and runs
 * the insert or update success callback. BindControl and EndInit fill the read and write object
 * lists, so binding and initialization have to happen before any load or save.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using Npgsql;
using NpgsqlTypes;
using ELVIVEX.Properties;
using System.ComponentModel.Design;
using System;
using ELVIVEX;


namespace ELVIVEX.Components
{	
	/// <summary>
	/// Holds one record's key (id) and the lastChange stamp from its last load, both of which are
	/// carried into the next save; the read and write object lists are shared by binding, loading
	/// and saving.
	/// </summary>
	public class SerializeDatabaseIO : Component , ISupportInitialize
	{
        #region private members
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Record key: when commandTypeDefined is false, null selects insert and any other value
        /// selects update; an empty string is turned into null before saving, a new key is copied
        /// from the id output parameter after an insert, and the old value is restored if the save
        /// throws.
        /// </summary>
        public object id;
        /// <summary>
        /// When false, both confirmation dialogs are skipped even if the program settings ask for
        /// them.
        /// </summary>
        public bool prompt=true;
        private string mainTable=string.Empty;
        private string[] subTables;
        private string cacheMainTable = string.Empty;
        private string[] cacheSubTables;
        private bool useCache = true;
        private string realTableName = string.Empty;
        private string primaryKey = string.Empty;
        private string subPrimaryKey = string.Empty;
        private string writeCommand = string.Empty;
        private CommandType writeCommandType = CommandType.StoredProcedure;
        private string readCommand = String.Empty;
        private CommandType readCommandType = CommandType.StoredProcedure;
        private string[] subReadCommands;
        /// <summary>
        /// Filled by BindControl and EndInit; on load, every entry receives the column of the same
        /// name from the read row, so each ColumnName must exist in that row or the load fails.
        /// </summary>
        public List<SerializeDatabaseObject> dbReadObjects = new List<SerializeDatabaseObject>();
        /// <summary>
        /// Each entry adds one parameter to the write command, and each entry is cleaned up by
        /// CleanUp after a save.
        /// </summary>
        public List<SerializeDatabaseObject> dbWriteObjects = new List<SerializeDatabaseObject>();
        /// <summary>
        /// Called with id after a successful commit, in list order; EndInit adds a refresh of
        /// MainTable here.
        /// </summary>
        public List<WaitCallback> executeAfterTransaction = new List<WaitCallback>();
        /// <summary>
        /// Type of the id parameter; when it is neither Varchar nor Text, a string id is parsed
        /// with long.Parse, so "42" is sent as 42L and a non-numeric string throws inside the save.
        /// </summary>
        public NpgsqlDbType idType = NpgsqlDbType.Integer;
        private SerializeDatabaseObject[] readObjects;
        private SerializeDatabaseObject[] writeObjects;
        private string title = string.Empty;
        private string newEntry = string.Empty;
        private string updateEntry = string.Empty;
        /// <summary>
        /// Set from "vrijemezp" of the loaded row, or null when no row was found; it is sent as
        /// last_change so the write function can compare it with the stored stamp.
        /// </summary>
        public DateTime? lastChange;
        /// <summary>
        /// When true, commandIsInsert alone decides between insert and update, whatever id holds.
        /// </summary>
        public bool commandTypeDefined=false;
        public bool commandIsInsert=false;
        private bool closeAfterChange = true;
        private bool allowDelete = true;
        public Control mainForm;
        public IDisabeEdit disableForm;
        private bool autoBindControls = true;
        /// <summary>
        /// Network forces LoadDataFromDb to read from the server even when the cache could serve
        /// the row.
        /// </summary>
        private DataLocation dataLocation = DataLocation.Cache;
        /// <summary>
        /// Last result of StandardSaveData: 1 committed, 0 not written by the function, -1
        /// exception, -2 writing disabled.
        /// </summary>
        private int operationResult;
        /// <summary>
        /// Writers of other forms taken from an INGSForm; each one saves through the same command
        /// and transaction as this record.
        /// </summary>
        private List<ISingleFormInterface> multipleFormWrite;
        #endregion
        
        #region custom events and delegates
        /// <summary>
        /// Raised after the values are copied into the read objects; the row may be null when
        /// nothing was found.
        /// </summary>
        public event CustomBindingEventHandler AfterBind;

        /// <summary>
        /// Raised before the read objects get their values, with the row (possibly null) and the
        /// filled sub-tables.
        /// </summary>
        public event CustomBindingEventHandler BeforeBind;

        public delegate void CustomBindingEventHandler(DataRow r,DataTable[] pom);

        /// <summary>
        /// Receives the command after all parameters are added and before it runs, so handlers can
        /// adjust parameters.
        /// </summary>
        public event CustomWriteEventHandler BeforeWrite;

        /// <summary>
        /// Receives the command after it has run but before commit, so work done here is part of
        /// the transaction.
        /// </summary>
        public event CustomWriteEventHandler AfterWrite;

        public delegate void CustomWriteEventHandler(NpgsqlCommand com);

        /// <summary>
        /// Called by CleanUp with id after a successful insert or update; ExecuteStandardWrite
        /// picks one of the two.
        /// </summary>
        public WaitCallback insertSuccessfull;
        public WaitCallback updateSuccessfull;

        /// <summary>
        /// Callback chosen by the save worker and run by CleanUp; it is reset to null at the start
        /// of every ExecuteStandardWrite, so a cancelled or failed save runs nothing.
        /// </summary>
        private WaitCallback runAfterIO;
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only when disposing explicitly.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
		public SerializeDatabaseIO()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Adding to the container ties this component's disposal to the container's.
		/// </summary>
		public  SerializeDatabaseIO(IContainer container)
		{
			container.Add( this);
			InitializeComponent();
		}


        /// <summary>
        /// Searches list of read objects by column name
        /// </summary>
        /// <param name="name">Name of object to search for</param>
        /// <returns>Object if exists or null</returns>
        public SerializeDatabaseObject GetReadObject(string name)
        {
            if (dbReadObjects == null)
                return null;
            foreach (SerializeDatabaseObject dbo in dbReadObjects)
            {
                if (dbo.ColumnName.Equals(name))
                    return dbo;
            }
            return null;
        }

        /// <summary>
        /// Same search over the write objects: first exact ColumnName match, or null when the list
        /// is null or has no match.
        /// </summary>
        public SerializeDatabaseObject GetWriteObject(string name)
        {
            if (dbWriteObjects == null)
                return null;
            foreach (SerializeDatabaseObject dbo in dbWriteObjects)
            {
                if (dbo.ColumnName.Equals(name))
                    return dbo;
            }
            return null;
        }
		#region properties
		public Control ParentForm
		{
			get{return this.mainForm;}
			// Setting the form also caches it as IDisabeEdit and, for an INGSForm, takes its
			// multi-form writers; a form that is not an INGSForm leaves any earlier writer list in
			// place.
			set{
				this.mainForm= value;
				this.disableForm = mainForm as IDisabeEdit;
                INGSForm nm = mainForm as INGSForm;
                if (nm != null)
                {
                    multipleFormWrite = nm.multiFormInterface();
                }
			}
		}
        [Category("ELVIVEX")]
        [DefaultValue(true)]
		public bool AutoBindControls
		{
			set{this.autoBindControls= value;}
			get{ return this.autoBindControls;}
		}
		/// <summary>
		/// Network bypasses the cache check in LoadDataFromDb; other values let cached data be
		/// used.
		/// </summary>
		[Category("ELVIVEX-read")]
        [DefaultValue(DataLocation.Cache)]
        public DataLocation DataLocation
        {
            get { return dataLocation; }
            set { dataLocation = value; }
        }
		[Category("ELVIVEX-read")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ReadCommand
        {
            get { return this.readCommand; }
            set { this.readCommand = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue(CommandType.StoredProcedure)]
        public CommandType ReadCommandType
        {
            get { return this.readCommandType; }
            set { this.readCommandType = value; }
        }
		[Category("ELVIVEX-read")]
        public SerializeDatabaseObject[] ReadObjects
        {
            get { return this.readObjects; }
            set { this.readObjects = value; }
        }
        [Category("ELVIVEX-read")]
        [DefaultValue("")]
        public string[] SubReadCommands
        {
            get { return this.subReadCommands; }
            set { this.subReadCommands = value; }
        }
		[Category("ELVIVEX-write")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string WriteCommand
        {
            get { return this.writeCommand; }
            set { this.writeCommand = value; }
        }
		[Category("ELVIVEX-write")]
        [DefaultValue(CommandType.StoredProcedure)]
        public CommandType WriteCommandType
        {
            get { return this.writeCommandType; }
            set { this.writeCommandType = value; }
        }
		[Category("ELVIVEX-write")]
        public SerializeDatabaseObject[] WriteObjects
        {
            get { return this.writeObjects; }
            set { this.writeObjects = value; }
        }
		[Category("ELVIVEX-write")]
        [DefaultValue("")]
        [Localizable(true)]
        public string NewEntry
        {
            get { return this.newEntry; }
            set { this.newEntry = value; }
        }
		[Category("ELVIVEX-write")]
        [Localizable(true)]
        [DefaultValue("")]
        public string UpdateEntry
        {
            get { return this.updateEntry; }
            set { this.updateEntry = value; }
        }
		[Category("ELVIVEX-write")]
        [Localizable(true)]
        [DefaultValue("")]
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue(true)]
        public bool UseCache
        {
            get { return this.useCache; }
            set { this.useCache = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue("")]
        public string MainTable
        {
            get { return this.mainTable; }
            set { this.mainTable = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue(null)]
        public string[] SubTables
        {
            get { return this.subTables; }
            set { this.subTables = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue("")]
        public string CacheMainTable
        {
            get { return this.cacheMainTable; }
            set { this.cacheMainTable = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue(null)]
        public string[] CacheSubTables
        {
            get { return this.cacheSubTables; }
            set { this.cacheSubTables = value; }
        }
		[Category("ELVIVEX-write")]
        [DefaultValue(true)]
        public bool CloseAfterChange
        {
            get { return this.closeAfterChange; }
            set { this.closeAfterChange = value; }
        }
		[Category("ELVIVEX-delete")]
        [DefaultValue("")]
        public string RealTableName
        {
            get { return this.realTableName; }
            set { this.realTableName = value; }
        }
		[Category("ELVIVEX")]
        [DefaultValue("")]
        public string PrimaryKey
        {
            get { return this.primaryKey; }
            set { this.primaryKey = value; }
        }
		[Category("ELVIVEX-read")]
        [DefaultValue("")]
        public string SubPrimaryKey{get{return subPrimaryKey;} set{subPrimaryKey=value;}}
		[Category("ELVIVEX-delete")]
        [DefaultValue(true)]
        public bool AllowDelete{get{return this.allowDelete;} set{this.allowDelete=value;}}
		#endregion
		#region SaveData

        /// <summary>
        /// Disables the form first so nothing can be edited while the save runs; the method returns
        /// as soon as the work is queued, and the outcome is reported only through dialogs and the
        /// success callbacks run by CleanUp.
        /// </summary>
        public void ExecuteStandardWrite() 
        {
            runAfterIO = null;
            // IDisabeEdit is preferred over Enabled so the form can decide what to lock.
            if (disableForm != null)
            {
                disableForm.SetEnable(false);
            }
            else if (mainForm != null)
            {
                mainForm.Enabled = false;
            }
            // Tries again in case the writer list could not be taken when ParentForm was set.
            if (multipleFormWrite == null)//ako je null probati dohvatiti
            {
                INGSForm f = mainForm as INGSForm;
                if (f != null)
                {
                    multipleFormWrite = f.multiFormInterface();
                }
            }

            //ako nije definiran id definiraj kao null
            if (id is string && string.IsNullOrEmpty(id as string))
                id = null;
            // Chooses update or insert: with commandTypeDefined false, id 15 gives an update and
            // null an insert; with commandTypeDefined true and commandIsInsert false it is an
            // update even when id is null.
            if ((!commandTypeDefined && id != null) || (commandTypeDefined && !commandIsInsert))
            {
                // Declining the question still calls CleanUp, which re-enables the form;
                // runAfterIO is null at this point, so no callback runs.
                if (SQL.postavkePrograma.potUpdt && prompt)
                {
                    DialogResult dr =
                    BazenObjekata.MessageBoxShow(mainForm, UpdateEntry, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                    {
                        CleanUp();
                        return;
                    }
                }
                // The save runs outside the calling thread; CleanUp passes the final UI work back
                // to the form through ProvjeraInvoke.
                ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
                {
                    try
                    {
                        operationResult = StandardSaveData(false);
                        // A positive result is a committed update, so the update callback is
                        // chosen.
                        if (operationResult > 0)
                        {
                            runAfterIO = updateSuccessfull;
                        }
                        else if (operationResult == 0)
                        {
                            // A result of 0 means the function reported updt below 1, for example
                            // a stamp mismatch; the user is asked whether to save again with
                            // force_write set to true.
                            bool re=false;
                            DialogResult dr = BazenObjekata.MessageBoxShow(mainForm, Prijevodi.Resource.izmjenaOdDrugog,
                                    Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            re = dr == DialogResult.Yes;
                            if (re)
                            {
                                // The second attempt sends force_write true; anything other than a
                                // commit ends with an error dialog.
                                operationResult = StandardSaveData(true);
                                if (operationResult > 0)
                                {
                                    runAfterIO = updateSuccessfull;
                                }
                                else if (operationResult <= 0)
                                {
                                    BazenObjekata.MessageBoxShow(mainForm, Prijevodi.Resource.greskaPromjenaParmetara,
                                        Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            // Negative results (-1 exception, -2 writing disabled) end in an error
                            // dialog with no callback.
                            BazenObjekata.MessageBoxShow(mainForm, Prijevodi.Resource.greskaPromjenaParmetara,
                                Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Runs on every path that does not throw, so the form is re-enabled after
                        // success, refusal or error.
                        CleanUp();

                    }
                    catch (Exception ex)
                    {
                        SQL.LogExceptions(ex);
                    }
                });
            }
            else
            {
                // Insert path: no earlier stamp exists to conflict with, so a result of 0 is
                // treated as an error without offering a forced retry.
                if (SQL.postavkePrograma.potNew && prompt)
                {
                    DialogResult dr =
                       BazenObjekata.MessageBoxShow(mainForm, NewEntry, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                    {
                        CleanUp();
                        return;
                    }
                }
                ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
                {
                    try
                    {
                        operationResult = StandardSaveData(false);
                        if (operationResult > 0)
                        {
                            runAfterIO = insertSuccessfull;
                        }
                        else
                        {
                            BazenObjekata.MessageBoxShow(mainForm, Prijevodi.Resource.greskaPromjenaParmetara,
                                    Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        CleanUp();
                    }
                    catch (Exception ex)
                    {
                        SQL.LogExceptions(ex);
                    }
                });//ThreadPoolELVIVEX
            }
        }
        /// <summary>
        /// Clears each write object, then re-enables the form on its own thread and runs runAfterIO
        /// with id; nothing is invoked when mainForm is null, so the success callback is not run
        /// without a form.
        /// </summary>
        private void CleanUp()
        {
            foreach (SerializeDatabaseObject dbo in dbWriteObjects)
            {
                dbo.CleanUpObject();
            }

            try
            {
                if (mainForm != null)
                {
                    BazenObjekata.ProvjeraInvoke(mainForm, delegate() {
                        if (disableForm != null)
                        {
                            disableForm.SetEnable(true);
                        }
                        else
                        {
                            mainForm.Enabled = true;
                        }
                        if (runAfterIO != null)
                            runAfterIO(id);
                    });
                }
            }
            catch (Exception)//na kraju IO se forma može već zatvoriti
            {
                
            }
        }
#region SQLCommand
        /// <summary>
        /// Npgsql.dll is required without it this method will not work.
        /// </summary>
        public int StandardSaveData(bool force)
        {
            // Writing switched off globally: nothing is opened and -2 is returned.
            if (!SQL.useWrite)
                return -2;
            SQL.status.SpojiNaBazu();
            List<WaitCallback> toRun = new List<WaitCallback>();
            // Kept so id can be put back if anything after the insert throws; otherwise id would
            // hold a key that was rolled back.
            object oldId = id;
            using (NpgsqlConnection cn = new NpgsqlConnection(SQL.pgConnUpdt.ConnectionString))
            {
                NpgsqlTransaction tran = null;
                try
                {
                    NpgsqlCommand com = cn.CreateCommand();
                    cn.Open();
                    tran = cn.BeginTransaction();
                    com.Transaction = tran;
                    //koristi se prijenos binarnih podataka (BatabaseObjekt.Transformation) i može se raditi na bilo kojem DBType
                    //pa zato prvo sve tipove prebacimo u binarni pa poslije toga u obične
                    foreach (SerializeDatabaseObject dbo in dbWriteObjects)
                    {
                        // Objects flagged RequiredBefore may query the database through the
                        // command before the real parameters are built.
                        if (dbo.RequiredBefore)
                        {
                            dbo.CheckForDbValue(com);
                        }
                    }
                    // Drops anything those checks left on the command before the write parameters
                    // are added.
                    com.Parameters.Clear();
                    com.CommandType = CommandType.Text;
                    // Always runs as text built from writeCommand; WriteCommandType is not
                    // consulted.
                    com.CommandText = "SELECT * FROM " + this.writeCommand;
                    // InputOutput lets the function send back a generated key, which is read after
                    // the command runs; null is sent as DBNull for an insert.
                    com.Parameters.Add("id", idType).Direction = ParameterDirection.InputOutput;
                    if (this.id == null)
                        com.Parameters["id"].Value = DBNull.Value;
                    else
                        com.Parameters["id"].Value = this.id is string && idType != NpgsqlDbType.Varchar && idType != NpgsqlDbType.Text ? (object)long.Parse((string)this.id) : this.id;
                    //novi api funkcije
                    foreach (SerializeDatabaseObject dbo in dbWriteObjects)
                    {
                        com.Parameters.Add(dbo.Parameter());
                    }

                    // A null lastChange (nothing loaded) is sent as DBNull.
                    com.Parameters.Add("last_change", NpgsqlDbType.TimestampTZ).Value = lastChange ?? (object)DBNull.Value;
                    com.Parameters.Add("force_write", NpgsqlDbType.Boolean).Value = force;
                    // Filled by the function; values below 1 mean nothing was written.
                    com.Parameters.Add("updt", NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
                    if (BeforeWrite != null)
                    {
                        BeforeWrite(com);
                    }
                    com.ExecuteNonQuery();
                    int updt = (int)com.Parameters["updt"].Value;
                    // Both a refused write and a database-side failure report below 1; the
                    // transaction is rolled back and 0 is returned, which the caller treats as a
                    // possible conflict.
                    if (updt < 1)//ili varijanta ili greška u bazi
                    {
                        BazenObjekata.RollbackTransaction(tran);
                        cn.Close();
                        SQL.status.NeuspjesnoSpajanje();
                        return 0;
                    }
                    //ako je id novo definiran vrati ga
                    if (id == null)
                    {
                        // Only a null id takes the returned key, so an update keeps its existing
                        // key.
                        id = com.Parameters["id"].Value;
                    }
                    if (AfterWrite != null)
                    {
                        AfterWrite(com);
                    }
                    // Each writer saves inside this transaction and returns a callback to run
                    // after commit; null callbacks are skipped later.
                    if (multipleFormWrite != null)
                    {
                        foreach (ISingleFormInterface sif in multipleFormWrite)
                        {
                            toRun.Add(sif.SaveData(com, id));
                        }
                    }

                    // The commit comes after every sub-form write, so an exception in any of them
                    // rolls back the main record as well.
                    tran.Commit();

                    cn.Close();
                    SQL.status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    // Any exception, including ones from the events or sub-forms, rolls back,
                    // restores id and yields -1.
                    BazenObjekata.RollbackTransaction(cn, tran);
                    id = oldId;
                    SQL.LogExceptions(ex);
                    SQL.status.NeuspjesnoSpajanje();
                    return -1;
                }
            }

            // These run after the connection is disposed and only after a successful commit, with
            // the possibly new id; if one throws, the exception is logged and the save still
            // counts as committed.
            try
            {
                foreach (WaitCallback wc in executeAfterTransaction)
                {
                    wc(id);
                }
                for (int i = 0; i < toRun.Count; i++)
                {
                    if (toRun[i] != null)
                    {
                        toRun[i](null);
                    }
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            return 1;
        }

        /// <summary>
        /// Writes only the write-object parameters: no id, stamp, force flag or updt check, so
        /// nothing is detected as a conflict and true means the transaction committed.
        /// </summary>
        public bool SimpleSaveData()
        {
            if (!SQL.useWrite)
                return false;
            SQL.status.SpojiNaBazu();
            using (NpgsqlConnection cn = new NpgsqlConnection(SQL.pgConnUpdt.ConnectionString))
            {
                NpgsqlTransaction tran = null;
                try
                {
                    NpgsqlCommand com = cn.CreateCommand();
                    cn.Open();
                    tran = cn.BeginTransaction();
                    com.Transaction = tran;
                    //koristi se prijenos binarnih podataka (BatabaseObjekt.Transformation) i može se raditi na bilo kojem DBType
                    //pa zato prvo sve tipove prebacimo u binarni pa poslije toga u obične
                    foreach (SerializeDatabaseObject dbo in dbWriteObjects)
                    {
                        if (dbo.RequiredBefore)
                        {
                            dbo.CheckForDbValue(com);
                        }
                    }
                    com.Parameters.Clear();
                    com.CommandType = CommandType.Text;
                    com.CommandText = "SELECT * FROM " + this.writeCommand;
                    //novi api funkcije
                    foreach (SerializeDatabaseObject dbo in dbWriteObjects)
                    {
                        com.Parameters.Add(dbo.Parameter());
                    }
                    if (BeforeWrite != null)
                    {
                        BeforeWrite(com);
                    }
                    com.ExecuteNonQuery();
                    if (AfterWrite != null)
                    {
                        AfterWrite(com);
                    }

                    tran.Commit();

                    cn.Close();
                    SQL.status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    BazenObjekata.RollbackTransaction(cn, tran);
                    SQL.LogExceptions(ex);
                    SQL.status.NeuspjesnoSpajanje();
                    return false;
                }
            }
            // These run outside the try, so an exception from a callback reaches the caller even
            // though the data is already committed.
            foreach (WaitCallback wc in executeAfterTransaction)
            {
                wc(id);
            }
            return true;
        }

        /// <summary>
        /// Uses the caller's command and whatever transaction it carries; it neither opens, commits
        /// nor rolls back, so exceptions reach the caller and the after-transaction callbacks run
        /// before the caller commits.
        /// </summary>
        public bool SimpleSaveData(NpgsqlCommand com)
        {
            //koristi se prijenos binarnih podataka (BatabaseObjekt.Transformation) i može se raditi na bilo kojem DBType
            //pa zato prvo sve tipove prebacimo u binarni pa poslije toga u obične
            foreach (SerializeDatabaseObject dbo in dbWriteObjects)
            {
                if (dbo.RequiredBefore)
                {
                    dbo.CheckForDbValue(com);
                }
            }
            com.Parameters.Clear();
            com.CommandType = CommandType.Text;
            com.CommandText = "SELECT * FROM " + this.writeCommand;
            //novi api funkcije
            foreach (SerializeDatabaseObject dbo in dbWriteObjects)
            {
                com.Parameters.Add(dbo.Parameter());
            }
            if (BeforeWrite != null)
            {
                BeforeWrite(com);
            }
            com.ExecuteNonQuery();
            if (AfterWrite != null)
            {
                AfterWrite(com);
            }
            foreach (WaitCallback wc in executeAfterTransaction)
            {
                wc(id);
            }
            return true;
        }
        #endregion
		#endregion

		#region LoadData
		/// <summary>
		/// Npgsql
		/// </summary>
        public bool LoadDataFromDb()
        {
            // Loads with the values configured in the designer properties.
            return LoadDataFromDb(primaryKey, mainTable, readCommand,
               cacheMainTable, subTables, cacheSubTables, subPrimaryKey, subReadCommands, dataLocation);
        }
        /// <summary>
        /// Loads only the main row; sub-tables, their cache tables and key are all null.
        /// </summary>
        public bool LoadDataFromDb(string pk, string tabla, string sqlUpit, string cacheTabla, DataLocation dataSource)//bez podataka koji se ne nalaze u glavnoj tablici
        {
            return LoadDataFromDb(pk, tabla, sqlUpit, cacheTabla, null, null, null, null, dataSource);
        }
        public bool LoadDataFromDb(string pk,string tabla,string sqlUpit, string cacheTabla,
            string[] dodatneTable, string[] cacheDodatneTable,string pomPk,string[] sqlDodatniUpiti, DataLocation dataSource)
        {
            // The record's key is taken once: while this runs on another thread, the form's
            // thread may clear id (ResetItems) or set another row's.
            object id = this.id;
            // Any exception, including a missing column or a null id, is logged and turns into
            // false.
            try
            {
                // Default stamp used when no cached stamp is read; it decides updtTable below.
                DateTime timeChange = SQL.mintajm;
                bool vrbaza = false;
                bool tableExists = SQL.podaciDS.Tables.Contains(tabla);
                try
                {
                    // The cache stamp is read only when the table is in memory and cacheAll is on;
                    // SQLite errors are ignored and other errors logged, and both leave the
                    // default stamp.
                    if (tableExists && SQL.postavkePrograma.cacheAll)
                    {
                        timeChange = SQLiteCache.DohvatiVrijemePromjenePodatka(cacheTabla, id.ToString(), pk);
                    }
                }
                catch (System.Data.SQLite.SQLiteException)
                {
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                }

                bool updtTable = false;
                // Rows.Find needs a primary key on the in-memory table; a found row is stale when
                // its "vrijemezp" differs from the cached stamp, and a missing row sends the read
                // to the server.
                if (tableExists)//ako je nova tabla nepostoji niti ju treba provjeravati
                {
                    DataRow pomRow = SQL.podaciDS.Tables[tabla].Rows.Find(id);
                    if (pomRow != null)
                    {
                        // Example: an in-memory stamp of 10:05 against a cached 10:00 sets
                        // updtTable, so the row is read from the server and later written back to
                        // the cache.
                        updtTable = (((DateTime)pomRow["vrijemezp"]) != timeChange);
                    }
                    else
                    {
                        vrbaza = true;
                    }
                }
                #region ObradaPodataka
                DataRow r = null;
                DataTable[] pomTableArray = null;
                // One empty table per sub-table name, filled by whichever read runs next.
                if (dodatneTable != null)
                {
                    pomTableArray = new DataTable[dodatneTable.Length];
                    for (int i = 0; i < pomTableArray.Length; i++)
                    {
                        pomTableArray[i] = new DataTable(dodatneTable[i]);
                    }
                }
                // The server is used when the row is missing, the table is not in memory, the
                // stamps differ, Network is requested or caching is off; otherwise the cache is
                // tried first.
                if (vrbaza || (!tableExists) || updtTable || dataSource == DataLocation.Network || !SQL.postavkePrograma.cacheAll)
                {
                    SQL.ProcitajSlozenePodatke(id.ToString(), ref r, sqlUpit, idType, pomTableArray, sqlDodatniUpiti);
                }
                else
                {
                    // A false return from the cache read falls back to the server read.
                    if (!SQLiteCache.ProcitajSlozenePodatke(id.ToString(), out r, pk, cacheTabla,
                        pomTableArray, cacheDodatneTable, pomPk))
                    {
                        SQL.ProcitajSlozenePodatke(id.ToString(), ref r, sqlUpit, idType, pomTableArray, sqlDodatniUpiti);
                    }
                }
                // A null row clears lastChange, so the next save sends DBNull as last_change.
                if (r != null)
                {
                    lastChange = (DateTime)r["vrijemezp"];
                }
                else
                {
                    lastChange = null;
                }
                if (BeforeBind != null)
                {
                    BeforeBind(r, pomTableArray);
                }
                // With no row, each read object gets null, so bound controls are cleared rather
                // than keeping old values.
                for (int i = 0; i < dbReadObjects.Count; i++)//postavi vrijednost u objekt
                {
                    SerializeDatabaseObject dbo = dbReadObjects[i];
                    if (r != null)
                    {
                        dbo.dbValue = r[dbo.ColumnName];
                    }
                    else
                    {
                        dbo.dbValue = null;
                    }
                }
                if (AfterBind != null)
                {
                    AfterBind(r, pomTableArray);
                }
                #endregion
                // The cache is written only when the in-memory row existed, its stamp differed and
                // caching is on; rows read because they were missing are not stored here.
                if (!vrbaza)
                {
                    if (updtTable && SQL.postavkePrograma.cacheAll)
                    {
                        SQLiteCache.SpremiSlozenePodatke(id.ToString(),
                            r, pk, cacheTabla, pomTableArray, cacheDodatneTable,
                            pomPk, (DateTime)r["vrijemezp"]);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                SQL.LogExceptions(e);
                return false;
            }
        }

		/// <summary>
		/// Depth-first: each control is bound before its children.
		/// </summary>
		public void BindAllControls(Control.ControlCollection cc, DatabaseObjectExtender extender)
		{
			foreach(Control item in cc)
			{
				this.BindControl(item, extender);
				if(item.Controls.Count>0)
				{
					this.BindAllControls(item.Controls, extender);
				}
			}
		}
		public void BindControl(Control c)
        {
            BindControl(c, null);
        }
		/// <summary>
		/// Controls that implement INGSDataBinding bind themselves and the extender is ignored for
		/// them; otherwise the extender may create a read object, a write object, or both for one
		/// control. Every call adds new objects, so binding the same control twice creates
		/// duplicates.
		/// </summary>
		public void BindControl(Control c,DatabaseObjectExtender extender)
		{
			INGSDataBinding bindable=c as INGSDataBinding;
			if(bindable != null)//ako je objekt koji se može povezati sa bazom
			{
				bindable.SetBinding(this);//ručno povezivanje objekta
			}
			else if(extender!=null)
			{
				string name = extender.GetReadObject(c);//dohvati eventualno dodijeljeni naziv objekta za povezivanje sa bazom
				string name2 = extender.GetWriteObject(c);
				if (!string.IsNullOrEmpty(name))//ako je naziv objekta povezan
				{
					SerializeDatabaseObject dbo = new SerializeDatabaseObject(name, extender.GetDbType(c),c);
					// The read transformation is attached to the read object only; the write
					// object gets its own transformation and validation.
					dbo.Transformation += extender.GetReadTransformation(c);
					dbReadObjects.Add(dbo);
				}
				if (!string.IsNullOrEmpty(name2))
				{
					SerializeDatabaseObject dbo = new SerializeDatabaseObject(name2, extender.GetDbType(c), c);
					dbo.Transformation += extender.GetWriteTransformation(c);
                    dbo.Validation += extender.GetValidation(c);
					dbWriteObjects.Add(dbo);
				}
			}
		}
        #endregion
        #region ISupportInitialize Members

        public void BeginInit()
        {
            
        }

        /// <summary>
        /// Runs after designer properties are set: registers the MainTable refresh and adds the
        /// designer-set read and write arrays to the working lists; each call adds them again.
        /// </summary>
        public void EndInit()
        {
            if (!string.IsNullOrEmpty(mainTable))
            {
                this.executeAfterTransaction.Add(delegate(object o) { 
                    MemoryTableObjects.RefreshTable(this.mainTable);
                });
            }
            if (this.readObjects != null)
                dbReadObjects.AddRange(readObjects);
            if (this.writeObjects != null)
                dbWriteObjects.AddRange(this.writeObjects);
        }

        #endregion

    }
}
