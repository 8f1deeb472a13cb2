/*
 * A base WinForms form that ties the controls in mainPanel to a database read/write component
 * (dbObject) and to a list of per-extension sub-forms, then runs load, save, reset and delete
 * through both. On Load it wires the write callbacks, sets the icon, loads the extension sub-forms
 * and calls FillData. If an id was set beforehand, it then reads that record on a worker with a
 * wait display, and saving is refused until the read ends. The izmjena flag tracks unsaved edits:
 * DataChanged sets it, and loading, resetting or a successful write clear it. FormClosing checks
 * the flag to prompt, then disposes the sub-forms and releases the form's resources.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections.Generic;
using System.Threading;
using System.Deployment.Application;
using System.Drawing;

using System.Drawing.Printing;
using System.IO.Compression;
using System.Web.Services;
using ELVIVEX.Components;
using ELVIVEX.Prijevodi;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX.Forme
{
    public partial class elvivexStandardForm : Form, INGSForm, ISpremiPromjene, IDisabeEdit, ISupportDelete, IDetectChange, IOtvaranjeForme
    {
        /// <summary>
        /// Name of the system icon that Init loads through SQL.LoadSystemIcon.
        /// </summary>
        private string ikona = String.Empty;
        private string multiFormName = String.Empty;
        private Control multiFormControl = null;
        /// <summary>
        /// Unsaved-changes flag, set by DataChanged, cleared by DataFinishedLoading, ResetItems and
        /// CloseWindow, and read in FormClosing.
        /// </summary>
        protected bool izmjena = false;
        /// <summary>
        /// Filled in Init by LoadFormAccrossExtensions; each entry later receives InitData,
        /// LoadData, CheckForSave and, on close, Dispose.
        /// </summary>
        protected List<ISingleFormInterface> multiInterfejs = new List<ISingleFormInterface>();

        /// <summary>
        /// Last-change timestamp read with the record and handed back to dbObject on write; null
        /// for a new record.
        /// </summary>
        protected DateTime? zadnjaIzmjena;
        /// <summary>
        /// Current record id; when it is null or empty, Load skips the background read.
        /// </summary>
        protected string id = null;
        /// <summary>
        /// False only while the background read in Load runs; SpremiSve refuses to save while it is
        /// false.
        /// </summary>
        private bool podaciUcitani = true;

        public elvivexStandardForm()
        {
            InitializeComponent();

        }

        [DefaultValue(""),Category("ELVIVEX")]
        public string SystemIcon
        {
            get { return ikona; }
            set { ikona = value; }
        }

        [DefaultValue(""), Category("ELVIVEX")]
        public string MultiFormName 
        {
            get { return multiFormName; }
            set { multiFormName = value; }
        }

        [Category("ELVIVEX")]
        public Control MultiFormControl
        {
            get { return multiFormControl; }
            set {  multiFormControl = value; }
        }

        public List<ISingleFormInterface> multiFormInterface()
        {
            return multiInterfejs;
        }

        public SerializeDatabaseIO databaseObject()
        {
            return dbObject;
        }

        /// <summary>
        /// Control binding runs only when AutoBindControls is set, and both insert and update
        /// success go to CloseWindow, so a successful write closes the form.
        /// </summary>
        public virtual void InitDbWrite()
        {
            if (dbObject.AutoBindControls)
            {
                dbObject.BindAllControls(mainPanel.Controls,dbExtender);
            }

            dbObject.ParentForm = this;
            
            dbObject.insertSuccessfull = new WaitCallback(CloseWindow);
            dbObject.updateSuccessfull = new WaitCallback(CloseWindow);
        }

        public virtual void Init()
        {
            this.Icon = SQL.LoadSystemIcon(ikona);
            // The lambda marks the form dirty whenever an extension reports a change;
            // MultiFormControl is passed with "as TabControl", so any other control type arrives
            // as null.
            BazenObjekata.LoadFormAccrossExtensions(this, multiInterfejs, multiFormName, multiFormControl as TabControl, (object o) => DataChanged());

            foreach (ISingleFormInterface i in multiInterfejs)
            {
                i.InitData();
            }

            BazenObjekata.FormatirajProzor(this);
        }

        public virtual void FillData()
        { }


        /// <summary>
        /// Clearing izmjena before Close keeps FormClosing from prompting about changes that were
        /// just written.
        /// </summary>
        void CloseWindow(object o)
        {
            izmjena = false;
            this.Close();
        }

        /// <summary>
        /// The main record is read only when ReadCommand is set, then each sub-form loads the same
        /// id; DataFinishedLoading last clears the dirty flag that filling the controls raised.
        /// </summary>
        public virtual void ProcitajPodatke(string ajdi)
        {
            dbObject.id = id = ajdi;

            if (!String.IsNullOrEmpty(dbObject.ReadCommand))
            {
                dbObject.LoadDataFromDb();
                zadnjaIzmjena = dbObject.lastChange;
            }

            foreach (ISingleFormInterface i in multiInterfejs)
            {
                i.LoadData(this, ajdi);
            }

            DataFinishedLoading();
        }

        /// <summary>
        /// Puts the form into new-record state: empty id, null read values, LoadData with null on
        /// each sub-form, no timestamp and a clean flag.
        /// </summary>
        public virtual void ResetItems()
        {
            dbObject.id = id = String.Empty;

            foreach (SerializeDatabaseObject o in dbObject.dbReadObjects)
            {
                o.dbValue = null;
            }

            foreach (ISingleFormInterface i in multiInterfejs)
            {
                i.LoadData(this, null);
            }

            zadnjaIzmjena = null;
            izmjena = false;
        }

        /// <summary>
        /// Only stores the id; the read itself happens in Load, so this must run before the form
        /// loads.
        /// </summary>
        public virtual void LoadUpData(string ajdi)
        {
            id = ajdi;
        }

        /// <summary>
        /// Stops at the first write object that fails validation, then at the first sub-form that
        /// refuses CheckForSave; only when all pass are prompt, id and timestamp handed to dbObject
        /// for the write.
        /// </summary>
        public virtual void SpremiSve(bool prompt)
        {
            if (!podaciUcitani)
            {
                BazenObjekata.MessageBoxShow(this, Resource.podaciJosNisuUcitani, Resource.podaciJosNisuUcitaniNaslov, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (SerializeDatabaseObject od in dbObject.dbWriteObjects)
            {
                if (!od.CheckForValidation())
                {
                    return;
                }
            }

            foreach (ISingleFormInterface i in multiInterfejs)
            {
                if (!i.CheckForSave(prompt))
                {
                    return;
                }
            }

            dbObject.prompt = prompt;
            dbObject.id = id;
            dbObject.lastChange = zadnjaIzmjena;

            dbObject.ExecuteStandardWrite();
        }

        public virtual void SetEnable(bool kako)
        {
            mainPanel.Enabled = kako;

            if (MainMenuStrip != null)
            {
                MainMenuStrip.Enabled = kako;
            }
        }


        /// <summary>
        /// Does nothing unless dbObject allows deletes.
        /// </summary>
        public virtual void DeleteSelected()
        {
            if (dbObject.AllowDelete)
            {
                BazenObjekata.DeleteSelected(this, id, dbObject.MainTable, dbObject.RealTableName, dbObject.PrimaryKey, dbObject.CloseAfterChange);
            }
        }

        #region IDetect Changes

        public void DataFinishedLoading()
        {
            izmjena = false;
        }

        public void DataChanged()
        {
            izmjena = true;
        }

        public bool IsDataChanged()
        {
            return izmjena;
        }

        #endregion

        #region Postavke forme na otvaranje/zatvaranje

        /// <summary>
        /// Controls are bound before Init and FillData, and the record is read last, so loaded
        /// values reach already-bound controls.
        /// </summary>
        private void elvivexForm_Load(object sender, EventArgs e)
        {
            InitDbWrite();
            Init();
            FillData();

            if (!String.IsNullOrEmpty(id))
            {
                podaciUcitani = false;
                // podaciUcitani turns true again only after ProcitajPodatke returns, which reopens
                // saving.
                BazenObjekata.OdradiNaThreaduIPrikaziWait(this, (object o) =>
                {
                    ProcitajPodatke(id);
                    podaciUcitani = true;
                });
            }
            
            this.Show();
            this.Refresh();
        }

        private void elvivexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Provjerava se da li je izmjenjen sadržaj
            if (IsDataChanged() && BazenObjekata.PromptZaUgasitiProzor(this, e))
            {
                return;
            }

            try
            {
                // A sub-form that throws, including one that is not IDisposable, is logged and
                // stops disposal of the rest, but OslobodiResurse below still runs.
                foreach (ISingleFormInterface i in multiInterfejs)
                {
                    ((IDisposable)i).Dispose();
                }
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }


            BazenObjekata.OslobodiResurse(this);
        }
        #endregion
    }
}
