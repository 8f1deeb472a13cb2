using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ELVIVEX
{
    /// <summary>
    /// Popis ekstenzija instaliranih na ovom računalu. Datoteke ekstenzija su u
    /// LinkoviPrograma.extensionDirektorij, pa je i popis lokalan: datoteka "ekstenzije" u
    /// Application.UserAppDataPath. Stupci: ekstenzija (naziv_programa iz kataloga, naziv
    /// datoteke assemblyja, ključ), naziv (mapa ekstenzije), verzija, aktivna.
    /// </summary>
    public static class Ekstenzije
    {
        static readonly string fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "ekstenzije";
        static readonly object sync = new object();

        /// <summary>
        /// Puni tablicu instaliranim ekstenzijama. Vraća 1 kad je popis pročitan (i kad je prazan),
        /// -1 kad se ne može pročitati.
        /// </summary>
        public static int ProcitajEkstenzije(DataTable tablica)
        {
            lock (sync)
            {
                try
                {
                    DataTable spremljene = Ucitaj();
                    if (tablica.Columns.Count == 0)
                        DefinirajStupce(tablica);
                    tablica.Rows.Clear();
                    foreach (DataRow red in spremljene.Rows)
                        tablica.Rows.Add(red["ekstenzija"], red["naziv"], red["verzija"], red["aktivna"]);
                    return 1;
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Upisuje instaliranu ekstenziju kao aktivnu; postojeći zapis iste ekstenzije se zamjenjuje.
        /// </summary>
        public static bool DodajEkstenziju(string ekstenzija, string naziv, string verzija)
        {
            lock (sync)
            {
                try
                {
                    DataTable spremljene = Ucitaj();
                    DataRow red = spremljene.Rows.Find(ekstenzija);
                    if (red != null)
                        spremljene.Rows.Remove(red);
                    spremljene.Rows.Add(ekstenzija, naziv, verzija, true);
                    Spremi(spremljene);
                    return true;
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                    return false;
                }
            }
        }

        /// <summary>Vraća false kad ekstenzija nije upisana ili se popis ne može spremiti.</summary>
        public static bool ObrisiEkstenziju(string ekstenzija)
        {
            lock (sync)
            {
                try
                {
                    DataTable spremljene = Ucitaj();
                    DataRow red = spremljene.Rows.Find(ekstenzija);
                    if (red == null)
                        return false;
                    spremljene.Rows.Remove(red);
                    Spremi(spremljene);
                    return true;
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                    return false;
                }
            }
        }

        /// <summary>Vraća false kad ekstenzija nije upisana ili se popis ne može spremiti.</summary>
        public static bool PostaviAktivniStatusEkstenzije(string ekstenzija, bool aktivna)
        {
            lock (sync)
            {
                try
                {
                    DataTable spremljene = Ucitaj();
                    DataRow red = spremljene.Rows.Find(ekstenzija);
                    if (red == null)
                        return false;
                    red["aktivna"] = aktivna;
                    Spremi(spremljene);
                    return true;
                }
                catch (Exception ex)
                {
                    SQL.LogExceptions(ex);
                    return false;
                }
            }
        }

        static void DefinirajStupce(DataTable tablica)
        {
            tablica.Columns.Add("ekstenzija", typeof(string));
            tablica.Columns.Add("naziv", typeof(string));
            tablica.Columns.Add("verzija", typeof(string));
            tablica.Columns.Add("aktivna", typeof(bool));
            tablica.PrimaryKey = new DataColumn[] { tablica.Columns["ekstenzija"] };
        }

        static DataTable Ucitaj()
        {
            DataTable spremljene = new DataTable("ekstenzija");
            DefinirajStupce(spremljene);
            if (File.Exists(fajl))
                spremljene.ReadXml(fajl);
            return spremljene;
        }

        static void Spremi(DataTable spremljene)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fajl));
            spremljene.WriteXml(fajl, XmlWriteMode.WriteSchema);
        }
    }
}
