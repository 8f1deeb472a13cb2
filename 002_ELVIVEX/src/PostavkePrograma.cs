/*
 * Carries the logged-in user's settings as one value type with only public fields and no logic, so
 * callers read and write each setting directly. Because it is a struct, assigning it or passing it
 * by value copies every field, and changes made to a copy never reach the original.
 */
using System.Drawing;
using OfficeSupport;

namespace ELVIVEX
{
    /// <summary>
    /// Postavke programa za prijavljenog djelatnika (SQL.postavkePrograma). SQL.DohvatiOsnovnePodatkeDjelatnika
    /// postavlja zadane vrijednosti i zatim ih mijenja prema postavke.dohvati_extended_info_user.
    /// Polja su javna polja jer se refData i invoicePrintoutCount predaju kao out argumenti.
    /// </summary>
    public struct PostavkePrograma
    {
        public bool askEnd;
        public bool MaxWnd;
        public bool showToolBar;
        public ToolBarLocation programsToolBar;
        public string defJez;
        public bool potNew;
        public bool potUpdt;
        /// <summary>Vrijeme osvježavanja podataka (refresh_data_timeout).</summary>
        public int refData;
        public bool refOnLoad;
        public bool refOnChange;
        public bool cacheAll;
        public bool cacheCommon;
        public bool cacheForms;
        /// <summary>
        /// Zero in a default-constructed value; nothing in this struct enforces a range.
        /// </summary>
        public int dropDownItemsLimit;
        public FilterType filterType;
        public bool lokalniFilter;
        public bool registrirajTable;
        public bool refFilter;
        public bool parentWindow;
        public bool useFocus;
        /// <summary>
        /// The Color fields hold Color.Empty in a default-constructed value, not a visible colour,
        /// until one is assigned.
        /// </summary>
        public Color focusBojaText;
        public Color focusedAC;
        public Color focusBojaCbRb;
        public DataLocation cijeneProizvoda;
        public DataLocation cijeneDobavljaca;
        public NotificationType notificationType;
        public int invoicePrintoutCount;
        /// <summary>
        /// There is one UseOfficeApplication value per office suite, next to the preferredOffice
        /// string; nothing in the struct keeps these consistent.
        /// </summary>
        public UseOfficeApplication useOpenOffice;
        public UseOfficeApplication useMicrosoftOffice;
        public string preferredOffice;
        public bool useMaterialName;
        public bool focusMaterialName;
        public bool useTabNavigation;
        public bool printDocumentByDefault;
        public bool skipPriceFields;
        public bool allowSettingCost;
        public DataLocation tableConnections;
        public bool autocompleteInfo;
        public bool useGroupBoxStyle;
        public GroupBoxDrawMode groupBoxDrawMode;
        public Color defaultGroupBoxColor;
        public Color activeGroupBoxColor;
    }
}
