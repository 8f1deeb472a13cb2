/*
 * Provides a spreadsheet on top of the OpenOffice base. The overrides TryToCreateDocument and
 * TryToLoadDocument run on the base worker thread, open a new or existing spreadsheet, and store
 * the document, its first sheet and the current frame before setting thread_state to 2. The
 * IOfficeSupport members pass to the base search, replace, print, save and close helpers using
 * xCalcDocument. Cell writes go to xSheet, the first sheet, under OpenOffice.sync, so create or
 * load must have succeeded before them.
 */
namespace OfficeSupport {
  using System;
  using System.Data;
  using System.Threading;

  using Prijevodi;
  using Properties;

  using uno;
  using unoidl.com.sun.star.beans;
  using unoidl.com.sun.star.container;
  using unoidl.com.sun.star.frame;
  using unoidl.com.sun.star.lang;
  using unoidl.com.sun.star.sheet;
  using unoidl.com.sun.star.table;
  using unoidl.com.sun.star.util;
  using unoidl.com.sun.star.uno;
  using unoidl.com.sun.star.view;
  using unoidl.com.sun.star.text;

  internal class OpenOfficeCalc : OpenOffice, IOfficeSupport, IDisposable {

    internal XSpreadsheetDocument xCalcDocument;
    internal XSpreadsheet xSheet;

    /// <summary>
    /// Stored in the base field that carries every progress message.
    /// </summary>
    internal OpenOfficeCalc(Delegate _status) {
      status = _status;
    }

    /// <summary>
    /// The codes -3, -4 and -5 mark which object came back null; private:factory/scalc with target
    /// _blank asks the desktop for a new empty spreadsheet in a new frame.
    /// </summary>
    protected override void TryToCreateDocument() {

      try {
        aLoader = (XComponentLoader)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");

        if(aLoader == null) {
          Interlocked.Exchange(ref thread_state, -3);
          return;
        }

        xComponent = initDocument(aLoader, "private:factory/scalc", "_blank");

        if(xComponent == null) {
          Interlocked.Exchange(ref thread_state, -4);
          return;
        }

        // document is set too, because the base search and replace helpers work on that field.
        document = xCalcDocument = (XSpreadsheetDocument)xComponent;

        if(xCalcDocument == null) {
          Interlocked.Exchange(ref thread_state, -5);
          return;
        }

        // Sheet 0 becomes the target of every cell write.
        xSheet = getSpreadsheet(xCalcDocument, 0);

        // The desktop's current frame is kept for showing, hiding and print preview.
        xFrame = ((XDesktop)aLoader).getCurrentFrame();

        Interlocked.Exchange(ref thread_state, 2);
      }
      catch {
        Interlocked.Exchange(ref thread_state, -10);
      }
    }

    bool IOfficeSupport.StvoriDokument() {
      return StvoriDokument();
    }

    public bool UcitajDokument(string fajl) {

      return base.UcitajDokument(fajl);
    }

    /// <summary>
    /// The document is cast to the interface the base helper needs; a null cast result makes that
    /// helper fail and return false.
    /// </summary>
    public bool ZatvoriDokument() {
      return ZatvoriDokument(xCalcDocument as XCloseable);
    }

    /// <summary>
    /// Shows the frame's window; without a frame from create or load the call throws and the result
    /// is false. Unlike the cell methods, it does not take sync.
    /// </summary>
    public bool PrikaziDokument() {

      try {
        xFrame.getContainerWindow().setVisible(true);
      }
      catch {
        return false;
      }

      return true;
    }

    public bool SakriDokument() {

      try {
        xFrame.getContainerWindow().setVisible(false);
      }
      catch {
        return false;
      }

      return true;
    }

    bool IOfficeSupport.PostojiString(string str) {

      return PostojiString(str);
    }

    bool IOfficeSupport.ZamijeniString(string stari, string novi) {

      return ZamijeniString(stari, novi);
    }

    bool IOfficeSupport.ZamijeniJedanString(string stari, string novi) {

      return ZamijeniJedanString(stari, novi);
    }

    bool IOfficeSupport.SnimiDokument() {

      return SnimiDokument(xCalcDocument as XStorable);
    }

    bool IOfficeSupport.SnimiDokument(string fajl) {

      return SnimiDokument(xCalcDocument as XStorable, fajl);
    }

    protected override void TryToLoadDocument(string fajl) {

      try {
        aLoader = (XComponentLoader)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");

        if(aLoader == null) {
          Interlocked.Exchange(ref thread_state, -3);
          return;
        }

        // Hidden comes from sakriven, so by default the file opens without a window.
        PropertyValue[] argsUrl = new PropertyValue[1];
        argsUrl[0] = new PropertyValue();
        argsUrl[0].Name = "Hidden";
        argsUrl[0].Value = new Any(sakriven);

        xComponent = aLoader.loadComponentFromURL("file:///" + fajl.Replace('\\', '/'), "_blank", 0, argsUrl);

        if(xComponent == null) {
          Interlocked.Exchange(ref thread_state, -4);
          return;
        }

        document = xCalcDocument = (XSpreadsheetDocument)xComponent;

        if(xCalcDocument == null) {
          Interlocked.Exchange(ref thread_state, -5);
          return;
        }

        xSheet = getSpreadsheet(xCalcDocument, 0);

        // Polls up to 10 × 100 ms = 1 s for a current frame; if none appears, xFrame stays null
        // and SakriDokument just returns false without failing the load.
        for(int i = 0; i < 10; i++) {
          xFrame = ((XDesktop)aLoader).getCurrentFrame();

          if(xFrame != null)
            break;

          Thread.Sleep(100);
        }

        SakriDokument();

        Interlocked.Exchange(ref thread_state, 2);
      }
      catch {
        Interlocked.Exchange(ref thread_state, -10);
      }
    }

    /// <summary>
    /// Appends cell_value to the cell's current formula text. cell_name names a range such as B3,
    /// and position (0, 0) is its top-left cell; a cell holding Total and a value of 42 ends up as
    /// Total42.
    /// </summary>
    private bool SetCellValue(string cell_name, string cell_value) {
      try {
        XCell xCell = xSheet.getCellRangeByName(cell_name).getCellByPosition(0, 0);
        xCell.setFormula(xCell.getFormula() + cell_value);
      }
      catch(System.Exception) {
        return false;
      }
      return true;
    }

    public bool IspisiDokument(int koliko) {

      // The int is narrowed to short without a check, so counts above 32767 wrap: 40000 becomes
      // -25536.
      return IspisiDokument((short)koliko, xCalcDocument as XPrintable);
    }

    public bool PreviewIspisaDokumenta() {

      lock(OpenOffice.sync) {
        try {
          XDesktop xDesktop = (XDesktop)aLoader;

          // Refreshes xFrame from the desktop and shows its window. Print preview is then
          // dispatched to that frame through a DispatchHelper created from the service manager.
          xFrame = xDesktop.getCurrentFrame();

          PrikaziDokument();

          XDispatchProvider xDispatch = (XDispatchProvider)xFrame;
          XDispatchHelper xDispathHelper = (XDispatchHelper)xRemoteFactory.createInstance("com.sun.star.frame.DispatchHelper");

          xDispathHelper.executeDispatch(xDispatch, ".uno:PrintPreview", "", 0, new PropertyValue[0]);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    private static XComponent initDocument(XComponentLoader aLoader, string file, string target) {

      XComponent xComp = aLoader.loadComponentFromURL(file, target, 0, new PropertyValue[0]);

      return xComp;
    }

    /// <summary>
    /// Reads the sheet collection through index access; getByIndex returns an Any whose Value is
    /// cast to a sheet.
    /// </summary>
    private static XSpreadsheet getSpreadsheet(XSpreadsheetDocument xSD, int nIndex) {

      XSpreadsheets xSheets = xSD.getSheets();
      XIndexAccess xIndexSheets = (XIndexAccess)xSheets;

      return (XSpreadsheet)xIndexSheets.getByIndex(nIndex).Value;
    }

    /// <summary>
    /// Declared with new, so a call through an OpenOffice reference runs only the base Dispose;
    /// this version clears the spreadsheet references first.
    /// </summary>
    public new void Dispose() {

      xSheet = null;
      document = xCalcDocument = null;

      base.Dispose();
    }

    public bool PostaviTablicu(string naziv, int rows, int pos) {
      lock(OpenOffice.sync) {
        try {
          int i = 0;

          // Waits up to 100 × 100 ms = 10 s for a document to appear before using it.
          if(xCalcDocument == null) {
            while(i < 100) {
              i++;
              Thread.Sleep(100);

              if(xCalcDocument != null)
                break;
            }
          }

          document = xCalcDocument;

          // The rows of the named range are reached through its XColumnRowRange interface.
          XCellRange xCellRange = xSheet.getCellRangeByName(naziv);
          XTableRows xCRows = ((XColumnRowRange)xCellRange).getRows();

          // broj redova  koji se trebaju umetnuti
          if(rows > 1) {
            // Inserts rows − 1 rows at index pos within the named range's rows, so rows = 4 adds 3
            // and rows of 1 or less adds none.
            xCRows.insertByIndex(pos, (rows - 1));
          }
        }
        catch(unoidl.com.sun.star.uno.Exception) {
          return false;
        }
        catch {
          // Exceptions that are not UNO exceptions, such as one from a null xSheet, are replaced
          // by one carrying the table name.
          throw new System.Exception("Greska u tablici " + naziv);
        }
      }

      return true;
    }

    public bool PostaviTablicu(int rbr, int rows, int pos) {

      return false;
    }

    public bool PostaviVrijednost(string tablica, int row, int colmn, string value) {

      lock(OpenOffice.sync) {
        try {

          // getCellByPosition takes the column first, then the row, both zero-based, so row 2,
          // colmn 1 is cell B3; setFormula replaces what the cell held, and the write goes to
          // xSheet.
          xSheet.getCellByPosition(colmn, row).setFormula(value);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    public bool PostaviVrijednost(int rbr, int row, int colmn, string value) {

      lock(OpenOffice.sync) {
        try {

          xSheet.getCellByPosition(colmn, row).setFormula(value);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    public bool IdiNaPocetak() {

      lock(OpenOffice.sync) {

      }

      return true;
    }

    public bool PronadjiStupacUTablici(string oznaka, out int stupac, out int tablica) {
      stupac = -1;
      tablica = -1;

      lock(OpenOffice.sync) {
        try {
          XReplaceable xReplace = (XReplaceable)xCalcDocument;

          XSearchDescriptor xSearchDescript = xReplace.createSearchDescriptor();
          xSearchDescript.setSearchString(oznaka);

          object zFound = xReplace.findFirst(xSearchDescript);
        }
        catch {
          return false;
        }
      }

      return true;
    }
    public bool UpisiUPolje(string tablica, int row, int colmn, string value) {

      lock(OpenOffice.sync) {
        try {
          // Appends value to the cell's formula text instead of replacing it: A1 holding 12 plus
          // value 3 gives 123.
          xSheet.getCellByPosition(colmn, row).setFormula(xSheet.getCellByPosition(colmn, row).getFormula() + value);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    public bool UpisiUPolje(int rbr, int row, int colmn, string value) {

      lock(OpenOffice.sync) {
        try {
          xSheet.getCellByPosition(colmn, row).setFormula(xSheet.getCellByPosition(colmn, row).getFormula() + value);
        }
        catch {
          return false;
        }
      }

      return true;
    }

    bool IOfficeSupport.PostaviKljucneRijeciUTablici(string[] rijeci, System.Data.DataTable tabla, int rbrTab) {

      return true;
    }
  }
}
