// Zamjena za vanjsku biblioteku SupportClass (proizvođačeva, nije dostupna): samo članovi koje
// ELVIVEX poziva. Identifikacija računala se stvarno računa na ovom računalu (Linux):
// iz /proc/cpuinfo i machine-id, sažeto MD5 sažetkom.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SupportClass
{
    public static class CallOutsideDll
    {
        /// <summary>
        /// 16 bajtova koji označavaju ovo računalo (machine-id i procesor); prazno kad se
        /// računalo ne može prepoznati.
        /// </summary>
        public static byte[] GetUniqueIdBytes()
        {
            string id = Hardware.ProcitajPrvu("/etc/machine-id", "/var/lib/dbus/machine-id").Trim()
                + Hardware.ProcesorID();
            if (id.Length == 0)
                return new byte[0];
            using (MD5 md5 = MD5.Create())
                return md5.ComputeHash(Encoding.UTF8.GetBytes(id));
        }
    }

    public static class Hardware
    {
        // Polja /proc/cpuinfo koja opisuju procesor (x86 i ARM); takt i brojači se mijenjaju pa ih nema.
        static readonly string[] polja = { "vendor_id", "cpu family", "model", "model name", "stepping", "flags",
            "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision", "Features", "Serial" };

        /// <summary>
        /// Oznaka procesora: 16 heksadecimalnih znakova iz opisa prvog procesora u /proc/cpuinfo;
        /// prazno kad opisa nema.
        /// </summary>
        public static string ProcesorID()
        {
            List<string> opis = new List<string>();
            foreach (string red in ProcitajPrvu("/proc/cpuinfo").Split('\n'))
            {
                // Prvi prazan red završava opis prvog procesora.
                if (red.Trim().Length == 0 && opis.Count > 0)
                    break;
                string[] dijelovi = red.Split(new char[] { ':' }, 2);
                if (dijelovi.Length == 2 && Array.IndexOf(polja, dijelovi[0].Trim()) >= 0)
                    opis.Add(dijelovi[0].Trim() + "=" + dijelovi[1].Trim());
            }
            if (opis.Count == 0)
                return string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                byte[] sazetak = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("\n", opis)));
                return BitConverter.ToString(sazetak, 0, 8).Replace("-", string.Empty);
            }
        }

        internal static string ProcitajPrvu(params string[] datoteke)
        {
            foreach (string datoteka in datoteke)
                if (File.Exists(datoteka))
                    return File.ReadAllText(datoteka);
            return string.Empty;
        }
    }
}
