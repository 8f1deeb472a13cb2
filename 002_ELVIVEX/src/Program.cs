/*
 * Starts the desktop program: it sets up the UI and culture, may download language assemblies and
 * restart, and picks a start-up path from the command line and the registration check.
 * Unregistered or test runs show a choice form. The free choice connects and logs in on a pool
 * thread while a wait form is shown modally; the other choice reads settings and shows the login
 * form. Registered runs read settings, then either install or log in to a local server when
 * SQL.SUV is set, or show the login form. After a login the culture is applied, database settings
 * are saved unless on the free path, the cache is reset when the version changed, and frmMain
 * runs.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ELVIVEX.Prijevodi;
using ELVIVEX.hr.elvivex;

namespace ELVIVEX
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] ulaz)
        {
            // Both calls must come before any window is created, because WinForms rejects
            // SetCompatibleTextRenderingDefault once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception in a window message goes to the log and the program goes on; Mono
            // would end the program where Environment.UserInteractive is false.
            Application.ThreadException += (o, e) => SQL.LogExceptions(e.Exception);

            // The UI culture is set before any form is built, so resources load in the user's
            // language from the first dialog.
            Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;

            // These locals are filled by ref from Postavke.ProcitajPostavke, from the forms or
            // from the login worker, and are read after the branches below.
            string direktorij = string.Empty;
            string server = string.Empty;
            string baza = string.Empty;
            bool logiran = false;
            bool trial = false;   //da li je pokrenut demo program
            int procitano;
            string greska;
            string verzija;
            // Stays empty when no settings are read, so the check against verzija at the end
            // clears the cache.
            string spremljenaVerzija = string.Empty;
            string direktorijMinus = string.Empty;

            bool testVersion = false;
            string preferredLanguage = string.Empty;


            string serverVersion = string.Empty;
            // The local clock is only a default; TryLogin or frmLogin replaces it, and
            // SQLiteCache.InitCache receives the result.
            DateTime vrijeme_servera = DateTime.Now;

            // For a culture of hr-HR the two-letter name is "hr", giving "language_HR".
            string lokalni_jezik = "language_" + SQL.userUICulture.TwoLetterISOLanguageName.ToUpperInvariant();
            if (BazenObjekata.OptionalAssembliesRequired(lokalni_jezik))
            {
                frmDownloadLanguage dl = new frmDownloadLanguage();
                bool sve_ok = false;
#pragma warning disable S1215
                // The download runs on its own thread while dl is shown modally on the main
                // thread; sve_ok is captured so the worker can decide on a restart.
                Thread preuzimanje = new Thread(() =>
#pragma warning restore S1215
                {
                    try
                    {
                        sve_ok = BazenObjekata.DownloadOptionalAssembliesAsync(lokalni_jezik, dl);
                        try
                        {
                            // Closing errors are ignored so that a successful download still leads
                            // to Application.Restart.
                            dl.DialogResult = DialogResult.OK;
                            dl.Close();
                        }
                        catch (Exception) { }
                        // The restart starts a new process, and this Main returns once the dialog
                        // closes.
                        if (sve_ok) Application.Restart();
                    }
                    catch (Exception) { }
                });
                preuzimanje.Start();
                // Every result except Abort ends Main here; only Abort goes on, with the culture
                // set to English.
                if (dl.ShowDialog() != DialogResult.Abort) return;
                try
                {
                    // Any exception from stopping the worker or switching the culture is ignored,
                    // and start-up continues.
                    preuzimanje.Abort();
                    SQL.PostaviKulturu("en");
                    Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
                }
                catch (Exception) { }
            }
            // One wait form is shared by every path: it is shown modally on the free path, passed
            // to frmLogin, shown again after login and handed by ref to frmMain.
            frmWait waitForm = new frmWait();
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            // Arguments match as whole strings and by case, so "test nocache" sets both flags
            // while "TEST" sets neither.
            if (ulaz.Length > 0)
            {
                Collection<string> command = new Collection<string>(ulaz);
                testVersion = command.Contains("test");
                SQLiteCache.dontUseCache = command.Contains("nocache");
            }


            // The version from here is compared with the saved version before the cache is
            // initialised.
            if (!testVersion)
                verzija = BazenObjekata.TrenutnaVerzijaPrograma();
            else
                verzija = Application.ProductVersion;

            // In test mode the || short-circuits, so RegistriranProgram is not called and greska
            // stays unassigned.
            if (testVersion || !Registracija.RegistriranProgram(out greska))
            {
                // servis is used only by the background login on the free path.
                ELVIVEX.hr.elvivex.Service servis = new ELVIVEX.hr.elvivex.Service();
                {
                    try
                    {
                        using (frmTrialVersion objTrial = new frmTrialVersion())
                        {

                            // In test mode the dialog is skipped and drTrial stays Ignore, so the
                            // free path runs; any result other than Ignore or OK leaves logiran
                            // false and Main ends.
                            DialogResult drTrial = DialogResult.Ignore;
                            if (!testVersion)
                                drTrial = objTrial.ShowDialog();
                            if (drTrial == DialogResult.Ignore)//FREE verzija
                            {
                                //pokusaju se dohvatiti postavke za direktorij
                                procitano = Postavke.ProcitajPostavke(ref direktorij, ref spremljenaVerzija);
                                // On -3 the settings are cleared and read again, then the temp
                                // directory is saved and "temporary" becomes the saved version.
                                if (procitano == -3)  //Ponistavam postavke ako je pokusao nadogradnju
                                {
                                    Postavke.ClearPostavke();
                                    string privDirektorij = direktorij;
                                    Postavke.ProcitajPostavke(ref direktorij, ref spremljenaVerzija);//ponovno procitaj postavke
                                    if (procitano == -3)
                                    {
                                        privDirektorij = Path.GetTempPath();
                                        spremljenaVerzija = "temporary";
                                    }
                                    Postavke.PostaviDirektorij(privDirektorij);
                                    direktorij = privDirektorij;
                                }
                                //da bi se forma što prije prikazala, radi se u drugoj niti dohvat adrese, spajanje na bazu, login s za trial bazu
#pragma warning disable S1215
                                WaitCallback wcTrial = new WaitCallback(o =>
#pragma warning restore S1215
                                {
                                    // Any exception leaves logiran false; logiran, trial,
                                    // vrijeme_servera and preferredLanguage are captured locals
                                    // that the main thread reads after waitForm.ShowDialog
                                    // returns.
                                    try
                                    {
                                        string adresaServera = servis.AdresaPostgreSQLServera();
                                        SQL.InitSQL(direktorij, adresaServera);
                                        logiran = SQL.TryLogin(Resource.test_user, "test_password", ref vrijeme_servera, ref preferredLanguage);//svaki put baza na serveru
                                        trial = true;
                                    }
                                    catch (Exception) { }

                                    // Hiding the modal wait form through Invoke on the UI thread
                                    // ends its ShowDialog call, so Main continues only after this
                                    // work item finishes.
                                    if (waitForm != null)
#pragma warning disable S3216  //nije iskljucena mogucnost da se waitForm postavi na null u glavnoj niti
                                        waitForm.Invoke(new MethodInvoker(delegate { waitForm.Hide(); }));
#pragma warning restore S3216
                                });

                                // The work is queued before ShowDialog so the wait form is visible
                                // during the connection.
                                ThreadPoolELVIVEX.QueueUserWorkItem(wcTrial);
                                waitForm.ShowDialog();

                                if (!logiran)
                                    MessageBox.Show(Resource.writeServerUnavailable, Resource.greskaNaslov, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (drTrial == DialogResult.OK)//Registrirano PROGRAM
                            {
                                //pokusaju se dohvatiti postavke za server bazu i direktorij
                                if ((procitano = Postavke.ProcitajPostavke(ref direktorij, ref server, ref baza, ref spremljenaVerzija, ref direktorijMinus, ref serverVersion)) < 1)//citanje postavki
                                {
                                    bool uspjesanUnos = false;
                                    //ako je direktorij nepostojeci, baza ili server ne postoje, pokazati formu da se unesu podaci
                                    if ((procitano == -1) || (procitano == -2))
                                        using (frmServeri serveri = new frmServeri(server, baza))
                                        {
                                            if (serveri.ShowDialog() == DialogResult.OK) //unos je uspjesan
                                            {
                                                uspjesanUnos = true;
                                                // Values typed in the form replace the server and
                                                // database read from settings.
                                                server = serveri.tbServer.Text;
                                                baza = serveri.tbBaza.Text;
                                            }
                                        }
                                    //izlazak bez unosa servera i baze - nastavak programa nemoguæ
                                    if (!uspjesanUnos)
                                        return;
                                }

                                using (frmLogin formaLogin = new frmLogin(direktorij, server, baza, direktorijMinus, serverVersion, waitForm))
                                {
                                    logiran = (formaLogin.ShowDialog() == DialogResult.OK);
                                    preferredLanguage = formaLogin.preferirani_jezik;
                                    if (logiran) vrijeme_servera = formaLogin.vrijeme_servera;
                                    // A saved login is kept only after a successful login with
                                    // Remember checked; any other outcome clears it.
                                    if (logiran && formaLogin.cbRemember.Checked)
                                        Postavke.SpremiLogin(formaLogin.tbUserName.Text, formaLogin.tbPassword.Text);
                                    else Postavke.SpremiLogin(string.Empty, string.Empty);
                                }
                            }
                        }
                    }//using objTrial
                    catch (Exception)
                    {
                    }
                }
            }
            else //PLAN
            {
                //pokusaju se dohvatiti postavke za server bazu i direktorij
                procitano = Postavke.ProcitajPostavke(ref direktorij, ref server, ref baza, ref spremljenaVerzija, ref direktorijMinus, ref serverVersion);
                // A result of 1 or more means all settings were read.
                if (procitano >= 1)
                {
                    //OK - idi dalje
                }
                else
                {
                    bool uspjesanUnos = false;
                    // For -3 the settings are reset to the temp directory, but since -3 is neither
                    // -1 nor -2, start-up goes on only when SQL.SUV is set.
                    if (procitano == -3)//Ponistavam postavke ako je pokusao nadogradnju
                    {
                        Postavke.ClearPostavke();
                        string privDirektorij = direktorij;
                        Postavke.ProcitajPostavke(ref direktorij, ref spremljenaVerzija);
                        privDirektorij = Path.GetTempPath();
                        Postavke.PostaviDirektorij(privDirektorij);
                        direktorij = privDirektorij;
                    }

                    if (SQL.SUV)
                        uspjesanUnos = true;
                    else if ((procitano == -1) || (procitano == -2))
                    { //ako je direktorij nepostojeci, baza ili server ne postoje, pokazati formu da se unesu podaci
                        using (frmServeri serveri = new frmServeri(server, baza))
                        {
                            if (serveri.ShowDialog() == DialogResult.OK) //unos je uspjesan
                            {
                                uspjesanUnos = true;
                                server = serveri.tbServer.Text;
                                baza = serveri.tbBaza.Text;
                            }
                        }
                    }
                    if (uspjesanUnos)
                    {
                        //nastavak
                    }
                    else
                    {
                        return;//izlazak bez unosa servera i baze - nastavak programa nemoguæ
                    }
                }

                #region SUV
                // With DBInstall set to "true" the install form runs, the program then restarts or
                // exits depending on InstallSUV.uspjesna_instalacija, and Main returns either way.
                if (SQL.SUV)
                {
                    if (Postavke.ProcitajInternuPostavku("DBInstall") == "true")
                    {
                        frmInstall objInstall = new frmInstall(Postavke.ProcitajInternuPostavku("Licenca"));
                        objInstall.ShowDialog();

                        if (InstallSUV.uspjesna_instalacija)
                        {
                            Application.Restart();
                        }
                        else
                        {
                            Application.Exit();
                        }
                        return;
                    }
                    else
                    {
                        //SUV se spoji na lokalni PostgreSQL server na bazu ELVIVEX
                        SQL.InitSQL(direktorij, "127.0.0.1", "ELVIVEX");
                        // A failed login against the local server shows a message and ends
                        // start-up.
                        logiran = SQL.TryLogin("test", "test", ref vrijeme_servera, ref preferredLanguage);
                        if (!logiran)
                        {
                            MessageBox.Show(Resource.postgresRadi, Resource.greskaNaslov);
                            return;
                        }
                    }
                }
                #endregion SUV
                else
                {
                    using (frmLogin formaLogin = new frmLogin(direktorij, server, baza, direktorijMinus, serverVersion, waitForm))
                    {
                        logiran = (formaLogin.ShowDialog() == DialogResult.OK);
                        preferredLanguage = formaLogin.preferirani_jezik;
                        if (logiran) vrijeme_servera = formaLogin.vrijeme_servera;
                        if (logiran && formaLogin.cbRemember.Checked)
                            Postavke.SpremiLogin(formaLogin.tbUserName.Text, formaLogin.tbPassword.Text);
                        else if (formaLogin.cntLA > 0)
                            Postavke.SpremiLogin(string.Empty, string.Empty);
                    }
                }
            }//else

            // Closing the login form or any failed login leaves logiran false, and Main returns
            // without a main window.
            if (logiran)
            {
                // The preferred language is compared with the lower-case two-letter code: a user
                // on "hr" with "en" preferred switches to English, and the thread culture is
                // reassigned in both cases.
                if (preferredLanguage.Length > 0)
                {
                    string userLang = SQL.userUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
                    if (userLang != preferredLanguage)
                    {
                        SQL.PostaviKulturu(preferredLanguage);
                    }
                    Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
                }
                try
                {
                    // Failing to show the wait form is logged and is not fatal.
                    waitForm.Show();
                    waitForm.Refresh();
                }
                catch (Exception exf)
                {
                    SQL.LogExceptions(exf);
                }
                //Samo za NON-TRIAL verziju
                if (!trial)
                    SQL.SpremiPostavkeBaza();
                // A version mismatch clears the cache before it is initialised with the server
                // time from login.
                if (verzija != spremljenaVerzija)
                {
                    //recreate cache directory
                    SQLiteCache.ClearCache();
                }
                SQLiteCache.InitCache(vrijeme_servera);
                // Application.Run blocks until frmMain closes; frmMain receives the wait form by
                // ref.
                Application.Run(new frmMain(ref waitForm));

            }//if logiran - tj. ne izadji iz login forme klikom na X
        }//Main
    }//Program
}
