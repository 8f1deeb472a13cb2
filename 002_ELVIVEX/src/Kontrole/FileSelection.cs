/*
 * A WinForms user control that holds one file reference as an id and a name relative to
 * SQL.direktorij, and shows the name in a read-only text box. Values come in through SetFile,
 * SetFileByName, SetValue, the browse button or a drag-and-drop, and each of these updates file_id
 * and file_name together. Values go out through GetValue or SerializeObject, which resolve or
 * register the name through SQL helpers. SetBinding turns the configured read and write column
 * names into SerializeDatabaseObject entries on a SerializeDatabaseIO and copies the subscribed
 * handlers onto them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Npgsql;
using NpgsqlTypes;
using ELVIVEX.Components;
namespace ELVIVEX.Kontrole
{
	public class FileSelection : System.Windows.Forms.UserControl, ISerializeObject, INGSDataBinding
	{
		private System.ComponentModel.IContainer components;
		private bool objectRequired = false;
		private System.Windows.Forms.Button btnDatoteka;
		private System.Windows.Forms.Button btnOtvori;
		internal System.Windows.Forms.TextBox tbDatoteka;
		public delegate void FileDraggedEventHandler(string file);
		public event FileDraggedEventHandler FileDragged;

		/// <summary>
		/// Starts as an empty string and may hold any object that SetFile receives. GetValue treats
		/// it as set only when it is a non-empty string, so a boxed number falls through to a
		/// lookup by name.
		/// </summary>
		private object file_id = String.Empty;
		private string file_name = String.Empty;
		/// <summary>
		/// Passed to RegistrirajDatoteku on save. ClearFile resets it to "1" so the next file does
		/// not inherit an earlier type.
		/// </summary>
		private string file_type = "1";
		private string sqlReadObject = string.Empty;
		private string sqlWriteObject = string.Empty;
		private string sqlCustomTable = string.Empty;
		private NpgsqlTypes.NpgsqlDbType sqlType;
		public FileSelection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		[DefaultValue("")]
		[Category("ELVIVEX")]
		public string SQLReadObject
		{
			get
			{
				return this.sqlReadObject;
			}
			set
			{
				this.sqlReadObject = value;
			}
		}
		[DefaultValue("")]
		[Category("ELVIVEX")]
		public string SQLWriteObject
		{
			get
			{
				return this.sqlWriteObject;
			}
			set
			{
				this.sqlWriteObject = value;
			}
		}
		[Category("ELVIVEX")]
		[DefaultValue("")]
		public string SQLCustomTable
		{
			get
			{
				return this.sqlCustomTable;
			}
			set
			{
				this.sqlCustomTable = value;
			}
		}
		[Category("ELVIVEX")]
		[DefaultValue(default(NpgsqlTypes.NpgsqlDbType))]
		public NpgsqlTypes.NpgsqlDbType SQLDbType
		{
			get
			{
				return this.sqlType;
			}
			set
			{
				this.sqlType = value;
			}
		}
		[DefaultValue("1")]
		public string FileType
		{
			get
			{
				return file_type;
			}
			set
			{
				file_type=value;
			}
		}
		public void SetFile(object fajlId)
		{	
			// Null, DBNull and any value whose text is empty all mean no file, so the control is
			// cleared instead of looked up.
			if(fajlId == null ||  fajlId == DBNull.Value || fajlId.ToString().Length == 0)
			{
				this.ClearFile();
				return;
			}
			try
			{
				file_id		= fajlId;
				// The stored id is the given object itself, and the displayed name is looked up
				// from its text form.
				file_name	= SQL.Datoteka(file_id.ToString());
				// The text box may be set from a worker thread, so the assignment is marshalled
				// through Invoke to the thread that owns the control.
				if(tbDatoteka.InvokeRequired)
				{
					tbDatoteka.Invoke(new System.Windows.Forms.MethodInvoker(delegate
						 {
							 tbDatoteka.Text = this.file_name;}) );
				}
				else
				{
					tbDatoteka.Text = file_name;
				}
			}
			catch(Exception exc) 
			{
				// A failed lookup is only logged, so file_id may already hold the new id while the
				// name and text are stale.
				SQL.LogExceptions(exc);
			}
		}

		public void SetFileByName(string fajlName)
		{
			try
			{
				// The id is resolved from the name as given, while the shown name first passes
				// through ChangeFromUniversalFS.
				file_id		= SQL.DatotekaID(fajlName);
				file_name	= BazenObjekata.ChangeFromUniversalFS(fajlName);
				if(tbDatoteka.InvokeRequired)
				{
					tbDatoteka.Invoke(new System.Windows.Forms.MethodInvoker(delegate
						 {
							 tbDatoteka.Text = this.file_name;}) );
				}
				else
				{
					tbDatoteka.Text = file_name;
				}
			}
			catch(Exception exc) 
			{
				SQL.LogExceptions(exc);
			}
		}
		public void ClearFile()
		{
			try{
				file_id		= String.Empty;
				file_name	= String.Empty;
				file_type	= "1";
				if(tbDatoteka.InvokeRequired)
				{
					tbDatoteka.Invoke(new System.Windows.Forms.MethodInvoker(delegate
						 {tbDatoteka.Text = String.Empty;}) );
				}
				else
				{
					tbDatoteka.Text = String.Empty;
				}
			}
			catch(Exception exc) 
			{
				SQL.LogExceptions(exc);
			}
		}
		public void FocusButton()
		{
			btnDatoteka.Focus();
		}
		public string Datoteka
		{
			get
			{
				return file_name;
			}
		}
		public string DatotekaID
		{
			get
			{
				return file_id.ToString();
			}
		}
		public DateTime LastChangeFile
		{
			get
			{
				// An empty name or any failure building the FileInfo yields DateTime.MinValue, and
				// so does a path with no file, since FileInfo reports that value for missing
				// files.
				if(file_name.Length > 0)
				{
					try
					{
						var file = new FileInfo(SQL.direktorij + file_name);
						return file.LastWriteTime;
					}
					catch(Exception)
					{
					}

				}
				return DateTime.MinValue;
			}
		}

		private void btnDatoteka_Click(object sender, System.EventArgs e)
		{
			var fileSelected = SQL.OtvoriPredlozak();
			// An empty result leaves the current file unchanged.
			if(fileSelected.Length > 0)
			{
				tbDatoteka.Text	= fileSelected;
				file_name		= fileSelected;
				file_id			= SQL.DatotekaID(file_name);
			}		
		}

		private void btnOtvori_Click(object sender, System.EventArgs e)
		{
			if(tbDatoteka.Text.Length > 0)
			{
				var file_id_current = this.file_id.ToString();
				// When the id resolved from the shown name differs from the stored id, LoadFile is
				// called with the stored id before the file is opened. The returned path is not
				// used.
				if(SQL.DatotekaID(tbDatoteka.Text) != file_id_current)
				{
					string filePath;
					SQL.LoadFile(file_id_current,out filePath);

				}
				SQL.OtvoriDatoteku(tbDatoteka.Text);
			}
		}

		private void tbDatoteka_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				var data = e.Data.GetData(DataFormats.FileDrop);
				var files = data as string[];
				// A single file under the root is offered as Link and a single file elsewhere as
				// Copy. Several files or non-file data leave Effect untouched.
				if(files != null && files.Length == 1 && files[0].StartsWith(SQL.direktorij,StringComparison.CurrentCultureIgnoreCase))
				{
					e.Effect = DragDropEffects.Link;
				}
				else if(files!= null && files.Length == 1)
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		private void tbDatoteka_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			var data = e.Data.GetData(DataFormats.FileDrop);
			var files = data as string[];
			if(files != null && files.Length == 1 && files[0].StartsWith(SQL.direktorij,StringComparison.CurrentCultureIgnoreCase))
			{
				// A file already under the root is linked by stripping the root prefix. For
				// example, root "C:\Data\" and "C:\Data\docs\a.pdf" give "docs\a.pdf".
				file_name = tbDatoteka.Text		= files[0].Substring(SQL.direktorij.Length);
				file_id = SQL.DatotekaID(file_name);
				return;
			}
			if(files != null && files.Length == 1)
			{
				// An outside file is copied to root + folderType + its bare name, so with
				// folderType "docs\" the file "E:\in\a.pdf" becomes "docs\a.pdf".
				var folderType = BazenObjekata.OdrediOsnovniDirektorijTipaDatoteke(files[0]);
				var allNodes = files[0].Split(Path.DirectorySeparatorChar);
				if(allNodes.Length > 0)
				{
					var fileRelative = folderType + allNodes[allNodes.Length - 1];
					var fileSource = new FileInfo(SQL.direktorij + fileRelative);
					var fileCopyFrom = new FileInfo(files[0]);
					var moved = false;
					if(!System.IO.Directory.Exists(SQL.direktorij + folderType))
					{
						System.IO.Directory.CreateDirectory(SQL.direktorij + folderType);
					}
					// Both branches copy the file, and the second overwrites a file of the same
					// name. A failed copy throws out of the handler, so the fields are not
					// changed.
					if(!fileSource.Exists)
					{
						fileCopyFrom.CopyTo(SQL.direktorij + fileRelative);
						moved = true;
					}
					else
					{
						fileCopyFrom.CopyTo(SQL.direktorij + fileRelative,true);
						moved = true;
					}
					if(moved)
					{
						file_name	= tbDatoteka.Text	= folderType + allNodes[allNodes.Length - 1];
						file_id		= SQL.DatotekaID(file_name);
						// FileDragged is raised only for copied files, not for files linked from
						// under the root.
						if(FileDragged != null)
						{
							FileDragged(file_name);
						}
					}
				}
			}			

		}

		public object SerializeObject(NpgsqlCommand com)
		{
			// The name is registered through the caller's command, and the returned id is parsed
			// as a long. An empty name or empty id yields null, and a non-numeric id makes
			// long.Parse throw.
			if(!string.IsNullOrEmpty(file_name))
			{
				var id = SQL.RegistrirajDatoteku(com, file_name,this.file_type);
				if(id.Length > 0)
					return long.Parse(id);
			}
			return null;
		}

		private SerializeDatabaseObject.CustomTransformation writeTransformation;
		[Category("ELVIVEX")]
		public event SerializeDatabaseObject.CustomTransformation WriteTransformation
		{
			add
			{
				writeTransformation += value;
			}
			remove
			{
				writeTransformation -= value;
			}
		}
		private SerializeDatabaseObject.CustomTransformation readTransformation;
		[Category("ELVIVEX")]
		public event SerializeDatabaseObject.CustomTransformation ReadTransformation
		{
			add
			{
				readTransformation += value;
			}
			remove
			{
				readTransformation -= value;
			}
		}
		private SerializeDatabaseObject.ObjectValidation validateObject;
		[Category("ELVIVEX")]
		public event SerializeDatabaseObject.ObjectValidation ValidateObject
		{
			add
			{
				validateObject += value;
			}
			remove
			{
				validateObject -= value;
			}
		}

		/// <summary>
		/// Only a non-empty string id is parsed directly. Otherwise the id is resolved from the
		/// name and cached in file_id, and null is returned when neither gives an id.
		/// </summary>
		public object GetValue()
		{
			if(!string.IsNullOrEmpty(file_id as string))
			{
				return long.Parse(file_id.ToString());
			}
			if(!string.IsNullOrEmpty(file_name))
			{
				this.file_id = SQL.DatotekaID(file_name);
				if(!string.IsNullOrEmpty(file_id as string))
				{
					return long.Parse(file_id.ToString());
				}
			}
			return null;
		}
		/// <summary>
		/// The property name is ignored.
		/// </summary>
		public object GetValue(string property)
		{
			return GetValue();
		}

		public void SetValue(object val)
		{			
			SetFile(val);
		}

		public bool Required()
		{
			return objectRequired;
		}

		/// <summary>
		/// The handlers are copied one by one from a snapshot of each invocation list, so handlers
		/// added after this call do not reach objects that were already bound. The read object gets
		/// only read transformations. The write object is flagged true and gets validations first,
		/// then write transformations.
		/// </summary>
		public void SetBinding(SerializeDatabaseIO io)
		{
			if(!string.IsNullOrEmpty(sqlReadObject))
			{
				var writeObject = new SerializeDatabaseObject(sqlReadObject,this.sqlType,this);
				if(readTransformation!= null)
				{
					var multi = readTransformation.GetInvocationList();
					for(int i=0;i<multi.Length;i++)
					{
						writeObject.Transformation += multi[i] as SerializeDatabaseObject.CustomTransformation;
					}
				}
				io.dbReadObjects.Add(writeObject);
			}
			if(!string.IsNullOrEmpty(sqlWriteObject))
			{
				var writeObject = new SerializeDatabaseObject(sqlWriteObject,this.sqlType,this,true);
				if(validateObject != null)
				{
					var multi = validateObject.GetInvocationList();
					for(int i=0;i<multi.Length;i++)
					{
						writeObject.Validation += multi[i] as SerializeDatabaseObject.ObjectValidation;
					}
				}
				if(writeTransformation != null)
				{
					var multi = writeTransformation.GetInvocationList();
					for(int i=0;i<multi.Length;i++)
					{
						writeObject.Transformation += multi[i] as SerializeDatabaseObject.CustomTransformation;
					}
				}
				io.dbWriteObjects.Add(writeObject);
			}

		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelection));
			this.btnDatoteka = new System.Windows.Forms.Button();
			this.btnOtvori = new System.Windows.Forms.Button();
			this.tbDatoteka = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnDatoteka
			// 
			this.btnDatoteka.AccessibleDescription = null;
			this.btnDatoteka.AccessibleName = null;
			resources.ApplyResources(this.btnDatoteka, "btnDatoteka");
			this.btnDatoteka.BackgroundImage = null;
			this.btnDatoteka.Font = null;
			this.btnDatoteka.Name = "btnDatoteka";
			this.btnDatoteka.UseVisualStyleBackColor = true;
			this.btnDatoteka.Click += new System.EventHandler(this.btnDatoteka_Click);
			// 
			// btnOtvori
			// 
			this.btnOtvori.AccessibleDescription = null;
			this.btnOtvori.AccessibleName = null;
			resources.ApplyResources(this.btnOtvori, "btnOtvori");
			this.btnOtvori.BackgroundImage = null;
			this.btnOtvori.Font = null;
			this.btnOtvori.Name = "btnOtvori";
			this.btnOtvori.UseVisualStyleBackColor = true;
			this.btnOtvori.Click += new System.EventHandler(this.btnOtvori_Click);
			// 
			// tbDatoteka
			// 
			this.tbDatoteka.AccessibleDescription = null;
			this.tbDatoteka.AccessibleName = null;
			this.tbDatoteka.AllowDrop = true;
			resources.ApplyResources(this.tbDatoteka, "tbDatoteka");
			this.tbDatoteka.BackgroundImage = null;
			this.tbDatoteka.Font = null;
			this.tbDatoteka.Name = "tbDatoteka";
			this.tbDatoteka.ReadOnly = true;
			this.tbDatoteka.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbDatoteka_DragDrop);
			this.tbDatoteka.DragOver += new System.Windows.Forms.DragEventHandler(this.tbDatoteka_DragOver);
			// 
			// FileSelection
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.btnDatoteka);
			this.Controls.Add(this.btnOtvori);
			this.Controls.Add(this.tbDatoteka);
			this.Font = null;
			this.Name = "FileSelection";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
