/*
 * Drives filling and printing of office documents through an OpenOffice or a Microsoft Office
 * backend. The DokumentIspis constructors pick the backend by an explicit type code, by file
 * extension and preferredApplication, or by whether OpenOffice is detected. The chosen object is
 * kept as dokument and, cast with as, as the IOfficeSupport ios that every open, fill, save, print
 * and close call is forwarded to. ObradiPravila walks a DataTable of print rules in row order.
 * Each row's tip_stavke decides how values from named data tables, extra objects or the current
 * time are formatted, then written into table cells or substituted for placeholder text. Rules
 * share state across rows: start and end dates, a keyword list that later rules read, and a jump
 * rule that moves the rule cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using OfficeSupport.Prijevodi;
using OfficeSupport.Properties;


namespace OfficeSupport
{
    public enum UseOfficeApplication { NoUse, Use, UseIfExists }


    public class DokumentIspis : IDisposable
    {
        /// <summary>
        /// Read only by the constructor that takes a file name. "OpenOffice" or "MicrosoftOffice"
        /// picks which suite is tried first for the extension. Any other text skips straight to the
        /// fallback checks, which try Microsoft Office before OpenOffice.
        /// </summary>
        public static string preferredApplication = "OpenOffice";
        public static UseOfficeApplication useOpenOffice = UseOfficeApplication.UseIfExists;
        public static UseOfficeApplication useMicrosoftOffice = UseOfficeApplication.UseIfExists;

        /// <summary>
        /// The backend object created by a constructor, which Dispose disposes when it implements
        /// IDisposable. It stays null when no constructor branch matched.
        /// </summary>
        object dokument;
        /// <summary>
        /// The same object as dokument, seen through IOfficeSupport. Every public and private
        /// operation forwards here, so it must be non-null before any of them runs; after Dispose
        /// it is null.
        /// </summary>
        IOfficeSupport ios;
        /// <summary>
        /// Optional callbacks called late-bound through DynamicInvoke. The status delegate receives
        /// one argument, an object array of messages, and the progress delegate one int percentage.
        /// A delegate with another parameter list makes DynamicInvoke throw at call time.
        /// </summary>
        Delegate call_back_status, call_back_progress;

        /// <summary>
        /// Picks Writer on OpenOffice when OpenOffice is detected, and otherwise Microsoft Word
        /// without checking that Microsoft Office is installed.
        /// </summary>
        public DokumentIspis(Delegate callStatus, Delegate callProgress)
        {
            call_back_status = callStatus;
            call_back_progress = callProgress;
            if (OpenOffice.OpenOfficeExists(call_back_status))
            {
                dokument = new OpenOfficeWriter(call_back_status); 
            }
            else
            {
                dokument = new MicrosoftOfficeWord(); 
            }
            // as yields null instead of throwing when the backend does not implement
            // IOfficeSupport.
            ios = dokument as IOfficeSupport;
        }

        /// <summary>
        /// Chooses the backend by a fixed code: 1 is Calc and 2 is Writer on OpenOffice, 3 is Excel
        /// and 4 is Word on Microsoft Office, with no check that the suite exists. Any other code
        /// leaves dokument and ios null.
        /// </summary>
        public DokumentIspis(int tip, Delegate callStatus, Delegate callProgress)
        {
            call_back_status = callStatus;
            call_back_progress = callProgress;
            if (tip == 1)
            {
                dokument = new OpenOfficeCalc(call_back_status);
            }
            else if (tip == 2)
            {
                dokument = new OpenOfficeWriter(call_back_status); 
            }
            else if (tip == 3)
            {
                dokument = new MicrosoftOfficeExcel(); 
            }
            else if (tip == 4)
            {
                dokument = new MicrosoftOfficeWord(); 
            }
            ios = dokument as IOfficeSupport;
        }

        /// <summary>
        /// Chooses the backend from the file extension, trying the preferred suite first and then
        /// the others in a fixed order.
        /// </summary>
        public DokumentIspis(string nazivDok, Delegate callStatus, Delegate callProgress)
        {
            call_back_status = callStatus;
            call_back_progress = callProgress;
            // Lowercases the name so the extension tests in the helper methods match regardless of
            // case; "Report.XLSX" becomes "report.xlsx".
            String naziv = nazivDok.ToLower();
            if (preferredApplication == "OpenOffice")
            {
                dokument = OpenDocumentOpenOffice(naziv);
            }
            else if (preferredApplication == "MicrosoftOffice")
            {
                dokument = OpenDocumentMicrosoftOffice(naziv);
            }
            // Fallback for when the preferred suite is missing or does not handle the extension.
            // With preference OpenOffice and "report.xlsx", OpenDocumentOpenOffice has no xlsx
            // branch and returns null, so Excel is chosen here if Microsoft Office exists.
            if (dokument == null && MicrosoftOffice.MicrosoftOfficeExists(call_back_status))
            {
                dokument = OpenDocumentMicrosoftOffice(naziv);
            }
            // Reached with preference "MicrosoftOffice" only when that suite failed. With an
            // unrecognized preference it is reached when Microsoft Office is absent or rejects the
            // extension.
            if (dokument == null && OpenOffice.OpenOfficeExists(call_back_status))
            {
                dokument = OpenDocumentOpenOffice(naziv);
            }
            // Throws only when neither suite is detected. If a suite exists but no branch accepts
            // the extension, such as ".pdf", the constructor finishes with dokument null.
            if (dokument == null && (!OpenOffice.OpenOfficeExists(call_back_status) && !MicrosoftOffice.MicrosoftOfficeExists(call_back_status)))
                throw new Exception("Office program not found");
            // ios ends null whenever dokument is null.
            ios = dokument as IOfficeSupport;
        }

        /// <summary>
        /// Maps an extension to an OpenOffice component: ods and xls go to Calc, while odt, doc and
        /// rtf go to Writer. Returns null when OpenOffice is not detected or the name ends in
        /// anything else, such as docx or xlsx.
        /// </summary>
        object OpenDocumentOpenOffice(string naziv)
        {
            if (OpenOffice.OpenOfficeExists(call_back_status))
            {
                // OpenOffice document could be opened
                if (naziv.EndsWith("ods")) return new OpenOfficeCalc(call_back_status);
                if (naziv.EndsWith("odt")) return new OpenOfficeWriter(call_back_status);
                // doc and rtf files go to Writer here and to Word in the Microsoft method, so
                // preferredApplication decides which suite opens them.
                if (naziv.EndsWith("doc")) return new OpenOfficeWriter(call_back_status);
                if (naziv.EndsWith("xls")) return new OpenOfficeCalc(call_back_status);
                if (naziv.EndsWith("rtf")) return new OpenOfficeWriter(call_back_status);
            }
            return null;
        }

        /// <summary>
        /// Maps an extension to a Microsoft Office component: doc, docx and rtf go to Word, xls and
        /// xlsx go to Excel. Returns null when Microsoft Office is not detected or the extension is
        /// none of these. The doc test does not catch docx, because "report.docx" does not end in
        /// "doc".
        /// </summary>
        object OpenDocumentMicrosoftOffice(string naziv)
        {
            if (MicrosoftOffice.MicrosoftOfficeExists(call_back_status))
            {
                // Microsoft Office document could be opened       
                if (naziv.EndsWith("doc")) return new MicrosoftOfficeWord();
                if (naziv.EndsWith("xls")) return new MicrosoftOfficeExcel();
                if (naziv.EndsWith("docx")) return new MicrosoftOfficeWord();
                if (naziv.EndsWith("xlsx")) return new MicrosoftOfficeExcel();
                if (naziv.EndsWith("rtf")) return new MicrosoftOfficeWord();
            }
            return null;
        }



        // Subroutine Name: OtvoriDokument
        // Purpose: Otvara se dokument koji se upotrebljava za ispis. Dokument ce biti vidljiv
        // Arguments: String s nazivom dokumenta koji se otvara
        // Source: neophodan standardni aksesor
        public bool OtvoriDokument(string fajl)
        {
            // Reports the opening message before the backend loads the file; the result is the
            // backend's success flag.
            if (call_back_status != null) call_back_status.DynamicInvoke(new object[] { new object[] { Resource.openingDocument } });
            return ios.UcitajDokument(fajl);
        }

        /// <summary>
        /// The private wrappers below forward to ios unchanged. Overloads taking a string address
        /// the target table by name, and those taking an int address it by index; ObradiPravila
        /// picks one per rule.
        /// </summary>
        private bool PostaviTablu(String tabla, int rows, int columns)
        {
            return ios.PostaviTablicu(tabla, rows, columns);
        }

        /// <summary>
        /// The int overload is used by 100-series codes and rule 202 when the target text parses as
        /// a number.
        /// </summary>
        private bool PostaviTablu(int tabla, int rows, int columns)
        {
            return ios.PostaviTablicu(tabla, rows, columns);
        }

        private bool PostaviVrijednost(String tablica, int row, int colmn, String value)
        {
            return ios.PostaviVrijednost(tablica, row, colmn, value);
        }

        private bool PostaviVrijednost(int tablica, int row, int colmn, String value)
        {
            return ios.PostaviVrijednost(tablica, row, colmn, value);
        }

        /// <summary>
        /// Forwards to UpisiUPolje, a different backend call from PostaviVrijednost; the rule code
        /// decides which of the two writes a cell.
        /// </summary>
        private bool DodajStavku(String tablica, int row, int colmn, String value)
        {
            return ios.UpisiUPolje(tablica, row, colmn, value);
        }

        private bool DodajStavku(int tablica, int row, int colmn, String value)
        {
            return ios.UpisiUPolje(tablica, row, colmn, value);
        }

        /// <summary>
        /// Hands the placeholder array, the whole data table and a row number to the backend in one
        /// call; only rule 203 uses it.
        /// </summary>
        private bool PostaviKljucneRijeciUTablici(String[] rijeci, DataTable tablica, int rbrTab)
        {
            return ios.PostaviKljucneRijeciUTablici(rijeci, tablica, rbrTab);
        }

        private bool IdiNaPocetak()
        {
            return ios.IdiNaPocetak();
        }

        private bool PostojiString(String str)
        {
            return ios.PostojiString(str);
        }

        private bool ZamijeniString(String stari, String novi)
        {
            return ios.ZamijeniString(stari, novi);
        }

        /// <summary>
        /// Returns the backend's flag; rule 201 stops filling a column as soon as this returns
        /// false.
        /// </summary>
        private bool ZamijeniJedanString(String stari, String novi)
        {
            return ios.ZamijeniJedanString(stari, novi);
        }

        /// <summary>
        /// Both out values come from the backend; rule 53 uses them only when this returns true.
        /// </summary>
        private bool PronadjiStupacUTablici(String oznaka, out int stupac, out int tablica)
        {
            return ios.PronadjiStupacUTablici(oznaka, out stupac, out tablica);
        }

        // Subroutine Name: Ispisi
        // Purpose: Ispis dokumenta
        // Arguments: broj primjeraka za ispis
        // Source: neophodan standardni aksesor
        public bool Ispisi(int koliko)
        {
            // Sends the printing message, then passes the copy count to the backend unchanged.
            if (call_back_status != null) call_back_status.DynamicInvoke(new object[] { new object[] { Resource.printingDocument } });
            return ios.IspisiDokument(koliko);
        }

        /// <summary>
        /// Identical to PreviewIspisa; both forward to the same backend call.
        /// </summary>
        public bool IspisPreview()
        {
            return ios.PreviewIspisaDokumenta();
        }

        public bool PreviewIspisa()
        {
            return ios.PreviewIspisaDokumenta();
        }


        /// <summary>
        /// Saves to the backend's current target; the overload below passes a path instead.
        /// </summary>
        public bool Save()
        {
            if (call_back_status != null) call_back_status.DynamicInvoke(new object[] { new object[] { Resource.savingDocument } });
            return ios.SnimiDokument();
        }

        public bool Save(string kamo)
        {
            if (call_back_status != null) call_back_status.DynamicInvoke(new object[] { new object[] { Resource.savingDocument } });
            return ios.SnimiDokument(kamo);
        }



        /// <summary>
        /// Closes through the backend but neither disposes nor clears dokument; Dispose does that.
        /// </summary>
        public bool Zatvori()
        {
            return ios.ZatvoriDokument();
        }

        // Subroutine Name: ObradiPravila
        // Purpose: Prolazi redom kroz pravila ispisa i poziva metode koje stvarno provode te akcije
        // Arguments: DataTable s pravilima ispisa, tablice s podacima za ispis, dodatni objekti, DataSet s pomocnim tablicama
        public void ObradiPravila(DataTable pravilaIspisa, TablicePodatakaZaIspis tabliceZaIspis, object[] subObjects, DataSet podaci)
        {
            // Reports the scanning message, together with a second resource item, before any rule
            // runs.
            if (call_back_status != null) call_back_status.DynamicInvoke(new object[] { new object[] { Resource.scaningData, Resources.search } });
            String ukupniEx = String.Empty;
            // Start and end dates shared across rules. Rule 4, and rule 6 with polje_ispisa
            // "datum", set pocetniD from the first data row; rule 115 sets either date from
            // subObjects; rules 5 and 116 read them. Both default to today, so a rule 5 with no
            // earlier setter measures day offsets from today.
            DateTime pocetniD = DateTime.Today;
            DateTime konacniD = DateTime.Today;
            // Parallel lists filled by rule 40 and read by rule 23, where the same index links a
            // keyword to its text. A rule 40 row must therefore come before the rule 23 rows that
            // use it.
            List<string> kljucne_reci = new List<string>();
            List<string> kljucne_vrijednosti = new List<string>();
            // Rule cursor; apart from the loop itself, only a Goto rule assigns it.
            int i = 0;

            // i is incremented before the row is read, so it counts the rules taken, starting at
            // one. A Goto rule that assigns i therefore continues at zero-based row index i: a
            // value of 3 makes the next pass read Rows[3].
            while (i < pravilaIspisa.Rows.Count)
            {
                i++;
                // Integer percentage of the rules reached. With 3 rules the callback gets 33, 66
                // and 100; with 4 it gets 25, 50, 75 and 100.
                if (call_back_progress != null) call_back_progress.DynamicInvoke(new object[] { 100 * i / pravilaIspisa.Rows.Count });
                DataRow red = pravilaIspisa.Rows[i - 1];
                // The rule code is compared as text, so a code such as "01" matches no branch and
                // the row is skipped.
                String tip = red["tip_stavke"].ToString();
                // Codes 1 to 33 come in pairs with a variant 100 higher. In those pairs, apart
                // from 104 and 105, the higher code with a numeric vrijednost_ispisa addresses the
                // target table by index. Rule 1 writes one value from the first row of the named
                // source table into a single cell.
                if (tip == "1" || tip == "101")
                {
                    // izvjestaj_id names the source table in tabliceZaIspis, whose naziv and tabla
                    // lists are parallel. An unknown name skips the rule silently, here and in
                    // every rule below that looks one up.
                    int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                    if (index != -1)
                    {
                        DataTable tablica = tabliceZaIspis.tabla[index];
                        // An empty source table writes nothing.
                        if (tablica.Rows.Count >= 1)
                        {
                            DataRow redZaIspis = tablica.Rows[0];
                            // dodatni_parametri is row;column;modifier;argument, for example
                            // "3;2;valuta;valuta_id". Empty or non-numeric positions leave row or
                            // column at 0.
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int row = 0; int colmn = 0;
                            int.TryParse(toIspis[0], out row);
                            if (toIspis.Length > 1)
                                int.TryParse(toIspis[1], out colmn);
                            // polje_ispisa names the column read from the first data row.
                            String vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                            // datum reformats a parseable value as a short date in the current
                            // culture; empty or unparseable text stays unchanged.
                            if (toIspis.Length > 2 && toIspis[2] == "datum")
                            {
                                    if (vrijednost.Length > 0)
                                    {
                                        DateTime d = DateTime.Now;
                                        if (DateTime.TryParse(vrijednost, out d))
                                            vrijednost = d.ToShortDateString();
                                    }
                            }
                            else if (toIspis.Length > 3 && toIspis[2] == "valuta")
                            {
                                    // The fourth part names the column holding the currency id,
                                    // which DodajValutu looks up in the "valute" table of podaci.
                                    String valId = redZaIspis[toIspis[3]].ToString();
                                    vrijednost = DodajValutu(valId, podaci.Tables["valute"], vrijednost);
                            }
                            else if (toIspis.Length > 3 && toIspis[2] == "oduzmi")
                            {
                                    // oduzmi subtracts the column named in the fourth part, so
                                    // 150.00 minus 20.50 gives "129.50". Both values must parse as
                                    // decimals in the current culture, or Parse throws out of
                                    // ObradiPravila.
                                    Decimal v1 = ParseDecimal(vrijednost);
                                    Decimal v2 = ParseDecimal(redZaIspis[toIspis[3]].ToString());
                                    Decimal v = v1 - v2;
                                    vrijednost = v.ToString();
                            }
                            else if (toIspis.Length > 3 && toIspis[2] == "znak")
                            {
                                    // znak appends the fourth part as literal text, such as a
                                    // trailing "%".
                                    vrijednost += toIspis[3];
                            }
                            // The konstanta flag sends a 101 rule with numeric vrijednost_ispisa
                            // to the index overload. Every other case, including 101 with a
                            // non-numeric value, falls back to the name overload.
                            bool konstanta = false;
                            int tab = 0;
                            if (tip == "101" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                            {
                                PostaviVrijednost(tab, row, colmn, vrijednost);
                                konstanta = true;
                            }
                            if (konstanta == false)
                                PostaviVrijednost(red["vrijednost_ispisa"].ToString(), row, colmn, vrijednost);
                        }
                    }
                }
                 else if (tip == "2" || tip == "102")
                    {
                        // Rule 2 passes a row count and a column count to PostaviTablu.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            // dodatni_parametri is rows;columns, and the word "rows" in either
                            // position stands for the source row count. With 10 source rows,
                            // "rows;4" gives 10 and 4. Both parts must exist and be numeric or
                            // "rows", or indexing or int.Parse throws.
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int rows = 0; int columns = 0;
                            if (toIspis[0] == "rows")
                                rows = tablica.Rows.Count;
                            else
                                rows = int.Parse(toIspis[0]);
                            if (toIspis[1] == "rows")
                                columns = tablica.Rows.Count;
                            else
                                columns = int.Parse(toIspis[1]);
                            bool konstanta = false;
                            int tab = 0;
                            if (tip == "102" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                            {
                                PostaviTablu(tab, rows, columns);
                                konstanta = true;
                            }
                            if (konstanta == false)
                                PostaviTablu(red["vrijednost_ispisa"].ToString(), rows, columns);
                        }
                    }

                     else if (tip == "3" || tip == "103")
                        {
                            // Rule 3 writes the polje_ispisa value of every source row, source row
                            // n going to position 1+n.
                            int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                            if (index != -1)
                            {
                                DataTable tablica = tabliceZaIspis.tabla[index];
                                // dodatni_parametri is target;modifier;arguments. The first part
                                // becomes the second argument of PostaviVrijednost, and the row
                                // position, counted from 1, becomes the third.
                                String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                                int table = 0;
                                // A non-numeric first part leaves the target number at 0.
                                int.TryParse(toIspis[0], out table);
                                for (int row = 0; row < tablica.Rows.Count; row++)
                                {
                                    DataRow redZaIspis = tablica.Rows[row];
                                    String vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                    if (toIspis.Length > 1 && toIspis[1] == "datum")
                                    {
                                            if (vrijednost.Length > 0)
                                            {
                                                DateTime d = DateTime.Now;
                                                if (DateTime.TryParse(vrijednost, out d))
                                                    vrijednost = d.ToShortDateString();
                                            }
                                    }
                                    else if (toIspis.Length > 1 && toIspis[1] == "valuta")
                                    {
                                        // valuta takes the currency marks from the row itself when
                                        // the source has an oznaka_lijeva column, which then also
                                        // needs oznaka_desna. Otherwise it looks up the id column
                                        // named in the third part.
                                        if (tablica.Columns.Contains("oznaka_lijeva"))
                                        {
                                            vrijednost = redZaIspis["oznaka_lijeva"].ToString() + " " + vrijednost + " " + redZaIspis["oznaka_desna"].ToString();
                                        }
                                        else if (toIspis.Length > 2)
                                        {
                                            String valId = redZaIspis[toIspis[2]].ToString();
                                            vrijednost = DodajValutu(valId, podaci.Tables["valute"], vrijednost);
                                        }
                                    }
                                    else if (toIspis.Length > 1 && toIspis[1] == "oduzmi")
                                    {
                                            Decimal v1 = ParseDecimal(vrijednost);
                                            // oduzmi subtracts the value of the column named by
                                            // the third part, with the same culture-dependent
                                            // parsing as rule 1.
                                            Decimal v2 = ParseDecimal(redZaIspis[toIspis[2]].ToString());
                                            Decimal v = v1 - v2;
                                            vrijednost = v.ToString();
                                    }
                                    else if (toIspis.Length > 2 && toIspis[1] == "znak")
                                    {
                                            // znak appends the literal in the third part and, if
                                            // given, the value of the column named in the fourth.
                                            // Value "12" with separator "/" and a column holding
                                            // "5" gives "12/5".
                                            vrijednost += toIspis[2];
                                            if (toIspis.Length > 3)
                                                vrijednost += redZaIspis[toIspis[3]].ToString();
                                    }
                                    else if (toIspis.Length > 3 && toIspis[1] == "substring")
                                    {
                                            // substring takes start and length from the third and
                                            // fourth parts, so "HR1234" with 2 and 4 gives "1234".
                                            // A range past the end throws
                                            // ArgumentOutOfRangeException.
                                            vrijednost = vrijednost.Substring(int.Parse(toIspis[2]), int.Parse(toIspis[3]));
                                    }
                                    else if (toIspis.Length > 3 && toIspis[1] == "naziv_dana")
                                    {
                                            // naziv_dana parses the value as a date and
                                            // capitalizes the first letter of the current
                                            // culture's day name. It then appends the third part
                                            // as separator and the date in the fourth part's
                                            // format, giving "Ponedjeljak, " followed by the
                                            // dd.MM. text.
                                            DateTime d = DateTime.Parse(vrijednost);
                                            string dan = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d.DayOfWeek);
                                            dan = dan.Substring(0, 1).ToUpper() + dan.Substring(1);
                                            vrijednost = dan + toIspis[2] + d.ToString(toIspis[3]);
                                    }
                                    else if (toIspis.Length > 1 && toIspis[1] == "broj_reda")
                                    {
                                            // broj_reda replaces the value with the row number
                                            // counted from 1, plus an optional suffix, so the
                                            // first row with suffix "." becomes "1.".
                                            vrijednost = (row + 1).ToString();
                                            if (toIspis.Length > 2)
                                                vrijednost += toIspis[2];
                                    }
                                    bool konstanta = false;
                                    int tab = 0;
                                    // Same choice as in rule 1: 103 with a numeric
                                    // vrijednost_ispisa uses the index overload.
                                    if (tip == "103" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                                    {
                                        PostaviVrijednost(tab, table, 1 + row, vrijednost);
                                        konstanta = true;
                                    }
                                    if (konstanta == false)
                                        PostaviVrijednost(red["vrijednost_ispisa"].ToString(), table, 1 + row, vrijednost);
                                }
                            }
                        }
                
                 else if (tip == "4" || tip == "104")
                {
                    // Rule 4 writes the formatted date of every source row along a line of cells,
                    // and fixes pocetniD for later rule 5 rows.
                    int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                    if (index != -1)
                    {
                        DataTable tablica = tabliceZaIspis.tabla[index];
                        String format = string.Empty;
                        String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                        // dodatni_parametri is r1;c1;r2;c2, with an optional fifth part as format,
                        // giving a start position and a per-row step. All four numeric parts must
                        // exist, or indexing throws.
                        int r1 = 0, c1 = 0, r2 = 0, c2 = 0;
                        int.TryParse(toIspis[0], out r1);
                        int.TryParse(toIspis[1], out c1);
                        int.TryParse(toIspis[2], out r2);
                        int.TryParse(toIspis[3], out c2);
                        if (toIspis.Length > 4)
                            format = toIspis[4];
                        if (tablica.Rows.Count > 0)
                            pocetniD = (DateTime)tablica.Rows[0]["datum"];
                        for (int row = 0; row < tablica.Rows.Count; row++)
                        {
                            DataRow redZaIspis = tablica.Rows[row];
                            String vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                            // polje_ispisa values must parse as dates; DateTime.Parse throws
                            // otherwise, including on empty text.
                            DateTime d = DateTime.Parse(vrijednost);
                            if (format.Length > 0)
                                vrijednost = d.ToString(format);
                            else
                                vrijednost = d.ToShortDateString();
                            // The c-based position goes in the row slot and the r-based one in the
                            // column slot, with the table name "". With r1=2, c1=1, r2=0 and c2=1,
                            // source row 3 is passed as 4 and 2.
                            DodajStavku("", c1 + row * c2, r1 + row * r2, vrijednost);
                        }
                    }
                }
                  else if (tip == "5" || tip == "105")
                    {
                        // Rule 5 lays out dated entries by day offset. The source table lists
                        // groups; for each group, the matching rows of a second table named by
                        // vrijednost_ispisa are placed by how many days their date lies after
                        // pocetniD.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int r1 = 0, c1 = 0, r2 = 0, c2 = 0;
                            int.TryParse(toIspis[0], out r1);
                            int.TryParse(toIspis[1], out c1);
                            int.TryParse(toIspis[2], out r2);
                            int.TryParse(toIspis[3], out c2);
                            for (int skupina = 0; skupina < tablica.Rows.Count; skupina++)
                            {
                                DataRow redIzSkupine = tablica.Rows[skupina];
                                // If vrijednost_ispisa names no known table, no group writes
                                // anything.
                                int ind = tabliceZaIspis.naziv.IndexOf(red["vrijednost_ispisa"].ToString());
                                if (ind != -1)
                                {
                                    DataTable tabla = tabliceZaIspis.tabla[ind];
                                    // Selects rows whose column, named like the group table's
                                    // first column, equals the group's first value, with a filter
                                    // such as "grupa_id=7".
                                    DataRow[] redPodataka = tabla.Select(tablica.Columns[0].ColumnName + "=" + redIzSkupine[0].ToString());
                                    for (int pod = 0; pod < redPodataka.Length; pod++)
                                    {
                                        // The date field must hold a DateTime object, not text,
                                        // for this cast.
                                        DateTime d = (DateTime)redPodataka[pod][red["polje_ispisa"].ToString()];
                                        // Whole days between pocetniD and the entry's date. A date
                                        // 3 days after pocetniD, with r1=2, r2=1, c1=4 and c2=0,
                                        // gives x=5 and y=4, and the call becomes DodajStavku("",
                                        // 4, 5, ...).
                                        int diff = d.Subtract(pocetniD).Days;
                                        int x = r1 + diff * r2;
                                        int y = c1 + diff * c2;
                                        // The written text is the DateTime's own ToString in the
                                        // current culture, not a reformatted date.
                                        DodajStavku("", y, x, redPodataka[pod][red["polje_ispisa"].ToString()].ToString());
                                    }
                                }
                            }
                        }
                    }
                  else if (tip == "6" || tip == "106")
                    {
                        // Rule 6 is rule 3 with explicit placement: source row n goes to row
                        // r1+n*r2 and column c1+n*c2. r2=1 with c2=0 runs down a column, and r2=0
                        // with c2=1 runs across a row.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            // dodatni_parametri is r1;c1;r2;c2;modifier;arguments, so each
                            // modifier and its arguments sit four positions later than in rule 3.
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int r1 = 0, c1 = 0, r2 = 0, c2 = 0;
                            int.TryParse(toIspis[0], out r1);
                            int.TryParse(toIspis[1], out c1);
                            int.TryParse(toIspis[2], out r2);
                            int.TryParse(toIspis[3], out c2);
                            // Only a rule whose field is datum resets pocetniD, taking it from the
                            // first source row.
                            if (red["polje_ispisa"].ToString() == "datum" && tablica.Rows.Count > 0)
                                pocetniD = (DateTime)tablica.Rows[0]["datum"];
                            for (int row = 0; row < tablica.Rows.Count; row++)
                            {
                                DataRow redZaIspis = tablica.Rows[row];
                                String vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                // Modifiers work as in rule 3 but are read from the fifth part
                                // onward. Here znak, substring and naziv_dana each need both
                                // argument parts.
                                if (toIspis.Length > 4 && toIspis[4] == "datum")
                                {
                                            if (vrijednost.Length > 0)
                                            {
                                                DateTime d = DateTime.Now;
                                                if (DateTime.TryParse(vrijednost, out d))
                                                    vrijednost = d.ToShortDateString();
                                            }
                                }
                                else if (toIspis.Length > 5 && toIspis[4] == "valuta")
                                {
                                    if (tablica.Columns.Contains("oznaka_lijeva"))
                                    {
                                        vrijednost = redZaIspis["oznaka_lijeva"].ToString() + " " + vrijednost + " " + redZaIspis["oznaka_desna"].ToString();
                                    }
                                    else if (toIspis.Length > 5)
                                    {
                                        String valId = redZaIspis[toIspis[5]].ToString();
                                        vrijednost = DodajValutu(valId, podaci.Tables["valute"], vrijednost);
                                    }
                                }
                                else if (toIspis.Length > 5 && toIspis[4] == "oduzmi")
                                {
                                            Decimal v1 = ParseDecimal(vrijednost);
                                            Decimal v2 = ParseDecimal(redZaIspis[toIspis[5]].ToString());
                                            Decimal v = v1 - v2;
                                            vrijednost = v.ToString();
                                }
                                else if (toIspis.Length > 6 && toIspis[4] == "znak")
                                {
                                            vrijednost += toIspis[5];
                                            vrijednost += redZaIspis[toIspis[6]].ToString();
                                }
                                else if (toIspis.Length > 6 && toIspis[4] == "substring")
                                {
                                            vrijednost = vrijednost.Substring(int.Parse(toIspis[5]), int.Parse(toIspis[6]));
                                }
                                else if (toIspis.Length > 6 && toIspis[4] == "naziv_dana")
                                {
                                            DateTime d = DateTime.Parse(vrijednost);
                                            string dan = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d.DayOfWeek);
                                            dan = dan.Substring(0, 1).ToUpper() + dan.Substring(1);
                                            vrijednost = dan + toIspis[5] + d.ToString(toIspis[6]);
                                }
                                else if (toIspis.Length > 4 && toIspis[4] == "broj_reda")
                                {
                                            vrijednost = (row + 1).ToString();
                                            if (toIspis.Length > 5)
                                                vrijednost += toIspis[5];
                                }
                                bool konstanta = false;
                                int tab = 0;
                                if (tip == "106" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                                {
                                    // With r1=5, c1=2, r2=1 and c2=0, source rows 0, 1 and 2 are
                                    // written at (5,2), (6,2) and (7,2).
                                    PostaviVrijednost(tab, r1 + row * r2, c1 + row * c2, vrijednost);
                                    konstanta = true;
                                }
                                if (konstanta == false)
                                    PostaviVrijednost(red["vrijednost_ispisa"].ToString(), r1 + row * r2, c1 + row * c2, vrijednost);
                            }

                        }
                    }
                    else if (tip == "7" || tip == "107")
                    {
                        // Rule 7 repeats rule 2 exactly, including the "rows" keyword in either
                        // part.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int rows = 0; int columns = 0;
                            if (toIspis[0] == "rows")
                                rows = tablica.Rows.Count;
                            else
                                rows = int.Parse(toIspis[0]);
                            if (toIspis[1] == "rows")
                                columns = tablica.Rows.Count;
                            else
                                columns = int.Parse(toIspis[1]);
                            bool konstanta = false;
                            int tab = 0;
                            if (tip == "107" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                            {
                                PostaviTablu(tab, rows, columns);
                                konstanta = true;
                            }
                            if (konstanta == false)
                                PostaviTablu(red["vrijednost_ispisa"].ToString(), rows, columns);
                        }
                    }
                     else if (tip == "8" || tip == "108")
                    {
                        // Rule 8 writes the sum of one column into a single cell.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            Decimal rez = 0;
                            String fieldName = red["polje_ispisa"].ToString();
                            for (int red_i = 0; red_i < tablica.Rows.Count; red_i++)
                            {
                                // The unboxing cast needs every cell to hold a decimal; a DBNull
                                // or another numeric type throws InvalidCastException, whereas
                                // rule 56 skips DBNull.
                                rez += (Decimal)tablica.Rows[red_i][fieldName];
                            }
                            // The target row comes from the first part and the column from the
                            // second, as in "12;4". An empty or non-numeric part stays 0, but a
                            // missing second part makes toIspis[1] throw.
                            int c = 0;
                            int.TryParse(toIspis[1], out c);
                            int r = 0;
                            int.TryParse(toIspis[0], out r);
                            bool konstanta = false;
                            int tab = 0;
                            if (tip == "108" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                            {
                                // The sum text comes from decimal.ToString, so its scale follows
                                // the largest addend: 1.5 plus 2.25 gives "3.75".
                                DodajStavku(tab, r, c, rez.ToString());
                                konstanta = true;
                            }
                            if (konstanta == false)
                                DodajStavku(red["vrijednost_ispisa"].ToString(), r, c, rez.ToString());
                        }
                    }

                    else if (tip == "10" || tip == "110")
                    {
                        // Rule 10 writes one extra object from subObjects, chosen by the index in
                        // polje_ispisa, into a cell.
                        String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                        int r = 0; int c = 0;
                        int.TryParse(toIspis[0], out r);
                        int.TryParse(toIspis[1], out c);
                        // int.Parse throws if polje_ispisa is not a number, and the index must lie
                        // inside subObjects.
                        object val = subObjects[int.Parse(red["polje_ispisa"].ToString())];
                        String vrijednost = val.ToString();
                        // datum, with a format in the fourth part such as "dd.MM.yyyy", casts the
                        // object to DateTime. The cast throws if the object holds another type.
                        if (toIspis.Length > 3 && toIspis[2] == "datum")
                        {
                                vrijednost = ((DateTime)val).ToString(toIspis[3]);
                        }
                        bool konstanta = false;
                        int tab = 0;
                        if (tip == "110" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                        {
                            // Positions are passed as c then r, the same order as in rules 4 and
                            // 11.
                            DodajStavku(tab, c, r, vrijednost);
                            konstanta = true;
                        }
                        if (konstanta == false)
                            DodajStavku(red["vrijednost_ispisa"].ToString(), c, r, vrijednost);
                    }
                     else if (tip == "11" || tip == "111")
                    {
                        // Rule 11 writes the literal third part of dodatni_parametri, so
                        // "5;1;Ukupno:" passes 1 and 5 and then that text.
                        String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                        int r = 0; int c = 0;
                        int.TryParse(toIspis[0], out r);
                        int.TryParse(toIspis[1], out c);
                        string vrijednost = toIspis[2];
                        bool konstanta = false;
                        int tab = 0;
                        if (tip == "111" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                        {
                            DodajStavku(tab, c, r, vrijednost);
                            konstanta = true;
                        }
                        if (konstanta == false)
                            DodajStavku(red["vrijednost_ispisa"].ToString(), c, r, vrijednost);
                    }

                    
                    else if (tip == "115")
                    {
                        // Rule 115 takes a DateTime from subObjects at the index in polje_ispisa.
                        // It stores it as pocetniD for "pocetni" or as konacniD for "konacni"; any
                        // other text does nothing. The object must be a DateTime or the cast
                        // throws.
                        String toIspis = red["dodatni_parametri"].ToString();
                        if (toIspis == "pocetni")
                            pocetniD = (DateTime)subObjects[int.Parse(red["polje_ispisa"].ToString())];
                        else if (toIspis == "konacni")
                            konacniD = (DateTime)subObjects[int.Parse(red["polje_ispisa"].ToString())];
                   }
                    else if (tip == "116")
                    {
                        // Rule 116 writes one cell per day from pocetniD to konacniD inclusive, so
                        // dates six days apart give seven cells. If konacniD is before pocetniD,
                        // the count is negative and nothing is written.
                        int broj_dana = konacniD.Subtract(pocetniD).Days;
                        String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                        int r1 = int.Parse(toIspis[0]);
                        int c1 = int.Parse(toIspis[1]);
                        int r2 = int.Parse(toIspis[2]);
                        int c2 = int.Parse(toIspis[3]);
                        String value = red["polje_ispisa"].ToString();
                        // The text written is polje_ispisa unless a fifth part overrides it; only
                        // the special text naziv_dana is computed per day.
                        if (toIspis.Length > 4)
                            value = toIspis[4];
                        for (int d = 0; d <= broj_dana; d++)
                        {
                            String vrijednost = value;
                            if (value == "naziv_dana")
                            {
                                // Builds each day's capitalized day name, then appends the
                                // optional separator and formatted date from the sixth and seventh
                                // parts.
                                DateTime date = pocetniD.AddDays(d);
                                string dan = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek);
                                dan = dan.Substring(0, 1).ToUpper() + dan.Substring(1);
                                vrijednost = dan;
                                if (toIspis.Length > 5)
                                    vrijednost += toIspis[5];
                                if (toIspis.Length > 6)
                                    vrijednost += date.ToString(toIspis[6]);
                            }
                            // Always uses table index 0, with the c-based position first. With
                            // c1=1, c2=1, r1=3 and r2=0, day 2 is passed as 3 and 3.
                            DodajStavku(0, c1 + c2 * d, r1 + r2 * d, vrijednost);
                        }
                    }
                    else if (tip == "117")
                    {
                        // Rule 117 places a crosstab. Each source row carries its own row and
                        // column indices, in the columns named by the two parts of
                        // vrijednost_ispisa.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] values = red["vrijednost_ispisa"].ToString().Split(';');
                            string naziv_kolone_redova = values[0];
                            string naziv_kolone_kolona = values[1];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int r1 = int.Parse(toIspis[0]);
                            int c1 = int.Parse(toIspis[1]);
                            int r2 = int.Parse(toIspis[2]);
                            int c2 = int.Parse(toIspis[3]);

                            // Names the column whose value each record writes.
                            String vrijednost = red["polje_ispisa"].ToString();

                            for (int d = 0; d < tablica.Rows.Count; d++)
                            {
                                // With r1=2, r2=1, c1=1 and c2=2, a record with row index 3 and
                                // column index 4 is passed as 1+2*4=9 and 2+1*3=5. Both index
                                // columns must hold integer text, or int.Parse throws.
                                DodajStavku(0, c1 + c2 * int.Parse(tablica.Rows[d][naziv_kolone_kolona].ToString()), r1 + r2 * int.Parse(tablica.Rows[d][naziv_kolone_redova].ToString()), tablica.Rows[d][vrijednost].ToString());
                            }
                        }
                    }
                    else if (tip == "118")
                    {
                        // Rule 118 is rule 117 written with PostaviVrijednost instead of
                        // UpisiUPolje, again on table index 0.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] values = red["vrijednost_ispisa"].ToString().Split(';');
                            string naziv_kolone_redova = values[0];
                            string naziv_kolone_kolona = values[1];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int r1 = int.Parse(toIspis[0]);
                            int c1 = int.Parse(toIspis[1]);
                            int r2 = int.Parse(toIspis[2]);
                            int c2 = int.Parse(toIspis[3]);

                            String vrijednost = red["polje_ispisa"].ToString();

                            for (int d = 0; d < tablica.Rows.Count; d++)
                            {
                                PostaviVrijednost(0, c1 + c2 * int.Parse(tablica.Rows[d][naziv_kolone_kolona].ToString()), r1 + r2 * int.Parse(tablica.Rows[d][naziv_kolone_redova].ToString()), tablica.Rows[d][vrijednost].ToString());
                            }
                        }
                    }
                 else if (tip == "23" || tip == "123")
                    {
                        // Rule 23 writes the polje_ispisa value of every source row, source row n
                        // at position n+1. The first part of dodatni_parametri gives the other
                        // coordinate.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String[] toIspis = red["dodatni_parametri"].ToString().Split(';');
                            int row = 0;
                            int.TryParse(toIspis[0], out row);
                            for (int po = 0; po < tabla.Rows.Count; po++)
                            {
                                DataRow redZaIspis = tabla.Rows[po];
                                string vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                int index = -1;

                                if (toIspis.Length > 1)
                                {
                                    // A second part names a keyword registered by an earlier rule
                                    // 40, and its stored text is appended, such as "(ABC)" after
                                    // the value. An unregistered keyword appends nothing.
                                    if ((index = kljucne_reci.IndexOf(toIspis[1])) >= 0)
                                    {
                                        vrijednost += kljucne_vrijednosti[index];
                                    }
                                }

                                bool konstanta = false;
                                int tab = 0;
                                if (tip == "123" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                                {
                                    PostaviVrijednost(tab, row, po + 1, vrijednost);
                                    konstanta = true;
                                }
                                if (konstanta == false)
                                    PostaviVrijednost(red["vrijednost_ispisa"].ToString(), row, po + 1, vrijednost);
                            }
                        }
                    }

                     else if (tip == "33" || tip == "133")
                    {
                        // Rule 33 copies a block of columns, with polje_ispisa as start;offset.
                        // Source column init maps to position offset, init+1 to offset+1, and so
                        // on, while source row n goes to position n+1.
                        int index = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (index != -1)
                        {
                            DataTable tablica = tabliceZaIspis.tabla[index];
                            String[] toIspis = red["polje_ispisa"].ToString().Split(';');
                            int order = int.Parse(toIspis[1]);
                            int init = int.Parse(toIspis[0]);
                            
                            // Loops column by column, so all rows of one column are written before
                            // the next. With init=2 and order=1, source column 3, row 0 goes to
                            // (2, 1).
                            for (int i_col = init; i_col < tablica.Columns.Count; i_col++)
                                for (int i_row = 0; i_row < tablica.Rows.Count; i_row++)
                                {
                                    DataRow redZaIspis = tablica.Rows[i_row];
                                    string vrijednost = redZaIspis[i_col].ToString();
                                    
                                    bool konstanta = false;
                                    int tab = 0;
                                    if (tip == "133" && int.TryParse(red["vrijednost_ispisa"].ToString(), out tab))
                                    {
                                        PostaviVrijednost(tab, i_col - init + order, i_row + 1, vrijednost);
                                        konstanta = true;
                                    }
                                    if (konstanta == false)
                                        PostaviVrijednost(red["vrijednost_ispisa"].ToString(), i_col - init + order, i_row+1, vrijednost);
                                }
                        }
                    }

                    else if (tip == "40")
                    {
                        // Rule 40 writes nothing to the document; it only registers text for later
                        // rule 23 rows.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            if (tabla.Rows.Count >= 1)
                            {
                                DataRow redZaIspis = tabla.Rows[0];
                                String findRegEx = red["dodatni_parametri"].ToString();
                                String findStr = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                // Each "$1" in vrijednost_ispisa becomes the first-row field
                                // value, so template "($1)" with value ABC stores "(ABC)".
                                String replaceStr = red["vrijednost_ispisa"].ToString().Replace("$1", findStr);
                                // A keyword seen before keeps its slot and takes the new text, so
                                // the last rule 40 for a keyword wins.
                                if (!kljucne_reci.Contains(findRegEx))
                                {
                                    kljucne_reci.Add(findRegEx);
                                    kljucne_vrijednosti.Add(replaceStr);
                                }
                                else
                                {
                                    kljucne_vrijednosti[kljucne_reci.IndexOf(findRegEx)] = replaceStr;
                                }
                            }
                        }
                    }

                    else if (tip == "50")
                    {
                        // Rule 50 replaces placeholder text in the document with a value built
                        // from the first source row.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            if (tabla.Rows.Count >= 1)
                            {
                                DataRow redZaIspis = tabla.Rows[0];
                                // dodatni_parametri is placeholder;step;step..., and part k of
                                // vrijednost_ispisa is the argument for step k+1.
                                String[] findRegExP = red["dodatni_parametri"].ToString().Split(';');
                                String[] spoji = red["vrijednost_ispisa"].ToString().Split(';'); 
                                String findRegEx = findRegExP[0];
                                // Starts from the first-row value of the polje_ispisa column.
                                String replaceStr = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                String vrsta = string.Empty;

                                if (findRegExP.Length > 1)
                                {
                                    for (int i_fre = 1; i_fre < findRegExP.Length; i_fre++)
                                    {
                                        // polje appends another field, znak appends literal text,
                                        // and datum reformats the text built so far. A field value
                                        // of 10 followed by step znak with argument " kn" gives
                                        // "10 kn".
                                        vrsta = findRegExP[i_fre];
                                        if (vrsta == "polje")
                                            replaceStr += redZaIspis[spoji[i_fre - 1]].ToString();
                                        else if (vrsta == "znak")
                                            replaceStr += spoji[i_fre - 1];
                                        else if (vrsta == "datum")
                                            if (spoji.Length >= i_fre)
                                            {
                                                // Reached when datum has an argument, which is used
                                                // as the format, such as "dd.MM.yyyy". The else
                                                // further down belongs to the length test, so
                                                // without an argument a short date is used.
                                                // Unparseable text stays unchanged.
                                                if (replaceStr.Length > 0)
                                                {
                                                    DateTime d = DateTime.Now;
                                                    if (DateTime.TryParse(replaceStr, out d))
                                                        replaceStr = d.ToString(spoji[i_fre - 1]);
                                                }
                                            }
                                            else if (replaceStr.Length > 0)
                                            {
                                                DateTime d = DateTime.Now;
                                                if (DateTime.TryParse(replaceStr, out d))
                                                    replaceStr = d.ToShortDateString();
                                            }
                                    }
                                }

                                ZamijeniString(findRegEx, replaceStr);
                            }
                        }
                    }

                    else if (tip == "53")
                    {
                        // Rule 53 finds a target column by a marker text and fills it with one
                        // value per source row.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String[] findRegExP = red["dodatni_parametri"].ToString().Split(';');
                            // The first part is the marker text searched in the document's tables.
                            string findStr = findRegExP[0];
                            int tableId = -1;
                            int colmn = 0;
                            // tableId and colmn are used only when the backend finds the marker;
                            // otherwise the rule writes nothing.
                            if (PronadjiStupacUTablici(findStr, out colmn, out tableId))
                            {
                                for (int i_red = 0; i_red < tabla.Rows.Count; i_red++)
                                {
                                    DataRow redZaIspis = tabla.Rows[i_red];
                                    String vrijednost = redZaIspis[red["polje_ispisa"].ToString()].ToString();
                                    // Modifiers work as in rule 3, with the marker in the first
                                    // part instead of a target number.
                                    if (findRegExP.Length > 1 && findRegExP[1] == "datum")
                                    {
                                            if (vrijednost.Length > 0)
                                            {
                                                DateTime d = DateTime.Now;
                                                if (DateTime.TryParse(vrijednost, out d))
                                                    vrijednost = d.ToShortDateString();
                                            }
                                    }
                                    else if (findRegExP.Length > 1 && findRegExP[1] == "valuta")
                                    {
                                        if (tabla.Columns.Contains("oznaka_lijeva"))
                                        {
                                            vrijednost = redZaIspis["oznaka_lijeva"].ToString() + " " + vrijednost + " " + redZaIspis["oznaka_desna"].ToString();
                                        }
                                        else if (findRegExP.Length > 2)
                                        {
                                            String valId = redZaIspis[findRegExP[2]].ToString();
                                            vrijednost = DodajValutu(valId, podaci.Tables["valute"], vrijednost);
                                        }
                                    }
                                    else if (findRegExP.Length > 2 && findRegExP[1] == "znak")
                                    {
                                            vrijednost += findRegExP[2];
                                            if (findRegExP.Length > 3)
                                                vrijednost += redZaIspis[findRegExP[3]].ToString();
                                    }
                                    else if (findRegExP.Length > 3 && findRegExP[1] == "substring")
                                    {
                                            vrijednost = vrijednost.Substring(int.Parse(findRegExP[2]), int.Parse(findRegExP[3]));
                                    }
                                    else if (findRegExP.Length > 3 && findRegExP[1] == "naziv_dana")
                                    {
                                            DateTime d = DateTime.Parse(vrijednost);
                                            string dan = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d.DayOfWeek);
                                            dan = dan.Substring(0, 1).ToUpper() + dan.Substring(1);
                                            vrijednost = dan + findRegExP[2] + d.ToString(findRegExP[3]);
                                    }
                                    else if (findRegExP.Length > 1 && findRegExP[1] == "broj_reda")
                                    {
                                            vrijednost = (i_red + 1).ToString();
                                            if (findRegExP.Length > 2)
                                                vrijednost += findRegExP[2];
                                    }

                                    // Source row n goes to position n+1 in the found column of the
                                    // found table.
                                    PostaviVrijednost(tableId, colmn, i_red + 1, vrijednost);
                                }
                            }
                        }
                    }

                    else if (tip == "55")
                    {
                        // Rule 55 replaces several placeholders with the current time. Part i of
                        // dodatni_parametri is the placeholder, part i of polje_ispisa the kind,
                        // and part i of vrijednost_ispisa the format. polje_ispisa needs at least
                        // as many parts as dodatni_parametri.
                        String[] findRegExP = red["dodatni_parametri"].ToString().Split(';');
                        String[] spoji = red["vrijednost_ispisa"].ToString().Split(';');
                        String[] isTime = red["polje_ispisa"].ToString().Split(';');

                        for (int i_fre = 0; i_fre < findRegExP.Length; i_fre++)
                        {
                            string findRE = isTime[i_fre];
                            string format = String.Empty;
                            if (findRE == "trenutno_vrijeme")
                            {
                                // Formats the current time with the given pattern, such as
                                // "HH:mm".
                                format = System.DateTime.Now.ToString(spoji[i_fre]);
                            }
                            else if (findRE == "trenutno_sati")
                            {
                                // TimeSpan text with fractional seconds, such as
                                // "14:05:09.1234567"; no format part is read.
                                format = System.DateTime.Now.TimeOfDay.ToString();
                            }
                            else if (findRE == "trenutni_datum")
                            {
                                // An empty format part gives today's short date.
                                if (spoji[i_fre].Length > 0)
                                    format = System.DateTime.Today.ToString(spoji[i_fre]);
                                else
                                    format = System.DateTime.Today.ToShortDateString();
                            }


                            // An unknown kind replaces the placeholder with an empty string.
                            ZamijeniString(findRegExP[i_fre], format);
                        }
                    }

                    else if (tip == "56")
                    {
                        // Rule 56 replaces a placeholder with the total of one column.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String findRegEx = red["dodatni_parametri"].ToString();
                            String[] spoji = red["vrijednost_ispisa"].ToString().Split(';'); // dodatni parametri u ovom smislu
                            Decimal zbroj = 0;
                            String colym = red["polje_ispisa"].ToString();
                            for (int i_red = 0; i_red < tabla.Rows.Count; i_red++)
                            {
                                // DBNull cells are skipped; all other cells must be boxed
                                // decimals.
                                if (tabla.Rows[i_red][colym] != DBNull.Value)
                                    zbroj += (Decimal)tabla.Rows[i_red][colym];
                            }
                            // The default text keeps the largest scale among the summed values and
                            // adds group separators, so 1234.5 plus 0.25 gives "1,234.75" in an
                            // English culture.
                            string format = FormatBroj(zbroj);
                            if (spoji[0].Length > 0)
                            {
                                // "decimal;2" rounds to two places and "integer" to none, both
                                // using Decimal.Round's default round-half-to-even rule, so 2.5
                                // becomes "2". These outputs have no group separators; any other
                                // word keeps the FormatBroj text.
                                if (spoji[0] == "decimal" && spoji.Length > 1)
                                    format = Decimal.Round(zbroj, int.Parse(spoji[1])).ToString();
                                else if (spoji[0] == "integer")
                                    format = Decimal.Round(zbroj, 0).ToString();
                            }
                            ZamijeniString(findRegEx, format);
                        }
                    }

                    else if (tip == "58")
                    {
                        // Rule 58 replaces the placeholder in the first part with an extra
                        // object's text, the object chosen by the index in polje_ispisa.
                        String[] findRegExP = red["dodatni_parametri"].ToString().Split(';');
                        object val = subObjects[int.Parse(red["polje_ispisa"].ToString())];
                        String vrijednost = val.ToString();
                        String findRE = findRegExP[0];
                        // datum casts the object to DateTime, so the object must be one. It uses
                        // the third part as the format, or a short date when there is none.
                        if (findRegExP.Length > 1 && findRegExP[1] == "datum")
                        {
                            if (findRegExP.Length > 2)
                                vrijednost = ((DateTime)val).ToString(findRegExP[2]);
                            else
                                vrijednost = ((DateTime)val).ToShortDateString();
                        }

                        ZamijeniString(findRE, vrijednost);
                    }

                    else if (tip == "60")
                    {
                        // Rule 60 translates an extra object through a lookup table:
                        // vrijednost_ispisa is table;column, and the object's text is the key.
                        String[] findRegExP = red["dodatni_parametri"].ToString().Split(';');
                        object val = subObjects[int.Parse(red["polje_ispisa"].ToString())];
                        String vrijednost = val.ToString();
                        String findRE = findRegExP[0];
                        String[] table_column = red["vrijednost_ispisa"].ToString().Split(';');

                        try
                        {
                            // Rows.Find needs a primary key on that table. If the table, key or
                            // row is missing, the exception is swallowed and the object's raw text
                            // replaces the placeholder.
                            vrijednost = podaci.Tables[table_column[0]].Rows.Find(vrijednost)[table_column[1]].ToString();
                        }
                        catch (Exception)
                        {
                            // NoLog - Ako ne postoji odgovarajuca tablica ili ako red u tablici ne postoji,
                            // ne radi se nista...
                        }

                        ZamijeniString(findRE, vrijednost);
                    }

                    else if (tip == "63")
                    {
                        // Rule 63 replaces one placeholder per column with that column's total,
                        // for columns from the start index in polje_ispisa to the last.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String findRE = red["dodatni_parametri"].ToString();
                            // vrijednost_ispisa holds the rounding options, read as in rule 56.
                            string[] tablica = red["vrijednost_ispisa"].ToString().Split(';');
                            string[] range = red["polje_ispisa"].ToString().Split(';');
                            int.Parse(range[1]);
                            int pocetak = int.Parse(range[0]);
                            for (int i_col = pocetak; i_col < tabla.Columns.Count; i_col++)
                                {
                                Decimal zbroj = 0;
                                for (int i_row = 0; i_row < tabla.Rows.Count; i_row++)
                                    zbroj = zbroj + (Decimal)tabla.Rows[i_row][i_col];
                                // Plain decimal text without group separators, followed by
                                // optional rounding as in rule 56.
                                string format = zbroj.ToString();
                                if (tablica[0].Length > 0)
                                {
                                    if (tablica[0] == "decimal" && tablica.Length > 1)
                                        format = Decimal.Round(zbroj, int.Parse(tablica[1])).ToString();
                                    else if (tablica[0] == "integer")
                                        format = Decimal.Round(zbroj, 0).ToString();
                                }
                                // "$$$" in the placeholder becomes the column index, so
                                // "{suma_$$$}" with start 2 yields "{suma_2}", "{suma_3}" and so
                                // on.
                                ZamijeniString(findRE.Replace("$$$", i_col.ToString()), format);
                            }
                        }
                    }

                    else if (tip == "66")
                    {
                        // Rule 66 replaces numbered placeholders with every extra object: with
                        // polje_ispisa "p", objects 1 and 2 fill "{p1}" and "{p2}".
                        String[] format = red["dodatni_parametri"].ToString().Split(';');
                        String toIspis = red["polje_ispisa"].ToString();
                        if (subObjects != null && subObjects.Length > 0)
                        {
                            // i_obj counts from 1 for placeholder numbers and format positions,
                            // while the object itself sits at i_obj - 1.
                            for (int i_obj = 1; i_obj <= subObjects.Length; i_obj++)
                            {
                                object val = subObjects[i_obj - 1];
                                String vrijednost = string.Empty;

                                // null and DBNull become empty text.
                                if (val != null && val != DBNull.Value)
                                    vrijednost = val.ToString();

                                String findRE = "{" + toIspis + i_obj.ToString() + "}";

                                // A DateTime uses the format at the same position, counted from 1,
                                // in dodatni_parametri, so with "x;dd.MM.yyyy" the first object
                                // gets "dd.MM.yyyy". A missing position falls back to a short
                                // date.
                                if (val != null && val.GetType() == typeof(DateTime))
                                {
                                    if (format.Length > i_obj)
                                        vrijednost = ((DateTime)val).ToString(format[i_obj]);
                                    else
                                        vrijednost = ((DateTime)val).ToShortDateString();
                                }
                                ZamijeniString(findRE, vrijednost);

                            }
                        }

                    }
                     else if (tip == "200")
                    {
                        // Rule 200 replaces "{ColumnName}" for every column with the value from
                        // the source's first row, so the table needs at least one row.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            for (int stupac = 0; stupac < tabla.Columns.Count; stupac++)
                            {
                                string findRE = "{" + tabla.Columns[stupac].ColumnName + "}";
                                string replaceStr = tabla.Rows[0][stupac].ToString();
                                // Non-null DateTime columns become short dates. Everything else
                                // goes through FormatBroj, so decimals keep their scale with group
                                // separators and DBNull becomes empty.
                                if (tabla.Columns[stupac].DataType == typeof(DateTime) && tabla.Rows[0][stupac] != DBNull.Value)
                                {
                                    replaceStr = ((DateTime)tabla.Rows[0][stupac]).ToShortDateString();
                                }
                                else
                                {
                                    replaceStr = FormatBroj(tabla.Rows[0][stupac]);
                                }
                                ZamijeniString(findRE, replaceStr);
                            }
                        }
                    }

                    else if (tip == "201")
                    {
                        // Rule 201 fills repeated placeholders: for each column, one occurrence of
                        // "{ColumnName}" is replaced per source row, in order. Three rows need
                        // three copies of the placeholder; when the document has fewer copies than
                        // rows, a false result ends that column early.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            for (int stupac = 0; stupac < tabla.Columns.Count; stupac++)
                            {
                                IdiNaPocetak();
                                string findRE = "{" + tabla.Columns[stupac].ColumnName + "}";
                                for (int red_i = 0; red_i < tabla.Rows.Count; red_i++)
                                {
                                    string replaceStr = tabla.Rows[red_i][stupac].ToString();
                                    if (tabla.Columns[stupac].DataType == typeof(DateTime) && tabla.Rows[red_i][stupac] != DBNull.Value)
                                    {
                                        replaceStr = ((DateTime)tabla.Rows[red_i][stupac]).ToShortDateString();
                                    }
                                    else
                                    {
                                        replaceStr = FormatBroj(tabla.Rows[red_i][stupac]);
                                    }
                                    bool vrati = ZamijeniJedanString(findRE, replaceStr);
                                    if (vrati == false)
                                        break;
                                }
                            }
                        }
                    }

                    else if (tip == "202")
                    {
                        // Rule 202 sizes one dimension from the source row count. "rows" sets rows
                        // and "columns" sets columns to the number of source rows, while the other
                        // stays 0; any other text passes 0 and 0.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String toIspis = red["dodatni_parametri"].ToString();
                            int rows = 0;
                            int columns = 0;
                            if (toIspis == "rows")
                            {
                                rows = tabla.Rows.Count;
                            }
                            if (toIspis == "columns")
                            {
                                columns = tabla.Rows.Count;
                            }

                            int table = 0;
                            // A numeric vrijednost_ispisa selects the index overload here without
                            // any 100-series code; other text is a table name.
                            if (int.TryParse(red["vrijednost_ispisa"].ToString(), out table))
                            {
                                PostaviTablu(table, rows, columns);
                            }
                            else
                            {
                                PostaviTablu(red["vrijednost_ispisa"].ToString(), rows, columns);
                            }
                        }
                    }

                    else if (tip == "203")
                    {
                        // Rule 203 builds "{ColumnName}" for every source column. It hands them,
                        // with the whole table and the row number from vrijednost_ispisa (0 if not
                        // numeric), to PostaviKljucneRijeciUTablici.
                        int ind = tabliceZaIspis.naziv.IndexOf(red["izvjestaj_id"].ToString());
                        if (ind != -1)
                        {
                            DataTable tabla = tabliceZaIspis.tabla[ind];
                            String[] findRE = new String[tabla.Columns.Count];
                            int row = 0;
                            int.TryParse(red["vrijednost_ispisa"].ToString(), out row);
                            for (int stupac = 0; stupac < tabla.Columns.Count; stupac++)
                            {
                                findRE[stupac] = "{" + tabla.Columns[stupac].ColumnName + "}";
                            }
                            PostaviKljucneRijeciUTablici(findRE, tabla, row);
                        }
                    }

                    else if (tip == "500")
                    {
                        // Rule 500 is control flow. tip_pravila must be a boxed Int16 for the
                        // unboxing cast, and is read as a ReportType.
                        ReportType rt = (ReportType)((Int16)red["tip_pravila"]);
                        // End leaves the loop at once, skipping any remaining rules. Goto sets i
                        // so the next pass reads Rows[value], and a value at or beyond the row
                        // count ends the loop. Any other ReportType does nothing.
                        if (rt == ReportType.End) // Kraj programa
                            break;
                        else if (rt == ReportType.Goto)
                            i = int.Parse(red["vrijednost_ispisa"].ToString());
                    }
        }
            // Resets progress to 0 once the loop ends, whether it ran out of rules or stopped
            // through rule 500.
            if (call_back_progress != null) call_back_progress.DynamicInvoke(new object[] { 0 });
        }
        /// <summary>
        /// Disposes the backend if it implements IDisposable and clears both references. Calling
        /// Dispose again does nothing, but any forwarding method then throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            IDisposable disposable = dokument as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            dokument = null;
            ios = null;
        }

        // Subroutine Name: FormatBroj
        // Purpose: Koristi se prije ispisa, jer MicrosoftOfficeWord ne voli dataset.Rows[i]["decimalna_vrijednost"].ToString()
        // Arguments: object
        // Source: ObradiPravila
        static public string FormatBroj(object broj)
        {
            // Dispatches on the exact runtime type, so only decimal, int and long get group
            // separators; short, double and other types use plain ToString.
            if (broj == null || broj == DBNull.Value) return string.Empty;

            if (broj.GetType() == typeof(decimal))
                return FormatBroj((decimal)broj);
            if (broj.GetType() == typeof(int))
                return FormatBroj((int)broj);
            if (broj.GetType() == typeof(long))
                return FormatBroj((long)broj);
            return broj.ToString();
        }

        // Subroutine Name: FormatBroj
        // Purpose: Koristi se prije ispisa, jer MicrosoftOfficeWord ne voli dataset.Rows[i]["decimalna_vrijednost"].ToString()
        // Arguments: Decimal
        // Source: ObradiPravila
        static private string FormatBroj(decimal broj)
        {
            // Bits 16 to 23 of the fourth decimal part hold the scale, and the byte cast drops the
            // sign bit. 1234.50m has scale 2, so "N2" gives "1,234.50" in an English culture,
            // while 7m gives "7".
            byte scale = (byte)(decimal.GetBits(broj)[3] >> 16);
            return broj.ToString("N" + scale.ToString());
        }

        // Subroutine Name: FormatBroj
        // Purpose: Koristi se prije ispisa, jer MicrosoftOfficeWord ne voli dataset.Rows[i]["decimalna_vrijednost"].ToString()
        // Arguments: int
        // Source: ObradiPravila
        static private string FormatBroj(int broj)
        {
            // N0 adds group separators and no decimals, so 1234567 gives "1,234,567" in an English
            // culture.
            return broj.ToString("N0");
        }

        // Subroutine Name: FormatBroj
        // Purpose: Koristi se prije ispisa, jer MicrosoftOfficeWord ne voli dataset.Rows[i]["decimalna_vrijednost"].ToString()
        // Arguments: long
        // Source: ObradiPravila
        static private string FormatBroj(long broj)
        {
            // Same formatting as the int overload, for long values.
            return broj.ToString("N0");
        }

        /// <summary>
        /// Wraps a value in the currency marks from the row whose primary key equals id.
        /// </summary>
        private String DodajValutu(string id, DataTable sveValute, string vrijednost)
        {
            // Rows.Find needs a primary key on the table, and a missing row returns the value
            // unchanged. A left mark "EUR" and an empty right mark turn "100" into "EUR 100 ",
            // keeping both spaces.
            DataRow ValutaRedak = sveValute.Rows.Find(id);
            if (ValutaRedak != null)
            {
                return ValutaRedak["oznaka_lijeva"].ToString() + " " + vrijednost + " " + ValutaRedak["oznaka_desna"].ToString();
            }
            return vrijednost;
        }

        private Decimal ParseDecimal(String ulaz)
        {
            // Parses with the current culture; empty or non-numeric text throws FormatException,
            // which ends ObradiPravila.
            return Decimal.Parse(ulaz);
        }
    }
}
