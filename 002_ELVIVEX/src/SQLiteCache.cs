/*
 * Keeps a local SQLite file, password-protected when encryptDatabase is set, that caches server
 * tables for the current user, with one file per SQL.databaseHash. InitCache opens a shared
 * connection and command, creates the bookkeeping table CachedTables on a new file, and loads its
 * rows (table name and last write time) into the in-memory table vremena. Writers either run
 * inline or are queued on ThreadPoolELVIVEX; each opens its own connection and transaction on the
 * same file. Readers reuse the shared command. Most file access runs under the sync monitor, and a
 * successful write records its time both in CachedTables and in vremena, which readers use to
 * judge how fresh a table is. InitCache must run first, because it sets the file path, the shared
 * connection and command, and vremena.
 */
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using System.Reflection;

namespace ELVIVEX
{
    // Cache klasa koja koristi sqlite za privremenu pohranu podataka
    // Prilikom svake promjene podataka se ona i ažurira
    // U slučaju da na kraju već postoji cache, tada se on samo uvećava a ne stvara ponovno
    public static class SQLiteCache
    {
        // SQLite konekcija i komanda, koriste se kroz cijelu klasu
        private static SQLiteConnection sqlite_conn;
        /// <summary>
        /// Shared command bound to sqlite_conn. Each reader overwrites its CommandText and
        /// Parameters, so it is only used while holding sync.
        /// </summary>
        private static SQLiteCommand sqlite_com;
        /// <summary>
        /// Lazily filled by LocalID and then reused, so every connection opened by this class gets
        /// the same password bytes.
        /// </summary>
        private static byte[] local_id;
        /// <summary>
        /// Optional lookup keyed by table name with a select_query column. It is not assigned in
        /// this class; DohvatiTablu uses a matching row's query in place of SELECT * when the table
        /// is non-null.
        /// </summary>
        internal static DataTable queries;
        // lokalne tablice, spremaju se i učitavaju svaki put pri pokretanju programa
        internal static DataTable vremena;
        /// <summary>
        /// Full path of the cache file. Every worker connection opens this same path, so all
        /// writers and the shared connection work on one file.
        /// </summary>
        private static string fajl;
        /// <summary>
        /// Number of queued cache jobs currently running. Each queued delegate increments it
        /// through Interlocked on entry and decrements it at the end.
        /// </summary>
        private static int threads_running;
        /// <summary>
        /// Server time passed to the last InitCache call. DohvatiVremena reuses it when it rebuilds
        /// the cache after a read failure.
        /// </summary>
        private static DateTime zadnje_vrijeme;
        /// <summary>
        /// Counts InitCache calls and limits the rebuild in DohvatiVremena. Example: the first
        /// InitCache sets it to 1, a failed read rebuilds because 1 &lt; 2, the nested InitCache
        /// raises it to 2, and a second failed read then returns false instead of rebuilding again.
        /// </summary>
        private static int brojInicijalizacija;
        /// <summary>
        /// When true, InitCache and ZadnjaIzmjenaCachea return at once. It is set when the file
        /// cannot be opened or deleted.
        /// </summary>
        internal static bool dontUseCache = false;
        /// <summary>
        /// Monitor guarding the shared connection and command and serializing the worker writes to
        /// the file.
        /// </summary>
        private static object sync = new object();
        /// <summary>
        /// Raised together with dontUseCache whenever the cache file cannot be opened or deleted.
        /// </summary>
        internal static bool deleteCacheAtExit = false;

        /// <summary>
        /// When true, every connection calls SetPassword(LocalID) before Open. All connections must
        /// use the same key to read the same file.
        /// </summary>
        private static bool encryptDatabase = true;

        /// <summary>
        /// Builds the file path, creates the directory and file if needed, opens the shared
        /// connection, recreates vremena and fills it from CachedTables. Failures are logged, not
        /// thrown, so callers continue even when the cache is only partly set up.
        /// </summary>
        internal static void InitCache(DateTime vrijeme_servera)
        {
            // Once disabled, the connection and command are not created, so the shared-command
            // readers fail or return defaults afterwards.
            if (dontUseCache)
            {
                return;
            }
            try
            {
                // Counted before any other step, so the retry limit in DohvatiVremena sees this
                // attempt even if a later step fails.
                brojInicijalizacija++;
                // Stored for a possible rebuild by DohvatiVremena.
                zadnje_vrijeme = vrijeme_servera;

                // For example, a hash value h gives <UserAppDataPath><separator>cache.h, so
                // switching to another database switches to another file.
                fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "cache." + SQL.databaseHash;
                string path = Path.GetDirectoryName(fajl);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Taken before CreateFile so the check further down still knows that the file is
                // new and CachedTables must be created in it.
                bool postoji = File.Exists(fajl);
                if (!postoji)
                {
                    // Creates an empty file, which SQLite treats as a database with no tables.
                    SQLiteConnection.CreateFile(fajl);
                }
                sqlite_conn = new SQLiteConnection("Data Source=" + fajl);
                sqlite_com = sqlite_conn.CreateCommand();
                // The key has to be set before Open. A key that does not match an existing file
                // shows up as a SQLiteException either from Open below or from the first query in
                // DohvatiVremena, and both cases are handled.
                if(encryptDatabase)
                    sqlite_conn.SetPassword(LocalID);

                // A new table on every call, so a re-initialization drops the previous in-memory
                // times and reloads them from the file. The primary key on naziv is what lets
                // Rows.Find look up a time by table name.
                vremena = BazenObjekata.NewDataTable();
                vremena.Columns.Add("naziv", typeof(string));
                vremena.Columns.Add("vrijemezp", typeof(DateTime));
                vremena.PrimaryKey = new DataColumn[] {vremena.Columns[0]};
                try
                {
                    // Open is the first point where the file and the key are actually used.
                    sqlite_conn.Open();
                }
                catch (SQLiteException)
                {
                    // The cache is turned off for the rest of the session, and the early return
                    // leaves vremena empty.
                    dontUseCache = true;
                    deleteCacheAtExit = true;
                    return;
                }

                if (!postoji)
                {
                    // ako ne postoji sqlite fajl bilo koji, tada je i cached sc, ovo vrijedi samo za prvog klijenta tj za prvo pokretanje, za svakog slijedećeg cache je već spreman po defaultu, ali ne mora biti toliko ažuran te se ažurira
                    CreateCache(vrijeme_servera);
                }
                // On a new file this loads only the stvaranje_cachea row written by CreateCache.
                DohvatiVremena();
            }
            catch(Exception ex)
            {
                // Logged rather than rethrown, so a failed initialization never stops the caller.
                SQL.LogExceptions(ex);
            }
        }

        /// <summary>
        /// Sets every vrijemezp in SQL.zadnjiUpdate and SQL.noviUpdate to SQL.mintajm, disposes the
        /// shared command and connection, and deletes the file. It runs under sync, and
        /// DohvatiVremena may call it while already holding that monitor; Monitor is re-entrant on
        /// the same thread.
        /// </summary>
        internal static void ClearCache()
        {
            lock (sync)
            {
                try
                {
                    // Both loops share one try block, so an exception in the first one also skips
                    // resetting noviUpdate.
                    foreach(DataRow red in SQL.zadnjiUpdate.Rows)
                    {
                        red["vrijemezp"] = SQL.mintajm;
                    }
                    // AcceptChanges keeps the reset rows in the Unchanged state.
                    SQL.zadnjiUpdate.AcceptChanges();
                    foreach(DataRow red in SQL.noviUpdate.Rows)
                    {
                        red["vrijemezp"] = SQL.mintajm;
                    }
                    SQL.noviUpdate.AcceptChanges();
                }
                catch(Exception)
                {
                }
                // Each disposal has its own try. A null field, for example after InitCache
                // returned early, throws there and is ignored, so the file is still deleted.
                try
                {
                    sqlite_com.Dispose();
                    sqlite_com = null;
                }
                catch(Exception)
                {
                }
                try
                {
                    sqlite_conn.Dispose();
                    sqlite_conn = null;
                }
                catch(Exception)
                {
                }

                // Built again from the current SQL.databaseHash instead of reusing fajl.
                fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "cache." + SQL.databaseHash;
                // The shared connection was disposed just above, so it no longer holds the file
                // open when Delete runs.
                try
                {
                    if (File.Exists(fajl))
                        File.Delete(fajl);
                }
                catch
                {
                    // If the file cannot be deleted, the cache is turned off and the program
                    // settings are switched so that prices are taken from DataLocation.Database
                    // instead of from the cache.
                    deleteCacheAtExit = true;
                    dontUseCache = true;
                    SQL.postavkePrograma.cacheAll = false;
                    SQL.postavkePrograma.cacheCommon = false;
                    SQL.postavkePrograma.cijeneProizvoda = DataLocation.Database;
                    SQL.postavkePrograma.cijeneDobavljaca =DataLocation.Database;
                }
            }
        }

        /// <summary>
        /// Creates CachedTables with naziv as its primary key and inserts the stvaranje_cachea row
        /// with the server time, which ZadnjaIzmjenaCachea returns later. Returns false on a
        /// SQLiteException, for example when the table already exists.
        /// </summary>
        internal static bool CreateCache(DateTime vrijeme_servera)
        {
            // stvaram samo jednu tabelu, za praćenje najnovijeg unosa u cached bazu na serveru, zbog ne konzistetnog datetime pri zapisiCache, stavljam ga eskplicitno
            // o opisu zadnjeg cachea brinu se metode za zapisivanje i čitanje cachea u memoriju
            try
            {
                sqlite_com.CommandText = "CREATE TABLE CachedTables( naziv TEXT PRIMARY KEY, vrijemezp TIMESTAMP )";
                sqlite_com.ExecuteNonQuery();
                sqlite_com.CommandText = "INSERT INTO CachedTables VALUES(@naziv,@vrijemezp)";
                // These parameters stay on the shared command until the next Parameters.Clear;
                // DohvatiVremena clears them before its own query.
                sqlite_com.Parameters.Add("@naziv", DbType.String).Value = "stvaranje_cachea";
                sqlite_com.Parameters.Add("@vrijemezp", DbType.DateTime).Value = vrijeme_servera;
                sqlite_com.ExecuteNonQuery();
            }
            catch (SQLiteException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads CachedTables into vremena under sync. Because vremena has a primary key, Fill
        /// merges rows by naziv. Returns false on any failure.
        /// </summary>
        private static bool DohvatiVremena()
        {
            try
            {
                // Entered inside the outer try, so the finally always pairs the Exit with this
                // Enter.
                Monitor.Enter(sync);
                try
                {
                    // provjera da li je kreiran sqlite cache fajl i da se može čitati
                    sqlite_com.Parameters.Clear();
                    sqlite_com.CommandText = "SELECT * FROM CachedTables ORDER BY naziv";

                    // The adapter runs sqlite_com as its select command.
                    SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);

                    da.Fill(vremena);
                }
                catch (SQLiteException sq_exc)
                {
                    // Only on the first initialization is the file deleted and built again; later
                    // failures just return false. The nested InitCache refills vremena, but this
                    // call still returns false.
                    SQL.ReportError("popravljam probleme s cacheom"+sq_exc.ToString());
                    if (brojInicijalizacija < 2)
                    {
                        ClearCache();
                        InitCache(zadnje_vrijeme);
                    }
                    return false;
                }
                catch(Exception)
                {
                    // Any other error leaves vremena as it is and reports failure.
                    return false;
                }
            }
            finally
            {
                Monitor.Exit(sync);
            }
            return true;
        }

        /// <summary>
        /// Password bytes for SQLiteConnection.SetPassword. They come from
        /// CallOutsideDll.GetUniqueIdBytes when the support class is available, otherwise from a
        /// fixed constant array, and are cached in local_id after the first read.
        /// </summary>
        private static byte[] LocalID
        {
            get
            {
                if (local_id == null)
                {
                    if (CallOutsideDll.SupportClassAvailable())
                    {
                        local_id = CallOutsideDll.GetUniqueIdBytes();
                    }
                    else
                    {
                        local_id = new byte[]{ 0, 0, 0, 0, 0, 0, 0 };
                    }
                }
                return local_id;
            }
        }
        /// <summary>
        /// Returns SQL.mintajm and loads nothing when vremena has no entry for the table. Otherwise
        /// it fills tablaDS under the table's name and returns the stored write time. Example: an
        /// entry for table t with time T fills tablaDS.Tables["t"] and returns T.
        /// </summary>
        internal static DateTime DohvatiTablu(DataSet tablaDS, string ime_table)
        {
            DateTime vrijemezadnjegUpdatea = SQL.mintajm;

            DataRow novi_red = vremena.Rows.Find(ime_table);
            if (novi_red != null)
            {
                // Read before taking sync, from the in-memory copy only.
                vrijemezadnjegUpdatea = (DateTime)novi_red["vrijemezp"];
                try
                {
                    Monitor.Enter(sync);

                    DataRow zapis = null;

                    // A per-table query from queries replaces the default SELECT *, for example to
                    // select only some columns or rows.
                    if (queries!=null)
                        zapis = queries.Rows.Find(ime_table);
                    if (zapis != null)
                    {
                        sqlite_com.CommandText = zapis["select_query"].ToString();
                    }
                    else
                    {
                        sqlite_com.CommandText = "SELECT * FROM " + ime_table;
                    }
                    SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                    // Exceptions from Fill are not caught here; they reach the caller after the
                    // finally releases sync.
                    da.Fill(tablaDS, ime_table);
                }
                finally
                {
                    Monitor.Exit(sync);
                }


            }
            return vrijemezadnjegUpdatea;
        }

        //Dohvaćanje cijele tablice osim ako se već učitava podataka tabla
        internal static void DopuniCache(DataTable tabla, string imeTable, DateTime vrijeme, DateTime novoVrijeme, bool stvori)
        {
            // Queues an incremental merge. Only rows of tabla whose vrijemezp is later than
            // vrijeme are written; a row whose key already exists is updated, otherwise it is
            // inserted. The time novoVrijeme is stored in the same transaction. Any exception
            // rolls back the whole batch and leaves the in-memory time unchanged, so the next call
            // starts again from the old time.
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
            {
                // Counted as soon as the job starts.
                Interlocked.Increment(ref threads_running);
                try
                {
                    // The worker uses its own connection and commands, but still takes sync so it
                    // never writes at the same time as the shared connection or another worker.
                    Monitor.Enter(sync);
                    // cache se automatski zaključava svakim novim čitanjem podataka
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fajl))
                    {
                        // svaki thread ima svoj SQLiteCommand


                        SQLiteCommand com = conn.CreateCommand();
                        // Separate commands for probe, update and insert, so each keeps its own
                        // prepared text and parameter list through the loop.
                        SQLiteCommand update_com = conn.CreateCommand();
                        SQLiteCommand select_com = conn.CreateCommand();

                        SQLiteTransaction tr = null;
                        try
                        {
                            // Same key as the shared connection, otherwise this connection could
                            // not read the file.
                            if(encryptDatabase)
                                conn.SetPassword(LocalID);
                            conn.Open();
                            // One transaction holds all rows and the time record, so they are
                            // committed together or not at all.
                            tr = conn.BeginTransaction();
                            select_com.Transaction = tr;
                            update_com.Transaction = tr;
                            com.Transaction = tr;

                            // pokušaj stvaranja tablice prije spremanja ako ne postoji
                            DataRow x = vremena.Rows.Find(imeTable);
                            // A table not yet known in vremena, or a forced stvori, gets a CREATE
                            // TABLE first. CreateTable throws when the table already exists, and
                            // that exception is ignored.
                            if (x == null || stvori)
                            {
                                try
                                {
                                    // ignorira u slučaju da već postoji
                                    CreateTable(select_com, tabla, imeTable);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Strict comparison: a row whose vrijemezp equals vrijeme is not
                            // written again. tabla must have a vrijemezp column, and the time is
                            // written as a #...# literal with milliseconds so finer differences
                            // still count.
                            DataRow[] docitat = tabla.Select("vrijemezp>#" + vrijeme.ToString("yyyy-MM-dd HH:mm:ss.fff") + "#");

                            // Only composite keys take this path. A table with one key column or
                            // no key uses its first column as the key, so such tables must keep
                            // the key in column 0.
                            bool pktab = (tabla.PrimaryKey.Length > 1);
                            if (pktab)
                            {
                                // Example: key (a,b) gives SELECT a,b FROM t WHERE a=@a AND b=@b.
                                select_com.CommandText = "SELECT " + DohvatiKolumne(tabla.PrimaryKey, false) + " FROM " + imeTable + " WHERE " + DohvatiKolumneUpdate(tabla.PrimaryKey);
                            }
                            else
                                select_com.CommandText = "SELECT " + tabla.Columns[0].ColumnName + " FROM " + imeTable + " WHERE " + tabla.Columns[0].ColumnName + "=@" + tabla.Columns[0].ColumnName;

                            // Cleared because CreateTable may already have used select_com.
                            select_com.Parameters.Clear();

                            if (pktab)
                            {
                                for (int i = 0; i < tabla.PrimaryKey.Length; i++)
                                    select_com.Parameters.Add("@" + tabla.PrimaryKey[i].ColumnName, SQLiteConvert.TypeToDbType(tabla.PrimaryKey[i].DataType));
                            }
                            else
                                select_com.Parameters.Add("@" + tabla.Columns[0].ColumnName, SQLiteConvert.TypeToDbType(tabla.Columns[0].DataType));

                            // Example: columns a,b give INSERT INTO t(a ,b ) VALUES(@a ,@b ). The
                            // extra spaces come from DohvatiKolumne and are valid SQL.
                            com.CommandText = "INSERT INTO " + imeTable + "(" + DohvatiKolumne(tabla, false, false) + ") VALUES(" + DohvatiKolumne(tabla, true, false) + ");";

                            if (pktab)
                            {
                                update_com.CommandText = "UPDATE " + imeTable + " SET " + DohvatiKolumneUpdate(tabla) + " WHERE " + DohvatiKolumneUpdate(tabla.PrimaryKey);
                            }
                            else
                                update_com.CommandText = "UPDATE " + imeTable + " SET " + DohvatiKolumneUpdate(tabla) + " WHERE " + tabla.Columns[0].ColumnName + "=@" + tabla.Columns[0].ColumnName;
                            // dodavanje parametara

                            for (int i = 0; i < tabla.Columns.Count; i++)
                            {
                                // Parameters are added in column order, so index j in the write
                                // loops below matches column j of each row.
                                update_com.Parameters.Add("@" + tabla.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(tabla.Columns[i].DataType));
                                com.Parameters.Add("@" + tabla.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(tabla.Columns[i].DataType));
                            }
                            // zapisivanje svih elemenata tabla->Rows
                            for (int i = 0; i < docitat.Length; i++)
                            {
                                if (pktab)
                                {
                                    for (int j = 0; j < tabla.PrimaryKey.Length; j++)
                                        select_com.Parameters["@" + tabla.PrimaryKey[j].ColumnName].Value = docitat[i][tabla.PrimaryKey[j].ColumnName];
                                }
                                else
                                    select_com.Parameters[0].Value = docitat[i][0];
                                // Returns the key value when the row exists and null when it does
                                // not, which chooses between UPDATE and INSERT.
                                object re = select_com.ExecuteScalar();
                                if (re != DBNull.Value && re != null)
                                {
                                    for (int j = 0; j < tabla.Columns.Count; j++)
                                        update_com.Parameters[j].Value = docitat[i][j];
                                    update_com.ExecuteNonQuery();
                                }
                                else
                                {
                                    for (int j = 0; j < tabla.Columns.Count; j++)
                                        com.Parameters[j].Value = docitat[i][j];
                                    com.ExecuteNonQuery();
                                }
                            }
                            // zapis vremena
                            PostaviVrijemeBaza(select_com, imeTable, novoVrijeme);

                            tr.Commit();
                            // Any exception before this point goes to the catch, which rolls back
                            // and returns before the in-memory time is touched.
                            conn.Close();
                        }
                        catch (Exception)
                        {
                            if (tr != null)
                                tr.Rollback();
                            if (conn.State == System.Data.ConnectionState.Open)
                                conn.Close();
                            return;
                        }
                    }
                    // Reached only after a successful commit, so vremena never shows a time whose
                    // data was rolled back.
                    PostaviVrijemeMemorija(imeTable, novoVrijeme);
                }
                finally
                {
                    Monitor.Exit(sync);
                }
                // The exception path returns earlier, inside the using, and does not reach this
                // line.
                Interlocked.Decrement(ref threads_running);
            });
        }

        //Dohvaćanje cijele tablice osim ako se već učitava podataka tabla
        public static void ZapisiCacheSad(DataTable tabla, string imeTable, DateTime vrijeme, bool stvori, bool brisi)
        {
            // Writes every row of tabla under sync in one transaction and records vrijeme. A table
            // not known in vremena, or stvori, gets a create attempt; otherwise brisi empties the
            // table first. Rows are only inserted, so the table must not already hold their keys;
            // a duplicate key throws, rolls everything back and leaves the time unchanged.
            try
            {
                // The lock covers the whole write, so every read through the shared command waits
                // until it ends.
                Monitor.Enter(sync);
                // cache se automatski zaključava svakim novim čitanjem podataka
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fajl))
                {
                    // svaki thread ima svoj SQLiteCommand


                    SQLiteCommand com = conn.CreateCommand();
                    SQLiteTransaction tr = null;

                    try
                    {
                        if (encryptDatabase)
                            conn.SetPassword(LocalID);
                        conn.Open();
                        tr = conn.BeginTransaction();
                        com.Transaction = tr;
                        // pokušaj stvaranja tablice prij espremanja ako ne postoji
                        DataRow x = vremena.Rows.Find(imeTable);
                        // With stvori set, the DELETE is skipped even if the table already exists,
                        // because the else branch only runs for a known table without stvori.
                        if (x == null || stvori)
                        {
                            try
                            {
                                // ignorira u slučaju da već postoji
                                CreateTable(com, tabla, imeTable);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            if (brisi)
                            {
                                com.CommandText = "DELETE FROM " + imeTable;
                                com.ExecuteNonQuery();
                            }
                        }
                        com.CommandText = "INSERT INTO " + imeTable + "(" + DohvatiKolumne(tabla, false, false) + ") VALUES(" + DohvatiKolumne(tabla, true, false) + ");";

                        // dodavanje parametara
                        for (int i = 0; i < tabla.Columns.Count; i++)
                        {
                            com.Parameters.Add("@" + tabla.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(tabla.Columns[i].DataType));
                        }
                        // zapisivanje svih elemenata tabla->Rows
                        for (int i = 0; i < tabla.Rows.Count; i++)
                        {
                            for (int j = 0; j < tabla.Columns.Count; j++)
                            {
                                com.Parameters[j].Value = tabla.Rows[i][j];
                            }
                            com.ExecuteNonQuery();
                        }
                        // zapis vremena
                        PostaviVrijemeBaza(com, imeTable, vrijeme);

                        tr.Commit();
                        conn.Close();
                    }
                    catch (Exception)
                    {
                        if (tr != null)
                            tr.Rollback();
                        if (conn.State == System.Data.ConnectionState.Open)
                            conn.Close();
                        return;
                    }
                }
                // Reached only after commit; failures returned inside the catch.
                PostaviVrijemeMemorija(imeTable, vrijeme);
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Queues ZapisiCacheSad with brisi always true, so a known table is emptied and then fully
        /// replaced.
        /// </summary>
        public static void ZapisiCache(DataTable tabla, string imeTable, DateTime vrijeme, bool stvori)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
            {
                Interlocked.Increment(ref threads_running);
                ZapisiCacheSad(tabla, imeTable, vrijeme, stvori,true);

                Interlocked.Decrement(ref threads_running);
            });
        }

        /// <summary>
        /// Chooses INSERT or UPDATE in CachedTables by whether vremena already knows the table,
        /// which relies on vremena mirroring the file. It clears com's parameters, so callers run
        /// it after their own statements.
        /// </summary>
        public static void PostaviVrijemeBaza(SQLiteCommand com, string imeTable, DateTime vrijeme)
        {
            lock (vremena)
            {

                DataRow nadeno = vremena.Rows.Find(imeTable);
                if (nadeno == null)
                {
                    InsertVrijeme(com, imeTable, vrijeme);
                }
                else
                {
                    UpdateVrijeme(com, imeTable, vrijeme);
                }
            }
        }

        /// <summary>
        /// Sets or adds the table's time in vremena under its own lock. AcceptChanges keeps the
        /// rows in the Unchanged state, and errors are logged rather than thrown.
        /// </summary>
        public static void PostaviVrijemeMemorija(string imeTable, DateTime vrijeme)
        {
            DataRow nadeno;
            lock (vremena)
            {
                try
                {
                    nadeno = vremena.Rows.Find(imeTable);
                    if (nadeno == null)
                    {
                        DataRow red = vremena.NewRow();
                        red["vrijemezp"] = vrijeme;
                        red["naziv"] = imeTable;
                        vremena.Rows.Add(red);
                    }
                    else
                    {
                        nadeno["vrijemezp"] = vrijeme;
                    }
                        vremena.AcceptChanges();
                }
                catch(Exception ex)
                {
                    SQL.LogExceptions(ex);
                }
            }
        }

        /// <summary>
        /// Queues IzbaciIzCacheaSad on the thread pool and counts it in threads_running.
        /// </summary>
        internal static void IzbaciIzCachea(string ime_table, DataTable obrisani, string kolumn)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
            {
                Interlocked.Increment(ref threads_running);
                IzbaciIzCacheaSad(ime_table, obrisani, kolumn);

                Interlocked.Decrement(ref threads_running);
            });

        }

        /// <summary>
        /// Deletes, in one transaction, every cached row whose kolumn equals a value from the first
        /// column of obrisani. Any error rolls back all deletes. The table's recorded time is not
        /// changed.
        /// </summary>
        internal static void IzbaciIzCacheaSad(string ime_table, DataTable obrisani, string kolumn)
        {
            try
            {
                Monitor.Enter(sync);

                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fajl))
                {
                    SQLiteCommand com = conn.CreateCommand();
                    SQLiteTransaction tr = null;
                    try
                    {
                        if (encryptDatabase)
                            conn.SetPassword(LocalID);
                        conn.Open();
                        tr = conn.BeginTransaction();
                        com.Transaction = tr;

                        com.CommandText = "DELETE FROM " + ime_table + " WHERE " + kolumn + "=@" + kolumn;
                        // The parameter type comes from the first column of obrisani, while the
                        // value bound below is that column's text form.
                        com.Parameters.Add("@" + kolumn, SQLiteConvert.TypeToDbType(obrisani.Columns[0].DataType));
                        for (int i = 0; i < obrisani.Rows.Count; i++)
                        {
                            com.Parameters[0].Value = obrisani.Rows[i][0].ToString();
                            // One DELETE per key; zero rows in obrisani still commits an empty
                            // transaction.
                            com.ExecuteNonQuery();
                        }

                        tr.Commit();
                        conn.Close();
                    }
                    catch (Exception)
                    {
                        if (tr != null)
                            tr.Rollback();
                        if (conn.State == System.Data.ConnectionState.Open)
                            conn.Close();
                    }
                }
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Creates a table with typed columns and a primary key: the key columns for a composite
        /// key, otherwise the first column. Example: columns id:int and naziv:string give CREATE
        /// TABLE t( id int4,naziv varchar, PRIMARY KEY(id));. It throws when the table already
        /// exists, and the callers ignore that.
        /// </summary>
        private static void CreateTable(SQLiteCommand com, DataTable tabla, string ime_table)
        {
            // Clears parameters left on the command by earlier statements.
            com.Parameters.Clear();
            com.CommandText = "CREATE TABLE " + ime_table + "( " + DohvatiKolumne(tabla, false, true) + ", PRIMARY KEY(";

            if (tabla.PrimaryKey.Length > 1)
            {
                com.CommandText += DohvatiKolumne(tabla.PrimaryKey, false) + "));";
            }
            else
            {
                com.CommandText += tabla.Columns[0].ColumnName + "));";
            }
            com.ExecuteNonQuery();
        }
        
        private static string DohvatiKolumne(DataTable tabla, bool prefix, bool tip)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; i < tabla.Columns.Count - 1; i++)
            {
                str.Append(prefix ? "@" : string.Empty).Append(tabla.Columns[i].ColumnName).Append(" ").Append(tip ? PostgreSQLType(tabla.Columns[i].DataType) : string.Empty).Append(",");
            }
            str.Append(prefix ? "@" : string.Empty).Append(tabla.Columns[tabla.Columns.Count - 1].ColumnName).Append(" ").Append(tip ? PostgreSQLType(tabla.Columns[tabla.Columns.Count - 1].DataType) : string.Empty);
            return str.ToString();
        }

        private static string DohvatiKolumneUpdate(DataTable tabla)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            bool pktab = (tabla.PrimaryKey.Length > 1);
            if (pktab)
            {
                List<string> pktc = new List<string>();
                for (int i = 0; i < tabla.PrimaryKey.Length; i++)
                {
                    pktc.Add(tabla.PrimaryKey[i].ColumnName);
                }

                for (int i = 0; i < tabla.Columns.Count - 1; i++)
                {
                    if (!pktc.Contains(tabla.Columns[i].ColumnName))
                        str.Append(tabla.Columns[i].ColumnName).Append("=@").Append(tabla.Columns[i].ColumnName).Append(",");
                }

                // Example: a,b,c with key (a,c). The loop adds b=@b, and since the last column c
                // is a key column, the comma is removed, leaving b=@b.
                if (pktc.Contains(tabla.Columns[tabla.Columns.Count - 1].ColumnName))
                {
                    // delete last ,
                    if (str.Length > 0)
                        str.Length--;
                }
                else
                    str.Append(tabla.Columns[tabla.Columns.Count - 1].ColumnName).Append("=@").Append(tabla.Columns[tabla.Columns.Count - 1].ColumnName);
            }
            else
            {
                // The first column is the key here and belongs to WHERE, not to SET.
                for (int i = 1; i < tabla.Columns.Count - 1; i++)
                {
                    str.Append(tabla.Columns[i].ColumnName).Append("=@").Append(tabla.Columns[i].ColumnName).Append(",");
                }
                str.Append(tabla.Columns[tabla.Columns.Count - 1].ColumnName).Append("=@").Append(tabla.Columns[tabla.Columns.Count - 1].ColumnName);
            }
            return str.ToString();
        }

        private static string DohvatiKolumne(DataColumn[] kolone, bool prefix)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; i < kolone.Length - 1; i++)
            {
                str.Append(prefix ? "@" : string.Empty).Append(kolone[i].ColumnName).Append(",");
            }
            str.Append(prefix ? "@" : string.Empty).Append(kolone[kolone.Length - 1].ColumnName);
            return str.ToString();
        }

        private static string DohvatiKolumneUpdate(DataColumn[] kolone)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; i < kolone.Length - 1; i++)
            {
                str.Append(kolone[i].ColumnName).Append("=@").Append(kolone[i].ColumnName).Append(" AND ");
            }
            str.Append(kolone[kolone.Length - 1].ColumnName).Append("=@").Append(kolone[kolone.Length - 1].ColumnName);
            return str.ToString();
        }

        /// <summary>
        /// Adds a CachedTables row for the table through the caller's command, so it joins the
        /// caller's transaction.
        /// </summary>
        private static void InsertVrijeme(SQLiteCommand com, string tabla, DateTime vrijeme)
        {

            com.CommandText = "INSERT INTO CachedTables VALUES(@tabla,@vrijeme)";
            com.Parameters.Clear();
            com.Parameters.Add("@tabla", DbType.String).Value = tabla;
            com.Parameters.Add("@vrijeme", DbType.DateTime).Value = vrijeme;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// Changes an existing CachedTables row; a table without a row is left unchanged.
        /// </summary>
        private static void UpdateVrijeme(SQLiteCommand com, string tabla, DateTime vrijeme)
        {
            com.CommandText = "UPDATE CachedTables SET vrijemezp=@vrijeme WHERE naziv=@tabla";
            com.Parameters.Clear();
            com.Parameters.Add("@tabla", DbType.String).Value = tabla;
            com.Parameters.Add("@vrijeme", DbType.DateTime).Value = vrijeme;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers from vremena only and never touches the file. Returns SQL.mintajm for a table
        /// that has never been cached.
        /// </summary>
        internal static DateTime DohvatiVrijemePromjeneTablice(string tabla)
        {
            // provjer ada li je tablica iz cache-a kako se ne bi išlo u server
            lock (vremena)
            {
                DataRow row = vremena.Rows.Find(tabla);

                if (row != null)
                    return (DateTime)row["vrijemezp"];
                else
                    return SQL.mintajm;
            }

        }

        /// <summary>
        /// Reads the vrijemezp of one row by key through the shared command, inside
        /// TimedLock.Lock(sync, 30). No matching row returns SQL.mintajm.
        /// </summary>
        public static DateTime DohvatiVrijemePromjenePodatka(string tabla, string id, string pk)
        {
            object obj = SQL.mintajm;
            
            using (TimedLock.Lock(sync, 30))
            {
                sqlite_com.CommandText = "SELECT vrijemezp FROM " + tabla + " WHERE " + pk + "=@id";
                sqlite_com.Parameters.Clear();
                // The id is bound as a string whatever the key column's type.
                sqlite_com.Parameters.AddWithValue("@id", id);
                obj = sqlite_com.ExecuteScalar();
            }
            if (obj == null)
                return SQL.mintajm;
            else
                return (DateTime)obj;
        }

        /// <summary>
        /// Reads the first row matching id and, if there is one, passes (forma, row, id) to the
        /// static method mi. The call runs after sync is released, so other threads can use the
        /// cache while it runs. Read errors return false; errors from the callback are logged and
        /// the method still returns true.
        /// </summary>
        internal static bool ProcitajPodatkeSQLite(string tabla, string id, string pk, object forma, System.Reflection.MethodInfo mi)
        {
            bool postojanje = false;
            DataRow red = null;
            try
            {
                Monitor.Enter(sync);
                try
                {
                    sqlite_com.Parameters.Clear();
                    sqlite_com.CommandText = "SELECT * FROM " + tabla + " WHERE " + pk + "=@id";
                    sqlite_com.Parameters.AddWithValue("@id", id);
                    // A new table for each read, so earlier results never mix into this one.
                    DataTable tab = BazenObjekata.NewDataTable();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                    da.Fill(tab);
                    postojanje = (tab.Rows.Count > 0);
                    if (postojanje)
                        red = tab.Rows[0];
                }
                catch
                {
                    return false;
                }
            }
            finally
            {
                Monitor.Exit(sync);
            }
            try
            {
                if (postojanje)
                    mi.Invoke(null, new object[] { forma, red, id });
            }
            catch (Exception ex)
            {
                SQL.LogExceptions(ex);
            }
            return postojanje;
        }

        public static bool ProcitajSlozenePodatke(string id, out System.Data.DataRow podaci, string pk, string imeTable, System.Data.DataTable[] dodatneTablice, string[] imenaTablica, string pkTab)
        {
            podaci = null;
            bool postojanje = false;
            try
            {
                Monitor.Enter(sync);
                try
                {
                    sqlite_com.Parameters.Clear();
                    sqlite_com.CommandText = "SELECT * FROM " + imeTable + " WHERE " + pk + "=@id";
                    sqlite_com.Parameters.AddWithValue("@id", id);
                    DataTable tab = BazenObjekata.NewDataTable();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                    da.Fill(tab);
                    postojanje = (tab.Rows.Count > 0);
                    if (postojanje)
                        podaci = tab.Rows[0];
                    // The child tables are read even when the main row is missing, and the return
                    // value reflects only the main row.
                    if (imenaTablica != null)
                    {
                        for (int i = 0; i < imenaTablica.Length; i++)
                        {
                            sqlite_com.CommandText = "SELECT * FROM " + imenaTablica[i] + " WHERE " + pkTab + "=@id";
                            da.Fill(dodatneTablice[i]);
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            finally
            {
                Monitor.Exit(sync);
            }
            return postojanje;
        }

        /// <summary>
        /// Queues a replacement of one record. It deletes the main row and the child rows for id,
        /// inserts podaci and every row of each child table, and records the time, all in one
        /// transaction. A DELETE that throws a SQLiteException, for example because the table does
        /// not exist yet, causes the table to be created from the DataTable structure.
        /// </summary>
        public static void SpremiSlozenePodatke(string id, DataRow podaci, string pk, string imeTablice, DataTable[] dodatneTablice, string[] imenaTablica, string pkTab, DateTime vrijeme)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate(object o)
            {
                Interlocked.Increment(ref threads_running);
                try
                {
                    Monitor.Enter(sync);
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fajl))
                    {
                        SQLiteTransaction tr = null;
                        // svaki thread ima svoj SQLiteCommand
                        try
                        {
                            SQLiteCommand com = conn.CreateCommand();
                            if (encryptDatabase)
                                conn.SetPassword(LocalID);
                            conn.Open();
                            tr = conn.BeginTransaction();
                            com.Transaction = tr;

                            try
                            {
                                com.Parameters.Clear();
                                com.CommandText = "DELETE FROM " + imeTablice + " WHERE " + pk + "=@id";
                                com.Parameters.AddWithValue("@id", id);
                                com.ExecuteNonQuery();
                            }
                            catch (SQLiteException)
                            {
                                DataTable clone = podaci.Table.Clone();
                                // A main table without a key gets pk as its key, so the created
                                // table has the same key used in the DELETE.
                                if (podaci.Table.PrimaryKey.Length == 0)
                                {
                                    clone.PrimaryKey = new DataColumn[] { clone.Columns[pk] };
                                }
                                StvoriTablicu(com, clone, imeTablice);
                            }
                            if (imenaTablica != null)
                            {
                                for (int i = 0; i < imenaTablica.Length; i++)
                                {
                                    try
                                    {
                                        com.Parameters.Clear();
                                        com.CommandText = "DELETE FROM " + imenaTablica[i] + " WHERE " + pkTab + "=@id";
                                        com.Parameters.AddWithValue("@id", id);
                                        com.ExecuteNonQuery();
                                    }
                                    catch (SQLiteException)
                                    {
                                        // Child key is pkTab followed by the child's own key
                                        // columns. Example: pkTab p and child key (s) give PRIMARY
                                        // KEY(p,s).
                                        DataTable clone = dodatneTablice[i].Clone();
                                        List<DataColumn> pktc = new List<DataColumn>();
                                        pktc.Add(clone.Columns[pkTab]);
                                        for (int j = 0; j < dodatneTablice[i].PrimaryKey.Length; j++)
                                        {
                                            pktc.Add(clone.Columns[dodatneTablice[i].PrimaryKey[j].ColumnName]);
                                        }
                                        clone.PrimaryKey = pktc.ToArray();
                                        StvoriTablicu(com, clone, imenaTablica[i]);
                                    }

                                }
                            }
                            com.Parameters.Clear();
                            for (int i = 0; i < podaci.Table.Columns.Count; i++)
                            {
                                // Parameter types come from the runtime types of the row's values,
                                // not from the column types.
                                com.Parameters.Add("@" + podaci.Table.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(podaci[i].GetType()));
                            }

                            com.CommandText = "INSERT INTO " + imeTablice + "(" + DohvatiKolumne(podaci.Table, false, false) + ") VALUES(" + DohvatiKolumne(podaci.Table, true, false) + ");";
                            for (int i = 0; i < podaci.Table.Columns.Count; i++)
                            {
                                // Values are bound by index, which matches the order in which the
                                // parameters were added.
                                com.Parameters[i].Value = podaci[i];
                            }
                            com.ExecuteNonQuery();

                            if (imenaTablica != null)
                            {
                                for (int j = 0; j < imenaTablica.Length; j++)
                                {
                                    DataTable podaciDodatni = dodatneTablice[j];
                                    com.Parameters.Clear();
                                    for (int i = 0; i < podaciDodatni.Columns.Count; i++)
                                    {
                                        // Rebuilt for each child table, because every child has
                                        // its own columns.
                                        com.Parameters.Add("@" + podaciDodatni.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(podaciDodatni.Columns[i].DataType));
                                    }
                                    com.CommandText = "INSERT INTO " + imenaTablica[j] + "(" + DohvatiKolumne(podaciDodatni, false, false) + ") VALUES(" + DohvatiKolumne(podaciDodatni, true, false) + ");";
                                    for (int z = 0; z < dodatneTablice[j].Rows.Count; z++)
                                    {
                                        for (int i = 0; i < podaciDodatni.Columns.Count; i++)
                                        {
                                            com.Parameters[i].Value = podaciDodatni.Rows[z][i];
                                        }
                                        com.ExecuteNonQuery();
                                    }
                                }
                            }
                            // zapis vremena
                            PostaviVrijemeBaza(com, imeTablice, vrijeme);

                            tr.Commit();
                            conn.Close();
                        }
                        catch (SQLiteException)
                        {
                            // Rolled back only on SQLite errors; other exceptions are swallowed
                            // without a rollback call.
                            if (tr != null)
                                tr.Rollback();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    PostaviVrijemeMemorija(imeTablice, vrijeme);
                }
                finally
                {
                    Monitor.Exit(sync);
                }
                Interlocked.Decrement(ref threads_running);
            });
        }

        /// <summary>
        /// Creates a table through the shared command under sync. Errors are swallowed by the
        /// private overload.
        /// </summary>
        public static void StvoriTablicu(DataTable tabla, string tablica)
        {
            try
            {
                Monitor.Enter(sync);
                StvoriTablicu(sqlite_com, tabla, tablica);
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Unlike CreateTable, this uses IF NOT EXISTS and returns false instead of throwing.
        /// Without a key it uses the first column. Example: key (a,b) gives CREATE TABLE IF NOT
        /// EXISTS t ( a int4,b varchar, PRIMARY KEY(a,b)).
        /// </summary>
        private static bool StvoriTablicu(SQLiteCommand com, DataTable tabla, string tablica)
        {
            try
            {
                com.Parameters.Clear();
                // IF NOT EXISTS lets this run against a table that already exists without error.
                com.CommandText = "CREATE TABLE IF NOT EXISTS " + tablica + " ( ";
                com.CommandText += DohvatiKolumne(tabla, false, true);
                DataColumn[] pk = tabla.PrimaryKey;
                if (pk.Length > 0)
                {
                    com.CommandText += ", PRIMARY KEY(";
                    for (int i = 0; i < pk.Length - 1; i++)
                    {
                        com.CommandText += pk[i].ColumnName + ",";
                    }
                    com.CommandText += pk[pk.Length - 1].ColumnName + ")";
                }
                else
                {
                    com.CommandText += ", PRIMARY KEY(" + tabla.Columns[0].ColumnName + ")";
                }
                com.CommandText += ")";
                com.ExecuteNonQuery();
                return true;
            }
            catch (SQLiteException)
            { }
            catch (Exception)
            { }
            return false;
        }


        /// <summary>
        /// Queues an upsert of a single row keyed by its first column. It updates when the key
        /// exists and inserts otherwise. It does not create the table and does not record a time,
        /// and errors are ignored after a rollback.
        /// </summary>
        internal static void DodajPodatakUTablicu(DataRow dr, string ime_table)
        {
            ThreadPoolELVIVEX.QueueUserWorkItem(delegate (object o)
            {
                Interlocked.Increment(ref threads_running);
                try
                {
                    Monitor.Enter(sync);
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fajl))
                    {
                        SQLiteTransaction tr = null;
                        // svaki thread ima svoj SQLiteCommand
                        try
                        {
                            SQLiteCommand com = conn.CreateCommand();
                            SQLiteCommand com_s = conn.CreateCommand();
                            // The probe uses column 0 as the key, like the single-key paths
                            // elsewhere.
                            com_s.CommandText = "SELECT " + dr.Table.Columns[0].ColumnName + " FROM " + ime_table + " WHERE " + dr.Table.Columns[0].ColumnName + "=@" + dr.Table.Columns[0].ColumnName;
                            com_s.Parameters.Clear();
                            // Parameters can be bound before Open; only execution needs the open
                            // connection.
                            com_s.Parameters.Add("@" + dr.Table.Columns[0].ColumnName, SQLiteConvert.TypeToDbType(dr[0].GetType())).Value = dr[0];

                            if (encryptDatabase)
                                conn.SetPassword(LocalID);

                            conn.Open();
                            tr = conn.BeginTransaction();
                            com_s.Transaction = tr;

                            com.Transaction = tr;
                            
                            for (int i = 0; i < dr.Table.Columns.Count; i++)
                            {
                                // Parameter types come from the runtime value types, and the
                                // parameters are added in column order so the binding loop below
                                // can use indexes.
                                com.Parameters.Add("@" + dr.Table.Columns[i].ColumnName, SQLiteConvert.TypeToDbType(dr[i].GetType()));
                            }

                            object postojanje = com_s.ExecuteScalar();

                            if (postojanje != DBNull.Value && postojanje != null)
                            {
                                // The SET list comes from DohvatiKolumneUpdate, which leaves out
                                // the first column, so only the non-key columns change.
                                com.CommandText = "UPDATE " + ime_table + " SET " + DohvatiKolumneUpdate(dr.Table) + " WHERE " + dr.Table.Columns[0].ColumnName + "=@" + dr.Table.Columns[0].ColumnName;
                            }
                            else
                            {
                                com.CommandText = "INSERT INTO " + ime_table + "(" + DohvatiKolumne(dr.Table, false, false) + ") VALUES(" + DohvatiKolumne(dr.Table, true, false) + ");";
                            }


                            // zapisivanje svih elemenata tabla->Rows
                            for (int i = 0; i < dr.Table.Columns.Count; i++)
                            {
                                com.Parameters[i].Value = dr[i];
                            }
                            // A single statement, but still inside the transaction opened above.
                            com.ExecuteNonQuery();
                            tr.Commit();
                            conn.Close();
                        }
                        catch (SQLiteException)
                        {
                            if (tr != null)
                                tr.Rollback();
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
                finally
                {
                    Monitor.Exit(sync);
                }
                Interlocked.Decrement(ref threads_running);
            });
        }

        // mora biti lock na cache jer je samo jedna konekcija na 1 sqlite fajl
        internal static DataRow DohvatiRedPodataka(string ime_table, string pk, string id, Type tip)
        {
            // TryEnter does not wait. If another thread holds sync, this returns null at once, the
            // same result as a row that does not exist.
            if (Monitor.TryEnter(sync))
            {
                DataTable tabla = BazenObjekata.NewDataTable();
                try
                {
                    sqlite_com.CommandText = "SELECT * FROM " + ime_table + " WHERE " + pk + "=@pk";
                    sqlite_com.Parameters.Clear();
                    // The parameter type comes from tip, while the value is the id string.
                    sqlite_com.Parameters.Add("@pk", SQLiteConvert.TypeToDbType(tip)).Value = id;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                    da.Fill(tabla);
                }
                catch
                {
                    // Rethrown after the finally releases sync.
                    throw;
                }
                finally
                {
                    Monitor.Exit(sync);
                }
                // Only the first matching row is returned.
                if (tabla.Rows.Count > 0)
                    return tabla.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Appends every row matching id to tabla, with all columns of the cached table, under
        /// sync. Exceptions reach the caller.
        /// </summary>
        public static void DohvatiSvePodatakeAkoPostoje(DataTable tabla, string imeTable, string pk, string id, Type tip)
        {
            try
            {
                Monitor.Enter(sync);
                sqlite_com.CommandText = "SELECT * FROM " + imeTable + " WHERE " + pk + "=@pk";
                sqlite_com.Parameters.Clear();
                sqlite_com.Parameters.Add("@pk", SQLiteConvert.TypeToDbType(tip)).Value = id;
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                da.Fill(tabla);
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }
        /// <summary>
        /// Selects only the columns that tabla already has, so the caller's schema sets the
        /// projection. tabla must have at least one column.
        /// </summary>
        public static void DohvatiPodatakeAkoPostoje(DataTable tabla, string imeTable, string pk, string id, Type tip)
        {
            try
            {
                Monitor.Enter(sync);
                sqlite_com.CommandText = "SELECT " + DohvatiKolumne(tabla, false, false) + " FROM " + imeTable + " WHERE " + pk + "=@pk";
                sqlite_com.Parameters.Clear();
                sqlite_com.Parameters.Add("@pk", SQLiteConvert.TypeToDbType(tip)).Value = id;
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                da.Fill(tabla);
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Runs any scalar query on the shared command under sync. Returns null when the query
        /// yields no rows; exceptions reach the caller.
        /// </summary>
        internal static object DohvatiPodatak(string kveri)
        {
            try
            {
                Monitor.Enter(sync);
                sqlite_com.CommandText = kveri;
                sqlite_com.Parameters.Clear();
                object re = sqlite_com.ExecuteScalar();
                return re;
            }
            finally
            {
                Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Fills tabla with the result of any query. Any exception returns false, including the
        /// NullReferenceException thrown when the cache was never opened and sqlite_com is null.
        /// </summary>
        public static bool LoadDataFromCache(string kveri, DataTable tabla)
        {
            try
            {
                Monitor.Enter(sync);
                sqlite_com.CommandText = kveri;
                sqlite_com.Parameters.Clear();
                SQLiteDataAdapter da = new SQLiteDataAdapter(sqlite_com);
                da.Fill(tabla);
            }
            catch
            {
                return false;
            }
            finally
            {
                Monitor.Exit(sync);
            }
            return true;
        }
        /// <summary>
        /// Returns the time stored under stvaranje_cachea. It returns SQL.mintajm when the cache is
        /// disabled or the row is missing, for example before vremena has been loaded.
        /// </summary>
        internal static DateTime ZadnjaIzmjenaCachea()
        {
            // provjerava da li cache tablica ima zadnje vrijeme kreiranaj, sonda cache ili promjene
            if (dontUseCache)
            {
                return SQL.mintajm;
            }
            DataRow red = vremena.Rows.Find("stvaranje_cachea");
            if (red != null)
                return (DateTime)red["vrijemezp"];
            else
                return SQL.mintajm;
        }
        /// <summary>
        /// Maps CLR types to PostgreSQL type names used as SQLite column types. SQLite takes
        /// affinity from the name: int2, int4 and int8 get INTEGER, varchar gets TEXT, float4 and
        /// float8 get REAL, and numeric, bool and timestamp get NUMERIC. Any other type, such as
        /// byte[], falls back to varchar.
        /// </summary>
        internal static string PostgreSQLType(Type typ)
        {
            if (typ == typeof(string))
                return "varchar";
            else if (typ == typeof(int))
                return "int4";
            else if (typ == typeof(bool))
                return "bool";
            else if (typ == typeof(long))
                return "int8";
            else if (typ == typeof(short))
                return "int2";
            else if (typ == typeof(float))
                return "float4";
            else if (typ == typeof(double))
                return "float8";
            else if (typ == typeof(decimal))
                return "numeric";
            else if (typ == typeof(DateTime))
                return "timestamp";
            else
                return "varchar";
        }
    }

}
