// ELVIVEX-ova strana vanjskih biblioteka: SupportClass (identifikacija računala) i OfficeSupport
// (izrada i ispis dokumenata). Provjere i prijave na poslužitelje proizvođača (nadogradnje,
// prijava greške, ocjena programa) su zamjene: ti poslužitelji ovdje ne postoje, pa ne rade ništa
// i javljaju da nema nadogradnje, odnosno da ništa nije poslano.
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

        /// <summary>Zamjena: poslužitelj nadogradnji ne postoji, nema nove verzije klijenta.</summary>
        internal static bool CheckForClientUpdate()
        {
            return false;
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

        /// <summary>Zamjena: poslužitelj za prijavu grešaka ne postoji, ništa se ne šalje.</summary>
        internal static bool ReportError(IProgressBarChange pbc, string verzijaBaze, string verzija, string greske, ref string poruka)
        {
            return false;
        }

        /// <summary>Zamjena: poslužitelj za ocjene programa ne postoji, ništa se ne šalje.</summary>
        internal static bool ReportFeedback(IProgressBarChange pbc, string verzijaBaze, string verzija, int? ocjena, string poruka)
        {
            return false;
        }
    }
}
