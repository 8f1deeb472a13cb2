// Zamjena za proizvođačeve poslužitelje prijava grešaka i ocjena programa, kojih ovdje nema.
// Svaku prijavu koju primi zapisuje onakvu kakva je stigla na kraj datoteke "prijave" u
// Application.UserAppDataPath: red s vremenom, vrstom (greska/ocjena), verzijom baze, verzijom
// programa i ocjenom, zatim poslani tekst i prazan red.
using System;
using System.IO;
using System.Windows.Forms;

namespace ELVIVEX.hr.elvivex
{
    public static class Prijave
    {
        static readonly object sync = new object();

        public static string Datoteka
        {
            get { return Application.UserAppDataPath + Path.DirectorySeparatorChar + "prijave"; }
        }

        /// <summary>Prima prijavu greške; vraća odgovor poslužitelja.</summary>
        public static string PrijaviGresku(string verzijaBaze, string verzija, string greske)
        {
            Zapisi("greska", verzijaBaze, verzija, null, greske);
            return "Error report received.";
        }

        /// <summary>Prima ocjenu programa (bez ocjene null) i poruku korisnika.</summary>
        public static void OcijeniProgram(string verzijaBaze, string verzija, int? ocjena, string poruka)
        {
            Zapisi("ocjena", verzijaBaze, verzija, ocjena, poruka);
        }

        static void Zapisi(string vrsta, string verzijaBaze, string verzija, int? ocjena, string tekst)
        {
            lock (sync)
                File.AppendAllText(Datoteka, string.Join("\t", DateTime.Now.ToString("o"), vrsta, verzijaBaze, verzija,
                    ocjena.ToString()) + Environment.NewLine + tekst + Environment.NewLine + Environment.NewLine);
        }
    }
}
