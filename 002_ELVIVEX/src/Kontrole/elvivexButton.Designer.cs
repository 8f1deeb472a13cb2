using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ELVIVEX.Kontrole {
        /// <summary>
        /// Summary description for elvivexButton.
        /// </summary>
        public class elvivexButton : Button, ISupportInitialize {
                private string elvivex_slika;
                private bool custom_location;

                /// <summary> 
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                public elvivexButton() {
                        // This call is required by the Windows.Forms Form Designer.
                        InitializeComponent();
                }
                [Category("elvivex")]
                [Localizable(true)]
                [System.ComponentModel.DefaultValue("")]
                public string elvivexSlika {
                        get {
                                return elvivex_slika;
                        }
                        set {
                                elvivex_slika = value;
                        }
                }
                [Category("elvivex")]
                [System.ComponentModel.DefaultValue(false)]
                [Localizable(true)]
                public bool elvivexCustomLocation {
                        get {
                                return custom_location;
                        }
                        set {
                                custom_location = value;
                        }
                }

                #region ISupportInitialize Members

                public void BeginInit() {

                        // does nothing
                }

                public void EndInit() {
                        if (!String.IsNullOrEmpty(elvivex_slika)) {
                                if (!custom_location) {
                                        ImageAlign = ContentAlignment.MiddleLeft;
                                        TextImageRelation = TextImageRelation.ImageBeforeText;
                                }

                                if (!SQL.IsDesignTime) { // runtime
                                        BackColor = SystemColors.Control;
                                        UseVisualStyleBackColor = true;
                                        Image = SQL.LoadSystemImage(elvivex_slika);
                                } else { // designtime
                                        BackColor = Color.LightGray;
                                        Image = null;
                                }
                        }

                }


                #endregion

                /// <summary> 
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing) {
                        if (disposing && components != null) {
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
                        //      
                        // elvivexButton
                        //
                        this.SuspendLayout();

                        this.ResumeLayout(false);
                }
                #endregion
        }
}
