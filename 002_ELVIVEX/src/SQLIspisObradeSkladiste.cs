/*
 * Holds the SQL class's report printing, file attachment and cached lookups for processing
 * operations, extra processing data, warehouse stock, departments and products. For a report, data
 * is fetched for each data rule, the template is copied to a temporary file, and DokumentIspis
 * fills, saves and closes that copy. The copy is then opened with the default program or shown in
 * a WebBrowser. Each cached table follows one pattern: RefreshX hands its in-memory flag and
 * callback to RefreshTablicu, and DohvatiXUMemoriju does the first full load under the shared sync
 * monitor. Once loaded, DohvatiX fetches only new rows and then rebuilds autocomplete lists and
 * raises the matching alarm. Writes return early when useWrite is off and report the connection
 * outcome through SQL.status.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using OfficeSupport;
using System.Threading;
using Npgsql;
using System.Reflection;
using System.Drawing;
using System.IO;
using NpgsqlTypes;
using ELVIVEX.Prijevodi;
using SupportClass;

using ELVIVEX.Properties;

namespace ELVIVEX
{
    public static partial class SQL
    {
        #region IzvjestajiPrasinaSlika
        /// <summary>
        /// Builds a report from template fajl, driven by the rows of pravilaIspisa. The work
        /// happens on a temporary copy, so the template itself is never written. Any exception is
        /// logged and swallowed, so the caller gets no sign that the report failed.
        /// </summary>
        private static void TestirajPraviloIspisa_provjereno(frmMain main, string idParam, string fajl, WebBrowser wb, bool useBW, DataTable pravilaIspisa)
        {
            // The resource strings shown in the status bar are looked up with this culture. The
            // method checks wb.InvokeRequired, so it can run off the UI thread, and each thread
            // needs the culture set on its own.
            Thread.CurrentThread.CurrentUICulture = userUICulture;
            // Asks for the report definitions to be loaded now if they are not yet in memory, and
            // otherwise refreshed whenever the refresh mechanism decides.
            RefreshIzvjestaje(RefreshTableType.NowIfNotInMemoryElseWhenever);

            try
            {

                string path;

                #region Formatiraj folder u kojemu se nalazi fajl
                path = Path.GetDirectoryName(fajl);
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
                #endregion

                #region Dohvat podataka za ispis
                try
                {
                    // Each status-bar call is wrapped in an empty catch, so an exception thrown by
                    // the form cannot stop report generation.
                    main.CustomPoruka(Resource.dohvacamPodatkeZaIspis, Resources.lightOn, null);
                }
                catch
                {
                }
                TablicePodatakaZaIspis tablice = new TablicePodatakaZaIspis();
                tablice.naziv = new List<string>();
                tablice.tabla = new List<DataTable>();
                // Progress is 100 * i / Count in integer arithmetic; with 4 rules it shows 0, 25,
                // 50 and 75. With no rules the loop body never runs, so nothing is divided by
                // zero.
                for (int i = 0; i < pravilaIspisa.Rows.Count; i++)
                {
                    try
                    {
                        main.ChangeProgressBarValue(100 * i / pravilaIspisa.Rows.Count);
                    }
                    catch { }
                    DataRow row = pravilaIspisa.Rows[i];
                    // Only rows whose tip_pravila equals ReportData fetch data; the other rule
                    // types are handled later by ObradiPravila. The unboxing cast needs the column
                    // to hold an Int16. A report id that appears in several rules is queried only
                    // once, because the callee skips ids already in tablice.naziv.
                    if ((Int16)row["tip_pravila"] == (short)ReportType.ReportData)
                        DohvatiPodatkeZaIspis(idParam, row["izvjestaj_id"].ToString(), ref tablice);
                }
                try
                {
                    main.CustomPoruka(Resource.dohvatioPodatkeZaIspis, Resources.lightOut, null);
                    main.ChangeProgressBarValue(0);
                }
                catch { }
                #endregion
                string extension = Path.GetExtension(fajl);
                string new_file_name = string.Empty;
                // The lock and the counter together make each name unique within the process, for
                // example elvivex_document_7_12.docx for the seventh report made on managed thread
                // 12.
                lock (lock_izvjestaj)
                {
                    Interlocked.Increment(ref rbrIzvjestaja);
                    new_file_name = Path.GetTempPath() + "elvivex_document_" +
                        rbrIzvjestaja.ToString() + "_" +
                        Thread.CurrentThread.ManagedThreadId.ToString() + extension;
                }
                try
                {
                    // Overwrites any earlier file with the same name. If that file is still
                    // locked, for example open in a viewer, the IOException path falls back to a
                    // fresh temporary name.
                    File.Copy(fajl, new_file_name, true);
                }
                catch (System.IO.IOException)
                {
                    // GetTempFileName creates an empty .tmp file, and the extension is appended to
                    // its name, giving something like tmpA1.tmp.docx. A failure of the second copy
                    // goes to the outer catch.
                    new_file_name = Path.GetTempFileName() + extension;
                    File.Copy(fajl, new_file_name, true);
                }
                // Status callback handed to DokumentIspis. It expects an object[] with the message
                // at index 0 and an optional Bitmap at index 1; without a Bitmap the elvivex24
                // icon is used. A non-array argument is ignored.
                WaitCallback wcb = new WaitCallback((o1) =>
                {
                    try
                    {
                        object[] pom = o1 as object[];
                        if (pom != null)
                        {
                            object param1 = pom[0];
                            Bitmap param2 = Resources.elvivex24;
                            if (pom.Length > 1)
                                param2 = (Bitmap)pom[1];
                            main.CustomPoruka(param1.ToString(), param2, null);
                        }
                    }
                    catch
                    {
                    }
                });
                Delegate d = wcb;

                // Progress callback for DokumentIspis. Its argument must be a boxed int, otherwise
                // the cast throws and the exception is swallowed.
                WaitCallback wcb2 = new WaitCallback((o1) =>
                {
                    try
                    {
                        main.ChangeProgressBarValue((int)o1);
                    }
                    catch
                    {
                    }
                });
                Delegate d2 = wcb2;

                try
                {
                    main.CustomPoruka(Resource.stvaramIzvjestaj, Resources.lightOut, null);
                }
                catch
                {
                }
                // These are static fields, so they are set before the constructor runs; the new
                // instance picks its office application from them.
                DokumentIspis.preferredApplication = SQL.postavkePrograma.preferredOffice;
                DokumentIspis.useOpenOffice = SQL.postavkePrograma.useOpenOffice;
                DokumentIspis.useMicrosoftOffice = SQL.postavkePrograma.useMicrosoftOffice;
                // The template path goes to the constructor, while OtvoriDokument works on the
                // copy. The calls must run in this order: open, apply rules with the fetched
                // tables and podaciDS, save, close, dispose.
                DokumentIspis dk = new DokumentIspis(fajl, d, d2);
                dk.OtvoriDokument(new_file_name);
                dk.ObradiPravila(pravilaIspisa, tablice, null, podaciDS);
                dk.Save();
                dk.Zatvori();
                dk.Dispose();
                // Without the browser flag, the finished copy is opened with its associated
                // program; with it, the copy is loaded into wb.
                if (!useBW) BazenObjekata.PokreniDatoteku(new_file_name);
                else
                {
                    if (wb.InvokeRequired)
                        wb.Invoke(new MethodInvoker(() =>
                        {
                            wb.Url = new Uri("file:///" + new_file_name);
                        }));
                    else
                        wb.Url = new Uri("file:///" + new_file_name);
                }
            }
            catch (Exception ex)
            {
                // Logged only; nothing is rethrown.
                LogExceptions(ex);
            }
        }

        /// <summary>
        /// Dohvaća id-e predložaka ispisa za izvještaj!
        /// </summary>
        /// <param name="id">id izvještaja</param>
        /// <returns>DataTable (stavke pravila ispisa)</returns>
        private static DataTable DohvatiPravilaIspisa(string id)
        {
            // Returns an empty table when id is not an integer. Parsing to long and writing it
            // back with the invariant culture means only the text of a parsed long is put into the
            // SQL string.
            DataTable pom = BazenObjekata.NewDataTable();
            long idIzvjestaja;
            if (!long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out idIzvjestaja)) return pom;
            LoadDataFromQuery("select * from izvjestaji.dohvati_stavke_pravila_ispisa(" + idIzvjestaja.ToString(CultureInfo.InvariantCulture) + ")", pom);
            return pom;
        }

        /// <summary>
        /// Adds one report's result to tablice. It returns true without querying when izvjestaj is
        /// empty or already fetched, and false when SelectIzvjestaja gives no query. The name and
        /// the table are added together, so index i of naziv always matches index i of tabla. Both
        /// are added before the fill, so a failed query leaves an empty table in the list and
        /// returns false.
        /// </summary>
        private static bool DohvatiPodatkeZaIspis(string id, string izvjestaj, ref TablicePodatakaZaIspis tablice)
        {
            if (string.IsNullOrEmpty(izvjestaj))
                return true;
            if (tablice.naziv.Contains(izvjestaj))
                return true;
            string select = SelectIzvjestaja(izvjestaj);
            if (string.IsNullOrEmpty(select)) return false;
            tablice.naziv.Add(izvjestaj);
            DataTable pom = BazenObjekata.NewDataTable();
            tablice.tabla.Add(pom);
            return DohvatiPodatkeZaIspis(id, select, pom);
        }

        /// <summary>
        /// Runs a report query with positional markers $1, $2 and so on, filled from the
        /// ';'-separated values in id. It returns false when no connection string could be chosen
        /// or when an exception is logged.
        /// </summary>
        public static bool DohvatiPodatkeZaIspis(string id, string select, DataTable tabla)
        {
            using (NpgsqlConnection pgconn = new NpgsqlConnection())
            {
                try
                {
                    if (OdaberiConnectionString(false, pgconn))
                    {
                        NpgsqlCommand pgcom = pgconn.CreateCommand();
                        // Allows a report query to run for up to 120 seconds before the command
                        // times out.
                        pgcom.CommandTimeout = 120;
                        string[] ids = id.Split(';');
                        // Markers are replaced from the highest index down. Replacing $1 first
                        // would corrupt $12: with 12 values, "$12" would become the first value
                        // followed by 2.
                        for (int i = ids.Length; i >= 1; i--)
                        {
                            string oznaka = "$" + i.ToString(CultureInfo.InvariantCulture);
                            string parametar = "p" + i.ToString(CultureInfo.InvariantCulture);
                            // A quoted marker such as '$2' becomes the parameter @p2, so the value
                            // is bound rather than placed inside quotes.
                            select = select.Replace("'" + oznaka + "'", "@" + parametar);
                            long broj;
                            // NumberStyles.None accepts digits only, with no sign or whitespace.
                            // Pure numbers are written in as literals, and anything else is bound
                            // as @pN. Example: id "15;abc" with "a=$1 and b='$2'" gives "a=15 and
                            // b=@p2".
                            if (long.TryParse(ids[i - 1], NumberStyles.None, CultureInfo.InvariantCulture, out broj))
                                select = select.Replace(oznaka, broj.ToString(CultureInfo.InvariantCulture));
                            else
                                select = select.Replace(oznaka, "@" + parametar);
                            // Every value is bound as a varchar parameter, even when its marker
                            // was replaced by a literal or is absent from the text.
                            pgcom.Parameters.Add(parametar, NpgsqlDbType.Varchar).Value = ids[i - 1];
                        }
                        pgcom.CommandText = select;
                        NpgsqlDataAdapter pgda = new NpgsqlDataAdapter(pgcom);
                        pgda.Fill(tabla);
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    LogExceptions(ex);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Datoteke

        /// <summary>
        /// Returns the id of the first tip_datoteke row whose filter text contains the extension,
        /// or an empty string. The test is a substring test, so ".doc" also matches a filter
        /// containing ".docx", and row order decides. A name without an extension gives "", which
        /// every filter contains, so the first row is returned.
        /// </summary>
        internal static string OdrediTipDatoteke(string naziv)
        {
            string ext = Path.GetExtension(naziv);

            RefreshTipoveDatoteka(RefreshTableType.NowIfNotInMemoryElseWhenever);
            DataTable tdat = podaciDS.Tables["tip_datoteke"];
            for (int i = 0; i < tdat.Rows.Count; i++)
            {
                if (tdat.Rows[i]["filter"].ToString().Contains(ext))
                    return tdat.Rows[i]["id_tip_datoteke"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Registers a file and links it to a record in one transaction. id is "pk" or "pk;id2":
        /// "42;3" links to pk 42 with id2 3, and "42" sends id2 as NULL. Returns false when writing
        /// is disabled or when any step fails, after rolling back.
        /// </summary>
        internal static bool SpremiDatotekuBaza(bool upload, string id, string tip, string naziv)
        {
            if (!SQL.useWrite) return false;
            #region spremanje datoteke u bazu i test i izračun
            // SpojiNaBazu opens the connection-status cycle, which is closed by UspjesnoSpajanje
            // on success or NeuspjesnoSpajanje in the catch.
            SQL.status.SpojiNaBazu();
            using (NpgsqlConnection pgconn = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                NpgsqlTransaction trans = null;
                try
                {
                    NpgsqlCommand pgcom = pgconn.CreateCommand();
                    pgconn.Open();
                    trans = pgconn.BeginTransaction();
                    pgcom.Transaction = trans;
                    // RegistrirajDatoteku uses the same command and transaction, so the new file
                    // row and its link are committed or rolled back together. Its returned key is
                    // parsed as a long below.
                    object pk = RegistrirajDatoteku(pgcom, naziv, SQL.OdrediTipDatoteke(naziv),
                        upload);

                    string[] pkzaspajanje = id.Split(';');
                    int? id2 = null;
                    if (pkzaspajanje.Length > 1) id2 = int.Parse(pkzaspajanje[1], CultureInfo.InvariantCulture);
                    pgcom.CommandType = CommandType.Text;
                    // The command is reused after RegistrirajDatoteku, so its earlier parameters
                    // must be cleared before the link call.
                    pgcom.Parameters.Clear();
                    pgcom.CommandText = "SELECT * FROM " + "datoteke.zakaci_dokument(@datoteka,@kamo,@pk,@id2)";
                    pgcom.Parameters.Add("datoteka", NpgsqlDbType.Bigint).Value = long.Parse(pk.ToString(), CultureInfo.InvariantCulture);
                    pgcom.Parameters.Add("kamo", NpgsqlDbType.Varchar).Value = tip;
                    pgcom.Parameters.Add("pk", NpgsqlDbType.Bigint).Value = long.Parse(pkzaspajanje[0]);
                    pgcom.Parameters.Add("id2", NpgsqlDbType.Integer).Value = id2 ?? (object)DBNull.Value;
                    pgcom.ExecuteNonQuery();
                    trans.Commit();
                    pgconn.Close();
                    SQL.status.UspjesnoSpajanje();
                    #endregion
                    return true;
                }
                catch (Exception ex)
                {
                    // Rolls back whatever RegistrirajDatoteku or the link call wrote before the
                    // error is logged.
                    BazenObjekata.RollbackTransaction(pgconn, trans);
                    SQL.LogExceptions(ex);
                    SQL.status.NeuspjesnoSpajanje();
                    return false;
                }
            }
        }

        #endregion Datoteke
        
        #region PredlosciIzvjestaja
        /// <summary>
        /// Passes the report-template flag and callback to the shared refresh mechanism.
        /// </summary>
        internal static void RefreshPredlosciIzvjestaja(RefreshTableType kad)
        {
            RefreshTablicu(predlosci_izvjestaja_u_mem, kad, wcb_predlosci_izvjestaja);
        }

        /// <summary>
        /// On the first call the whole table is loaded; afterwards only new rows are fetched, and
        /// the alarm fires only when some arrived.
        /// </summary>
        private static void DohvatiPredloskeIzvjestaja()
        {
            if (!DohvatiPredloskeIzvjestajaUMemoriju())
            {
                if (DohvatiNoveRedove("izvjestaji", "predlosci_izvjestaja"))
                    alarm.AlarmPredlosciIzvjestaja();
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one checks the flag only after TryEnter. taken records
        /// whether the lock was obtained, so Monitor.Exit is called only in that case; the loading
        /// code runs either way.
        /// </summary>
        private static bool DohvatiPredloskeIzvjestajaUMemoriju()
        {
            bool taken = false;
            try
            {
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!predlosci_izvjestaja_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("izvjestaji", "predlosci_izvjestaja", true);
                    DohvatiTablu("izvjestaji", "predlosci_izvjestaja", mintajm);
                    // Sets the flag after a successful load, and the true result tells the caller
                    // to skip the incremental fetch.
                    predlosci_izvjestaja_u_mem = true;                    
                }
                else return false;
            }
            finally
            {
                if (taken) Monitor.Exit(sync);
            }
            // The alarm is raised after sync has been released.
            alarm.AlarmPredlosciIzvjestaja();
            return true;
        }
        #endregion

        #region Obrade
        public static void RefreshObrade(RefreshTableType kad)
        {
            // Passes the obrade flag and callback to the shared refresh mechanism.
            RefreshTablicu(obrade_u_mem, kad, wcb_obrade);
        }

        private static void DohvatiObrade()
       {
            // Autocomplete lists are rebuilt before the alarm, so listeners that react to it see
            // the new names.
            if (!DohvatiObradeUMemoriju())
            {
                if (DohvatiNoveRedove("obrade"))
                {
                    PopraviObrade();
                    alarm.AlarmObrade();
                }
            }
        }

        private static bool DohvatiObradeUMemoriju()
        {
            // The check outside the lock avoids waiting on sync once the table is loaded. The
            // second check inside the lock covers another thread finishing the load in between.
            if (obrade_u_mem) return false;            
            bool taken = false;
            try
            {                
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!obrade_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("obrade");
                    DohvatiTablu("obrade", mintajm);
                    obrade_u_mem = true;
                }
                else return false;

            }
            finally
            {
                if (taken) Monitor.Exit(sync);                
            }
            PopraviObrade();
            alarm.AlarmObrade();
            return true;
        }

        /// <summary>
        /// Builds three name lists from obrade: internal (vanjska_obrada false), external (true)
        /// and all. The keys have the form table;column or table;column;condition;value, for
        /// example "obrade;naziv_obr;vanjska_obrada;1" for external operations.
        /// </summary>
        internal static void PopraviObrade()
        {
            string[] pom = BazenObjekata.PopraviTablicuUzUvjet("obrade", "naziv_obr", "vanjska_obrada", false);
            string[] pom1 = BazenObjekata.PopraviTablicuUzUvjet("obrade", "naziv_obr", "vanjska_obrada", true);
            string[] pom2 = BazenObjekata.PopraviTablicu("obrade", "naziv_obr");
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("obrade;naziv_obr", pom2);
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("obrade;naziv_obr;vanjska_obrada;0", pom);
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("obrade;naziv_obr;vanjska_obrada;1", pom1);
        }

        public static string Obrada(string koji)
        {
            return PoljeTablice(koji, "obrade", "naziv_obr");
        }

        public static string IdObrada(string naziv)
        {
            // Loads the table on demand before looking the name up in naziv_obr.
            if (!obrade_u_mem) DohvatiObradeUMemoriju();
            return IdPoljeTablice("obrade", "naziv_obr", naziv, "id_obrada");
        }

        public static string IdObradaPrekoNaziva(string naziv)
        {
            // Matches the name in dodatni_podaci_obrade.stvarni_naziv_obrade but returns that
            // row's id_obrada.
            if (!dodatni_podaci_obrade_u_mem) DohvatiDodatnePodatkeObradaUMemoriju();
            return IdPoljeTablice("dodatni_podaci_obrade", "stvarni_naziv_obrade", naziv, "id_obrada");
        }

        public static DataRow ObradaRow(object koji)
        {
            return DohvatiRowTablice(koji, "obrade");
        }
        #endregion

        #region DodatneObradeiVanjskeObrade
        internal static void DohvatiDodatnePodatkeObrada()
        {
            // Follows the load-or-fetch pattern but raises no alarm of its own; it only rebuilds
            // the autocomplete list when new rows arrive.
            if (!DohvatiDodatnePodatkeObradaUMemoriju())
            {
                if (DohvatiNoveRedove("proizvodnja", "dodatni_podaci_obrade"))
                {
                    PopraviDodatneObrade();
                }
            }
        }

        #region Obrade

        private static bool DohvatiDodatnePodatkeObradaUMemoriju()
        {
            if (dodatni_podaci_obrade_u_mem) return false;
            bool taken = false;
            try
            {
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!dodatni_podaci_obrade_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("proizvodnja", "dodatni_podaci_obrade", true);

                    DohvatiTablu("proizvodnja", "dodatni_podaci_obrade", mintajm);
                    // The subscription is made inside the guarded load, so it is added once per
                    // load. From then on, every ObradeChanged event also fetches new
                    // dodatni_podaci_obrade rows.
                    alarm.ObradeChanged += new Alarm.AlarmTableChangedEventHandler(() =>
                    {
                        DohvatiNoveRedove("proizvodnja", "dodatni_podaci_obrade");
                    });
                    dodatni_podaci_obrade_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (taken) Monitor.Exit(sync);
            }
            PopraviDodatneObrade();
            return true;
        }

        private static void PopraviDodatneObrade()
        {
            // One autocomplete list of actual names, stored under the key
            // "dodatni_podaci_obrade;stvarni_naziv_obrade".
            string[] pom = BazenObjekata.PopraviCijeluTablicu("dodatni_podaci_obrade", "stvarni_naziv_obrade");
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("dodatni_podaci_obrade;stvarni_naziv_obrade", pom);
        }
        #endregion
        #region Cijene
        /// <summary>
        /// Both outputs start at -1, so a false return leaves -1 as the "no price" marker. The
        /// total is the hourly price times the quantity, rounded to 2 places, for example 35.50 *
        /// 2.5 = 88.75. Rows.Find needs a primary key on the table.
        /// </summary>
        internal static bool OdrediCijenuInterneObrade(object idobr, decimal kol_obr, ref decimal jed, ref decimal ukup)
        {
            jed = -1;
            ukup = -1;
            if (!dodatni_podaci_obrade_u_mem)
            {
                DohvatiDodatnePodatkeObrada();
            }
            DataRow red = podaciDS.Tables["dodatni_podaci_obrade"].Rows.Find(idobr);
            if (red != null)
            {
                jed = (decimal)red["cijena_sata_obr"];
                ukup = decimal.Round(jed * kol_obr, 2);
                return true;
            }
            return false;
        }

        internal static bool OdrediCijenuVanjskeObrade(string idobr, string iddob, decimal kol_obr, ref decimal jed, ref decimal ukup)
        {
            // Uses the caller's values, with -1 meaning unknown; idobr and iddob are not read. A
            // known unit price wins and the total is recomputed from it. Otherwise a known total
            // gives the unit price: total 100 with quantity 3 gives 33.33. When both are -1 it
            // returns false.
            if (jed != -1) ukup = decimal.Round(jed * kol_obr, 2);
            else if (ukup != -1) jed = decimal.Round(ukup / kol_obr, 2);
            else
            {
                jed = -1;
                ukup = -1;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns the actual name of a processing operation, or an empty string when the id is not
        /// found.
        /// </summary>
        public static string StvarniNazivObrade(object id)
        {
            if (!dodatni_podaci_obrade_u_mem)
            {
                DohvatiDodatnePodatkeObrada();
            }
            DataRow red = podaciDS.Tables["dodatni_podaci_obrade"].Rows.Find(id);
            if (red != null)
            {
                return red["stvarni_naziv_obrade"].ToString();
            }
            return string.Empty;

        }

        /// <summary>
        /// Adds the rates of every tax group that the operation belongs to and that has a stopa_id;
        /// groups of 25 and 5 give 30. If no group has a rate, the single configured rate is
        /// parsed, and if that is empty the result is 0.
        /// </summary>
        public static decimal PoreznaStopaObrade(string id)
        {
            decimal iznos = 0;
            bool naden = false;
            SQL.RefreshPorezneStope(RefreshTableType.NowIfNotInMemory);
            SQL.RefreshGrupeObrada(RefreshTableType.NowIfNotInMemory);
            // The id is placed directly into the filter expression "obrada_id=" + id.
            DataRow[] pripadnosti = BazenObjekata.DohvatiPripadnost("public", "pripadnost_obrada", "obrada_id=" + id);
            for (int i = 0; i < pripadnosti.Length; i++)
            {
                DataRow grupa = podaciDS.Tables["grupe_obrada"].Rows.Find(pripadnosti[i]["grupa_obr_id"]);
                if (grupa["stopa_id"] != DBNull.Value)
                {
                    DataRow pst = podaciDS.Tables["porezne_stope"].Rows.Find(grupa["stopa_id"]);
                    iznos += (decimal)pst["iznos_pst"];
                    naden = true;
                }
            }
            if (naden) return iznos;
            else if (SQL.JedinstvenaPoreznaStopa.Length > 0) return BazenObjekata.ParseDecimal(SQL.JedinstvenaPoreznaStopa);
            else return 0;
        }

        #endregion
        #endregion

        #region StanjeSkladista
        /// <summary>
        /// Returns -2 when writing is disabled and -1 on a database error or a quantity of 0.
        /// Otherwise it returns the integer the stored procedure gives back. Unit prices are
        /// rounded to 2 decimals.
        /// </summary>
        internal static int PromijeniZaprimljenuStavku(string nar, string stavka, string naziv, DateTime datum,
            string idmat, string naziv_mat, string iddob, decimal kolicina, string id_skladiste, string idValuta, int tip_poreza, decimal porez, decimal iznos, decimal iznosvir, DateTime vrijeme)
        {
            if (!SQL.useWrite) return -2;
            if (kolicina == 0) return -1;
            // The unit price is the total over the quantity, rounded, so 100 / 3 gives 33.33. The
            // total itself is sent unrounded, so unit price times quantity can differ from it by
            // rounding.
            decimal jed = decimal.Round(iznos / kolicina, 2);
            decimal jedvir = decimal.Round(iznosvir / kolicina, 2);
            SQL.status.SpojiNaBazu();
            int res = 0;
            // Opens a private connection from pgConnUpdt's connection string, so this call does
            // not use the shared pgComUpdt or take sync.
            using (NpgsqlConnection pgconn = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                try
                {
                    NpgsqlCommand pgcom = pgconn.CreateCommand();
                    pgcom.CommandType = CommandType.Text;
                    pgcom.Parameters.Clear();
                    pgcom.CommandText = "SELECT * FROM " + "narudzbe.promijeni_podatke_zaprimljenog_materijala(@nar,@stavka,@naziv,@datum,@iddob,@idmat,@naziv_mat,@_kolicina,@valuta,@jc,@jc_vir,@iznos,@iznos_vir,@iznos_porez,@porez,@id_skladiste,@vrijeme)";
                    // long.Parse and int.Parse throw on text that is not a number; the catch then
                    // returns -1.
                    pgcom.Parameters.Add("nar", NpgsqlDbType.Bigint).Value = long.Parse(nar);
                    pgcom.Parameters.Add("stavka", NpgsqlDbType.Integer).Value = int.Parse(stavka);
                    pgcom.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = naziv;
                    pgcom.Parameters.Add("datum", NpgsqlDbType.Date).Value = datum;
                    pgcom.Parameters.Add("iddob", NpgsqlDbType.Integer).Value = int.Parse(iddob);
                    pgcom.Parameters.Add("idmat", NpgsqlDbType.Integer).Value = int.Parse(idmat);
                    pgcom.Parameters.Add("naziv_mat", NpgsqlDbType.Varchar).Value = naziv_mat;
                    pgcom.Parameters.Add("_kolicina", NpgsqlDbType.Numeric).Value = kolicina;
                    pgcom.Parameters.Add("valuta", NpgsqlDbType.Varchar).Value = idValuta;
                    pgcom.Parameters.Add("jc", NpgsqlDbType.Numeric).Value = jed;
                    pgcom.Parameters.Add("jc_vir", NpgsqlDbType.Numeric).Value = jedvir;
                    pgcom.Parameters.Add("iznos", NpgsqlDbType.Numeric).Value = iznos;
                    pgcom.Parameters.Add("iznos_vir", NpgsqlDbType.Numeric).Value = iznosvir;
                    pgcom.Parameters.Add("iznos_porez", NpgsqlDbType.Numeric).Value = porez;
                    pgcom.Parameters.Add("porez", NpgsqlDbType.Smallint).Value = tip_poreza;
                    pgcom.Parameters.Add("id_skladiste", NpgsqlDbType.Integer).Value = int.Parse(id_skladiste);
                    pgcom.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Value = vrijeme;
                    pgconn.Open();
                    // The cast needs the procedure's result to come back as an int.
                    res = (int)pgcom.ExecuteScalar();
                    pgconn.Close();
                    SQL.status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    if (pgconn.State == ConnectionState.Open) pgconn.Close();
                    SQL.LogExceptions(ex);
                    SQL.status.NeuspjesnoSpajanje();
                    return -1;
                }
            }
            // The stock cache is refreshed only after a successful update, because the catch has
            // already returned.
            SQL.RefreshStanjeSkladista(RefreshTableType.Now);
            return res;
        }

        public static void RefreshStanjeSkladista(RefreshTableType kad)
        {
            // Passes the stock flag and callback to the shared refresh mechanism.
            RefreshTablicu(stanje_skladista_u_mem, kad, wcb_stanje_skladista);
        }

        private static void DohvatiStanjeSkladista()
        {
            if (!DohvatiStanjeSkladistaUMemoriju())
            {
                // After the first full load, only new stock rows are fetched; the alarm fires only
                // when some arrived.
                if (DohvatiNoveRedove("skladiste", "stanje_skladista"))
                    alarm.AlarmStanjeSkladista();
            }
        }

        private static bool DohvatiStanjeSkladistaUMemoriju()
        {
            // Same double-checked load as the other tables: a check outside the lock, then a
            // re-check after TryEnter.
            if (stanje_skladista_u_mem) return false;
            bool taken = false;
            try
            {
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!stanje_skladista_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("skladiste", "stanje_skladista", true);
                    DohvatiTablu("skladiste", "stanje_skladista", mintajm);
                    stanje_skladista_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (taken) Monitor.Exit(sync);
            }
            alarm.AlarmStanjeSkladista();
            return true;
        }

        internal static bool KolicinaPrisutnogMaterijala(object idmat, ref decimal pris)
        {
            // Runs the load-or-fetch step on every call, so each query may also pull new rows.
            // pris is left unchanged when the material is not found.
            DohvatiStanjeSkladista();
            DataRow red = podaciDS.Tables["stanje_skladista"].Rows.Find(idmat);
            if (red != null)
            {
                pris = (decimal)red["prisutna_kolicina"];
                return true;
            }
            else return false;
        }

        /// <summary>
        /// The unit price is the average stock value, ukupna_cijena_def / prisutna_kolicina,
        /// rounded. For example 150.00 / 40 = 3.75, and a quantity of 6 gives 22.50. Zero or
        /// negative stock gives prices of 0 but still returns true; false means the material is
        /// absent.
        /// </summary>
        internal static bool OdrediCijenuMaterijala(object idmat, decimal kol, ref decimal jed, ref decimal ukup)
        {
            if (!stanje_skladista_u_mem)
            {
                DohvatiStanjeSkladista();
            }
            DataRow red = podaciDS.Tables["stanje_skladista"].Rows.Find(idmat);
            if (red != null)
            {
                decimal pri = (decimal)red["prisutna_kolicina"];
                decimal uk_c = (decimal)red["ukupna_cijena_def"];
                if (pri > 0)
                {
                    jed = decimal.Round(uk_c / pri, 2);
                    ukup = decimal.Round(jed * kol, 2);
                }
                else jed = ukup = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shares pgComUpdt and pgConnUpdt with other callers, so all their use here is held under
        /// sync. Returns false when writing is disabled, when the quantity is 0, or on any error.
        /// </summary>
        internal static bool ZaprimiStavkuNaSkladiste(string naziv, DateTime datum,
            string idmat, string naziv_mat, string iddob, decimal kolicina, string id_skladiste, string idValuta, int tip_poreza, decimal porez, decimal iznos, decimal iznosvir)
        {
            if (!SQL.useWrite || kolicina == 0) return false;
            decimal jed = decimal.Round(iznos / kolicina, 2);
            decimal jedvir = decimal.Round(iznosvir / kolicina, 2);
            SQL.status.SpojiNaBazu();
            try
            {
                // Monitor.Enter waits with no timeout, unlike the loaders' TryEnter; the finally
                // below releases the lock.
                Monitor.Enter(sync);
                pgComUpdt.CommandType = CommandType.Text;
                pgComUpdt.Parameters.Clear();
                pgComUpdt.CommandText = "SELECT * FROM " + "narudzbe.zaprimi_materijal_na_skladiste(@naziv,@datum,@iddob,@idmat,@naziv_mat,@_kolicina,@valuta,@jc,@jc_vir,@iznos,@iznos_vir,@iznos_porez,@porez,@id_skladiste)";
                pgComUpdt.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = naziv;
                pgComUpdt.Parameters.Add("datum", NpgsqlDbType.Date).Value = datum;
                pgComUpdt.Parameters.Add("iddob", NpgsqlDbType.Integer).Value = int.Parse(iddob);
                pgComUpdt.Parameters.Add("idmat", NpgsqlDbType.Integer).Value = int.Parse(idmat);
                pgComUpdt.Parameters.Add("naziv_mat", NpgsqlDbType.Varchar).Value = naziv_mat;
                pgComUpdt.Parameters.Add("_kolicina", NpgsqlDbType.Numeric).Value = kolicina;
                pgComUpdt.Parameters.Add("valuta", NpgsqlDbType.Varchar).Value = idValuta;
                pgComUpdt.Parameters.Add("jc", NpgsqlDbType.Numeric).Value = jed;
                pgComUpdt.Parameters.Add("jc_vir", NpgsqlDbType.Numeric).Value = jedvir;
                pgComUpdt.Parameters.Add("iznos", NpgsqlDbType.Numeric).Value = iznos;
                pgComUpdt.Parameters.Add("iznos_vir", NpgsqlDbType.Numeric).Value = iznosvir;
                pgComUpdt.Parameters.Add("iznos_porez", NpgsqlDbType.Numeric).Value = porez;
                pgComUpdt.Parameters.Add("porez", NpgsqlDbType.Smallint).Value = tip_poreza;
                pgComUpdt.Parameters.Add("id_skladiste", NpgsqlDbType.Integer).Value = int.Parse(id_skladiste);
                pgConnUpdt.Open();
                pgComUpdt.ExecuteNonQuery();
                pgConnUpdt.Close();
                SQL.status.UspjesnoSpajanje();
            }
            catch (Exception ex)
            {
                if (pgConnUpdt.State == ConnectionState.Open) pgConnUpdt.Close();
                SQL.LogExceptions(ex);
                SQL.status.NeuspjesnoSpajanje();
                return false;
            }
            finally
            {
                Monitor.Exit(sync);
            }
            // Refreshes stock only after success and after sync has been released.
            SQL.RefreshStanjeSkladista(RefreshTableType.Now);
            return true;
        }
        #endregion

        #region Odjeli

        public static void RefreshOdjele(RefreshTableType kad)
        {
            // Passes the department flag and callback to the shared refresh mechanism.
            RefreshTablicu(odjeli_u_mem, kad, wcb_odjeli);
        }

        private static void DohvatiOdjele()
        {
            if (!DohvatiOdjeleUMemoriju())
            {
                // After the first full load, only new department rows are fetched; autocomplete is
                // rebuilt and the alarm raised only when rows arrived.
                if (DohvatiNoveRedove("odjeli"))
                {
                    PopraviOdjele();
                    alarm.AlarmOdjeli();
                }
            }
        }

        /// <summary>
        /// Besides odjeli, loads the pripadnost_odjelu membership table once if absent, keyed on
        /// columns 0 and 1. It also hooks OdjeliChanged, so each later department change pulls new
        /// membership elements keyed by id_odjel.
        /// </summary>
        private static bool DohvatiOdjeleUMemoriju()
        {
            if (odjeli_u_mem) return false;
            bool taken = false;
            try
            {
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!odjeli_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("odjeli");

                    DohvatiTablu("odjeli", mintajm);
                    // The key column list is captured by the event handler below and reused on
                    // every change.
                    string[] pk1 = new string[] { "id_odjel" };
                    if (!podaciDS.Tables.Contains("pripadnost_odjelu"))
                    {
                        DohvatiCijeluTablu("public", "pripadnost_odjelu", "pripadnost_odjelu", new int[] { 0, 1 });
                    }
                    alarm.OdjeliChanged += new Alarm.AlarmTableChangedEventHandler(() =>
                    {
                        DohvatiNoveElemente("pripadnost_odjelu", "odjeli", pk1, "radnike_odjela");
                    });
                    odjeli_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (taken) Monitor.Exit(sync);
            }
            PopraviOdjele();
            alarm.AlarmOdjeli();
            return true;
        }

        internal static void PopraviOdjele()
        {
            // One autocomplete list of department names, stored under the key "odjeli;naziv_odj".
            string[] pom = BazenObjekata.PopraviTablicu("odjeli", "naziv_odj");
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("odjeli;naziv_odj", pom);
        }

        public static string Odjel(string koji)
        {
            return PoljeTablice(koji, "odjeli", "naziv_odj");
        }

        public static string IdOdjel(string naziv)
        {
            // Loads departments on demand before matching the name in naziv_odj.
            if (!odjeli_u_mem) DohvatiOdjeleUMemoriju();
            return IdPoljeTablice("odjeli", "naziv_odj", naziv, "id_odjel");
        }
        #endregion

        #region Odjeli svojstva
        /// <summary>
        /// Reads maksimalno_radnika_odjednom for department id through DohvatiPodatakIzTablice.
        /// Returns -1 when there is no row or the value is NULL; otherwise the cast needs an int.
        /// </summary>
        public static int MaksimalnoRadnikaNaOdjeluOdjednom(string id)
        {
            RefreshOdjele(RefreshTableType.NowIfInMemory);
            object maxodj;
            if (DohvatiPodatakIzTablice(id, "maksimalno_radnika_odjednom", "odjeli", "raspored", "info_odjel_rasporeda", "info_odjel", out maxodj))
            {
                if (maxodj != null && maxodj != DBNull.Value) return (int)maxodj;
            }
            return -1;
        }

        /// <summary>
        /// Returns the istovremene_pauze value for the department, or false when there is no row or
        /// the value is NULL.
        /// </summary>
        public static bool PauzeRadnikaSaOdjelaIstovremeno(string id)
        {
            RefreshOdjele(RefreshTableType.NowIfInMemory);
            object pauseistovremeno;
            if (DohvatiPodatakIzTablice(id, "istovremene_pauze", "odjeli", "raspored", "info_odjel_rasporeda", "info_odjel", out pauseistovremeno))
            {
                if (pauseistovremeno != null && pauseistovremeno != DBNull.Value) return (bool)pauseistovremeno;
            }
            return false;
        }

        #endregion

        #region Proizvodi

        public static void RefreshProizvode(RefreshTableType kad)
        {
            // Passes the product flag and callback to the shared refresh mechanism.
            RefreshTablicu(proizvodi_u_mem, kad, wcb_proizvodi);
        }

        private static void DohvatiProizvode()
        {
            // After the first full load, only new product rows are fetched; autocomplete is
            // rebuilt and the alarm raised only when rows arrived.
            if (!DohvatiProizvodeUMemoriju())
            {
                if (DohvatiNoveRedove("proizvodi"))
                {
                    PopraviProizvode();
                    alarm.AlarmProizvodi();
                }
            }
        }

        /// <summary>
        /// Same guarded first load for public.proizvodi, followed by the autocomplete rebuild and
        /// the alarm once the lock is released.
        /// </summary>
        private static bool DohvatiProizvodeUMemoriju()
        {
            if (proizvodi_u_mem) return false;
            bool taken = false;
            try
            {
                taken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!proizvodi_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("public", "proizvodi", true);

                    DohvatiTablu("public", "proizvodi", mintajm);
                    proizvodi_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (taken) Monitor.Exit(sync);
            }
            PopraviProizvode();
            alarm.AlarmProizvodi();
            return true;
        }

        /// <summary>
        /// Two autocomplete lists, one for product names and one for product codes, each keyed by
        /// table;column.
        /// </summary>
        internal static void PopraviProizvode()
        {
            string[] pom = BazenObjekata.PopraviTablicu("proizvodi", "naziv_proizvoda");
            string[] pom2 = BazenObjekata.PopraviTablicu("proizvodi", "oznaka_proizvoda");
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("proizvodi;naziv_proizvoda", pom);
            ELVIVEX.Autocomplete.DodajKolekcijuPolja("proizvodi;oznaka_proizvoda", pom2);
        }

        public static DataRow ProizvodiRow(object koji)
        {
            return DohvatiRowTablice(koji, "proizvodi");
        }

        /// <summary>
        /// Loads products on demand, then matches oznaka_proizvoda and returns id_proizvod.
        /// </summary>
        public static string IdProizvodPrekoOznake(string oznaka)
        {
            if (!proizvodi_u_mem) DohvatiProizvodeUMemoriju();
            return IdPoljeTablice("proizvodi", "oznaka_proizvoda", oznaka, "id_proizvod");
        }

        /// <summary>
        /// Loads products on demand, then matches naziv_proizvoda and returns id_proizvod.
        /// </summary>
        public static string IdProizvodPrekoNaziva(string naziv)
        {
            if (!proizvodi_u_mem) DohvatiProizvodeUMemoriju();
            return IdPoljeTablice("proizvodi", "naziv_proizvoda", naziv, "id_proizvod");
        }


        #endregion

    }
}
