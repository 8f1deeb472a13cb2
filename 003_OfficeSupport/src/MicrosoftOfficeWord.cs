/*
 * Wraps one hidden Word instance and the single document it creates or opens, implementing the
 * IOfficeSupport operations. Text search and replace go through Word's Selection.Find, so the
 * selection position decides which occurrence a single replacement hits. Table members find a
 * table with NadjiTablicu, which resolves a name by ID, by 1-based number or by first-use order.
 * Cell writes append to the cell text before Word's end-of-cell marker.
 * PostaviKljucneRijeciUTablici combines these steps: it copies a template row once per DataTable
 * row, then fills keywords row by row through repeated single replacements. ZatvoriDokument or
 * Dispose quits Word without saving.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeSupport
{
    class MicrosoftOfficeWord : IOfficeSupport, IDisposable
    {
        private Word._Document ms_dokument;
        private Word._Application word_app;
        /// <summary>
        /// Remembers the table names that had no matching table ID and were not numbers, in
        /// first-use order. The nth distinct name maps to the nth table in the document.
        /// </summary>
        private List<string> koristene_tablice = new List<string>();

        internal MicrosoftOfficeWord()
        {
            word_app = new Word.ApplicationClass();
            word_app.Visible = false;
            // Background pagination and screen redraw are turned off in the hidden instance.
            word_app.Options.Pagination = false;
            word_app.ScreenUpdating = false;
        }

        public bool StvoriDokument()
        {
            try
            {
                Object missing = Missing.Value;
                // All four arguments are missing, so the document is based on Word's default
                // template.
                this.ms_dokument = word_app.Documents.Add(ref missing, ref missing, ref missing, ref missing);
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
                object OriginalFormat = System.Reflection.Missing.Value;
                object RouteDocument = System.Reflection.Missing.Value;

                // The document is closed without saving and without routing. The same two missing
                // values are reused for the Quit call below.
                ms_dokument.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);

                object SaveChanges1 = false;

                word_app.Quit(ref SaveChanges1, ref OriginalFormat, ref RouteDocument);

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
                word_app.Visible = true;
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
                word_app.Visible = false;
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
                ms_dokument.Save();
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
                object missing = Missing.Value;

                // Only the file name is given, so Word picks the format and every other save
                // option.
                ms_dokument.SaveAs(ref fileName, ref missing, ref missing, ref missing,
        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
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
                object filename = fajl;
                object missing = System.Type.Missing;

                // Replaces ms_dokument with the opened file. A document held earlier stays open in
                // the same Word instance.
                ms_dokument = word_app.Documents.Open(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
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
                // NadjiTablicu may return null; the resulting exception is caught and the method
                // returns false.
                Word.Table tablica = NadjiTablicu(frameName);
                string tekst = tablica.Cell(1, 1).Range.Text;
                // A Word cell's range text ends with a paragraph mark and the end-of-cell mark,
                // "\r\a". Appending after those marks would put text outside the cell, so the
                // marks are removed first. For example, "Iznos\r\a" becomes "IznosX" when
                // frameValue is "X".
                if (tekst != null && !tekst.EndsWith("\r\a"))
                    tekst += frameValue;
                else if (tekst.EndsWith("\r\a"))
                {
                    tekst = tekst.Substring(0, tekst.Length - 2);
                    tekst += frameValue;
                }
                else
                    tekst = frameValue;
                tablica.Cell(1, 1).Range.Text = tekst;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// posx and posy are 0-based here, while Word's Cell(row, column) is 1-based, hence the +1.
        /// posy selects the row and posx the column.
        /// </summary>
        protected bool SetFrameValue(string frameName, int posx, int posy, string frameValue)
        {
            try
            {
                Word.Table tablica = NadjiTablicu(frameName);
                string tekst = tablica.Cell(posy + 1, posx + 1).Range.Text;
                if (tekst != null && !tekst.EndsWith("\r\a"))
                    tekst += frameValue;
                else if (tekst.EndsWith("\r\a"))
                {
                    tekst = tekst.Substring(0, tekst.Length - 2);
                    tekst += frameValue;
                }
                else
                    tekst = frameValue;
                tablica.Cell(posy + 1, posx + 1).Range.Text = tekst;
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
                // background false makes PrintOut return only after the job is spooled. copies is
                // passed in the eighth position, which is Copies.
                object background = false;
                object copies = koliko;
                object missing = System.Reflection.Missing.Value;

                // Word is made visible before printing and stays visible afterwards.
                word_app.Visible = true;

                ms_dokument.PrintOut(ref background, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref copies, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing);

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
                word_app.Visible = true;
                // The method returns true once the document has entered print preview.
                ms_dokument.PrintPreview();
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool PostaviVrijednost(string tabla, int row, int colmn, string value)
        {
            return SetFrameValue(tabla, row, colmn, value);
        }

        public bool PostaviVrijednost(int tabla, int row, int colmn, string value)
        {
            // Callers number tables from 0, so 0 becomes "1". NadjiTablicu resolves that as Word's
            // first table unless some table's ID equals "1".
            return SetFrameValue((tabla + 1).ToString(), row, colmn, value);
        }

        /// <summary>
        /// Row 2 is the template row under a header row. Its cell texts, without end-of-cell marks,
        /// are copied into rows − 1 new rows. columns has no effect.
        /// </summary>
        public bool PostaviTablicu(string naziv, int rows, int columns)
        {
            try
            {
                Word.Table tabela = NadjiTablicu(naziv);
                Word.Row row = tabela.Rows[2];
                string[] vrijednost1 = new string[row.Cells.Count];
                for (int i = 0; i < vrijednost1.Length; i++)
                {
                    vrijednost1[i] = row.Cells[i + 1].Range.Text;
                    if (vrijednost1[i].EndsWith("\r\a"))
                        vrijednost1[i] = vrijednost1[i].Substring(0, vrijednost1[i].Length - 2);
                }
                // Each pass inserts a row before row 2 and fills it with the template texts. With
                // rows 3, two passes run, leaving three identical rows from row 2 down. rows of 0
                // or 1 adds nothing.
                for (int i = 1; i < rows; i++)
                {
                    object tmp = tabela.Rows[2];
                    tabela.Rows.Add(ref tmp);
                    row = tabela.Rows[2];
                    for (int j = 1; j <= row.Cells.Count; j++)
                    {
                        row.Cells[j].Range.Text = vrijednost1[j - 1];
                    }
                }


            }
            catch
            {
                return false;
            }
            return true;

        }
        public bool PostaviTablicu(int naziv, int rows, int columns)
        {
            return PostaviTablicu((naziv + 1).ToString(), rows, columns);
        }

        /// <summary>
        /// Resolution order: a single table is always returned, whatever the name. Otherwise the
        /// first table whose ID equals naziv is used. Then a numeric name is taken as a 1-based
        /// index. Finally koristene_tablice maps the nth distinct name to the nth table.
        /// </summary>
        private Word.Table NadjiTablicu(string naziv)
        {
            if (ms_dokument.Tables.Count == 1)
                return ms_dokument.Tables[1];
            for (int i = 1; i <= ms_dokument.Tables.Count; i++)
            {
                if (ms_dokument.Tables[i].ID == naziv)
                    return ms_dokument.Tables[i];
            }
            int index = 0;
            // An out-of-range number such as "7" in a document with three tables makes the Tables
            // indexer throw. Callers' catch blocks then turn that into false.
            if (int.TryParse(naziv, out index))
            {
                return ms_dokument.Tables[index];
            }
            // Example: the first unknown name "A" is added with Count 1 and gets Tables[1], and a
            // later "B" gets Tables[2]. Asking for "A" again finds index 0 and returns Tables[1]
            // while at least one table exists.
            if (koristene_tablice.Contains(naziv))
            {
                int tablica = koristene_tablice.IndexOf(naziv);
                if (ms_dokument.Tables.Count > tablica)
                    return ms_dokument.Tables[tablica + 1];

            }
            else
            {
                koristene_tablice.Add(naziv);
                int tablica = koristene_tablice.Count;
                if (ms_dokument.Tables.Count >= tablica)
                    return ms_dokument.Tables[tablica];
            }

            // Reached when the name maps past the last table. Callers then hit a null reference
            // inside their try blocks and return false.
            return null;
        }


        public virtual bool IdiNaPocetak()
        {
            try
            {
                object type = Word.WdGoToItem.wdGoToLine;
                object count = 1;
                object Missing1 = null;
                object Missing2 = null;
                word_app.Selection.GoTo(ref type, ref count, ref Missing1, ref Missing2);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replacing the text with itself leaves the document unchanged. It returns whether Find
        /// hit an occurrence, and it moves the selection to that hit.
        /// </summary>
        public bool PostojiString(string str)
        {
            return ZamijeniJedanString(str, str);
        }

        public bool ZamijeniString(string stari, string novi)
        {
            try
            {
                // A Word replacement string cannot contain CR/LF. "^l" is Word's code for a manual
                // line break, so multi-line values stay inside one paragraph or cell.
                novi = novi.Replace(Environment.NewLine, "^l");

                object Replace = Word.WdReplace.wdReplaceAll;
                object missing = System.Reflection.Missing.Value;
                word_app.Selection.Find.ClearFormatting();
                word_app.Selection.Find.Text = stari;
                word_app.Selection.Find.Replacement.ClearFormatting();
                word_app.Selection.Find.Replacement.Text = novi;
                // wdFindContinue lets the search wrap past the end of the document. Every
                // occurrence is therefore replaced wherever the selection currently is.
                word_app.Selection.Find.Wrap = Word.WdFindWrap.wdFindContinue;

                // The eleventh argument is Replace. The result is true when at least one
                // occurrence was found.
                return word_app.Selection.Find.Execute(
                                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing, ref Replace, ref missing, ref missing, ref missing, ref missing);

            }
            catch
            {
                return false;
            }

        }
        public bool ZamijeniJedanString(string stari, string novi)
        {
            try
            {
                novi = novi.Replace(Environment.NewLine, "^l");

                // wdReplaceOne replaces only the next occurrence after the selection. Repeated
                // calls therefore fill successive occurrences from top to bottom.
                object Replace = Word.WdReplace.wdReplaceOne;
                object missing = System.Reflection.Missing.Value;
                // Najobicnije: Target se zamjenjuje sa ReplaceWith. Svakako se pokusava
                // naci Target. Popunjava se i Word-ova SearchSpace na mjestu koje je zamijenjeno, da bi se
                // znalo gdje uzeti sljedeci Target.
                // http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.find.execute(VS.80).aspx
                word_app.Selection.Find.ClearFormatting();
                word_app.Selection.Find.Text = stari;
                word_app.Selection.Find.Replacement.ClearFormatting();
                word_app.Selection.Find.Replacement.Text = novi;
                word_app.Selection.Find.Wrap = Word.WdFindWrap.wdFindContinue;

                return word_app.Selection.Find.Execute(
                                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing, ref Replace, ref missing, ref missing, ref missing, ref missing);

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
                object Replace = Word.WdReplace.wdReplaceAll;
                object missing = System.Reflection.Missing.Value;

                word_app.Selection.Find.ClearFormatting();
                word_app.Selection.Find.Text = oznaka;
                word_app.Selection.Find.Replacement.ClearFormatting();
                // Every occurrence of oznaka is deleted from the document. stupac and tablica keep
                // their initial -1.
                word_app.Selection.Find.Replacement.Text = string.Empty;
                word_app.Selection.Find.Execute(
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref Replace, ref missing, ref missing, ref missing, ref missing);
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
                Word.Table tbl = NadjiTablicu(naziv);
                // row and colmn are 0-based and Word cells are 1-based. The value is appended
                // before the end-of-cell marks, as in SetFrameValue.
                string tekst = tbl.Cell(row + 1, colmn + 1).Range.Text;
                if (tekst != null && !tekst.EndsWith("\r\a"))
                    tekst += value;
                else if (tekst.EndsWith("\r\a"))
                {
                    tekst = tekst.Substring(0, tekst.Length - 2);
                    tekst += value;
                }
                else
                    tekst = value;
                tbl.Cell(row + 1, colmn + 1).Range.Text = tekst;

                return true;
            }
            catch
            {
            }
            // Reached only when NadjiTablicu or a cell access threw.
            return false;

        }
        public bool UpisiUPolje(int naziv, int row, int colmn, string value)
        {
            return UpisiUPolje((naziv + 1).ToString(), row, colmn, value);
        }


        /// <summary>
        /// Quits Word without saving, which also discards the open document. Any error from Quit is
        /// ignored, so the references are always cleared.
        /// </summary>
        public void Dispose()
        {
            if (word_app != null)
            {
                try
                {
                    object SaveChanges = false;
                    object missing = System.Reflection.Missing.Value;
                    word_app.Quit(ref SaveChanges, ref missing, ref missing);
                }
                catch
                {
                }
            }
            ms_dokument = null;
            word_app = null;
        }

        #region IOfficeSupport Members


        /// <summary>
        /// rijeci and the DataTable columns are parallel: keyword j is filled from column j. The
        /// table that holds the first found keyword, or else table rbrTab + 1, gets its row 2
        /// copied once per data row. Each keyword is then replaced in document order, one data row
        /// at a time.
        /// </summary>
        bool IOfficeSupport.PostaviKljucneRijeciUTablici(string[] rijeci, DataTable tabla,int rbrTab)
        {
            try
            {
                List<string> nadjene = new List<string>();
                // Callers pass a 0-based table number, while PronadjiTablicuSRijeci and
                // NadjiTablicu expect 1-based numbers.
                rbrTab++;
                bool nasaoTablu = false;
                Word.Table pronadjenaTablica = null;
                for (int j = 0; j < rijeci.Length; j++)
                {
                    // PostojiString moves the selection to the hit. Only keywords present in the
                    // document are filled later.
                    bool pro = PostojiString(rijeci[j]);
                    if (pro)
                    {
                        nadjene.Add(rijeci[j]);
                        if (!nasaoTablu)
                        {
                            pronadjenaTablica = PronadjiTablicuSRijeci(rijeci[j], rbrTab);
                            // With a non-null DataTable the table search runs only for the first
                            // keyword found.
                            nasaoTablu = tabla != null;
                        }
                    }
                }



                // No keyword was found in any table, so the table is taken by number.
                if (pronadjenaTablica == null)
                    pronadjenaTablica = NadjiTablicu(rbrTab.ToString());
                int pocetniRed = 1;
                Word.Row row = pronadjenaTablica.Rows[pocetniRed + 1];
                string[] vrijednost1 = new string[row.Cells.Count];
                for (int i = 0; i < vrijednost1.Length; i++)
                {
                    vrijednost1[i] = row.Cells[i + 1].Range.Text;
                    if (vrijednost1[i].EndsWith("\r\a"))
                        vrijednost1[i] = vrijednost1[i].Substring(0, vrijednost1[i].Length - 2);
                }
                // Same row copying as PostaviTablicu. With 3 data rows the table gets 3 template
                // rows, each holding the keyword placeholders.
                for (int k = 1; k < tabla.Rows.Count; k++)
                {
                    object tmp = pronadjenaTablica.Rows[pocetniRed + 1];
                    pronadjenaTablica.Rows.Add(ref tmp);
                    row = pronadjenaTablica.Rows[pocetniRed + 1];
                    for (int j = 1; j <= row.Cells.Count; j++)
                    {
                        row.Cells[j].Range.Text = vrijednost1[j - 1];
                    }
                }

                for (int j = 0; j < rijeci.Length; j++)
                {

                    if (nadjene.Contains(rijeci[j]))
                    {
                        // Returning to the top before each keyword makes the first single
                        // replacement hit the first template row. The second hits the next row,
                        // and so on.
                        IdiNaPocetak();
                        string rijec = rijeci[j];
                        for (int i = 0; i < tabla.Rows.Count; i++)
                        {
                            string vr = tabla.Rows[i][j].ToString();
                            // A non-null DateTime column value becomes a short date in the current
                            // culture. Every other value, including a null date, goes through
                            // DokumentIspis.FormatBroj.
                            if (tabla.Columns[j].DataType == typeof(DateTime) && tabla.Rows[i][j] != DBNull.Value)
                                vr = ((DateTime)tabla.Rows[i][j]).ToShortDateString();
                            else
                                vr = DokumentIspis.FormatBroj(tabla.Rows[i][j]);

                            // Each call consumes one occurrence of the keyword. Data row i
                            // therefore lands in the ith occurrence counted from the top.
                            ZamijeniJedanString(rijec, vr);
                        }
                    }
                }

                return true;
            }
            catch (Exception Excp)
            {
            }
            // Reached only when an exception was thrown.
            return false;

        }

        /// <summary>
        /// pocetna is a 1-based table number, checked first. Then every other table is scanned in
        /// order. The first table containing key is returned, or null when none does or the
        /// document has no tables.
        /// </summary>
        private Word.Table PronadjiTablicuSRijeci(string key, int pocetna)
        {
            Word.Table tt = null;
            // pocetna must be below the table count to be used. Otherwise the first table is
            // checked instead.
            if (pocetna < ms_dokument.Tables.Count)
                tt = ms_dokument.Tables[pocetna];
            else if (ms_dokument.Tables.Count > 0)
                tt = ms_dokument.Tables[1];
            else
                return null;
            if (RijecJeUTablici(tt, key))
                return tt;

            // Skipping pocetna avoids scanning the first candidate twice when it was
            // Tables[pocetna].
            for (int i = 1; i <= ms_dokument.Tables.Count; i++)
            {
                if (i == pocetna)
                    continue;
                tt = ms_dokument.Tables[i];
                if (RijecJeUTablici(tt, key))
                    return tt;
            }

            return null;

        }

        /// <summary>
        /// Checks each cell's text for key as a substring, cell by cell, stopping at the first hit.
        /// </summary>
        private bool RijecJeUTablici(Word.Table tt, string key)
        {
            for (int r = 1; r <= tt.Rows.Count; r++)
            {
                for (int c = 1; c <= tt.Columns.Count; c++)
                {
                    // In tables with merged cells some row and column pairs do not exist, and Cell
                    // throws. The error is ignored so the scan continues with the next position.
                    try
                    {
                        if (tt.Cell(r, c).Range.Text.Contains(key))
                            return true;
                    }
                    catch (Exception Exc)
                    { }
                }
            }
            return false;
        }
        #endregion
    }
}
