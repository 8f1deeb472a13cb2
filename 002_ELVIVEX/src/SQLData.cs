/*
 * Holds the startup and login side of the static SQL class for a PostgreSQL database accessed
 * through Npgsql. InitSQL must run first: it creates the shared update connection and command, the
 * collections, the DataSet and the Alarm object, then registers the in-memory tables whose change
 * handlers are bound to that Alarm. TryLogin checks the credentials through a server function and
 * sets useWrite, which later calls such as SetEnd depend on. DohvatiOsnovnePodatkeDjelatnika then
 * loads the user's identity, access rights and program settings into postavkePrograma. Some
 * settings are then forced by the SUV and SQLiteCache.dontUseCache switches. Database work on the
 * shared connection in SetEnd and DohvatiOsnovnePodatkeDjelatnika is serialized with lock(sync).
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using Npgsql;
using OfficeSupport;

namespace ELVIVEX
{
    public static partial class SQL
    {
        /// <summary>
        /// Sets up all shared static state for a named database and must run before any other call
        /// here. It replaces the update connection, the command, the server list, the access-rights
        /// collection, the DataSet and the alarm with fresh objects, so anything loaded earlier is
        /// discarded.
        /// </summary>
        internal static void InitSQL(string _direktorij, string _server, string _database)
        {
            // The command is created from this connection, so pgComUpdt always runs against
            // pgConnUpdt; the connection string itself is filled in later by TryLogin.
            pgConnUpdt = new NpgsqlConnection();
            pgComUpdt = pgConnUpdt.CreateCommand();
            readServeri = new List<ReadServers>();
            pravaPristupa = new Collection<string>();
            podaciDS = new DataSet();
            alarm = new Alarm();

            direktorij = _direktorij;
            server = _server;
            database = _database;
            // The hash string is derived from the database name and is recomputed in PromijeniBazu
            // whenever the name changes, so the two stay in step.
            databaseHash = database.GetHashCode().ToString();

            // Must come after alarm is assigned above, because every registration binds instance
            // methods of alarm as its add/remove handlers.
            InitKnownTables();
        }

        /// <summary>
        /// Same setup as the other overload, except the database name is fixed to "ELVIVEX_test"
        /// and trialVersion is set to true; the other overload never touches trialVersion.
        /// </summary>
        internal static void InitSQL(string _direktorij, string _server)
        {
            pgConnUpdt = new NpgsqlConnection();
            pgComUpdt = pgConnUpdt.CreateCommand();
            readServeri = new List<ReadServers>();
            pravaPristupa = new Collection<string>();
            podaciDS = new DataSet();
            alarm = new Alarm();

            direktorij = _direktorij;
            server = _server;
            database = "ELVIVEX_test";
            databaseHash = database.GetHashCode().ToString();
            trialVersion = true;

            InitKnownTables();
        }

        /// <summary>
        /// Registers each known table name with MemoryTableObjects together with a loader delegate
        /// and, for most tables, a pair of Alarm handlers plus a true flag. The loader ignores its
        /// object argument and just calls the matching Dohvati method. Adding a table means adding
        /// its Dohvati method and, if change tracking is wanted, the matching AddEvent/RemoveEvent
        /// methods on Alarm.
        /// </summary>
        static void InitKnownTables()
        {
            // Pattern for every entry: table name, loader, handler passed as the add handler,
            // handler passed as the remove handler, then true.
            MemoryTableObjects.AddNewTable("predlosci_izvjestaja", delegate(object o) { DohvatiPredloskeIzvjestaja(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventPredlosciIzvjestaja),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventPredlosciIzvjestaja), true);
            MemoryTableObjects.AddNewTable("skladista", delegate(object o) { DohvatiSkladista(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventSkladista),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventSkladista), true);
            MemoryTableObjects.AddNewTable("djelatnici", delegate(object o) { DohvatiDjelatnike(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventDjelatnici),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventDjelatnici), true);
            MemoryTableObjects.AddNewTable("grupe_adresara", delegate(object o) { DohvatiGrupeAdresara(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeAdresara),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeAdresara), true);
            MemoryTableObjects.AddNewTable("grupe_izvjestaja", delegate(object o) { DohvatiGrupeIzvjestaja(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeIzvjestaja),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeIzvjestaja), true);
            MemoryTableObjects.AddNewTable("grupe_predlozaka_izvjestaja", delegate(object o) { DohvatiGrupePredlozakaIzvjestaja(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupePredlozakaIzvjestaja),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupePredlozakaIzvjestaja), true);
            MemoryTableObjects.AddNewTable("grupe_pravila_ispisa", delegate(object o) { DohvatiGrupePravilaIspisa(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupePravilaIspisa),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupePravilaIspisa), true);
            MemoryTableObjects.AddNewTable("grupe_razloga_razlike_materijala", delegate(object o) { DohvatiGrupeRazlogaRazlikeMaterijala(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeRazlogaRazlikeMaterijala),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeRazlogaRazlikeMaterijala), true);
            MemoryTableObjects.AddNewTable("grupe_materijala", delegate(object o) { DohvatiGrupeMaterijala(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeMaterijala),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeMaterijala), true);
            MemoryTableObjects.AddNewTable("grupe_proizvoda", delegate(object o) { DohvatiGrupeProizvoda(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeProizvoda),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeProizvoda), true);
            MemoryTableObjects.AddNewTable("grupe_skladista", delegate(object o) { DohvatiGrupeSkladista(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeSkladista),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeSkladista), true);
            MemoryTableObjects.AddNewTable("grupe_satnica", delegate(object o) { DohvatiGrupeSatnica(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeSatnica),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeSatnica), true);
            MemoryTableObjects.AddNewTable("grupe_spremljenih_radnih_naloga", delegate(object o) { DohvatiGrupeSpremljenihRadnihNaloga(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeSpremljenihRadnihNaloga),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeSpremljenihRadnihNaloga), true);
            MemoryTableObjects.AddNewTable("grupe_spremljenih_postupaka_proizvodnje", delegate(object o) { DohvatiGrupeSpremljenihPostupakaProizvodnje(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeSpremljenihPostupakaProizvodnje),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeSpremljenihPostupakaProizvodnje), true);
            MemoryTableObjects.AddNewTable("grupe_obrada", delegate(object o) { DohvatiGrupeObrada(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventGrupeObrada),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventGrupeObrada), true);
            MemoryTableObjects.AddNewTable("izvjestaji", delegate(object o) { DohvatiIzvjestaje(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventIzvjestaji),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventIzvjestaji), true);
            MemoryTableObjects.AddNewTable("pravila_ispisa", delegate(object o) { DohvatiPravilaIspisa(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventPravilaIspisa),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventPravilaIspisa), true);
            MemoryTableObjects.AddNewTable("jedinice_mjere", delegate(object o) { DohvatiJediniceMjere(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventJediniceMjere),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventJediniceMjere), true);
            MemoryTableObjects.AddNewTable("lokacije", delegate(object o) { DohvatiLokacije(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventLokacije),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventLokacije), true);
            MemoryTableObjects.AddNewTable("porezne_stope", delegate(object o) { DohvatiPorezneStope(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventPorezneStope),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventPorezneStope), true);
            MemoryTableObjects.AddNewTable("predlosci", delegate(object o) { DohvatiPredloske(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventPredlosci),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventPredlosci), true);
            // Registered with only a name and a loader, with no Alarm handlers and no flag;
            // stanje_skladista below is the other entry in this form.
            MemoryTableObjects.AddNewTable("sistemske_datoteke", delegate(object o) { DohvatiSistemskeDatoteke(); });
            MemoryTableObjects.AddNewTable("smjene", delegate(object o) { DohvatiSmjene(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventSmjene),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventSmjene), true);
            // Like sistemske_datoteke, this table gets no Alarm add/remove handlers.
            MemoryTableObjects.AddNewTable("stanje_skladista", delegate(object o) { DohvatiStanjeSkladista(); });
            MemoryTableObjects.AddNewTable("svojstva", delegate(object o) { DohvatiSvojstva(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventSvojstva),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventSvojstva), true);
            MemoryTableObjects.AddNewTable("valute", delegate(object o) { DohvatiValute(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventValute),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventValute), true);
            // The table name is singular (tip_datoteke) while the loader and handlers use the
            // plural TipoviDatoteka; searches by one form will not find the other.
            MemoryTableObjects.AddNewTable("tip_datoteke", delegate(object o) { DohvatiTipoveDatoteka(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventTipoviDatoteka),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventTipoviDatoteka), true);
            MemoryTableObjects.AddNewTable("adresar", delegate(object o) { DohvatiAdresar(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventAdresar),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventAdresar), true);
            MemoryTableObjects.AddNewTable("nacin_dostave", delegate(object o) { DohvatiNacineDostave(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventNacinDostave),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventNacinDostave), true);
            MemoryTableObjects.AddNewTable("nacin_isporuke", delegate(object o) { DohvatiNacineIsporuke(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventNacinIsporuke),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventNacinIsporuke), true);
            MemoryTableObjects.AddNewTable("nacin_placanja", delegate(object o) { DohvatiNacinePlacanja(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventNacinPlacanja),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventNacinPlacanja), true);
            MemoryTableObjects.AddNewTable("materijali", delegate(object o) { DohvatiMaterijale(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventMaterijali),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventMaterijali), true);
            MemoryTableObjects.AddNewTable("obrade", delegate(object o) { DohvatiObrade(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventObrade),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventObrade), true);
            MemoryTableObjects.AddNewTable("odjeli", delegate(object o) { DohvatiOdjele(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventOdjeli), 
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventOdjeli), true);
            MemoryTableObjects.AddNewTable("proizvodi", delegate(object o) { DohvatiProizvode(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventProizvodi),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventProizvodi), true);
            MemoryTableObjects.AddNewTable("radna_mjesta", delegate(object o) { DohvatiRadnaMjesta(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventRadnaMjesta),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventRadnaMjesta), true);
            MemoryTableObjects.AddNewTable("radnici", delegate(object o) { DohvatiRadnike(); },
                new Alarm.HandleTableChangeEventHandler(alarm.AddEventRadnici),
                new Alarm.HandleTableChangeEventHandler(alarm.RemoveEventRadnici), true);
        }

        /// <summary>
        /// Builds the UI culture from a culture name such as "hr-HR"; an unknown name makes the
        /// CultureInfo constructor throw, and nothing here catches it.
        /// </summary>
        internal static void PostaviKulturu(string kultura)
        {
            _userUICulture = new System.Globalization.CultureInfo(kultura);
        }

        /// <summary>
        /// Switches only the stored name and its hash; the connection string is built from database
        /// in TryLogin, so a new login is needed before the connection uses the new database.
        /// </summary>
        internal static void PromijeniBazu(string _baza)
        {
            database = _baza;
            databaseHash = database.GetHashCode().ToString();
        }

        /// <summary>
        /// Stores the status display used by SetEnd to report connect, success and failure.
        /// </summary>
        internal static void SetStatus(IStatusDisplay stat)
        {
            _status = stat;
        }

        /// <summary>
        /// Returns a new view over the cached DataSet table, or null when no table of that name has
        /// been loaded, so callers must check for null.
        /// </summary>
        public static DataView NewDataView(string tabla)
        {
            if (podaciDS.Tables.Contains(tabla))
                return new DataView(podaciDS.Tables[tabla]);
            return null;
        }

        /// <summary>
        /// Checks the credentials by opening the update connection and calling the try_login server
        /// function with the login name. The method returns true only when that function returns a
        /// row whose first column is true. The ref arguments are overwritten only on success and
        /// keep the caller's values otherwise.
        /// </summary>
        internal static bool TryLogin(string login, string pass, ref DateTime vrijeme_servera, ref string preferirani_jezik)
        {
            // With SUV set, the entered credentials are replaced by fixed ones before the
            // connection string is built.
            if (SUV) { login = "postgres"; pass = "<postgres-password>"; }  // privremeno dok se ne oceka kupnja licence

            bool ret = false;

            // Both flags are cleared before the attempt, so a failed login leaves useWrite false
            // and SetEnd then does nothing.
            useRead = useWrite = false;
            // The connection string carries the login and password; OdaberiConnectionString later
            // copies it into other connections.
            pgConnUpdt.ConnectionString = "server=" + server + ";database=" + database + ";username=" + login + ";password=" + pass + ";persist security info=true";

            pgComUpdt.CommandType = CommandType.Text;
            pgComUpdt.CommandText = "SELECT * FROM " + "try_login(@a)";
            pgComUpdt.Parameters.Clear();
            // The login is sent as a Varchar parameter; the password is not passed to the function
            // and is checked only by the server when the connection opens.
            pgComUpdt.Parameters.Add("a", NpgsqlTypes.NpgsqlDbType.Varchar).Value = login;

            try
            {
                pgConnUpdt.Open();

                NpgsqlDataReader r = pgComUpdt.ExecuteReader();

                // A missing row or a false first column both count as a failed login; on success
                // column 1 is read as the server time and column 2 as the preferred language.
                if (r.Read() && (bool)r[0])
                {
                    ret = true;
                    // useRead stays false here, so the other methods in this file fall back to the
                    // update connection.
                    useWrite = true;
                    vrijeme_servera = (DateTime)r[1];
                    preferirani_jezik = r[2].ToString();
                }

                r.Close();

                pgConnUpdt.Close();
            }
            catch (Exception ex)
            {
                // Closes the connection only if Open succeeded, so a failed Open or query does not
                // leave it open; the error is logged and false is returned.
                if (pgConnUpdt.State == ConnectionState.Open) pgConnUpdt.Close();
                LogExceptions(ex);
            }

            return ret;
        }

        /// <summary>
        /// Calls save_end_prompt on the server and, on success, sets askEnd to true locally. It is
        /// a no-op unless TryLogin succeeded in setting useWrite. The status display is told a
        /// connection is starting and then whether it succeeded.
        /// </summary>
        internal static void SetEnd()
        {
            if (!useWrite) return;
            status.SpojiNaBazu();
            // Serializes use of the shared pgConnUpdt/pgComUpdt with other locked callers, since
            // they share one command's text and parameters.
            lock (sync)
            {
                try
                {
                    pgComUpdt.CommandType = CommandType.Text;
                    // Clears parameters left over from earlier commands, because save_end_prompt
                    // takes none.
                    pgComUpdt.Parameters.Clear();
                    pgComUpdt.CommandText = "SELECT * FROM " + "save_end_prompt()";

                    pgConnUpdt.Open();

                    pgComUpdt.ExecuteNonQuery();

                    pgConnUpdt.Close();
                    // Set only after the server call completed; on failure the local flag is left
                    // as it was.
                    postavkePrograma.askEnd = true;
                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    if (pgConnUpdt.State == ConnectionState.Open) pgConnUpdt.Close();
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                }
            }
        }

        /// <summary>
        /// Copies a connection string into the caller's connection and reports whether one was set.
        /// Preference: the read connection when read is true and it exists, otherwise the update
        /// connection, otherwise the read connection. Example: read=false with pgConnUpdt set gives
        /// the update string; read=true with pgConnRead null also falls to the update string.
        /// </summary>
        public static bool OdaberiConnectionString(bool read, NpgsqlConnection conn)
        {
            if (read && pgConnRead != null) conn.ConnectionString = pgConnRead.ConnectionString;
            else if (pgConnUpdt != null) conn.ConnectionString = pgConnUpdt.ConnectionString;
            else if (pgConnRead != null) conn.ConnectionString = pgConnRead.ConnectionString;
            else LogExceptions(new Exception("No connection"));

            // When no source connection exists, conn keeps whatever connection string it already
            // had, so the result depends on that prior value.
            return conn.ConnectionString.Length > 0;
        }

        /// <summary>
        /// Only the registration flag is stored; the out value t1 is discarded.
        /// </summary>
        internal static void DohvatiPostavke()
        {
            string t1;

            RegistriranProgram = Registracija.RegistriranProgram(out t1);
        }

        /// <summary>
        /// Loads the logged-in user's id and name, fills postavkePrograma with defaults, reads the
        /// user's access rights, and applies stored per-user setting overrides. The method returns
        /// false if anything throws inside the lock. Settings already written before the failure
        /// stay written.
        /// </summary>
        internal static bool DohvatiOsnovnePodatkeDjelatnika()
        {
            NpgsqlConnection conne = pgConnRead;
            NpgsqlCommand comme = pgComRead;
            // Uses the read connection only when useRead is set; after TryLogin it is false, so in
            // that case the update connection and command are used.
            if (!useRead) { conne = pgConnUpdt; comme = pgComUpdt; }

            lock (sync)
            {
                try
                {
                    comme.CommandType = CommandType.Text;
                    comme.Parameters.Clear();
                    // First query: dohvati_info_user() with no parameters, which is why the
                    // parameter list is cleared just before.
                    comme.CommandText = "SELECT * FROM " + "dohvati_info_user()";

                    conne.Open();

                    NpgsqlDataReader dr = comme.ExecuteReader();

                    if (dr.Read())
                    {
                        id_korisnik = dr["id_djelatnik"].ToString();
                        nazivKorisnika = dr["naziv_djl"].ToString();

                        // Defaults are assigned only when the user row exists; the later rows from
                        // dohvati_extended_info_user can override any of them.
                        postavkePrograma.askEnd = true;
                        postavkePrograma.MaxWnd = false;
                        postavkePrograma.showToolBar = true;
                        postavkePrograma.programsToolBar = ToolBarLocation.Top;
                        postavkePrograma.defJez = dr["preferirani_jezik"].ToString();
                        postavkePrograma.potNew = true;
                        postavkePrograma.potUpdt = true;
                        // refData is a plain count (600), stored the same way that
                        // refresh_data_timeout overrides it below.
                        postavkePrograma.refData = 600;
                        postavkePrograma.refOnLoad = true;
                        postavkePrograma.refOnChange = false;
                        postavkePrograma.cacheAll = true;
                        postavkePrograma.cacheCommon = true;
                        postavkePrograma.cacheForms = false;
                        postavkePrograma.dropDownItemsLimit = 200;
                        postavkePrograma.filterType = FilterType.ComboBox;    // eksplicitno
                        postavkePrograma.lokalniFilter = true;
                        postavkePrograma.registrirajTable = true;
                        postavkePrograma.refFilter = false;
                        postavkePrograma.parentWindow = true;
                        postavkePrograma.useFocus = true;
                        postavkePrograma.focusBojaText = Color.Yellow;
                        postavkePrograma.focusedAC = Color.Yellow;
                        postavkePrograma.focusBojaCbRb = SystemColors.HotTrack;
                        postavkePrograma.cijeneProizvoda = DataLocation.Database;
                        postavkePrograma.cijeneDobavljaca = DataLocation.Database;
                        postavkePrograma.notificationType = NotificationType.None;
                        postavkePrograma.invoicePrintoutCount = 1;
                        postavkePrograma.useOpenOffice = UseOfficeApplication.UseIfExists;
                        postavkePrograma.useMicrosoftOffice = UseOfficeApplication.UseIfExists;
                        postavkePrograma.preferredOffice = "OpenOffice";
                        postavkePrograma.useMaterialName = false;
                        postavkePrograma.focusMaterialName = false;
                        postavkePrograma.useTabNavigation = true;
                        postavkePrograma.printDocumentByDefault = true;
                        postavkePrograma.skipPriceFields = true;
                        postavkePrograma.allowSettingCost = false;
                        postavkePrograma.tableConnections = DataLocation.Database;
                        postavkePrograma.autocompleteInfo = false;
                        postavkePrograma.useGroupBoxStyle = true;
                        postavkePrograma.groupBoxDrawMode = GroupBoxDrawMode.VerticalDoubleGradient;
                        postavkePrograma.defaultGroupBoxColor = SystemColors.Control;
                        postavkePrograma.activeGroupBoxColor = SystemColors.ControlDark;
                    }
                    // The reader must be closed before the next ExecuteReader on the same
                    // connection.
                    dr.Close();

                    comme.CommandText = "SELECT * FROM " + "postavke.dohvati_prava_djelatnika(@iddj)";
                    // If the first query returned no row, id_korisnik keeps its earlier value; one
                    // that does not parse as an integer throws here, which the catch turns into a
                    // false return.
                    comme.Parameters.Add("iddj", NpgsqlTypes.NpgsqlDbType.Integer).Value = int.Parse(id_korisnik);

                    dr = comme.ExecuteReader();

                    while (dr.Read())
                    {
                        // Column 1 of each row is taken as the right's name; rights are added to
                        // the existing collection from InitSQL without clearing it first.
                        pravaPristupa.Add(dr[1].ToString());
                    }
                    dr.Close();

                    // The iddj parameter added above is not cleared, so this third query reuses
                    // the same user id.
                    comme.CommandText = "SELECT * FROM " + "postavke.dohvati_extended_info_user(@iddj)";
                    dr = comme.ExecuteReader();

                    while (dr.Read())
                    {
                        // Each row is a key in column 1 and a value in column 2; for flags only
                        // the exact string "1" means true, so "true" or "yes" give false. Unknown
                        // keys are ignored, and a non-string key becomes null and matches nothing.
                        // Both focus_color and focus_color_tb write focusBojaText, so whichever
                        // row comes later wins. A value that int.Parse cannot read throws and ends
                        // the method with false, with no further rows applied. The TryParse keys
                        // set their field to 0 when the value is not a number.
                        if (dr[1] as string == "ask_exit")
                            postavkePrograma.askEnd = dr[2].ToString() == "1";
                        else if (dr[1] as string == "ask_new")
                            postavkePrograma.potNew = dr[2].ToString() == "1";
                        else if (dr[1] as string == "ask_update")
                            postavkePrograma.potUpdt = dr[2].ToString() == "1";
                        else if (dr[1] as string == "cache_all")
                            postavkePrograma.cacheAll = dr[2].ToString() == "1";
                        else if (dr[1] as string == "cache_common")
                            postavkePrograma.cacheCommon = dr[2].ToString() == "1";
                        else if (dr[1] as string == "check_for_changes")
                            postavkePrograma.registrirajTable = dr[2].ToString() == "1";
                        else if (dr[1] as string == "filter_type")
                            postavkePrograma.filterType = (FilterType)int.Parse(dr[2].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        else if (dr[1] as string == "maxs_wnd")
                            postavkePrograma.MaxWnd = dr[2].ToString() == "1";
                        else if (dr[1] as string == "refresh_change")
                            postavkePrograma.refOnChange = dr[2].ToString() == "1";
                        else if (dr[1] as string == "refresh_data_timeout")
                            int.TryParse(dr[2].ToString(), out postavkePrograma.refData);
                        else if (dr[1] as string == "refresh_load_wnd")
                            postavkePrograma.refOnLoad = dr[2].ToString() == "1";
                        else if (dr[1] as string == "show_toolbar")
                            postavkePrograma.showToolBar = dr[2].ToString() == "1";
                        else if (dr[1] as string == "toolbar_place")
                            postavkePrograma.programsToolBar = (ToolBarLocation)int.Parse(dr[2].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        else if (dr[1] as string == "use_mdi")
                            postavkePrograma.parentWindow = dr[2].ToString() == "1";
                        else if (dr[1] as string == "use_focus")
                            postavkePrograma.useFocus = dr[2].ToString() == "1";
                        else if (dr[1] as string == "focus_color")
                            postavkePrograma.focusBojaText = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "product_prices")
                            postavkePrograma.cijeneProizvoda = (DataLocation)int.Parse(dr[2].ToString());
                        else if (dr[1] as string == "focused_ac")
                            postavkePrograma.focusedAC = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "suppliers_prices")
                            postavkePrograma.cijeneDobavljaca = (DataLocation)int.Parse(dr[2].ToString());
                        else if (dr[1] as string == "notification_type")
                            postavkePrograma.notificationType = (NotificationType)int.Parse(dr[2].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        else if (dr[1] as string == "invoice_printout")
                            int.TryParse(dr[2].ToString(), out postavkePrograma.invoicePrintoutCount);
                        else if (dr[1] as string == "local_filter")
                            postavkePrograma.lokalniFilter = dr[2].ToString() == "1";
                        else if (dr[1] as string == "focus_color_rc")
                            postavkePrograma.focusBojaCbRb = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "focus_color_tb")
                            postavkePrograma.focusBojaText = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "preferred_office")
                        {
                            // Stored as given, with no check that it names a supported office
                            // suite.
                            postavkePrograma.preferredOffice = dr[2].ToString();
                        }
                        else if (dr[1] as string == "use_material_name")
                            postavkePrograma.useMaterialName = dr[2].ToString() == "1";
                        else if (dr[1] as string == "focus_material_name")
                            postavkePrograma.focusMaterialName = dr[2].ToString() == "1";
                        else if (dr[1] as string == "use_tab_navigation")
                            postavkePrograma.useTabNavigation = dr[2].ToString() == "1";
                        else if (dr[1] as string == "print_document_by_default")
                            postavkePrograma.printDocumentByDefault = dr[2].ToString() == "1";
                        else if (dr[1] as string == "skip_price_fields")
                            postavkePrograma.skipPriceFields = dr[2].ToString() == "1";
                        else if (dr[1] as string == "allow_setting_cost")
                            postavkePrograma.allowSettingCost = dr[2].ToString() == "1";
                        else if (dr[1] as string == "table_connections")
                            postavkePrograma.tableConnections = (DataLocation)int.Parse(dr[2].ToString());
                        else if (dr[1] as string == "autocomplete_info")
                            postavkePrograma.autocompleteInfo = dr[2].ToString() == "1";
                        else if (dr[1] as string == "use_group_box_style")
                            postavkePrograma.useGroupBoxStyle = dr[2].ToString() == "1";
                        else if (dr[1] as string == "group_box_active_color")
                            postavkePrograma.activeGroupBoxColor = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "group_box_default_color")
                            postavkePrograma.defaultGroupBoxColor = BazenObjekata.Boja(dr[2].ToString());
                        else if (dr[1] as string == "group_box_style")
                            postavkePrograma.groupBoxDrawMode = (GroupBoxDrawMode)int.Parse(dr[2].ToString());
                        else if (dr[1] as string == "cache_forms")
                            postavkePrograma.cacheForms = dr[2].ToString() == "1";
                        else if (dr[1] as string == "drop_down_items_limit")
                            postavkePrograma.dropDownItemsLimit = int.Parse(dr[2].ToString());
                    }
                    // Closing the reader and connection happens only on the success path; the
                    // catch below closes the connection on failure.
                    dr.Close();

                    conne.Close();

                    // superUser is only ever set to true here, never reset, so a value from an
                    // earlier call persists.
                    if (pravaPristupa.Contains("super_user"))
                        superUser = true;
                }
                catch (Exception ex)
                {
                    // Any failure in the three queries or in parsing a setting lands here; the
                    // connection is closed if still open and the method reports false without
                    // applying the SUV and cache overrides below.
                    if (conne.State == ConnectionState.Open) conne.Close();
                    LogExceptions(ex);

                    return false;
                }
            }

            // Applied after the per-user settings so these values win over whatever the database
            // stored: filtering and caching are turned off and prices and table connections are
            // read from the database.
            if (SUV)
            {
                postavkePrograma.lokalniFilter = false;
                postavkePrograma.cacheAll = false;
                postavkePrograma.cacheCommon = false;
                postavkePrograma.cijeneProizvoda = DataLocation.Database;
                postavkePrograma.cijeneDobavljaca = DataLocation.Database;
                postavkePrograma.tableConnections = DataLocation.Database;
            }

            // Same idea as the SUV block: when the SQLite cache is disabled, caching is turned off
            // and prices and table connections come from the database, whatever the user settings
            // say; lokalniFilter is left as configured.
            if (SQLiteCache.dontUseCache)
            {
                postavkePrograma.cacheAll = false;
                postavkePrograma.cacheCommon = false;
                postavkePrograma.cijeneProizvoda = DataLocation.Database;
                postavkePrograma.cijeneDobavljaca = DataLocation.Database;
                postavkePrograma.tableConnections = DataLocation.Database;
            }

            return true;
        }
    }
}
