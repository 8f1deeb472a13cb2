/*
 * Binds a picture box to a database column through the ELVIVEX serialization interfaces, keeping
 * two strings in step: slika, the image location, and id, its identifier. SetBinding registers the
 * control in the read and write lists of a SerializeDatabaseIO, through which GetValue, SetValue
 * and SerializeObject are reached. User edits, a double-click that clears the image or a call to
 * UcitajSliku, are reported to the containing form through SetChanged. UcitajSlikuAsync loads by
 * identifier on a pool thread and marshals each image update back to the control's thread.
 */
using System;
using System.Drawing;
using System.Data.SqlTypes;
using System.Windows.Forms;
using ELVIVEX;
using ELVIVEX.Components;
using NpgsqlTypes;
using ELVIVEX.Properties;

namespace ELVIVEX.Kontrole
{
    public class elvivexPictureBox:PictureBox,ISerializeObject,INGSDataBinding
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Private and assigned only here, so Required always reports false.
        /// </summary>
        private bool objectRequired = false;
        private Form parentForm;


        /// <summary>
        /// Location of the current image as passed to SQL.LoadImage; empty when no image is held.
        /// </summary>
        private string slika = string.Empty;
        /// <summary>
        /// Identifier text; GetValue parses it with long.Parse, so a non-empty value that is not
        /// numeric makes it throw.
        /// </summary>
        private string id = string.Empty;
        private string sqlReadObject = string.Empty;
        private string sqlWriteObject = string.Empty;
        /// <summary>
        /// The initializer matches the DefaultValue attribute on SQLDbType, so the designer omits
        /// the property while it is unchanged.
        /// </summary>
        private NpgsqlDbType sqlType = NpgsqlDbType.Double;
        private string sqlCustomTable = string.Empty;

        public elvivexPictureBox()
        {
            InitializeComponent();
        }
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("ELVIVEX")]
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
        [System.ComponentModel.Category("ELVIVEX"), System.ComponentModel.DefaultValue("")]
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

        [System.ComponentModel.Category("ELVIVEX"), System.ComponentModel.DefaultValue("")]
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
        [System.ComponentModel.Category("ELVIVEX"), System.ComponentModel.DefaultValue(NpgsqlDbType.Double)]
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

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Passing null empties id, slika and Image, then the containing form is told that data
            // changed.
            SetValue(null);
            SetChanged();
        }

        public void ShowImage(string lokacija)
        {
            // Unlike UcitajSliku, this does not notify the form; when no image comes back both
            // strings are reset, so GetValue returns null.
            Image = SQL.LoadImage(lokacija);
            if (Image != null)
            {
                slika = lokacija;
                id=SQL.SlikaID(lokacija);
            }
            else 
            {
                id=slika=string.Empty;
            }
            
        }
        #region ISerializeObject Members

        public object SerializeObject(Npgsql.NpgsqlCommand com)
        {
            if (!string.IsNullOrEmpty(slika))
            {
                // Returns the registration result parsed as long; no location or an empty result
                // yields null.
                string vr = SQL.RegistrirajSliku(com, slika, "", "");
                if (vr.Length > 0)
                {
                    return long.Parse(vr);
                }
            }
            return null;
        }

        #endregion
        #region INGSDataBinding Members

        public object GetValue()
        {
            // A cached id wins; otherwise it is looked up from slika and cached. Example: id
            // empty, slika set, SlikaID returns "42", so id becomes "42" and 42L is returned.
            if (!string.IsNullOrEmpty(id))
            {
                return long.Parse(id);
            }
            else if (!string.IsNullOrEmpty(slika))
            {
                id = SQL.SlikaID(slika);
                if (id.Length > 0)
                {
                    return long.Parse(id);
                }
            }
            return null;
        }

        public object GetValue(string property)
        {
            // The property name is ignored; the control exposes a single value.
            return GetValue();
        }

        public void SetValue(object val)
        {
            // null, DBNull and any value whose text is empty all clear the control.
            if (val == null || val == System.DBNull.Value || val.ToString().Length == 0)
            {
 	            id=slika=string.Empty;
                Image = null;
            }
            else 
            {
              id=val.ToString();
              SQL.SlikaID(id);
              // LoadImage also fills slika through its out parameter, so both strings follow the
              // loaded value.
              Image = SQL.LoadImage(id, out slika); 
            }
            
        }

        public bool Required()
        {
            return objectRequired;
        }

        #endregion
        #region ISerializeObject Members

        public void SetBinding(SerializeDatabaseIO io)
        {
            // Each non-empty column name adds one entry pointing back to this control with the
            // shared SQLDbType; the write entry passes an extra true flag.
            if (!string.IsNullOrEmpty(sqlReadObject))
                io.dbReadObjects.Add(new SerializeDatabaseObject(sqlReadObject, sqlType, this));
            if (!string.IsNullOrEmpty(sqlWriteObject))
                io.dbWriteObjects.Add(new SerializeDatabaseObject(sqlWriteObject, sqlType, this, true));
        }

        #endregion


        public void UcitajSliku(string fajl)
        {
            try
            {
                // If LoadImage throws, slika keeps its old value and no change is reported; the
                // exception is only logged.
                this.Image = SQL.LoadImage(fajl);
                slika = fajl;
                SetChanged();
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
        }
        private void SetChanged()
        {
            // The form is looked up once and cached, with FindForm run through Invoke when called
            // off the UI thread; if none is found yet, the lookup repeats next time.
            if (parentForm == null)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => { parentForm = FindForm(); }));
                }
                else
                {
                    parentForm = FindForm();
                }
            }
            // Only forms implementing IDetectChange are notified.
            if (parentForm is IDetectChange)
            {
                ((IDetectChange)parentForm).DataChanged();
            }
        }

        public void UcitajSlikuAsync(object _id)
        {
            // Same empty rules as SetValue; clearing happens at once on the calling thread.
            if (_id == null || _id == System.DBNull.Value || _id.ToString().Length == 0)
            {
                id = slika = string.Empty;
                Image = null;
            }
            else
            {
                 id = _id.ToString();
            
                // The Wait resource is shown first, then the loaded image, each set through Invoke
                // because the control must be updated on its own thread; this path reports no
                // change to the form.
                ThreadPoolELVIVEX.QueueUserWorkItem(
                 delegate(object o)
                 {
                     Invoke(new MethodInvoker(() => { this.Image = Resources.Wait; }));
                     Image img = SQL.LoadImage(id, out slika);
                     Invoke(new MethodInvoker(() => { this.Image = img; }));
                 }
                    );
                
            }

        }
    }
}
