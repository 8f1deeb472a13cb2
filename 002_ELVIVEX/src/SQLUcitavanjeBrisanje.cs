/*
 * Keeps an in-memory DataSet (podaciDS) of PostgreSQL tables in step with the server and answers
 * lookups from it. A registry table, zadnjiUpdate, holds each watched table's last known change
 * time and a registration count. DohvatiNovaVremena polls the server for change times and pulls
 * the rows that changed since then. Reads try, in order, podaciDS, then the SQLite cache where the
 * settings enable it, and then a server procedure. The shared commands pgComRead and pgComUpdt are
 * used only while holding the sync monitor; other methods open their own connection. Deletes, file
 * and picture loading, and currency conversion rely on the same tables.
 */
using System;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using NpgsqlTypes;
using SupportClass;
using ServerUpdate;

namespace ELVIVEX
{
	public static partial class SQL
	{
		#region LOAD FILES
		/// <summary>
		/// Returns false only when the change-time query fails. Rows for tables that are not
		/// registered in zadnjiUpdate are skipped. For a registered table whose time changed, the
		/// changed rows are fetched first if its download flag is set, then the stored times are
		/// shifted, and then its alerts are run.
		/// </summary>
		internal static bool DohvatiNovaVremena()
		{
			// The read command is used unless reads are disabled; in that case the update command
			// is used. Both are shared objects, which is why the monitor below is taken before
			// they are touched.
			Npgsql.NpgsqlCommand c = pgComRead;
			if (!useRead)
				c = pgComUpdt;
			Npgsql.NpgsqlDataAdapter adap;
			try
			{
				// Only the query and the fill are locked; the comparison loop below runs after the
				// monitor is released.
				Monitor.Enter(sync);
				c.CommandType = CommandType.Text;
				c.Parameters.Clear();
				c.CommandText = "SELECT * FROM " + "vrijeme.dohvati_promjene_tabla()";
				adap = new Npgsql.NpgsqlDataAdapter(c);
				adap.Fill(noviUpdate);
			}
			catch (Exception e)
			{
				LogExceptions(e);
				return false;
			}
			finally
			{
                Monitor.Exit(sync);
			}

			int i;
			DataRow DR;
			int index;
			for (i = 0; i < noviUpdate.Rows.Count; i++)
			{
				// Rows.Find with a single value needs zadnjiUpdate to have a one-column primary
				// key, which here is the table name.
				DR = zadnjiUpdate.Rows.Find(noviUpdate.Rows[i]["tabla"].ToString());
				if (DR != null)
				{
					// Compared as times: their text holds whole seconds only, so a second change
					// within the same second went unseen.
					if (!DR["vrijeme"].Equals(noviUpdate.Rows[i]["vrijeme"]))
					{
						// The old stored time is passed before it is overwritten, so DohvatiTablu
						// asks for the rows changed since the last known change. Swapping this
						// call with the assignments below would make it ask from the new time and
						// miss those rows.
						if ((bool)DR["download"])
							DohvatiTablu(noviUpdate.Rows[i]["tabla"].ToString(), (DateTime)DR["vrijeme"]);
						index = zadnjiUpdate.Rows.IndexOf(DR);
						zadnjiUpdate.Rows[index]["prethodno_vrijeme"] = zadnjiUpdate.Rows[index]["vrijeme"];
						zadnjiUpdate.Rows[index]["vrijeme"] = noviUpdate.Rows[i]["vrijeme"];
						// Registration starts broj at 0; each detected change resets it to -1.
						zadnjiUpdate.Rows[index]["broj"] = -1;

						// Runs after the new time is stored, so the handlers see the updated
						// registry row.
						ProvjeriAlerte(DR["tabla"].ToString());
					}
				}
			}

			return true;
		}
		/// <summary>
		/// Maps a table name to the routine that repairs dependent data, followed by its alarm. The
		/// payment, delivery, shipping and file-type tables only raise an alarm. Any other name
		/// does nothing.
		/// </summary>
		internal static void ProvjeriAlerte(string id)
		{
			if (id == "adresar")
			{
				PopraviAdresar();
				alarm.AlarmAdresar();
			}
			else if (id == "grupe_adresara")
			{
				// The same repair routine serves both group tables; the second argument names the
				// column holding the group name.
				PopraviGrupe(id, "naziv_gad");
				alarm.AlarmGrupeAdresara();
			}
			else if (id == "lokacije")
			{
				PopraviLokacije();
				alarm.AlarmLokacije();
			}
			else if (id == "obrade")
			{
				PopraviObrade();
				alarm.AlarmObrade();
			}
			else if (id == "grupe_materijala")
			{
				PopraviGrupe(id, "naziv_grm");
				alarm.AlarmGrupeMaterijala();
			}
			else if (id == "materijali")
			{
				PopraviMaterijale();
				alarm.AlarmMaterijali();
			}
			else if (id == "nacin_placanja")
			{
				alarm.AlarmNacinPlacanja();
			}
			else if (id == "nacin_isporuke")
			{
				alarm.AlarmNacinIsporuke();
			}
			else if (id == "nacin_dostave")
			{
				alarm.AlarmNacinDostave();
			}
			else if (id == "radnici")
			{
				PopraviRadnike();
				alarm.AlarmRadnici();
			}
			else if (id == "odjeli")
			{
				PopraviOdjele();
				alarm.AlarmOdjeli();
			}
			else if (id == "radna_mjesta")
			{
				PopraviRadnaMjesta();
				alarm.AlarmRadnaMjesta();
			}
			else if (id == "valute")
			{
				PopraviValute();
				alarm.AlarmValute();
				return;
			}
			else if (id == "jedinice_mjere")
			{
				PopraviJediniceMjere();
				alarm.AlarmJediniceMjere();
				return;
			}
			else if (id == "tip_datoteke")
			{
				alarm.AlarmTipoviDatoteka();
			}
		}

		/// <summary>
		/// Registrira tablicu u listu svih tablica kod kojih se prati svako vrijeme promjene. Svaka registracija broji koliko je puta registrirana. Da bi se pratilo vrijeme promjene mora se koristiti barem jednom.
		/// </summary>
		/// <param name="tabla">Ime tablice</param>
		public static void RegistrirajTabluZaPracenje(string tabla)
		{
			// Uses schema "public", turns on downloading changes and leaves full-table change off.
			RegistrirajTabluZaPracenje("public", tabla, true, false);
		}
		/// <summary>
		/// Registrira tablicu u listu svih tablica kod kojih se prati svako vrijeme promjene. Svaka registracija broji koliko je puta registrirana. Da bi se pratilo vrijeme promjene mora se koristiti barem jednom.
		/// </summary>
		/// <param name="schema">Ime scheme</param>
		/// <param name="tabla">Ime tablice</param>
		/// <param name="prati">Da li se treba cekirati svake sekunde ista izmjeni vrijeme zadnje izmjene tablice</param>
		public static void RegistrirajTabluZaPracenje(string schema, string tabla, bool prati = true)
		{
			RegistrirajTabluZaPracenje(schema, tabla, prati,false);
		}
		/// <summary>
		/// Registrira tablicu u listu svih tablica kod kojih se prati svako vrijeme promjene. Svaka registracija broji koliko je puta registrirana. Da bi se pratilo vrijeme promjene mora se koristiti barem jednom.
		/// </summary>
		/// <param name="schema">Ime scheme</param>
		/// <param name="tabla">Ime tablice</param>
		/// <param name="prati">Da li se treba cekirati svake sekunde ista izmjeni vrijeme zadnje izmjene tablice</param>
		public static void RegistrirajTabluZaPracenje(string schema, string tabla, bool prati, bool fullTableChange)
		{
			// The registry is keyed by table name alone, so one name used in two schemas shares
			// one row and keeps the schema from its first registration.
			DataRow DR = zadnjiUpdate.Rows.Find(tabla);

			if (DR == null)
			{
				DataRow nova = zadnjiUpdate.NewRow();
				nova["tabla"] = tabla;
				nova["schema"] = schema;
				// Both times start at mintajm, so the first poll that reports any other time
				// counts as a change and downloads from mintajm onward.
				nova["prethodno_vrijeme"] = nova["vrijeme"] = mintajm;
				nova["broj"] = 0;
				nova["registrirano"] = 1;
				nova["download"] = prati;
				nova["full_table_change"] = fullTableChange;

				zadnjiUpdate.Rows.Add(nova);
				return;
			}

			// An existing row can hold DBNull in these columns. They are filled with defaults, but
			// flags that are already set keep their values, so a later call with a different prati
			// or fullTableChange does not change them.
			if (DR["broj"] == DBNull.Value)
				DR["broj"] = 0;
			if (DR["registrirano"] == DBNull.Value)
				DR["registrirano"] = 0;
			if (DR["download"] == DBNull.Value)
				DR["download"] = prati;
			if (DR["full_table_change"] == DBNull.Value)
				DR["full_table_change"] = fullTableChange;

			// Each call adds one to the count. For example, two registrations give 2, and only the
			// second MakniRegistracijuTable call then removes the row.
			DR["registrirano"] = (int)DR["registrirano"] + 1;
		}

		/// <summary>
		/// Takes back one registration and does nothing for an unknown name. When the count is 1,
		/// the registry row is removed, and the cached DataTable is dropped as well if
		/// cisti_memoriju is set.
		/// </summary>
		internal static void MakniRegistracijuTable(string tabla)
		{
			DataRow DR = zadnjiUpdate.Rows.Find(tabla);
			if (DR != null)
			{
				int p = (int)DR["registrirano"];
				if (p == 1)
				{
					zadnjiUpdate.Rows.Remove(DR);
					if (cisti_memoriju && podaciDS.Tables.Contains(tabla))
						podaciDS.Tables.Remove(tabla);
				}
				else
					DR["registrirano"] = (int)DR["registrirano"] - 1;
			}
		}

		/// <summary>
		/// DataTableCollection.Add throws when a table with that name already exists, so this runs
		/// once, before the file and picture lookups below use these two tables.
		/// </summary>
		internal static void StvoriPrazneTable()
		{
			podaciDS.Tables.Add("datoteke");
			StrukturaTable.Datoteke(podaciDS.Tables["datoteke"]);
			podaciDS.Tables.Add("slike");
			StrukturaTable.Slike(podaciDS.Tables["slike"]);
		}
		#endregion

		#region DELETE FROM DB
		/// <summary>
		/// Returns false when writes are disabled, when nothing was deleted, or on any exception,
		/// which is logged. It uses its own connection built from the update connection string, so
		/// it does not take the sync monitor. tabla names the table in podaciDS; stvarno_ime is the
		/// name used in the SQL.
		/// </summary>
		internal static bool DeleteRowFromTable(string tabla, string stvarno_ime, string pk, string id)
		{

			if (!useWrite)
				return false;

			using (Npgsql.NpgsqlConnection konekcija = new Npgsql.NpgsqlConnection(pgConnUpdt.ConnectionString))
			{
				try
				{
					Npgsql.NpgsqlCommand komanda = konekcija.CreateCommand();
					komanda.CommandType = CommandType.Text;
					komanda.Parameters.Clear();

					konekcija.Open();

					object idx = id;
					// The key text is converted to the type of the in-memory key column before
					// anything runs. For example, "42" becomes 42 for an Int32 column. A failed
					// conversion or a missing table throws before the DELETE, so the database is
					// left as it was.
					Type tipKljuca = podaciDS.Tables[tabla].Columns[pk].DataType;
					if (tipKljuca != typeof(string))
						idx = Convert.ChangeType(id, tipKljuca, CultureInfo.InvariantCulture);

					komanda.CommandText = "DELETE FROM " + stvarno_ime + " WHERE " + pk + "=@id";
					komanda.Parameters.AddWithValue("@id", idx);
					int rv = komanda.ExecuteNonQuery();
					if (rv > 0)
					{
						komanda.Parameters.Clear();
						komanda.CommandText = "SELECT * FROM vrijeme.vrijeme_servera()";
						// The time comes from the server, so the SQLite cache is reinitialised
						// against the server clock and not the local one.
						DateTime vrijeme = (DateTime)komanda.ExecuteScalar();
						konekcija.Close();

						DataRow obrisani = podaciDS.Tables[tabla].Rows.Find(id);
						if (obrisani != null)
							podaciDS.Tables[tabla].Rows.Remove(obrisani);
						SQLiteCache.ClearCache();
						SQLiteCache.InitCache(vrijeme);

						return true;
					}
					konekcija.Close();
				}
				catch (Exception e)
				{
					LogExceptions(e);
				}
			}
			return false;
		}
		#endregion
		#region LOAD FROM DB

		internal static DataRow LoadDataFromAppropriateSource(object foundId, string bazaId, string bazaShema, string bazaTablica, string bazaInfoTablica, string bazaInfoProcedura)
		{
			try
			{
				// Returns null for a null or empty id, or when no info table is named.
				if (string.IsNullOrEmpty(bazaInfoTablica) || foundId == null || foundId.ToString().Length == 0)
					return null;

				DateTime zadnja = SQL.mintajm;
				bool postojiTablica = podaciDS.Tables.Contains(bazaTablica);
				bool sqlite = false;

				if (string.IsNullOrEmpty(bazaInfoTablica))
				{
					if (postojiTablica)
						return podaciDS.Tables[bazaTablica].Rows.Find(foundId);
					return null;
				}

				try
				{
					if (postojiTablica && postavkePrograma.cacheAll)
					{
						// The change time recorded in SQLite is read only when the table is in
						// memory and caching of everything is on; otherwise zadnja stays mintajm.
						zadnja = SQLiteCache.DohvatiVrijemePromjenePodatka(bazaInfoTablica, foundId.ToString(), bazaId);
					}
				}
				catch (System.Data.SQLite.SQLiteException)
				{
					// A SQLite error is only noted; the flag below then sends the lookup away from
					// the cache.
					sqlite = true;
				}
				catch (Exception ex)
				{
					LogExceptions(ex);
				}

				bool ispravno = false;
				if (postojiTablica)
				{
					DataRow drTablice = podaciDS.Tables[bazaTablica].Rows.Find(foundId);
					if (drTablice != null)
						ispravno = (DateTime)drTablice["vrijemezp"] != zadnja;
				}

				// When this flag is false, the row is read from SQLite. That happens only when the
				// table is in memory, caching of everything is on, SQLite did not fail, and the
				// in-memory row is missing or matches the SQLite time. Otherwise the server
				// procedure is used, or podaciDS when no procedure is given.
				bool uzmiSQLite = !postojiTablica || ispravno || !postavkePrograma.cacheAll || sqlite;

				if (!uzmiSQLite)
				{
					DataRow DR = SQLiteCache.DohvatiRedPodataka(bazaInfoTablica, bazaId, foundId.ToString(), podaciDS.Tables[bazaTablica].Columns[bazaId].DataType);
					return DR;
				}
				else if (!string.IsNullOrEmpty(bazaInfoProcedura))
				{
					DataTable DT = BazenObjekata.NewDataTable();
					Npgsql.NpgsqlParameter[] pgParams = new Npgsql.NpgsqlParameter[1];

					// The parameter is sent as an integer unless the in-memory key column is a
					// string. If the table is not loaded, integer is assumed.
					NpgsqlDbType trazeniTip = NpgsqlDbType.Integer;
					if (postojiTablica && podaciDS.Tables[bazaTablica].Columns[bazaId].DataType == typeof(string))
						trazeniTip = NpgsqlDbType.Varchar;

					pgParams[0] = new Npgsql.NpgsqlParameter("@id", trazeniTip);
					pgParams[0].Value = foundId;

					// The function called is schema.dohvati_<procedure>. Only a result of exactly
					// one row is returned; zero or several rows fall through to null.
					LoadDataFromQuery("SELECT * FROM " + bazaShema + ".dohvati_" + bazaInfoProcedura + "(@id)", DT, pgParams);
					if (DT.Rows.Count == 1)
						return DT.Rows[0];
				}
				else
				{
					return podaciDS.Tables[bazaTablica].Rows.Find(foundId);
				}
			}
			catch (Exception e)
			{
				LogExceptions(e);
			}

			return null;
		}

		public static bool LoadDataFromQuery(string kveri, DataTable table)
		{
			return LoadDataFromQuery(kveri, table, null);
		}

		/// <summary>
		/// Returns false when no connection string can be chosen or the query throws. It returns
		/// true even when no rows came back. The adapter opens and closes the connection itself, so
		/// there is no explicit Open here.
		/// </summary>
		public static bool LoadDataFromQuery(string kveri, DataTable table, Npgsql.NpgsqlParameter[] pgParams)
		{
			using (Npgsql.NpgsqlConnection konekcija = new Npgsql.NpgsqlConnection())
			{
				if (!OdaberiConnectionString(true, konekcija))
					return false;
				try
				{
					Npgsql.NpgsqlCommand sqlCommand = konekcija.CreateCommand();
					sqlCommand.CommandType = CommandType.Text;

					sqlCommand.Parameters.Clear();

					sqlCommand.CommandText = kveri;
					if (pgParams != null)
					{
						// A copy: Npgsql 4.1 adds a parameter to one command only, and the search
						// forms send the same ones with every search.
						for (int i = 0; i < pgParams.Length; i++)
							sqlCommand.Parameters.Add(pgParams[i].Clone());
					}
					Npgsql.NpgsqlDataAdapter adap = new Npgsql.NpgsqlDataAdapter(sqlCommand);
					adap.Fill(table);
					return true;
				}
				catch (Exception e)
				{
					LogExceptions(e);
					return false;
				}
			}
		}

		/// <summary>
		/// Returns the first column of the first row. A missing connection, an exception or an
		/// empty result all give null, so callers cannot tell these cases apart. Unlike
		/// LoadDataFromQuery, the parameters are added without copying.
		/// </summary>
		public static object LoadObjectFromDatabase(string kveri, params Npgsql.NpgsqlParameter[] pgParams)
		{
			object dohvaceni = null;
			using (Npgsql.NpgsqlConnection konekcija = new Npgsql.NpgsqlConnection())
			{
				if (!OdaberiConnectionString(true, konekcija))
					return null;
				
				try
				{
					Npgsql.NpgsqlCommand sqlCommand = konekcija.CreateCommand();
					sqlCommand.CommandType = CommandType.Text;
					sqlCommand.Parameters.Clear();
					sqlCommand.CommandText = kveri;
					if (pgParams != null)
					{
						for (int i = 0; i < pgParams.Length; i++)
							sqlCommand.Parameters.Add(pgParams[i]);
					}

					sqlCommand.Connection.Open();
					dohvaceni = sqlCommand.ExecuteScalar();

					sqlCommand.Connection.Close();
				}
				catch (Exception e)
				{
					LogExceptions(e);
					return null;
				}
			}
			return dohvaceni;
		}

		/// <summary>
		/// Returns -2 when writes are disabled, -1 on an exception and 1 otherwise. The number of
		/// affected rows is not returned, so 1 also covers a statement that changed nothing.
		/// </summary>
		public static int RunQueryOnDatabase(string kveri, Npgsql.NpgsqlParameter[] pgParams)
		{
			if (!useWrite)
				return -2;

			using (Npgsql.NpgsqlConnection konekcija = new Npgsql.NpgsqlConnection(pgConnUpdt.ConnectionString))
			{
				try
				{
					Npgsql.NpgsqlCommand sqlCommand = konekcija.CreateCommand();
					sqlCommand.CommandType = CommandType.Text;
					sqlCommand.Parameters.Clear();
					sqlCommand.CommandText = kveri;
					if (pgParams != null)
					{
						for (int i = 0; i < pgParams.Length; i++)
							sqlCommand.Parameters.Add(pgParams[i]);
					}

					sqlCommand.Connection.Open();
					sqlCommand.ExecuteNonQuery();

					sqlCommand.Connection.Close();

				}
				catch (Exception e)
				{
					LogExceptions(e);
					return -1;
				}
			}
			return 1;
		}

		/// <summary>
		/// Reads one column value for a key, assuming the key is column 0 of the in-memory table.
		/// With caching of everything on, SQLite is tried first. Any failure in that attempt, such
		/// as a missing row or table, is swallowed and the server is asked instead.
		/// </summary>
		public static bool DohvatiPodatakIzTablice(string id, string podatak, string tablica, string shema, string punaTablica, string funkcija, out object vrati)
		{
			vrati = null;
			try
			{
				bool cacheAll = postavkePrograma.cacheAll;
				if (cacheAll)
				{
					try
					{
						DateTime zadnjaPromjena = SQLiteCache.DohvatiVrijemePromjenePodatka(punaTablica, id, podaciDS.Tables[tablica].Columns[0].ColumnName);
						decimal brojKljuca;
						// SQLite is used only when its change time equals the in-memory row's time
						// and the key parses as a number. For example, "12" qualifies, while "AB"
						// always goes to the server.
						if (zadnjaPromjena == (DateTime)podaciDS.Tables[tablica].Rows.Find(id)["vrijemezp"]
							&& decimal.TryParse(id, NumberStyles.Float, CultureInfo.InvariantCulture, out brojKljuca))
						{
							// Invariant formatting keeps a '.' decimal separator whatever the
							// current culture is.
							vrati = SQLiteCache.DohvatiPodatak("SELECT " + podatak + " FROM " + punaTablica + " WHERE " + podaciDS.Tables[tablica].Columns[0].ColumnName + "=" + brojKljuca.ToString(CultureInfo.InvariantCulture));
							return true;
						}
					}
					catch (Exception) { }
				}

				// The status calls bracket the server read: start here, then success or failure
				// below.
				status.DohvatiPodatkeSaBaze();
				Npgsql.NpgsqlCommand cmd = pgComRead;
				if (!useRead)
					cmd = pgComUpdt;
				try
				{
					Monitor.Enter(sync);

					cmd.CommandType = CommandType.Text;
					cmd.Parameters.Clear();
					object idx = id;
					// The key is sent as a string when the table is not in memory or its column 0
					// is text.
					if (podaciDS.Tables.Contains(tablica) && podaciDS.Tables[tablica].Columns[0].DataType != typeof(string))
						idx = Convert.ChangeType(id, podaciDS.Tables[tablica].Columns[0].DataType, CultureInfo.InvariantCulture);
					cmd.CommandText = "SELECT " + podatak + " FROM " + shema + ".dohvati_" + funkcija + "(@id)";
					cmd.Parameters.AddWithValue("@id", idx);
					cmd.Connection.Open();
					vrati = cmd.ExecuteScalar();
					cmd.Connection.Close();

					status.UspjesnoDohvacanje();

					return true;
				}
				catch (Exception e)
				{
					// The shared command's connection is closed on failure so the next caller of
					// pgComRead or pgComUpdt does not find it open.
					if (cmd.Connection.State == ConnectionState.Open)
						cmd.Connection.Close();
					LogExceptions(e);
					status.NeuspjesnoDohvacanje();
					return false;
				}
				finally
				{
					Monitor.Exit(sync);
				}
			}
			catch (Exception e)
			{
				LogExceptions(e);
				return false;
			}
		}

		/// <summary>
		/// Loads or refreshes tabla in podaciDS from schema.dohvati_&lt;tabla&gt;(t) on a separate
		/// connection. It returns true only when the fill returned at least one row. It returns
		/// false when the server's change time equals the stored one and the table is already
		/// loaded, and on any error. Incremental loads merge by the column-0 key.
		/// </summary>
		public static bool StvoriKopijuKonekcijeIOsvjeziTablicu(string schema, string tabla)
		{
			DodajTablicuUKolekciju(tabla);
			Npgsql.NpgsqlConnection konekcija = null;
			bool lockTaken = false;
			try
			{
				// The shared monitor is tried for up to 100 ms, and the method continues even if
				// it was not obtained.
				lockTaken = Monitor.TryEnter(sync, 100);
				if (!lockTaken)
				{
					if (!podaciDS.Tables.Contains(tabla))
					{
						int workerThreads, ioThreads;
						ThreadPool.GetMaxThreads(out workerThreads, out ioThreads);
						int available;
						for (int i = 0; i < 5; i++)
						{
							ThreadPool.GetAvailableThreads(out available, out ioThreads);
							// With no lock and the table not loaded, the method waits up to 5 ×
							// 100 ms. It stops early once at most one pool worker is busy, for
							// example 31 or more free out of 32, or once another thread has loaded
							// the table with a key.
							if (available >= workerThreads - 1)
								break;
							Thread.Sleep(100);
							if (podaciDS.Tables.Contains(tabla) && podaciDS.Tables[tabla].PrimaryKey.Length > 0)
								break;
						}
					}
				}

				// Records whether the table already existed; this decides between an incremental
				// load and a full one.
				bool zatreba_opet = podaciDS.Tables.Contains(tabla);
				konekcija = new Npgsql.NpgsqlConnection();
				if (!OdaberiConnectionString(false, konekcija))
				    return false;
				Npgsql.NpgsqlCommand cmd = konekcija.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Clear();

				DataRow DR = zadnjiUpdate.Rows.Find(tabla);

				cmd.CommandText = "SELECT * FROM " + "vrijeme.dohvati_zadnji_update(:tabla)";
				cmd.Parameters.Add("tabla", NpgsqlDbType.Varchar).Value = tabla;
				// The output parameter receives the function's result; ExecuteNonQuery fills it.
				cmd.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();

				// An empty string means the server returned NULL, and the time then stays mintajm.
				string vrijeme = cmd.Parameters["vrijeme"].Value.ToString();
				cmd.Connection.Close();
				DateTime vr = mintajm;
				if (vrijeme.Length > 0)
					vr = (DateTime)cmd.Parameters["vrijeme"].Value;
				DateTime dt_1 = DR == null ? mintajm : (DateTime)DR["vrijeme"];
				// The schema stored at registration takes precedence over the argument.
				string shm = DR == null ? schema : DR["schema"].ToString();
				if (dt_1 == vr)
				{
					if (zatreba_opet)
						return false;
				}

				// A table that is not in memory is always loaded in full, from mintajm, whatever
				// time is stored for it.
				if (!zatreba_opet)
					dt_1 = mintajm;
				cmd.CommandText = "SELECT * FROM " + shm + ".dohvati_" + tabla + "(:t)";
				cmd.Parameters.Clear();
				cmd.Parameters.Add("t", NpgsqlDbType.TimestampTZ).Value = dt_1;

				Npgsql.NpgsqlDataAdapter adap = new Npgsql.NpgsqlDataAdapter(cmd);
				// Setting the key before Fill lets the adapter update rows it already holds
				// instead of appending duplicates.
				if (podaciDS.Tables.Contains(tabla) && podaciDS.Tables[tabla].PrimaryKey.Length == 0)
				{
					podaciDS.Tables[tabla].PrimaryKey = new[] { podaciDS.Tables[tabla].Columns[0] };
				}

				int broj = 0;
				// Fills into podaciDS are serialised on ucitaneTablice, separately from the sync
				// monitor.
				lock (ucitaneTablice)
				{
					broj = adap.Fill(podaciDS, tabla);
					if (!zatreba_opet)
					{
						try
						{
							// Setting the key after a first load fails if column 0 has duplicate
							// values. The table is then cleared, given its key first and reloaded
							// from mintajm, so each key ends up as a single row.
							podaciDS.Tables[tabla].PrimaryKey = new[] { podaciDS.Tables[tabla].Columns[0] };
						}
						catch
						{
							podaciDS.Tables[tabla].Rows.Clear();
							podaciDS.Tables[tabla].PrimaryKey = new[] { podaciDS.Tables[tabla].Columns[0] };
							cmd.Parameters["t"].Value = mintajm;
							broj = adap.Fill(podaciDS, tabla);
						}
					}
				}

				return broj > 0;
			}
			catch (Exception e)
			{
				if (konekcija != null && konekcija.State == ConnectionState.Open)
					konekcija.Close();
				LogExceptions(e);
				return false;
			}
			finally
			{
				// The monitor is released only if it was taken. The connection is not in a using
				// block, so it is disposed here.
				if (lockTaken)
					Monitor.Exit(sync);
				if (konekcija != null)
					konekcija.Dispose();
			}

		}

		/// <summary>
		/// Runs SELECT * FROM the given call text on a fresh connection and returns the first row.
		/// No rows, no connection string or an error gives null; extra rows are ignored.
		/// </summary>
		internal static DataRow StvoriKopijuKonekcijeIDohvatiRed(string procedura)
		{
			DataTable table = BazenObjekata.NewDataTable();
			using (Npgsql.NpgsqlConnection konekcija = new Npgsql.NpgsqlConnection())
			{
				try
				{
					if (!OdaberiConnectionString(false, konekcija))
						return null;
					Npgsql.NpgsqlCommand sqlCommand = konekcija.CreateCommand();
					sqlCommand.CommandType = CommandType.Text;
					sqlCommand.Parameters.Clear();
					sqlCommand.CommandText = "SELECT * FROM " + procedura;

					Npgsql.NpgsqlDataAdapter adap = new Npgsql.NpgsqlDataAdapter(sqlCommand);
					adap.Fill(table);
				}
				catch (Exception e)
				{
					LogExceptions(e);
				}
			}
			if (table.Rows.Count > 0)
				return table.Rows[0];
			return null;
		}
		#endregion
		#region BASIC GET

		/// <summary>
		/// Gives the language name, or an empty string for an empty or unknown key.
		/// </summary>
		public static string Jezik(string koji)
		{
			if (string.IsNullOrEmpty(koji))
				return string.Empty;

			DataRow Jezik = podaciDS.Tables["jezici"].Rows.Find(koji);
			if (Jezik != null)
				return Jezik["naziv_jez"].ToString();
			return string.Empty;
		}

		internal static string PoljeTablice(string pk, string tabla, string polje)
		{
			return PoljeTablice(pk, "public", tabla, polje);
		}

		/// <summary>
		/// Looks in memory first. If the row is missing, it refreshes the table from the server and
		/// searches again. An empty string means the row was not found.
		/// </summary>
		public static string PoljeTablice(string pk, string schema, string tabla, string polje)
		{
			if (string.IsNullOrEmpty(pk))
				return string.Empty;

			DataRow tmp = null;
			if (podaciDS.Tables.Contains(tabla))
				tmp = podaciDS.Tables[tabla].Rows.Find(pk);
			if (tmp != null)
				return tmp[polje].ToString();
			StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
			tmp = podaciDS.Tables[tabla].Rows.Find(pk);
			if (tmp != null)
				return tmp[polje].ToString();
			return string.Empty;
		}

		private static DataRow DohvatiRowTablice(object pk, string tabla)
		{
			return DohvatiRowTablice(pk, "public", tabla);
		}

		/// <summary>
		/// Works like PoljeTablice but returns the whole row, or null.
		/// </summary>
		private static DataRow DohvatiRowTablice(object pk, string schema, string tabla)
		{
			if (pk == null)
				return null;

			DataRow tmp = null;

			if (podaciDS.Tables.Contains(tabla))
				tmp = podaciDS.Tables[tabla].Rows.Find(pk);

			if (tmp == null)
			{
				StvoriKopijuKonekcijeIOsvjeziTablicu(schema, tabla);
				tmp = podaciDS.Tables[tabla].Rows.Find(pk);
			}
			return tmp;
		}

		/// <summary>
		/// Looks in memory first, then in SQLite when either cache setting is on, and finally asks
		/// the server procedure. A row fetched from the server is handed to DodajNoviRed with the
		/// table, the cache flag and the SQLite table name. A null key or an empty string key gives
		/// null.
		/// </summary>
		private static DataRow DohvatiRowTablice(object pk, string tabla, string sqlite_tabla, string procedura)
		{
			if (pk == null)
				return null;

			if (pk is string && string.IsNullOrEmpty(pk as string))
				return null;

			DataRow tmp = null;
			if (podaciDS.Tables.Contains(tabla))
				tmp = podaciDS.Tables[tabla].Rows.Find(pk);

			if (tmp == null)
			{
				if (postavkePrograma.cacheCommon || postavkePrograma.cacheAll)
				{
					try
					{
						tmp = SQLiteCache.DohvatiRedPodataka(sqlite_tabla, podaciDS.Tables[tabla].Columns[0].ColumnName, pk.ToString(), podaciDS.Tables[tabla].Columns[0].DataType);
					}
					catch (System.Data.SQLite.SQLiteException)
					{
						// A SQLite error creates the cache table from the in-memory table's
						// structure; the lookup then continues to the server.
						SQLiteCache.StvoriTablicu(podaciDS.Tables[tabla], sqlite_tabla);
					}
					catch (Exception)
					{
					}
				}
			}

			if (tmp == null)
			{
				tmp = StvoriKopijuKonekcijeIDohvatiRed(procedura);
				BazenObjekata.DodajNoviRed(tmp, podaciDS.Tables[tabla], postavkePrograma.cacheAll || postavkePrograma.cacheCommon , sqlite_tabla, pk);
			}
			return tmp;
		}

		/// <summary>
		/// Skips memory and cache and always asks the server, then stores the result the same way
		/// as the lookup above.
		/// </summary>
		private static DataRow RefreshedRowTablice(object pk, string tabla, string sqlite_tabla, string procedura)
		{
			if (pk == null)
				return null;

			if (pk is string && string.IsNullOrEmpty(pk as string))
				return null;

			DataRow tmp = StvoriKopijuKonekcijeIDohvatiRed(procedura);
			BazenObjekata.DodajNoviRed(tmp, podaciDS.Tables[tabla], postavkePrograma.cacheAll || postavkePrograma.cacheCommon, sqlite_tabla, pk);

			return tmp;
		}

		/// <summary>
		/// Turns a numeric key into an invariant literal for the procedure call text. For example,
		/// "12" gives "12", and "x" gives "NULL", which passes NULL to the procedure.
		/// </summary>
		private static string LiteralKljuca(string kljuc)
		{
			decimal broj;
			if (decimal.TryParse(kljuc, NumberStyles.Float, CultureInfo.InvariantCulture, out broj))
				return broj.ToString(CultureInfo.InvariantCulture);
			return "NULL";
		}

		internal static DataRow DatotekeRefreshedRow(object koji)
		{
			// koji is converted to text while the call is built, so it must not be null.
			return RefreshedRowTablice(koji, "datoteke", "info_datoteke", "datoteke.dohvati_info_datoteke(" + LiteralKljuca(koji.ToString()) + ")");
		}

		public static DataRow DatotekeRow(object koji)
		{
			return DohvatiRowTablice(koji, "datoteke", "info_datoteke", "datoteke.dohvati_info_datoteke(" + LiteralKljuca(koji.ToString()) + ")");
		}

		internal static DataRow SlikeRefreshedRow(object koji)
		{
			return RefreshedRowTablice(koji, "slike", "info_slike", "datoteke.dohvati_info_slike(" + LiteralKljuca(koji.ToString()) + ")");
		}

		internal static DataRow SlikeRow(object koji)
		{
			return DohvatiRowTablice(koji, "slike", "info_slike", "datoteke.dohvati_info_slike(" + LiteralKljuca(koji.ToString()) + ")");
		}

		/// <summary>
		/// On a memory miss, DohvatiDatoteku is called and the lookup is repeated. The stored name
		/// is converted from universal form before it is returned.
		/// </summary>
		public static string Datoteka(string koji)
		{
			if (string.IsNullOrEmpty(koji))
				return string.Empty;

			DataRow row = podaciDS.Tables["datoteke"].Rows.Find(koji);
			if (row == null)
			{
				DohvatiDatoteku(koji);
				row = podaciDS.Tables["datoteke"].Rows.Find(koji);
			}
			if (row != null)
				return BazenObjekata.ChangeFromUniversalFS(row["naziv_dat"].ToString());
			return string.Empty;

		}

		/// <summary>
		/// vrijemeDatoteke is 1 when the stored time is later than zadnjaIzmjena, -1 when it is
		/// earlier and 0 when they are equal. An older row is refreshed from the server first. For
		/// example, with the row at 10:00, a refresh that returns 10:05 and zadnjaIzmjena at 10:05,
		/// the result is 0.
		/// </summary>
		public static string Datoteka(string koji, DateTime zadnjaIzmjena, out int vrijemeDatoteke)
		{
			vrijemeDatoteke = 0;

			if (string.IsNullOrEmpty(koji))
				return string.Empty;

			DataRow row = podaciDS.Tables["datoteke"].Rows.Find(koji);
			if (row == null)
			{
				DohvatiDatoteku(koji);
				row = podaciDS.Tables["datoteke"].Rows.Find(koji);
			}
			if (row != null)
			{
				DateTime trenutnoVrijeme = (DateTime)row["vrijemezp"];
				if (trenutnoVrijeme < zadnjaIzmjena)
				{
					DataRow osvjezeni = DatotekeRefreshedRow(row["id_datoteka"]);
					if (osvjezeni != null)
					{
						row = osvjezeni;
						trenutnoVrijeme = (DateTime)row["vrijemezp"];
					}
				}
				if (trenutnoVrijeme > zadnjaIzmjena)
					vrijemeDatoteke = 1;
				else if (trenutnoVrijeme < zadnjaIzmjena)
					vrijemeDatoteke = -1;
				return BazenObjekata.ChangeFromUniversalFS(row["naziv_dat"].ToString());
			}
			return string.Empty;

		}

		/// <summary>
		/// Looks in memory only and returns the name as stored, without converting it from
		/// universal form.
		/// </summary>
		public static string DatotekaIme(string koja)
		{
			if (string.IsNullOrEmpty(koja))
				return string.Empty;

			DataRow Datoteka = podaciDS.Tables["datoteke"].Rows.Find(koja);
			if (Datoteka != null)
			{
				return Datoteka["naziv_dat"].ToString();
			}
			return string.Empty;
		}

		public static string SlikaIme(string koja)
		{

			if (string.IsNullOrEmpty(koja))
				return string.Empty;

			DataRow Datoteka = podaciDS.Tables["slike"].Rows.Find(koja);
			if (Datoteka != null)
			{
				return Datoteka["naziv_slk"].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Multiplies the amount by the buying rate and by odnos_jed_val, which is stored as an
		/// int. For example, 100 with rate 7.5 and unit 1 gives 750. An unknown currency returns
		/// the amount unchanged.
		/// </summary>
		public static decimal OdnosKupovni(decimal iznos, string val)
		{
			decimal povratni = iznos;
			DataRow tecajDRVal = podaciDS.Tables["valute"].Rows.Find(val);
			if (tecajDRVal != null)
				povratni = povratni * (decimal)tecajDRVal["odnos_kupovni"] * (decimal)(int)tecajDRVal["odnos_jed_val"];

			return povratni;
		}
		/// <summary>
		/// Same as OdnosKupovni, but uses the selling rate.
		/// </summary>
		internal static decimal OdnosProdajni(decimal iznos, string val)
		{
			decimal povratni = iznos;
			DataRow tecajDRVal = podaciDS.Tables["valute"].Rows.Find(val);
			if (tecajDRVal != null)
				povratni = povratni * (decimal)tecajDRVal["odnos_prodajni"] * (decimal)(int)tecajDRVal["odnos_jed_val"];

			return povratni;
		}

		/// <summary>
		/// The name is put into universal form to match how names are stored. The table is then
		/// scanned linearly with a case-insensitive comparison, and the first match wins.
		/// </summary>
		public static string SlikaID(string koja)
		{
			if (string.IsNullOrEmpty(koja))
				return string.Empty;

			koja = BazenObjekata.ChangeToUniversalFS(koja);
			DataTable DT = podaciDS.Tables["slike"];
			for (int i = 0; i < DT.Rows.Count; i++)
			{
				if (string.Compare(DT.Rows[i]["naziv_slk"] as string, koja, true) == 0)
				{
					return DT.Rows[i]["id_slika"].ToString();
				}
			}
			return string.Empty;
		}
		public static string DatotekaID(string koja)
		{
			if (string.IsNullOrEmpty(koja))
				return string.Empty;

			koja = BazenObjekata.ChangeToUniversalFS(koja);
			DataTable DT = podaciDS.Tables["datoteke"];
			for (int i = 0; i < DT.Rows.Count; i++)
			{
				if (string.Compare(DT.Rows[i]["naziv_dat"] as string, koja, true) == 0)
				{
					return DT.Rows[i]["id_datoteka"].ToString();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Does a linear, case-insensitive search of column naziv for ulaz and returns the idpolje
		/// value of the first match. A missing table or no match gives an empty string.
		/// </summary>
		public static string IdPoljeTablice(string tablica, string naziv, string ulaz, string idpolje)
		{
			if (string.IsNullOrEmpty(ulaz))
				return string.Empty;

			DataTable DT = podaciDS.Tables[tablica];
			if (DT == null)
				return string.Empty;

			for (int i = 0; i < DT.Rows.Count; i++)
			{
				if (string.Compare(ulaz, DT.Rows[i][naziv] as string, true) == 0)
				{
					return DT.Rows[i][idpolje].ToString();
				}
			}

			return string.Empty;
		}
		#endregion
		#region PICTURE	
		/// <summary>
		/// On a pool thread, a wait image is shown, the image is loaded and then the image and its
		/// file name are put on the control. Invoke blocks the worker until the UI thread has
		/// applied each step, so the control needs a created handle.
		/// </summary>
		public static void UcitajSliku(PictureBox pb, string id)
		{
			ThreadPoolELVIVEX.QueueUserWorkItem(delegate
			{
				string fajl;

				pb.Invoke((MethodInvoker)(() =>
				{
					pb.Image = Properties.Resources.Wait;
				}));
				Image img = LoadImage(id, out fajl);
				pb.Invoke((MethodInvoker)(() =>
				{
					pb.Image = img;
					pb.Tag = fajl;
				}));
			});
		}

		/// <summary>
		/// Compares the local file's last-write time under direktorij with vrijemezp. On a mismatch
		/// the row is refreshed, and the file is downloaded unless the refreshed time matches the
		/// local file. A missing file reports a far-past time, so it always mismatches. The result
		/// only says whether a file name was found, not whether the download worked.
		/// </summary>
		public static bool LoadFile(string id, out string fajl)
		{
			DataRow DR = DatotekeRow(id);
			fajl = string.Empty;
			if (DR == null)
				return false;

			fajl = BazenObjekata.ChangeFromUniversalFS(DR["naziv_dat"].ToString());
			try
			{
				DateTime lastWrite = System.IO.File.GetLastWriteTime(direktorij + fajl);
				if (lastWrite != (DateTime)DR["vrijemezp"])
				{
					string dohvati_id = DR["lo_id"].ToString();
					string velicina = DR["velicina"].ToString();
					DateTime vrijemeZp = (DateTime)DR["vrijemezp"];
					// The old values are kept so the download can still run if the refresh returns
					// null.
					DR = DatotekeRefreshedRow(id);

					if (DR != null)
					{
						if (lastWrite == (DateTime)DR["vrijemezp"])
							return fajl.Length > 0;
						dohvati_id = DR["lo_id"].ToString();
						velicina = DR["velicina"].ToString();
						vrijemeZp = (DateTime)DR["vrijemezp"];
					}
					int lo_id = 0;
					// A non-numeric lo_id skips the download; an unparsable size throws and is
					// logged.
					if (int.TryParse(dohvati_id, out lo_id))
						DohvatiDatotekuIzBaze(lo_id, fajl, int.Parse(velicina, CultureInfo.InvariantCulture), vrijemeZp);
				}
			}
			catch (Exception e)
			{
				LogExceptions(e);
			}
			return fajl.Length > 0;
		}
		#endregion
	}
}
