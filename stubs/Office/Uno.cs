// Stand-in for OpenOffice's CLI UNO assemblies (cli_basetypes, cli_ure, cli_uretypes: namespaces
// uno, uno.util, unoidl.com.sun.star.*): OpenOffice is a host program that can't run here. Only the
// types and members that 003_OfficeSupport calls, written from those calls. Bootstrap gives a
// context whose desktop opens the plain documents of Dokument.cs (UnoDokument.cs).
namespace uno
{
    /// <summary>
    /// Holds only the value, unlike the CLI UNO Any, which also carries the UNO type of that value.
    /// </summary>
    internal struct Any
    {
        public Any(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}

namespace uno.util
{
    internal static class Bootstrap
    {
        /// <summary>
        /// Unlike the real bootstrap, which starts or connects to an office process and can fail
        /// when none is reachable, this one builds a new in-process context on every call, so each
        /// caller gets its own desktop.
        /// </summary>
        public static unoidl.com.sun.star.uno.XComponentContext bootstrap()
        {
            return new OfficeStandIn.UnoKontekst();
        }
    }
}

namespace unoidl.com.sun.star.uno
{
    internal class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }

    internal interface XComponentContext
    {
        object getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    internal interface XComponent
    {
    }

    internal interface XMultiServiceFactory
    {
        object createInstance(string aServiceSpecifier);
    }
}

namespace unoidl.com.sun.star.beans
{
    /// <summary>
    /// Only Name and Value here, unlike the UNO PropertyValue, which also has Handle and State
    /// fields.
    /// </summary>
    internal class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }
}

namespace unoidl.com.sun.star.awt
{
    internal interface XWindow
    {
        void setVisible(bool Visible);
    }
}

namespace unoidl.com.sun.star.container
{
    internal interface XIndexAccess
    {
        int getCount();
        global::uno.Any getByIndex(int Index);
    }

    internal interface XNameAccess
    {
        global::uno.Any getByName(string aName);
        string[] getElementNames();
    }
}

namespace unoidl.com.sun.star.frame
{
    using unoidl.com.sun.star.beans;
    using unoidl.com.sun.star.lang;

    internal interface XComponentLoader
    {
        XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments);
    }

    internal interface XDesktop
    {
        XFrame getCurrentFrame();
    }

    internal interface XFrame
    {
        awt.XWindow getContainerWindow();
    }

    internal interface XController
    {
        XFrame getFrame();
    }

    internal interface XModel
    {
        XController getCurrentController();
    }

    internal interface XStorable
    {
        void store();
        void storeToURL(string URL, PropertyValue[] Arguments);
    }

    internal interface XDispatchProvider
    {
    }

    internal interface XDispatchHelper
    {
        void executeDispatch(XDispatchProvider DispatchProvider, string URL, string TargetFrameName, int SearchFlags,
            PropertyValue[] Arguments);
    }
}

namespace unoidl.com.sun.star.table
{
    internal interface XCell
    {
        string getFormula();
        void setFormula(string aFormula);
    }

    internal interface XCellRange
    {
        XCell getCellByPosition(int nColumn, int nRow);
    }

    internal interface XTableRows
    {
        void insertByIndex(int nIndex, int nCount);
    }

    internal interface XColumnRowRange
    {
        XTableRows getRows();
    }
}

namespace unoidl.com.sun.star.text
{
    using unoidl.com.sun.star.container;
    using unoidl.com.sun.star.table;

    internal interface XText
    {
        string getString();
        void setString(string aString);
    }

    internal interface XTextRange
    {
        XText getText();
        void setString(string aString);
    }

    internal interface XSimpleText
    {
        XTextCursor createTextCursor();
    }

    internal interface XTextCursor
    {
        void gotoStart(bool bExpand);
    }

    internal interface XTextDocument
    {
        XText getText();
    }

    internal interface XTextTable
    {
        XTableRows getRows();
        XIndexAccess getColumns();
        string[] getCellNames();
        XCell getCellByName(string aCellName);
    }

    internal interface XTextTablesSupplier
    {
        XNameAccess getTextTables();
    }
}

namespace unoidl.com.sun.star.sheet
{
    using unoidl.com.sun.star.table;

    internal interface XSpreadsheetDocument
    {
        XSpreadsheets getSheets();
    }

    internal interface XSpreadsheets
    {
    }

    internal interface XSpreadsheet : XCellRange
    {
        XCellRange getCellRangeByName(string aRange);
    }
}

namespace unoidl.com.sun.star.util
{
    internal interface XCloseable
    {
        void close(bool DeliverOwnership);
    }

    internal interface XSearchDescriptor
    {
        void setSearchString(string aString);
    }

    internal interface XReplaceDescriptor
    {
        void setReplaceString(string aReplaceString);
    }

    internal interface XSearchable
    {
        XSearchDescriptor createSearchDescriptor();
        object findFirst(XSearchDescriptor xDesc);
    }

    internal interface XReplaceable : XSearchable
    {
        XReplaceDescriptor createReplaceDescriptor();
        void replaceAll(XSearchDescriptor xDesc);
    }
}

namespace unoidl.com.sun.star.view
{
    internal interface XPrintable
    {
        void print(beans.PropertyValue[] xOptions);
    }
}
