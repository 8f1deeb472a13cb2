namespace OfficeSupport.Prijevodi
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OfficeSupport.Prijevodi.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string openingDocument
        {
            get
            {
                return ResourceManager.GetString("openingDocument", resourceCulture);
            }
        }

        internal static string printingDocument
        {
            get
            {
                return ResourceManager.GetString("printingDocument", resourceCulture);
            }
        }

        internal static string problemiOO
        {
            get
            {
                return ResourceManager.GetString("problemiOO", resourceCulture);
            }
        }

        internal static string provjeraMSO
        {
            get
            {
                return ResourceManager.GetString("provjeraMSO", resourceCulture);
            }
        }

        internal static string provjeraOO
        {
            get
            {
                return ResourceManager.GetString("provjeraOO", resourceCulture);
            }
        }

        internal static string restartOO
        {
            get
            {
                return ResourceManager.GetString("restartOO", resourceCulture);
            }
        }

        internal static string savingDocument
        {
            get
            {
                return ResourceManager.GetString("savingDocument", resourceCulture);
            }
        }

        internal static string scaningData
        {
            get
            {
                return ResourceManager.GetString("scaningData", resourceCulture);
            }
        }

        internal static string startingOO
        {
            get
            {
                return ResourceManager.GetString("startingOO", resourceCulture);
            }
        }
    }
}
