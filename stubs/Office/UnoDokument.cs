// Stand-in for OpenOffice itself (Writer and Calc as reached through CLI UNO, see Uno.cs): a host
// program that can't run here. The desktop opens the plain documents of Dokument.cs: a file whose
// name ends in .ods, .xls or .xlsx as a spreadsheet (each table a sheet), any other as a text
// document. Printing and print preview have no printer here and fail.
using System;
using System.Collections.Generic;
using System.IO;
using uno;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.sheet;
using unoidl.com.sun.star.table;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;
using unoidl.com.sun.star.view;
using UnoException = unoidl.com.sun.star.uno.Exception;

namespace OfficeStandIn
{
    /// <summary>
    /// The component context; it is its own service manager.
    /// </summary>
    internal class UnoKontekst : XComponentContext, XMultiServiceFactory
    {
        readonly UnoDesktop desktop = new UnoDesktop();

        public object getServiceManager()
        {
            return this;
        }

        /// <summary>
        /// null for a service the stand-in does not have.
        /// </summary>
        public object createInstance(string aServiceSpecifier)
        {
            if (aServiceSpecifier == "com.sun.star.frame.Desktop")
                return desktop;
            if (aServiceSpecifier == "com.sun.star.frame.DispatchHelper")
                return new UnoDispatchHelper();
            return null;
        }
    }

    internal class UnoDesktop : XComponentLoader, XDesktop
    {
        UnoOkvir trenutni;

        public XFrame getCurrentFrame()
        {
            return trenutni;
        }

        /// <summary>
        /// "private:factory/swriter" and "private:factory/scalc" make a new document, a
        /// "file:///" URL opens that file. The "Hidden" argument keeps its window hidden.
        /// </summary>
        public XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments)
        {
            bool skriven = false;
            foreach (PropertyValue pv in Arguments ?? new PropertyValue[0])
                if (pv != null && pv.Name == "Hidden" && pv.Value.Value is bool)
                    skriven = (bool)pv.Value.Value;

            UnoDokument dok;
            if (URL == "private:factory/swriter")
                dok = new UnoTekstDokument(new Dokument());
            else if (URL == "private:factory/scalc")
                dok = new UnoTablicniDokument(new Dokument());
            else
            {
                string putanja = UnoDokument.Putanja(URL);
                string ext = Path.GetExtension(putanja).ToLowerInvariant();
                Dokument d = Dokument.Ucitaj(putanja);
                if (ext == ".ods" || ext == ".xls" || ext == ".xlsx")
                    dok = new UnoTablicniDokument(d);
                else
                    dok = new UnoTekstDokument(d);
            }
            dok.okvir = trenutni = new UnoOkvir(!skriven);
            return dok;
        }
    }

    /// <summary>
    /// A frame is only its window here; it is also the document's controller.
    /// </summary>
    internal class UnoOkvir : XFrame, XController, XDispatchProvider, XWindow
    {
        internal bool vidljiv;

        internal UnoOkvir(bool vidljiv)
        {
            this.vidljiv = vidljiv;
        }

        public XWindow getContainerWindow()
        {
            return this;
        }

        public XFrame getFrame()
        {
            return this;
        }

        public void setVisible(bool Visible)
        {
            vidljiv = Visible;
        }
    }

    internal class UnoDispatchHelper : XDispatchHelper
    {
        public void executeDispatch(XDispatchProvider DispatchProvider, string URL, string TargetFrameName, int SearchFlags,
            PropertyValue[] Arguments)
        {
            throw new NotSupportedException("The OpenOffice stand-in can't run " + URL + ".");
        }
    }

    /// <summary>
    /// What text and spreadsheet documents share: saving, closing, searching and replacing over
    /// all their paragraphs and cells.
    /// </summary>
    internal abstract class UnoDokument : XComponent, XModel, XStorable, XCloseable, XPrintable, XReplaceable
    {
        internal readonly Dokument dok;
        internal UnoOkvir okvir;

        protected UnoDokument(Dokument dok)
        {
            this.dok = dok;
        }

        internal static string Putanja(string url)
        {
            const string pocetak = "file:///";
            if (!url.StartsWith(pocetak))
                throw new UnoException("Not a file URL: " + url);
            string putanja = url.Substring(pocetak.Length);
            if (Path.DirectorySeparatorChar == '/' && !putanja.StartsWith("/"))
                putanja = "/" + putanja;
            return putanja;
        }

        /// <summary>
        /// The text that holds a piece of the document: its cell, or the body for a paragraph.
        /// </summary>
        internal abstract XText TekstOd(Polje polje);

        public XController getCurrentController()
        {
            return okvir;
        }

        public void store()
        {
            if (dok.Putanja == null)
                throw new UnoException("The document has no file yet; use storeToURL.");
            dok.Spremi(dok.Putanja);
        }

        public void storeToURL(string URL, PropertyValue[] Arguments)
        {
            dok.Spremi(Putanja(URL));
        }

        public void close(bool DeliverOwnership)
        {
            if (okvir != null)
                okvir.vidljiv = false;
            okvir = null;
        }

        public void print(PropertyValue[] xOptions)
        {
            throw new NotSupportedException("The OpenOffice stand-in has no printer.");
        }

        public XSearchDescriptor createSearchDescriptor()
        {
            return new UnoOpisnik();
        }

        public XReplaceDescriptor createReplaceDescriptor()
        {
            return new UnoOpisnik();
        }

        /// <summary>
        /// The first occurrence from the start of the document, or null.
        /// </summary>
        public object findFirst(XSearchDescriptor xDesc)
        {
            string trazeno = ((UnoOpisnik)xDesc).trazeno;
            int polje = 0, znak = 0;
            if (!dok.Nadji(trazeno, ref polje, ref znak, false))
                return null;
            return new UnoRaspon(this, dok.Polja()[polje], znak, trazeno.Length);
        }

        public void replaceAll(XSearchDescriptor xDesc)
        {
            UnoOpisnik opis = (UnoOpisnik)xDesc;
            dok.ZamijeniSve(opis.trazeno, opis.zamjena ?? string.Empty);
        }
    }

    internal class UnoOpisnik : XSearchDescriptor, XReplaceDescriptor
    {
        internal string trazeno, zamjena;

        public void setSearchString(string aString)
        {
            trazeno = aString;
        }

        public void setReplaceString(string aReplaceString)
        {
            zamjena = aReplaceString;
        }
    }

    /// <summary>
    /// Found text: a stretch of one paragraph or cell.
    /// </summary>
    internal class UnoRaspon : XTextRange
    {
        readonly UnoDokument dokument;
        readonly Polje polje;
        readonly int znak;
        int duljina;

        internal UnoRaspon(UnoDokument dokument, Polje polje, int znak, int duljina)
        {
            this.dokument = dokument;
            this.polje = polje;
            this.znak = znak;
            this.duljina = duljina;
        }

        public XText getText()
        {
            return dokument.TekstOd(polje);
        }

        public void setString(string aString)
        {
            Dokument.Zamijeni(polje, znak, duljina, aString ?? string.Empty);
            duljina = (aString ?? string.Empty).Length;
        }
    }

    /// <summary>
    /// A cell of a text table or a sheet. Two of them are equal when they are the same cell.
    /// </summary>
    internal class UnoCelija : XCell, XText
    {
        readonly Polje polje;

        internal UnoCelija(Polje polje)
        {
            this.polje = polje;
        }

        public string getFormula()
        {
            return polje.Tekst;
        }

        public void setFormula(string aFormula)
        {
            polje.Tekst = aFormula ?? string.Empty;
        }

        public string getString()
        {
            return polje.Tekst;
        }

        public void setString(string aString)
        {
            polje.Tekst = aString ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            UnoCelija druga = obj as UnoCelija;
            return druga != null && druga.polje == polje;
        }

        public override int GetHashCode()
        {
            return polje.GetHashCode();
        }
    }

    internal class UnoTekstDokument : UnoDokument, XTextDocument, XTextTablesSupplier
    {
        internal UnoTekstDokument(Dokument dok) : base(dok)
        {
        }

        public XText getText()
        {
            return new UnoTijelo(dok);
        }

        public XNameAccess getTextTables()
        {
            return new UnoTekstTablice(dok);
        }

        internal override XText TekstOd(Polje polje)
        {
            if (dok.TablicaOd(polje) != null)
                return new UnoCelija(polje);
            return new UnoTijelo(dok);
        }
    }

    /// <summary>
    /// The body text of a text document: its paragraphs, one per line.
    /// </summary>
    internal class UnoTijelo : XText, XSimpleText
    {
        readonly Dokument dok;

        internal UnoTijelo(Dokument dok)
        {
            this.dok = dok;
        }

        public string getString()
        {
            List<string> odlomci = new List<string>();
            foreach (object blok in dok.Blokovi)
                if (blok is Polje)
                    odlomci.Add(((Polje)blok).Tekst);
            return string.Join("\n", odlomci);
        }

        /// <summary>
        /// Replaces the whole document, tables included, with these paragraphs.
        /// </summary>
        public void setString(string aString)
        {
            dok.Blokovi.Clear();
            foreach (string odlomak in (aString ?? string.Empty).Split('\n'))
                dok.Blokovi.Add(new Polje { Tekst = odlomak });
        }

        public XTextCursor createTextCursor()
        {
            return new UnoKursor();
        }
    }

    /// <summary>
    /// A cursor in the body text. Searches here always begin at the start of the document, so
    /// where the cursor stands changes nothing they find.
    /// </summary>
    internal class UnoKursor : XTextCursor
    {
        public void gotoStart(bool bExpand)
        {
        }
    }

    internal class UnoTekstTablice : XNameAccess
    {
        readonly Dokument dok;

        internal UnoTekstTablice(Dokument dok)
        {
            this.dok = dok;
        }

        public string[] getElementNames()
        {
            return dok.Tablice.ConvertAll(t => t.Naziv).ToArray();
        }

        public Any getByName(string aName)
        {
            Tablica tablica = dok.Tablice.Find(t => t.Naziv == aName);
            if (tablica == null)
                throw new UnoException("No table named " + aName);
            return new Any(new UnoTekstTablica(tablica));
        }
    }

    internal class UnoTekstTablica : XTextTable, XCellRange, XTableRows, XIndexAccess
    {
        readonly Tablica tablica;

        internal UnoTekstTablica(Tablica tablica)
        {
            this.tablica = tablica;
        }

        public XTableRows getRows()
        {
            return this;
        }

        /// <summary>
        /// The columns are only counted.
        /// </summary>
        public XIndexAccess getColumns()
        {
            return this;
        }

        public int getCount()
        {
            return tablica.BrojStupaca;
        }

        public Any getByIndex(int Index)
        {
            throw new NotSupportedException("The stand-in only counts the columns of a text table.");
        }

        public void insertByIndex(int nIndex, int nCount)
        {
            if (nIndex < 0 || nIndex > tablica.Redovi.Count)
                throw new UnoException("No row " + nIndex + " in table " + tablica.Naziv);
            tablica.UmetniRedove(nIndex, nCount);
        }

        public string[] getCellNames()
        {
            List<string> nazivi = new List<string>();
            for (int r = 0; r < tablica.Redovi.Count; r++)
                for (int s = 0; s < tablica.Redovi[r].Count; s++)
                    nazivi.Add(Tablica.NazivCelije(r, s));
            return nazivi.ToArray();
        }

        public XCell getCellByName(string aCellName)
        {
            int red, stupac;
            Tablica.Adresa(aCellName, out red, out stupac);
            return getCellByPosition(stupac, red);
        }

        public XCell getCellByPosition(int nColumn, int nRow)
        {
            if (nRow < 0 || nColumn < 0 || nRow >= tablica.Redovi.Count || nColumn >= tablica.Redovi[nRow].Count)
                throw new UnoException("No cell at column " + nColumn + ", row " + nRow + " in table " + tablica.Naziv);
            return new UnoCelija(tablica.Redovi[nRow][nColumn]);
        }
    }

    internal class UnoTablicniDokument : UnoDokument, XSpreadsheetDocument
    {
        internal UnoTablicniDokument(Dokument dok) : base(dok)
        {
            if (dok.Tablice.Count == 0)
                dok.DodajTablicu("List1");
        }

        public XSpreadsheets getSheets()
        {
            return new UnoListovi(dok);
        }

        internal override XText TekstOd(Polje polje)
        {
            return new UnoCelija(polje);
        }
    }

    internal class UnoListovi : XSpreadsheets, XIndexAccess
    {
        readonly Dokument dok;

        internal UnoListovi(Dokument dok)
        {
            this.dok = dok;
        }

        public int getCount()
        {
            return dok.Tablice.Count;
        }

        public Any getByIndex(int Index)
        {
            return new Any(new UnoList(dok.Tablice[Index], 0, 0));
        }
    }

    /// <summary>
    /// A sheet, or a range on it given by its top-left cell. The sheet grows to reach any cell.
    /// </summary>
    internal class UnoList : XSpreadsheet, XColumnRowRange, XTableRows
    {
        readonly Tablica tablica;
        readonly int red, stupac;

        internal UnoList(Tablica tablica, int red, int stupac)
        {
            this.tablica = tablica;
            this.red = red;
            this.stupac = stupac;
        }

        public XCell getCellByPosition(int nColumn, int nRow)
        {
            return new UnoCelija(tablica.Celija(red + nRow, stupac + nColumn, true));
        }

        /// <summary>
        /// An address such as "B3" or "B3:D5".
        /// </summary>
        public XCellRange getCellRangeByName(string aRange)
        {
            int r, s;
            Tablica.Adresa(aRange.Split(':')[0], out r, out s);
            return new UnoList(tablica, r, s);
        }

        /// <summary>
        /// The range's rows are the range itself.
        /// </summary>
        public XTableRows getRows()
        {
            return this;
        }

        /// <summary>
        /// Inserts empty sheet rows at that row of the range; below the used rows there is
        /// nothing to move.
        /// </summary>
        public void insertByIndex(int nIndex, int nCount)
        {
            if (red + nIndex < tablica.Redovi.Count)
                tablica.UmetniRedove(red + nIndex, nCount);
        }
    }
}
