// Stand-in for Microsoft Excel's COM interop (Microsoft.Office.Interop.Excel): Excel is a host
// program that can't run here. Only the types and members that 003_OfficeSupport calls, written
// from those calls. A workbook is the plain document of Dokument.cs, each of its tables a sheet.
// Printing and print preview have no printer here and fail.
using System;
using System.Collections.Generic;
using OfficeStandIn;

namespace Microsoft.Office.Interop.Excel
{
    internal enum XlFindLookIn { xlValues }

    internal enum XlLookAt { xlWhole }

    internal enum XlSearchDirection { xlNext }

    internal enum XlSaveAsAccessMode { xlShared }

    internal class _Application
    {
        internal _Application()
        {
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// The workbook opened last; null when none is open.
        /// </summary>
        public _Workbook ActiveWorkbook { get; internal set; }

        public void Quit()
        {
            ActiveWorkbook = null;
        }
    }

    internal class ApplicationClass : _Application
    {
    }

    internal class Workbooks
    {
        readonly _Application app;

        internal Workbooks(_Application app)
        {
            this.app = app;
        }

        /// <summary>
        /// Only the first argument, the file name, is read.
        /// </summary>
        public _Workbook Open(string Filename, object o2, object o3, object o4, object o5, object o6, object o7, object o8,
            object o9, object o10, object o11, object o12, object o13, object o14, object o15)
        {
            return app.ActiveWorkbook = new _Workbook(app, Dokument.Ucitaj(Filename));
        }

        /// <summary>
        /// A new workbook with one empty sheet; the template is not read.
        /// </summary>
        public _Workbook Add(object Template)
        {
            return app.ActiveWorkbook = new _Workbook(app, new Dokument());
        }
    }

    internal class _Workbook
    {
        readonly _Application app;
        readonly Dokument dok;

        internal _Workbook(_Application app, Dokument dok)
        {
            this.app = app;
            this.dok = dok;
            if (dok.Tablice.Count == 0)
                dok.DodajTablicu("List1");
            Worksheets = new Sheets(dok);
        }

        public Sheets Worksheets { get; private set; }

        public void Save()
        {
            dok.Spremi(dok.Putanja);
        }

        /// <summary>
        /// Only the first argument, the file name, is read.
        /// </summary>
        public void SaveAs(object Filename, object o2, object o3, object o4, object o5, object o6, object o7, object o8,
            object o9, object o10, object o11, object o12)
        {
            dok.Putanja = (string)Filename;
            dok.Spremi(dok.Putanja);
        }

        public void Close(object SaveChanges, object o2, object o3)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
                Save();
            if (app.ActiveWorkbook == this)
                app.ActiveWorkbook = null;
        }
    }

    internal class Sheets
    {
        readonly Dokument dok;
        readonly Dictionary<Tablica, _Worksheet> listovi = new Dictionary<Tablica, _Worksheet>();

        internal Sheets(Dokument dok)
        {
            this.dok = dok;
        }

        /// <summary>
        /// One-based sheet number.
        /// </summary>
        public object get_Item(object Index)
        {
            Tablica t = dok.Tablice[(int)Index - 1];
            if (!listovi.ContainsKey(t))
                listovi[t] = new _Worksheet(t);
            return listovi[t];
        }
    }

    internal class _Worksheet
    {
        internal readonly Tablica tablica;
        readonly Dictionary<string, Range> rasponi = new Dictionary<string, Range>();

        internal _Worksheet(Tablica tablica)
        {
            this.tablica = tablica;
        }

        /// <summary>
        /// The whole sheet, anchored at A1.
        /// </summary>
        public Range Cells { get { return Raspon(0, 0); } }

        /// <summary>
        /// A range is kept by its top-left cell, so the same cell always gives the same Range.
        /// </summary>
        internal Range Raspon(int red, int stupac)
        {
            string kljuc = Tablica.NazivCelije(red, stupac);
            if (!rasponi.ContainsKey(kljuc))
                rasponi[kljuc] = new Range(this, red, stupac);
            return rasponi[kljuc];
        }

        /// <summary>
        /// The range from Cell1 to Cell2 (addresses such as "B3"); values go to its top-left cell.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int red, stupac;
            Tablica.Adresa((string)Cell1, out red, out stupac);
            return Raspon(red, stupac);
        }

        public void PrintOut(object o1, object o2, object Copies, object Preview, object o5, object o6, object o7, object o8)
        {
            throw new NotSupportedException("The Excel stand-in has no printer.");
        }

        public void PrintPreview(object EnableChanges)
        {
            throw new NotSupportedException("The Excel stand-in has no print preview.");
        }
    }

    /// <summary>
    /// A place on a sheet, given by its top-left cell; its value is that cell's text (null when
    /// empty).
    /// </summary>
    internal class Range
    {
        readonly _Worksheet list;
        readonly int red, stupac;

        internal Range(_Worksheet list, int red, int stupac)
        {
            this.list = list;
            this.red = red;
            this.stupac = stupac;
        }

        /// <summary>
        /// One-based row and column within this range.
        /// </summary>
        public Range this[int row, int column] { get { return list.Raspon(red + row - 1, stupac + column - 1); } }

        public Range get_Offset(object RowOffset, object ColumnOffset)
        {
            return list.Raspon(red + (int)RowOffset, stupac + (int)ColumnOffset);
        }

        public object Value2
        {
            get
            {
                string tekst = Tekst();
                return tekst.Length == 0 ? null : tekst;
            }
            set { list.tablica.Celija(red, stupac, true).Tekst = value == null ? string.Empty : value.ToString(); }
        }

        public object get_Value(object RangeValueDataType)
        {
            return Value2;
        }

        public void set_Value(object value)
        {
            Value2 = value;
        }

        string Tekst()
        {
            List<List<Polje>> redovi = list.tablica.Redovi;
            return red < redovi.Count && stupac < redovi[red].Count ? redovi[red][stupac].Tekst : string.Empty;
        }

        /// <summary>
        /// Finds the next cell of the sheet, row by row after After and around to it, whose whole
        /// text equals What (case-sensitive); null when there is none.
        /// </summary>
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder, object SearchDirection,
            object MatchCase, object o8, object o9)
        {
            string trazeno = What == null ? string.Empty : What.ToString();
            Range iza = After as Range;
            List<List<Polje>> redovi = list.tablica.Redovi;
            List<Tuple<int, int>> celije = new List<Tuple<int, int>>();
            int pocetak = 0;
            for (int r = 0; r < redovi.Count; r++)
                for (int s = 0; s < redovi[r].Count; s++)
                {
                    if (iza != null && (r < iza.red || (r == iza.red && s <= iza.stupac)))
                        pocetak = celije.Count + 1;
                    celije.Add(Tuple.Create(r, s));
                }
            for (int k = 0; k < celije.Count; k++)
            {
                Tuple<int, int> c = celije[(pocetak + k) % celije.Count];
                if (redovi[c.Item1][c.Item2].Tekst == trazeno)
                    return list.Raspon(c.Item1, c.Item2);
            }
            return null;
        }
    }
}
