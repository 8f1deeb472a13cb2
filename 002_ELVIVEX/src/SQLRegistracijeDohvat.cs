using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using NpgsqlTypes;
using Npgsql;

namespace ELVIVEX
{
	/// <summary>
	/// Pristup podacima na PostgreSQL serveru, lokalnom cacheu i podacima u memoriji
	/// </summary>
	public static partial class SQL
	{
		#region Registracije
		
		#region Slike
		/// <summary>
		/// Registrira u bazi novu sliku koja se dodaje na neki od artikla.
		/// </summary>
		/// <param name="com">command, koristi onaj s kojim je konekcija već open</param>
		/// <param name="ime">ime slike</param>
		/// <param name="x">maksimalna dopuštena širina</param>
		/// <param name="y">maksimalna dopuštena visina</param>
		/// <returns></returns>
		public static string RegistrirajSliku(NpgsqlCommand com, string ime, string x, string y)
		{
			// An empty name registers nothing and returns an empty id.
			if (string.IsNullOrEmpty(ime))
				return "";
			string imeNFS = BazenObjekata.ChangeToUniversalFS(ime);
			string imePFS = BazenObjekata.ChangeFromUniversalFS(ime);
			com.CommandText = "SELECT * FROM " + "datoteke.registriraj_sliku(@naziv,@vrijeme,@x,@y)";
			com.Parameters.Clear();
			com.Parameters.Add("idslk",NpgsqlDbType.Integer).Direction =
				ParameterDirection.Output;
			com.Parameters.Add("iddat",NpgsqlDbType.Bigint).Direction =
				ParameterDirection.Output;
			com.Parameters.Add("potreban_upload",NpgsqlDbType.Boolean).Direction =
				ParameterDirection.Output;
			com.Parameters.Add("lo_id",NpgsqlDbType.Integer).Direction =
				ParameterDirection.Output;
			com.Parameters.Add("naziv",NpgsqlDbType.Varchar).Value = imeNFS;
			// The time and size come from the local file under direktorij, in the platform path
			// form, while the server gets the universal form of the name. A missing file throws.
			DateTime vrij = File.GetLastWriteTime(direktorij + imePFS);
			long velicina = new FileInfo(direktorij + imePFS).Length;
			com.Parameters.Add("vrijeme",NpgsqlDbType.TimestampTZ).Value = vrij; 
			// An empty x or y is sent as NULL, meaning no size limit. A non-empty value is sent
			// as the integer it holds.
			if (x.Length > 0)
				com.Parameters.Add("x",NpgsqlDbType.Integer).Value = int.Parse(x);
			else
				com.Parameters.Add("x",NpgsqlDbType.Integer).Value = DBNull.Value;
			if (y.Length > 0)
				com.Parameters.Add("y",NpgsqlDbType.Integer).Value = int.Parse(y);
			else
				com.Parameters.Add("y",NpgsqlDbType.Integer).Value = DBNull.Value;
			com.ExecuteNonQuery();
			string vrati = com.Parameters["idslk"].Value.ToString();
			string idDat = com.Parameters["iddat"].Value.ToString();
			// A file is sent to the server only when files are kept in the database and the server
			// reports that an upload is needed.
			bool potrebanUploadDatoteke = DrziDatotekeUBazi &&
				(bool)com.Parameters["potreban_upload"].Value;
			string loId = com.Parameters["lo_id"].Value.ToString();
			// The in-memory datoteke and slike rows are updated here, after the server call, so
			// that the local tables match what the server registered. An existing file row keeps
			// its name and lo_id and gets only new time and size.
			DataRow dr = podaciDS.Tables["datoteke"].Rows.Find(idDat);
			if (dr == null)
			{
				dr = podaciDS.Tables["datoteke"].NewRow();
				dr["id_datoteka"] = idDat;
				dr["naziv_dat"] = imeNFS;
				dr["id_tip_dat"] = 0;
				dr["lo_id"] = BazenObjekata.VrijednostKontroleInteger(loId);
				podaciDS.Tables["datoteke"].Rows.Add(dr);
			}
			dr["vrijemezp"] = vrij;
			dr["velicina"] = velicina;
			dr = podaciDS.Tables["slike"].Rows.Find(vrati);
			if (dr == null)
			{
				dr = podaciDS.Tables["slike"].NewRow();
				dr["id_slika"] = vrati;
				dr["id_datoteka"] = idDat;
				dr["naziv_slk"] = imeNFS;
				dr["vrijemezp"] = vrij;
				dr["lo_id"] = BazenObjekata.VrijednostKontroleInteger(loId);
				dr["velicina"] = velicina;
				if (x.Length > 0)
					dr["sirina_slk"] = x;
				else
					dr["sirina_slk"] = DBNull.Value;
				if (y.Length > 0)
					dr["visina_slk"] = y;
				else
					dr["visina_slk"] = DBNull.Value;
				podaciDS.Tables["slike"].Rows.Add(dr);
			}
			if (potrebanUploadDatoteke)
			{
				SnimiNovijuDatoteku(com, loId, imePFS, idDat, velicina);
			}
			return vrati;
		}
		#endregion
		
		#region NDNI
		/// <summary>
		/// Registrira u bazi novi način plaćanja. Lokalna tabla se ne osvježava,
		/// već se to mora posebno napraviti u lokalnoj memoriji 
		/// bilo upisom u data table i pozivom BazenObjekata.AppendData bilo igarom s Reloadom.
		/// </summary>
		/// <param name="com">Command, koristi onaj s kojim je konekcija već open</param>
		/// <param name="opis">opis u tabeli nacin_placanja</param>
		/// <returns></returns>
		public static string RegistrirajNacinPlacanja(NpgsqlCommand com, string opis)
		{
			com.CommandText = "SELECT * FROM " + "spremi_nacin_placanja(@id,@opis,@aktivan,@zadnji,@forsaj)";
			com.Parameters.Clear();
			// A NULL id asks the procedure to create a new row; the id comes back through the same
			// parameter.
			com.Parameters.Add("id", NpgsqlDbType.Integer).Direction =
				ParameterDirection.InputOutput;
			com.Parameters["id"].Value = DBNull.Value;
			com.Parameters.Add("opis", NpgsqlDbType.Varchar).Value = opis;
			com.Parameters.Add("aktivan", NpgsqlDbType.Boolean).Value = true;
			com.Parameters.Add("zadnji",NpgsqlDbType.TimestampTZ).Value = DBNull.Value;
			com.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = false;
			com.Parameters.Add("updt", NpgsqlDbType.Integer).Direction =
				ParameterDirection.Output;
			com.ExecuteNonQuery();
			return com.Parameters["id"].Value.ToString();
		}
		
		/// <summary>
		/// Registrira u bazi novi način dostave. Lokalna tabla se ne osvježava,
		/// već se to mora posebno napraviti u lokalnoj memoriji bilo upisom u data table
		/// i pozivom BazenObjekata.AppendData bilo igarom s Reloadom.
		/// </summary>
		/// <param name="com">Command, koristi onaj s kojim je konekcija već open</param>
		/// <param name="opis">opis u tabeli nacin_dostave</param>
		/// <returns></returns>
		public static string RegistrirajNacinDostave(NpgsqlCommand com, string opis)
		{
			com.CommandText = "SELECT * FROM " + "spremi_nacin_dostave(@id,@opis,@aktivan,@zadnji,@forsaj)";
			com.Parameters.Clear();
			com.Parameters.Add("id",NpgsqlDbType.Integer).Direction =
				ParameterDirection.InputOutput;
			com.Parameters["id"].Value = DBNull.Value;
			com.Parameters.Add("opis",NpgsqlDbType.Varchar).Value = opis;
			com.Parameters.Add("aktivan",NpgsqlDbType.Boolean).Value = true;
			com.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = DBNull.Value;
			com.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = false;
			com.Parameters.Add("updt", NpgsqlDbType.Integer).Direction =
				ParameterDirection.Output;
			com.ExecuteNonQuery();
			return com.Parameters["id"].Value.ToString();
		}
		
		/// <summary>
		/// Registrira u bazi novi način isporuke. Lokalna tabla se ne osvježava,
		/// već se to mora posebno napraviti u lokalnoj memoriji bilo upisom u data table
		/// i pozivom BazenObjekata.AppendData bilo igarom s Reloadom.
		/// </summary>
		/// <param name="com">Command, koristi onaj s kojim je konekcija već open</param>
		/// <param name="opis">opis u tabeli nacin_isporuke</param>
		/// <returns></returns>
		public static string RegistrirajNacinIsporuke(NpgsqlCommand com, string opis)
		{
			com.CommandText = "SELECT * FROM " + "spremi_nacin_isporuke(@id,@opis,@aktivan,@zadnji,@forsaj)";
			com.Parameters.Clear();
			com.Parameters.Add("id", NpgsqlDbType.Integer).Direction =
				ParameterDirection.InputOutput;
			com.Parameters["id"].Value = DBNull.Value;
			com.Parameters.Add("opis", NpgsqlDbType.Varchar).Value = opis;
			com.Parameters.Add("aktivan", NpgsqlDbType.Boolean).Value = true;
			com.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = DBNull.Value;
			com.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = false;
			com.Parameters.Add("updt", NpgsqlDbType.Integer).Direction =
				ParameterDirection.Output;
			com.ExecuteNonQuery();
			return com.Parameters["id"]. Value.ToString();
		}
		#endregion
		#endregion

		#region Podaci u memoriji
		/// <summary>
		/// Dohvaća podatke jednog zapisa iz lokalnog cachea ili s PostgreSQL servera
		/// i prosljeđuje ih metodi forme
		/// </summary>
		/// <param name="tabla">tabla iza koje mogu stajati argumenti a koji se zanemaruju</param>
		/// <param name="id">[0]-artikla</param>
		/// <param name="cache_tabla">[0]-artikal</param>
		/// <param name="procedura">[0]-info_artikla_ndni</param>
		/// <param name="forma">[0]-InputType.Artikal</param>
		/// <param name="metoda">[0]-IDodajRed</param>
		/// <returns></returns>
		internal static bool DohvatiInfo(string tabla, string id, string cache_tabla,
			string procedura, object forma, string metoda)
		{
			// Only a public static method of PuniPodatkeForma is found; for any other name mi is
			// null.
			System.Reflection.MethodInfo mi = typeof(PuniPodatkeForma).GetMethod(metoda,
					System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
			return DohvatiInfo(tabla, id, cache_tabla, procedura, forma, mi);
		}
		
		/// <summary>
		/// Dohvaća podatke jednog zapisa iz lokalnog cachea ili s PostgreSQL servera
		/// i prosljeđuje ih metodi forme.
		/// </summary>
		/// <param name="tabla">tabla iza koje mogu stajati argumenti a koji se zanemaruju. npr datoteke(235)</param>
		/// <param name="id">id u toj tabli; za funkciju "public.info_artikl(20)", 20</param>
		/// <param name="cacheTabla">implicirani naziv tabele iz cachea; npr artikl</param>
		/// <param name="procedura">naziv funkcije koja dohvaća podatke na backendu; za
		///  funkciju "public.info_artikl(20)", "info_artikl(@art)"</param>
		/// <param name="forma">Forma item koja poziva dohvat podataka</param>
		/// <param name="mi">Metoda unutar forme koja se poziva da se izvrši punjenje podataka u formi</param>
		/// <returns></returns>
		public static bool DohvatiInfo(string tabla, string id, string cacheTabla,
			string procedura, object forma, System.Reflection.MethodInfo mi)
		{
			DateTime vrijemeServer = mintajm;
			bool vratiPoslijeCachea = false;
			// A table not kept in memory has no timestamp to compare, so it is always read from
			// the server.
			if (!podaciDS.Tables.Contains(tabla))
			{
				return ProcitajPodatkePostgreSQL(procedura, forma, mi, id, vratiPoslijeCachea,
					cacheTabla);
			}
			try
			{
				if (postavkePrograma.cacheAll)
					vrijemeServer = SQLiteCache.DohvatiVrijemePromjenePodatka(cacheTabla, id,
						podaciDS.Tables[tabla].Columns[0].ColumnName);
			}
			catch(System.Data.SQLite.SQLiteException)
			{
				// A SQLite failure does not stop the read. The flag is passed on so the server
				// read knows the cache could not be used.
				vratiPoslijeCachea = true;
			}
			catch(Exception ex)
			{
				LogExceptions(ex);
			}
			// A cached row is served only when its vrijemezp equals the server change time
			// exactly. With cacheAll off, vrijemeServer stays mintajm, which forces a server read
			// unless the row holds that same value. An id with no row in memory is read from
			// the server.
			DataRow redInfo = podaciDS.Tables[tabla].Rows.Find(id);
			if (redInfo == null || (DateTime)redInfo["vrijemezp"] != vrijemeServer)
			{
				return ProcitajPodatkePostgreSQL(procedura, forma, mi, id,
					vratiPoslijeCachea, cacheTabla);
			}
			return SQLiteCache.ProcitajPodatkeSQLite(cacheTabla, id,
				podaciDS.Tables[tabla].Columns[0].ColumnName, forma, mi);
		}
		#endregion

		#region Dohvati/pronađi podatke
		#region datoteke
		/// <summary>
		/// Ovu proceduru koristim uglavnom kod praćenja otvorenih stavki da se dohvate info
		/// o otvorenim datotekama; ulazni podatak je id_datoteka
		/// Ova procedura nema cache
		/// </summary>
		/// <param name="id">id datoteke</param>
		internal static bool DohvatiDatoteku(string id)
		{
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			bool lckTaken = Monitor.TryEnter(sync);
			//ukoliko koristimo failover cluster metodu odnosno dvije konekcije na istu bazu
			//pri čemu jedna mora biti read/write a ova druga samo read
			//onda ukoliko je sync već uključen, upit osvježavanja na ovu konekciju će se
			//vratiti kada se sync oslobodi, a to je možda dugo. Znači koristi ćemo
			//lokalnu kopiju konekcije i commanda preko koje ćemo dohvatiti taj podatak
			//bez da dirnemo zajednički sync
			bool retVal = false;
			// If sync is taken by another thread, a cloned connection and its own command are used
			// so the lookup does not wait on it. sync is released only when this thread took it.
			if (!lckTaken)
			{
				NpgsqlConnection nc = null;
				if (!useRead)
					nc = (NpgsqlConnection)((ICloneable)pgConnUpdt).Clone();
				else
					nc = (NpgsqlConnection)((ICloneable)pgConnRead).Clone();
				com = nc.CreateCommand();
			}
			try
			{
				com.CommandType = CommandType.Text;
				com.Parameters.Clear();
				com.CommandText = "SELECT * FROM " + "datoteke.dohvati_info_datoteke(@id)";
				com.Parameters.Add("id", NpgsqlDbType.Bigint).Value = long.Parse(id);
				NpgsqlDataAdapter da = new NpgsqlDataAdapter(com);
				lock (podaciDS.Tables["datoteke"])
				{
					// Fill merges into the shared datoteke table, so it is done under a lock on
					// that table.
					da.Fill(podaciDS, "datoteke");
				}
				retVal = true;
			}
			catch (Exception ex)
			{
				LogExceptions(ex);
			}
			if (lckTaken)
				Monitor.Exit(sync);
			return retVal;
		}
		
		/// <summary>
		/// Ovu proceduru koristim uglavnom kod praćenja otvorenih stavki da se dohvate info
		/// o otvorenim datotekama; ulazni podatak je naziv datoteke
		/// Ova procedura nema cache
		/// </summary>
		/// <param name="naziv">naziv datoteke u univerzalnom obliku</param>
		internal static bool DohvatiDatotekuPrekoNaziva(string naziv)
		{
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			bool lckTaken = Monitor.TryEnter(sync);
			//ukoliko koristimo failover cluster metodu odnosno dvije konekcije na istu bazu
			//pri čemu jedna mora biti read/write a ova druga samo read
			//onda ukoliko je sync već uključen, upit osvježavanja na ovu konekciju će se
			//vratiti kada se sync oslobodi, a to je možda dugo. Znači koristi ćemo
			//lokalnu kopiju konekcije i commanda preko koje ćemo dohvatiti taj podatak
			//bez da dirnemo zajednički sync
			bool retVal = false;
			if (!lckTaken)
			{
				NpgsqlConnection nc = null;
				if (!useRead)
					nc = (NpgsqlConnection)((ICloneable)pgConnUpdt).Clone();
				else
					nc = (NpgsqlConnection)((ICloneable)pgConnRead).Clone();
				com = nc.CreateCommand();
			}
			try
			{
				com.CommandType = CommandType.Text;
				com.Parameters.Clear();
				com.CommandText = "SELECT * FROM " + "datoteke.dohvati_info_datoteke_preko_naziva(@naziv)";
				com.Parameters.Add("@naziv",NpgsqlDbType.Varchar).Value = naziv;
				NpgsqlDataAdapter da = new NpgsqlDataAdapter(com);
				lock (podaciDS.Tables["datoteke"])
				{
					da.Fill(podaciDS, "datoteke");
				}
				retVal = true;
			}
			catch (Exception ex)
			{
				LogExceptions(ex);
			}
			if (lckTaken)
				Monitor.Exit(sync);
			return retVal;
		}
		
		#endregion

		#region NDNI
		/// <summary>
		/// Nađi shortcut funkcije (ako je ikako moguće)
		/// </summary>
		/// <param name="funkcija">Funkcija koja se traži</param>
		/// <returns></returns>
		internal static DataRow PronadjiShortcutFunkcije(string funkcija)
		{
			// The shortcut table is loaded once, on first use; after that, lookups use only
			// memory.
			if (!precice_u_mem)
			{
				ProcitajPodatkeSQL("select * from postavke.precice_djelatnika", "precice", null, true);
				precice_u_mem = true;
			}
			return podaciDS.Tables["precice"].Rows.Find(funkcija);
		}

		/// <summary>
		/// Dohvati cijenu za kupca, količinu te artikl
		/// </summary>
		/// <returns>prvih 6 vrijednosti iz prvog retka rezultata, null u slučaju greške</returns>
		public static object DohvatiCijenuProizvoda(object idVr, object kolVr, object kupVr)
		{
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			try
			{
				Monitor.Enter(sync);
				com.CommandType = CommandType.Text;
				com.Parameters.Clear();
				com.CommandText = "SELECT * FROM " + "dohvati_cijenu_proizvoda(@prz,@kup,@kol)";
				com.Parameters.Add("prz", NpgsqlDbType.Integer).Value = idVr;
				com.Parameters.Add("kup", NpgsqlDbType.Integer).Value = kupVr;
				com.Parameters.Add("kol", NpgsqlDbType.Integer).Value = kolVr;
				object[] retval = new object[6];
				// The shared connection is opened and closed around the read, so it must be closed
				// when this call starts.
				com.Connection.Open();
				NpgsqlDataReader reader = com.ExecuteReader();
				// An empty result still returns an array of six nulls, while an error returns
				// null. A result with fewer than six columns throws and also ends in null.
				if (reader.Read())
				{
					for (int c = 0; c < retval.Length; c++)
					{
						retval[c] = reader[c];
					}
				}
				reader.Close();
				com.Connection.Close();
				return retval;
			}
			catch (Exception ex)
			{
				if (com.Connection.State == ConnectionState.Open)
					com.Connection.Close();
				LogExceptions(ex);
				return null;
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		/// <summary>
		/// Funkcija koja vraća praznu DataTable sa shemom zadane tablice
		/// </summary>
		/// <param name="procedura">Naziv tablice sa schemaom</param>
		/// <returns></returns>
		public static DataTable StvoriShemuTablice(string procedura)
		{
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			DataTable dt = BazenObjekata.NewDataTable();
			try
			{
				Monitor.Enter(sync);
				com.CommandType = CommandType.Text;
				com.Parameters.Clear();
				// LIMIT 0 gives only the columns and their types, with no rows. The name is joined
				// into the SQL text as it is given, so it must be a valid table or view name.
				com.CommandText = "SELECT * FROM " + procedura + " LIMIT 0";
				NpgsqlDataAdapter da = new NpgsqlDataAdapter(com);
				da.Fill(dt);
			}
			catch (Exception ex)
			{
				LogExceptions(ex);
			}
			finally
			{
				Monitor.Exit(sync);
			}
			return dt;
		}
		
		/// <summary>
		/// Iz tablice u memoriji izbacuje stavke koje su se u originalnoj tablici promijenile
		/// od prethodnog osvježavanja i dohvaća ih ponovno sa servera
		/// </summary>
		/// <param name="tabla">Tablica iz baze podataka; znači fakt_troskova</param>
		/// <param name="orginalna_tabla">Orginalni naziv tablice</param>
		/// <param name="columns">kolone u ovoj tabli po kojima se stavke povezuju s
		/// originalnom tablicom</param>
		/// <returns></returns>
		internal static bool DohvatiNoveElemente(string tabla, string orginalna_tabla,
			string[] columns)
		{
			return DohvatiNoveElemente("public", tabla, orginalna_tabla, columns, columns, tabla);
		}
		
		/// <summary>
		/// Iz tablice u memoriji izbacuje stavke koje su se u originalnoj tablici promijenile
		/// od prethodnog osvježavanja i dohvaća ih ponovno sa servera
		/// </summary>
		/// <param name="tabla">Tablica iz baze podataka; znači fakt_troskova</param>
		/// <param name="orginalna_tabla">Orginalni naziv tablice</param>
		/// <param name="columns">kolone u ovoj tabli po kojima se stavke povezuju s
		/// originalnom tablicom</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <returns></returns>
		internal static bool DohvatiNoveElemente(string tabla, string orginalna_tabla,
			string[] columns, string funkcija)
		{
			return DohvatiNoveElemente("public", tabla, orginalna_tabla, columns, columns,
				funkcija);
		}
		
		/// <summary>
		/// Iz tablice u memoriji izbacuje stavke koje su se u originalnoj tablici promijenile
		/// od prethodnog osvježavanja i dohvaća ih ponovno sa servera
		/// </summary>
		/// <param name="tabla">Tablica iz baze podataka; znači fakt_troskova</param>
		/// <param name="orginalna_tabla">Orginalni naziv tablice</param>
		/// <param name="columns1">kolone u ovoj tabli po kojima se stavke povezuju s
		/// originalnom tablicom</param>
		/// <param name="columns2">odgovarajuće kolone u originalnoj tablici</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <returns></returns>
		internal static bool DohvatiNoveElemente(string tabla, string orginalna_tabla,
			string[] columns1, string[] columns2, string funkcija)
		{
			return DohvatiNoveElemente("public", tabla, orginalna_tabla, columns1, columns2,
				funkcija);
		}
		
		/// <summary>
		/// Iz tablice u memoriji izbacuje stavke koje su se u originalnoj tablici promijenile
		/// od prethodnog osvježavanja i dohvaća ih ponovno sa servera
		/// </summary>
		/// <param name="schema">Schema unutar baze podataka npr postavke</param>
		/// <param name="tabla">Tablica iz baze podataka; znači fakt_troskova</param>
		/// <param name="orginalnaTabla">Orginalni naziv tablice</param>
		/// <param name="columns1">kolone u ovoj tabli po kojima se stavke povezuju s
		/// originalnom tablicom</param>
		/// <param name="columns2">odgovarajuće kolone u originalnoj tablici</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <returns></returns>
		public static bool DohvatiNoveElemente(string schema, string tabla, string orginalnaTabla,
			string[] columns1, string[] columns2, string funkcija)
		{
			return DohvatiNoveElemente(schema, tabla, orginalnaTabla, columns1, columns2,
				funkcija, postavkePrograma.tableConnections);
		}
		
		/// <summary>
		/// Iz tablice u memoriji izbacuje stavke koje su se u originalnoj tablici promijenile
		/// od prethodnog osvježavanja i dohvaća ih ponovno sa servera
		/// </summary>
		/// <param name="schema">Schema unutar baze podataka npr postavke</param>
		/// <param name="tabla">Tablica iz baze podataka; znači fakt_troskova</param>
		/// <param name="orginalnaTabla">Orginalni naziv tablice</param>
		/// <param name="columns1">kolone u ovoj tabli po kojima se stavke povezuju s
		/// originalnom tablicom</param>
		/// <param name="columns2">odgovarajuće kolone u originalnoj tablici</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <param name="lokacija">Lokacija na kojoj se ostavljaju podaci</param>
		/// <returns></returns>
		public static bool DohvatiNoveElemente(string schema, string tabla,
			string orginalnaTabla, string[] columns1, string[] columns2, string funkcija,
			DataLocation lokacija)
		{
			// Tables that stay in the database have no in-memory copy to refresh, so the call
			// reports false without any work.
			if (lokacija == DataLocation.Database)
				return false;
			DateTime vrijemeDrugogUpdatea;
			DataRow[] elementi;
			DataTable novi, tblMaster;
			int i, j;
			bool filtriraj;
			int linkColumn;
			int linkOriginal;
			NpgsqlCommand com;
			NpgsqlDataAdapter da;
			try
			{
				podaciDS.Tables.Contains(orginalnaTabla);
				// The timed lock on the original table keeps its rows steady while the changed
				// rows are selected and the linked rows are removed.
				TimedLock tl = TimedLock.Lock(podaciDS.Tables[orginalnaTabla]);
				try
				{
					
					vrijemeDrugogUpdatea = (DateTime)
						zadnjiUpdate.Rows.Find(orginalnaTabla)["prethodno_vrijeme"];
					// Changed rows are those with vrijemezp later than the previous refresh,
					// formatted to milliseconds for the DataTable filter syntax. The zadnjiUpdate
					// row must exist, or Find returns null and the cast throws.
					elementi = podaciDS.Tables[orginalnaTabla].Select(
						"vrijemezp>#" + vrijemeDrugogUpdatea.ToString("yyyy-MM-dd HH:mm:ss.fff") + "#");
					novi = BazenObjekata.NewDataTable();
					if (lokacija == DataLocation.Memory)
					{
						tblMaster = podaciDS.Tables[tabla];
						tblMaster.BeginLoadData();
						for (i = 0; i < elementi.Length; i++)
						{
							// Rows are removed from the end toward the start so that RemoveAt does
							// not shift rows not yet checked.
							for (j = tblMaster.Rows.Count - 1; j > -1; j--) //od nazad prema naprijed
							{
								filtriraj = true;
								for (linkColumn = 0; linkColumn < columns1.Length; linkColumn++)
								{
									// Columns are matched by position, so columns1[k] in this
									// table pairs with columns2[k] in the original. Values are
									// compared as strings, so 5 and "5" match.
									if (elementi[i][columns2[linkColumn]].ToString() !=
										tblMaster.Rows[j][columns1[linkColumn]].ToString())
									{
										filtriraj = false;
										break;
									}
								}
								if (filtriraj)
								{
									tblMaster.Rows.RemoveAt(j);
								}
							}
						}
						tblMaster.EndLoadData();
					}
					else
					{
						// In cache mode only the first link column is collected; these keys tell
						// the SQLite cache which rows to drop before the fresh rows are written.
						novi.Columns.Add(columns1[0],
							podaciDS.Tables[orginalnaTabla].Columns[columns2[0]].DataType);
						for (linkOriginal = 0; linkOriginal < elementi.Length; linkOriginal++)
						{
							novi.Rows.Add(new object[] { elementi[linkOriginal][columns2[0]] });
						}
					}
					com = pgComRead;
					if (!useRead)
						com = pgComUpdt;
					try
					{
						Monitor.Enter(sync);
						com.CommandType = CommandType.Text;
						com.Parameters.Clear();
						com.CommandText = "SELECT * FROM " + schema + ".dohvati_" + funkcija + "(@t)";
						com.Parameters.Add("t", NpgsqlDbType.TimestampTZ).Value = vrijemeDrugogUpdatea;
						da = new NpgsqlDataAdapter(com);
						//Mjenja se memorijska tablica tako da mora postojati lock
						lock (ucitaneTablice)
						{
							da.Fill(podaciDS, tabla);
						}
						if (lokacija == DataLocation.Cache)
						{
							//Sada brisanje i upis u cache
							try
							{
								com.Parameters.Clear();
								com.CommandText = "SELECT * FROM " + "vrijeme.dohvati_zadnji_update(@tabla)";
								com.Parameters.Add("tabla",NpgsqlDbType.Varchar).Value = tabla;
								com.Parameters.Add("vrijeme",NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
								com.Connection.Open();
								com.ExecuteNonQuery();
								com.Connection.Close();
								// Changed keys are removed from the cache first and the fetched
								// rows written next; the memory table is then cleared, because in
								// Cache mode the data is meant to live only in SQLite.
								SQLiteCache.IzbaciIzCacheaSad(tabla, novi, columns1[0]);
								SQLiteCache.ZapisiCacheSad(podaciDS.Tables[tabla], tabla,
									(DateTime)com.Parameters["vrijeme"].Value, false, false);
								podaciDS.Tables[tabla].Rows.Clear();
							}
							catch(Exception ex)
							{
								LogExceptions(ex);
							}
						}
						return true;
					}
					finally
					{
						Monitor.Exit(sync);
					}
				}
				finally
				{
					tl.Dispose();
				}
			}
			catch(Exception ex)
			{
				LogExceptions(ex);
				return false;
			}
		}
		
		/// <summary>
		/// Funkcija koja učitava kompletan dataset i stavlja ga u memoriju
		/// </summary>
		/// <param name="schema">Naziv schemaa; za sada uvijek public, nisam primijetio potrebu za
		///  konfigurabilnim rješenjem</param>
		/// <param name="tabla">Naziv tablice</param>
		/// <param name="pkColumns">Rednji brojevi kolone koje čine primariy key</param>
		/// <returns></returns>
		public static bool DohvatiCijeluTablu(string schema, string tabla, params int[] pkColumns)
		{
			return DohvatiCijeluTablu(schema, tabla, tabla, pkColumns);
		}
		
		/// <summary>
		/// Funkcija koja učitava kompletan dataset i stavlja ga u memoriju
		/// </summary>
		/// <param name="schema">Naziv schemaa; za sada uvijek public,
		/// nisam primijetio potrebu za konfigurabilnim rješenjem</param>
		/// <param name="tabla">Naziv tablice</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <param name="pkColumns">Rednji brojevi kolone koje čine primariy key</param>
		/// <returns></returns>
		public static bool DohvatiCijeluTablu(string schema, string tabla,
			string funkcija, int[] pkColumns)
		{
			return DohvatiCijeluTablu(schema, tabla, funkcija, pkColumns, postavkePrograma.tableConnections);
		}
		
		/// <summary>
		/// Funkcija koja učitava kompletan dataset i stavlja ga u memoriju
		/// </summary>
		/// <param name="schema">Naziv schemaa; za sada uvijek public, nisam primijetio
		/// potrebu za konfigurabilnim rješenjem</param>
		/// <param name="tabla">Naziv tablice</param>
		/// <param name="funkcija">Procedura koja služi za komunikaciju s backendom;
		/// npr dohvati_fakture</param>
		/// <param name="pkColumns">Rednji brojevi kolone koje čine primariy key</param>
		/// <param name="lokacija">Mjesto gdje se završavaju podaci</param>
		/// <returns></returns>
		public static bool DohvatiCijeluTablu(string schema, string tabla, string funkcija,
			int[] pkColumns, DataLocation lokacija)
		{
			if (lokacija != DataLocation.Memory)
				return false;
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			DodajTablicuUKolekciju(tabla);
			try
			{
				Monitor.Enter(sync);
				// Rows are cleared before loading so that Fill does not merge a full reload into
				// stale rows.
				if (podaciDS.Tables.Contains(tabla))
				{
					podaciDS.Tables[tabla].Rows.Clear();
				}
				DateTime vrijemeServer = mintajm, vrijemeLokalno = mintajm;
				bool vaziZaCache = postavkePrograma.cacheAll || postavkePrograma.cacheCommon;
				bool nePopunimoCache = false;
				if (vaziZaCache)
				{
					com.CommandType = CommandType.Text;
					com.Parameters.Clear();
					com.CommandText = "SELECT * FROM " + "vrijeme.dohvati_zadnji_update(@tabla)";
					com.Parameters.Add("tabla",NpgsqlDbType.Varchar).Value = tabla;
					com.Parameters.Add("vrijeme",NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
					com.Connection.Open();
					com.ExecuteNonQuery();
					com.Connection.Close();
					if (com.Parameters["vrijeme"].Value != DBNull.Value)
					{
						vrijemeServer = (DateTime)com.Parameters["vrijeme"].Value;
						vrijemeLokalno = SQLiteCache.DohvatiVrijemePromjeneTablice(tabla);
						//Ukoliko je lokalna verzija cache-a sinkrona sa serverskom verzijom
						// onda i taj cache servira 
						if (vrijemeLokalno == vrijemeServer)
						{
							lock (ucitaneTablice)
							{
								try
								{
									SQLiteCache.DohvatiTablu(podaciDS, tabla);
									podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pkColumns);
								}
								catch(System.Data.SQLite.SQLiteException)
								{
									nePopunimoCache = true;
								}
							}
						}
					}
				}
				// The server is read when the cache is stale, when the server gave no time
				// (mintajm), or when reading the cache failed. A table with caching off always
				// gets here because both times stay mintajm.
				if (vrijemeServer != vrijemeLokalno || vrijemeServer == mintajm || nePopunimoCache)
				{
					com.CommandType = CommandType.Text;
					com.Parameters.Clear();
					com.CommandText = "SELECT * FROM " + schema + ".dohvati_" + funkcija + "()";
					NpgsqlDataAdapter da = new NpgsqlDataAdapter(com);
					lock (ucitaneTablice)
					{
						//Fillat će tablicu sa serverske baze i popuniti tablicu
						da.Fill(podaciDS, tabla);
						podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pkColumns);
					}
					//Ukoliko je podatak u lokalnom cacheu bio ne sinkroniziran sa serverskom verzijom
					// cache se ažurira novim podacima
					if (vaziZaCache)
					{
						// The cache is stamped with the server time, so a later call whose times
						// match loads from SQLite.
						SQLiteCache.ZapisiCache(podaciDS.Tables[tabla], tabla,
							vrijemeServer, nePopunimoCache);
					}
				}
				return true;
			}
			catch(Exception ex)
			{
				if (com.Connection.State == ConnectionState.Open)
					com.Connection.Close();
				LogExceptions(ex);
				return false;
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		
		/// <summary>
		/// Funkcija koja dohvaća već učitavanu tablicu
		/// </summary>
		/// <param name="tabla">Ime tablice unutar sheme koja se dohvaća</param>
		/// <param name="vrijeme">Prethodni update verzija, može se odrediti
		/// posebno po tablicama</param>
		/// <returns></returns>
		public static bool DohvatiTablu(string tabla, DateTime vrijeme)
		{
			DataRow dr = zadnjiUpdate.Rows.Find(tabla);
			string schema = "public";
			if (dr != null)
				schema = dr["schema"].ToString();
			return DohvatiTablu(schema, tabla, vrijeme);
		}
		
		/// <summary>
		/// Funkcija koja dohvaća već učitavanu tablicu
		/// </summary>
		/// <param name="schema">Schema pod kojom se kreće</param>
		/// <param name="tabla">Ime tablice unutar sheme koja se dohvaća</param>
		/// <param name="vrijeme">Prethodni update verzija, može se odrediti posebno po tablicama</param>
		/// <returns></returns>
		public static bool DohvatiTablu(string schema, string tabla, DateTime vrijeme)
		{
			return DohvatiTablu(schema, tabla, vrijeme, null);
		}
		
		/// <summary>
		/// Funkcija koja definira primarni ključ
		/// </summary>
		/// <param name="tabla">Tablica nad kojom se PK dodjeli</param>
		/// <param name="pkColumns">Rednji brojevi kolone koje čine primariy key</param>
		/// <returns></returns>
		private static DataColumn[] OsnovniPK(string tabla, int[] pkColumns)
		{
			// With no positions given, the first column alone is the key. For example, pkColumns
			// {0,2} makes a key from the first and third columns.
			if (pkColumns != null)
			{
				DataColumn[] dc = new DataColumn[pkColumns.Length];
				for (int j = 0; j < dc.Length; j++)
				{
					dc[j] = podaciDS.Tables[tabla].Columns[pkColumns[j]];
				}
				return dc;
			}
			else
			{
				return new DataColumn[] { podaciDS.Tables[tabla].Columns[0] };
			}
		}
		
		/// <summary>
		/// Funkcija koja dohvaća već učitavanu tablicu
		/// </summary>
		/// <param name="schema">Schema pod kojom se kreće</param>
		/// <param name="tabla">Ime tablice unutar sheme koja se dohvaća</param>
		/// <param name="vrijeme">Prethodni update verzija, može se odrediti posebno po tablicama</param>
		/// <param name="pkColumns">Rednji brojevi kolone koje čine primariy key</param>
		/// <returns></returns>
		public static bool DohvatiTablu(string schema, string tabla, DateTime vrijeme, int[] pkColumns)
		{
			// A separate connection is made for each refresh, so this path never uses the shared
			// pgComRead and pgComUpdt commands.
			using(NpgsqlConnection conn = new NpgsqlConnection())
			{
				if (!OdaberiConnectionString(true, conn))
				{
					return false;
				}
				DodajTablicuUKolekciju(tabla);
				NpgsqlCommand lck = conn.CreateCommand();
				lck.CommandTimeout = 60;
				bool haveLock = false;
				try
				{
					// TryEnter with RefreshTableTimeout means the refresh can continue without
					// sync; the finally block releases the monitor only when haveLock is true.
					haveLock = Monitor.TryEnter(sync, RefreshTableTimeout);
					DataRow lastUpdate = zadnjiUpdate.Rows.Find(tabla);
					DateTime vrijemePrvogLokalnogUpdatea = vrijeme;
					if (lastUpdate != null)
					{
						vrijemePrvogLokalnogUpdatea = (DateTime)lastUpdate["vrijeme"];
					}
					bool bioTablicaUMemoriji = podaciDS.Tables.Contains(tabla);
					bool koristiCache = postavkePrograma.cacheAll || postavkePrograma.cacheCommon;
					NpgsqlDataAdapter da = new NpgsqlDataAdapter(lck);
					bool nePopunimoCache = false;
					if (!bioTablicaUMemoriji)
					{
						if (koristiCache)
						{
							lock (ucitaneTablice)
							{
								try
								{
									vrijeme = SQLiteCache.DohvatiTablu(podaciDS, tabla);
									if (podaciDS.Tables.Contains(tabla))
										podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pkColumns);
									if (vrijeme > vrijemePrvogLokalnogUpdatea && lastUpdate != null)
										lastUpdate["vrijeme"] = vrijeme;
								}
								catch(System.Data.SQLite.SQLiteException)
								{
									nePopunimoCache = true;
								}
							}
						}
					}
					lck.CommandType = CommandType.Text;
					lck.Parameters.Clear();
					lck.CommandText = "SELECT * FROM " + schema + ".dohvati_" + tabla + "(@t)";
					lck.Parameters.Add("t",NpgsqlDbType.TimestampTZ).Value = vrijeme;
					int i = 0;
					lock (ucitaneTablice)
					{
						i = da.Fill(podaciDS, tabla);
						if (podaciDS.Tables[tabla].PrimaryKey.Length == 0)
						{
							// Filling into a table that holds rows from the cache or an earlier
							// load can leave rows that break the key; then the table is emptied
							// and refilled from mintajm, a full reload under the key.
							try
							{
								podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pkColumns);
							}
							catch
							{
								podaciDS.Tables[tabla].Rows.Clear();
								podaciDS.Tables[tabla].PrimaryKey = OsnovniPK(tabla, pkColumns);
								lck.Parameters["t"].Value = mintajm;
								i = da.Fill(podaciDS, tabla);
							}
						}
					}
					// A table not listed in zadnjiUpdate returns here after the first fill,
					// skipping the second fetch, the deletion rules and the cache update.
					if (lastUpdate != null)
					{
						lastUpdate["prethodno_vrijeme"] = vrijeme;
					}
					else
					{
						return true;
					}
					// Zero fetched rows still go on to the deletion rules, since rows may have
					// been deleted on the server without any row changing.
					DateTime vrijemePosljednjegUpdatea = vrijeme;
					// The second fetch starts at the server's last-update time, which picks up
					// rows written while the first fetch ran. An empty result string leaves the
					// lower bound at vrijeme.
					if (koristiCache && i > 0)
					{
						lck.Parameters.Clear();
						lck.CommandText = "SELECT * FROM " + "vrijeme.dohvati_zadnji_update(@tabla)";
						lck.Parameters.Add("tabla",NpgsqlDbType.Varchar).Value = tabla;
						lck.Parameters.Add("vrijeme",NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.Output;
						lck.Connection.Open();
						lck.ExecuteNonQuery();
						string zadnjiUpdt = lck.Parameters["vrijeme"].Value.ToString();
						lck.Connection.Close();
						if (zadnjiUpdt.Length > 0)
						{
							vrijemePosljednjegUpdatea = (DateTime)lck.Parameters["vrijeme"].Value;
						}
						lck.Parameters.Clear();
						lck.CommandText = "SELECT * FROM " + schema + ".dohvati_" + tabla + "(@t)";
						lck.Parameters.Add("t",NpgsqlDbType.TimestampTZ).Value = vrijemePosljednjegUpdatea;
						lock (ucitaneTablice)
						{
							da.Fill(podaciDS, tabla);
						}
					}
					if (SQLiteCache.queries == null)
						SQLiteCache.queries = podaciDS.Tables["cached_queries"];
					if (SQLiteCache.queries != null)
					{
						DataRow dtR = SQLiteCache.queries.Rows.Find(tabla);
						string uvjetBrisanja = string.Empty;
						if (dtR != null)
						{
							// A row in cached_queries with a non-empty uvjet_brisanja holds a
							// query that returns keys of deleted rows; those rows are removed from
							// memory and, with caching on, from the SQLite cache as well.
							if ((uvjetBrisanja = dtR["uvjet_brisanja"].ToString()).Length > 0)
							{
								DataTable temp = BazenObjekata.NewDataTable();
								lck.CommandText = "SELECT * FROM " + uvjetBrisanja;
								if (koristiCache)
								{
									DateTime cacheVrijeme = mintajm;
									DataRow drVr = SQLiteCache.vremena.Rows.Find(tabla);
									if (drVr != null)
										cacheVrijeme = (DateTime)drVr["vrijemezp"];
									// The deletion query takes its first parameter as the cache
									// time of the table, or mintajm when the table has no row in
									// SQLiteCache.vremena.
									lck.Parameters[0].Value = cacheVrijeme;
								}
								da.Fill(temp);
								for (int j = 0; j < temp.Rows.Count; j++)
								{
									DataRow odg = podaciDS.Tables[tabla].Rows.Find(temp.Rows[j][0]);
									if (podaciDS.Tables[tabla].Rows.Contains(temp.Rows[j][0]))
										podaciDS.Tables[tabla].Rows.Remove(odg);
								}
								if (temp.Rows.Count > 0)
								{
									if (koristiCache)
									{
										SQLiteCache.IzbaciIzCachea(tabla, temp, podaciDS.Tables[tabla].Columns[0].ColumnName);
									}
								}
							}
						}
					}
					if (koristiCache && i > 0)
					{
						SQLiteCache.DopuniCache(podaciDS.Tables[tabla], tabla, vrijeme,
							vrijemePosljednjegUpdatea, nePopunimoCache);
					}
					// AcceptChanges marks fetched and deleted rows as unchanged, so later change
					// tracking on this table starts from the refreshed state.
					podaciDS.Tables[tabla].AcceptChanges();
					return true;
				}
				catch(Exception ex)
				{
					LogExceptions(ex);
					return false;
				}
				finally
				{
					if (haveLock)
						Monitor.Exit(sync);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Dohvaća popis često korištenih tablica i priprema tablice noviUpdate i zadnjiUpdate
		/// </summary>
		/// <returns>vraca da li je uspio ili ne</returns>
		internal static bool DefinirajTableVremena()
		{
			NpgsqlCommand com = pgComRead;
			if (!useRead)
				com = pgComUpdt;
			try
			{
				Monitor.Enter(sync);
				noviUpdate = BazenObjekata.NewDataTable();
				com.CommandType = CommandType.Text;
				com.Parameters.Clear();
				com.CommandText = "SELECT * FROM " + "vrijeme.dohvati_cesto_koristene_table()";
				NpgsqlDataAdapter da = new NpgsqlDataAdapter(com);
				da.Fill(noviUpdate);
				noviUpdate.PrimaryKey = new DataColumn[] { noviUpdate.Columns[0] };
				// zadnjiUpdate copies the columns of noviUpdate, which include its key on the
				// first column, and adds the bookkeeping columns used by the refresh methods, such
				// as prethodno_vrijeme.
				zadnjiUpdate = noviUpdate.Clone();
				zadnjiUpdate.Columns.Add("broj",typeof(int));
				zadnjiUpdate.Columns.Add("prethodno_vrijeme",typeof(DateTime));
				zadnjiUpdate.Columns.Add("registrirano",typeof(int));
				zadnjiUpdate.Columns.Add("download",typeof(bool));
				zadnjiUpdate.Columns.Add("full_table_change",typeof(bool));
				return true;
			}
			catch(Exception ex)
			{
				LogExceptions(ex);
				return false;
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		#endregion
	}
}
