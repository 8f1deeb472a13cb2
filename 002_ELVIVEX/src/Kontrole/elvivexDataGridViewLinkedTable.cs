using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data;
using ELVIVEX.Components;
using NpgsqlTypes;
using Npgsql;
using System.ComponentModel;

using ELVIVEX.Prijevodi;


namespace ELVIVEX.Kontrole
{
    /// <summary>
    /// Klasa koja omogućava za rad sa vezivanjem reda sa više redova iz druge tablice
    /// </summary>
    public class elvivexDataGridViewLinkedTable : DataGridView, ISerializeObject, INGSDataBinding, ISupportInitialize
    {
        private IContainer components = null;

        /// <summary>
        /// Da li je kontrola obavezna za unos
        /// </summary>
        private bool objectRequired = false;
        /// <summary>
        /// Naziv ID kolone osnovne tablice
        /// </summary>
        public string TablicaOsnovnaKolonaID
        {
            get { return tablicaOsnovnaKolonaID; }
            set { tablicaOsnovnaKolonaID = value; }
        }
        private string tablicaOsnovnaKolonaID;
        /// <summary>
        /// SQL upit za Lokalnu stutkuru tabeli: ID Kolona Veza tabele
        /// </summary>
        public string TablicaVeznaKolonaID
        {
            get { return tablicaVeznaKolonaID; }
            set { tablicaVeznaKolonaID = value; }
        }
        private string tablicaVeznaKolonaID;
        /// <summary>
        /// SQL upit za Lokalnu stutkuru tabeli: Naziv Kolona Veza tabele
        /// </summary>
        public string TablicaVeznaKolonaNaziv
        {
            get { return tablicaVeznaKolonaNaziv; }
            set { tablicaVeznaKolonaNaziv = value; }
        }
        private string tablicaVeznaKolonaNaziv;
        /// <summary>
        /// Naizv tablice vezne koju će kontrola koristiti u obradu podataka
        /// </summary>
        public string TablicaVezna
        {
            get { return tablicaVezna; }
            set { tablicaVezna = value; }
        }
        private string tablicaVezna;
        /// <summary>
        /// Naizv tablice osnovne za koju se radi vezivanje i koju će kontrola koristiti u obradu podataka
        /// </summary>
        public string TablicaOsnovna
        {
            get { return tablicaOsnovna; }
            set { tablicaOsnovna = value; }
        }
        private string tablicaOsnovna;
        /// <summary>
        /// Naizv tablice vezne (particije) koju će kontrola koristiti u obradu podataka
        /// </summary>
        public string TablicaPripadnosti
        {
            get { return tablicaPripadnosti; }
            set { tablicaPripadnosti = value; }
        }
        private string tablicaPripadnosti;
        /// <summary>
        /// SQL upit za čitanje Pripadnost podatka
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLReadObject
        {
            get { return sqlReadObject; }
            set { sqlReadObject = value; }
        }
        private string sqlReadObject = "";

        /// <summary>
        /// SQL upit za pisanje da li je objekat promjenjen
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLWriteObjectChanged
        {
            get { return sqlWriteObjectChanged; }
            set { sqlWriteObjectChanged = value; }
        }
        private string sqlWriteObjectChanged = "";
        /// <summary>
        /// SQL upit za pisanje dužine pripadnost podataka
        /// </summary>
        [DefaultValue("")]
        [Category("ELVIVEX")]
        public string SQLWriteObjectLength
        {
            get { return sqlWriteObjectLength; }
            set { sqlWriteObjectLength = value; }
        }
        private string sqlWriteObjectLength = "";

        /// <summary>
        /// SQl upit za pisanje pripada grupama
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLWriteObjectData
        {
            get { return sqlWriteObjectData; }
            set { sqlWriteObjectData = value; }
        }
        private string sqlWriteObjectData = "";

        /// <summary>
        /// Da li je izvršena promjena podatka
        /// </summary>
        private bool izmjena = false;
        /// <summary>
        /// Tip podataka koji treba vratiti prema upitu 
        /// Integer[] niz polja
        /// </summary>
        private NpgsqlDbType sqlType = NpgsqlDbType.Integer;

       /// <summary>
        /// Glavna DataTabela sa svim podacima o pripadnosnim objektima
        /// </summary>
        private DataTable pripadnost = BazenObjekata.NewDataTable();
        /// <summary>
        /// Forma roditelj kontrole koja se obavještava o promjeni podataka
        /// </summary>
        private Form parentForm = null;

        #region Postavke kontrole

        private bool loadDataOnCreate = true;

        /// <summary>
        /// Da li će se podaci automatski učitati
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue(true)]
        public bool LoadDataOnCreate
        {
            get { return loadDataOnCreate; }
            set { loadDataOnCreate = value; }
        }

        private bool createGroupItems = true;

        /// <summary>
        /// Da li će se definisati STANDARDNE kolone grid-a 
        /// </summary>
        [DefaultValue(true)]
        [Category("ELVIVEX")]
        public bool CreateGroupItems
        {
            get { return createGroupItems; }
            set { createGroupItems = value; }
        }

        private string idPripadnost = "id_grupa";
        /// <summary>
        /// Naziv ID-a partikule kontrole
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue("id_grupa")]
        public string IdPripadnost
        {
            get { return idPripadnost; }
            set { idPripadnost = value; }
        }
        private string nazivPripadnost = "naziv_grupe";
        /// <summary>
        /// Naizv kolone parikule koja se prikazuje na grid-u
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue("naziv_grupe")]
        public string NazivPripadnost
        {
            get { return nazivPripadnost; }
            set { nazivPripadnost = value; }
        }

        /// <summary>
        /// Textbox sa selektovanim redom u grupi
        /// </summary>
        [Category("ELVIVEX")]
        public elvivexAutoCompleteTextBox GroupTextBox
        {
            get { return groupTextBox; }
            set { groupTextBox = value; }
        }
        private elvivexAutoCompleteTextBox groupTextBox = null;

        /// <summary>
        /// Kontrola za ubacivanje u grupu
        /// </summary>
        [Category("ELVIVEX")]
        public Control AddToGroup
        {
            get { return addControl; }
            set { addControl = value; }
        }
        private Control addControl = null;

        /// <summary>
        /// Kontrola za uklanjanje iz grupe
        /// </summary>
        [Category("ELVIVEX")]
        public Control RemoveFromGroup
        {
            get { return removeControl; }
            set { removeControl = value; }
        }
        private Control removeControl = null;

        #endregion Postavke kontrole

        /// <summary>
        /// Konstruktor kontrole
        /// </summary>
        public elvivexDataGridViewLinkedTable()
        {
            InitializeComponent();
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
            components = new Container();
        }

        #region Izmjena podataka

        /// <summary>
        /// Učitava pripadnost grupama za objekat
        /// </summary>
        public void UcitajPodatke(object id)
        {
            DataRow[] podaci = null;
            // Memberships come from the in-memory data set, the local cache or the database,
            // depending on the program setting.
            if (SQL.postavkePrograma.tableConnections == DataLocation.Memory)
            {
                // The id is joined into the filter as text, so it must be formatted as the key
                // column expects.
                podaci = SQL.podaciDS.Tables[tablicaPripadnosti].Select(tablicaOsnovnaKolonaID + "=" + id);
            }
            else if (SQL.postavkePrograma.tableConnections == DataLocation.Cache)
            {
                DataTable tbl = BazenObjekata.NewDataTable();
                SQLiteCache.LoadDataFromCache("SELECT * FROM " + tablicaPripadnosti + " WHERE " + tablicaOsnovnaKolonaID + "=" + id, tbl);
                podaci = tbl.Select();
            }
            else
            {
                string shemaPripadnost = "public";
                // The schema defaults to public and is taken from the first metadata row found,
                // checking the membership table, then the link table, then the base table.
                DataRow red = SQL.noviUpdate.Rows.Find(tablicaPripadnosti);
                if (red != null)
                {
                    shemaPripadnost = red["schema"].ToString();
                }
                if (red == null)
                {
                    // Vezna tabela ne imenjena shema onda nadji i postavi pripadnost
                    red = SQL.zadnjiUpdate.Rows.Find(tablicaVezna);
                    if (red != null)
                    {
                        shemaPripadnost = red["schema"].ToString();
                    }
                    else
                    {
                        red = SQL.zadnjiUpdate.Rows.Find(tablicaOsnovna);
                        if (red != null)
                        {
                            shemaPripadnost = red["schema"].ToString();
                        }
                    }
                }

                DataTable tbl = BazenObjekata.NewDataTable();
                // In the database case, rows come from a function named dohvati_ followed by the
                // membership table name, in the chosen schema.
                SQL.LoadDataFromQuery("SELECT * FROM " + shemaPripadnost + ".dohvati_" + tablicaPripadnosti + "() WHERE " + tablicaOsnovnaKolonaID + "=" + id, tbl);
                podaci = tbl.Select();
            }

            // The table is bound to the grid, so it is filled on the control's thread.
            BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate()
            {
                try
                {
                    // Old rows are cleared first, so the grid shows only the memberships of this
                    // id.
                    pripadnost.Rows.Clear();
                    for (int i = 0; i < podaci.Length; i++)
                    {
                        // Names are always looked up in the in-memory link table, whatever the
                        // source of the membership rows.
                        DataRow red = SQL.podaciDS.Tables[tablicaVezna].Rows.Find(podaci[i][tablicaVeznaKolonaID]);
                        DataRow noviRed = pripadnost.NewRow();
                        noviRed[0] = podaci[i][tablicaVeznaKolonaID];
                        // A row is added only when its group exists in the link table, so the grid
                        // never shows a group without a name.
                        if (red != null)
                        {
                            noviRed[1] = red[tablicaVeznaKolonaNaziv];
                            pripadnost.Rows.Add(noviRed);
                        }
                        else
                        {
                            // Ukoliko vezna tabela ne sadzrži jdn vrijednost imamo nekonzistentnost u uniji!
                            podaci[i].Table.Rows.Remove(podaci[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, so a failed load leaves the grid partly
                    // filled.
                    SQL.LogExceptions(ex);
                }
            }));
        }

        /// <summary>
        /// Vezuje DataGridView kontrolu za GroupTextBox kontrolu
        /// </summary>
        public void DefinirajPripadnostGrupa()
        {
            // Standard columns are built only when asked for; otherwise the designer's columns are
            // kept and must bind to the same property names.
            if (createGroupItems)
            {
                this.Columns.Clear();
                DataGridViewTextBoxColumn idGrupa = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn nazivGrupe = new DataGridViewTextBoxColumn();

                // Kolona za id
                idGrupa.DataPropertyName = idPripadnost;
                idGrupa.Name = idPripadnost;
                idGrupa.ReadOnly = true;
                // Mono refuses a width below MinimumWidth (5 by default).
                idGrupa.MinimumWidth = 2;
                idGrupa.Width = 2;
                idGrupa.Visible = false;

                // Kolona za naziv
                nazivGrupe.DataPropertyName = nazivPripadnost;
                nazivGrupe.Name = nazivPripadnost;
                nazivGrupe.ReadOnly = true;
                nazivGrupe.Visible = true;
                nazivGrupe.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                nazivGrupe.HeaderText = Resource.opcenitiNazivGrupe;

                this.AllowUserToAddRows = false;
                this.AllowUserToDeleteRows = false;
                this.AllowUserToResizeRows = false;
                this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // Columns are added as name then id, the reverse of the table order, which is fine
                // because they bind by property name.
                this.Columns.AddRange(new DataGridViewColumn[] {nazivGrupe, idGrupa });
                this.MultiSelect = false;
                this.ReadOnly = true;
                this.RowHeadersVisible = false;
                this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }

            this.DataSource = pripadnost;

            // The handlers are wired only when all three helper controls are set, and each call
            // adds them again.
            if (groupTextBox != null && removeControl != null && addControl != null)
            {
                this.SelectionChanged += delegate(object sender, EventArgs e)
                {
                    try
                    {
                        // The remove control is shown only while a row is selected.
                        removeControl.Visible = SelectedRows.Count > 0;
                        if (SelectedRows.Count > 0)
                        {
                            // The selected group's name is copied into the text box.
                            groupTextBox.Text = SelectedRows[0].Cells[nazivPripadnost].Value as string;
                        }
                    }
                    catch (Exception ex)
                    {
                        SQL.LogExceptions(ex);
                    }
                };
                addControl.Click += delegate(object sender, EventArgs e) 
                {
                    try
                    {
                        int temp = 0;

                        // The text box value must parse as an integer group id; otherwise focus
                        // returns to it and nothing is added.
                        string vrijednost = groupTextBox.VrijednostKontrole().ToString();
                        if (!int.TryParse(vrijednost, out temp))
                        {
                            groupTextBox.Fokusiraj();
                            return;
                        }
                        // Postoji li red
                        if (pripadnost.Rows.Find(temp) == null)
                        {
                            DataRow red = pripadnost.NewRow();
                            red[0] = temp;
                            red[1] = groupTextBox.Text;
                            pripadnost.Rows.Add(red);
                            SetChanged();
                        }
                        if (SelectedRows.Count > 0)
                        {
                            // The selection is cleared after adding, which also hides the remove
                            // control on the next change of selection.
                            SelectedRows[0].Selected = false;
                        }
                    }
                    catch (Exception ex) 
                    {
                        SQL.LogExceptions(ex);
                    }
                };

                removeControl.Click += delegate(object sender, EventArgs e) 
                {
                    try
                    {
                        // Only a single selected row is removed, and it is found by its id cell.
                        if (SelectedRows.Count == 1) // ova kontrola (brisanje!) ne moze raditi na vise selektovanih
                        {
                            pripadnost.Rows.Remove(pripadnost.Rows.Find(SelectedRows[0].Cells[idPripadnost].Value));
                            SetChanged();
                        }
                    }
                    catch (Exception ex) 
                    {
                        SQL.LogExceptions(ex);
                    }
                };

            }
        }

        /// <summary>
        /// Postavlja se da je došlo do promjene podataka
        /// </summary>
        private void SetChanged()
        {
            // The parent form is looked up once on the control's thread and kept for later calls.
            if (parentForm == null)
            {
                BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate()
                {
                    parentForm = this.FindForm();
                }));
            }
            // Only a form that implements IDetectChange is told about the change.
            IDetectChange glavnaForma = parentForm as IDetectChange;
            if (glavnaForma != null)
            {
                glavnaForma.DataChanged();
            }
            // This flag makes GetValue return the list and IsChanged report true.
            izmjena = true;
        }

        #endregion Izmjena podataka

        #region Implementacija IDataSource

        /// <summary>
        /// Serijalizacija objekta se poziva iz io.AddParameters komande
        /// (Izvrsava se prilikom cuvanja podataka!);
        /// </summary>
        public object SerializeObject(NpgsqlCommand com)
        {
            // Always returns null; values are supplied through GetValue instead.
            return null;
        }

        /// <summary>
        /// Vraća vrijednost pripadnosti grupama u obliku int niza.
        /// </summary>
        public object GetValue()
        {
            // Returns null when nothing has changed since the last SetValue, so an unchanged list
            // is not written back; an emptied list returns a zero-length array.
            if (izmjena)
            {
                int[] pripadnostGrupama = new int[pripadnost.Rows.Count];

                for (int i = 0; i < pripadnostGrupama.Length; i++)
                {
                    // The cast assumes column 0 holds boxed int values, which EndInit guarantees
                    // by typing the column as int.
                    pripadnostGrupama[i] = (int)pripadnost.Rows[i][0];
                }
                return pripadnostGrupama;
            }
            return null;
        }
        /// <summary>
        /// Vraca čvrstu type kontrole kada se podržava više tipova
        /// </summary>
        public object GetValue(string property)
        {
            // Length and IsChanged are the property names that SetBinding registers for its write
            // objects.
            if (property == "Length")
            {
                return pripadnost.Rows.Count;
            }
            else if (property == "IsChanged")
            {
                return izmjena;
            }
            // Any other property name falls back to the plain id array.
            return GetValue();
        }


        /// <summary>
        /// Postavlja vrijednost čvrste kontrole kada se podržava više tipova
        /// </summary>
        public void SetValue(object val)
        {
            // Both null and DBNull mean the record has no memberships, so the grid is emptied
            // instead of queried.
            if (val != null && val != DBNull.Value)
            {
                UcitajPodatke(val);
            }
            else
            {
                BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate()
                {
                    pripadnost.Rows.Clear();
                }));
            }
            // Reset after loading, so loaded rows never count as a change.
            izmjena = false;
        }


        /// <summary>
        /// Vraća da li je kontrola obavezna za unos. 
        /// </summary>
        public bool Required()
        {
            return objectRequired;
        }

        /// <summary>
        /// Osnovno vezivanje za bazu podataka 
        /// Ove komande se izvršavaju u jednoj transakciji 
        /// od više komandi u zavisnosti od šemera podataka
        /// </summary>
        public void SetBinding(SerializeDatabaseIO io)
        {
            // The read is always registered, even when the query text is empty.
            io.dbReadObjects.Add(new SerializeDatabaseObject(sqlReadObject, sqlType,
                                                             this));
            // Write objects are added only when a data query is set, and then always as the
            // changed flag, the count and the id list, in that order.
            if (!string.IsNullOrEmpty(sqlWriteObjectData))
            {
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjectChanged, NpgsqlDbType.Boolean,
                                                                  this, "IsChanged"));
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjectLength, NpgsqlDbType.Integer,
                                                                  this, "Length"));
                // The id list is passed as an oidvector, filled from the int array that GetValue
                // returns.
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjectData, NpgsqlDbType.Oidvector,
                                                                  this));
            }
        }
        #endregion Implementacija IDataSource
        #region ISupportInitialaze Implementacija
        void ISupportInitialize.BeginInit()
        {
            // Nothing to do
        }
        void ISupportInitialize.EndInit()
        {
            // Columns are defined by hand, so automatic generation is turned off to keep the table
            // from adding a second set.
            this.AutoGenerateColumns = false;
            // Column 0 must be the integer id and column 1 the name, because UcitajPodatke, the
            // add handler and GetValue all index the rows by position.
            pripadnost.Columns.Add(idPripadnost, typeof(int));
            pripadnost.Columns.Add(nazivPripadnost, typeof(string));
            // The id is the primary key, so Rows.Find works by group id and the add handler can
            // skip a group that is already listed.
            pripadnost.PrimaryKey = new DataColumn[] { pripadnost.Columns[idPripadnost] };

            if (!SQL.IsDesignTime)
            {
                // The grid is bound only at run time, so the designer never tries to reach the SQL
                // layer.
                this.DefinirajPripadnostGrupa();
            }
            // Loading is set up only at run time, when loading on create is on and a link table is
            // named.
            if (!SQL.IsDesignTime && loadDataOnCreate && !string.IsNullOrEmpty(tablicaVezna))
            {
                BazenObjekata.ProvjeraInvoke(this, new MethodInvoker(delegate()
                {
                    parentForm = this.FindForm();
                }));
                // FindForm returns null while the control is not yet placed on a form, and then no
                // Shown handler is attached.
                if (parentForm != null)
                {
                    // The link table is refreshed each time the form is shown, so group names used
                    // by UcitajPodatke are current.
                    parentForm.Shown += delegate(object o, EventArgs ea)
                    {
                        MemoryTableObjects.RefreshTable(tablicaVezna, RefreshTableType.Whenever);
                    };
                }
            }
        }
        #endregion ISupportInitialaze Implementacija
    }
}
