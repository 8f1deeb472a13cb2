/*
 * A composite date editor: a masked text box and a date picker share one nullable value, and
 * SetValue is the single path that stores it, updates both child controls and raises DateChanged.
 * Edits in either child come back through its change handler into SetValue and then SetChanged,
 * which tells a parent form implementing IDetectChange that data changed. The rucnaIzmjena and
 * izmjenaTB flags stop those handlers from feeding back into themselves and stop the text box from
 * being rewritten while the user types. A static digit-only date format, picked once from the
 * culture, decides both the mask and how dates are written into the text box. SetBinding registers
 * the control's column names for database reads and writes, and SaveProperty/LoadProperty keep the
 * value between sessions as a tick count.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ELVIVEX.Kontrole
{
    using ELVIVEX.Components;
    using Npgsql;
    using NpgsqlTypes;
    public class elvivexDate : UserControl, ISerializeObject, INGSDataBinding, ISupportInitialize, IObjectProperty
    {
        /// <summary>
        /// Obavezna varijabla dizajnera.
        /// </summary>
        private IContainer components = null;

        private MaskedTextBox tbDatum;
        private DateTimePicker dtpDatum;

        /// <summary>
        /// Očisti sve korištene resurse.
        /// </summary>
        /// <param name="disposing">True ako se upravljane kolekcije resursa trebaju ukloniti; inače False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Metoda potrebna za podršku dizajneru - ne mijenjajte
        /// njezin sadržaj korištenjem uređivača koda.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbDatum = new System.Windows.Forms.MaskedTextBox();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // tbDatum
            // 
            this.tbDatum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDatum.Location = new System.Drawing.Point(0, 1);
            this.tbDatum.Mask = "00/00/0000";
            this.tbDatum.Name = "tbDatum";
            this.tbDatum.Size = new System.Drawing.Size(95, 20);
            this.tbDatum.TabIndex = 2;
            this.tbDatum.ValidatingType = typeof(System.DateTime);
            // 
            // dtpDatum
            // 
            this.dtpDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDatum.Location = new System.Drawing.Point(94, 1);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(19, 20);
            this.dtpDatum.TabIndex = 3;
            this.dtpDatum.TabStop = false;
            // 
            // elvivexDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dtpDatum);
            this.Controls.Add(this.tbDatum);
            this.Name = "elvivexDate";
            this.Size = new System.Drawing.Size(116, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Raised at the end of every SetValue call, including calls made from code and from the
        /// Value setter, not only after user edits.
        /// </summary>
        public delegate void DateChangedEventHandler(object o, EventArgs ea);
        public event DateChangedEventHandler DateChanged;

        private string sqlReadObject = string.Empty;
        private string sqlWriteObject = string.Empty;
        private NpgsqlDbType sqlType = NpgsqlDbType.Date;
        private string sqlCustomTable = string.Empty;

        public elvivexDate()
            : base()
        {
            InitializeComponent();
            // The format is worked out once per process and shared by all instances; if detection
            // throws, the exception is swallowed and outputSDLZ stays as FixSDLZ left it.
            if (outputSDLZ.Length == 0)
            {
                try
                {
                    FixSDLZ();
                }
                catch
                {
                }
            }
            // A year-first format needs a four-digit group at the start, so the designer's
            // day/month mask is replaced to keep the digit positions in line with the text that
            // ToShortDateLeadingZero writes.
            if (outputSDLZ == "yyyyMMdd")
            {
                tbDatum.Mask = "0000/00/00";
            }
            this.DoubleBuffered = true;
            dtpDatum.ValueChanged += new EventHandler(dtpDatum_ValueChanged);
            tbDatum.TextChanged += new EventHandler(tbDatum_TextChanged);
        }

        private bool objectRequired = false;

        /// <summary>
        /// The bound value; null means no date, and both GetValue overloads return it boxed.
        /// </summary>
        private DateTime? value = null;

        private bool spremi_svojstvo = false;

        private DateTime? vrijednost;
        /// <summary>
        /// Value read by LoadProperty; SaveProperty writes only when the current value differs from
        /// it, and it stays null if LoadProperty never ran.
        /// </summary>
        private DateTime? pocetna_vrijednost;
        /// <summary>
        /// True while SetValue runs, so the ValueChanged and TextChanged handlers return at once
        /// instead of calling SetValue again or marking the form changed.
        /// </summary>
        private bool rucnaIzmjena = false;
        /// <summary>
        /// True while a text edit is being applied, so SetValue leaves the text box alone and does
        /// not overwrite what the user is typing.
        /// </summary>
        private bool izmjenaTB = false;

        private bool dateToday = false;
        /// <summary>
        /// Cached result of FindForm; it stays null, and the lookup is repeated, until the control
        /// sits on a form.
        /// </summary>
        private Form parentForm = null;

        /// <summary>
        /// Digit-only format string such as ddMMyyyy; empty until FixSDLZ first runs.
        /// </summary>
        private static string outputSDLZ = string.Empty;

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                // The text box becomes read-only while the picker is disabled outright, so neither
                // can change the value.
                readOnly = value;
                tbDatum.ReadOnly = readOnly;
                dtpDatum.Enabled = !readOnly;

            }
        }

        private bool readOnly = false;

        #region INGSDataBinding implementacija

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLReadObject
        {
            get
            {
                return sqlReadObject;
            }
            set
            {
                sqlReadObject = value;
            }
        }

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLWriteObject
        {
            get
            {
                return sqlWriteObject;
            }
            set
            {
                sqlWriteObject = value;
            }
        }

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string SQLCustomTable
        {
            get
            {
                return sqlCustomTable;
            }
            set
            {
                sqlCustomTable = value;
            }
        }

        /// <summary>
        /// Passed with the read and write names to each SerializeDatabaseObject built in
        /// SetBinding.
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue(NpgsqlDbType.Date)]
        public NpgsqlDbType SQLDbType
        {
            get
            {
                return sqlType;
            }
            set
            {
                sqlType = value;
            }
        }

        #endregion

        /// <summary>
        /// Skipped while SetValue is writing the text itself. When the text does not parse, for
        /// example a half-filled mask, value keeps its previous date, yet the form is still marked
        /// changed.
        /// </summary>
        private void tbDatum_TextChanged(object sender, EventArgs e)
        {
            if (rucnaIzmjena)
            {
                return;
            }
            izmjenaTB = true;
            DateTime date = DateTime.Today;
            if (DateTime.TryParse(tbDatum.Text, out date))
            {
                SetValue(date);
            }
            izmjenaTB = false;

            SetChanged();
        }

        private void SetChanged()
        {
            if (parentForm == null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate { parentForm = this.FindForm(); });
                }
                else
                {
                    parentForm = this.FindForm();
                }
            }

            if (parentForm is IDetectChange)
            {
                ((IDetectChange)parentForm).DataChanged();
            }
        }

        /// <summary>
        /// The change comes from the picker, so izmjenaTB stays false and SetValue rewrites the
        /// text box with the newly picked date.
        /// </summary>
        private void dtpDatum_ValueChanged(object sender, EventArgs e)
        {
            if (rucnaIzmjena)
            {
                return;
            }
            SetValue(dtpDatum.Value);
            SetChanged();
        }

        [DefaultValue(null)]
        [Category("ELVIVEX")]
        public DateTime? Value
        {
            get
            {
                return value;
            }
            set
            {
                // Goes through SetValue so that assignments from code update both children and
                // raise DateChanged.
                SetValue(value);
            }
        }

        [DefaultValue(false)]
        [Category("ELVIVEX")]
        public bool DefaultDateToday
        {
            get
            {
                return dateToday;
            }
            set
            {
                dateToday = value;
                // Setting this to false leaves the current value as it is; EndInit applies today
                // again after designer initialisation.
                if (dateToday)
                {
                    SetValue(DateTime.Today);
                }
            }
        }

        #region Implementacija IObjectProperty

        /// <summary>
        /// Vlastito svojstvo kontrole, zadovoljavajući uvjete dokumenta. Ukoliko je true prilikom shutdown-a
        /// kontrola će pamtiti tekuću vrijednost u postavkama
        /// </summary>
        [Category("ELVIVEX")]
        [DefaultValue(false)]
        public bool SaveWindowProperty
        {
            get
            {
                return spremi_svojstvo;
            }
            set
            {
                spremi_svojstvo = value;
            }

        }

        #endregion

        /// <summary>
        /// Focuses the text box and selects its whole text, marshalling to the UI thread when
        /// called from another thread.
        /// </summary>
        public void Fokusiraj()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)
                    delegate
                    {
                        this.tbDatum.Focus();
                        this.tbDatum.SelectAll();
                    });
            }
            else
            {

                this.tbDatum.Focus();
                this.tbDatum.SelectAll();
            }
        }

        #region ISerializeObject

        /// <summary>
        /// Always returns null and leaves the command untouched.
        /// </summary>
        public object SerializeObject(NpgsqlCommand com)
        {
            return null;
        }
        #endregion

        #region Implementacija INGSDataBinding

        public object GetValue()
        {
            return value;
        }

        /// <summary>
        /// The property name is ignored; the same nullable date is returned as from GetValue().
        /// </summary>
        public object GetValue(string property)
        {
            return value;
        }

        /// <summary>
        /// Accepts a DateTime, a null or DBNull, or any value Convert.ToDateTime can read, such as
        /// a date string. A null, DBNull or an unconvertible value sets value to null and empties
        /// the text box, but the picker keeps its last date.
        /// </summary>
        public void SetValue(object val)
        {
            rucnaIzmjena = true;
            try
            {
                if (val is DateTime)
                {
                    value = (DateTime)val;
                    BazenObjekata.ProvjeraInvoke(
                    dtpDatum, delegate
                        {
                            dtpDatum.Value = value.Value;
                        }
                    );

                    // During a text edit only the picker follows; the text box keeps the user's
                    // own characters.
                    if (!izmjenaTB)
                    {
                        BazenObjekata.ProvjeraInvoke(
                            tbDatum, delegate
                                {
                                    tbDatum.Text = ToShortDateLeadingZero(value.Value);
                                }
                        );
                    }
                }
                else if (val is DateTime?)
                {
                    value = val as DateTime?;
                    if (value.HasValue)
                    {

                        BazenObjekata.ProvjeraInvoke(
                            dtpDatum, delegate
                                {
                                    dtpDatum.Value = value.Value;
                                }
                        );

                        if (!izmjenaTB)
                        {
                            BazenObjekata.ProvjeraInvoke(
                                tbDatum, delegate
                                    {
                                        tbDatum.Text = ToShortDateLeadingZero(value.Value);
                                    }
                            );
                        }
                    }
                    else
                    {
                        if (!izmjenaTB)
                        {
                            BazenObjekata.ProvjeraInvoke(
                            tbDatum, delegate
                                {
                                    tbDatum.Text = string.Empty;
                                }
                            );
                        }
                    }
                }
                else
                {
                    if (val != null && val != DBNull.Value)
                    {
                        try
                        {
                            // If the conversion throws, the catch below clears the value and the
                            // text and logs the exception instead of passing it on.
                            DateTime dat = Convert.ToDateTime(val);
                            value = dat;

                            BazenObjekata.ProvjeraInvoke(
                                dtpDatum, delegate
                                    {
                                        dtpDatum.Value = value.Value;
                                    }
                            );

                            if (!izmjenaTB)
                            {
                                BazenObjekata.ProvjeraInvoke(
                                    tbDatum, delegate
                                        {
                                            tbDatum.Text = ToShortDateLeadingZero(value.Value);
                                        }
                                );
                            }
                        }
                        catch (Exception e)
                        {
                            value = null;
                            if (!izmjenaTB)
                            {
                                BazenObjekata.ProvjeraInvoke(
                                    tbDatum, delegate
                                        {
                                            tbDatum.Text = string.Empty;
                                        }
                                );
                            }
                            SQL.LogExceptions(e);
                        }
                    }
                    else
                    {
                        value = null;
                        if (!izmjenaTB)
                        {
                            BazenObjekata.ProvjeraInvoke(
                            tbDatum, delegate
                                {
                                    tbDatum.Text = string.Empty;
                                }
                            );
                        }
                    }
                }

                // DateChanged is raised after every branch, including ones that cleared the value.
                BazenObjekata.ProvjeraInvoke(
                    tbDatum, delegate
                        {
                            if (DateChanged != null)
                                DateChanged(this, new EventArgs());
                        }
                );
            }
            catch
            {
            }
            // The outer catch swallows any failure, so the flag is reset and the handlers are
            // re-enabled even when an update throws.
            rucnaIzmjena = false;
        }

        #endregion

        public bool Required()
        {
            return objectRequired;
        }

        #region Implementacija ISerializeDatabaseBinding

        /// <summary>
        /// Only non-empty names are registered, so a control with just SQLReadObject set is loaded
        /// from the database but never written back.
        /// </summary>
        public void SetBinding(SerializeDatabaseIO io)
        {
            if (!string.IsNullOrEmpty(sqlReadObject))
            {
                io.dbReadObjects.Add(new SerializeDatabaseObject(sqlReadObject, sqlType, this));
            }

            if (!string.IsNullOrEmpty(sqlWriteObject))
            {
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObject, sqlType, this));
            }
        }
        #endregion

        #region Statični privatni metodi i konstruktor

        /// <summary>
        /// Writes only digits, leaving the separators to the mask; with MMddyyyy, 5 March 2024
        /// becomes 03052024 and shows as 03/05/2024.
        /// </summary>
        private static string ToShortDateLeadingZero(DateTime datum)
        {
            if (outputSDLZ.Length == 0)
            {
                FixSDLZ();
            }
            return datum.ToString(outputSDLZ);
        }

        /// <summary>
        /// Picks a digit-only format that matches the culture's short date order, so the text fills
        /// the control's eight-digit date mask. The probe date is year 3, month 2, day 1: a leading 2 means month
        /// first, a leading 1 day first, otherwise year first. With ddMMyyyy, 5 March 2024 becomes
        /// 05032024, shown as 05/03/2024.
        /// </summary>
        private static void FixSDLZ()
        {
            outputSDLZ = "ddMMyyyy";
            DateTime d = new DateTime(3, 2, 1);
            string s = d.ToShortDateString();

            // Both prefixes are tested because cultures that pad the day or month write the probe
            // as 02/01/0003 rather than 2/1/0003; a year-first result such as 0003-02-01 starts
            // with 0 and falls to the else branch.
            if (s.StartsWith("2") || s.StartsWith("02"))
            {
                outputSDLZ = "MMddyyyy";
                return;
            }
            else if (s.StartsWith("1") || s.StartsWith("01"))
            {
                outputSDLZ = "ddMMyyyy";
                return;
            }
            else
            {
                outputSDLZ = "yyyyMMdd";
                return;
            }
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit()
        {
        }

        /// <summary>
        /// Applies DefaultDateToday once all designer properties are set, whatever order they were
        /// assigned in.
        /// </summary>
        public void EndInit()
        {
            if (dateToday)
            {
                SetValue(DateTime.Today);
            }
        }

        #endregion

        #region IOBjectProperty

        public void SaveProperty()
        {
            if (spremi_svojstvo)
            {
                // Stores the value as its Ticks count in decimal text, or the word null for an
                // empty value, under the control's full name.
                if (this.pocetna_vrijednost != this.value)
                {
                    string vr = "null";
                    if (this.value.HasValue)
                    {
                        vr = this.value.Value.Ticks.ToString();
                    }

                    SvojstvaKontrola.SpremiSvojstvo(BazenObjekata.PuniNazivKontrole(this), vr);

                }
            }

        }

        public void LoadProperty()
        {
            if (spremi_svojstvo)
            {
                string kljuc = BazenObjekata.PuniNazivKontrole(this);
                string vrsta = SvojstvaKontrola.ProcitajSvojstvo(kljuc);
                // An empty stored string means nothing was saved, so the current value is left as
                // it is; a string that is neither null nor numeric makes long.Parse throw out of
                // this method.
                if (vrsta == "null")
                {
                    this.pocetna_vrijednost = this.vrijednost = null;
                }
                else if (vrsta.Length > 0)
                {
                    this.pocetna_vrijednost = this.vrijednost = new DateTime(long.Parse(vrsta));
                }
                if (vrsta.Length > 0)
                {
                    SetValue(vrijednost);
                }
            }
        }
        #endregion
    }
}
