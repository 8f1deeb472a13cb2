/*
 * Installs a PostgreSQL server on Windows from a background thread. The thread reuses an MSI
 * already in the user's application-data folder, or first fetches it over HTTP, FTP or a file copy
 * while a ProgressBar shows progress. It then runs msiexec with quoted installer properties and
 * waits for it to exit. Status text goes to a Label, and the outcome is reported by calling either
 * nastavak or greska. The static installPgThread is set by PostgreSQLWindows and read by
 * CancelInstallIfRequired.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;

namespace InstallPostgreSQL
{
    public static class InstallPg
    {
        /// <summary>
        /// Holds the most recently started install thread; it stays null until PostgreSQLWindows
        /// runs.
        /// </summary>
        private static Thread installPgThread;

        /// <summary>
        /// Returns at once; the download, the install and both callbacks all run on the new thread,
        /// so the callbacks must marshal their own UI work.
        /// </summary>
        public static void PostgreSQLWindows(ProgressBar pb, Label poruke, string fileName, string postgresDir, string pass, string adminPass, string computer, string locale, WaitCallback nastavak, WaitCallback greska)
        {
            installPgThread = new Thread(delegate()
                                             {
                                                 Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                                                 // The cached file is only ever created by the rename
                                                 // at the end of KopirajWebResponse, so an
                                                 // interrupted download leaves no file and is fetched
                                                 // again.
                                                 if (!File.Exists(Application.UserAppDataPath + Path.DirectorySeparatorChar + fileName))
                                                 {
                                                     PostaviPoruku(poruke, Prijevodi.Resource.skidamPG);
                                                     // The lambda runs only if the download succeeds; on
                                                     // failure DownloadFile calls greska instead.
                                                     DownloadFile(fileName, pb, poruke, greska, o1 =>
                                                                                                    Instaliraj_PostgreSQL_Windows(poruke, fileName, postgresDir, pass, adminPass,
                                                                                                                                  computer, locale, nastavak, greska));
                                                 }
                                                 else
                                                 {
                                                     Instaliraj_PostgreSQL_Windows(poruke, fileName, postgresDir, pass, adminPass, computer, locale, nastavak, greska);
                                                 }

                                             });
            installPgThread.Start();
        }

        /// <summary>
        /// Does nothing before the first install starts, and any exception thrown by Abort is
        /// swallowed.
        /// </summary>
        public static void CancelInstallIfRequired()
        {
            try
            {
                if (installPgThread != null)
                {
                    installPgThread.Abort();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void Instaliraj_PostgreSQL_Windows(Label poruke, string fileName, string postgresDir, string pass, string adminPass, string computer, string locale, WaitCallback nastavak, WaitCallback greska)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale);
            var pInstall = new Process();

            if (!IsAdmin())
            {
                // The runas verb asks Windows for elevation. If the user declines the prompt,
                // Start throws the Win32Exception handled below.
                pInstall.StartInfo.Verb = "runas";
            }
            pInstall.StartInfo.FileName = "msiexec";
            // Every user-supplied value goes through MsiValue, so paths and passwords that contain
            // spaces or quotes stay a single msiexec property.
            pInstall.StartInfo.Arguments = "/i " + MsiValue(Application.UserAppDataPath + Path.DirectorySeparatorChar + fileName) +
                                           " /qr INTERNALLAUNCH=1 ADDLOCAL=server " +
                                           "SERVICEACCOUNT=postgres_elvivex NOSHORTCUTS=1 " +
                                           "LOCALE=" + MsiValue(locale) + " ENCODING=UTF8 " +
                                           "SERVICENAME=\"PostgreSQL Server ELVIVEX v1.0\" " +
                                           "SERVICEDOMAIN=" + MsiValue(computer) + " " +
                                           "CREATESERVICEUSER=1 " +
                                           "SERVICEPASSWORD=" + MsiValue(pass) + " " +
                                           "BASEDIR=" + MsiValue(postgresDir) + " " +
                                           "SUPERPASSWORD=" + MsiValue(adminPass);
            try
            {
                pInstall.Start();
            }
            catch (Win32Exception)
            {
                greska(null);
                pInstall.Dispose();
                return;
            }

            // Blocks this background thread, not the UI thread, until msiexec finishes.
            pInstall.WaitForExit();
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            // Only exit code 0 counts as success; any other code, including a cancelled install,
            // goes to greska.
            if (pInstall.ExitCode == 0)
            {
                PostaviPoruku(poruke, Prijevodi.Resource.uspjesnaInstalacijaPG);
                nastavak(null);
            }
            else
            {
                PostaviPoruku(poruke, Prijevodi.Resource.nesupjesnaInstalacijaPG);
                greska(null);
            }
            pInstall.Dispose();
        }

        private static string MsiValue(string value)
        {
            // Doubles embedded quotes and wraps the result in quotes; null becomes "". For
            // example, a"b becomes "a""b".
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        public static bool IsAdmin()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Sets the status message before choosing which callback to run, so the label is already
        /// up to date when nastavi or greska starts.
        /// </summary>
        private static void DownloadFile(string file, ProgressBar pb, Label poruke, WaitCallback greska, WaitCallback nastavi)
        {
            string serverDir = "https://elvivex.example/erp/ELVIVEX/server/";
            bool copyFileFromServerDir = KopirajDatoteku(serverDir + file, Application.UserAppDataPath + Path.DirectorySeparatorChar + file, pb);

            if (copyFileFromServerDir)
            {
                PostaviPoruku(poruke, Prijevodi.Resource.instalacijaPG);
            }
            else
            {
                PostaviPoruku(poruke, Prijevodi.Resource.neuspjesnoSkinuoPG);
            }

            if (!copyFileFromServerDir)
            {
                greska(null);
            }
            else
            {
                nastavi(null);
            }
        }

        /// <summary>
        /// Called from the install thread, so it uses Invoke to set the text on the label's UI
        /// thread.
        /// </summary>
        private static void PostaviPoruku(Label lbl, string poruka)
        {
            if (lbl.InvokeRequired)
            {
                lbl.Invoke(new MethodInvoker(() => lbl.Text = poruka));
            }
            else
            {
                lbl.Text = poruka;
            }
        }

        internal static bool KopirajDatoteku(string from, string to, ProgressBar pb)
        {
            try
            {
                string lowerCase = from.ToLower(CultureInfo.InvariantCulture);
                if (lowerCase.StartsWith("http"))
                {
                    KopirajHTTP(from, to, pb);
                }
                else if (lowerCase.StartsWith("ftp"))
                {
                    KopirajFTP(from, to, pb);
                }
                else
                {
                    if (!Directory.Exists(Path.GetDirectoryName(to)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(to));
                    }
                    File.Copy(from, to, true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void KopirajHTTP(string from, string to, ProgressBar pb)
        {
            var httpWebRequest = (HttpWebRequest) WebRequest.CreateDefault(new Uri(from));
            httpWebRequest.Method = "GET";
            KopirajWebResponse(httpWebRequest.GetResponse(), to, pb);
        }

        private static void KopirajFTP(string from, string to, ProgressBar pb)
        {
            var ftp = (FtpWebRequest) WebRequest.CreateDefault(new Uri(from));
            ftp.Method = "RETR";
            KopirajWebResponse(ftp.GetResponse(), to, pb);
        }

        private static void KopirajWebResponse(WebResponse wr, string to, ProgressBar pb)
        {
            // Despite its name, this is the 4096-byte read buffer.
            var bufferSize = new byte[4096];
            Stream inStream = wr.GetResponseStream();
            if (!Directory.Exists(Path.GetDirectoryName(to)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(to));
            }
            // Writes to a sibling file ending in "temp" and renames it only after the whole stream
            // has been read.
            var result = File.Create(to + "temp");
            int numBytes = 0;
            // When the stream cannot report its length, 26000000 bytes is used as the expected
            // size.
            long max = 26000000, sum = 0;
            int i = 0;
            if (inStream.CanSeek)
            {
                max = inStream.Length;
            }
            do
            {
                numBytes = inStream.Read(bufferSize, 0, bufferSize.Length);
                result.Write(bufferSize, 0, numBytes);
                sum += numBytes;
                i++;
                // The bar is refreshed once every 100 reads, at most about 400 KB apart with this
                // buffer.
                if (i == 100)
                {
                    i = 0;
                    // If the download outgrows the estimate, max is raised to sum, so the bar
                    // holds at its top value instead of passing it.
                    if (sum > max)
                    {
                        max = sum;
                    }
                    if (pb.InvokeRequired)
                    {
                        pb.Invoke(new MethodInvoker(() =>
                                                            {
                                                                // Maps progress onto 20% to 60% of the bar. With
                                                                // Maximum 100, max 26000000 and sum 13000000, the
                                                                // value is 0.4*100*0.5 + 20 = 40.
                                                                pb.Value=(int) (sum*0.4*pb.Maximum/max) + (int) (0.2*pb.Maximum);
                                                                pb.Refresh();
                                                            }));
                    }
                    else
                    {
                        pb.Value = (int)(sum * 0.4 * pb.Maximum / max) + (int)(0.2 * pb.Maximum);
                    }
                }
            } while (numBytes != 0);
            result.Close();
            inStream.Close();

            File.Move(to + "temp", to);
        }
    }
}
