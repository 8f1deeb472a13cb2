/*
 * Wraps one hidden Excel instance behind the IOfficeSupport operations. The instance opens or
 * creates one workbook and reads and writes only its first worksheet. StvoriDokument or
 * UcitajDokument must run first, because every other member uses ms_workbook or ms_worksheet. Text
 * search and replace use Range.Find starting after A1, with whole-cell, case-sensitive matching.
 * Table and cursor members return true and do nothing. ZatvoriDokument or Dispose closes the
 * workbook without saving and quits Excel.
 */
using System;
using Excel=Microsoft.Office.Interop.Excel;
using Word=Microsoft.Office.Interop.Word;
using System.Reflection;
using System.Data;

namespace OfficeSupport
{
    class MicrosoftOfficeExcel : IOfficeSupport, IDisposable
    {
        /// <summary>
        /// Set together with ms_workbook by StvoriDokument and UcitajDokument. It always points at
        /// sheet 1 of the current workbook.
        /// </summary>
        private Excel._Worksheet ms_worksheet;
        private Excel._Workbook ms_workbook;
        private Excel._Application excel_app;

        /// <summary>
        /// Each object starts its own Excel process, kept hidden until PrikaziDokument,
        /// IspisiDokument or PreviewIspisaDokumenta makes it visible.
        /// </summary>
        internal MicrosoftOfficeExcel()
        {
            excel_app = new Excel.ApplicationClass();
            excel_app.Visible = false;
        }

        public bool StvoriDokument()
        {
            try
            {
                Object missing = Missing.Value;
                // Adds a new workbook and works on its first worksheet.
                ms_workbook = excel_app.Workbooks.Add(missing);

                // Worksheets are 1-based, so item 1 is the first sheet of the new workbook.
                ms_worksheet = ms_workbook.Worksheets.get_Item(1) as Excel._Worksheet;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ZatvoriDokument()
        {
            try
            {
                object SaveChanges = false;

                // The inner try/finally quits Excel even when Close throws, for example when no
                // workbook was ever created. The exception then reaches the outer catch and the
                // method returns false.
                try
                {
                    ms_workbook.Close(SaveChanges, Missing.Value, Missing.Value);
                }
                finally
                {
                    excel_app.Quit();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool PrikaziDokument()
        {
            try
            {
                excel_app.Visible = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SakriDokument()
        {
            try
            {
                excel_app.Visible = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SnimiDokument()
        {
            try
            {
                ms_workbook.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SnimiDokument(string fajl)
        {
            try
            {
                object fileName = fajl;

                // The only argument besides the file name is the access mode. xlShared saves the
                // workbook as a shared workbook, and every other option keeps Excel's default.
                ms_workbook.SaveAs(fileName, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlShared, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UcitajDokument(string fajl)
        {
            try
            {
                Missing Missing=Missing.Value;
                System.Globalization.CultureInfo current = System.Threading.Thread.CurrentThread.CurrentCulture;

                // Workbooks.Open runs under the en-US culture. The finally puts back the caller's
                // culture even when Open throws, so the thread is never left switched.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try
                {
                    ms_workbook = excel_app.Workbooks.Open(fajl, Missing, Missing, Missing, Missing,Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing);
                    ms_worksheet = ms_workbook.Worksheets.get_Item(1) as Excel._Worksheet;
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = current;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected bool SetFrameValue(string frameName, string frameValue)
        {
            try
            {
                // frameName must be a range of the form "A1:C3". The two parts become the corners
                // of the range, and every cell in it gets frameValue. A name without a colon makes
                // index [1] throw, and the method returns false.
                ms_worksheet.get_Range(frameName.Split(':')[0], frameName.Split(':')[1]).set_Value(frameValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The position is an offset from A1: posy rows down and posx columns right. For example,
        /// posx 2 and posy 3 write to C4.
        /// </summary>
        protected bool SetFrameValue(string frameName, int posx, int posy, string frameValue)
        {
            try
            {
                ((Excel.Range)ms_worksheet.Cells[1, 1]).get_Offset(posy, posx).set_Value(frameValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IspisiDokument(int koliko)
        {
            try
            {
                Missing Missing = Missing.Value;
                object copies = koliko;


                // Excel is made visible before printing, so the instance stays shown after the
                // print call.
                excel_app.Visible = true;

                // Arguments are From, To, Copies and Preview. The whole sheet prints koliko times
                // with no preview.
                ms_worksheet.PrintOut(Missing, Missing, copies, false, Missing, Missing, Missing, Missing);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool PreviewIspisaDokumenta()
        {
            try
            {
                excel_app.Visible = true;
                // The argument enables changes from the preview window. The method returns once
                // the preview closes.
                ms_worksheet.PrintPreview(true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool PostaviVrijednost(string tabla, int row, int colmn, string value)
        {
            // row and colmn are passed on as posx and posy, in that order.
            return SetFrameValue(tabla, row, colmn, value);
        }

        public bool PostaviVrijednost(int tabla, int row, int colmn, string value)
        {
            // The table number has no effect, because the offset overload works directly from A1
            // of the only sheet used.
            return SetFrameValue("", row, colmn, value);
        }

        public bool PostojiString(string str)
        {
            try
            {
                // The search starts after A1 and wraps, so A1 is checked last. It looks at
                // displayed values, needs the whole cell to equal str, and is case-sensitive.
                Excel.Range rFound =
                    ms_worksheet.Cells.Find(
                        str,
                        ms_worksheet.Cells[1, 1],
                        Excel.XlFindLookIn.xlValues,
                        Excel.XlLookAt.xlWhole,
                        Missing.Value,
                        Excel.XlSearchDirection.xlNext,
                        true,
                        Missing.Value,
                        Missing.Value);
                // Find returns null when no cell matches.
                return (rFound != null);
            }
            catch
            {
                return false;

            }
        }

        public bool ZamijeniString(string stari, string novi)
        {
            try
            {
                
                Excel.Range rFound =
                    ms_worksheet.Cells.Find(
                        stari,
                        ms_worksheet.Cells[1, 1],
                        Excel.XlFindLookIn.xlValues,
                        Excel.XlLookAt.xlWhole,
                        Missing.Value,
                        Excel.XlSearchDirection.xlNext,
                        true,
                        Missing.Value,
                        Missing.Value);
                Excel.Range rFoundStart = rFound;
                // Because matching is whole-cell, each hit's value equals stari, and Replace turns
                // it into novi. The loop then searches again from A1. It ends when Find returns
                // null or returns the same Range object as the first hit.
                while (rFound != null)
                {
                    rFound.Value2 = rFound.Value2.ToString().Replace(stari, novi);

                    rFound =
                        ms_worksheet.Cells.Find(
                            stari,
                            ms_worksheet.Cells[1, 1],
                            Excel.XlFindLookIn.xlValues,
                            Excel.XlLookAt.xlWhole,
                            Missing.Value,
                            Excel.XlSearchDirection.xlNext,
                            true,
                            Missing.Value,
                            Missing.Value);
                    if (rFound == rFoundStart)
                        break;

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every Find in this class starts after A1, so there is no position to reset.
        /// </summary>
        public bool IdiNaPocetak()
        {
            return true;
        }

        public bool ZamijeniJedanString(string stari, string novi)
        {
            try
            {
                Excel.Range rFound =
                  ms_worksheet.Cells.Find(
                      stari,
                      ms_worksheet.Cells[1, 1],
                      Excel.XlFindLookIn.xlValues,
                      Excel.XlLookAt.xlWhole,
                      Missing.Value,
                      Excel.XlSearchDirection.xlNext,
                      true,
                      Missing.Value,
                      Missing.Value);
                // Only the first whole-cell match is rewritten. Returns true whether or not
                // anything was found.
                if (rFound != null)
                    rFound.Value2 = rFound.Value2.ToString().Replace(stari, novi);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool PronadjiStupacUTablici(string oznaka, out int stupac, out int tablica)
        {
            stupac = -1;
            tablica = -1;
            try
            {
                Excel.Range rFound =
                ms_worksheet.Cells.Find(
                    oznaka,
                    ms_worksheet.Cells[1, 1],
                    Excel.XlFindLookIn.xlValues,
                    Excel.XlLookAt.xlWhole,
                    Missing.Value,
                    Excel.XlSearchDirection.xlNext,
                    true,
                    Missing.Value,
                    Missing.Value);
                // Blanks the first cell whose whole value equals oznaka. stupac and tablica keep
                // their initial -1.
                if (rFound != null)
                    rFound.Value2 = rFound.Value2.ToString().Replace(oznaka, string.Empty);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UpisiUPolje(string naziv, int row, int colmn, string value)
        {
            try
            {
                // colmn is the row offset and row is the column offset. For example, row 2 and
                // colmn 0 select C1.
                Excel.Range cell = ((Excel.Range)ms_worksheet.Cells[1, 1]).get_Offset(colmn, row);
                // The new text is appended to the cell's current value. An empty cell yields null,
                // which string concatenation treats as empty, so the cell ends up holding just
                // value.
                cell.set_Value(cell.get_Value(typeof(string)) + value);
                return true;
            }
            catch
            {
                return false;
            }
 
        }

        public bool UpisiUPolje(int naziv, int row, int colmn, string value)
        {
            // The numeric table argument is replaced by an empty name, which the string overload
            // does not use.
            return UpisiUPolje("", row, colmn, value);
        }


        /// <summary>
        /// Quits Excel through ZatvoriDokument, discarding unsaved changes. A failure there only
        /// yields false, so the fields are cleared in every case.
        /// </summary>
        public void Dispose()
        {
            if (excel_app != null)
                ZatvoriDokument();
            ms_workbook = null;
            ms_worksheet = null;
            excel_app = null;
        }

        #region IOfficeSupport Members


        /// <summary>
        /// A worksheet needs no preparation of template rows, so both overloads and the keyword
        /// method report success without doing anything.
        /// </summary>
        public bool PostaviTablicu(string naziv, int rows, int columns)
        {
            return true;
        }

        public bool PostaviTablicu(int rbrTable, int rows, int columns)
        {
            return true;
        }

        bool IOfficeSupport.PostaviKljucneRijeciUTablici(string[] rijeci, DataTable tabla,int rbrTable)
        {
            return true;
        }

        #endregion
    }
}
