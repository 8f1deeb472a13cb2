/*
 * Caches lookup tables from a PostgreSQL database into the shared DataSet podaciDS, and serves
 * images, icons and files that are stored in the database through the local directory direktorij.
 * A file is found by id or tag in a cached row. Its last-write time is compared with the row's
 * "vrijemezp", DohvatiDatotekuIzBaze downloads it again when the two differ, and the file is then
 * read from disk. Each cached table follows the same pattern. A Refresh method hands a
 * WaitCallback to RefreshTablicu, which runs it at once or queues it through ThreadPoolELVIVEX. A
 * DohvatiXUMemoriju method loads the table under the shared sync monitor and sets its "_u_mem"
 * flag, and a DohvatiX method calls DohvatiNoveRedove instead once that flag is set. Calendar rows
 * are filled by date range, currency amounts are converted with cached rates, and exceptions are
 * appended to a log file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace ELVIVEX
{
    public static partial class SQL
    {
        #region Graficki_objekti
        /// <summary>
        /// Finds the image row with SlikeRow and always assigns fajl, the name relative to
        /// direktorij. It returns null only when no row exists. When the file's write time differs
        /// from the row's "vrijemezp", the row is re-read with SlikeRefreshedRow and the file is
        /// downloaded only if the fresher row still differs. The file on disk is then decoded by
        /// the single-argument overload.
        /// </summary>
        public static System.Drawing.Image LoadImage(System.String id, out String fajl)
        {
            DataRow red = SlikeRow(id);
            // The out parameter is assigned before the null check, so callers see an empty name,
            // not a stale one, when no row is found.
            fajl = String.Empty;
            if (red == null) return null;

            // Stored names go through ChangeFromUniversalFS before they are joined to direktorij;
            // the same conversion is used wherever a stored name becomes a local path.
            fajl = BazenObjekata.ChangeFromUniversalFS(red["naziv_slk"].ToString());
            try
            {
                // For a missing file GetLastWriteTime returns a fixed early date instead of
                // throwing, so that date never equals "vrijemezp" and a missing file is downloaded
                // the same way as an outdated one.
                DateTime vrijemeFajla = System.IO.File.GetLastWriteTime(direktorij + fajl);
                if (vrijemeFajla != (DateTime)red["vrijemezp"])
                {
                    // Values from the cached row; they are used as they are when SlikeRefreshedRow
                    // returns null.
                    string idFajla = red["lo_id"].ToString();
                    string velicina = red["velicina"].ToString();
                    DateTime vrijemeZp = (DateTime)red["vrijemezp"];

                    // The cached row may be older than the database. If the refreshed row's time
                    // already equals the file's time, the file on disk is current and no download
                    // is needed.
                    red = SlikeRefreshedRow(id);
                    if (red != null)
                    {
                        if (vrijemeFajla == (DateTime)red["vrijemezp"])
                        {
                            // nema razlike možda je netko drugi skinuo novu sliku
                            return LoadImage(fajl);
                        }
                        else
                        {
                            idFajla = red["lo_id"].ToString();
                            velicina = red["velicina"].ToString();
                            vrijemeZp = (DateTime)red["vrijemezp"];
                        }
                    }
                    int i = 0;
                    // Only a numeric lo_id leads to a download. An empty lo_id skips it, and the
                    // existing file, if any, is loaded. A non-numeric velicina throws inside
                    // int.Parse and is logged by the catch below.
                    if (int.TryParse(idFajla, out i))
                    {
                        DohvatiDatotekuIzBaze(i, fajl, int.Parse(velicina), vrijemeZp);
                    }
                }
            }
            catch (Exception e)
            {
                // After a logged failure the method still falls through and tries to load whatever
                // file is on disk.
                LogExceptions(e);
            }
            return LoadImage(fajl);
        }
        /// <summary>
        /// Returns null for an empty name, a missing file, or bytes that do not decode as an image;
        /// decoding errors are logged. The whole file is read into memory first, and the
        /// MemoryStream is not disposed because Image.FromStream needs its stream for as long as
        /// the image is used.
        /// </summary>
        public static System.Drawing.Image LoadImage(System.String fajl)
        {
            if (String.IsNullOrEmpty(fajl))
                return null;
            if (System.IO.File.Exists(direktorij + fajl))
            {
                // The FileStream is closed before decoding, so no handle on the file stays open
                // while the image is in use and a later download can overwrite it.
                System.IO.FileStream fs = System.IO.File.OpenRead(direktorij + fajl);
                byte[] bfile = new byte[fs.Length];
                fs.Read(bfile, 0, bfile.Length);
                fs.Close();
                System.IO.MemoryStream ms = new System.IO.MemoryStream(bfile);
                try
                {
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    return img;
                }
                catch (Exception e)
                {
                    LogExceptions(e);
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same steps as LoadImage(fajl) but builds a System.Drawing.Icon from the
        /// in-memory copy; the result is null for an empty name, a missing file or bytes that are
        /// not an icon.
        /// </summary>
        public static System.Drawing.Icon LoadIcon(System.String fajl)
        {
            if (String.IsNullOrEmpty(fajl))
                return null;
            if (System.IO.File.Exists(direktorij + fajl))
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(direktorij + fajl);
                byte[] bfile = new byte[fs.Length];
                fs.Read(bfile, 0, bfile.Length);
                fs.Close();
                System.IO.MemoryStream ms = new System.IO.MemoryStream(bfile);
                try
                {
                    System.Drawing.Icon img = new System.Drawing.Icon(ms);
                    return img;
                }
                catch (Exception e)
                {
                    LogExceptions(e);
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one image to ilDatoteke per row of tip_datoteke, in row order. When an icon cannot
        /// be loaded, a blank bitmap of the list's ImageSize is added in its place, so image index
        /// i always matches row index i. The tip_datoteke table must already be in podaciDS.
        /// </summary>
        public static void NapuniListuTipovimaDatoteka(ImageList ilDatoteke)
        {
            DataTable tip_datoteke = podaciDS.Tables["tip_datoteke"];
            String vrati;
            for (int i = 0; i < tip_datoteke.Rows.Count; i++)
            {
                System.Drawing.Image img = LoadImage(tip_datoteke.Rows[i]["id_ikona"].ToString(), out vrati);
                if (img == null)
                    img = new System.Drawing.Bitmap(ilDatoteke.ImageSize.Width, ilDatoteke.ImageSize.Height);
                ilDatoteke.Images.Add(img);
            }
        }
        #endregion
        #region Datoteke
        /// <summary>
        /// The DialogResult of ShowDialog is not used. Callers read FileName afterwards, which is
        /// still empty when the user cancels a newly created dialog, and OdabranaDatoteka turns
        /// that into an empty result.
        /// </summary>
        internal static void OtvoriOFD(OpenFileDialog ofd)
        {
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.InitialDirectory = direktorij;
            ofd.Multiselect = false;
            ofd.ShowDialog();
        }
        
        /// <summary>
        /// Each of the four Otvori* methods differs only in the filter resource. They return the
        /// chosen file relative to direktorij, or an empty string when the dialog was cancelled or
        /// the file lies elsewhere.
        /// </summary>
        public static String OtvoriSlike()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Prijevodi.Resource.filterSlike;
            OtvoriOFD(ofd);
            return OdabranaDatoteka(ofd.FileName);
        }
        public static String OtvoriUgovor()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Prijevodi.Resource.filterUgovor;
            OtvoriOFD(ofd);
            return OdabranaDatoteka(ofd.FileName);
        }
        public static String OtvoriPredlozak()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Prijevodi.Resource.filerPredlozak;
            OtvoriOFD(ofd);
            return OdabranaDatoteka(ofd.FileName);
        }
        public static String OtvoriNacrti()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Prijevodi.Resource.filterNacrti;
            OtvoriOFD(ofd);
            return OdabranaDatoteka(ofd.FileName);
        }
        /// <summary>
        /// Only files under direktorij are accepted, because callers store paths relative to it.
        /// With direktorij "C:\Data\" and fajl "C:\Data\slike\a.png" the result is "slike\a.png". A
        /// file outside it shows a stop message and gives an empty string, and an empty fajl gives
        /// an empty string with no message.
        /// </summary>
        internal static String OdabranaDatoteka(String fajl)
        {
            String vrati = String.Empty;
            if (fajl.Length > 0)
            {
                if (fajl.StartsWith(direktorij))
                    vrati = fajl.Substring(direktorij.Length);
                else
                    MessageBox.Show(ELVIVEX.Prijevodi.Resource.nijeDobarDir, ELVIVEX.Prijevodi.Resource.direktorijNaslov, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return vrati;
        }
        /// <summary>
        /// When the file is not present locally, its id is looked up with DatotekaID and the file
        /// is fetched with LoadFile before launching. The method returns false when no id is found
        /// or the fetch fails; otherwise it returns what PokreniDatoteku returns.
        /// </summary>
        public static Boolean OtvoriDatoteku(String naziv)
        {
            naziv = BazenObjekata.ChangeFromUniversalFS(naziv);
            if (!System.IO.File.Exists(direktorij + naziv))//datoteka ne postoji
            {
                String id = DatotekaID(naziv);
                bool preuzeta = false;
                if (id.Length > 0)
                {
                    // LoadFile's out value overwrites id; only its boolean result decides whether
                    // to continue.
                    preuzeta = LoadFile(id, out id);
                }
                if (!preuzeta)
                    return false;
            }
            // The path is wrapped in quotes so a name containing spaces is passed as one argument.
            return BazenObjekata.PokreniDatoteku("\"" + direktorij + naziv + "\"");
        }

        #region Valute
        /// <summary>
        /// Each currency's factor is its "odnos_prodajni" times its "odnos_jed_val". The amount is
        /// multiplied by the source factor and divided by the target factor. For example, a rate of
        /// 0.065 per 100 units gives d1 = 6.5, a target with rate 7.5 per 1 unit gives d2 = 7.5,
        /// and 200 converts to 173.33. Both codes must be keys of "valute", because Rows.Find
        /// returns null for a missing key.
        /// </summary>
        public static decimal PretvoriProdajnuValutu(decimal iznos, String val1, String val2)
        {
            // Equal codes return the amount unchanged and unrounded, without touching the valute
            // table.
            if (val1 == val2)
                return iznos;

            decimal d1 = (decimal)podaciDS.Tables["valute"].Rows.Find(val1)["odnos_prodajni"] * (decimal)((int)podaciDS.Tables["valute"].Rows.Find(val1)["odnos_jed_val"]);
            decimal d2 = (decimal)podaciDS.Tables["valute"].Rows.Find(val2)["odnos_prodajni"] * (decimal)((int)podaciDS.Tables["valute"].Rows.Find(val2)["odnos_jed_val"]);

            // decimal.Round with no mode rounds halves to even, so 2.345 becomes 2.34 and 2.355
            // becomes 2.36.
            return decimal.Round((iznos * d1) / d2, 2);
        }
        /// <summary>
        /// Same calculation as PretvoriProdajnuValutu but with the "odnos_kupovni" rate; a zero
        /// target factor throws DivideByZeroException.
        /// </summary>
        public static decimal PretvoriKupovnuValutu(decimal iznos, String val1, String val2)
        {
            if (val1 == val2)
                return iznos;

            decimal d1 = (decimal)podaciDS.Tables["valute"].Rows.Find(val1)["odnos_kupovni"] * (decimal)(int)podaciDS.Tables["valute"].Rows.Find(val1)["odnos_jed_val"];
            decimal d2 = (decimal)podaciDS.Tables["valute"].Rows.Find(val2)["odnos_kupovni"] * (decimal)(int)podaciDS.Tables["valute"].Rows.Find(val2)["odnos_jed_val"];

            return decimal.Round((iznos * d1) / d2, 2);
        }
        #endregion
        #endregion
        #region FunkcijeZaGresku
        /// <summary>
        /// Appends a timestamp and ex.ToString() to the file "log" under UserAppDataPath, then
        /// passes the same text to alarm.AlarmError. Every exception inside is swallowed so that
        /// logging never throws back into the many catch blocks that call it; if writing the file
        /// fails, AlarmError is not reached.
        /// </summary>
        public static void LogExceptions(Exception ex)
        {
            try
            {
                String fajl = Application.UserAppDataPath + System.IO.Path.DirectorySeparatorChar + "log";
                System.IO.TextWriter tw = System.IO.File.AppendText(fajl);
                String s = DateTime.Now.ToString() + Environment.NewLine + ex.ToString();
                tw.WriteLine(s);
                tw.Flush();
                tw.Close();
                alarm.AlarmError(s);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Read-only view of RegistriranProgram; in this code it changes only through
        /// RegistrirajProgram.
        /// </summary>
        internal static bool DaLiJeProgramRegistriran
        {
            get
            {
                return RegistriranProgram;
            }
        }
        /// <summary>
        /// The result of Registracija.RegistrirajProgram is stored as given, so a failed attempt
        /// sets the flag to false even if an earlier attempt succeeded.
        /// </summary>
        internal static bool RegistrirajProgram(System.String vlasnik, System.String kljuc, bool sul, out String poruka)
        {
            bool sta = Registracija.RegistrirajProgram(vlasnik, kljuc, sul, out poruka);
            RegistriranProgram = sta;
            return sta;
        }
        #endregion
        #region FunkcijeZaBazu
        internal static void SpremiPostavkeBaza()
        {
            Postavke.SpremiPostavke(server, database);
        }

        /// <summary>
        /// Lists the databases offered by the given server by reading dostupne_baze. Any failure,
        /// such as an unreachable server or a rejected login, returns an empty table, so callers
        /// cannot tell "no databases" from "no connection".
        /// </summary>
        internal static System.Data.DataTable PostojeceBazeNaServeru(string server)
        {
            try
            {
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection("server=" + server + ";database=ELVIVEX_start;username=popis_baza;password=PASSWORD_PLACEHOLDER;"))
                {
                    Npgsql.NpgsqlCommand com = conn.CreateCommand();
                    com.CommandText = "SELECT * FROM dostupne_baze";
                    // The connection is never opened explicitly: DataAdapter.Fill opens a closed
                    // connection itself and closes it again when done.
                    Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter(com);
                    DataTable tbl = BazenObjekata.NewDataTable();
                    adapter.Fill(tbl);
                    return tbl;
                }
            }
            catch
            {
                return BazenObjekata.NewDataTable();
            }
        }
        /// <summary>
        /// SUV takes precedence over SingleUserUpdate, and when neither is set no check is made and
        /// false is returned; DatabaseUpdatePossible tests the same two flags.
        /// </summary>
        internal static bool CheckForDatabaseServerUpdate(IProgressBarChange pbc)
        {
            if (SUV)
            {
                return CallOutsideDll.CheckForServerUpdateSUV(pbc, DatabaseVersion);
            }
            if (SingleUserUpdate)//normalno
            {
                return CallOutsideDll.CheckForServerUpdate(pbc, server, database, DatabaseVersion);
            }
            return false;
        }
        internal static bool CheckForClientUpdate()
        {
            return CallOutsideDll.CheckForClientUpdate();
        }
        internal static bool DatabaseUpdatePossible()
        {
            return SingleUserUpdate || SUV;
        }
        /// <summary>
        /// In SUV mode the internal setting "Licenca" and the processor id are passed to
        /// UpdateServerSUV; otherwise the plain UpdateServer call is used.
        /// </summary>
        internal static bool UpdateDatabaseServer(out String poruka)
        {
            if (SUV)
            {
                return ServerUpdate.Update.UpdateServerSUV(Postavke.ProcitajInternuPostavku("Licenca"), SupportClass.Hardware.ProcesorID(), out poruka);
            }
            return ServerUpdate.Update.UpdateServer(out poruka);
        }
        #endregion
        #region ComErrReport
        /// <summary>
        /// Sends a report without a progress indicator and discards the returned message.
        /// </summary>
        internal static bool ReportError(String error)
        {
            String bezbitno;
            return ReportError(null, error, out bezbitno);
        }
        /// <summary>
        /// The program version gets the suffix " trial" when trialVersion is set, and is sent
        /// together with DatabaseVersion and the error text.
        /// </summary>
        internal static bool ReportError(IProgressBarChange pbc, String errors, out String poruka)
        {
            poruka = String.Empty;
            String ver = BazenObjekata.TrenutnaVerzijaPrograma();
            String dbver = DatabaseVersion;
            if (trialVersion)
                ver += " trial";
            return CallOutsideDll.ReportError(pbc, dbver, ver, errors, ref poruka);
        }
        /// <summary>
        /// The version string always carries one of two suffixes: " online trial" when trialVersion
        /// is set, " offline trial" otherwise.
        /// </summary>
        internal static bool ReportFeedback(IProgressBarChange pbc, int? ocjena, string poruka)
        {
            String ver = BazenObjekata.TrenutnaVerzijaPrograma();
            String dbver = DatabaseVersion;
            if (trialVersion)
                ver += " online trial";
            else
                ver += " offline trial";
            return CallOutsideDll.ReportFeedback(pbc, dbver, ver, ocjena, poruka);
        }
        #endregion
        #region RefreshTablicu
        public static void RefreshTablicu(bool uMemoriji, RefreshTableType kad, WaitCallback wcb)
        {
            SQL.RefreshTablicu(uMemoriji, kad, wcb, null);
        }
        /// <summary>
        /// Decides whether wcb runs now on the calling thread or is queued through
        /// ThreadPoolELVIVEX. It runs now for Never, for a table not in memory with
        /// NowIfNotInMemory or NowIfNotInMemoryElseWhenever, and for a table in memory with
        /// NowIfInMemory. Any other kind for a table not in memory is queued. A table in memory is
        /// queued only when postavkePrograma.refOnLoad is set and SUV is not; otherwise nothing
        /// runs and report is not called.
        /// </summary>
        public static void RefreshTablicu(bool uMemoriji, RefreshTableType kad, WaitCallback wcb, WaitCallback report)
        {
            if (kad == RefreshTableType.Never || (!uMemoriji && (kad == RefreshTableType.NowIfNotInMemory || kad == RefreshTableType.NowIfNotInMemoryElseWhenever)))
            {
                // Synchronous calls pass null as the state, and report, when given, runs right
                // after wcb on the same thread.
                wcb(null);
                if (report != null)
                    report(null);
            }
            else if (uMemoriji && kad == RefreshTableType.NowIfInMemory)
            {
                wcb(null);
                if (report != null)
                    report(null);
            }
            else if (!uMemoriji)
                ThreadPoolELVIVEX.QueueUserWorkItemAndReport(wcb, report);
            else if (uMemoriji && postavkePrograma.refOnLoad && !SUV)
            {
                ThreadPoolELVIVEX.QueueUserWorkItemAndReport(wcb, report);
            }
        }
        #endregion
        #region PraceniPodaci
        #region Djelatnici
        /// <summary>
        /// The flag is read at call time, so a load already running elsewhere is not seen as "in
        /// memory" yet.
        /// </summary>
        public static void RefreshDjelatnike(RefreshTableType kad)
        {
            RefreshTablicu(djelatnici_u_mem, kad, wcb_djelatnici);
        }

        /// <summary>
        /// The first call loads the whole table. Once it is loaded, DohvatiDjelatnikeUMemoriju
        /// returns false, and DohvatiNoveRedove is used instead, with alarm.AlarmDjelatnici called
        /// only when it returns true.
        /// </summary>
        private static void DohvatiDjelatnike()
        {
            if (!DohvatiDjelatnikeUMemoriju())
                if (DohvatiNoveRedove("public", "djelatnici"))
                {
                    alarm.AlarmDjelatnici();
                }
        }
        /// <summary>
        /// Returns true only when this call loaded the table, and false when it was already loaded.
        /// The flag is checked once before the monitor, to skip locking, and again inside it,
        /// because another thread may finish the load while this one waits. If DohvatiTablu throws,
        /// the flag stays false, the exception propagates, and the finally block releases the
        /// monitor.
        /// </summary>
        internal static bool DohvatiDjelatnikeUMemoriju()
        {
            if (djelatnici_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                // lockTaken records whether the monitor was entered within RefreshTableTimeout,
                // and the finally block exits only in that case; the load below runs either way.
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (djelatnici_u_mem)//ako je netko drugi u medjuvremenu ucitao podatke o djelatnicima
                    return false;
                if (postavkePrograma.registrirajTable)
                    RegistrirajTabluZaPracenje("public", "djelatnici", false);
                DohvatiTablu("public", "djelatnici", mintajm);
                djelatnici_u_mem = true;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            return true;
        }
        
        /// <summary>
        /// Loads the table on first use, then reads "naziv_djl" for the given key through
        /// PoljeTablice.
        /// </summary>
        public static String Djelatnik(String koji)
        {
            if (!djelatnici_u_mem)
                DohvatiDjelatnikeUMemoriju();
            return PoljeTablice(koji, "djelatnici", "naziv_djl");
        }
        #endregion
        #region Kalendar
        /// <summary>
        /// Fills the shared "kalendar" table with the day types between pocetak and kraj. It
        /// returns the row count, or -1 after logging when the query fails. The read command is
        /// used unless useRead is off. Monitor.Enter waits without a timeout, unlike the TryEnter
        /// calls used for table loads.
        /// </summary>
        public static int NapuniKalendar(DateTime pocetak, DateTime kraj)
        {
            status.SpojiNaBazu();
            Npgsql.NpgsqlCommand com = pgComRead;
            if (!useRead)
                com = pgComUpdt;
            int rows = 0;
            try
            {
                Monitor.Enter(sync);
                // Whether the table existed before this Fill decides whether its key still has to
                // be set.
                kalendar_ucitan = podaciDS.Tables.Contains("kalendar");
                com.CommandType = CommandType.Text;
                com.Parameters.Clear();
                com.CommandText = "SELECT * FROM " + "kalendar.dohvati_vrste_dana(@pocetak,@kraj)";
                com.Parameters.Add("pocetak", NpgsqlTypes.NpgsqlDbType.Date).Value = pocetak;
                com.Parameters.Add("kraj", NpgsqlTypes.NpgsqlDbType.Date).Value = kraj;
                Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter(com);
                // Fill adds to an existing "kalendar" table, and once that table has a primary
                // key, rows with the same key are updated instead of duplicated, so filling
                // overlapping ranges is allowed.
                rows = adapter.Fill(podaciDS, "kalendar");
                if (!kalendar_ucitan)
                {
                    kalendar_ucitan = true;
                    // The key on the first column is what lets DohvatiVrstuDana and
                    // DohvatiNazivVrsteDana look rows up by date with Rows.Find.
                    podaciDS.Tables["kalendar"].PrimaryKey = new DataColumn[] { podaciDS.Tables["kalendar"].Columns[0] };
                }
                status.UspjesnoSpajanje();
            }
            catch (Exception ex)
            {
                LogExceptions(ex);
                status.NeuspjesnoSpajanje();
                return -1;
            }
            finally
            {
                Monitor.Exit(sync);
            }
            return rows;
        }

        /// <summary>
        /// Asks the database to create calendar days for the range, then reads them back into
        /// "kalendar". It returns true only when the read-back returned rows. When useWrite is off,
        /// it returns false without running anything.
        /// </summary>
        private static bool StvoriKalendarZaDane(DateTime pocetak, DateTime kraj)
        {
            status.SpojiNaBazu();
            if (!useWrite)
                return false;
            int rows = 0;
            try
            {
                Monitor.Enter(sync);
                kalendar_ucitan = podaciDS.Tables.Contains("kalendar");
                pgComUpdt.CommandType = CommandType.Text;
                pgComUpdt.Parameters.Clear();
                pgComUpdt.CommandText = "SELECT * FROM " + "kalendar.stvori_dane_kalendara(@pocetak,@kraj)";
                pgComUpdt.Parameters.Add("pocetak", NpgsqlTypes.NpgsqlDbType.Date).Value = pocetak;
                pgComUpdt.Parameters.Add("kraj", NpgsqlTypes.NpgsqlDbType.Date).Value = kraj;
                // ExecuteNonQuery needs an open connection, so pgConnUpdt is opened here and
                // closed right after; the adapter below opens and closes it by itself.
                pgConnUpdt.Open();
                pgComUpdt.ExecuteNonQuery();
                pgConnUpdt.Close();
                // Only the text is changed: the pocetak and kraj parameters added above stay on
                // the command, so the read-back covers the same range.
                pgComUpdt.CommandText = "SELECT * FROM " + "kalendar.dohvati_vrste_dana(@pocetak,@kraj)";
                Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter(pgComUpdt);
                rows = adapter.Fill(podaciDS, "kalendar");
                if (!kalendar_ucitan)
                {
                    kalendar_ucitan = true;
                    podaciDS.Tables["kalendar"].PrimaryKey = new DataColumn[] { podaciDS.Tables["kalendar"].Columns[0] };
                }
                status.UspjesnoSpajanje();
            }
            catch (Exception ex)
            {
                // Closes the connection when the create statement threw while it was open, so the
                // next use of pgConnUpdt does not find it already open.
                if (pgConnUpdt.State == ConnectionState.Open)
                    pgConnUpdt.Close();
                LogExceptions(ex);
                status.NeuspjesnoSpajanje();
                return false;
            }
            finally
            {
                Monitor.Exit(sync);
            }
            return rows > 0;
        }
        #endregion
        #region FunkcijaDnevnogKalendara
        /// <summary>
        /// Returns -1 when the calendar has never been loaded or the date has no row, so -1 also
        /// means "unknown" to callers.
        /// </summary>
        public static int DohvatiVrstuDana(DateTime datum)
        {
            if (kalendar_ucitan)
            {
                DataRow red = podaciDS.Tables["kalendar"].Rows.Find(datum);
                if (red != null)
                    return (int)red["id_vrsta_dana"];
            }
            return -1;
        }
        public static String DohvatiNazivVrsteDana(DateTime datum)
        {
            // Unlike DohvatiVrstuDana this does not check kalendar_ucitan: the "kalendar" table
            // must already be in podaciDS.
            DataRow red = podaciDS.Tables["kalendar"].Rows.Find(datum);
            if (red != null)
                return DohvatiNazivVrsteDana((int)red["id_vrsta_dana"]);
            return String.Empty;
        }
        /// <summary>
        /// Handles a date range with no calendar rows. A SuperUser is asked whether to create them,
        /// and the "%1" and "%2" placeholders in the text become the short dates. Other users only
        /// see a warning. The result of StvoriKalendarZaDane is not checked here.
        /// </summary>
        public static void ObradiManjakDanaKalendara(Form forma, DateTime pocetak, DateTime kraj)
        {
            if (SuperUser)
            {
                if (BazenObjekata.MessageBoxShow(forma, ELVIVEX.Prijevodi.Resource.daniKalendaraNisuNadjeniStvori.Replace("%1", pocetak.ToShortDateString()).Replace("%2", kraj.ToShortDateString()), ELVIVEX.Prijevodi.Resource.naslovKalendar, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    StvoriKalendarZaDane(pocetak, kraj);
                }
            }
            else
            {
                BazenObjekata.MessageBoxShow(forma, ELVIVEX.Prijevodi.Resource.daniKalendaraNisuNadjeni.Replace("%1", pocetak.ToShortDateString()).Replace("%2", kraj.ToShortDateString()), ELVIVEX.Prijevodi.Resource.naslovKalendar, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region TipDatoteka
        public static void RefreshTipoveDatoteka(RefreshTableType kad)
        {
            RefreshTablicu(tip_datoteke_u_mem, kad, wcb_tip_datoteke);
        }
        private static void DohvatiTipoveDatoteka()
        {
            // Same two-step pattern as DohvatiDjelatnike, on table "tip_datoteke" in schema
            // "postavke".
            if (!DohvatiTipoveDatotekaUMemoriju())
                if (DohvatiNoveRedove("postavke", "tip_datoteke"))
                {
                    alarm.AlarmTipoviDatoteka();
                }
        }
        private static bool DohvatiTipoveDatotekaUMemoriju()
        {
            if (tip_datoteke_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                // The second check under the monitor stops a duplicate load when another thread
                // set the flag while this one waited.
                if (!tip_datoteke_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("postavke", "tip_datoteke", false);
                    DohvatiTablu("postavke", "tip_datoteke", mintajm);
                    tip_datoteke_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if(lockTaken)
                    Monitor.Exit(sync);
            }
            return true;
        }
        #endregion
        #region Smjene
        public static void RefreshSmjene(RefreshTableType kad)
        {
            RefreshTablicu(smjene_u_mem, kad, wcb_smjene);
        }

        /// <summary>
        /// A full load already calls PopraviSmjene and AlarmSmjene inside DohvatiSmjeneUMemoriju,
        /// so here they run only after DohvatiNoveRedove reports true.
        /// </summary>
        private static void DohvatiSmjene()
        {
            if (!DohvatiSmjeneUMemoriju())
                if (DohvatiNoveRedove("raspored", "smjene"))
                {
                    PopraviSmjene();
                    alarm.AlarmSmjene();
                }
        }
        private static bool DohvatiSmjeneUMemoriju()
        {
            if (smjene_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (!smjene_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("raspored", "smjene", false);
                    DohvatiTablu("raspored", "smjene", mintajm);
                    smjene_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if(lockTaken)
                    Monitor.Exit(sync);
            }
            // These run after the finally block, so the monitor is already released when they are
            // called.
            PopraviSmjene();
            alarm.AlarmSmjene();
            return true;
        }
        /// <summary>
        /// The array returned by PopraviTablicu for column "naziv_smjene" is handed to Autocomplete
        /// under the key "smjene;naziv_smjene", which joins the table and column with a semicolon.
        /// </summary>
        internal static void PopraviSmjene()
        {
            String[] vrati = BazenObjekata.PopraviTablicu("smjene", "naziv_smjene");
            Autocomplete.DodajKolekcijuPolja("smjene;naziv_smjene", vrati);
        }
        /// <summary>
        /// Unlike IdSmjene, this does not load the table first; it looks up the given key through
        /// the four-argument PoljeTablice with schema "raspored".
        /// </summary>
        public static String Smjena(String koji)
        {
            return PoljeTablice(koji, "raspored", "smjene", "naziv_smjene");
        }
        /// <summary>
        /// Reverse lookup: finds "id_smjena" for a shift name, loading the table first when it is
        /// not in memory.
        /// </summary>
        public static String IdSmjene(String naziv)
        {
            if (!smjene_u_mem)
                DohvatiSmjeneUMemoriju();
            return IdPoljeTablice("smjene", "naziv_smjene", naziv, "id_smjena");
        }
        #endregion
        #region Svojstva
        public static void RefreshSvojstva(RefreshTableType kad)
        {
            RefreshTablicu(svojstva_u_mem, kad, wcb_svojstva);
        }

        internal static void DohvatiSvojstva()
        {
            // Same pattern as the other tables, but it uses the overloads of DohvatiNoveRedove,
            // RegistrirajTabluZaPracenje and DohvatiTablu that take no schema name.
            if (!DohvatiSvojstvaUMemoriju())
                if (DohvatiNoveRedove("svojstva"))
                {
                    PopraviSvojstva();
                    alarm.AlarmSvojstva();
                }
        }
        private static bool DohvatiSvojstvaUMemoriju()
        {
            if (svojstva_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (!svojstva_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("svojstva");
                    DohvatiTablu("svojstva", mintajm);
                    svojstva_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            PopraviSvojstva();
            alarm.AlarmSvojstva();
            return true;
        }
        internal static void PopraviSvojstva()
        {
            String[] vrati = BazenObjekata.PopraviTablicu("svojstva", "naziv_svj");
            Autocomplete.DodajKolekcijuPolja("svojstva;naziv_svj", vrati);
        }
        internal static String IdSvojstvo(String naziv)
        {
            if (!svojstva_u_mem)
                DohvatiSvojstvaUMemoriju();
            // Reverse lookup from the "naziv_svj" text to "id_svojstvo", after making sure the
            // table is loaded.
            return IdPoljeTablice("svojstva", "naziv_svj", naziv, "id_svojstvo");
        }
        #endregion
        #region SistemskeDatoteke
        public static void RefreshSistemskeDatoteke(RefreshTableType kad)
        {
            RefreshTablicu(sistemske_datoteke_u_mem, kad, wcb_sistemske_datoteke);
        }

        internal static void DohvatiSistemskeDatoteke()
        {
            // There is no Popravi step for this table; only alarm.AlarmSistemskeDatoteke follows a
            // change.
            if (!DohvatiSistemskeDatotekeUMemoriju())
                if (DohvatiNoveRedove("datoteke", "sistemske_datoteke"))
                {
                    alarm.AlarmSistemskeDatoteke();
                }
        }
        private static bool DohvatiSistemskeDatotekeUMemoriju()
        {
            if (sistemske_datoteke_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (!sistemske_datoteke_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("datoteke", "sistemske_datoteke", false);
                    DohvatiTablu("datoteke", "sistemske_datoteke", mintajm);
                    sistemske_datoteke_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            alarm.AlarmSistemskeDatoteke();
            return true;
        }

        /// <summary>
        /// Returns the local path of a system file identified by its tag, downloading it into the
        /// data directory when it is missing or its write time differs from
        /// "vrijemezp". It returns empty when the tag does not match exactly one row, when the row
        /// has no "lo_id", or after a logged error.
        /// </summary>
        public static String SistemskaDatoteka(String oznaka)
        {
            if (!sistemske_datoteke_u_mem)
                DohvatiSistemskeDatoteke();
            try
            {
                // The tag must match exactly one row. With none or several,
                // DohvatiSistemskeDatoteke runs again; because the flag is already set, that goes
                // through DohvatiNoveRedove. The select is then retried once.
                DataRow[] red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + oznaka + "'");
                DataRow ret = null;
                if (red.Length == 1)
                    ret = red[0];
                if (ret == null)
                {
                    DohvatiSistemskeDatoteke();
                    red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + oznaka + "'");
                    if (red.Length == 1)
                        ret = red[0];
                }
                if (ret != null && ret["lo_id"] != System.DBNull.Value)
                {
                    // DohvatiDatotekuIzBaze downloads under direktorij, as LoadSystemImage reads.
                    String naziv = direktorij + BazenObjekata.ChangeFromUniversalFS(ret["naziv_datoteke"].ToString());
                    System.IO.FileInfo fajl = new System.IO.FileInfo(naziv);
                    // The file is downloaded when it is absent or its write time differs from
                    // "vrijemezp", so a locally edited copy is replaced.
                    if (!fajl.Exists || fajl.LastWriteTime != (DateTime)ret["vrijemezp"])
                    {
                        DohvatiDatotekuIzBaze(int.Parse(ret["lo_id"].ToString(), System.Globalization.CultureInfo.InvariantCulture),
                            ret["naziv_datoteke"].ToString(),
                            int.Parse(ret["velicina"].ToString(), System.Globalization.CultureInfo.InvariantCulture),
                            (DateTime)ret["vrijemezp"]);
                    }
                    return naziv;
                }
            }
            catch (Exception ex)
            {
                LogExceptions(ex);
            }
            return String.Empty;
        }

        /// <summary>
        /// At design time a bundled resource is returned so that no database is contacted. A null
        /// id, a missing "sistemske_datoteke" table, or a tag matching other than exactly one row
        /// after one retry all give null. Otherwise the file is downloaded when its write time
        /// differs from "vrijemezp" and a numeric lo_id exists, then decoded with LoadImage.
        /// </summary>
        public static System.Drawing.Image LoadSystemImage(Object id)
        {
            if (IsDesignTime)
                return Properties.Resources.elvivex24;
            if (id == null)
                return null;
            if (!sistemske_datoteke_u_mem)
                DohvatiSistemskeDatoteke();

            // This check returns null when the table could not be loaded, instead of failing on
            // the select.
            if (!podaciDS.Tables.Contains("sistemske_datoteke"))
                return null;
            DataRow[] red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + id + "'");
            DataRow ret = null;
            if (red.Length == 1)
                ret = red[0];
            if (ret == null)
            {
                DohvatiSistemskeDatoteke();
                red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + id + "'");
                if (red.Length == 1)
                    ret = red[0];
            }
            if (ret == null)
                return null;
            String naziv = BazenObjekata.ChangeFromUniversalFS(ret["naziv_datoteke"].ToString());
            try
            {
                DateTime vrijemeFajla = System.IO.File.GetLastWriteTime(direktorij + naziv);
                if (vrijemeFajla != (DateTime)ret["vrijemezp"])
                {
                    string idFajla = ret["lo_id"].ToString();
                    string velicina = ret["velicina"].ToString();
                    int i = 0;
                    if (int.TryParse(idFajla, out i))
                    {
                        DohvatiDatotekuIzBaze(i, naziv,
                            int.Parse(velicina, System.Globalization.CultureInfo.InvariantCulture),
                            (DateTime)ret["vrijemezp"]);
                    }
                }
            }
            catch (Exception e)
            {
                LogExceptions(e);
            }
            // Runs even after a logged download error, so a copy already on disk is still returned
            // when it decodes.
            return LoadImage(naziv);
        }
        /// <summary>
        /// Works like LoadSystemImage but decodes with LoadIcon. It has no check that
        /// "sistemske_datoteke" exists, so that table must be in podaciDS before the select.
        /// </summary>
        public static System.Drawing.Icon LoadSystemIcon(Object id)
        {
            if (IsDesignTime)
                return Properties.Resources.elvivexIcon;
            if (id == null)
                return null;
            if (!sistemske_datoteke_u_mem)
                DohvatiSistemskeDatoteke();
            DataRow[] red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + id + "'");
            DataRow ret = null;
            if (red.Length == 1)
                ret = red[0];
            if (ret == null)
            {
                DohvatiSistemskeDatoteke();
                red = podaciDS.Tables["sistemske_datoteke"].Select("oznaka_datoteke='" + id + "'");
                if (red.Length == 1)
                    ret = red[0];
            }
            if (ret == null)
                return null;
            String naziv = BazenObjekata.ChangeFromUniversalFS(ret["naziv_datoteke"].ToString());
            try
            {
                DateTime vrijemeFajla = System.IO.File.GetLastWriteTime(direktorij + naziv);
                if (vrijemeFajla != (DateTime)ret["vrijemezp"])
                {
                    String idFajla = ret["lo_id"].ToString();
                    String velicina = ret["velicina"].ToString();
                    int i = 0;
                    if (int.TryParse(idFajla, out i))
                    {
                        DohvatiDatotekuIzBaze(i, naziv,
                            int.Parse(velicina, System.Globalization.CultureInfo.InvariantCulture),
                            (DateTime)ret["vrijemezp"]);
                    }
                }
            }
            catch (Exception e)
            {
                LogExceptions(e);
            }
            return LoadIcon(naziv);
        }

        #endregion
        #region NacinDostave
        public static void RefreshNacineDostave(RefreshTableType kad)
        {
            RefreshTablicu(nacin_dostave_u_mem, kad, wcb_nacin_dostave);
        }

        private static void DohvatiNacineDostave()
        {
            // Same pattern as the other tables, with schema-less calls; a full load already calls
            // PopraviNacinDostave and AlarmNacinDostave inside DohvatiNacineDostaveUMemoriju.
            if (!DohvatiNacineDostaveUMemoriju())
                if (DohvatiNoveRedove("nacin_dostave"))
                {
                    PopraviNacinDostave();
                    alarm.AlarmNacinDostave();
                }

        }
        private static bool DohvatiNacineDostaveUMemoriju()
        {
            if (nacin_dostave_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (!nacin_dostave_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("nacin_dostave");
                    DohvatiTablu("nacin_dostave", mintajm);
                    nacin_dostave_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            PopraviNacinDostave();
            alarm.AlarmNacinDostave();
            return true;
        }
        private static void PopraviNacinDostave()
        {
            String[] vrati = BazenObjekata.PopraviTablicu("nacin_dostave", "opis_nds");
            Autocomplete.DodajKolekcijuPolja("nacin_dostave;opis_nds", vrati);
        }
        /// <summary>
        /// Reads "opis_nds" for a key without loading the table first, unlike IdNacinDostave.
        /// </summary>
        public static String NacinDostave(String koji)
        {
            return PoljeTablice(koji, "nacin_dostave", "opis_nds");
        }
        /// <summary>
        /// Reverse lookup from the "opis_nds" text to "id_nacin_dostave", loading the table first
        /// when the flag is not set.
        /// </summary>
        public static String IdNacinDostave(String opis)
        {
            if (!nacin_dostave_u_mem)
                DohvatiNacineDostaveUMemoriju();
            return IdPoljeTablice("nacin_dostave", "opis_nds", opis, "id_nacin_dostave");
        }
        #endregion
        #region PorezneStope
        public static void RefreshPorezneStope(RefreshTableType kad)
        {
            RefreshTablicu(porezne_stope_u_mem, kad, wcb_porezne_stope);
        }

        /// <summary>
        /// Public, unlike most DohvatiX methods here. The first call loads "porezne_stope" in
        /// schema "porez"; later calls call DohvatiNoveRedove and rebuild the autocomplete list
        /// only when it returns true.
        /// </summary>
        public static void DohvatiPorezneStope()
        {
            if (!DohvatiPorezneStopeUMemoriju())
                if (DohvatiNoveRedove("porez", "porezne_stope"))
                {
                    PopraviPorezneStope();
                    alarm.AlarmPorezneStope();
                }
        }
        private static bool DohvatiPorezneStopeUMemoriju()
        {
            if (porezne_stope_u_mem)
                return false;
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(sync, RefreshTableTimeout, ref lockTaken);
                if (!porezne_stope_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("porez", "porezne_stope", true);
                    DohvatiTablu("porez", "porezne_stope", mintajm);
                    porezne_stope_u_mem = true;
                }
                else return false;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(sync);
            }
            PopraviPorezneStope();
            alarm.AlarmPorezneStope();
            return true;
        }
        internal static void PopraviPorezneStope()
        {
            String[] vrati = BazenObjekata.PopraviTablicu("porezne_stope", "naziv_pst");
            Autocomplete.DodajKolekcijuPolja("porezne_stope;naziv_pst", vrati);
        }
        /// <summary>
        /// Looks up "naziv_pst" for a key in schema "porez" without loading the table first.
        /// </summary>
        public static String PoreznaStopa(String koji)
        {
            return PoljeTablice(koji, "porez", "porezne_stope", "naziv_pst");
        }
        #endregion
        #endregion
    }
}
