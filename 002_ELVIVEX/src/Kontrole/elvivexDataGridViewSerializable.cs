/*
 * Makes a DataGridView take part in a database binding scheme: SetBinding registers the grid with
 * a SerializeDatabaseIO as one read object and, if write columns are configured, as several write
 * objects. Read data comes in through SetValue, which keeps a DataTable in podaci and binds the
 * grid to it. GetValue(property) answers the property names that SetBinding registers: the row
 * count for "Length", the izmjena flag for "IsChanged", and, for each configured column, an array
 * of nullable values with one entry per row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX.Kontrole
{
    public class elvivexDataGridViewSerializable : DataGridView, ISerializeObject, INGSDataBinding
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disposes the container created in InitializeComponent, then the base grid.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Type given to the read object registered in SetBinding.
        /// </summary>
        private NpgsqlDbType sqlType = NpgsqlDbType.Bigint;

        private string sqlReadObject;
        private string sqlWriteObjectChanged;
        private string sqlWriteObjectLength;
        private SerializableDgvObject[] sqlWriteObjects;

        /// <summary>
        /// Gates the per-column arrays in GetValue: while false, only "Length" and "IsChanged"
        /// return values and every column name yields null.
        /// </summary>
        public bool izmjena;
        /// <summary>
        /// Value returned by Required.
        /// </summary>
        private bool objectRequired;
        /// <summary>
        /// Holds the grid's data; SetValue replaces it only when given a DataTable.
        /// </summary>
        public DataTable podaci = BazenObjekata.NewDataTable();


        public elvivexDataGridViewSerializable()
            : base()
        {
            InitializeComponent();
        }

        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLReadObject
        {
            get { return sqlReadObject; }
            set { sqlReadObject = value; }
        }

        /// <summary>
        /// Podatak je tipa BOOLEAN.
        /// </summary>
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLWriteObjectChanged
        {
            get { return sqlWriteObjectChanged; }
            set { sqlWriteObjectChanged = value; }
        }

        /// <summary>
        /// Podatak je tipa BIGINT.
        /// </summary>
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLWriteObjectLength
        {
            get { return sqlWriteObjectLength; }
            set { sqlWriteObjectLength = value; }
        }

        [Category("ELVIVEX"), DefaultValue((string)null)]
        public SerializableDgvObject[] SQLWriteObjects
        {
            get { return sqlWriteObjects; }
            set { sqlWriteObjects = value; }
        }

        public object SerializeObject(NpgsqlCommand com)
        {
            return null;
        }

        public object GetValue()
        {
            return podaci;
        }

        /// <summary>
        /// Returns "Length" and "IsChanged" before any other check, so those two names work even
        /// when izmjena is false or no write columns are configured.
        /// </summary>
        public object GetValue(string property)
        {
            if (property == "Length")
                return podaci.Rows.Count;
            if (property == "IsChanged")
                return izmjena;

            // A column name yields data only if the table has that column and izmjena is set;
            // otherwise the method falls through to null.
            if (izmjena && podaci.Columns.Contains(property))
            {
                // Finds the write entry whose Column matches the name, ignoring case under the
                // current culture, so "Iznos" matches "IZNOS". sqlWriteObjects must be non-null
                // here or the loop throws; p stays -1 when nothing matches.
                int p = -1;
                for (int i = 0; i < sqlWriteObjects.Length; i++ )
                    if (String.Compare(sqlWriteObjects[i].Column, property, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        p = i;
                        break;
                    }

                // A table column with no write entry returns null.
                if (p == -1)
                    return null;

                // The entry's Type selects the element type of the result. Each branch unboxes
                // cells directly, so the stored value must be exactly that CLR type: an Integer
                // entry over a cell holding a long throws InvalidCastException. Null or DBNull
                // cells become null entries.
                if (sqlWriteObjects[p].Type == NpgsqlDbType.Integer)
                {
                    int?[] ints = new int?[podaci.Rows.Count];
                    for (int i = 0; i < podaci.Rows.Count; i++)
                        ints[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new int?() : (int?)podaci.Rows[i][property]);
                    return ints;
                }
                else
                  if (sqlWriteObjects[p].Type == NpgsqlDbType.Numeric)
                  {
                      decimal?[] decs = new decimal?[podaci.Rows.Count];
                      for (int i = 0; i < podaci.Rows.Count; i++)
                          decs[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new decimal?() : (decimal?)podaci.Rows[i][property]);
                      return decs;
                  }
                  else
                    if (sqlWriteObjects[p].Type == NpgsqlDbType.Smallint)
                    {
                        short?[] shorts = new short?[podaci.Rows.Count];
                        for (int i = 0; i < podaci.Rows.Count; i++)
                            shorts[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new short?() : (short?)podaci.Rows[i][property]);
                        return shorts;
                    }
                    else
                      if (sqlWriteObjects[p].Type == NpgsqlDbType.Boolean)
                      {
                          bool?[] bools = new bool?[podaci.Rows.Count];
                          for (int i = 0; i < podaci.Rows.Count; i++)
                              bools[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new bool?() : (bool?)podaci.Rows[i][property]);
                          return bools;
                      }
                      else
                        if (sqlWriteObjects[p].Type == NpgsqlDbType.Bigint)
                        {
                            long?[] lngs = new long?[podaci.Rows.Count];
                            for (int i = 0; i < podaci.Rows.Count; i++)
                                lngs[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new long?() : (long?)podaci.Rows[i][property]);
                            return lngs;
                        }
                        else
                          if (sqlWriteObjects[p].Type == NpgsqlDbType.Date || sqlWriteObjects[p].Type == NpgsqlDbType.Time
                            || sqlWriteObjects[p].Type == NpgsqlDbType.Timestamp || sqlWriteObjects[p].Type == NpgsqlDbType.TimestampTz)
                          {
                              DateTime?[] ds = new DateTime?[podaci.Rows.Count];
                              for (int i = 0; i < podaci.Rows.Count; i++)
                                  ds[i] = ((podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? new DateTime?() : (DateTime?)podaci.Rows[i][property]);
                              return ds;
                          }
                          else
                          {
                              // Any other type falls back to the cell's ToString text, so this
                              // branch never fails on a cast.
                              string[] strs = new string[podaci.Rows.Count];
                              for (int i = 0; i < podaci.Rows.Count; i++)
                                  strs[i] = (podaci.Rows[i][property] == null || podaci.Rows[i][property] == DBNull.Value) ? null : podaci.Rows[i][property].ToString();
                              return strs;
                          }
            }
            return null;
        }

        /// <summary>
        /// A value that is not a DataTable still becomes the DataSource, but podaci keeps its
        /// previous table, so GetValue then reports data that the grid no longer shows.
        /// </summary>
        public void SetValue(object val)
        {
            if (val is DataTable)
                podaci = val as DataTable;
            DataSource = val;
        }

        public bool Required()
        {
            return objectRequired;
        }

        /// <summary>
        /// Adds the read object only when a read name is set.
        /// </summary>
        public void SetBinding(ELVIVEX.Components.SerializeDatabaseIO io)
        {
            if (!String.IsNullOrEmpty(sqlReadObject))
                io.dbReadObjects.Add(new SerializeDatabaseObject(sqlReadObject, sqlType, this));

            // Write entries are added in a fixed order: the changed flag as Boolean, the row count
            // as Bigint, then one entry per configured column. Each column entry uses Field as its
            // name and Column as the property passed back to GetValue.
            if (sqlWriteObjects != null)
            {
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjectChanged, NpgsqlDbType.Boolean, this, "IsChanged"));
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjectLength, NpgsqlDbType.Bigint, this, "Length"));
                for (int i = 0; i < sqlWriteObjects.Length; i++)
                    io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObjects[i].Field, sqlWriteObjects[i].Type, this, sqlWriteObjects[i].Column));
            }
        }
    }
}
