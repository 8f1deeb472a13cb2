/*
 * Decides whether Word can be driven through COM automation and caches the answer in two static
 * flags for the rest of the process. MicrosoftOfficeExists returns false at once when
 * DokumentIspis.useMicrosoftOffice is NoUse, without marking the check as done. Otherwise its
 * first call reports progress through the optional delegate and runs ProvjeriMicrosoftOffice,
 * which starts a hidden Word instance and quits it. Later calls return the cached result.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace OfficeSupport
{
    class MicrosoftOffice
    {
        static bool microsoft_office_exists = false;
        static bool provjerio_mso;
        internal static bool MicrosoftOfficeExists(Delegate status)
        {
            if (DokumentIspis.useMicrosoftOffice == UseOfficeApplication.NoUse)
                return false;
            if (provjerio_mso)
                return microsoft_office_exists;
            // The flag is set before the probe runs, so a probe that throws is still not retried.
            // The catch returns false and microsoft_office_exists keeps its false value for every
            // later call.
            provjerio_mso = true;
            try
            {
                if (status != null)
                {
                    // DynamicInvoke gets one argument: an object array holding the message text
                    // and a resource. The delegate must therefore take a single parameter that
                    // accepts that array.
                    status.DynamicInvoke(new object[] { new object[] { Prijevodi.Resource.provjeraMSO, Properties.Resources.search } });
                }
                return microsoft_office_exists = ProvjeriMicrosoftOffice();
            }
            catch
            {
                return false;
            }
        }

        private static bool ProvjeriMicrosoftOffice()
        {
            Word._Application word_app = null;
            try
            {
                word_app = new Word.ApplicationClass();
                bool exists = (word_app != null);
                object SaveChanges = false;
                object OriginalFormat = Missing.Value;
                object RouteDocument = Missing.Value;
                word_app.Quit(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
                return exists;
            }
            catch
            {
                return false;
            }
            finally
            {
                word_app = null;
            }
        }
    }
}
