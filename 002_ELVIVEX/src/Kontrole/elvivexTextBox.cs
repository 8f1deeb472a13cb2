namespace ELVIVEX.Kontrole
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Our custom textbox
    /// </summary>
    public partial class elvivexTextBox : System.Windows.Forms.TextBox, ISerializeObject, INGSDataBinding
    {
        #region DB Backend properties

        /// <summary>
        /// When true, the control is painted with FocusedColor while focused and NormalColor
        /// otherwise.
        /// </summary>
        private bool useStyle = true;
        private Color focusedColor = Color.Yellow;
        /// <summary>
        /// Colour used without focus; SystemColors.Window keeps the standard text box background.
        /// </summary>
        private Color normalColor = SystemColors.Window;
        
        /// <summary>
        /// Mirrors Text: OnTextChanged copies Text here on every edit, and GetValue returns this
        /// copy rather than reading Text, so it can be read without touching the control.
        /// </summary>
        private string value = string.Empty;

        /// <summary>
        /// This property designates a database object we're supposed to read from, as some intelligent command. Forms will load all valid objects initially
        /// </summary>
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLReadObject { get { return sqlReadObject; } set { sqlReadObject = value; } }
        /// <summary>
        /// Empty means no read binding; SetBinding only registers a read object when this has text,
        /// with ReadTransformation handlers attached.
        /// </summary>
        private string sqlReadObject = string.Empty;
        /// <summary>
        /// This property designates a database object we're supposed to store data to. This means that after calling io.WriteData(); these object will be saved
        /// </summary>
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLWriteObject { get { return sqlWriteObject; } set { sqlWriteObject = value; } }
        /// <summary>
        /// Empty means no write binding; when set, SetBinding attaches ValidateObject and
        /// WriteTransformation handlers, so subscribe to them before SetBinding runs.
        /// </summary>
        private string sqlWriteObject = string.Empty;
        
        /// <summary>
        /// Used when said control is rarely used and 1 field can have many of these
        /// </summary>
        [Category("ELVIVEX"), DefaultValue("")]
        public string SQLCustomTable { get { return sqlCustomTable; } set { sqlCustomTable = value; } }
        private string sqlCustomTable = string.Empty;

        /// <summary>
        /// What is the npgsql data type?
        /// </summary>
        [Category("ELVIVEX"), DefaultValue(NpgsqlTypes.NpgsqlDbType.Timestamp)]
        public NpgsqlTypes.NpgsqlDbType SQLDbType { get { return sqlType; } set { sqlType = value; } }
        /// <summary>
        /// Defaults to Timestamp even for a text box, so set SQLDbType to match the bound column;
        /// SetBinding passes it into both the read and write objects.
        /// </summary>
        private NpgsqlTypes.NpgsqlDbType sqlType = NpgsqlTypes.NpgsqlDbType.Timestamp;

        /// <summary>
        /// Use this if you've shown this control using .ShowDialog() and want a custom styling
        /// </summary>
        [Category("ELVIVEX"), DefaultValue(false)]
        public bool CustomStyle { get { return customStyle; } set { customStyle = value; } }


        #endregion

        #region Color Styling

        /// <summary>
        /// Use a focused color to specify in which color to paint the control on focus
        /// </summary>
        [Category("ELVIVEX")]
        public Color FocusedColor
        {
            get { return focusedColor; }
            set { focusedColor = value; }
        }

        /// <summary>
        /// Use a normal color to specify in which color to paint the control without focus
        /// </summary>
        [Category("ELVIVEX")]
        public Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; }
        }

        /// <summary>
        /// Use a color styling after focus
        /// </summary>
        [DefaultValue(true), Category("ELVIVEX")]
        public bool UseStyle
        {
            get { return useStyle; }
            set { useStyle = value; }
        }       

        #endregion

        public elvivexTextBox() { }
    }
}
