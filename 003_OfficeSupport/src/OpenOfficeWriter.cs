/*
 * Drives an OpenOffice Writer text document through the UNO bridge. The create and load routines
 * open a document through the desktop component loader and publish their outcome as codes in
 * thread_state. The other members read and fill the document's text tables and search and replace
 * its text. Most table and search operations hold the shared sync lock and turn failures into a
 * false return. Methods that need the tables obtain them through DohvatiTabliceDokumenta.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using uno;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;
using unoidl.com.sun.star.view;
using unoidl.com.sun.star.table;

namespace OfficeSupport {
    /// <summary>
    /// Writer-specific subclass of OpenOffice: it overrides the create and load hooks and keeps a
    /// text-document view of the loaded component.
    /// </summary>
    internal class OpenOfficeWriter : OpenOffice, IOfficeSupport, IDisposable {
        /// <summary>
        /// Holds the same object as the base field document once a load succeeds; it is null before
        /// that and after Dispose.
        /// </summary>
        internal XTextDocument xTextDocument = null;

        internal OpenOfficeWriter(Delegate _status) {
            status = _status;
        }

        /// <summary>
        /// Opens a new empty Writer document and reports the outcome in thread_state: -3 for no
        /// desktop loader, -4 for no component, -5 for no text document, -10 for any exception and
        /// 2 for success.
        /// </summary>
        protected override void TryToCreateDocument() {
            try {
                aLoader = (XComponentLoader)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");
                if (aLoader == null) {
                    // Interlocked.Exchange writes the code atomically, so a reader on another
                    // thread sees the whole value.
                    Interlocked.Exchange(ref thread_state, -3);
                    return;
                }

                xComponent = initDocument(aLoader, "private:factory/swriter", "_blank");
                if (xComponent == null) {
                    Interlocked.Exchange(ref thread_state, -4);
                    return;
                }

                // Both fields are set so that code working on document, like the keyword search
                // below, and code working on xTextDocument act on the same component.
                document = xTextDocument = (XTextDocument)xComponent;

                if (xTextDocument == null) {
                    Interlocked.Exchange(ref thread_state, -5);
                    return;
                }
                xFrame = ((XDesktop)aLoader).getCurrentFrame();
                Interlocked.Exchange(ref thread_state, 2);
            } catch {
                Interlocked.Exchange(ref thread_state, -10);
            }
        }
        public bool StvoriDokument() {
            return base.StvoriDokument();
        }
        public bool UcitajDokument(string fajl) {
            return base.UcitajDokument(fajl);
        }
        public bool ZatvoriDokument() {
            // The as cast yields null when the component lacks XCloseable, and the base then
            // receives that null.
            return base.ZatvoriDokument(xTextDocument as XCloseable);
        }
        public bool PrikaziDokument() {
            // Walks model, controller, frame and container window; a null document or any UNO
            // failure throws inside the try and gives false.
            try {
                ((XModel)xTextDocument).getCurrentController().getFrame().getContainerWindow().setVisible(true);
            } catch {
                return false;
            }
            return true;
        }
        public bool SakriDokument() {
            try {
                ((XModel)xTextDocument).getCurrentController().getFrame().getContainerWindow().setVisible(false);
            } catch {
                return false;
            }
            return true;
        }
        public bool SnimiDokument() {
            return base.SnimiDokument(xTextDocument as XStorable);
        }
        public bool SnimiDokument(string fajl) {
            return SnimiDokument(xTextDocument as XStorable, fajl);
        }

        /// <summary>
        /// Follows the same flow and status codes as TryToCreateDocument, but opens an existing
        /// file and passes the Hidden load property taken from sakriven.
        /// </summary>
        protected override void TryToLoadDocument(string fajl) {
            try {
                aLoader = (XComponentLoader)xRemoteFactory.createInstance("com.sun.star.frame.Desktop");
                if (aLoader == null) {
                    Interlocked.Exchange(ref thread_state, -3);
                    return;
                }

                PropertyValue[] sakriv = new PropertyValue[1];
                sakriv[0] = new PropertyValue();
                sakriv[0].Name = "Hidden";
                sakriv[0].Value = new Any(this.sakriven);

                xComponent = aLoader.loadComponentFromURL("file:///" + fajl.Replace('\\', '/'), "_blank", 0, sakriv);

                if (xComponent == null) {
                    Interlocked.Exchange(ref thread_state, -4);
                    return;
                }

                document = xTextDocument = (XTextDocument)xComponent;

                if (xTextDocument == null) {
                    Interlocked.Exchange(ref thread_state, -5);
                    return;
                }
                xFrame = ((XDesktop)aLoader).getCurrentFrame();
                Interlocked.Exchange(ref thread_state, 2);
            } catch {
                Interlocked.Exchange(ref thread_state, -10);
            }
        }
        /// <summary>
        /// Appends frameValue to the text already in cell (0,0) of the named table rather than
        /// overwriting it. A missing table or cell throws and gives false. It takes no lock itself.
        /// </summary>
        protected bool SetFrameValue(string frameName, string frameValue) {
            try {
                XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();

                XTextTable textTable = ((XTextTable)textDoc.getTextTables().getByName(frameName).Value);

                XCellRange oCellRange = (XCellRange)textTable;

                XCell xCell = oCellRange.getCellByPosition(0, 0);
                XText xCellText = (XText)xCell;

                xCellText.setString(xCellText.getString() + frameValue);
            } catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends in the same way at getCellByPosition(posx, posy); UNO takes the column index
        /// first, then the row.
        /// </summary>
        protected bool SetFrameValue(string frameName, int posx, int posy, string frameValue) {
            try {
                XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
                XTextTable textTable = ((XTextTable)textDoc.getTextTables().getByName(frameName).Value);

                XCellRange oCellRange = (XCellRange)textTable;

                XCell xCell = oCellRange.getCellByPosition(posx, posy);

                XText xCellText = (XText)xCell;

                xCellText.setString(xCellText.getString() + frameValue);

            } catch {
                return false;
            }
            return true;
        }
        public bool IspisiDokument(int koliko) {
            // The count is narrowed to short, so values outside -32768..32767 wrap; for example,
            // 40000 becomes -25536.
            return base.IspisiDokument((short)koliko, xTextDocument as XPrintable);
        }

        /// <summary>
        /// Makes the window visible first, then dispatches the .uno:PrintPreview command to the
        /// document's frame through a DispatchHelper. The result of PrikaziDokument is ignored, so
        /// only errors thrown in this block give false.
        /// </summary>
        public bool PreviewIspisaDokumenta() {
            lock (sync) {
                try {
                    PrikaziDokument();
                    XDispatchProvider dispatchProvider = (XDispatchProvider)((XModel)xTextDocument).getCurrentController().getFrame();
                    XDispatchHelper dispatchHelper = (XDispatchHelper)xRemoteFactory.createInstance("com.sun.star.frame.DispatchHelper");
                    
                    dispatchHelper.executeDispatch(dispatchProvider, ".uno:PrintPreview", "", 0, new PropertyValue[0]);
                } catch {
                    return false;
                }
            }
            return true;
        }

        public bool IdiNaPocetak() {
            lock (sync) {
                try {
                    // Creates a new cursor over the body text and moves it to the start; false
                    // means no selection is extended.
                    XTextCursor textCursor = ((XSimpleText)xTextDocument.getText()).createTextCursor();
                    textCursor.gotoStart(false);
                } catch {
                    return false;
                }
            }
            return true;
        }

        #region IOfficeSupport Members

        /// <summary>
        /// This and the next two members are explicit implementations, reachable only through an
        /// IOfficeSupport reference. Inside the class, such as in the keyword fill, the bare name
        /// ZamijeniJedanString resolves to the base method.
        /// </summary>
        bool IOfficeSupport.PostojiString(string str) {
            return base.PostojiString(str);
        }

        bool IOfficeSupport.ZamijeniString(string stari, string novi) {
            return base.ZamijeniString(stari, novi);
        }

        bool IOfficeSupport.ZamijeniJedanString(string stari, string novi) {
            return base.ZamijeniJedanString(stari, novi);
        }

        public bool PronadjiStupacUTablici(string oznaka, out int stupac, out int tablica) {
            // Both outputs start at -1 so they are assigned on every return path, as C# requires
            // for out parameters.
            stupac = tablica = -1;

            lock (sync) {
                try {
                    XReplaceable xReplaceable = (XReplaceable)xTextDocument;
                    XSearchDescriptor xSearch = xReplaceable.createSearchDescriptor();
                    xSearch.setSearchString(oznaka);      
                } catch {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region IOfficeSupport Members

        public bool PostaviVrijednost(string tabla, int row, int colmn, string value) {
            lock (sync) {
                return SetFrameValue(tabla, row, colmn, value);
            }
        }

        public bool PostaviVrijednost(int rbr_table, int row, int colmn, string value) {
            lock (sync) {
                try {
                    // Environment.NewLine (\r\n on Windows) becomes \n first, so "a\r\nb" is
                    // written as "a\nb".
                    value = value.Replace(Environment.NewLine, "\n");
                    XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
                    // The table is chosen by zero-based position in getElementNames(); an index
                    // outside that array throws and gives false.
                    return SetFrameValue((textDoc.getTextTables().getElementNames())[rbr_table], row, colmn, value);
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Finds the first table containing any keyword, grows its template row to one row per
        /// DataTable row, then fills the keywords row by row; it returns true only when the whole
        /// fill completes.
        /// </summary>
        bool IOfficeSupport.PostaviKljucneRijeciUTablici(string[] rijeci, DataTable tabla, int rbrTab) {
            lock (sync) {
                try {
                    object result = null;
                    XTextRange range = null;
                    List<string> foundKeywords = new List<string>();
                    List<XCell> foundCellList = new List<XCell>();
                    bool hasTable = false;
                    XText textRange = null;
                    XCell textCell = null;
                    XTextTable table = null;
                    // First pass: findFirst locates each keyword's first occurrence and records
                    // every keyword that is found. Hits are used to resolve the table only until
                    // one hit's cell yields a table.
                    for (int i = 0; i < rijeci.Length; i++) {
                        XReplaceable xReplaceable = (XReplaceable)document; //XTextDocument
                        XSearchDescriptor xSearch = xReplaceable.createSearchDescriptor();
                        xSearch.setSearchString(rijeci[i]);

                        result = xReplaceable.findFirst(xSearch);
                        range = result as XTextRange;

                        if (range != null) {
                            foundKeywords.Add(rijeci[i]);
                            foundCellList.Add(range.getText() as XCell);

                            if (!hasTable) {
                                textRange = range.getText();
                                // A hit in body text rather than in a table cell gives a null
                                // XCell, which skips the lookup and leaves table null.
                                textCell = textRange as XCell;
                                if (textCell != null) {
                                    table = PronadjiTablicuSCell(textCell, rbrTab);
                                }

                                hasTable = table != null;
                            }
                        }
                    }

                    // The second pass runs only when the first found no table, and it stops at the
                    // first lookup that returns one.
                    if (!hasTable) {
                        for (int i = 0; i < foundKeywords.Count; i++) {
                            XReplaceable xReplaceable = (XReplaceable)document; //XTextDocument
                            XSearchDescriptor xSearch = xReplaceable.createSearchDescriptor();
                            xSearch.setSearchString(foundKeywords[i]);

                            result = xReplaceable.findFirst(xSearch);
                            range = result as XTextRange;

                            if (range != null) {
                                table = PronadjiTablicuSCell(textCell, rbrTab);

                                hasTable = table != null;

                                if (hasTable)
                                    break;
                            }
                        }
                    }

                    XTextCursor textCursor = ((XSimpleText)xTextDocument.getText()).createTextCursor();

                    // Row 0 is left untouched; row 1 holds the template that gets duplicated.
                    Int32 pocetak = 1;
                    // If neither pass found a table, table is null here and this line throws, so
                    // the catch path returns false.
                    XTableRows xta_rows = table.getRows();
                    XCellRange oCellRange = (XCellRange)table;
                    Int32 br_stupaca = table.getColumns().getCount();

                    // Inserts N-1 rows at index 1, which pushes the template down to row N. For 3
                    // data rows, two rows go in and the template moves from row 1 to row 3. With
                    // zero or one data row, nothing is inserted.
                    if (tabla.Rows.Count > 1) {
                        xta_rows.insertByIndex(pocetak, tabla.Rows.Count - 1);
                    }


                    // Copies the plain text of the template, now at row pocetak + N - 1, into
                    // every row from 1 to N, itself included, so each row starts with the keyword
                    // text.
                    for (Int32 br_redaka = 0; br_redaka < tabla.Rows.Count; br_redaka++) {
                        for (Int32 br_stup = 0; br_stup < br_stupaca; br_stup++) {
                            XText celija = (XText)oCellRange.getCellByPosition(br_stup, pocetak + br_redaka);
                            XText izvornaCelija = (XText)oCellRange.getCellByPosition(br_stup, pocetak + tabla.Rows.Count - 1);

                            celija.setString(izvornaCelija.getString());
                        }

                    }

                    // Keyword i is paired with DataTable column i, so rijeci must follow the
                    // column order. A found keyword whose index is beyond the column count throws,
                    // and the call returns false.
                    for (int i = 0; i < rijeci.Length; i++) {
                        if (foundKeywords.Contains(rijeci[i])) {
                            textCursor.gotoStart(false);

                            String trazeni_string = rijeci[i];
                            // Makes one ZamijeniJedanString call per data row, supplying row j's
                            // value on call j.
                            for (int j = 0; j < tabla.Rows.Count; j++) {
                                String zamjenski_string = tabla.Rows[j][i].ToString();
                                // Non-null DateTime values use the current culture's short date.
                                // All other values, including a null date, go through
                                // DokumentIspis.FormatBroj.
                                if (tabla.Columns[i].DataType == typeof(DateTime) && tabla.Rows[j][i] != DBNull.Value) {
                                    zamjenski_string = ((DateTime)tabla.Rows[j][i]).ToShortDateString();
                                } else {
                                    zamjenski_string = DokumentIspis.FormatBroj(tabla.Rows[j][i]);
                                }
                                ZamijeniJedanString(trazeni_string, zamjenski_string);
                            }
                        }
                    }

                    return true;
                } catch (System.Exception) {
                }
            }
            // Reached only through the catch; rows inserted and text replaced before the failure
            // stay in the document.
            return false;
        }

        /// <summary>
        /// Finds the table that holds cell. It first tries the table at 1-based position pocetna,
        /// or the first table when pocetna is past the end, then every other table in
        /// getElementNames() order. With three tables and pocetna 2, it checks index 1, then 0 and
        /// 2. It returns null when there are no tables or none contains the cell; pocetna 0 gives
        /// index -1 and throws.
        /// </summary>
        private XTextTable PronadjiTablicuSCell(XCell cell, Int32 pocetna) {
            XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
            XNameAccess xNameAccess = textDoc.getTextTables();
            String[] tablice = xNameAccess.getElementNames();

            XTextTable textTable = null;
            if (pocetna - 1 < tablice.Length) {
                Any any = xNameAccess.getByName(tablice[pocetna - 1]);
                textTable = ((XTextTable)any.Value);
            } else {
                if (tablice.Length > 0) {
                    Any any = xNameAccess.getByName(tablice[0]);
                    textTable = ((XTextTable)any.Value);
                } else {
                    return null;
                }
            }

            if (CellJeUTablici(textTable, cell))
                return textTable;

            for (int i = 0; i < tablice.Length; i++) {
                if (i == pocetna - 1)
                    continue;
                textTable = ((XTextTable)xNameAccess.getByName(tablice[i]).Value);

                if (CellJeUTablici(textTable, cell))
                    return textTable;
            }

            return null;
        }

        /// <summary>
        /// Uses the same search order as PronadjiTablicuSCell but matches by text: a table
        /// qualifies if any cell's getFormula() string contains key, compared ordinally and
        /// case-sensitively.
        /// </summary>
        private XTextTable PronadjiTablicuSRijeci(string key, Int32 pocetna) {
            XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
            XNameAccess xNameAccess = textDoc.getTextTables();
            String[] tablice = xNameAccess.getElementNames();

            XTextTable textTable = null;
            if (pocetna - 1 < tablice.Length) {
                Any any = xNameAccess.getByName(tablice[pocetna - 1]);
                textTable = ((XTextTable)any.Value);
            } else {
                if (tablice.Length > 0) {
                    Any any = xNameAccess.getByName(tablice[0]);
                    textTable = ((XTextTable)any.Value);
                } else {
                    return null;
                }
            }

            if (RijecJeUTablici(textTable, key))
                return textTable;

            for (int i = 0; i < tablice.Length; i++) {
                if (i == pocetna - 1)
                    continue;
                textTable = ((XTextTable)xNameAccess.getByName(tablice[i]).Value);

                if (RijecJeUTablici(textTable, key))
                    return textTable;
            }

            return null;
        }

        private bool CellJeUTablici(XTextTable tt, XCell cell) {
            // Fetches each cell by name and compares it with cell through Equals, so the cost
            // grows with the table's cell count.
            String[] cellnames = tt.getCellNames();
            for (int i = 0; i < cellnames.Length; i++) {
                if (tt.getCellByName(cellnames[i]).Equals(cell)) {
                    return true;
                }
            }

            return false;
        }
        private bool RijecJeUTablici(XTextTable tt, string key) {
            String[] cellnames = tt.getCellNames();
            for (int i = 0; i < cellnames.Length; i++) {
                if (tt.getCellByName(cellnames[i]).getFormula().Contains(key)) {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region IOfficeSupport Members


        /// <summary>
        /// Grows the named table to rows copies of row 1. Each pass inserts a row at index 1 and
        /// copies into it the text of row 2, which was row 1 before the insert. For rows 3, two
        /// passes leave rows 1 to 3 with the same text; rows 0 or 1 changes nothing.
        /// </summary>
        public bool PostaviTablicu(string naziv, int rows, int columns) {
            lock (sync) {
                try {
                    XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
                    XTextTable textTable = ((XTextTable)textDoc.getTextTables().getByName(naziv).Value);

                    XTableRows xta_rows = textTable.getRows();
                    XCellRange oCellRange = (XCellRange)textTable;
                    XIndexAccess stupci = textTable.getColumns();


                    Int32 br_stupaca = stupci.getCount();

                    for (Int32 i = 1; i < rows; i++) {
                        xta_rows.insertByIndex(1, 1);


                        for (int o = 0; o < br_stupaca; o++) {
                            var celija = (XText)oCellRange.getCellByPosition(o, 1);
                            var izvornaCelija = (XText)oCellRange.getCellByPosition(o, 2);

                            celija.setString((izvornaCelija.getString()));
                        }
                    }

                } catch (unoidl.com.sun.star.uno.Exception) {
                    // UNO errors give false. Any other exception is replaced by one that carries
                    // only the table name, without the original as inner exception.
                    return false;
                } catch {
                    throw new System.Exception("Greska u tablici " + naziv);
                }
            }
            return true;
        }

        public bool PostaviTablicu(int rbrTablice, int rows, int columns) {
            lock (sync) {
                try {
                    XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
                    // An out-of-range index is not a UNO error, so it surfaces as the exception
                    // carrying the number. Re-entering sync in the string overload works because
                    // lock is reentrant on the same thread.
                    return PostaviTablicu(textDoc.getTextTables().getElementNames()[rbrTablice], rows, columns);
                } catch (unoidl.com.sun.star.uno.Exception) {
                    return false;
                } catch {
                    throw new System.Exception("Greska u tablici " + rbrTablice);
                }
            }
        }
        #endregion


        public bool UpisiUPolje(string tabla, int row, int colmn, string value) {
            lock (sync) {
                try {
                    XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();

                    XTextTable textTable = ((XTextTable)textDoc.getTextTables().getByName(tabla).Value);

                    XCellRange oCellRange = (XCellRange)textTable;

                    // UNO's getCellByPosition takes the column first, so colmn goes before row,
                    // and value is appended to the existing text.
                    XCell xCell = oCellRange.getCellByPosition(colmn, row);
                    XText xCellText = (XText)xCell;

                    xCellText.setString(xCellText.getString() + value);

                } catch {
                    return false;
                }
            }
            return true;
        }
        public bool UpisiUPolje(int tabla, int row, int colmn, string value) {
            lock (sync) {
                try {
                    XTextTablesSupplier textDoc = DohvatiTabliceDokumenta();
                    // Resolves the zero-based table index to a name and calls the string overload,
                    // which takes sync again on the same thread.
                    return UpisiUPolje((textDoc.getTextTables().getElementNames())[tabla], row, colmn, value);
                } catch {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns the document as a tables supplier. While xTextDocument is null, it polls every
        /// 100 ms for up to 100 tries, about ten seconds, then points document at the result. If
        /// the document never arrives, null is returned and the caller's next call on it throws.
        /// </summary>
        private XTextTablesSupplier DohvatiTabliceDokumenta() {
            try {
                int counter = 0;
                if (xTextDocument == null) {
                    while (counter < 100) {
                        counter++;
                        Thread.Sleep(100);
                        if (xTextDocument != null) break;
                    }
                    document = xTextDocument;
                }
                return (XTextTablesSupplier)xTextDocument;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Opens file in the given target frame with no load properties, so unlike
        /// TryToLoadDocument the new document gets no Hidden setting.
        /// </summary>
        private static unoidl.com.sun.star.lang.XComponent initDocument(XComponentLoader aLoader, string file, string target) {

            XComponent xComponent = aLoader.loadComponentFromURL(file, target, 0, new PropertyValue[0]);

            return xComponent;
        }


        /// <summary>
        /// Declared with new, so it hides OpenOffice.Dispose. Because the class re-lists
        /// IDisposable, using blocks and IDisposable calls reach this method, while a call through
        /// an OpenOffice-typed reference runs only the base version.
        /// </summary>
        public new void Dispose() {
            document = xTextDocument = null;
            base.Dispose();
        }
    }
}
