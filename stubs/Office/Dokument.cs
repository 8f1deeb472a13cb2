// Stand-in, not part of the product: the plain document behind the stand-ins for Microsoft Word,
// Excel (COM interop) and OpenOffice (CLI UNO) in this folder, which are host programs that can't
// run here. A document is text plus tables; a spreadsheet is the same, each table a sheet.
//
// File format (UTF-8 text, used for templates and for saved files alike):
//   every line is a paragraph, except the lines between "[tablica Name]" and "[/tablica]", which
//   are the rows of a table with its cells separated by tabs. In any text "\n", "\t" and "\\"
//   stand for a line break, a tab and a backslash.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace OfficeStandIn
{
    /// <summary>
    /// One piece of text: a paragraph or one cell of a table.
    /// </summary>
    internal class Polje
    {
        internal string Tekst = string.Empty;
    }

    internal class Tablica
    {
        internal string Naziv;
        internal readonly List<List<Polje>> Redovi = new List<List<Polje>>();

        internal int BrojStupaca
        {
            get
            {
                int n = 0;
                foreach (List<Polje> red in Redovi)
                    n = Math.Max(n, red.Count);
                return n;
            }
        }

        /// <summary>
        /// Zero-based row and column. With stvori the table grows to reach the cell, otherwise a
        /// cell outside the table throws.
        /// </summary>
        internal Polje Celija(int red, int stupac, bool stvori)
        {
            if (red < 0 || stupac < 0 || (!stvori && (red >= Redovi.Count || stupac >= Redovi[red].Count)))
                throw new ArgumentOutOfRangeException("red", "No cell at row " + red + ", column " + stupac + " in table " + Naziv);
            while (Redovi.Count <= red)
                Redovi.Add(new List<Polje>());
            while (Redovi[red].Count <= stupac)
                Redovi[red].Add(new Polje());
            return Redovi[red][stupac];
        }

        /// <summary>
        /// Inserts empty rows, each as wide as the table, before row indeks.
        /// </summary>
        internal void UmetniRedove(int indeks, int koliko)
        {
            if (indeks < 0 || indeks > Redovi.Count)
                throw new ArgumentOutOfRangeException("indeks");
            int stupaca = BrojStupaca;
            for (int i = 0; i < koliko; i++)
            {
                List<Polje> red = new List<Polje>();
                for (int s = 0; s < stupaca; s++)
                    red.Add(new Polje());
                Redovi.Insert(indeks, red);
            }
        }

        /// <summary>
        /// Cell address such as "B3" to a zero-based row and column.
        /// </summary>
        internal static void Adresa(string naziv, out int red, out int stupac)
        {
            int i = 0;
            stupac = 0;
            string n = naziv.Trim().ToUpperInvariant();
            while (i < n.Length && n[i] >= 'A' && n[i] <= 'Z')
                stupac = stupac * 26 + (n[i++] - 'A' + 1);
            if (i == 0 || i == n.Length || !int.TryParse(n.Substring(i), out red) || red < 1)
                throw new FormatException("Not a cell address: " + naziv);
            stupac--;
            red--;
        }

        internal static string NazivCelije(int red, int stupac)
        {
            string slova = string.Empty;
            for (int s = stupac + 1; s > 0; s = (s - 1) / 26)
                slova = (char)('A' + (s - 1) % 26) + slova;
            return slova + (red + 1);
        }
    }

    internal class Dokument
    {
        const string PocetakTablice = "[tablica";
        const string KrajTablice = "[/tablica]";

        /// <summary>
        /// The file the document was opened from; null for a new document.
        /// </summary>
        internal string Putanja;

        /// <summary>
        /// Paragraphs (Polje) and tables (Tablica) in document order.
        /// </summary>
        internal readonly List<object> Blokovi = new List<object>();

        internal List<Tablica> Tablice
        {
            get
            {
                List<Tablica> tablice = new List<Tablica>();
                foreach (object blok in Blokovi)
                    if (blok is Tablica)
                        tablice.Add((Tablica)blok);
                return tablice;
            }
        }

        /// <summary>
        /// Every paragraph and cell in document order; tables are read row by row.
        /// </summary>
        internal List<Polje> Polja()
        {
            List<Polje> polja = new List<Polje>();
            foreach (object blok in Blokovi)
            {
                if (blok is Polje)
                    polja.Add((Polje)blok);
                else
                    foreach (List<Polje> red in ((Tablica)blok).Redovi)
                        polja.AddRange(red);
            }
            return polja;
        }

        internal Tablica TablicaOd(Polje polje)
        {
            foreach (Tablica t in Tablice)
                foreach (List<Polje> red in t.Redovi)
                    if (red.Contains(polje))
                        return t;
            return null;
        }

        internal Tablica DodajTablicu(string naziv)
        {
            Tablica t = new Tablica();
            t.Naziv = string.IsNullOrEmpty(naziv) ? "Tablica" + (Tablice.Count + 1) : naziv;
            Blokovi.Add(t);
            return t;
        }

        internal static Dokument Ucitaj(string putanja)
        {
            Dokument dok = new Dokument();
            dok.Putanja = putanja;
            Tablica tablica = null;
            foreach (string linija in File.ReadAllLines(putanja, Encoding.UTF8))
            {
                if (tablica == null && linija.StartsWith(PocetakTablice) && linija.EndsWith("]"))
                    tablica = dok.DodajTablicu(linija.Substring(PocetakTablice.Length, linija.Length - PocetakTablice.Length - 1).Trim());
                else if (tablica != null && linija == KrajTablice)
                    tablica = null;
                else if (tablica != null)
                {
                    List<Polje> red = new List<Polje>();
                    foreach (string celija in linija.Split('\t'))
                        red.Add(new Polje { Tekst = Odmaskiraj(celija) });
                    tablica.Redovi.Add(red);
                }
                else
                    dok.Blokovi.Add(new Polje { Tekst = Odmaskiraj(linija) });
            }
            return dok;
        }

        internal void Spremi(string putanja)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object blok in Blokovi)
            {
                Tablica t = blok as Tablica;
                if (t == null)
                {
                    sb.Append(Maskiraj(((Polje)blok).Tekst)).Append('\n');
                    continue;
                }
                sb.Append(PocetakTablice).Append(' ').Append(t.Naziv).Append("]\n");
                foreach (List<Polje> red in t.Redovi)
                {
                    List<string> celije = new List<string>();
                    foreach (Polje p in red)
                        celije.Add(Maskiraj(p.Tekst));
                    sb.Append(string.Join("\t", celije)).Append('\n');
                }
                sb.Append(KrajTablice).Append('\n');
            }
            File.WriteAllText(putanja, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Finds trazeno from character znak of piece polje onward (ordinal, case-sensitive). With
        /// ukrug the search goes on from the start of the document up to where it began. On success
        /// polje and znak hold the piece and the position of the match.
        /// </summary>
        internal bool Nadji(string trazeno, ref int polje, ref int znak, bool ukrug)
        {
            List<Polje> polja = Polja();
            if (string.IsNullOrEmpty(trazeno) || polja.Count == 0)
                return false;
            if (polje < 0 || polje >= polja.Count)
            {
                polje = 0;
                znak = 0;
            }
            int pocetak = polje, pocetniZnak = Math.Min(Math.Max(znak, 0), polja[polje].Tekst.Length);
            for (int k = 0; k <= polja.Count; k++)
            {
                if (!ukrug && pocetak + k >= polja.Count)
                    break;
                int i = (pocetak + k) % polja.Count;
                string tekst = polja[i].Tekst;
                int pos = tekst.IndexOf(trazeno, k == 0 ? pocetniZnak : 0, StringComparison.Ordinal);
                // Back at the starting piece after wrapping: only what lies before the start counts.
                if (k == polja.Count && pos >= pocetniZnak)
                    pos = -1;
                if (pos >= 0)
                {
                    polje = i;
                    znak = pos;
                    return true;
                }
            }
            return false;
        }

        internal static void Zamijeni(Polje polje, int znak, int duljina, string novi)
        {
            polje.Tekst = polje.Tekst.Substring(0, znak) + novi + polje.Tekst.Substring(znak + duljina);
        }

        /// <summary>
        /// Replaces every occurrence in every piece; returns how many were replaced.
        /// </summary>
        internal int ZamijeniSve(string stari, string novi)
        {
            int broj = 0;
            if (string.IsNullOrEmpty(stari))
                return 0;
            foreach (Polje p in Polja())
            {
                int pos = 0;
                while ((pos = p.Tekst.IndexOf(stari, pos, StringComparison.Ordinal)) >= 0)
                {
                    Zamijeni(p, pos, stari.Length, novi);
                    pos += novi.Length;
                    broj++;
                }
            }
            return broj;
        }

        static string Maskiraj(string tekst)
        {
            return tekst.Replace("\\", "\\\\").Replace("\r\n", "\n").Replace("\n", "\\n").Replace("\t", "\\t");
        }

        static string Odmaskiraj(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < tekst.Length; i++)
            {
                if (tekst[i] == '\\' && i + 1 < tekst.Length)
                {
                    char c = tekst[++i];
                    sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
                }
                else
                    sb.Append(tekst[i]);
            }
            return sb.ToString();
        }
    }
}
