// Stand-in for Microsoft Word's COM interop (Microsoft.Office.Interop.Word): Word is a host program
// that can't run here. Only the types and members that 003_OfficeSupport calls, written from those
// calls. A document is the plain text-and-tables document of Dokument.cs, so a template is a file
// in that format and Save writes one. Printing and print preview have no printer here and fail.
using System;
using System.Collections.Generic;
using OfficeStandIn;

namespace Microsoft.Office.Interop.Word
{
    internal enum WdFindWrap { wdFindContinue }

    internal enum WdGoToItem { wdGoToLine }

    internal enum WdReplace { wdReplaceOne, wdReplaceAll }

    internal class _Application
    {
        internal _Document aktivni;

        internal _Application()
        {
            Documents = new Documents(this);
            Options = new Options();
            Selection = new Selection(this);
        }

        public Documents Documents { get; private set; }
        public Options Options { get; private set; }
        public Selection Selection { get; private set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (aktivni != null)
                aktivni.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    internal class ApplicationClass : _Application
    {
    }

    internal class Options
    {
        public bool Pagination { get; set; }
    }

    internal class Documents
    {
        readonly _Application app;

        internal Documents(_Application app)
        {
            this.app = app;
        }

        _Document Otvori(Dokument dok)
        {
            app.aktivni = new _Document(app, dok);
            app.Selection.polje = app.Selection.znak = 0;
            return app.aktivni;
        }

        /// <summary>
        /// A new, empty document without a file.
        /// </summary>
        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Otvori(new Dokument());
        }

        /// <summary>
        /// Only the first argument, the file name, is read.
        /// </summary>
        public _Document Open(ref object FileName, ref object o2, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15, ref object o16)
        {
            return Otvori(Dokument.Ucitaj((string)FileName));
        }
    }

    internal class _Document
    {
        readonly _Application app;
        internal readonly Dokument dok;

        internal _Document(_Application app, Dokument dok)
        {
            this.app = app;
            this.dok = dok;
        }

        public Tables Tables { get { return new Tables(dok); } }

        public void Save()
        {
            if (dok.Putanja == null)
                throw new InvalidOperationException("The document has no file yet; use SaveAs.");
            dok.Spremi(dok.Putanja);
        }

        /// <summary>
        /// Only the first argument, the file name, is read.
        /// </summary>
        public void SaveAs(ref object FileName, ref object o2, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15, ref object o16)
        {
            dok.Putanja = (string)FileName;
            dok.Spremi(dok.Putanja);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
                Save();
            if (app.aktivni == this)
                app.aktivni = null;
        }

        public void PrintOut(ref object o1, ref object o2, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15, ref object o16, ref object o17, ref object o18)
        {
            throw new NotSupportedException("The Word stand-in has no printer.");
        }

        public void PrintPreview()
        {
            throw new NotSupportedException("The Word stand-in has no print preview.");
        }
    }

    internal class Tables
    {
        readonly List<Tablica> tablice;

        internal Tables(Dokument dok)
        {
            tablice = dok.Tablice;
        }

        public int Count { get { return tablice.Count; } }

        /// <summary>
        /// One-based.
        /// </summary>
        public Table this[int index] { get { return new Table(tablice[index - 1]); } }
    }

    internal class Table
    {
        readonly Tablica tablica;

        internal Table(Tablica tablica)
        {
            this.tablica = tablica;
        }

        /// <summary>
        /// The table's name in the document file.
        /// </summary>
        public string ID { get { return tablica.Naziv; } }

        public Rows Rows { get { return new Rows(tablica); } }

        public Columns Columns { get { return new Columns(tablica); } }

        /// <summary>
        /// One-based row and column.
        /// </summary>
        public Cell Cell(int Row, int Column)
        {
            return new Cell(tablica.Celija(Row - 1, Column - 1, false));
        }
    }

    internal class Rows
    {
        readonly Tablica tablica;

        internal Rows(Tablica tablica)
        {
            this.tablica = tablica;
        }

        public int Count { get { return tablica.Redovi.Count; } }

        /// <summary>
        /// One-based.
        /// </summary>
        public Row this[int index] { get { return new Row(tablica.Redovi[index - 1]); } }

        /// <summary>
        /// Inserts an empty row before the given row, or at the end when none is given.
        /// </summary>
        public Row Add(ref object BeforeRow)
        {
            Row prije = BeforeRow as Row;
            int indeks = prije == null ? tablica.Redovi.Count : tablica.Redovi.IndexOf(prije.celije);
            if (indeks < 0)
                throw new ArgumentException("The row is not in this table.", "BeforeRow");
            tablica.UmetniRedove(indeks, 1);
            return new Row(tablica.Redovi[indeks]);
        }
    }

    internal class Row
    {
        internal readonly List<Polje> celije;

        internal Row(List<Polje> celije)
        {
            this.celije = celije;
        }

        public Cells Cells { get { return new Cells(celije); } }
    }

    internal class Cells
    {
        readonly List<Polje> celije;

        internal Cells(List<Polje> celije)
        {
            this.celije = celije;
        }

        public int Count { get { return celije.Count; } }

        /// <summary>
        /// One-based.
        /// </summary>
        public Cell this[int index] { get { return new Cell(celije[index - 1]); } }
    }

    internal class Columns
    {
        readonly Tablica tablica;

        internal Columns(Tablica tablica)
        {
            this.tablica = tablica;
        }

        public int Count { get { return tablica.BrojStupaca; } }
    }

    internal class Cell
    {
        readonly Polje polje;

        internal Cell(Polje polje)
        {
            this.polje = polje;
        }

        public Range Range { get { return new Range(polje); } }
    }

    internal class Range
    {
        readonly Polje polje;

        internal Range(Polje polje)
        {
            this.polje = polje;
        }

        public string Text
        {
            get { return polje.Tekst; }
            set { polje.Tekst = value ?? string.Empty; }
        }
    }

    /// <summary>
    /// The insertion point in the active document: a paragraph or cell (in document order) and a
    /// character in it. Find searches from here and leaves it after what it found or replaced.
    /// </summary>
    internal class Selection
    {
        readonly _Application app;
        internal int polje, znak;

        internal Selection(_Application app)
        {
            this.app = app;
            Find = new Find(this);
        }

        internal Dokument Dokument
        {
            get
            {
                if (app.aktivni == null)
                    throw new InvalidOperationException("No document is open.");
                return app.aktivni.dok;
            }
        }

        public Find Find { get; private set; }

        /// <summary>
        /// Goes to the start of the line given as the second argument (one-based); a line is a
        /// paragraph or a cell. Without a number it goes to the first line.
        /// </summary>
        public void GoTo(ref object What, ref object Line, ref object o3, ref object o4)
        {
            polje = (Line is int ? (int)Line : 1) - 1;
            znak = 0;
        }
    }

    internal class Find
    {
        readonly Selection selection;

        internal Find(Selection selection)
        {
            this.selection = selection;
            Replacement = new Replacement();
        }

        public string Text { get; set; }
        public Replacement Replacement { get; private set; }
        public WdFindWrap Wrap { get; set; }

        /// <summary>
        /// Formatting is not kept in the stand-in, so there is none to clear.
        /// </summary>
        public void ClearFormatting()
        {
        }

        /// <summary>
        /// Searches for Text. The 11th argument says whether to replace: WdReplace.wdReplaceAll
        /// replaces every occurrence in the document, WdReplace.wdReplaceOne the next one from the
        /// selection; anything else only finds it. "^l" in Replacement.Text is a line break.
        /// Returns whether the text was found.
        /// </summary>
        public bool Execute(ref object o1, ref object o2, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object Replace, ref object o12, ref object o13,
            ref object o14, ref object o15)
        {
            Dokument dok = selection.Dokument;
            string novi = (Replacement.Text ?? string.Empty).Replace("^l", "\n");
            if (Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll)
                return dok.ZamijeniSve(Text, novi) > 0;

            int polje = selection.polje, znak = selection.znak;
            if (!dok.Nadji(Text, ref polje, ref znak, Wrap == WdFindWrap.wdFindContinue))
                return false;
            if (Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceOne)
            {
                Dokument.Zamijeni(dok.Polja()[polje], znak, Text.Length, novi);
                znak += novi.Length;
            }
            else
                znak += Text.Length;
            selection.polje = polje;
            selection.znak = znak;
            return true;
        }
    }

    internal class Replacement
    {
        public string Text { get; set; }

        public void ClearFormatting()
        {
        }
    }
}
