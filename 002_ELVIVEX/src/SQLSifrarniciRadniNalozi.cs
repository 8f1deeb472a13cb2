/*
 * Loads lookup tables into the shared podaciDS DataSet and keeps them current: payment methods,
 * workers, delivery methods, warehouses, extra product data and the two product price lists. It
 * also prices a product for a quantity and customer, and turns a work order into an invoice. Each
 * table has a pair of loaders. The ...UMemoriju method does the first load under the sync monitor,
 * sets a static flag, refreshes autocomplete and raises an alarm. The outer method falls back to
 * fetching only new rows once the table is loaded. Reads through the shared pgComRead/pgComUpdt
 * commands hold sync for their whole sequence. The invoice save uses its own connection and
 * transaction.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Windows.Forms;

using NpgsqlTypes;

using OfficeSupport;

namespace ELVIVEX
{
    public static partial class SQL 
    {
        /// <summary>
        /// On the first call the extra product data and both price tables are loaded. Once they are
        /// in memory, later calls only pull new rows of dodatni_podaci_proizvodi.
        /// </summary>
        internal static void DohvatiDodatnePodatkeProizvoda()
        {
            if (!DohvatiDodatnePodatkeProizvodaUMemoriju())
            {
                DohvatiNoveRedove("public", "dodatni_podaci_proizvodi");
            }
        }

        /// <summary>
        /// Returns true only when this call did the initial load, and false when the table was
        /// already present. The price tables are loaded whole: cijene_proizvoda keyed on columns 0
        /// and 1, and dogovorene_cijene_proizvoda on columns 0, 1 and 2.
        /// </summary>
        private static bool DohvatiDodatnePodatkeProizvodaUMemoriju()
        {
            try
            {
                System.Threading.Monitor.Enter(sync);
                // The flag is re-derived from the DataSet under the lock, so a table loaded
                // elsewhere is not loaded again.
                dodatni_podaci_proizvoda_u_mem = podaciDS.Tables.Contains("dodatni_podaci_proizvodi");

                if (!dodatni_podaci_proizvoda_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("public", "dodatni_podaci_proizvodi", true);

                    DohvatiTablu("public", "dodatni_podaci_proizvodi", mintajm);

                    DohvatiCijeluTablu("public", "cijene_proizvoda", "cijene_proizvoda", new int[2] { 0, 1 }, postavkePrograma.cijeneProizvoda);
                    DohvatiCijeluTablu("public", "dogovorene_cijene_proizvoda", "dogovorene_cijene_proizvoda", new int[3] { 0, 1, 2 }, postavkePrograma.cijeneProizvoda);

                    // The subscription sits inside the load branch, so it is added once per load.
                    // After each product change it pulls new extra-data rows and new price rows
                    // keyed by id_proizvod into the nove_* sets.
                    alarm.ProizvodiChanged += (() =>
                        {
                            DohvatiNoveRedove("public", "dodatni_podaci_proizvodi");
                            DohvatiNoveElemente("public", "cijene_proizvoda", "proizvodi", new string[] { "id_proizvod" }, new string[] { "id_proizvod" }, "nove_cijene_proizvoda", postavkePrograma.cijeneProizvoda);
                            DohvatiNoveElemente("public", "dogovorene_cijene_proizvoda", "proizvodi", new string[] { "id_proizvod" }, new string[] { "id_proizvod" }, "nove_dogovorene_cijene_proizvoda", postavkePrograma.cijeneProizvoda);
                        });

                    // Set only after loading and subscribing, so DohvatiCijenuProizvoda does not
                    // trigger a second load.
                    dodatni_podaci_proizvoda_u_mem = true;
                }
                else
                    return false;
            }
            finally
            {
                System.Threading.Monitor.Exit(sync);
            }

            return true;
        }

        /// <summary>
        /// Fills podaci with the product's info row and appends its price rows and agreed-price
        /// rows from three database functions, all under sync. Returns false for a non-integer id,
        /// a missing info row or an exception; only a full run reports success to status.
        /// </summary>
        private static bool DohvatiPodatkeProizvodaSaBaze(string id, ref DataRow podaci, DataTable cijene, DataTable dogovorene_cijene)
        {
            status.DohvatiPodatkeSaBaze();

            long idBroj;
            // The id is parsed as a long and re-formatted in the invariant culture, so only
            // integer text is concatenated into the function calls. A non-numeric id reports
            // failure before any query runs.
            if (!long.TryParse(id, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out idBroj))
            {
                status.NeuspjesnoDohvacanje();
                return false;
            }
            string idSql = idBroj.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The read command is preferred. When reads are disabled the update command is used,
            // and both are shared, hence the lock around the sequence.
            Npgsql.NpgsqlCommand c = pgComRead;

            if (!useRead)
                c = pgComUpdt;

            try
            {
                System.Threading.Monitor.Enter(sync);
                c.CommandType = CommandType.Text;
                c.Parameters.Clear();

                c.CommandText = "SELECT * FROM " + "dohvati_info_proizvoda(" + idSql + ")";

                DataTable dt = BazenObjekata.NewDataTable();

                Npgsql.NpgsqlDataAdapter da = new Npgsql.NpgsqlDataAdapter(c);
                da.Fill(dt);

                // No info row means an unknown product. The method returns before the price
                // queries, so cijene and dogovorene_cijene stay as passed in; the finally block
                // still releases the lock.
                if (dt.Rows.Count == 0)
                    return false;

                podaci = dt.Rows[0];

                c.CommandText = "SELECT * FROM " + "dohvati_cijene_proizvoda(" + idSql + ")";
                da = new Npgsql.NpgsqlDataAdapter(c);
                da.Fill(cijene);

                c.CommandText = "SELECT * FROM " + "dohvati_dogovorene_cijene_proizvoda(" + idSql + ")";
                da = new Npgsql.NpgsqlDataAdapter(c);
                da.Fill(dogovorene_cijene);

                status.UspjesnoDohvacanje();
                return true;
            }
            catch (Exception ex)
            {
                // The shared command's connection is closed after a failure so it is not left open
                // for the next caller.
                if (c.Connection.State == ConnectionState.Open)
                    c.Connection.Close();

                LogExceptions(ex);
                status.NeuspjesnoDohvacanje();
                return false;
            }
            finally
            {
                System.Threading.Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Computes the unit price and line total for kol units of product idPrz, using idKup's
        /// agreed prices when idKup is non-empty. The outputs are zeroed first, so every false
        /// return leaves them at 0. It returns false for zero quantity, a product missing from
        /// proizvodi, no info row, or any exception, which is logged.
        /// </summary>
        internal static bool DohvatiCijenuProizvoda(string idPrz, string idKup, decimal kol, ref decimal jedinicna, ref decimal ukupno, ref decimal rabat)
        {
            try
            {
                jedinicna = ukupno = rabat = 0;

                // A zero quantity would otherwise divide by zero when the unit price is derived
                // from the discounted total.
                if (kol == 0)
                    return false;

                // The product must be in the in-memory proizvodi table, because its vrijemezp is
                // read below to judge cache freshness.
                if (podaciDS.Tables["proizvodi"].Rows.Find(idPrz) == null)
                    return false;

                // A local copy lets this call switch from Cache to Database without changing the
                // program setting.
                DataLocation cijenePrzGdj = postavkePrograma.cijeneProizvoda;

                bool updt = false;
                DataRow rcijena = null;
                DataTable cijene = BazenObjekata.NewDataTable();
                DataTable dogovorene_cijene = BazenObjekata.NewDataTable();

                #region dohvat od cachea, od memorije, ili od pgSQL-a
                DataRow linfo = null;

                if (cijenePrzGdj == DataLocation.Cache)
                {
                    try
                    {
                        linfo = SQLiteCache.DohvatiRedPodataka("info_proizvoda", "id_proizvod", idPrz, typeof(int));

                        // The cached info counts only if its vrijemezp equals the in-memory
                        // product's. A missing or stale entry falls through to the database, and
                        // updt makes sure the fresh data is written back to the cache.
                        if (linfo == null || !linfo["vrijemezp"].Equals(podaciDS.Tables["proizvodi"].Rows.Find(idPrz)["vrijemezp"]))
                        {
                            cijenePrzGdj = DataLocation.Database;
                            updt = true;
                        }
                        else
                        {
                            DataTable pcijena = BazenObjekata.NewDataTable();
                            SQLiteCache.DohvatiSvePodatakeAkoPostoje(pcijena, "info_proizvoda", "id_proizvod", idPrz, typeof(int));

                            SQLiteCache.DohvatiSvePodatakeAkoPostoje(cijene, "cijene_proizvoda", "id_proizvod", idPrz, typeof(int));
                            SQLiteCache.DohvatiSvePodatakeAkoPostoje(dogovorene_cijene, "dogovorene_cijene_proizvoda", "id_proizvod", idPrz, typeof(int));

                            // The first cached info row stands in for the product's info.
                            linfo = pcijena.Rows[0];
                        }
                    }
                    catch { cijenePrzGdj = DataLocation.Database; }
                }

                if (cijenePrzGdj == DataLocation.Memory)
                {
                    // Memory mode loads the tables lazily on first use.
                    if (!dodatni_podaci_proizvoda_u_mem)
                        DohvatiDodatnePodatkeProizvoda();

                    linfo = podaciDS.Tables["dodatni_podaci_proizvodi"].Rows.Find(idPrz);
                    // Clone copies only the schema. Matching rows are then copied cell by cell, so
                    // the Select calls below run on private tables rather than the shared ones.
                    cijene = podaciDS.Tables["cijene_proizvoda"].Clone();

                    foreach (DataRow r in podaciDS.Tables["cijene_proizvoda"].Select("id_proizvod=" + idPrz))
                    {
                        DataRow rv = cijene.NewRow();

                        for (int i = 0; i < cijene.Columns.Count; i++)
                            rv[i] = r[i];

                        cijene.Rows.Add(rv);
                    }

                    dogovorene_cijene = podaciDS.Tables["dogovorene_cijene_proizvoda"].Clone();

                    foreach (DataRow r in podaciDS.Tables["dogovorene_cijene_proizvoda"].Select("id_proizvod=" + idPrz))
                    {
                        DataRow rv = dogovorene_cijene.NewRow();

                        for (int i = 0; i < dogovorene_cijene.Columns.Count; i++)
                            rv[i] = r[i];

                        dogovorene_cijene.Rows.Add(rv);
                    }
                }
                else if (cijenePrzGdj == DataLocation.Database)
                {
                    // This is the product's timestamp as known in memory, taken before the fetch
                    // so it can be compared with the database's.
                    DateTime vrijeme = (DateTime)podaciDS.Tables["proizvodi"].Rows.Find(idPrz)["vrijemezp"];
                    // The return value is not checked. When no info row is found, linfo stays
                    // null, reading vrijemezp throws, and the outer catch logs it and returns
                    // false.
                    DohvatiPodatkeProizvodaSaBaze(idPrz, ref linfo, cijene, dogovorene_cijene);
                    DateTime vrijeme2 = (DateTime)linfo["vrijemezp"];

                    // The cache is written when it was missing or stale (updt), or when cacheAll
                    // is set and the database timestamp differs from memory. The database
                    // timestamp vrijeme2 is stored with the entry.
                    if ((vrijeme != vrijeme2 && postavkePrograma.cacheAll) || updt)
                        SQLiteCache.SpremiSlozenePodatke(idPrz, linfo, "id_proizvod", "info_proizvoda", new DataTable[] { cijene, dogovorene_cijene }, 
                            new string[] { "cijene_proizvoda", "dogovorene_cijene_proizvoda" }, "id_proizvod", vrijeme2);
                }
                #endregion

                // The base price is jed_cijena from the info row. A matching quantity tier
                // replaces it and also supplies the percentage and fixed discounts.
                if (linfo != null)
                {
                    jedinicna = (decimal)linfo["jed_cijena"];                    
                    string id_valuta = linfo["id_valuta"].ToString();

                    decimal rabat_p, rabat_i;
                    rabat = rabat_p = rabat_i = 0;

                    bool do_rest = true;

                    if (idKup.Length > 0)
                    {
                        // Picks this customer's tiers whose minimum quantity is at most kol,
                        // highest first. For example, with tiers at 1, 10 and 50 and kol 20, the
                        // tier at 10 wins. The quantity is formatted invariantly so the filter
                        // uses a '.' decimal point.
                        DataRow[] kjedinacna = dogovorene_cijene.Select("id_kupac=" + idKup + " AND minimalna_kolicina<=" + kol.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat), "minimalna_kolicina DESC");

                        if (kjedinacna.Length > 0)
                        {
                            jedinicna = (decimal)kjedinacna[0]["jed_cijena_kol"];
                            rabat_p = (decimal)kjedinacna[0]["rabat_posto"];
                            rabat_i = (decimal)kjedinacna[0]["rabat_iznos"];
                        }
                        
                        // General tiers are consulted only when there is no customer or none of
                        // its agreed tiers matched, so an agreed tier always beats a general one.
                        do_rest = kjedinacna.Length == 0;
                    }

                    if (do_rest)
                    {
                        DataRow[] jedinacna = cijene.Select("minimalna_kolicina<=" + kol.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat), "minimalna_kolicina DESC");

                        if (jedinacna.Length > 0)
                        {
                            jedinicna = (decimal)jedinacna[0]["jed_cijena_kol"];
                            rabat_p = (decimal)jedinacna[0]["rabat_posto"];
                            rabat_i = (decimal)jedinacna[0]["rabat_iznos"];
                        }
                    }
                        
                    // The gross amount is converted from the product's currency id_valuta into
                    // LokalnaValuta.
                    ukupno = PretvoriProdajnuValutu(jedinicna * kol, id_valuta, LokalnaValuta);

                    // The percentage discount is taken first, then the fixed amount, and the unit
                    // price is re-derived from the discounted total. For example, unit 10, kol 3,
                    // 10% and 2 fixed give 30 - 3 - 2 = 25, and a unit price of round(25/3) =
                    // 8.33.
                    if (rabat_i > 0 || rabat_p > 0 || id_valuta != LokalnaValuta)
                    {
                        ukupno = decimal.Round(ukupno - ukupno * rabat_p / 100m - rabat_i, 2);
                        jedinicna = decimal.Round(ukupno / kol, 2);
                    }

                    // The total is rebuilt from the rounded unit price, so it always equals
                    // jedinicna × kol to two places. In the example above that gives 8.33 × 3 =
                    // 24.99, a cent below the discounted 25.
                    ukupno = decimal.Round(jedinicna * kol, 2);

                    return true;
                }
            }
            catch (Exception ex)
            {
                LogExceptions(ex);
            }

            return false;
        }

        /// <summary>
        /// Delegates to RefreshTablicu with the table's loaded flag and its combo control.
        /// </summary>
        public static void RefreshNacinePlacanja(RefreshTableType kad)
        {
            RefreshTablicu(nacin_placanja_u_mem, kad, wcb_nacin_placanja);
        }
   
        /// <summary>
        /// The first call loads the table, and that load already fixes autocomplete and raises the
        /// alarm. Later calls repeat those two steps only when DohvatiNoveRedove reports new rows.
        /// </summary>
        private static void DohvatiNacinePlacanja()
        {
            if (!DohvatiNacinePlacanjaUMemoriju())
                if (DohvatiNoveRedove("nacin_placanja"))
                {                    
                    PopraviNacinPlacanja();
                    alarm.AlarmNacinPlacanja();                    
                }
        }

        /// <summary>
        /// Returns true only when this call loaded the table. The flag is checked before the lock
        /// and again inside it, so racing callers load it only once. TryEnter waits at most
        /// RefreshTableTimeout, and the finally block releases the monitor only when it was
        /// acquired.
        /// </summary>
        private static bool DohvatiNacinePlacanjaUMemoriju()
        {            
            if (nacin_placanja_u_mem)
                return false;

            bool lck = false;
            try
            {
                lck = System.Threading.Monitor.TryEnter(sync, RefreshTableTimeout);

                if (!nacin_placanja_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("nacin_placanja");
                    
                    DohvatiTablu("nacin_placanja", mintajm);                    

                    nacin_placanja_u_mem = true;                    
                }
                else
                    return false;
            }
            finally
            {
                if (lck)
                    System.Threading.Monitor.Exit(sync);
            }
            // Autocomplete and the alarm run after the monitor is released, so alarm handlers do
            // not run while sync is held.
            PopraviNacinPlacanja();
            alarm.AlarmNacinPlacanja();            
            return true;
        }

        /// <summary>
        /// Strings from the opis_npl column, as returned by PopraviTablicu, are registered under
        /// the key "nacin_placanja;opis_npl".
        /// </summary>
        private static void PopraviNacinPlacanja()
        {
            string[] sAC = BazenObjekata.PopraviTablicu("nacin_placanja", "opis_npl");
            Autocomplete.DodajKolekcijuPolja("nacin_placanja;opis_npl", sAC);
        }

        public static string NacinPlacanja(string koji)
        {
            return PoljeTablice(koji, "nacin_placanja", "opis_npl");
        }

        /// <summary>
        /// Loads the table on demand so the lookup from description to id has data to search.
        /// </summary>
        public static string IdNacinPlacanja(string opis)
        {
            if (!nacin_placanja_u_mem)
                DohvatiNacinePlacanjaUMemoriju();

            return IdPoljeTablice("nacin_placanja", "opis_npl", opis, "id_nacin_placanja");
        }

        public static void RefreshRadnike(RefreshTableType kad)
        {
            RefreshTablicu(radnici_u_mem, kad, wcb_radnici);
        }

        /// <summary>
        /// Uses the same first-load-then-new-rows pattern as payment methods.
        /// </summary>
        private static void DohvatiRadnike()
        {
            if (!DohvatiRadnikeUMemoriju())
                if (DohvatiNoveRedove("radnici"))
                {                    
                    PopraviRadnike();
                    alarm.AlarmRadnici();
                }
        }

        /// <summary>
        /// Besides radnici, this loads pripadnost_odjelu once (key columns 0 and 1) and keeps it
        /// current through RadniciChanged.
        /// </summary>
        private static bool DohvatiRadnikeUMemoriju()
        {
            if (radnici_u_mem)
                return false;

            bool lck = false;
            try
            {
                lck = System.Threading.Monitor.TryEnter(sync, RefreshTableTimeout);

                if (!radnici_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("radnici");

                    DohvatiTablu("radnici", mintajm);

                    string[] pk1 = new string[] { "id_radnik" };

                    // Guarded by Contains, so a department-membership table already in the DataSet
                    // is not reloaded.
                    if (!podaciDS.Tables.Contains("pripadnost_odjelu"))
                        DohvatiCijeluTablu("public", "pripadnost_odjelu", "pripadnost_odjelu", new int[] { 0, 1 });

                    // Added only in the load branch, so the handler is registered once per load.
                    // Each worker change pulls new membership rows keyed by id_radnik into
                    // pripadnost_radnika.
                    alarm.RadniciChanged += (() =>
                    {
                        DohvatiNoveElemente("pripadnost_odjelu", "radnici", pk1, "pripadnost_radnika");
                    });

                    radnici_u_mem = true;
                }
                else
                    return false;
            }
            finally
            {
                if (lck)
                    System.Threading.Monitor.Exit(sync);
            }
            PopraviRadnike();
            alarm.AlarmRadnici();            
            return true;
        }

        /// <summary>
        /// Registers the naziv_rdn column values as the autocomplete collection for workers.
        /// </summary>
        internal static void PopraviRadnike()
        {
            string[] sAC = BazenObjekata.PopraviTablicu("radnici", "naziv_rdn");
            Autocomplete.DodajKolekcijuPolja("radnici;naziv_rdn", sAC);
        }

        public static string Radnik(string koji)
        {
            return PoljeTablice(koji, "public", "radnici", "naziv_rdn");
        }

        /// <summary>
        /// Loads workers on demand before mapping a name to id_radnik.
        /// </summary>
        public static string IdRadnik(string naziv)
        {
            if (!radnici_u_mem)
                DohvatiRadnikeUMemoriju();

            return IdPoljeTablice("radnici", "naziv_rdn", naziv, "id_radnik");
        }

        /// <summary>
        /// Delegates to DohvatiPodatakIzTablice for the radnici table in the public schema, using
        /// info_radnik as the two source names. The found value is returned in vrati.
        /// </summary>
        public static bool DohvatiPodatakRadnici(string id, string podatak, out object vrati)
        {
            return DohvatiPodatakIzTablice(id, podatak, "radnici", "public", "info_radnik", "info_radnik", out vrati);
        }

        public static void RefreshNacineIsporuke(RefreshTableType kad)
        {
            RefreshTablicu(nacin_isporuke_u_mem, kad, wcb_nacin_isporuke);
        }

        /// <summary>
        /// Uses the same first-load-then-new-rows pattern as payment methods, for delivery methods.
        /// </summary>
        private static void DohvatiNacineIsporuke()
        {
            if (!DohvatiNacineIsporukeUMemoriju())
                if (DohvatiNoveRedove("nacin_isporuke"))
                {                    
                    PopraviNacinIsporuke();
                    alarm.AlarmNacinIsporuke();
                }
        }

        /// <summary>
        /// Double-checked first load, as for payment methods. Autocomplete and the alarm again run
        /// after the monitor is released.
        /// </summary>
        private static bool DohvatiNacineIsporukeUMemoriju()
        {
            if (nacin_isporuke_u_mem)
                return false;
            
            bool lck = false;
            try
            {
                lck = System.Threading.Monitor.TryEnter(sync, RefreshTableTimeout);

                if (!nacin_isporuke_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("nacin_isporuke");
                    
                    DohvatiTablu("nacin_isporuke", mintajm);
                    
                    nacin_isporuke_u_mem = true;                    
                }
                else
                    return false;
            }
            finally
            {
                if (lck)
                    System.Threading.Monitor.Exit(sync);
            }
            PopraviNacinIsporuke();
            alarm.AlarmNacinIsporuke();
            return true;
        }

        private static void PopraviNacinIsporuke()
        {
            string[] sAC = BazenObjekata.PopraviTablicu("nacin_isporuke", "opis_nis");
            Autocomplete.DodajKolekcijuPolja("nacin_isporuke;opis_nis", sAC);
        }

        internal static string NacinIsporuke(string koji)
        {
            return PoljeTablice(koji, "nacin_isporuke", "opis_nis");
        }

        /// <summary>
        /// Loads delivery methods on demand before mapping a description to id_nacin_isporuke.
        /// </summary>
        internal static string IdNacinIsporuke(string opis)
        {
            if (!nacin_isporuke_u_mem)
                DohvatiNacineIsporukeUMemoriju();

            return IdPoljeTablice("nacin_isporuke", "opis_nis", opis, "id_nacin_isporuke");
        }

        public static void RefreshSkladista(RefreshTableType kad)
        {
            RefreshTablicu(skladista_u_mem, kad, wcb_skladista);
        }

        /// <summary>
        /// Warehouses live in the skladiste schema, table skladista, which is why both names are
        /// passed throughout.
        /// </summary>
        private static void DohvatiSkladista()
        {
            if (!DohvatiSkladistaUMemoriju())
                if (DohvatiNoveRedove("skladiste", "skladista"))
                {                    
                    PopraviSkladista();
                    alarm.AlarmSkladista();
                }
        }

        /// <summary>
        /// Double-checked first load under a timed lock, with the same flag, autocomplete and alarm
        /// steps as the other tables.
        /// </summary>
        private static bool DohvatiSkladistaUMemoriju()
        {
            if (skladista_u_mem)
                return false;

            bool lck = false;
            try
            {
                lck = System.Threading.Monitor.TryEnter(sync, RefreshTableTimeout);

                if (!skladista_u_mem)
                {
                    if (postavkePrograma.registrirajTable)
                        RegistrirajTabluZaPracenje("skladiste", "skladista", false);
                    
                    DohvatiTablu("skladiste", "skladista", mintajm);
                    
                    skladista_u_mem = true;                    
                }
                else
                    return false;
            }
            finally
            {
                if (lck)
                    System.Threading.Monitor.Exit(sync);
            }
            PopraviSkladista();
            alarm.AlarmSkladista();
            return true;
        }

        internal static void PopraviSkladista()
        {
            string[] sAC = BazenObjekata.PopraviTablicu("skladista", "naziv_skl");
            Autocomplete.DodajKolekcijuPolja("skladista;naziv_skl", sAC);
        }

        public static string Skladiste(string koji)
        {
            return PoljeTablice(koji, "skladiste", "skladista", "naziv_skl");
        }

        /// <summary>
        /// Loads warehouses on demand before mapping a name to id_skladiste.
        /// </summary>
        public static string IdSkladista(string naziv)
        {
            if (!skladista_u_mem)
                DohvatiSkladistaUMemoriju();

            return IdPoljeTablice("skladista", "naziv_skl", naziv, "id_skladiste");
        }

        /// <summary>
        /// Saves an invoice built from the form rnas, then either closes the work order idrn or
        /// only links the invoice to it, in one transaction. Returns -2 when writing is disabled, 0
        /// when a database step reports a state below 1 (rolled back), -1 on an exception (rolled
        /// back, id cleared) and 1 on success. On success id and posl hold the invoice id and
        /// branch.
        /// </summary>
        internal static int ZatvoriRadniNalog(string idrn, ref string id, ref string posl, frmZatvoriRadniNalog rnas)
        {
            if (!useWrite)
                return -2;

            status.SpojiNaBazu();

            // A new connection built from the update connection string is used instead of the
            // shared commands, so sync is not taken; the using block disposes it on every path.
            using (Npgsql.NpgsqlConnection c = new Npgsql.NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                Npgsql.NpgsqlTransaction trans = null;

                try
                {
                    Npgsql.NpgsqlCommand com = c.CreateCommand();
                    com.CommandType = CommandType.Text;
                    com.Parameters.Clear();
                    com.CommandText = "SELECT * FROM " + "racuni.spremi_jednostavan_izlazni_racun(@idracun,@poslovnica,@tip,@aut_brr,@naziv,@kupac,@rabat,@porez,@iznos,@cijena_slanja,@datum,@prema_narudzbi,@broj_nar,@datum_nar,@koristi_otp,@aut_br_otp,@broj_otp,@datum_otp,@broj_stavki,@ajdiji,@tipovi,@oznake,@nazivi,@kolicine,@jedinice_mjere,@cijene,@iznosi,@stope,@zadnji,@forsaj)";
                    // InputOutput: an empty id sends NULL and the saved invoice's id is read back
                    // after execution. The branch parameter on the next lines works the same way.
                    com.Parameters.Add("idracun", NpgsqlDbType.Bigint).Direction = ParameterDirection.InputOutput;
                    if (string.IsNullOrEmpty(id))
                        com.Parameters["idracun"].Value = DBNull.Value;
                    else
                        com.Parameters["idracun"].Value = long.Parse(id);
                    com.Parameters.Add("poslovnica", NpgsqlDbType.Integer).Direction = ParameterDirection.InputOutput;
                    if (string.IsNullOrEmpty(posl))
                        com.Parameters["poslovnica"].Value = DBNull.Value;
                    else
                        com.Parameters["poslovnica"].Value = int.Parse(posl);
                    // The type is 1 by default and 2 when rbPredracun is checked.
                    short tip = 1;
                    if (rnas.rbPredracun.Checked)
                        tip = 2;
                    com.Parameters.Add("tip", NpgsqlDbType.Smallint).Value = tip;
                    com.Parameters.Add("aut_brr", NpgsqlDbType.Boolean).Value = rnas.cbRacun.Checked;
                    com.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = rnas.tbRacun.Text;
                    com.Parameters.Add("kupac", NpgsqlDbType.Integer).Value = rnas.id_kupac.Length > 0 ? (object)int.Parse(rnas.id_kupac) : DBNull.Value;
                    com.Parameters.Add("rabat", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rnas.tbRabat.Text);
                    com.Parameters.Add("porez", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rnas.tbPorez.Text);
                    com.Parameters.Add("iznos", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rnas.tbSveUkIznos.Text);
                    com.Parameters.Add("cijena_slanja", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rnas.tbSlanjeIznos.Text);
                    com.Parameters.Add("datum", NpgsqlDbType.Date).Value = rnas.dtpDatum.Value;
                    com.Parameters.Add("prema_narudzbi", NpgsqlDbType.Boolean).Value = rnas.cbNarudzba.Checked;
                    com.Parameters.Add("broj_nar", NpgsqlDbType.Varchar).Value = rnas.tbNarudzba.Text;
                    com.Parameters.Add("datum_nar", NpgsqlDbType.Date).Value = rnas.dtpNarudzba.Value;
                    com.Parameters.Add("koristi_otp", NpgsqlDbType.Boolean).Value = rnas.cbKoristiOtp.Checked;
                    com.Parameters.Add("aut_br_otp", NpgsqlDbType.Boolean).Value = rnas.cbAutOtp.Checked;
                    com.Parameters.Add("broj_otp", NpgsqlDbType.Varchar).Value = rnas.tbOtpremnica.Text;
                    com.Parameters.Add("datum_otp", NpgsqlDbType.Date).Value = rnas.dtpDatumOtp.Value;
                    // The item arrays below are built in parallel from dgvStavke, so index i in
                    // every array describes grid row i. broj_stavki carries the row count.
                    com.Parameters.Add("broj_stavki", NpgsqlDbType.Integer).Value = rnas.dgvStavke.Rows.Count;
                    int?[] ajdiji = new int?[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < ajdiji.Length; i++)
                        ajdiji[i] = rnas.dgvStavke.Rows[i].Cells["id_stavke"].Value == DBNull.Value ? (int?)null : (int?)rnas.dgvStavke.Rows[i].Cells["id_stavke"].Value;
                    com.Parameters.Add("ajdiji", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = ajdiji;
                    int[] tipovi = new int[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < tipovi.Length; i++)
                        tipovi[i] = (int)rnas.dgvStavke.Rows[i].Cells["tip_stavke"].Value;
                    com.Parameters.Add("tipovi", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = tipovi;
                    string[] oznake = new string[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < oznake.Length; i++)
                        oznake[i] = rnas.dgvStavke.Rows[i].Cells["sifra_stavke"].Value as string;
                    com.Parameters.Add("oznake", NpgsqlDbType.Array | NpgsqlDbType.Text).Value = oznake;
                    string[] nazivi = new string[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < nazivi.Length; i++)
                        nazivi[i] = rnas.dgvStavke.Rows[i].Cells["naziv_stavke"].Value as string;
                    com.Parameters.Add("nazivi", NpgsqlDbType.Array | NpgsqlDbType.Text).Value = nazivi;
                    decimal[] kolicine = new decimal[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < kolicine.Length; i++)
                        kolicine[i] = (decimal)rnas.dgvStavke.Rows[i].Cells["stvarna_kolicina"].Value;
                    com.Parameters.Add("kolicine", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = kolicine;
                    string[] jedinice_mjere = new string[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < jedinice_mjere.Length; i++)
                        jedinice_mjere[i] = OznakaJediniceMjere(rnas.dgvStavke.Rows[i].Cells["id_jm"].Value.ToString());
                    com.Parameters.Add("jedinice_mjere", NpgsqlDbType.Array | NpgsqlDbType.Text).Value = jedinice_mjere;
                    decimal[] cijene = new decimal[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < cijene.Length; i++)
                        cijene[i] = (decimal)rnas.dgvStavke.Rows[i].Cells["jedinicna_cijena"].Value;
                    com.Parameters.Add("cijene", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = cijene;
                    decimal[] iznosi = new decimal[rnas.dgvStavke.Rows.Count];
                    for (int i = 0; i < iznosi.Length; i++)
                        iznosi[i] = (decimal)rnas.dgvStavke.Rows[i].Cells["iznos_stavke"].Value;
                    com.Parameters.Add("iznosi", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = iznosi;
                    decimal?[] stope = new decimal?[rnas.dgvStavke.Rows.Count];
                    // An empty tax-rate cell becomes a null element; any other text is parsed with
                    // ParseDecimal.
                    for (int i = 0; i < stope.Length; i++)
                        stope[i] = string.IsNullOrEmpty(rnas.dgvStavke.Rows[i].Cells["porezna_stopa"].Value.ToString()) ? (decimal?)null : BazenObjekata.ParseDecimal(rnas.dgvStavke.Rows[i].Cells["porezna_stopa"].Value.ToString());
                    com.Parameters.Add("stope", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = stope;
                    com.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = DBNull.Value;
                    com.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = false;
                    // The updt output is read after execution; a value below 1 means the save was
                    // refused.
                    com.Parameters.Add("updt", NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
                    
                    // The connection opens only after every parameter is built, so a bad cell
                    // value throws before any transaction starts.
                    c.Open();
                    trans = c.BeginTransaction();
                    com.Transaction = trans;
                    com.ExecuteNonQuery();
                    int updt = (int)com.Parameters["updt"].Value;
                    if (updt < 1)
                    {
                        BazenObjekata.RollbackTransaction(c, trans);
                        status.NeuspjesnoSpajanje();
                        return 0;
                    }

                    // The invoice id and branch chosen by the database feed the work-order step
                    // and are returned to the caller.
                    id = com.Parameters["idracun"].Value.ToString();
                    posl = com.Parameters["poslovnica"].Value.ToString();

                    // The same command and transaction are reused with a fresh parameter set for
                    // the second function.
                    com.Parameters.Clear();

                    // zatvori_radni_nalog selects between the closing function and the
                    // invoice-only function. Both take the same four arguments, with the form's
                    // zadnja_izmjena as zadnji.
                    if (rnas.zatvori_radni_nalog)
                        com.CommandText = "SELECT * FROM " + "proizvodnja.zatvori_jednostavni_radni_nalog(@idrn,@idracun,@poslovnica,@zadnji)";
                    else
                        com.CommandText = "SELECT * FROM " + "proizvodnja.stvori_racun_jednostavni_radni_nalog(@idrn,@idracun,@poslovnica,@zadnji)";

                    com.Parameters.Add("idrn", NpgsqlDbType.Text).Value = idrn;
                    com.Parameters.Add("idracun", NpgsqlDbType.Text).Value = id;
                    com.Parameters.Add("poslovnica", NpgsqlDbType.Bigint).Value = long.Parse(posl);
                    com.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = rnas.zadnja_izmjena;
                    com.Parameters.Add("stanje", NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;

                    com.ExecuteNonQuery();
                    updt = (int)com.Parameters["stanje"].Value;
                    if (updt < 1)
                    {
                        BazenObjekata.RollbackTransaction(c, trans);
                        status.NeuspjesnoSpajanje();
                        return 0;
                    }

                    // Committing only after both steps succeed means the invoice is never kept
                    // without its work-order step.
                    trans.Commit();
                    c.Close();

                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    BazenObjekata.RollbackTransaction(c, trans);
                    id = string.Empty;
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                    return -1;
                }
            }
            
            // Alarms are raised only on success, after the using block. The work-order alarm with
            // "F" fires only when the order was closed.
            alarm.AlarmRacuni();
            if (rnas.zatvori_radni_nalog)
                alarm.AlarmRadniNalog(idrn, "F");
            return 1;
        }

        /// <summary>
        /// Fills podaci with the work order's invoice data and stavke with its items, reading
        /// through the shared command under sync. Returns false for a non-integer idrn or a logged
        /// exception, without reporting to status.
        /// </summary>
        internal static bool DohvatiDetaljeRadnogNalogaZaRacun(string idrn, DataTable podaci, DataTable stavke)
        {
            long idrnBroj;
            // As in the product lookup, only a re-formatted integer is concatenated into the
            // function calls.
            if (!long.TryParse(idrn, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out idrnBroj))
                return false;
            string idrnSql = idrnBroj.ToString(System.Globalization.CultureInfo.InvariantCulture);

            Npgsql.NpgsqlCommand c = pgComRead;

            if (!useRead)
                c = pgComUpdt;

            try
            {
                System.Threading.Monitor.Enter(sync);
            
                c.CommandType = CommandType.Text;
                c.Parameters.Clear();

                c.CommandText = "SELECT * FROM " + "proizvodnja.dohvati_podatke_jednostavnog_radnog_naloga_za_racun(" + idrnSql + ")";

                Npgsql.NpgsqlDataAdapter da = new Npgsql.NpgsqlDataAdapter(c);
                da.Fill(podaci);

                c.CommandText = "SELECT * FROM " + "proizvodnja.dohvati_stavke_radnog_naloga_za_racun(" + idrnSql + ")";
                da = new Npgsql.NpgsqlDataAdapter(c);
                da.Fill(stavke);

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions(ex);
                return false;
            }
            finally
            {
                System.Threading.Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Read-only accessors over static state set elsewhere in the class.
        /// </summary>
        public static bool UseRead { get { return useRead; } }
        public static bool UseWrite { get { return useWrite; } }
        public static bool SuperUser { get { return superUser; } }
        public static string idKorisnik { get { return id_korisnik; } }
        public static IStatusDisplay status { get { return _status; } }
        public static bool SUV { get { return singleUserVersion; } }
        public static System.Globalization.CultureInfo userUICulture { get { return _userUICulture; } }
        /// <summary>
        /// Design time is inferred from alarm never having been created.
        /// </summary>
        public static bool IsDesignTime { get { return alarm == null; } }
    }
}
