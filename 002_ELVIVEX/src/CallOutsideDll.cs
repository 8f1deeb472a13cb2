// ELVIVEX-ova strana vanjskih biblioteka: SupportClass (identifikacija računala) i OfficeSupport
// (izrada i ispis dokumenata). Nova verzija klijenta dolazi kroz ClickOnce; poslužitelj nadogradnji
// baze ovdje ne postoji, pa nadogradnje baze nema. Prijave grešaka i ocjene programa idu
// proizvođačevim poslužiteljima prijava (hr.elvivex.Prijave).
using System;

namespace ELVIVEX
{
    internal static class CallOutsideDll
    {
        internal static byte[] GetUniqueIdBytes()
        {
            return SupportClass.CallOutsideDll.GetUniqueIdBytes();
        }

        /// <summary>
        /// true kad SupportClass daje identifikaciju ovog računala.
        /// </summary>
        internal static bool SupportClassAvailable()
        {
            return SupportClass.CallOutsideDll.GetUniqueIdBytes().Length > 0;
        }

        /// <summary>
        /// true kad se OfficeSupport može učitati. Bez njega se izrada i ispis dokumenata
        /// tiho preskaču (sql.cs).
        /// </summary>
        internal static bool OfficeSupportAvailable(frmMain main)
        {
            return Type.GetType("OfficeSupport.DokumentIspis, OfficeSupport", false) != null;
        }

        /// <summary>true kad ClickOnce javi noviju verziju programa.</summary>
        internal static bool CheckForClientUpdate()
        {
            return BazenObjekata.NovaVerzijaPrograma(false);
        }

        /// <summary>Zamjena: poslužitelj nadogradnji ne postoji, nema nadogradnje baze.</summary>
        internal static bool CheckForServerUpdate(IProgressBarChange pbc, string server, string database, string verzijaBaze)
        {
            return false;
        }

        /// <summary>Zamjena: poslužitelj nadogradnji ne postoji, nema nadogradnje lokalne baze.</summary>
        internal static bool CheckForServerUpdateSUV(IProgressBarChange pbc, string verzijaBaze)
        {
            return false;
        }

        /// <summary>
        /// Šalje greške poslužitelju prijava; poruka dobiva njegov odgovor. false kad se prijava
        /// ne može poslati (bez zapisa u log, jer bi se greška prijave opet prijavljivala).
        /// </summary>
        internal static bool ReportError(IProgressBarChange pbc, string verzijaBaze, string verzija, string greske, ref string poruka)
        {
            try
            {
                poruka = hr.elvivex.Prijave.PrijaviGresku(verzijaBaze, verzija, greske);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Šalje ocjenu i poruku korisnika poslužitelju prijava; false kad ne uspije.</summary>
        internal static bool ReportFeedback(IProgressBarChange pbc, string verzijaBaze, string verzija, int? ocjena, string poruka)
        {
            try
            {
                hr.elvivex.Prijave.OcijeniProgram(verzijaBaze, verzija, ocjena, poruka);
                return true;
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
                return false;
            }
        }
    }
}
