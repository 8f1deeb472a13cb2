namespace ELVIVEX.Kontrole
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class elvivexTextBox : System.Windows.Forms.TextBox, ISerializeObject, INGSDataBinding
    {
        private bool objectRequired = false;
        private bool customStyle = false;
        private Form parentForm ;

        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation WriteTransformation;
        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.CustomTransformation ReadTransformation;
        [Category("ELVIVEX")]
        public event SerializeDatabaseObject.ObjectValidation ValidateObject;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            value = this.Text;
            SetChanged();
        }

        private void SetChanged()
        {
            if (parentForm == null)
            {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate
                        {
                            parentForm = FindForm() as Form;
                        }));
                else
                    parentForm = FindForm() as Form;
            }

            IDetectChange form = parentForm as IDetectChange;
            if(form != null)
                form.DataChanged();
        }

        public object SerializeObject(Npgsql.NpgsqlCommand com)
        {
            return null;
        }

        public object GetValue() { return value; }
        public object GetValue(string property) { return GetValue(); }

        public void SetValue(object val)
        {
            if (val == null || val == DBNull.Value) val = string.Empty;

            if (this.InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate
                {
                    Text = val.ToString();
                }));
            else
                Text = val.ToString();
        }

        public bool Required() { return objectRequired; }

        public void SetBinding(ELVIVEX.Components.SerializeDatabaseIO io)
        {
            if (!string.IsNullOrEmpty(sqlReadObject))
            {
                SerializeDatabaseObject obj = new SerializeDatabaseObject(sqlReadObject, sqlType, this);
                if (this.ReadTransformation != null)
                    foreach (var method in ReadTransformation.GetInvocationList())
                        obj.Transformation += method as SerializeDatabaseObject.CustomTransformation;

                io.dbReadObjects.Add(obj);
            }

            if (!string.IsNullOrEmpty(sqlWriteObject))
            {
                SerializeDatabaseObject obj = new SerializeDatabaseObject(sqlWriteObject, sqlType, this);
                if (this.ValidateObject != null)
                    foreach (var method in ValidateObject.GetInvocationList())
                        obj.Validation+= method as SerializeDatabaseObject.ObjectValidation;

                if (this.WriteTransformation != null)
                    foreach (var method in WriteTransformation.GetInvocationList())
                        obj.Transformation += method as SerializeDatabaseObject.CustomTransformation;

                io.dbWriteObjects.Add(obj);
            }

        }

        public void Fokusiraj()
        {
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(delegate
                {
                    this.Focus(); 
                    this.SelectAll();
                }));
            else
            { this.Focus(); this.SelectAll(); }        
        }
    }
}
