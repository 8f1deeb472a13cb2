/*
 * A WinForms CheckBox that joins the application's keyboard focus navigation, form change
 * notification, saving its checked state as a per-control property, and database binding. The
 * field value mirrors Checked and is refreshed in OnCheckedChanged. GetValue returns that copy,
 * while SetValue writes Checked, moving onto the UI thread when needed. SetBinding registers the
 * control with a SerializeDatabaseIO under the configured read and write names and SQLDbType.
 * LoadProperty sets the baseline that SaveProperty compares against, so it needs to run first.
 */
using System;
using System.Windows.Forms;

using ELVIVEX.Components;

using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX.Kontrole
{
	public class elvivexCheckBox : CheckBox, IObjectProperty, ISerializeObject, INGSDataBinding
	{
		private bool objectRequired = false;
		private bool spremi_svojstvo = false;
		
		private bool vrijednost = false;
		private bool pocetna_vrijednost = false;
		
		/// <summary>
		/// Cached copy of Checked, so that CheckedTS and GetValue can read the state without
		/// touching the control.
		/// </summary>
		private bool value = false;
		
		private string sqlReadObject = String.Empty;
		private string sqlWriteObject = String.Empty;
		private NpgsqlDbType sqlType = NpgsqlDbType.Bigint;
		private string sqlCustomTable = String.Empty;
		/// <summary>
		/// Win32 key-down message id.
		/// </summary>
		private const int WM_KEYDOWN = 0x100;
		
		Form parentForm;
		
		public elvivexCheckBox () : base()
		{
			DoubleBuffered = true;
			value = Checked;
		}
		
		/// <summary>
		/// The getter returns the cached copy; the setter goes through SetValue, so it also works
		/// off the UI thread.
		/// </summary>
		public bool CheckedTS
		{
			get
			{
				return this.value;
			}
			set
			{
				SetValue(value);
			}
		}
		
		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue("")]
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
		
		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue("")]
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
		
		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue("")]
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
		
		[System.ComponentModel.Category("ELVIVEX")]
		[System.ComponentModel.DefaultValue(NpgsqlDbType.Bigint)]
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
		
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		public override bool PreProcessMessage(ref Message msg)
		{
			// Enter, Up and Down call BazenObjekata.FocusNext and return true, which consumes the
			// key; Enter passes true twice, Up false twice, Down false then true. Right exits the
			// switch and is handled by the default processing, like any key not listed.
			if (msg.Msg == WM_KEYDOWN)
				switch((int)msg.WParam)
				{
					case (int)Keys.Right:
						break;
					case (int)Keys.Enter:
						BazenObjekata.FocusNext(this, true, true);
						return true;
					case (int)Keys.Up:
						BazenObjekata.FocusNext(this, false, false);
						return true;
					case (int)Keys.Down:
						BazenObjekata.FocusNext(this, false, true);
						return true;
				}
			return base.PreProcessMessage(ref msg);
		}
		
		[System.ComponentModel.DefaultValue(false)]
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
		
		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			// The cache is refreshed before the form is notified, so it already holds the new
			// state.
			value = Checked;
			
			SetChanged();
		}
		
		private void SetChanged()
		{
			// The form is found once and cached, with FindForm run on the UI thread; a form that
			// does not implement IDetectChange is not notified.
			if(parentForm == null)
			{
				if(InvokeRequired)
				{
					MethodInvoker inv = delegate {
							parentForm = FindForm();
						};
					Invoke(inv);
				}
				else
					parentForm = FindForm();
			}
			
			IDetectChange ch = parentForm as IDetectChange;
			if(ch != null)
				ch.DataChanged();
		}
		
		public void SaveProperty()
		{
			// Writes only when saving is enabled and the state differs from what LoadProperty
			// read; for example, if "1" was loaded and the box is still checked, nothing is
			// written.
			if(spremi_svojstvo)
				if (pocetna_vrijednost != value)
					SvojstvaKontrola.SpremiSvojstvo(BazenObjekata.PuniNazivKontrole(this), BazenObjekata.PretvoriBooleanUString(value));
		}
		
		public void LoadProperty()
		{
			if(spremi_svojstvo)
			{
				string nazivKontrole = BazenObjekata.PuniNazivKontrole(this);
				string s = SvojstvaKontrola.ProcitajSvojstvo(nazivKontrole);
				// Only "1" counts as true. An empty result sets the baseline to false but leaves
				// Checked unchanged, so the designer state stays.
				pocetna_vrijednost = vrijednost = (s == "1");
				if (s.Length > 0)
				{
					SetValue(vrijednost);
				}
			}
		}
		
		public object SerializeObject(NpgsqlCommand com)
		{
				return null;
		}
			
		public object GetValue() { return value; }
		
		public object GetValue(string property) { return value; }
		
		public void SetValue(object val)
		{
			// Null, DBNull and non-bool values are ignored and the current state is kept.
			if(val == System.DBNull.Value || val == null) return;
			
			if(val is bool?) val = (val as bool?).Value;
			
			if(!(val is bool)) return;
			
			// Setting Checked raises OnCheckedChanged, which updates the cache and notifies the
			// form.
			if(InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate
				                         {
				                         	Checked = (bool)val;
				                         }));
			}
			else
				Checked = (bool)val;
		}

        public bool Required()
		{
			return objectRequired;
		}
		
		public void SetBinding(SerializeDatabaseIO io)
		{
			// Empty names skip registration; reading and writing use the same sqlType.
			if(!string.IsNullOrEmpty(sqlReadObject))
				io.dbReadObjects.Add(new SerializeDatabaseObject(sqlReadObject, sqlType, this));
			
			if(!string.IsNullOrEmpty(sqlWriteObject))
				io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObject, sqlType, this));
		}
	}
}
