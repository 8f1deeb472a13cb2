/*
 * Loads server and program settings from PostgreSQL into the shared DataSet podaciDS, keeps loaded
 * tables current with an optional SQLite cache, and moves file contents between disk and
 * PostgreSQL large objects. Most readers lock on sync and use the read command, falling back to
 * the update connection when useRead is false. ProcitajPodatkeSQL is the common loader: it tries
 * the SQLite cache first and queries the server only when the cache time differs from the time
 * recorded in noviUpdate. DohvatiNoveRedove pulls rows changed since the time kept in zadnjiUpdate
 * and then updates that record and the cache. File registration makes sure the local file exists,
 * registers it on the server and uploads its content when the server asks for it.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace ELVIVEX
{
	public static partial class SQL
	{
		/// <summary>
		/// Reloads the "server" key/value table and parses each expected setting into a static
		/// property. It returns false if the query or any lookup or parse fails. Properties
		/// assigned before the failing key keep their new values. Rows.Find depends on the primary
		/// key that ProcitajPodatkeSQL puts on the table. A missing key makes Find return null, and
		/// the indexer then throws into the catch.
		/// </summary>
		internal static bool DohvatiOsnovnePodatkeServera()
		{
            NpgsqlConnection conn = pgConnRead;
            NpgsqlCommand com = pgComRead;

            // Without a separate read connection, the update connection and command are used for
            // the whole read.
            if (!useRead)
            {
                conn = pgConnUpdt;
                com = pgComUpdt;
            }

			lock (sync)
			{
				try
				{
                    // Clearing first means the table ends up with only the freshly read set,
                    // whether the rows come from the SQLite cache or from the server.
                    if (podaciDS.Tables.Contains("server"))
                    {
                        podaciDS.Tables["server"].Rows.Clear();
                    }
                    ProcitajPodatkeSQL(com, "SELECT * FROM postavke.dohvati_postavke_servera()", "server", null, true);
                    DataTable tbl = podaciDS.Tables["server"];
                    // Numeric settings are parsed with the invariant culture. A non-numeric value
                    // throws and the method returns false.
                    NazivRadnogNaloga = int.Parse(tbl.Rows.Find("naziv_radnog_naloga")["vrijednost"].ToString(), CultureInfo.InvariantCulture);
                    NazivNarudzbe = int.Parse(tbl.Rows.Find("naziv_narudzbe")["vrijednost"].ToString(), CultureInfo.InvariantCulture);

                    NacinObracunaPoreza = int.Parse(tbl.Rows.Find("obracun_poreza")["vrijednost"].ToString(), CultureInfo.InvariantCulture);
                    // Flags count as true only for the exact text "1". For example, "0", "true" or
                    // an empty value all give false.
                    KoristiPoljaGotovine = tbl.Rows.Find("koristi_gotovinu")["vrijednost"].ToString() == "1";
                    BrzaIzradaNarudzbe = tbl.Rows.Find("brza_izrada_narudzbe")["vrijednost"].ToString() == "1";
                    LokalniJezik = tbl.Rows.Find("lokalni_jezik")["vrijednost"].ToString();
                    LokalnaValuta = tbl.Rows.Find("lokalna_valuta")["vrijednost"].ToString();
                    OsnovnaPoslovnica = tbl.Rows.Find("osnovna_poslovnica")["vrijednost"].ToString();
                    TajmoutOtkljucavanja = int.Parse(tbl.Rows.Find("timeout_dozvoljeno_otkljucavanje")["vrijednost"].ToString(), CultureInfo.InvariantCulture);
                    RucniUpisMaterijala = int.Parse(tbl.Rows.Find("rucni_upis_materijala")["vrijednost"].ToString(), CultureInfo.InvariantCulture);
                    JedinstvenaPoreznaStopa = tbl.Rows.Find("jedinstvena_porezna_stopa")["vrijednost"].ToString();
                    OsnovnaJedinicaMjere = tbl.Rows.Find("osnovna_jedinica_mjere")["vrijednost"].ToString();
                    OsnovnaJedinicaVremena = tbl.Rows.Find("osnovna_jedinica_vremena")["vrijednost"].ToString();
                    OsnovniNazivRada = tbl.Rows.Find("osnovni_naziv_rada")["vrijednost"].ToString();
                    OsnovniNazivMaterijala = tbl.Rows.Find("osnovni_naziv_materijala")["vrijednost"].ToString();
                    DatabaseVersion = tbl.Rows.Find("database_version")["vrijednost"].ToString();
                    PromptZaBrisanjeDatoteke = tbl.Rows.Find("prompt_za_brisanje_datoteke")["vrijednost"].ToString() == "1";
                    DrziDatotekeUBazi = tbl.Rows.Find("drzi_datoteke_u_bazi")["vrijednost"].ToString() == "1";
                    SingleUserUpdate = tbl.Rows.Find("single_user_update")["vrijednost"].ToString() == "1";
                    DozvolaEksternihPrograma = tbl.Rows.Find("dozvola_eksternih_programa")["vrijednost"].ToString() == "1";
                    ServerskePostavkeEksternihPrograma = int.Parse(tbl.Rows.Find("serverske_postavke_eksternih_programa")["vrijednost"].ToString(), CultureInfo.InvariantCulture);
                    DozvolaRacunaBezRadnihNaloga = tbl.Rows.Find("dozvoli_racune_bez_radnog_naloga")["vrijednost"].ToString() == "1";
                    DozvolaIzradeRacunaKrajnjimKupcima = tbl.Rows.Find("dozvola_racuna_nepoznatim_kupcima")["vrijednost"].ToString() == "1";
				}
				catch (Exception ex)
				{
					// A failure can leave the shared connection open. Closing it here keeps the
					// connection usable for the next caller that opens it.
					if (conn.State == ConnectionState.Open)
					{
						conn.Close();
					}
					LogExceptions(ex);
					return false;
				}
			}
			// This runs only after a successful read. It overrides the server's single_user_update
			// flag whenever SUV is set.
			if(SUV)
			{
				SingleUserUpdate = false;
			}
			return true;
		}

        /// <summary>
        /// Reads from the "server" table filled by DohvatiOsnovnePodatkeServera, so it returns
        /// values as of that last load rather than querying again.
        /// </summary>
        public static string DohvatiServerskuPostavku(string postavka)
        {
            return BazenObjekata.DohvatiPostavku(postavka, podaciDS.Tables["server"]);
        }

		/// <summary>
		/// Sends every row of postavke to spremi_postavke_djelatnika for the current user. It
		/// returns -2 when writing is disabled, -1 when anything in the write fails, and 1 on
		/// success.
		/// </summary>
		internal static int SpremiPostavkePrograma(DataTable postavke)
		{
            if (!useWrite)
            {
                return -2;
            }
            // The connection status is signalled before waiting on the lock. The matching success
            // or failure call comes from inside it.
            status.SpojiNaBazu();
			lock (sync)
			{
				try
				{
					#region Upis postavki u program
					pgComUpdt.CommandType = CommandType.Text;
					pgComUpdt.Parameters.Clear();
					pgComUpdt.CommandText = "SELECT * FROM " + "spremi_postavke_djelatnika(@id,@broj_postavki,@nazivi_postavki,@vrijednosti_postavki)";
					// id_korisnik must be numeric text. Otherwise int.Parse throws and the method
					// returns -1.
					pgComUpdt.Parameters.Add("id", NpgsqlDbType.Integer).Value = int.Parse(id_korisnik);

					#region Update postavki
					string[] nazivipostavki = null;
					string[] vrijednostipostavki = null; ;
					// Names and values go into two parallel arrays with the same index. For
					// example, rows (a,"1") and (b,"2") become ["a","b"] and ["1","2"], and
					// broj_postavki is 2.
					nazivipostavki = new string[postavke.Rows.Count];
					vrijednostipostavki = new string[postavke.Rows.Count];
					for (int i = 0; i < postavke.Rows.Count; i++)
					{
						nazivipostavki[i] = postavke.Rows[i]["naziv_postavke"].ToString();
						vrijednostipostavki[i] = postavke.Rows[i]["vrijednost"].ToString();
					}
					#endregion

					pgComUpdt.Parameters.Add("broj_postavki", NpgsqlDbType.Integer).Value = postavke.Rows.Count;
					pgComUpdt.Parameters.Add("nazivi_postavki", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = nazivipostavki;
					pgComUpdt.Parameters.Add("vrijednosti_postavki", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = vrijednostipostavki;

					// The update connection is opened only around the call and closed again, so it
					// is not held open between operations.
					pgConnUpdt.Open();

                    pgComUpdt.ExecuteNonQuery();

					pgConnUpdt.Close();

					#endregion
                    status.UspjesnoSpajanje();
				}
				catch (Exception ex)
				{
					// Closes the connection only if the failure happened after Open, so a later
					// Open does not fail on an already open connection.
					if (pgConnUpdt.State == ConnectionState.Open)
					{
						pgConnUpdt.Close();
					}
					LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
					return -1;
				}
			}
			// The alarm fires after the lock is released and only after a successful save.
			alarm.AlarmPostavke();
			return 1;
		}

        /// <summary>
        /// Loads the shared lookup tables (languages, template types, cached query definitions and
        /// employees). Before that, it drops the local SQLite cache when the server reports a cache
        /// clear newer than the cache's last change. It returns false on any exception.
        /// </summary>
        internal static bool ProcitajPostavke()
        {
            NpgsqlCommand com = pgComRead;

            if (!useRead)
            {
                com = pgComUpdt;
            }

            lock (sync)
            {
                try
                {
                    DateTime ups = SQLiteCache.ZadnjaIzmjenaCachea();
                    com.CommandType = CommandType.StoredProcedure;
                    com.Parameters.Clear();
                    //brisanje cachea
                    DateTime obr = DateTime.MinValue;
                    // If noviUpdate has no zadnje_brisanje_cachea row, obr stays at MinValue and
                    // the existing cache is kept. For example, a server time of 10:00 against a
                    // cache time of 09:00 clears the cache and re-initialises it with 10:00.
                    System.Data.DataRow zadnjeBrisanjeCachea = noviUpdate.Rows.Find("zadnje_brisanje_cachea");
                    if(zadnjeBrisanjeCachea != null)
                        obr = (DateTime)zadnjeBrisanjeCachea["vrijeme"];
                    if (obr > ups)
                    {
                        SQLiteCache.ClearCache();
                        SQLiteCache.InitCache(obr);
                    }
                    //kraj brisanja cachea
                    ProcitajPodatkeSQL(com, "SELECT * FROM postavke.svi_jezici", "jezici", null, true);
                    // The language names returned here feed the autocomplete list registered under
                    // the key "jezici;naziv_jez".
                    string[] jeziciValues = BazenObjekata.PopraviCijeluTablicu("jezici", "naziv_jez");
                    Autocomplete.DodajKolekcijuPolja("jezici;naziv_jez", jeziciValues);
                    ProcitajPodatkeSQL(com, "SELECT * FROM postavke.sve_vrste_predlozaka", "vrste_predlozaka", null, true);
                    ProcitajPodatkeSQL(com, "SELECT * FROM postavke.dohvati_cached_queries()", "cached_queries", null, true);
                    // DohvatiNoveRedove looks up deletion conditions in SQLiteCache.queries, so
                    // this table must be loaded before incremental refreshes run.
                    SQLiteCache.queries = podaciDS.Tables["cached_queries"];
                    DohvatiDjelatnikeUMemoriju();

                    return true;
                }
                catch (Exception ex)
                {
                    LogExceptions(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Records which tables have been loaded. The unlocked check avoids taking the lock for
        /// names already known. The second check inside the lock stops two racing threads from
        /// adding the same name twice.
        /// </summary>
        private static void DodajTablicuUKolekciju(string tablica)
        {
            if (ucitaneTablice.Contains(tablica))
                return;
            lock (ucitaneTablice)
            {
                if (!ucitaneTablice.Contains(tablica))
                    ucitaneTablice.Add(tablica);
            }
        }

        #region Procitaj podatke SQL
        /// <summary>
        /// Fills podaciDS table tabla, from the SQLite cache when it matches the server or
        /// otherwise with kveri. obr is the server's change time from noviUpdate, and ups is the
        /// time of the cached copy. Both start at mintajm. With caching off, ups stays mintajm, so
        /// the server is always queried.
        /// </summary>
        public static void ProcitajPodatkeSQL(NpgsqlCommand com, string kveri, string tabla, int[] pk, bool brisi)
        {
            DodajTablicuUKolekciju(tabla);
            DateTime ups = mintajm, obr = mintajm;
            bool kesiraj = (postavkePrograma.cacheAll || postavkePrograma.cacheCommon);
            System.Data.DataRow dr = noviUpdate.Rows.Find(tabla);
            if (dr != null)
            {
                obr = (DateTime)dr["vrijeme"];
            }
            bool nePopunimoCache = false;
            if (kesiraj)
            {
                // ucitaneTablice doubles as the lock for writes into podaciDS tables. The same
                // lock guards the adapter fills below and in DohvatiNoveRedove.
                lock(ucitaneTablice)
                {
                    try
                    {
                        ups = SQLiteCache.DohvatiTablu(podaciDS, tabla);
                        if (podaciDS.Tables.Contains(tabla))
                            podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pk);
                    }
                    catch (System.Data.SQLite.SQLiteException)
                    {
                        // When the cache read fails, ups stays at mintajm, so the table is fetched
                        // from the server. This flag is passed on to ZapisiCache.
                        nePopunimoCache = true;
                    }
                }
            }
            #region Update
            // Refetches when the cached copy is missing or out of date. For example, a cache time
            // of 08:00 and a server time of 09:00 clear and refill the table, then write it to the
            // cache with 09:00.
            if ((obr!=ups)||(ups==mintajm))
            {
                // Rows are cleared before Fill so that rows deleted on the server do not survive
                // the reload.
                if (podaciDS.Tables.Contains(tabla))
                    podaciDS.Tables[tabla].Rows.Clear();

                com.CommandType = CommandType.Text;
                com.Parameters.Clear();
                com.CommandText = kveri;

                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(com);

                lock (ucitaneTablice)
                {
                    adapter.Fill(podaciDS, tabla);
                    // A primary key is assigned only when the filled table has none, for example
                    // on its first load. A key already set is kept.
                    if (podaciDS.Tables[tabla].PrimaryKey.Length == 0)
                        podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pk);
                }
                if (kesiraj)
                {
                    SQLiteCache.ZapisiCache(podaciDS.Tables[tabla], tabla, obr, nePopunimoCache);
                }
            }
            #endregion
        }
        /// <summary>
        /// Runs the loader on a fresh read connection with a 60-second timeout. It returns silently
        /// if no connection string can be chosen. The connection is disposed when the load ends.
        /// </summary>
        public static void ProcitajPodatkeSQL(string kveri, string tabla, int[] pk, bool brisi)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection())
            {
                if (!OdaberiConnectionString(true, conn))
                {
                    return;
                }
                NpgsqlCommand com = conn.CreateCommand();
                com.CommandTimeout = 60;
                ProcitajPodatkeSQL(com, kveri, tabla, pk, brisi);
            }
        }
        #endregion

        #region Procitaj slozene podatke

        internal static bool ProcitajSlozenePodatke(string id, ref System.Data.DataRow podaci, string sqlUpit, NpgsqlDbType tip, DataTable[] table, string[] sqlUpiti)
        {
            status.DohvatiPodatkeSaBaze();
            using (NpgsqlConnection conn = new NpgsqlConnection())
            {
                if (!OdaberiConnectionString(true, conn))
                {
                    return false;
                }
                NpgsqlCommand com = conn.CreateCommand();
                try
                {
                    #region Registracija
                    com.CommandType = CommandType.Text;
                    com.Parameters.Clear();
                    com.CommandText = "SELECT * FROM " + sqlUpit;

                    // Text types pass id unchanged, and any other type parses it as a long. For
                    // example, Integer with "42" sends 42, and a non-numeric id throws and makes
                    // the method return false.
                    com.Parameters.Add("id",tip).Value = tip == NpgsqlDbType.Varchar || tip == NpgsqlDbType.Text ? (object)id : long.Parse(id);

                    DataTable dt = BazenObjekata.NewDataTable();

                    NpgsqlDataAdapter ad = new NpgsqlDataAdapter(com);
                    ad.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        podaci = dt.Rows[0];
                    }

                    #region Dodatni uvjeti
                    if (table != null)
                    {
                        for (int i = 0; i < table.Length; i++)
                        {
                            // The same command is reused, so the @id parameter stays bound for
                            // every additional query.
                            com.CommandText = "SELECT * FROM " + sqlUpiti[i];
                            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(com);
                            adapter.Fill(table[i]);
                        }
                    }
                    #endregion
                    #endregion
                    status.UspjesnoDohvacanje();
                    return true;
                }
                catch (Exception ex)
                {
                    if (com.Connection.State == ConnectionState.Open)
                    {
                        com.Connection.Close();
                    }
                    LogExceptions(ex);
                    status.NeuspjesnoDohvacanje();
                    return false;
                }
            }
        }

        #endregion

        #region Dohvati nove redove
        /// <summary>
        /// Tables without an explicit schema are looked up in "public".
        /// </summary>
        internal static bool DohvatiNoveRedove(string tabla)
        {
            return DohvatiNoveRedove("public", tabla);
        }

        /// <summary>
        /// Merges rows changed on the server since the last recorded refresh into an already loaded
        /// table. It returns true only when rows arrived and the recorded time moved forward.
        /// Tables not yet in podaciDS are skipped with false, and failures are logged and return
        /// false.
        /// </summary>
        public static bool DohvatiNoveRedove(string schema, string tabla)
        {
            DodajTablicuUKolekciju(tabla);
            status.DohvatiPodatkeSaBaze();
            NpgsqlCommand com = pgComRead;

            if (!useRead)
            {
                com = pgComUpdt;
            }

            lock (sync)
            {
                try
                {
                    if (!podaciDS.Tables.Contains(tabla))
                    {
                        return false;
                    }
                    com.CommandType = CommandType.Text;
                    com.Parameters.Clear();
                    System.Data.DataRow zadnji = zadnjiUpdate.Rows.Find(tabla);
                    com.CommandText = "SELECT * FROM " + "vrijeme.dohvati_zadnji_update(@tabla)";
                    com.Parameters.Add("tabla", NpgsqlDbType.Varchar).Value = tabla;
                    // The server's last change time for the table comes back through this output
                    // parameter, not as a result set.
                    com.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
                    com.Connection.Open();
                    com.ExecuteNonQuery();
                    // A NULL time turns into an empty string here. That is how the code detects
                    // that the server has no change time for this table.
                    string vrijemeServera = com.Parameters["vrijeme"].Value.ToString();
                    com.Connection.Close();

                    DateTime novoVrijeme = DateTime.MinValue;
                    if (vrijemeServera.Length > 0)
                    {
                        novoVrijeme = (DateTime)com.Parameters["vrijeme"].Value;
                    }
                    // With no server time or no local record, everything since mintajm is
                    // requested. When the two times are equal, nothing changed and no rows are
                    // fetched.
                    DateTime staroVrijeme = (vrijemeServera.Length == 0 || zadnji == null) ? mintajm : (DateTime)zadnji["vrijeme"];
                    if (staroVrijeme == novoVrijeme)
                    {
                        status.UspjesnoDohvacanje();
                        return false;
                    }

                    // Both names are concatenated into the function name, so each must be a plain
                    // identifier. For example, "public" and "x" give "public.dohvati_x(@t)".
                    if (!JeIspravanNaziv(schema) || !JeIspravanNaziv(tabla))
                    {
                        status.NeuspjesnoDohvacanje();
                        return false;
                    }
                    com.Parameters.Clear();
                    com.CommandText = "SELECT * FROM " + schema + ".dohvati_" + tabla + "(@t)";
                    com.Parameters.Add("t", NpgsqlDbType.TimestampTZ).Value = staroVrijeme;
                    NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(com);

                    int brojRedova = 0;
                    // Fill merges by primary key, updating existing rows and adding new ones. It
                    // returns the number of rows read.
                    lock (ucitaneTablice)
                    {
                        brojRedova = adapter.Fill(podaciDS, tabla);
                    }
                    // Accepting changes leaves merged rows marked unchanged, so they do not look
                    // like local edits.
                    podaciDS.Tables[tabla].AcceptChanges();
                    if (brojRedova == 0)
                    {
                        status.UspjesnoDohvacanje();
                        return false;
                    }

                    bool kesiraj = (postavkePrograma.cacheAll || postavkePrograma.cacheCommon);
                    DateTime prethodnoVrijeme = DateTime.MinValue;
                    // On the first refresh, both stored times are the new server time.
                    // prethodnoVrijeme stays at MinValue, so a real server time makes the method
                    // return true. The cache is not updated in this branch.
                    if (zadnji == null)
                    {
                        System.Data.DataRow noviRed = zadnjiUpdate.NewRow();
                        noviRed["tabla"] = tabla;
                        noviRed["schema"] = schema;
                        noviRed["vrijeme"] = novoVrijeme;
                        noviRed["broj"] = brojRedova;
                        noviRed["prethodno_vrijeme"] = novoVrijeme;
                        noviRed["registrirano"] = 1;
                        noviRed["prati"] = true;
                        noviRed["full_table_change"] = false;
                        zadnjiUpdate.Rows.Add(noviRed);
                    }
                    else
                    {
                        // The old time moves to prethodno_vrijeme before being overwritten, so the
                        // cache can be topped up for the interval from the old time to the new
                        // one.
                        int indeks = zadnjiUpdate.Rows.IndexOf(zadnji);
                        zadnjiUpdate.Rows[indeks]["prethodno_vrijeme"] = zadnjiUpdate.Rows[indeks]["vrijeme"];
                        prethodnoVrijeme = (DateTime)zadnjiUpdate.Rows[indeks]["vrijeme"];
                        zadnjiUpdate.Rows[indeks]["vrijeme"] = novoVrijeme;
                        zadnjiUpdate.Rows[indeks]["broj"] = brojRedova;

                        if (SQLiteCache.queries != null)
                        {
                            System.Data.DataRow upit = SQLiteCache.queries.Rows.Find(tabla);
                            string uvjetBrisanja = string.Empty;
                            if (upit != null)
                            {
                                // An uvjet_brisanja entry names a query that returns keys of
                                // deleted rows. The adapter still uses com, so it runs that text
                                // with @t still bound.
                                if ((uvjetBrisanja = upit["uvjet_brisanja"].ToString()).Length > 0)
                                {
                                    DataTable obrisani = BazenObjekata.NewDataTable();
                                    com.CommandText = "SELECT * FROM " + uvjetBrisanja;
                                    adapter.Fill(obrisani);
                                    for (int i = 0; i < obrisani.Rows.Count; i++)
                                    {
                                        // Deleted keys are matched against the table's primary key
                                        // using the first column of each returned row.
                                        System.Data.DataRow red = podaciDS.Tables[tabla].Rows.Find(obrisani.Rows[i][0]);
                                        if (podaciDS.Tables[tabla].Rows.Contains(obrisani.Rows[i][0]))
                                        {
                                            podaciDS.Tables[tabla].Rows.Remove(red);
                                        }
                                    }
                                    if (obrisani.Rows.Count > 0)
                                    {
                                        if (kesiraj)
                                        {
                                            // The cache removal uses the table's first column name
                                            // as the key column.
                                            SQLiteCache.IzbaciIzCachea(tabla, obrisani, podaciDS.Tables[tabla].Columns[0].ColumnName);
                                        }
                                    }
                                }
                            }
                        }
                        if (kesiraj && brojRedova > 0)
                        {
                            SQLiteCache.DopuniCache(podaciDS.Tables[tabla], tabla, prethodnoVrijeme, novoVrijeme, false);
                        }
                    }
                    status.UspjesnoDohvacanje();
                    // The result is true only when the server time advanced past the one recorded
                    // before this refresh.
                    return prethodnoVrijeme < novoVrijeme;
                }
                catch (Exception ex)
                {
                    if (com.Connection.State == ConnectionState.Open)
                    {
                        com.Connection.Close();
                    }
                    LogExceptions(ex);
                    status.NeuspjesnoDohvacanje();
                    // A second log entry names the table so the preceding exception can be traced
                    // to it.
                    LogExceptions(new Exception("problematicna tabla : " + tabla));
                    return false;
                }
            }
        }

        /// <summary>
        /// Accepts only identifiers that start with a letter or underscore and continue with
        /// letters, digits or underscores. For example, "a_1" passes, while "2a", "a-b" and ""
        /// fail.
        /// </summary>
        private static bool JeIspravanNaziv(string naziv)
        {
            return !string.IsNullOrEmpty(naziv) && Regex.IsMatch(naziv, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
        #endregion

        #region Procitaj generic podatke SQL

        /// <summary>
        /// Runs procedura as given, with no parameters, and hands its first row to the static
        /// method mi as (forma, row, id). Exceptions from mi are logged without changing the
        /// result. The method returns whether a row existed.
        /// </summary>
        private static bool ProcitajPodatkePostgreSQL(string procedura, object forma, MethodInfo mi, string id, bool stvori_cache, string cache_tablica)
        {
            status.DohvatiPodatkeSaBaze();

            bool exists = false;
            DataRow dr = null;

            using (NpgsqlConnection conn = new NpgsqlConnection())
            {
                if (!OdaberiConnectionString(true, conn))
                {
                    return false;
                }
                NpgsqlCommand com = conn.CreateCommand();
                try
                {
                    com.CommandType = CommandType.Text;
                    com.Parameters.Clear();
                    com.CommandText = "SELECT * FROM " + procedura;

                    DataTable dt = BazenObjekata.NewDataTable();

                    NpgsqlDataAdapter ad = new NpgsqlDataAdapter(com);
                    ad.Fill(dt);
                    exists = dt.Rows.Count > 0;
                    if (exists)
                    {
                        dr = dt.Rows[0];
                    }
                }
                catch (Exception ex)
                {
                    LogExceptions(ex);
                    status.NeuspjesnoDohvacanje();
                    return false;
                }
            }
            if (exists)
            {
                try
                {
                    mi.Invoke(null, new object[] { forma, dr, id });
                }
                catch (Exception e)
                {
                    LogExceptions(e);
                }
                if (stvori_cache)
                {
                    // The cache table is created from the row's schema first, so the insert below
                    // has a table to go into.
                    SQLiteCache.StvoriTablicu(dr.Table, cache_tablica);
                }
                if (postavkePrograma.cacheAll)
                {
                    SQLiteCache.DodajPodatakUTablicu(dr, cache_tablica);
                }
            }
            status.UspjesnoDohvacanje();
            return exists;
        }
        #endregion

        private static bool ProcitajPodatkePostgreSQLGeneric(string procedura,  object forma, string id,NpgsqlDbType tip, bool stvori_cache, string cache_tablica)
        {
            status.DohvatiPodatkeSaBaze();

            bool exists = false;

            using (NpgsqlConnection conn = new NpgsqlConnection())
            {
                if (!OdaberiConnectionString(true, conn))
                {
                    return false;
                }
                NpgsqlCommand com = conn.CreateCommand();
                try
                {
                    com.CommandType = CommandType.Text;
                    com.Parameters.Clear();
                    com.CommandText = "SELECT * FROM " + procedura;

                    // id is converted the same way as in ProcitajSlozenePodatke: text types pass
                    // it unchanged, and others parse it as a long.
                    com.Parameters.Add("@id", tip).Value = tip == NpgsqlDbType.Varchar || tip == NpgsqlDbType.Text ? (object)id : long.Parse(id);

                    DataTable dt = BazenObjekata.NewDataTable();

                    NpgsqlDataAdapter ad = new NpgsqlDataAdapter(com);
                    ad.Fill(dt);
                    exists = dt.Rows.Count > 0;
                    if (exists)
                    {
                        DataRow dr = dt.Rows[0];
                    }
                }
                catch (Exception ex)
                {
                    LogExceptions(ex);
                    status.NeuspjesnoDohvacanje();
                    return false;
                }
            }
            status.UspjesnoDohvacanje();
            return exists;
        }
		#region REKORDI
        #region Registracija
        #region Datoteka

        /// <summary>
        /// Uploads content when the server asks for it.
        /// </summary>
        public static string RegistrirajDatoteku(NpgsqlCommand com, string ime, string tip)
        {
            return RegistrirajDatoteku(com, ime, tip, true);
        }
        /// <summary>
        /// Makes sure the file exists locally, downloading it when needed. It then registers the
        /// file's name, type and modification time on the server and mirrors the result in the
        /// "datoteke" table. The command must already be on an open connection, since
        /// ExecuteNonQuery is called without Open. It returns the file id.
        /// </summary>
        public static string RegistrirajDatoteku(NpgsqlCommand com, string ime, string tip, bool saljiNaServer)
        {
            string dat_naziv = BazenObjekata.ChangeFromUniversalFS(ime);

            string naz = BazenObjekata.ChangeToUniversalFS(ime);
            if (!File.Exists(direktorij + dat_naziv))
            {
                string idDat = DatotekaID(naz);
                // An unknown id is fetched by name first and then looked up again.
                if (idDat.Length == 0)
                {
                    DohvatiDatotekuPrekoNaziva(naz);
                    idDat = DatotekaID(naz);
                }
                string izlaz = string.Empty;
                LoadFile(idDat, out izlaz);
            }
            com.CommandType = CommandType.Text;
            com.CommandText = "SELECT * FROM " + "datoteke.registriraj_datoteku(@naziv,@tip,@vrijeme)";
            com.Parameters.Clear();
            com.Parameters.Add("iddat", NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
            com.Parameters.Add("potreban_upload", NpgsqlDbType.Boolean).Direction = ParameterDirection.Output;
            com.Parameters.Add("lo_id", NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
            com.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = naz;
            // An empty type is sent as NULL, and any other value must parse as an integer.
            if (tip.Length == 0)
            {
                com.Parameters.Add("tip", NpgsqlDbType.Integer).Value = DBNull.Value;
            }
            else
            {
                com.Parameters.Add("tip", NpgsqlDbType.Integer).Value = int.Parse(tip);
            }
            // If the file is still absent after LoadFile, FileInfo.Length throws. The exception
            // reaches the caller, because this method has no catch.
            DateTime tm = File.GetLastWriteTime(direktorij + dat_naziv);
            long sajzs = new FileInfo(direktorij + BazenObjekata.ChangeFromUniversalFS(ime)).Length;
            com.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Value = tm;
            com.ExecuteNonQuery();
            string id = com.Parameters["iddat"].Value.ToString();
            // Content is uploaded only when files are kept in the database and the server reports
            // that its copy needs the upload.
            bool up = (DrziDatotekeUBazi && (bool)com.Parameters["potreban_upload"].Value);
            string lo_id = com.Parameters["lo_id"].Value.ToString();

            // A row that already exists keeps its name, type and lo_id. Only its time and size are
            // refreshed below.
            DataRow dataRow = podaciDS.Tables["datoteke"].Rows.Find(id);

            if (dataRow == null)
            {
                dataRow = podaciDS.Tables["datoteke"].NewRow();
                dataRow["id_datoteka"] = id;
                dataRow["naziv_dat"] = naz;
                dataRow["id_tip_dat"] = tip;
                // A NULL lo_id output becomes an empty string and is stored as DBNull.
                dataRow["lo_id"] = (lo_id.Length > 0 ? (object)int.Parse(lo_id, CultureInfo.InvariantCulture) : DBNull.Value);
                podaciDS.Tables["datoteke"].Rows.Add(dataRow);
            }
            dataRow["vrijemezp"] = tm;
            dataRow["velicina"] = sajzs;
            if (up)
            {
                if (saljiNaServer)
                {
                    SnimiNovijuDatoteku(com, lo_id, dat_naziv, id, sajzs);
                }
            }
            
            return id;
        }
        /// <summary>
        /// Writes the file into its large object and sends the object id and size to the server. It
        /// then copies the server's returned time onto the local file and the cached row, so both
        /// sides carry the same timestamp for later comparisons.
        /// </summary>
        private static void SnimiNovijuDatoteku(NpgsqlCommand com, string lo_id, string ime, string id, long sajz)
        {
            int loid = SQL.SpremiSadrzajDatoteke(com.Connection, lo_id, ime);
            com.CommandText = "SELECT * FROM " + "datoteke.update_loid_datoteke(@iddat,@loid,@sajz)";
            com.Parameters.Clear();
            com.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
            com.Parameters.Add("iddat", NpgsqlDbType.Bigint).Value = long.Parse(id);
            com.Parameters.Add("loid", NpgsqlDbType.Integer).Value = loid;
            com.Parameters.Add("sajz", NpgsqlDbType.Integer).Value = sajz;
            com.ExecuteNonQuery();
            // Using the server's time, not the local clock, keeps the file's write time equal to
            // what the server recorded.
            File.SetLastWriteTime(direktorij + ime, (DateTime)(com.Parameters["vrijeme"].Value));
            DataRow dataRow = podaciDS.Tables["datoteke"].Rows.Find(id);
            dataRow["vrijemezp"] = (DateTime)(com.Parameters["vrijeme"].Value);
            if (postavkePrograma.cacheCommon || postavkePrograma.cacheAll)
            {
                SQLiteCache.DodajPodatakUTablicu(dataRow, "info_datoteke");
            }
        }
        #endregion

        #endregion

        #region Spremi sadrzaj datoteke
        /// <summary>
        /// With an empty iddat, a new large object is created; otherwise the given object id is
        /// opened for writing. The whole file is read into memory and written from the object's
        /// start. It returns the object id used.
        /// </summary>
        public static int SpremiSadrzajDatoteke(NpgsqlConnection conn, string iddat, string fajl)
		{
			status.SnimamDatoteku();
			NpgsqlLargeObjectManager lbm = new NpgsqlLargeObjectManager(conn);
			int oid = -1;
			if(iddat.Length==0)
				oid = (int)lbm.Create();
			else oid=int.Parse(iddat);
			NpgsqlLargeObjectStream lo = lbm.OpenReadWrite((uint)oid);
			FileStream fs=File.OpenRead(direktorij+fajl);
			
			byte[] buf=new byte[fs.Length];
   
			fs.Read(buf,0,(int) fs.Length);
			lo.Write(buf, 0, buf.Length);
			fs.Close();
			lo.Close();
			status.DatotekaSnimljena();
			return oid;
		}
		#endregion

		#region Dohvati sadrzaj datoteke

        /// <summary>
        /// Streams large object ajdi into the local file, creating missing directories first. It
        /// then sets the file's write time to timestamp, so the local copy matches the server's
        /// recorded time.
        /// </summary>
        internal static void DohvatiDatotekuIzBaze(NpgsqlConnection conn, int ajdi, string fajl, int sajz, DateTime timestamp)
        {
            fajl = BazenObjekata.ChangeFromUniversalFS(fajl);
            status.SkidamDatoteku();
            NpgsqlLargeObjectManager lbm = new NpgsqlLargeObjectManager(conn);
            NpgsqlLargeObjectStream lo = lbm.OpenRead((uint)ajdi);
            string path = direktorij + fajl;
            string directory = System.IO.Path.GetDirectoryName(path);
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }
            FileStream fs = File.Create(direktorij + fajl);
            // sajz is the byte count to read; it must match the stored size or the written file is
            // cut short.
            byte[] buf = new byte[sajz];

            fs.Write(buf, 0, lo.Read(buf, 0, buf.Length));
            fs.Close();
            FileInfo info = new FileInfo(direktorij + fajl);
            // The write time is set after the stream is closed, because writing to the file would
            // otherwise change it again.
            info.LastWriteTime = timestamp;
            lo.Close();
            status.DatotekaSkinuta();
        }
        /// <summary>
        /// Opens its own connection and wraps the read in a transaction, since PostgreSQL large
        /// object access requires one. If the download throws, the commit is skipped and the
        /// connection is disposed by the using block.
        /// </summary>
        internal static void DohvatiDatotekuIzBaze(int ajdi, string fajl, int sajz, DateTime timestamp)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection())
            {
                if (!OdaberiConnectionString(false, conn))
                {
                    return;
                }
                conn.Open();
                NpgsqlTransaction t = conn.BeginTransaction();
                DohvatiDatotekuIzBaze(conn, ajdi, fajl, sajz, timestamp);

                t.Commit();
                conn.Close();
            }
		}
		#endregion
		#endregion
	}
}
