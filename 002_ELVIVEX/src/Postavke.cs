using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ELVIVEX
{
    /// <summary>
    /// Lokalne postavke programa, u datoteci "postavke" uz ostale lokalne podatke
    /// (Application.UserAppDataPath, kao svojstva, registracija i cache).
    /// Korisničke postavke: direktorij, server, baza, verzija programa koja ih je spremila,
    /// zapamćena prijava. Interne postavke (Licenca, DBInstall, StanjeLicence...) čita samo program.
    /// ProcitajPostavke vraća 1 kad je sve pročitano, -1 kad postavke još ne postoje,
    /// -2 kad nedostaje server ili baza, -3 kad datoteka postoji, ali se ne može pročitati
    /// (oštećena ili ostala od druge inačice programa); tada ClearPostavke briše datoteku.
    /// </summary>
    public static class Postavke
    {
        static readonly string fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "postavke";
        static readonly object sync = new object();

        const string DIREKTORIJ = "Direktorij";
        const string SERVER = "Server";
        const string BAZA = "Baza";
        const string VERZIJA = "Verzija";
        const string DIREKTORIJ_MINUS = "DirektorijMinus";
        const string VERZIJA_SERVERA = "VerzijaServera";
        const string KORISNIK = "Korisnik";
        const string LOZINKA = "Lozinka";

        public static int ProcitajPostavke(ref string direktorij, ref string verzija)
        {
            string server = string.Empty, baza = string.Empty, direktorijMinus = string.Empty, verzijaServera = string.Empty;
            int procitano = ProcitajPostavke(ref direktorij, ref server, ref baza, ref verzija, ref direktorijMinus, ref verzijaServera);
            return procitano == -2 ? 1 : procitano;
        }

        /// <summary>
        /// Bez spremljenog direktorija vraća direktorij iz kojeg je program pokrenut.
        /// Kod -3 argumenti ostaju kakvi jesu.
        /// </summary>
        public static int ProcitajPostavke(ref string direktorij, ref string server, ref string baza, ref string verzija, ref string direktorijMinus, ref string verzijaServera)
        {
            lock (sync)
            {
                DataTable postavke;
                int procitano = Ucitaj(out postavke);
                if (procitano == -3)
                    return -3;

                direktorij = Vrijednost(postavke, DIREKTORIJ, true);
                if (direktorij.Length == 0)
                    direktorij = Application.StartupPath + Path.DirectorySeparatorChar;
                server = Vrijednost(postavke, SERVER, true);
                baza = Vrijednost(postavke, BAZA, true);
                verzija = Vrijednost(postavke, VERZIJA, true);
                direktorijMinus = Vrijednost(postavke, DIREKTORIJ_MINUS, true);
                verzijaServera = Vrijednost(postavke, VERZIJA_SERVERA, true);

                if (procitano == -1)
                    return -1;
                if (server.Length == 0 || baza.Length == 0)
                    return -2;
                return 1;
            }
        }

        public static void ClearPostavke()
        {
            lock (sync)
            {
                if (File.Exists(fajl))
                    File.Delete(fajl);
            }
        }

        public static void PostaviDirektorij(string direktorij)
        {
            SpremiPostavku(DIREKTORIJ, direktorij, true);
        }

        public static void SpremiPostavke(string server, string baza)
        {
            lock (sync)
            {
                SpremiPostavku(SERVER, server, true);
                SpremiPostavku(BAZA, baza, true);
            }
        }

        public static void SpremiLogin(string korisnik, string lozinka)
        {
            lock (sync)
            {
                SpremiPostavku(KORISNIK, korisnik, true);
                SpremiPostavku(LOZINKA, lozinka, true);
            }
        }

        /// <summary>
        /// Prijava spremljena sa SpremiLogin (prazno kad nije zapamćena).
        /// </summary>
        public static void ProcitajLogin(out string korisnik, out string lozinka)
        {
            lock (sync)
            {
                DataTable postavke;
                Ucitaj(out postavke);
                korisnik = Vrijednost(postavke, KORISNIK, true);
                lozinka = Vrijednost(postavke, LOZINKA, true);
            }
        }

        /// <summary>
        /// Vraća praznu vrijednost kad postavka ne postoji ili se datoteka ne može pročitati.
        /// </summary>
        public static string ProcitajInternuPostavku(string naziv)
        {
            lock (sync)
            {
                DataTable postavke;
                Ucitaj(out postavke);
                return Vrijednost(postavke, naziv, false);
            }
        }

        /// <summary>
        /// Sprema postavku i verziju programa koji ju je spremio.
        /// </summary>
        /// <param name="korisnicka">true za korisničke postavke (ProcitajPostavke), false za interne (ProcitajInternuPostavku).</param>
        public static void SpremiPostavku(string naziv, string vrijednost, bool korisnicka)
        {
            lock (sync)
            {
                DataTable postavke;
                // Oštećena datoteka se prepisuje samo novim postavkama.
                Ucitaj(out postavke);
                Postavi(postavke, naziv, vrijednost, korisnicka);
                Postavi(postavke, VERZIJA, BazenObjekata.TrenutnaVerzijaPrograma(), true);

                Directory.CreateDirectory(Path.GetDirectoryName(fajl));
                postavke.WriteXml(fajl, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// 1 = pročitano, -1 = datoteka ne postoji, -3 = ne može se pročitati. Uvijek daje tablicu.
        /// </summary>
        static int Ucitaj(out DataTable postavke)
        {
            postavke = new DataTable("postavka");
            postavke.Columns.Add("naziv", typeof(string));
            postavke.Columns.Add("korisnicka", typeof(bool));
            postavke.Columns.Add("vrijednost", typeof(string));
            postavke.PrimaryKey = new DataColumn[] { postavke.Columns["naziv"], postavke.Columns["korisnicka"] };

            if (!File.Exists(fajl))
                return -1;
            try
            {
                postavke.ReadXml(fajl);
                return 1;
            }
            catch (Exception)
            {
                postavke.Clear();
                return -3;
            }
        }

        static string Vrijednost(DataTable postavke, string naziv, bool korisnicka)
        {
            DataRow red = postavke.Rows.Find(new object[] { naziv, korisnicka });
            return red == null ? string.Empty : red["vrijednost"].ToString();
        }

        static void Postavi(DataTable postavke, string naziv, string vrijednost, bool korisnicka)
        {
            DataRow red = postavke.Rows.Find(new object[] { naziv, korisnicka });
            if (red == null)
                postavke.Rows.Add(naziv, korisnicka, vrijednost);
            else
                red["vrijednost"] = vrijednost;
        }
    }
}
