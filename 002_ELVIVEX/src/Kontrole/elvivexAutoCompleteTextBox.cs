using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Threading;
using System.Security.Permissions;
using Npgsql;
using NpgsqlTypes;
using ELVIVEX.Components;

namespace ELVIVEX.Kontrole
{
    /// <summary>
    /// Chooses where RefreshData and cms_Opening take suggestions from. Default uses the table
    /// named by bazaTablica, Array uses the array given to SetCustomSource, and CustomSQL runs the
    /// CustomSQL query into customData.
    /// </summary>
    public enum elvivexTBSourceType
    {
        Default = 0,
        Array = 1,
        CustomSQL = 2
    }

    /// <summary>
    /// A TextBox whose suggestions come from an in-memory database table, a fixed array or a custom
    /// query. EndInit wires up the context menu, the tooltip timer and the table-change handler,
    /// RefreshData fills the suggestion list, and VrijednostKontrole maps the current text back to
    /// a record id for data binding.
    /// </summary>
    public class elvivexAutoCompleteTextBox : TextBox, ISerializeObject, INGSDataBinding, ISupportInitialize
    {
        /// <summary>
        /// Win32 key-down message code, compared with msg.Msg in PreProcessMessage.
        /// </summary>
        private const int WM_KEYDOWN = 256;
        private string tablica = string.Empty;
        private string shema;
        private string info_tablica = string.Empty;
        private string info_procedura = string.Empty;
        private string naziv;
        private string id;
        private string osnovni_tip_podatka = string.Empty;
        private string opis;
        private string koloneOpisa = string.Empty;
        /// <summary>
        /// Kept in a field so that Dispose can unregister the same delegate instance that EndInit
        /// registered with MemoryTableObjects.
        /// </summary>
        private Alarm.AlarmTableChangedEventHandler podaci_changed;
        /// <summary>
        /// Changed only by the bazaUvjet setter, which sets it to true whenever uvjet is non-empty.
        /// It decides which key format, loader and menu filler are used throughout.
        /// </summary>
        private bool postojiUvjet;
        private string uvjet;
        private bool uvjetBool;
        /// <summary>
        /// Static, so every instance shares it; the first instance whose EndInit finds it empty
        /// replaces it with the loaded autocomplete_funkcije table.
        /// </summary>
        private static DataTable informacije_baza = BazenObjekata.NewDataTable();
        /// <summary>
        /// Marks suggestions as loaded. While it is false, OnKeyPress queues a reload, and the
        /// source setters clear it to force the next load.
        /// </summary>
        private bool inicijaliziraoAC;
        private bool autoFill;
        private elvivexTBSourceType acType;
        private ContextMenuStrip cms = new ContextMenuStrip();
        /// <summary>
        /// Receives the rows of customSQL when SourceType is CustomSQL; it is cleared before each
        /// load.
        /// </summary>
        private DataTable customData = BazenObjekata.NewDataTable();
        private string customSQL = string.Empty;
        /// <summary>
        /// Suggestion array for the Array and CustomSQL modes; it is read and replaced only inside
        /// sync.
        /// </summary>
        private string[] customSource = new string[] { };
        /// <summary>
        /// Guards customSource and the repopulation of the suggestion list, which run on both the
        /// UI thread and thread-pool threads.
        /// </summary>
        private object sync = new object();
        /// <summary>
        /// Id from the previous tooltip lookup, so that text changes still resolving to the same
        /// record skip NadjiOpis.
        /// </summary>
        private object lastFoundId;
        /// <summary>
        /// Description shown as the tooltip on mouse enter. It is written by the thread-pool lookup
        /// and read on the UI thread.
        /// </summary>
        private string pronadjeni_opis = string.Empty;
        /// <summary>
        /// Copy of Text taken in OnTextChanged, so VrijednostKontrole can read the text from worker
        /// threads without touching the control.
        /// </summary>
        private string value = string.Empty;
        private bool loadDataOnCreate = true;
        private bool requiredObject;
        private Form parentForm;
        private ToolTip tt_info = new ToolTip();
        /// <summary>
        /// Debounces tooltip lookups: every text change restarts it, and only a full interval
        /// without typing (1000 ms, set in EndInit) lets the tick run the lookup.
        /// </summary>
        private System.Windows.Forms.Timer tt_info_timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// These three events are never raised by this class. SetBinding copies each of their
        /// handlers onto the SerializeDatabaseObject instances it builds.
        /// </summary>
        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation WriteTransformation;

        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation ReadTransformation;

        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.ObjectValidation ValidateObject;

        public elvivexAutoCompleteTextBox()
            : base()
        {
        }

        /// <summary>
        /// When true and a table is set, EndInit hooks the parent form's Shown event to refresh
        /// that table.
        /// </summary>
        [DefaultValue(true), Category("ELVIVEX")]
        public bool LoadDataOnCreate
        {
            get { return loadDataOnCreate; }
            set { loadDataOnCreate = value; }
        }


        /// <summary>
        /// A non-empty value makes SetBinding register a read object under this name.
        /// </summary>
        private string sqlReadObject = string.Empty;
        [DefaultValue(""), Category("ELVIVEX")]
        public string SQLReadObject
        {
            get { return sqlReadObject; }
            set { sqlReadObject = value; }
        }

        /// <summary>
        /// A non-empty value makes SetBinding register a write object, with validation and
        /// transformation handlers.
        /// </summary>
        private string sqlWriteObject = string.Empty;
        [DefaultValue(""), Category("ELVIVEX")]
        public string SQLWriteObject
        {
            get { return sqlWriteObject; }
            set { sqlWriteObject = value; }
        }

        string sqlCustomTable = string.Empty;
        [DefaultValue(""), Category("ELVIVEX")]
        public string SQLCustomTable
        {
            get { return sqlCustomTable; }
            set { sqlCustomTable = value; }
        }


        /// <summary>
        /// Database type passed to both the read and the write objects in SetBinding.
        /// </summary>
        NpgsqlDbType sqlType = NpgsqlDbType.Text;
        [Category("ELVIVEX"), DefaultValue(NpgsqlDbType.Text)]
        public NpgsqlDbType SQLDbWriteType
        {
            get { return sqlType; }
            set { sqlType = value; }
        }

        /// <summary>
        /// Obrada UP i DOWN arrow za naviganje izmedu kontroli
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public override bool PreProcessMessage(ref Message msg)
        {
            // Only key-down messages are examined; every other message goes straight to the base
            // handling.
            if (msg.Msg == WM_KEYDOWN)
            {
                switch ((int)msg.WParam)
                {
                    case 38:// UP arrow
                        // Text equals SelectedText when the whole text is selected or the box is
                        // empty. Only then does Up or Down move focus and consume the key by
                        // returning true; otherwise the arrow moves the caret as usual.
                        if (this.Text == this.SelectedText)
                        {
                            BazenObjekata.FocusNext(this, false, false);
                            return true;
                        }
                        break;
                    case 40:// DOWN arrow
                        if (this.Text == this.SelectedText)
                        {
                            BazenObjekata.FocusNext(this, false, true);
                            return true;
                        }
                        break;
                }
            }
            return base.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Queues RefreshData with fetching allowed, but only while no load has been marked yet.
        /// </summary>
        public void RefreshDataIfRequired()
        {
            if (inicijaliziraoAC) return;
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate
            {
                RefreshData(true);
            });
        }

        /// <summary>
        /// Reloads data in AutoCompleteTextBox with current DataSet information.
        /// </summary>
        public void RefreshData(bool dohvatiAkoNema)
        {
            try
            {
                // Set before any work so that key presses during the load don't queue more
                // reloads. The early returns below leave it true, and the Default path later
                // resets it to whether the table really exists.
                inicijaliziraoAC = true;
                // An empty bazaTablica ends the load for every source type, including Array and
                // CustomSQL.
                if (tablica.Length == 0)
                {
                    return;
                }
                if (acType == elvivexTBSourceType.CustomSQL)
                {
                    lock (sync)
                    {
                        // Cleared first so the query's rows replace earlier results instead of
                        // adding to them.
                        customData.Rows.Clear();
                        SQL.LoadDataFromQuery(customSQL, customData);
                        // Builds the suggestion array from the bazaKolona column of the query
                        // result.
                        customSource = BazenObjekata.PopraviTablicu(customData, bazaKolona);
                        AlarmHandler.PopuniAutoCompleteTextBox(this, customSource);
                    }
                    return;
                }
                if (acType == elvivexTBSourceType.Array)
                {
                    lock (sync)
                    {
                        AlarmHandler.PopuniAutoCompleteTextBox(this, customSource);
                    }
                    return;
                }
                // Default mode: the table is fetched from the database only when SQL.podaciDS
                // lacks it and the caller allows fetching.
                if (!SQL.podaciDS.Tables.Contains(tablica))
                {
                    if (dohvatiAkoNema)
                    {
                        DohvatiPodatkeJerTablicaNijeUMemoriji();
                    }
                }

                // Passes the key "tablica;naziv", or with a condition "tablica;naziv;uvjet;flag",
                // the same format DohvatiPodatkeJerTablicaNijeUMemoriji registers. For example,
                // table "artikli" and column "naziv" with no condition give "artikli;naziv".
                if (postojiUvjet)
                {
                    lock (sync)
                    {
                        AlarmHandler.PopuniAutoCompleteTextBoxKP(this, tablica + ";" + naziv + ";" + uvjet + ";" + BazenObjekata.PretvoriBooleanUString(uvjetBool));
                    }
                }
                else
                {
                    lock (sync)
                    {
                        AlarmHandler.PopuniAutoCompleteTextBoxKP(this, tablica + ";" + naziv);
                    }
                }

                // If the table is still missing, for example because dohvatiAkoNema was false, the
                // flag returns to false so the next key press retries.
                inicijaliziraoAC = SQL.podaciDS.Tables.Contains(tablica);
                if (inicijaliziraoAC)
                {
                    if (dohvatiAkoNema)
                    {
                        // With exactly one row and no condition, an empty box is prefilled with
                        // that row's bazaKolona value. Every call shown here runs from a
                        // thread-pool work item, so the write goes through BeginInvoke onto the UI
                        // thread.
                        if (SQL.podaciDS.Tables[tablica].Rows.Count == 1 && !postojiUvjet)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                if (this.Text.Length == 0)
                                {
                                    this.Text = SQL.podaciDS.Tables[tablica].Rows[0][naziv].ToString();
                                }
                            }));
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Exceptions are logged and swallowed, and the flag keeps whatever value it held
                // at that point.
                SQL.LogExceptions(excp);
            }
        }

        /// <summary>
        /// Dohvaca podatke tablice koja nije u memoriji i prosljedjuje popunjavanje autocomplete polja
        /// </summary>
        private void DohvatiPodatkeJerTablicaNijeUMemoriji()
        {
            // Without customSQL the whole table is read by schema and name; otherwise the
            // customSQL result is stored under the name tablica.
            if (string.IsNullOrEmpty(customSQL))
                SQL.DohvatiTablu(shema, tablica, SQL.mintajm, null);
            else
                SQL.ProcitajPodatkeSQL(customSQL, tablica, null, false);
            string[] polja = new string[] { };
            if (postojiUvjet)
            {
                // The conditional variant passes uvjet and uvjetBool, matching the conditional key
                // used below.
                polja = BazenObjekata.PopraviTablicuUzUvjet(tablica, naziv, uvjet, uvjetBool);
            }
            else
            {
                polja = BazenObjekata.PopraviTablicu(tablica, naziv);
            }
            // Registers the fetched values under the same key format the matching branch of
            // RefreshData passes on.
            Autocomplete.DodajKolekcijuPolja(postojiUvjet ? tablica + ";" + naziv + ";" + uvjet + ";" + BazenObjekata.PretvoriBooleanUString(uvjetBool) : tablica + ";" + naziv, polja);
        }

        /// <summary>
        /// Id of found record with information provided from AutoCompleteTextBox's keys
        /// </summary>
        /// <returns>if not found, returns DBNull</returns>
        public object VrijednostKontrole()
        {
            // Passes the table, display column, cached text and id column to SQL.IdPoljeTablice. A
            // null or empty answer becomes DBNull.Value, so the result is never null.
            string dbid = SQL.IdPoljeTablice(tablica, naziv, this.value, id);
            if (string.IsNullOrEmpty(dbid)) return System.DBNull.Value;
            return dbid;
        }

        public void Fokusiraj()
        {
            // Focus and SelectAll must run on the control's own thread, so calls from worker
            // threads go through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        this.Focus();
                        this.SelectAll();
                    }
                    ));
            }
            else
            {
                this.Focus();
                this.SelectAll();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.value = this.Text;
            // Runs only when the program setting autocompleteInfo is on. Stop followed by Start
            // restarts the interval, so the lookup waits for a pause in typing.
            if (SQL.postavkePrograma.autocompleteInfo)
            {
                tt_info_timer.Stop(); tt_info_timer.Start();
            }
            // Runs on every text change, including assignments from PostaviVrijednost, so the
            // parent form is notified of those too.
            SetChanged();
        }

        private void SetChanged()
        {
            // The form is looked up once and cached. FindForm is called on the UI thread through
            // Invoke when this runs elsewhere.
            if (parentForm == null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        parentForm = this.FindForm();
                    }));
                }
                else
                {
                    parentForm = this.FindForm();
                }
            }
            // Forms that don't implement IDetectChange get no notification.
            if (parentForm is IDetectChange)
            {
                IDetectChange form = parentForm as IDetectChange;
                form.DataChanged();
            }
        }

        private void tt_info_timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that each pause in typing produces a single tick.
            tt_info_timer.Stop();
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate
            {
                // Runs on the thread pool. foundId is never null because VrijednostKontrole turns
                // empty results into DBNull.
                object foundId = VrijednostKontrole();
                // Skips repeated lookups: typing "abc" and then "abcd", both resolving to id "7",
                // calls NadjiOpis only for the first.
                if (foundId.Equals(lastFoundId)) return;
                lastFoundId = foundId;
                pronadjeni_opis = NadjiOpis(foundId);
            });
        }

        /// <summary>
        /// Loads the record and fills the bazaOpis template, replacing "{column}" for each column
        /// listed in koloneOpisa. With bazaOpis "{sifra} - {naziv}", koloneOpisa "sifra;naziv" and
        /// a row with sifra 12 and naziv Vijak, the result is "12 - Vijak".
        /// </summary>
        private string NadjiOpis(object foundId)
        {
            DataRow row = null;

            if (foundId != null)
            {
                row = SQL.LoadDataFromAppropriateSource(foundId, bazaId, bazaShema, bazaTablica, bazaInfoTablica, bazaInfoProcedura);
            }
            if (row != null)
            {
                string[] kolone = koloneOpisa.Split(';');
                StringBuilder sb = new StringBuilder(bazaOpis);
                for (int i = 0; i < kolone.Length; i++)
                {
                    string column = kolone[i];
                    // Skips empty entries, such as the one left by a trailing ';'. Columns missing
                    // from the row leave their placeholder as it is.
                    if (column.Length == 0) continue;
                    if (row.Table.Columns.Contains(column))
                    {
                        sb.Replace("{" + column + "}", row[column].ToString());
                    }
                }
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Shows the cached description on enter and clears it on leave. Nothing happens when
            // no description has been found yet.
            if (SQL.postavkePrograma.autocompleteInfo && pronadjeni_opis.Length>0)
            {
                    tt_info.SetToolTip(this, pronadjeni_opis);
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (SQL.postavkePrograma.autocompleteInfo && pronadjeni_opis.Length > 0)
            {
                    tt_info.SetToolTip(this, string.Empty);
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Key looked up in autocomplete_funkcije during EndInit; a matching row overwrites the
        /// other baza* properties.
        /// </summary>
        [DefaultValue("")]
        public string bazaTipPodatka
        {
            get { return osnovni_tip_podatka; }
            set { osnovni_tip_podatka = value; }
        }

        [DefaultValue("")]
        public string bazaShema
        {
            get { return shema; }
            set { shema = value; }
        }

        /// <summary>
        /// DB table name
        /// </summary>
        [DefaultValue("")]
        public string bazaTablica
        {
            get { return tablica; }
            set { tablica = value; }
        }

        [DefaultValue("")]
        public string bazaInfoTablica
        {
            get { return info_tablica; }
            set { info_tablica = value; }
        }

        [DefaultValue("")]
        public string bazaInfoProcedura
        {
            get { return info_procedura; }
            set { info_procedura = value; }
        }

        /// <summary>
        /// This property is to be editet by user with designer
        /// </summary>
        [DefaultValue("")]
        public string bazaKolona
        {
            get { return naziv; }
            set { naziv = value; }
        }

        /// <summary>
        /// This property is to be edited by user with designer
        /// </summary>
        [DefaultValue("")]
        public string bazaId
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// This property is to be edited by user with designer
        /// </summary>
        [DefaultValue("")]
        public string bazaOpis
        {
            get { return opis; }
            set { opis = value; }
        }

        /// <summary>
        /// Poseban uvjet upita prilikom dohvata tablice koja se usmjerava triggerima u jednu centralnu
        /// </summary>
        [DefaultValue("")]
        public string bazaUvjet
        {
            get { return uvjet; }
            set
            {
                // A null or empty condition clears postojiUvjet, so the unconditional key, loader
                // and menu filler are used.
                if (string.IsNullOrEmpty(value))
                {
                    postojiUvjet = false;
                }
                else
                {
                    postojiUvjet = true;
                }
                uvjet = value;
            }
        }

        /// <summary>
        /// tip podatka uvjeta (tesktualni ili broj)
        /// </summary>
        [DefaultValue(false)]
        public bool bazaUvjetBool
        {
            get { return uvjetBool; }
            set { uvjetBool = value; }
        }

        /// <summary>
        /// Fill current field on form load
        /// </summary>
        [DefaultValue(false)]
        public bool AutoFillOnLoad
        {
            get { return autoFill; }
            set { autoFill = value; }
        }

        /// <summary>
        /// Fill current field with one which has found id
        /// </summary>
        /// <param name="noviId">id of field which should be used to fill text property</param>
        public void PostaviVrijednost(string noviId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    Text = SQL.PoljeTablice(noviId, shema, tablica, naziv);
                }));
            }
            else
            {
                Text = SQL.PoljeTablice(noviId, shema, tablica, naziv);
            }
        }

        /// <summary>
        /// Turn to current AutoCompleteTextBox instance /this/ and retrieve autocomplete CustomSource 
        /// </summary>
        private void cms_Opening(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel to true keeps the menu closed; an unconfigured box never shows one.
            try
            {
                if (tablica.Length == 0)
                {
                    e.Cancel = true;
                    return;
                }
                // Array and CustomSQL menus are built from customSource under sync; the
                // table-based fillers below are not used for them.
                if (acType == elvivexTBSourceType.Array || acType == elvivexTBSourceType.CustomSQL)
                {
                    lock (sync)
                    {
                        e.Cancel = BazenObjekata.PopuniCMSTablica(cms, this, customSource);
                    }
                    return;
                }
                if (postojiUvjet)
                {
                    e.Cancel = BazenObjekata.PopuniCMSUvjet(cms, this, shema, tablica, naziv, uvjet, uvjetBool);
                }
                else
                {
                    e.Cancel = BazenObjekata.PopuniCMS(cms, this, shema, tablica, naziv);
                }

                // If the menu would open while the suggestion list is empty, a reload is queued
                // instead. Because of the else, menu items get no tooltip handlers on that
                // opening.
                if (!e.Cancel && AutoCompleteCustomSource.Count == 0)
                {
                    ThreadPoolELVIVEX.QueueUserWorkItem(delegate
                    {
                        SQL.ReportError("fixing autocomplete bug, podaci postoje, a nisu ucitani - cms" + this.Text);
                        RefreshData(true);
                    });
                }
                
                else if (cms.Items.Count > 0)
                {
                    for (int i = 0; i < cms.Items.Count; i++)
                    {
                        PostaviEventeTSI(cms.Items[i]);
                    }
                }
            }
            catch (Exception excp)
            {
                SQL.LogExceptions(excp);
            }
        }

        /// <summary>
        /// Gives a menu item a MouseEnter handler that fetches its description once. trazio is
        /// captured separately for each item, so later hovers reuse ToolTipText. Items whose text
        /// resolves to no id get no handler.
        /// </summary>
        private void PostaviEventeTSI(ToolStripItem tsi)
        {
            if (!SQL.postavkePrograma.autocompleteInfo) return;
            //prepare data for retrieval
            string found_id = SQL.IdPoljeTablice(tablica, naziv, tsi.Text, id);
            if (string.IsNullOrEmpty(found_id)) return;
            bool trazio = false;
            tsi.MouseEnter += delegate(object o, EventArgs mea)
            {
                //retrieve the data
                if (!trazio)
                {
                    ThreadPoolELVIVEX.QueueUserWorkItem(delegate
                    {
                        //let's save work for later
                        tsi.Tag = NadjiOpis(found_id);

                        //show work for retrieval
                        tsi.ToolTipText = tsi.Tag as string;
                    });
                }
                trazio = true;
            };
        }

        /// <summary>
        /// Clears the flag at once on the caller's thread. On the thread pool it then empties the
        /// suggestions and, if init is true, reloads without fetching, so only tables already in
        /// memory are used.
        /// </summary>
        public void ResetAutocomplete(bool init)
        {
            inicijaliziraoAC = false;
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate
            {
                try
                {
                    lock (sync)
                    {
                        AlarmHandler.PopuniAutoCompleteTextBox(this, new string[] { });
                    }
                    if (init) RefreshData(false);
                }
                catch (Exception excp)
                {
                    SQL.LogExceptions(excp);
                }
            });
        }

        /// <summary>
        /// Switches the source table on the thread pool. All five properties are replaced inside
        /// sync together with emptying the list, and the reload then fetches only if init is true.
        /// </summary>
        public void PostaviNoveOsnovneParametre(string newId, string newKolona, string newOpis, string newShema, string newTablica, bool init)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate
            {
                try
                {
                    inicijaliziraoAC = false;
                    lock (sync)
                    {
                        bazaId = newId;
                        bazaKolona = newKolona;
                        bazaOpis = newOpis;
                        bazaShema = newShema;
                        bazaTablica = newTablica;
                        inicijaliziraoAC = false;
                        AlarmHandler.PopuniAutoCompleteTextBox(this, new string[] { });
                    }
                    RefreshData(init);
                }
                catch (Exception excp)
                {
                    SQL.LogExceptions(excp);
                }
            });
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // Until suggestions are loaded, each key press queues a reload and returns before
                // base.OnKeyPress runs, so KeyPress subscribers don't see that key.
                if (!inicijaliziraoAC)
                {
                    ThreadPoolELVIVEX.QueueUserWorkItem(delegate {
                        SQL.ReportError("fixing autocomplete bug, podaci postoje, a nisu ucitani - key press " + this.Text);
                        RefreshData(true);
                    });
                    return;
                }

                // Single-line boxes use the SuggestAppend mode set in EndInit. The manual
                // completion below handles only Multiline boxes.
                if (!this.Multiline)
                {
                    return;
                }

                string ss = string.Empty;
                if (e.KeyChar == 8)// backspace
                {
                    return;
                }

                // ss is the text before the caret plus the typed key, with Enter added as
                // Environment.NewLine. For example, Text "Zag" with the caret at 3 and key 'r'
                // gives "Zagr"; an entry "Zagreb" then turns Text into "Zagreb" with "eb"
                // selected. A caret at 0 uses the whole text as the prefix.
                if (SelectionStart > 0)
                {
                    ss = this.Text.Substring(0, SelectionStart);
                }
                else
                {
                    ss = this.Text;
                }
                if (e.KeyChar == '\r' || e.KeyChar == '\n')
                {
                    ss += Environment.NewLine;
                }
                else
                {
                    ss += e.KeyChar;
                }

                // Held on sync so that the list can't be repopulated while it is scanned.
                using (TimedLock.Lock(sync))
                {
                    for (int i = 0; i < AutoCompleteCustomSource.Count; i++)
                    {
                        // The first case-insensitive match in list order wins.
                        if (AutoCompleteCustomSource[i].StartsWith(ss, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The typed prefix keeps the user's casing; only the remainder comes
                            // from the entry.
                            this.Text = ss + AutoCompleteCustomSource[i].Substring(ss.Length);
                            Select(ss.Length, Text.Length);
                            SelectionStart = ss.Length;
                            // Handled stops the typed character from being inserted a second time
                            // after the completion.
                            e.Handled = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                SQL.LogExceptions(excp);
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Switches to Array mode and stores the array. The reload is only queued here and runs on
        /// the thread pool, where RefreshData takes sync again.
        /// </summary>
        public void SetCustomSource(string[] polje)
        {
            using (TimedLock.Lock(sync))
            {
                acType = elvivexTBSourceType.Array;
                customSource = polje;
                inicijaliziraoAC = false;
                ThreadPoolELVIVEX.QueueUserWorkItem(delegate
                {
                    RefreshData(false);
                });
            }
        }

        [DefaultValue("")]
        public string CustomSQL
        {
            get { return customSQL; }
            // Changing the query clears the loaded flag, so the next key press reloads.
            set { customSQL = value; inicijaliziraoAC = false; }
        }

        [DefaultValue(elvivexTBSourceType.Default), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public elvivexTBSourceType SourceType
        {
            get { return acType; }
            set
            {
                acType = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (podaci_changed != null)
            {
                // Unregisters from the table named by the current bazaTablica.
                MemoryTableObjects.UnregisterTableEvent(tablica, podaci_changed);
            }
            base.Dispose(disposing);
        }

        public object SerializeObject(NpgsqlCommand com)
        {
            return null;
        }

        public object GetValue()
        {
            return VrijednostKontrole();
        }

        /// <summary>
        /// The property name is ignored; both overloads return the resolved record id or DBNull.
        /// </summary>
        public object GetValue(string property)
        {
            return VrijednostKontrole();
        }

        public void SetValue(object val)
        {
            // A null value is passed on to PostaviVrijednost as a null id.
            if (val == null)
            {
                PostaviVrijednost(null);
                return;
            }
            PostaviVrijednost(val.ToString());
        }

        public bool Required() { return requiredObject; }

        /// <summary>
        /// Builds one SerializeDatabaseObject for each non-empty name and copies this control's
        /// event handlers onto it one at a time, so they run on those objects.
        /// </summary>
        public void SetBinding(SerializeDatabaseIO io)
        {
            if (!String.IsNullOrEmpty(sqlReadObject))
            {
                SerializeDatabaseObject read = new SerializeDatabaseObject(sqlReadObject, sqlType, this);
                if (ReadTransformation != null) { Delegate[] ds = ReadTransformation.GetInvocationList(); for (int i = 0; i < ds.Length; i++) read.Transformation += ds[i] as SerializeDatabaseObject.CustomTransformation; }
                io.dbReadObjects.Add(read);
            }

            if (!String.IsNullOrEmpty(sqlWriteObject))
            {
                SerializeDatabaseObject file = new SerializeDatabaseObject(sqlWriteObject, sqlType, this);
                if (ValidateObject != null) { Delegate[] vos = ValidateObject.GetInvocationList(); for (int i = 0; i < vos.Length; i++) file.Validation += vos[i] as SerializeDatabaseObject.ObjectValidation; }
                if (WriteTransformation != null) { Delegate[] wts = WriteTransformation.GetInvocationList(); for (int i = 0; i < wts.Length; i++) file.Transformation += wts[i] as SerializeDatabaseObject.CustomTransformation; }
                io.dbWriteObjects.Add(file);
            }
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// All setup here runs only at run time, after the designer has applied every property; in
        /// the designer it returns at once.
        /// </summary>
        public void EndInit()
        {
            if (SQL.IsDesignTime) return;

            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;

            this.cms.Opening += new CancelEventHandler(this.cms_Opening);
            this.cms.ShowImageMargin = false;
            this.ContextMenuStrip = this.cms;
            this.tt_info_timer.Interval = 1000;
            this.tt_info_timer.Tick += new EventHandler(this.tt_info_timer_Tick);

            // A non-empty bazaTipPodatka lets a configuration row override the properties set in
            // the designer.
            if (!String.IsNullOrEmpty(osnovni_tip_podatka))
            {
                // Loaded only once for all instances. Rows.Find then matches bazaTipPodatka
                // against the table's primary key.
                if (informacije_baza.Rows.Count == 0)
                {
                    lock (informacije_baza)
                    {
                        SQL.ProcitajPodatkeSQL("SELECT * FROM postavke.autocomplete_funkcije", "autocomplete_funkcije", null, false);
                        informacije_baza = SQL.podaciDS.Tables["autocomplete_funkcije"];
                    }
                }
                DataRow row = informacije_baza.Rows.Find(osnovni_tip_podatka);
                if (row != null)
                {
                    this.bazaShema = row["shema"].ToString();
                    this.bazaTablica = row["tablica"].ToString();
                    this.bazaInfoTablica = row["info_tablica"].ToString();
                    this.bazaInfoProcedura = row["info_procedura"].ToString();
                    this.bazaId = row["id_tablice"].ToString();
                    this.bazaKolona = row["kolona_tablice"].ToString();
                    this.bazaOpis = row["opis_tablice"].ToString();
                    // Set through the property so that postojiUvjet follows the row; a DBNull
                    // becomes an empty string and means no condition.
                    this.bazaUvjet = row["uvjet_tablice"].ToString();
                    // Reset to false first, then taken from info_uvjeta only when that column
                    // isn't DBNull.
                    bazaUvjetBool = false;
                    koloneOpisa = row["kolone_opisa"].ToString();
                    if (row["info_uvjeta"] != System.DBNull.Value)
                    {
                        bazaUvjetBool = (bool)row["info_uvjeta"];
                    }
                }
            }

            if (this.loadDataOnCreate && !string.IsNullOrEmpty(this.tablica))
            {
                // The form lookup runs through ProvjeraInvoke. If the control isn't on a form yet,
                // no Shown hook is added.
                BazenObjekata.ProvjeraInvoke(this, delegate
                {
                    parentForm = FindForm();
                });
                if (parentForm != null)
                {
                    // Refreshes the in-memory table once the form is shown, rather than during
                    // construction.
                    this.parentForm.Shown += new EventHandler(delegate {
                        MemoryTableObjects.RefreshTable(tablica, RefreshTableType.Whenever);
                    });
                }
            }

            if (!String.IsNullOrEmpty(this.tablica))
            {
                // Any change to the table queues a reload without fetching, using data already in
                // memory.
                this.podaci_changed = new Alarm.AlarmTableChangedEventHandler(delegate
                {
                    ThreadPoolELVIVEX.QueueUserWorkItem(delegate { RefreshData(false); });
                });
                MemoryTableObjects.RegisterTableEvent(tablica, this.podaci_changed);
            }
        }
    }
}
