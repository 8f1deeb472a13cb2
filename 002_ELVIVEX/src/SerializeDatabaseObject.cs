/*
 * Binds one database column to either a form control or a stored value, and turns that value into
 * an Npgsql parameter. dbValue reads from the first source it finds: the value cached by
 * CheckForDbValue, then an ISerializeObject control, then a plain WinForms control through
 * BazenObjekata.ProvjeraInvoke, then the private field. Values pass through the chained
 * Transformation handlers on both read and write. Parameter() reads dbValue and fits the result to
 * the declared NpgsqlDbType. Equality and hashing depend only on the column name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX {
	/// <summary>
	/// Represents a data bound filed on an dbRow and its associated Form object
	/// </summary>
	public class SerializeDatabaseObject {
        /// <summary>
        /// Stays Timestamp for the constructors that take no type.
        /// </summary>
        private NpgsqlDbType dbType = NpgsqlDbType.Timestamp;
        private ParameterDirection direction = ParameterDirection.Input;
        /// <summary>
        /// When this is non-empty, dbValue reads through GetValue(customProperty) instead of
        /// GetValue().
        /// </summary>
        private string customProperty = string.Empty;
        private string columnName;
		private ISerializeObject formObject;
		private Control formControl;
		/// <summary>
		/// Used only when no control is bound, and it holds the value after it has been
		/// transformed.
		/// </summary>
		private object _dbValue;
		/// <summary>
		/// Cache filled by CheckForDbValue. dbValue returns it before any other source until
		/// CleanUpObject sets it back to null.
		/// </summary>
		private object _temp;
		private bool requiredBefore = false;

		public delegate object CustomTransformation(object input);
		/// <summary>
		/// Handlers chain: each one receives the previous handler's output, as DoTransformation
		/// shows.
		/// </summary>
		private CustomTransformation transformation;
		public event CustomTransformation Transformation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.transformation += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.transformation -= value;
			}
		}

		public delegate Boolean ObjectValidation(object input);
		/// <summary>
		/// The results of all handlers are combined with AND in DoValidation.
		/// </summary>
		private ObjectValidation validation;
		public event ObjectValidation Validation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.validation += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.validation -= value;
			}
		}
		
		
		public SerializeDatabaseObject() {
		}

		public SerializeDatabaseObject(string name) {
			this.columnName = name;
		}

		public SerializeDatabaseObject(string name, NpgsqlDbType type, Control obj) {
			this.columnName = name;
			this.dbType = type;
			// Assigning through the property also fills formObject when the control implements
			// ISerializeObject.
			this.FormControl = obj;
		}

		public SerializeDatabaseObject(string name, NpgsqlDbType type, Control obj, string prop) {
			this.columnName = name;
			this.dbType = type;
			this.FormControl = obj;
            customProperty = prop;
		}
		public SerializeDatabaseObject (string name, NpgsqlDbType type, Control obj, bool reqBefore) {
			this.columnName = name;
			this.dbType = type;
			this.FormControl = obj;
			this.requiredBefore = reqBefore;
		}

		public SerializeDatabaseObject(string name, NpgsqlDbType type, Control obj, CustomTransformation trans) {
			this.direction = ParameterDirection.Input;
			this.columnName = name;
			this.dbType = type;
			this.FormControl = obj;
			transformation = trans; 
		}

		/// <summary>
		/// Only an ISerializeObject control refreshes the cache. Otherwise an earlier _temp
		/// remains. The method returns true in every case.
		/// </summary>
		public bool CheckForDbValue(NpgsqlCommand com) {
            if (this.formObject != null) {
                this._temp = this.formObject.SerializeObject(com);
            }
			return true;
		}
		#region SerializeDatabaseObject Properties

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("ELVIVEX")]
        public string CustomProperty {
            get { return customProperty; }
            set { customProperty = value; }
        }

		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue(false)]
		public bool RequiredBefore {
			get { return this.requiredBefore; }
			set { this.requiredBefore = value; }
		}

		[System.ComponentModel.Category("ELVIVEX")]
		public string ColumnName {
			get { return this.columnName; }
			set { this.columnName = value; }
		}

		[System.ComponentModel.DefaultValue(NpgsqlDbType.Timestamp)]
		[System.ComponentModel.Category("ELVIVEX")]
		public NpgsqlDbType DbType {
			get { return this.dbType; }
			set { this.dbType = value; }
		}
		
		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue(ParameterDirection.Input)]
		public ParameterDirection Direction {
			get { return direction; }
			set { this.direction = value; }
		}

		public Control FormControl {
			get { return this.formControl; }
			set { 
				this.formControl = value;
				// A control that does not implement ISerializeObject gives null here, so dbValue
				// reads it through its plain-control branch.
				this.formObject = value as ISerializeObject;
			}
		}
		public Object dbValue {
			get {
				// The cached value is transformed again on every read.
				if (_temp != null)
					return this.CheckForTransformation(_temp);
				if (formObject != null) {
					if (string.IsNullOrEmpty(customProperty))
						return this.CheckForTransformation(formObject.GetValue());
					else
						return this.CheckForTransformation(formObject.GetValue(customProperty));
				} else if (formControl != null) {
					// The delegate writes its result into this captured local, which is returned
					// after ProvjeraInvoke.
					object vrati = null;
                       System.Console.WriteLine("provjeravam " + formControl.ToString());
                       MethodInvoker del = new MethodInvoker(delegate {
						// A CheckBox or RadioButton gives a bool, a DateTimePicker gives a
						// DateTime, and any other control gives its Text string.
						if (formControl is CheckBox) {
							vrati = this.CheckForTransformation(((CheckBox)formControl).Checked);
						} else if (formControl is RadioButton) {
							vrati = this.CheckForTransformation(((RadioButton)formControl).Checked);
						} else if (formControl is DateTimePicker) {
							vrati = this.CheckForTransformation(((DateTimePicker)formControl).Value);
						} else {
                            System.Console.WriteLine("text = " + formControl.Text);
							vrati = this.CheckForTransformation(formControl.Text);
                        }
						return;
                       });
					BazenObjekata.ProvjeraInvoke(formControl, del);
					return vrati;
				} else {
					return CheckForTransformation(this._dbValue);
				}
			}
			set {
				MethodInvoker del = null;
				// Values are transformed on write as well as on read. With the plain field and a
				// handler that adds 1, setting 5 stores 6 and a later read returns 7.
				object newValue = this.CheckForTransformation(value);
				if (formObject != null) {
					formObject.SetValue(newValue);
				} else if (formControl != null) {
					if (del == null) 
						del = delegate {
                    			// The type checks test the transformed value, the same value
                    			// that the cast uses.
                    			if (formControl is CheckBox && newValue is bool) {
								((CheckBox)formControl).Checked = (bool)newValue;
							} else if (formControl is RadioButton && newValue is bool) {
								((RadioButton)formControl).Checked = (bool)newValue;
							} else if (formControl is DateTimePicker && newValue is DateTime) {
								((DateTimePicker)formControl).Value = (DateTime) newValue;
							} else {
								// Both null and DBNull clear the text.
								if (newValue != null && newValue != DBNull.Value) {
									formControl.Text = newValue.ToString();
								} else {
									formControl.Text = string.Empty;
								}
							}
						};
					BazenObjekata.ProvjeraInvoke(formControl, del);
				} else {
					this._dbValue = newValue;
				}
			}
		}
		#endregion SerializeDatabaseObject Properties

		private object CheckForTransformation(object value) {
			if (transformation != null) {
				return DoTransformation(value);
			} else {
				return value;
			}
		}
		/// <summary>
		/// Invoking a multicast delegate directly returns only the last handler's result, so with
		/// several handlers each one is called in list order and fed the previous output. With
		/// handlers x+1 and then x*2, the input 3 gives 8.
		/// </summary>
		private object DoTransformation(object value) {
			Delegate[] invocationList = transformation.GetInvocationList();
			if (invocationList.Length == 1) {
				return transformation(value);
			} else {
				object temp = value;
				for (int i = 0; i < invocationList.Length; i++) {
					temp = invocationList[i].DynamicInvoke(new object[] { temp });
				}
				return temp;
			}
		}
		/// <summary>
		/// With no handlers the check passes.
		/// </summary>
		internal bool CheckForValidation() {
			if (validation != null)
				return this.DoValidation();
			return true;
            }
		private bool DoValidation() {
			Delegate[] invocationList = validation.GetInvocationList();
			if (invocationList.Length == 1) {
				// Handlers receive formObject, not the value. formObject is null when the control
				// is not an ISerializeObject.
				return validation(this.formObject);
			} else {
				bool temp = true;
				for (int i = 0; i < invocationList.Length; i++) {
					// Because && short-circuits, the handlers after the first false result are not
					// invoked.
					temp = temp && (Boolean)invocationList[i].DynamicInvoke(new object[] { this.formObject });
				}
				return temp;
			}
		}

		/// <summary>
		/// The parameter that carries this object's value. Npgsql writes a value only as the CLR
		/// type of the declared type: an id held as text goes as its number (an empty one as
		/// null), a grid column's array as an array of the declared type, an id list declared as
		/// oidvector as unsigned ids, and null as DBNull.
		/// </summary>
		internal NpgsqlParameter Parameter() {
			NpgsqlDbType tip = this.dbType;
			// Reading dbValue runs the transformations and may call into the bound control.
			object v = this.dbValue;
			string s = v as string;
			if (v == null) {
				v = DBNull.Value;
			} else if (s != null && (tip == NpgsqlDbType.Integer || tip == NpgsqlDbType.Bigint || tip == NpgsqlDbType.Smallint)) {
				// Text such as "42" becomes 42L and "" becomes DBNull. Non-numeric text makes
				// long.Parse throw a FormatException.
				v = s.Length == 0 ? DBNull.Value : (object)long.Parse(s);
			} else if (v is int[] && tip == NpgsqlDbType.Oidvector) {
				// An int array {1, 2} becomes the uint array {1u, 2u}.
				v = Array.ConvertAll((int[])v, i => (uint)i);
			} else if (v is Array && !(v is byte[])) {
				tip |= NpgsqlDbType.Array;
			}
			// The parameter is named after the column.
			NpgsqlParameter npgsqlPar = new NpgsqlParameter(this.columnName, tip);
			npgsqlPar.Direction = this.direction;
			npgsqlPar.Value = v;
			return npgsqlPar;
		}

		public void CleanUpObject() {
			this._temp = null;
		}

		public override string ToString() {
			// A column named "created" with the default type gives "created Timestamp".
			return columnName + " " + dbType;
		}
		public override bool Equals(object obj) {
			if (obj is SerializeDatabaseObject) {
				// Only column names are compared, so two bindings of the same column to different
				// controls count as equal.
				return this.columnName == ((SerializeDatabaseObject)obj).columnName;
			} else {
				return base.Equals(obj);
			}
		}
		/// <summary>
		/// This hash comes from the column name, so equal instances hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			// A null column name hashes to 0.
			return columnName == null ? 0 : columnName.GetHashCode();
		}
	}
}
