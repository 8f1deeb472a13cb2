// Zamjena za proizvođačev web servis hr.elvivex (licence i adresa probnog poslužitelja), koji
// ovdje ne postoji. Kao poslužitelj licenci uvijek odbija: registracija ne uspijeva, probni rok
// je istekao. Adresu PostgreSQL poslužitelja za probni rad daje postavka ELVIVEX_PG_SERVER
// (varijabla okoline, inače appSettings u ELVIVEX.exe.config), zadano ovo računalo (127.0.0.1).
using System;
using System.Configuration;

namespace ELVIVEX.hr.elvivex
{
    public class Service
    {
        const string POSTAVKA_SERVERA = "ELVIVEX_PG_SERVER";

        public string AdresaPostgreSQLServera()
        {
            string adresa = Environment.GetEnvironmentVariable(POSTAVKA_SERVERA);
            if (string.IsNullOrEmpty(adresa))
                adresa = ConfigurationManager.AppSettings[POSTAVKA_SERVERA];
            return string.IsNullOrEmpty(adresa) ? "127.0.0.1" : adresa;
        }

        /// <summary>Uvijek odbija: jedan bajt, 0 (nije registrirano).</summary>
        public byte[] RegistrirajSUL(string vlasnik, string kljuc, byte[] racunalo, bool sul)
        {
            return new byte[] { 0 };
        }

        /// <summary>Uvijek odbija: probni rok je istekao.</summary>
        public int PreostaloDanaZaTestiranje(string licenca, string procesor)
        {
            return -1;
        }
    }
}
