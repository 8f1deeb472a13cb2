/*
 * A WinForms text box that holds a number as text, parses it back to an int or decimal, and
 * formats incoming values for display. Every text change caches Text in a private field and
 * notifies the containing form if that form implements IDetectChange. SetBinding registers the
 * control with a SerializeDatabaseIO, adding one read object when SQLReadObject is set and one
 * write object when SQLWriteObject is set, and forwards the control's transformation and
 * validation handlers to them. SetValue formats a value into Text, which in turn fires the change
 * notification.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using ELVIVEX;
using ELVIVEX.Components;
using ELVIVEX.Kontrole;
using System.Reflection;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX.Kontrole
{
    public class elvivexTextBoxNumber : TextBox, ISerializeObject, INGSDataBinding
    {
        #region Windows_Form_Designer_generated_code

        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation WriteTransformation;
        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation ReadTransformation;
        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.ObjectValidation ValidateObject;

        #endregion

        #region DB_varijable
        private bool objectRequired = false;
        private string sqlReadObject = String.Empty;
        private string sqlWriteObject = String.Empty;
        /// <summary>
        /// Type passed to every SerializeDatabaseObject built in SetBinding.
        /// </summary>
        private NpgsqlTypes.NpgsqlDbType sqlType = NpgsqlDbType.Money;
        #endregion

        #region Custom varijable
        private bool customStyle = false;
        /// <summary>
        /// Used both for parsing in GetValue and for formatting decimals in FormatNumber; the
        /// NumberType setter can overwrite it.
        /// </summary>
        private int decimalPlaces = 18;
        private string sqlCustomTable = String.Empty;
        private NumberType numberType = ELVIVEX.NumberType.Default;
        private bool useStyle = true;
        private System.Drawing.Color focusedColor = System.Drawing.Color.Yellow;
        private System.Drawing.Color normalColor = System.Drawing.SystemColors.Window;
        /// <summary>
        /// Copy of Text kept by OnTextChanged; GetValue parses this field instead of reading the
        /// Text property.
        /// </summary>
        private string value = String.Empty;
        /// <summary>
        /// Looked up on the first change and then reused for later changes.
        /// </summary>
        private Form parentForm;
        #endregion

        public elvivexTextBoxNumber()
        {
        }

        #region DB_Pristup
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLReadObject
        {
            get { return sqlReadObject; }
            set { sqlReadObject = value; }
        }

        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLWriteObject
        {
            get { return sqlWriteObject; }
            set { sqlWriteObject = value; }
        }

        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLCustomTable
        {
            get { return sqlCustomTable; }
            set { sqlCustomTable = value; }
        }

        [Category("ELVIVEX"), DefaultValue(NpgsqlDbType.Money)]
        public NpgsqlDbType SQLDbType
        {
            get { return sqlType; }
            set { sqlType = value; }
        }
        #endregion

        #region Boja_pozadine
        [Category("ELVIVEX"), DefaultValue(false)]
        public bool CustomStyle
        {
            get { return customStyle; }
            set { customStyle = value; }
        }

        [Category("ELVIVEX")]
        public System.Drawing.Color FocusedColor
        {
            get { return focusedColor; }
            set { focusedColor = value; }
        }

        [Category("ELVIVEX")]
        public System.Drawing.Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; }
        }

        [Category("ELVIVEX"), DefaultValue(true)]
        public bool UseStyle
        {
            get { return useStyle; }
            set { useStyle = value; }
        }

        #endregion

        #region KlasaObjekta
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The copy is made before SetChanged, so a form reacting to DataChanged already gets
            // the new value from GetValue.
            value = Text;
            SetChanged();
        }

        private void SetChanged()
        {
            // If FindForm returns null because the control is not yet on a form, the field stays
            // null and the lookup runs again on the next change; the as-cast then gives null and
            // no notification is sent.
            if (parentForm == null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        parentForm = this.FindForm();
                    });
                }
                
                else
                    parentForm = this.FindForm();
            }
            IDetectChange ch = parentForm as IDetectChange;
            if (ch != null)
                ch.DataChanged();
        }
       
        [Category("ELVIVEX"), DefaultValue(18)]
        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }

        [Category("ELVIVEX"), DefaultValue(ELVIVEX.NumberType.Default)]
        public NumberType NumberType
        {
            get { return numberType; }
            set
            {
                numberType = value;
                // Default and Percent leave decimalPlaces unchanged, e.g. switching from Money (2)
                // to Percent keeps 2 places; setting DecimalPlaces afterwards overrides what this
                // setter chose.
                switch (numberType)
                {
                    case ELVIVEX.NumberType.Money:
                        decimalPlaces = 2;
                        break;
                    case ELVIVEX.NumberType.Integer:
                        decimalPlaces = 0;
                        break;
                    case ELVIVEX.NumberType.Quantity:
                        decimalPlaces = 3;
                        break;
                }
            }
        }

        #endregion

        #region implementacija_interfejsa

        public object SerializeObject(NpgsqlCommand com)
        {
            return null;
        }

        // dobavlja vrijednost iz kontrole u formi Long, Integer, Decimal i tome slično
        public object GetValue()
        {
            // Integer mode accepts current-culture group separators, e.g. "1,234" under en-US
            // gives 1234; text that does not parse, including a value beyond Int32 range, falls
            // through to null.
            if (numberType == ELVIVEX.NumberType.Integer)
            {
				int o;
				if (Int32.TryParse(value, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out o))
					return o;
			}
            else
            {
				decimal d;
				// Any non-Integer type is parsed as decimal using the current decimalPlaces; a
				// failed parse returns null.
				if (BazenObjekata.TryParseDecimal(value, decimalPlaces, out d))
					return d;
			}
            return null;
        }

        // kontrola može sadržati vrijednosti koje nisu u sqlu
        public object GetValue(string property)
        {
            // The property argument is ignored, so this gives the same result as the parameterless
            // overload.
            return GetValue();
        }

        public void SetValue(object val)
        {
            // BeginInvoke does not wait, so when called off the UI thread, Text may not be updated
            // yet when SetValue returns; setting Text raises OnTextChanged and marks the form's
            // data as changed.
            if (InvokeRequired)
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    this.Text = FormatNumber(val);
                });
            else
                this.Text = FormatNumber(val);
        }

        private string FormatNumber(object ulaz)
        {
			// Null or DBNull clears the box; in Integer mode the empty text then reads back as
			// null from GetValue.
			if (ulaz == null || ulaz == DBNull.Value)
				return String.Empty;
            // Matching is by exact type: e.g. 1234.5m with 2 places gives "1,234.50" under en-US,
            // int and long are grouped with no decimals, and any other type uses its ToString.
            if (ulaz.GetType() == typeof(decimal))
                return ((decimal)ulaz).ToString("N" + decimalPlaces.ToString());
            else if (ulaz.GetType() == typeof(int))
                return ((int)ulaz).ToString("N0");
            else if (ulaz.GetType() == typeof(long))
                return ((long)ulaz).ToString("N0");
            else
                return ulaz.ToString();
        }

        public bool Required()
        {
            return objectRequired;
        }

        public void SetBinding(SerializeDatabaseIO io)
        {
            // When the read name is empty, nothing is registered for reading.
            if (!String.IsNullOrEmpty(sqlReadObject))
            {
                SerializeDatabaseObject serObject = new SerializeDatabaseObject(sqlReadObject, sqlType, this);
                // ukoliko je definisana klasa preusmjeravamo sve private doga?aje u nju
                if (ReadTransformation != null)
                    foreach (Delegate del in ReadTransformation.GetInvocationList())
                        serObject.Transformation += del as SerializeDatabaseObject.CustomTransformation;
                io.dbReadObjects.Add(serObject);
            }
            if (!String.IsNullOrEmpty(sqlWriteObject))
            {
                SerializeDatabaseObject serObject = new SerializeDatabaseObject(sqlWriteObject, sqlType, this);
                // Only the write object gets validation handlers; the read object gets only
                // ReadTransformation.
                if (ValidateObject != null)
                    foreach (Delegate del in ValidateObject.GetInvocationList())
                        serObject.Validation += del as SerializeDatabaseObject.ObjectValidation;
                if (WriteTransformation != null)
                    foreach (Delegate del in WriteTransformation.GetInvocationList())
                        serObject.Transformation += del as SerializeDatabaseObject.CustomTransformation;
                io.dbWriteObjects.Add(serObject);
            }
        }

        /// <summary>
        /// Focus is followed by SelectAll so that typing replaces the whole number; off the UI
        /// thread, Invoke blocks until both steps have run.
        /// </summary>
        public void Fokusiraj()
        {
            if (InvokeRequired)
                Invoke((MethodInvoker)delegate()
                {
                    this.Focus();
                    this.SelectAll();
                });
            else
            {
                this.Focus();
                this.SelectAll();
            }
        }

        #endregion
    }
}
