/*
 * Plain value types that carry data between other parts of the program: a PostgreSQL connection
 * with its command, status-bar entries, menu programs and buttons with image data,
 * function-to-form mappings with a string array, and per-table loader callbacks with register and
 * unregister handlers. None of them hold logic beyond constructors that copy arguments into fields
 * and fill in defaults. Because they are structs, assigning one copies its fields. The connection,
 * command, icon, delegate and array fields are references, so such copies share those objects.
 */
using System;
using System.Drawing;
using Npgsql;
using System.Threading;
using ELVIVEX.Forme;

namespace ELVIVEX
{
    //Paralelno izvođenje zahtjeva prema serveru - više transakcija
    //Čitanje - Funkcija ne provodi zapis na silazni server
    internal struct ReadServers
    {
        internal bool radi;
        internal NpgsqlConnection pgConnRead;
        internal NpgsqlCommand pgComRead;

        /// <summary>
        /// Each call builds a new NpgsqlConnection from the four strings, so every ReadServers
        /// value gets its own connection rather than sharing one.
        /// </summary>
        internal ReadServers(bool radi, string server, string baza, string login, string pass)
        {
            this.radi = radi;
            // The connection is only constructed here, not opened; whoever uses pgComRead has to
            // open pgConnRead first.
            pgConnRead = new NpgsqlConnection("server=" + server + ";database=" + baza + ";username=" + login + ";password=" + pass + ";persist security info=true");
            // The command is created from pgConnRead, so it runs on that connection and needs no
            // separate Connection assignment.
            pgComRead = pgConnRead.CreateCommand();
        }
    }
    //Struktura za inicijalizaciju StatusBar-a
    internal struct ObjektStatusBar
    {
        internal string tekst;
        internal Icon ikona;
        internal Delegate wcb;

        /// <summary>
        /// Stores the given Icon as it is.
        /// </summary>
        internal ObjektStatusBar(string _tekst, Icon _ikona, Delegate _wcb)
        {
            this.tekst = _tekst;
            this.ikona = _ikona;
            this.wcb = _wcb;
        }

        /// <summary>
        /// Turns the bitmap into a native icon handle with GetHicon and wraps it with
        /// Icon.FromHandle, so a null bitmap throws here.
        /// </summary>
        internal ObjektStatusBar(string _tekst, Bitmap _ikona, Delegate _wcb)
        {
            this.tekst = _tekst;
            this.ikona = Icon.FromHandle(_ikona.GetHicon());
            this.wcb = _wcb;
        }

        /// <summary>
        /// Text-only entry: ikona and wcb are null, so code reading this struct has to check both
        /// before use.
        /// </summary>
        internal ObjektStatusBar(string _tekst)
        {
            this.tekst = _tekst;
            this.ikona = null;
            this.wcb = null;
        }
    }
    public struct AvailablePrograms
    {
        public string programName;
        public string programMsText;
        public string programMsParent;
        public string programFunkcija;
        public int linkOrder;
        public string shortcutLink;
        public int imageType;
        public string imageLink;
        public string externImageLink;

        /// <summary>
        /// The short form fills shortcutLink, imageLink and externImageLink with string.Empty
        /// rather than null and sets imageType to 0, so these fields can be read without null
        /// checks.
        /// </summary>
        public AvailablePrograms(string name, string text, string parent, string funkcija, int order)
        {
            this.programName = name;
            this.programMsText = text;
            this.programMsParent = parent;
            this.programFunkcija = funkcija;
            this.linkOrder = order;
            this.shortcutLink = string.Empty;
            this.imageType = 0;
            this.imageLink = string.Empty;
            this.externImageLink = string.Empty;
        }
        /// <summary>
        /// Takes every field explicitly; string arguments are stored unchanged, so null here leaves
        /// a null field, unlike the short constructor.
        /// </summary>
        public AvailablePrograms(string name, string text, string parent, string funkcija, int order, string shortcut, int it, string img, string extern_img)
        {
            this.programName = name;
            this.programMsText = text;
            this.programMsParent = parent;
            this.programFunkcija = funkcija;
            this.linkOrder = order;
            this.shortcutLink = shortcut;
            this.imageType = it;
            this.imageLink = img;
            this.externImageLink = extern_img;
        }
    }
    public struct AvailableButtons
    {
        public string buttonName;
        public string buttonText;
        public string buttonFunkcija;
        public string shortcutLink;
        public int imageType;
        public string imageLink;
        public string externImageLink;

        /// <summary>
        /// Same defaults as the short AvailablePrograms constructor: empty strings for the link
        /// fields and imageType 0.
        /// </summary>
        public AvailableButtons(string name, string text, string funkcija)
        {
            this.buttonName = name;
            this.buttonText = text;
            this.buttonFunkcija = funkcija;
            this.shortcutLink = string.Empty;
            this.imageType = 0;
            this.imageLink = string.Empty;
            this.externImageLink = string.Empty;
        }
        public AvailableButtons(string name, string text, string funkcija, string shortcut, int it, string img, string extern_img)
        {
            this.buttonName = name;
            this.buttonText = text;
            this.buttonFunkcija = funkcija;
            this.shortcutLink = shortcut;
            this.imageType = it;
            this.imageLink = img;
            this.externImageLink = extern_img;
        }
    }
    public struct ProgramFunctions
    {
        public string programFunction;
        public string programForm;
        public string[] programPrava;

        /// <summary>
        /// The prava array is stored by reference, so later changes to the caller's array show
        /// through programPrava.
        /// </summary>
        public ProgramFunctions(string func, string form, string[] prava)
        {
            this.programFunction = func;
            this.programForm = form;
            this.programPrava = prava;
        }
    }
    public struct ExtendedTableLoaders
    {
        public string tableName;
        public WaitCallback tableLoader;
        public Alarm.HandleTableChangeEventHandler registerEvent;
        public Alarm.HandleTableChangeEventHandler unregisterEvent;
        public bool overrideExisting;

        /// <summary>
        /// Only stores the table name, the loader callback, both Alarm handlers and the override
        /// flag; nothing is invoked here.
        /// </summary>
        public ExtendedTableLoaders(string table, WaitCallback loader, Alarm.HandleTableChangeEventHandler reg, Alarm.HandleTableChangeEventHandler unreg, bool ov)
        {
            this.tableName = table;
            this.tableLoader = loader;
            this.registerEvent = reg;
            this.unregisterEvent = unreg;
            this.overrideExisting = ov;
        }
    }
}
