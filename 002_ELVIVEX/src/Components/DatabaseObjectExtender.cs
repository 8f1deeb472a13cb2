/*
 * Attaches database-mapping settings to WinForms controls at design time through the
 * IExtenderProvider mechanism. Each provided property is backed by a Get/Set method pair and a
 * dictionary keyed by Control. Only values that differ from the default are stored. A getter
 * returns its default when the control has no entry, so the dictionaries stay small and the
 * designer can skip serializing defaults. The settings are only held here for other code to query.
 */
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using NpgsqlTypes;

using System.Windows.Forms;

namespace ELVIVEX.Components
{
    /// <summary>
    /// Simple is the only member and also the default, so SetExtenderType currently always removes
    /// the control's entry.
    /// </summary>
    public enum SerializeObjectType
    {
        Simple = 0
    }

    /// <summary>
    /// Each ProvideProperty name must match a GetX/SetX pair below for the designer to show the
    /// property on controls.
    /// </summary>
    [ProvideProperty("ExtenderType", typeof(Control))]
    [ProvideProperty("DbType", typeof(Control))]
    [ProvideProperty("CustomTableName", typeof(Control))]

    [ProvideProperty("ReadObject", typeof(Control))]
    [ProvideProperty("WriteObject", typeof(Control))]
    [ProvideProperty("ReadTransformation", typeof(Control))]
    [ProvideProperty("WriteTransformation", typeof(Control))]
    [ProvideProperty("Validation", typeof(Control))]

    public class DatabaseObjectExtender : Component, IExtenderProvider
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each dictionary holds an entry only for a control whose value differs from the default.
        /// An entry stays until its setter is called with the default again.
        /// </summary>
        private Dictionary<Control, SerializeObjectType > extenderType;
        private Dictionary<Control, string> readObject;
        private Dictionary<Control, string> writeObject;
        private Dictionary<Control, NpgsqlDbType> dbType;
        private Dictionary<Control, SerializeDatabaseObject.CustomTransformation> writeTransformation;
        private Dictionary<Control, SerializeDatabaseObject.CustomTransformation> readTransformation;
        private Dictionary<Control, SerializeDatabaseObject.ObjectValidation> validation;

        #region constructor
        public DatabaseObjectExtender()
        {
            InitializeComponent();
            extenderType = new Dictionary<Control, SerializeObjectType>();
            readObject = new Dictionary<Control, string>();
            writeObject = new Dictionary<Control, string>();
            dbType = new Dictionary<Control, NpgsqlDbType>();
            writeTransformation = new Dictionary<Control, SerializeDatabaseObject.CustomTransformation>();
            readTransformation = new Dictionary<Control, SerializeDatabaseObject.CustomTransformation>();
            validation = new Dictionary<Control, SerializeDatabaseObject.ObjectValidation>();
        }

        /// <summary>
        /// Registering with the container first means the container's disposal also disposes this
        /// extender.
        /// </summary>
        public DatabaseObjectExtender(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            extenderType = new Dictionary<Control, SerializeObjectType>();
            readObject = new Dictionary<Control, string>();
            writeObject = new Dictionary<Control, string>();
            dbType = new Dictionary<Control, NpgsqlDbType>();
            writeTransformation = new Dictionary<Control, SerializeDatabaseObject.CustomTransformation>();
            readTransformation = new Dictionary<Control, SerializeDatabaseObject.CustomTransformation>();
            validation = new Dictionary<Control, SerializeDatabaseObject.ObjectValidation>();
        }
        #endregion

        #region IExtenderProvider Members
        /// <summary>
        /// Offers the properties on every Control except those implementing INGSDataBinding.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return (extendee is Control && !(extendee is INGSDataBinding));
        }

        [DefaultValue(SerializeObjectType.Simple)]
        [Category("ELVIVEX")]
        public SerializeObjectType GetExtenderType(Control c)
        {
            // A missing key means the default. This matches the DefaultValue attribute, so the
            // designer writes nothing to code for it.
            if (!extenderType.ContainsKey(c))
                return SerializeObjectType.Simple;
            return extenderType[c];
        }

        public void SetExtenderType(Control c, SerializeObjectType tip)
        {
            // Storing the default is avoided: setting Simple deletes the entry instead, keeping
            // "no entry" and "default" equivalent.
            if (tip == SerializeObjectType.Simple)
                extenderType.Remove(c);
            else
                extenderType[c] = tip;
        }

        [DefaultValue("")]
        [Category("ELVIVEX")]
        public string GetReadObject(Control c)
        {
            if(!readObject.ContainsKey(c))
                return string.Empty;
            return readObject[c];
        }

        public void SetReadObject(Control c, string value)
        {
            // Both null and "" clear the mapping, so GetReadObject then returns "" rather than
            // null.
            if(string.IsNullOrEmpty(value))
                readObject.Remove(c);
            else
                readObject[c] = value;
        }

        [Category("ELVIVEX")]
        [DefaultValue("")]
        public string GetWriteObject(Control c)
        {
            if (!writeObject.ContainsKey(c))
                return string.Empty;
            return writeObject[c];
        }

        /// <summary>
        /// Same clearing rule as SetReadObject, applied to the write-side name.
        /// </summary>
        public void SetWriteObject(Control c, string value)
        {
            if (string.IsNullOrEmpty(value))
                writeObject.Remove(c);
            else
                writeObject[c] = value;
        }

        [Category("ELVIVEX")]
        [DefaultValue(NpgsqlDbType.Timestamp)]
        public NpgsqlDbType GetDbType(Control c)
        {
            // Timestamp is the default type. An unconfigured control reports Timestamp, and no
            // explicit choice of it can be told apart from no choice.
            if (!dbType.ContainsKey(c))
                return NpgsqlDbType.Timestamp;
            return dbType[c];
        }

        public void SetDbType(Control c, NpgsqlDbType tip)
        {
            // Setting Timestamp removes the entry rather than storing it, in line with the default
            // used by GetDbType.
            if (tip == NpgsqlDbType.Timestamp)
                dbType.Remove(c);
            else
                dbType[c] = tip;
        }

        [Category("ELVIVEX")]
        [DefaultValue(null)]
        public SerializeDatabaseObject.CustomTransformation GetReadTransformation(Control c)
        {
            if (!readTransformation.ContainsKey(c))
                return null;
            return readTransformation[c];
        }

        public void SetReadTransformation(Control c, SerializeDatabaseObject.CustomTransformation trans)
        {
            // Passing null removes the delegate, and GetReadTransformation then returns null
            // again.
            if (trans == null)
                readTransformation.Remove(c);
            else
                readTransformation[c] = trans;
        }

        [Category("ELVIVEX")]
        [DefaultValue(null)]
        public SerializeDatabaseObject.CustomTransformation GetWriteTransformation(Control c)
        {
            if (!writeTransformation.ContainsKey(c))
                return null;
            return writeTransformation[c];
        }

        /// <summary>
        /// Same rule as SetReadTransformation, applied to the write-side delegate.
        /// </summary>
        public void SetWriteTransformation(Control c, SerializeDatabaseObject.CustomTransformation trans)
        {
            if (trans == null)
                writeTransformation.Remove(c);
            else
                writeTransformation[c] = trans;
        }

        [Category("ELVIVEX")]
        [DefaultValue(null)]
        public SerializeDatabaseObject.ObjectValidation GetValidation(Control c)
        {
            if (!validation.ContainsKey(c))
                return null;
            return validation[c];
        }

        public void SetValidation(Control c, SerializeDatabaseObject.ObjectValidation valid)
        {
            // Null clears the validation delegate, so callers must treat a null from GetValidation
            // as "no validation set".
            if (valid == null)
                validation.Remove(c);
            else
                validation[c] = valid;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Only managed disposal releases the designer container; the base call always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
