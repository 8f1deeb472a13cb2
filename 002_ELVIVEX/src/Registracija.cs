/*
 * Checks and creates a machine-bound registration, stored as an RSA-encrypted blob in a file under
 * the user's application data folder. RegistrirajProgram sends the owner, the key and this
 * machine's unique-ID bytes to the web service. It writes the returned bytes to that file, then
 * calls RegistriranProgram to validate them. RegistriranProgram decrypts the file and compares it
 * with the current machine ID, and the length of the decrypted data selects the licence type,
 * setting SQL.singleUserVersion and SQL.offlineTrialVersion. ProvjeraOfflineVerzije acts only when
 * SQL.offlineTrialVersion is set, which RegistriranProgram does for the trial layout, so it
 * belongs after validation.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ELVIVEX
{
    static class Registracija
    {
        static string publicKey = "<RSAKeyValue>REGISTRATION_RSA_KEY_PLACEHOLDER</RSAKeyValue>";
        
        /// <summary>
        /// Full path of the registration file; RegistrirajProgram creates its directory if it is
        /// missing.
        /// </summary>
        static string fajl = Application.UserAppDataPath + System.IO.Path.DirectorySeparatorChar + "registracija";

        static ThreadStart threadStartAuth;

        /// <summary>
        /// Returns true only when the stored blob decrypts to this machine's ID in one of three
        /// layouts; poruka stays empty when the file is simply absent, so callers can tell "not
        /// registered yet" from a failed check.
        /// </summary>
        internal static bool RegistriranProgram(out string poruka)
        {
            poruka = string.Empty;
            byte[] clientBytes = SupportClass.CallOutsideDll.GetUniqueIdBytes();

            // An empty ID means the machine cannot be identified, so this is reported as
            // impossible rather than as a registration error.
            if (clientBytes.Length == 0)
            {
                poruka = Prijevodi.Resource.registracijaNemoguca;
                return false;
            }

            try
            {
                if (!System.IO.File.Exists(fajl))
                {
                    return false;
                }

                System.IO.BinaryReader br = new System.IO.BinaryReader(System.IO.File.OpenRead(fajl));
                // The buffer is sized to the whole file, and a zero-length file is reported as an
                // error.
                byte[] encryptedBytes = new byte[br.BaseStream.Length];
                br.Read(encryptedBytes, 0, encryptedBytes.Length);
                br.Close();
                if (encryptedBytes.Length == 0)
                {
                    poruka = Prijevodi.Resource.registracijaError;
                    return false;
                }

                System.Security.Cryptography.RSACryptoServiceProvider rcsp = new System.Security.Cryptography.RSACryptoServiceProvider();
                rcsp.FromXmlString(publicKey);
                // false selects PKCS#1 v1.5 padding; undecryptable data throws here and lands in
                // the catch, which reports registracijaError.
                byte[] decryptedBytes = rcsp.Decrypt(encryptedBytes, false);
                // auth starts true and is AND-ed with each byte comparison, so a single mismatch
                // keeps it false for the rest of the loop.
                bool auth = true;
                // Plain layout: the decrypted bytes are exactly the machine ID, e.g. a 16-byte ID
                // gives 16 bytes, and this clears the single-user flag.
                if (decryptedBytes.Length == clientBytes.Length)
                {
                    for (int i = 0; i < decryptedBytes.Length; i++)
                        auth = auth && decryptedBytes[i] == clientBytes[i];
                    ELVIVEX.SQL.singleUserVersion = false;
                }
                else
                    if (decryptedBytes.Length == clientBytes.Length + 4)
                    {
                        // Single-user layout: a 4-byte prefix whose first three bytes must be
                        // 'S','U','L', followed by the ID at offset 4; a 16-byte ID gives a
                        // 20-byte blob.
                        ELVIVEX.SQL.singleUserVersion = true;
                        for (int i = 0; i < clientBytes.Length; i++)
                            auth = auth && decryptedBytes[i + 4] == clientBytes[i];
                        auth = auth && decryptedBytes[0] == 'S' && decryptedBytes[1] == 'U' && decryptedBytes[2] == 'L';
                    }
                    else if (decryptedBytes.Length == clientBytes.Length + 6)
                    {
                        // Offline trial layout: a 6-byte prefix whose first five bytes must spell
                        // TRIAL, followed by the ID at offset 6 (22 bytes for a 16-byte ID); it
                        // also sets offlineTrialVersion, which ProvjeraOfflineVerzije checks.
                        ELVIVEX.SQL.singleUserVersion = true;
                        ELVIVEX.SQL.offlineTrialVersion = true;
                        for (int i = 0; i < clientBytes.Length; i++)
                            auth = auth && decryptedBytes[i + 6] == clientBytes[i];
                        auth = auth && decryptedBytes[0] == 'T' && decryptedBytes[1] == 'R' && decryptedBytes[2] == 'I' && decryptedBytes[3] == 'A' && decryptedBytes[4] == 'L';
                    }
                    else
                        auth = false;

                if (!auth)
                {
                    poruka = Prijevodi.Resource.registracijaError;
                }

                return auth;
            }
            catch
            {
                poruka = Prijevodi.Resource.registracijaError;
                return false;
            }
        }

        /// <summary>
        /// Registers online: the service answers either with a blob longer than one byte or with a
        /// single status byte, and a blob is saved and then validated by RegistriranProgram.
        /// </summary>
        internal static bool RegistrirajProgram(string vlasnik, string kljuc, bool sul, out string poruka)
        {
            poruka = string.Empty;
            try
            {
                byte[] clientBytes = SupportClass.CallOutsideDll.GetUniqueIdBytes();

                if (clientBytes.Length == 0)
                {
                    poruka = Prijevodi.Resource.registracijaNemoguca;
                    return false;
                }
                
                ELVIVEX.hr.elvivex.Service hrElvivexService = new ELVIVEX.hr.elvivex.Service();
                byte[] responseBytes = hrElvivexService.RegistrirajSUL(vlasnik, kljuc, clientBytes, sul);
                if (responseBytes != null && responseBytes.Length > 1)
                {
                    string direktorij = System.IO.Path.GetDirectoryName(fajl);
                    if (!System.IO.Directory.Exists(direktorij))
                    {
                        System.IO.Directory.CreateDirectory(direktorij);
                    }
                    // File.Create replaces any earlier registration file.
                    System.IO.BinaryWriter fs = new System.IO.BinaryWriter(System.IO.File.Create(fajl));
                    fs.Write(responseBytes);
                    fs.Close();

                    // The freshly written file is validated at once, and its message becomes this
                    // method's message.
                    return RegistriranProgram(out poruka);
                }
                else if (responseBytes != null && responseBytes.Length == 1)
                {
                    // Status byte 1 maps to registracijaPrevisePuta and 2 to
                    // registracijaComputerID; any other single byte gives the generic error.
                    if (responseBytes[0] == 1)
                        poruka = Prijevodi.Resource.registracijaPrevisePuta;
                    else if (responseBytes[0] == 2)
                        poruka = Prijevodi.Resource.registracijaComputerID;
                    else
                        poruka = Prijevodi.Resource.registracijaError;
                }
                else
                {
                    poruka = Prijevodi.Resource.registracijaError;
                }

                return false;
            }
            catch
            {
                poruka = Prijevodi.Resource.registracijaError;
                return false;
            }
        }

        static void IstekaoProgram()
        {
            // After the warning is closed, Application.Exit shuts the application down.
            MessageBox.Show(Prijevodi.Resource.probnaLicencaJeIstekla, Prijevodi.Resource.naslovLicenca, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Application.Exit();
        }

        static void UskoroIsticeProgram()
        {
            MessageBox.Show(Prijevodi.Resource.probnaLicencaUskoroIstice, Prijevodi.Resource.naslovLicenca, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        
        /// <summary>
        /// For offline trial licences only, starts a background thread that counts checks in
        /// settings and asks the web service how many trial days remain.
        /// </summary>
        static internal void ProvjeraOfflineVerzije()
        {
            if (SQL.offlineTrialVersion)
            {
                Thread t = new Thread(new ThreadStart(() =>
        {
            int pokusajProvjere = 0;
            int.TryParse(Postavke.ProcitajInternuPostavku("BrojPokusajaProvjere"), out pokusajProvjere);
            // The persisted counter is raised before the service is contacted and reset to 0 only
            // after a successful call, so it counts runs without a successful check.
            pokusajProvjere += 1;
            Postavke.SpremiPostavku("BrojPokusajaProvjere", pokusajProvjere.ToString(), false);

            // More than 200 such runs mark the licence expired locally, and more than 150 warn
            // that it expires soon; e.g. a counter of 151 warns, while 201 exits.
            if (pokusajProvjere > 200)
            {
                Postavke.SpremiPostavku("StanjeLicence", "Istekla", false);
            }

            if (Postavke.ProcitajInternuPostavku("StanjeLicence") == "Istekla")
            {
                IstekaoProgram();
                return;
            }
            else
                if (pokusajProvjere > 150)
                {
                    UskoroIsticeProgram();
                }

            string licenca = Postavke.ProcitajInternuPostavku("Licenca");
            string sifra = SupportClass.Hardware.ProcesorID();

            bool ok = false;
            try
            {
                // Retries until the service answers, sleeping five minutes after each failure, so
                // the thread can run for the whole session while offline.
                while (!ok)
                {
                    ELVIVEX.hr.elvivex.Service licencaProvjera = new ELVIVEX.hr.elvivex.Service();
                    try
                    {
                        int dana = licencaProvjera.PreostaloDanaZaTestiranje(licenca, sifra);
                        // 0 to 4 days left stores UskoroIstice and warns, a negative count stores
                        // Istekla and exits, and 5 or more changes nothing.
                        if (dana < 5 && dana >= 0)
                        {
                            Postavke.SpremiPostavku("StanjeLicence", "UskoroIstice", false);
                            UskoroIsticeProgram();
                        }
                        else if (dana < 0)
                        {
                            Postavke.SpremiPostavku("StanjeLicence", "Istekla", false);
                            IstekaoProgram();
                        }

                        Postavke.SpremiPostavku("BrojPokusajaProvjere", "0", false);
                        ok = true;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(TimeSpan.FromMinutes(5));
                    }
                }
            }
            catch (System.Exception)
            {
            }

        }));
                t.Start();
            }
        }

    }
}
