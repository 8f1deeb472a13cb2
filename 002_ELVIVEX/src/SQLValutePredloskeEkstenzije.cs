/*
 * Caches lookup tables (currencies, day types, supported extensions, templates) in the shared
 * dataset podaciDS, and saves, closes, cancels and reads offers through stored functions in the
 * ponude schema. Each loader checks its in-memory flag, takes the lock sync, checks the flag
 * again, loads the table and then sets the flag, so concurrent callers load a table only once.
 * Lookup methods first call the matching loader when the flag is false, then query podaciDS. Offer
 * writes open their own connection from pgConnUpdt's connection string, while offer reads reuse
 * the shared read command under sync. After a successful change, each write notifies listeners
 * through alarm.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
public static partial class SQL {

	private static object lock_izvjestaj = new object();
	/// <summary>
	/// Shared lock for the table loaders and for the shared pgComRead/pgComUpdt commands, which are
	/// not safe to use from two threads at once.
	/// </summary>
	private static object sync = new object();
	private static Collection<string> ucitaneTablice = new Collection<string>();
	internal static bool cisti_memoriju = true;
	/// <summary>
	/// Earliest timestamp; the loaders pass it to DohvatiTablu as the time for the first full load
	/// of a table.
	/// </summary>
	public static readonly DateTime mintajm = new DateTime(1900, 1, 1);
	/// <summary>
	/// Static initializer, so this captures the culture of whichever thread first touches the SQL
	/// class.
	/// </summary>
	private static CultureInfo _userUICulture = Thread.CurrentThread.CurrentCulture;

	/// <summary>
	/// Each parameterless fetch method is wrapped once in a WaitCallback, so the same delegate
	/// instance can be handed on and queued (see RefreshPredlosci); the object argument is ignored.
	/// </summary>
	private static WaitCallback wcb_izvjestaji = delegate(object o) { DohvatiIzvjestaje(); };
	private static WaitCallback wcb_pravila_ispisa = delegate(object o) { DohvatiPravilaIspisa(); };
	private static WaitCallback wcb_predlosci_izvjestaja = delegate(object o) { DohvatiPredloskeIzvjestaja(); };
	private static WaitCallback wcb_obrade = delegate(object o) { DohvatiObrade(); };
	private static WaitCallback wcb_stanje_skladista = delegate(object o) { DohvatiStanjeSkladista(); };
	private static WaitCallback wcb_odjeli = delegate(object o) { DohvatiOdjele(); };
	private static WaitCallback wcb_proizvodi = delegate(object o) { DohvatiProizvode(); };
	private static WaitCallback wcb_nacin_placanja = delegate(object o) { DohvatiNacinePlacanja(); };
	private static WaitCallback wcb_radnici = delegate(object o) { DohvatiRadnike(); };
	private static WaitCallback wcb_nacin_isporuke = delegate(object o) { DohvatiNacineIsporuke(); };
	private static WaitCallback wcb_skladista = delegate(object o) { DohvatiSkladista(); };
	private static WaitCallback wcb_djelatnici = delegate(object o) { DohvatiDjelatnike(); };
	private static WaitCallback wcb_tip_datoteke = delegate(object o) { DohvatiTipoveDatoteka(); };
	private static WaitCallback wcb_smjene = delegate(object o) { DohvatiSmjene(); };
	private static WaitCallback wcb_svojstva = delegate(object o) { DohvatiSvojstva(); };
	private static WaitCallback wcb_sistemske_datoteke = delegate(object o) { DohvatiSistemskeDatoteke(); };
	private static WaitCallback wcb_nacin_dostave = delegate(object o) { DohvatiNacineDostave(); };
	private static WaitCallback wcb_porezne_stope = delegate(object o) { DohvatiPorezneStope(); };
	private static WaitCallback wcb_grupe_adresara = delegate(object o) { DohvatiGrupeAdresara(); };
	private static WaitCallback wcb_grupe_izvjestaja = delegate(object o) { DohvatiGrupeIzvjestaja(); };
	private static WaitCallback wcb_grupe_predlozaka_izvjestaja = delegate(object o) { DohvatiGrupePredlozakaIzvjestaja(); };
	private static WaitCallback wcb_grupe_pravila_ispisa = delegate(object o) { DohvatiGrupePravilaIspisa(); };
	private static WaitCallback wcb_grupe_razloga_razlike_materijala = delegate(object o) { DohvatiGrupeRazlogaRazlikeMaterijala(); };
	private static WaitCallback wcb_grupe_materijala = delegate(object o) { DohvatiGrupeMaterijala(); };
	private static WaitCallback wcb_grupe_proizvoda = delegate(object o) { DohvatiGrupeProizvoda(); };
	private static WaitCallback wcb_grupe_skladista = delegate(object o) { DohvatiGrupeSkladista(); };
	private static WaitCallback wcb_grupe_satnica = delegate(object o) { DohvatiGrupeSatnica(); };
	private static WaitCallback wcb_grupe_spremljenih_radnih_naloga = delegate(object o) { DohvatiGrupeSpremljenihRadnihNaloga(); };
	private static WaitCallback wcb_grupe_spremljenih_postupaka_proizvodnje = delegate(object o) { DohvatiGrupeSpremljenihPostupakaProizvodnje(); };
	private static WaitCallback wcb_grupe_obrada = delegate(object o) { DohvatiGrupeObrada(); };
	private static WaitCallback wcb_lokacije = delegate(object o) { DohvatiLokacije(); };
	private static WaitCallback wcb_adresar = delegate(object o) { DohvatiAdresar(); };
	private static WaitCallback wcb_jedinice_mjere = delegate(object o) { DohvatiJediniceMjere(); };
	private static WaitCallback wcb_materijali = delegate(object o) { DohvatiMaterijale(); };
	private static WaitCallback wcb_radna_mjesta = delegate(object o) { DohvatiRadnaMjesta(); };
	private static WaitCallback wcb_valute = delegate(object o) { DohvatiValute(); };
	private static WaitCallback wcb_predlosci = delegate(object o) { DohvatiPredloske(); };

	////////////////////////////////////////////////////////////////////////////////
	// -------------------------V A L U T E -------------------------------------- //
	////////////////////////////////////////////////////////////////////////////////

	private static void DohvatiValute() {
		// On the first call, the full load does everything and returns true. Later calls fall
		// through and fetch only new rows.
		if (DohvatiValuteUMemoriju())
			return;
		// New currency rows need the same autocomplete rebuild as a full load, and listeners are
		// alarmed only when something arrived.
		if (DohvatiNoveRedove("postavke", "valute")) {
			PopraviValute();
			alarm.AlarmValute();
		}
	}
	
	private static bool DohvatiValuteUMemoriju() {
		// Fast path without the lock: once loaded, return false so DohvatiValute goes on to the
		// incremental fetch.
		if (valute_u_mem) return false;
		bool zakljucano = false;
		try {
			// Waits at most RefreshTableTimeout; the finally block releases sync only if TryEnter
			// succeeded, since Monitor.Exit on a lock that is not held throws.
			zakljucano = Monitor.TryEnter(sync, RefreshTableTimeout);
			// Second check under the lock: a thread that waited while another finished the load
			// returns false instead of loading twice.
			if (!valute_u_mem) {
				if (postavkePrograma.registrirajTable)
					RegistrirajTabluZaPracenje("postavke", "valute", false);
				DohvatiTablu("postavke", "valute", mintajm);
				// The flag is set only after DohvatiTablu returns; if the load throws, the flag
				// stays false and the next call retries.
				valute_u_mem = true;
			} else
				return false;
		} finally {
            if (zakljucano) Monitor.Exit(sync);
		}
		// Runs after the lock is released, so rebuilding autocomplete does not hold up other
		// loaders.
		PopraviValute();
		return true;
	}

	internal static void PopraviValute() {
		// Collects the naziv_val values of the in-memory valute table and registers them under the
		// key "table;column" for autocomplete fields.
		string[] valuteAC = BazenObjekata.PopraviCijeluTablicu("valute", "naziv_val");
		Autocomplete.DodajKolekcijuPolja("valute;naziv_val", valuteAC);
	}

	/// <summary>
	/// Dohvaćanje naziva trenutne valute iz podataka
	/// </summary>
	/// <param name="koji">"lok", "doc" ili bilo što drugo za trenutnu valutu iz postavki</param>
	/// <returns>Naziv trenutne valute</returns>
	public static string Valuta(string koji) {

		// The selector koji picks which currency is meant; see the summary above for its accepted
		// values.
		return PoljeTablice(koji, "postavke", "valute", "naziv_val");
	}

	/// <summary>
	/// Dohvaćanje oznake trenutne valute iz podataka
	/// </summary>
	/// <param name="koje">"lok", "doc" ili bilo što drugo za trenutnu valutu iz postavki</param>
	/// <returns>Oznaka trenutne valute</returns>
	public static string OznakaValute(string koje) {

		return PoljeTablice(koje, "postavke", "valute", "oznaka_val");
	}

	/// <summary>
	/// Dohvat id valute.
	/// </summary>
	/// <param name="naziv">Naziv valute</param>
	/// <returns>Id valute</returns>
	public static string IdValuta(string naziv) {

		// The lookup reads the in-memory valute table, so the table is loaded first if needed.
		if (!valute_u_mem)
			DohvatiValuteUMemoriju();
		return IdPoljeTablice("valute", "naziv_val", naziv, "id_valuta");
	}

	// ///////////////////////////////////////////////////////// //
	//      V R S T E  D A N A                                   //
	// ///////////////////////////////////////////////////////// //

	public static bool DohvatiVrsteDana() {

		// Always returns true: a failed read is not turned into false here, and it leaves
		// vrste_dana_u_mem unset.
		if (vrste_dana_u_mem)
			return true;
		// Uses the read connection unless reading is disabled, and then falls back to the update
		// command.
		NpgsqlCommand command = pgComRead;
		if (!useRead)
			command = pgComUpdt;
		try {
			Monitor.Enter(sync);
			// Re-checked under the lock; the return still passes through finally, which releases
			// sync.
			if (vrste_dana_u_mem)
				return true;
			ProcitajPodatkeSQL(command, "SELECT * FROM postavke.sve_vrste_dana", "vrste_dana", null, true);
			// Same autocomplete registration as for currencies, keyed
			// "vrste_dana;naziv_vrste_dana".
			string[] dodaci = BazenObjekata.PopraviCijeluTablicu("vrste_dana", "naziv_vrste_dana");
			Autocomplete.DodajKolekcijuPolja("vrste_dana;naziv_vrste_dana", dodaci);
			vrste_dana_u_mem = true;
		} finally {
			Monitor.Exit(sync);
		}
		return true;
	}

	public static string DohvatiNazivVrsteDana(int id) {

		if (!vrste_dana_u_mem)
			DohvatiVrsteDana();
		// Rows.Find searches by primary key, so the vrste_dana table must have one; an unknown id
		// gives an empty string.
		DataRow red = podaciDS.Tables["vrste_dana"].Rows.Find(id);
		if (red != null)
			return red["naziv_vrste_dana"].ToString();
		return string.Empty;
	}

	public static string IdVrstaDana(string oznaka) {

		if (!vrste_dana_u_mem)
			DohvatiVrsteDana();
		// Null becomes empty, and single quotes are doubled for the DataTable filter syntax, e.g.
		// O'Neil becomes naziv_vrste_dana='O''Neil'. Only exactly one match returns an id; no
		// match or duplicates give an empty string.
		DataRow[] reds = podaciDS.Tables["vrste_dana"].Select("naziv_vrste_dana='" + (oznaka ?? string.Empty).Replace("'", "''") + "'");
		if (reds.Length == 1)
			return reds[0]["id_vrsta_dana"].ToString();
		return string.Empty;
	}

	public static string IdVrstaDanaPrekoNaziva(string naziv) {

		if (!vrste_dana_u_mem)
			DohvatiVrsteDana();
		// Same lookup as IdVrstaDana, but it matches the naziv_dana column instead of
		// naziv_vrste_dana.
		DataRow[] reds = podaciDS.Tables["vrste_dana"].Select("naziv_dana='" + (naziv ?? string.Empty).Replace("'", "''") + "'");
		if (reds.Length == 1)
			return reds[0]["id_vrsta_dana"].ToString();
		return string.Empty;
	}

	// /////////////////////////////////////////////////////////////////////////// //
	// ----------------------E K S T E N Z I J E ------------------------------ //
	// /////////////////////////////////////////////////////////////////////////// //

	internal static void DohvatiEkstenzije() {

		ProcitajPodatkeSQL("SELECT * FROM postavke.sve_podrzane_ekstenzije", "ekstenzije", null, true);
		// The flag reflects only whether podaciDS now holds an ekstenzije table, not how many rows
		// it has.
		ekstenzije_u_mem = podaciDS.Tables.Contains("ekstenzije");
	}

	internal static DataTable ekstenzije = BazenObjekata.NewDataTable();

	// /////////////////////////////////////////////////////////////////////////// //
	// ------------------------P R E D L O S C I ---------------------------- //
	// /////////////////////////////////////////////////////////////////////////// //

	/// <summary>
	/// Osvježava tablicu predložaka
	/// </summary>
	/// <param name="kad"></param>
	public static void RefreshPredlosci(RefreshTableType kad) {

		// Passes the loaded flag and the cached delegate, so RefreshTablicu can run
		// DohvatiPredloske.
		RefreshTablicu(predlosci_u_mem, kad, wcb_predlosci);
	}

	private static void DohvatiPredloske() {
		if (DohvatiPredloskeUMemoriju())
			return;
		// Unlike currencies, templates need no autocomplete rebuild; only the alarm follows new
		// rows.
		if (DohvatiNoveRedove("postavke", "predlosci"))
			alarm.AlarmPredlosci();
	}
	
	/// <summary>
	/// Same double-checked, timed-lock load as DohvatiValuteUMemoriju, without an autocomplete
	/// step.
	/// </summary>
	private static bool DohvatiPredloskeUMemoriju() {
		if (predlosci_u_mem) return false;
		bool zakljucano = false;
		try {
			zakljucano = Monitor.TryEnter(sync, RefreshTableTimeout);
			if (!predlosci_u_mem) {
				if (postavkePrograma.registrirajTable)
					RegistrirajTabluZaPracenje("postavke", "predlosci", true);
				DohvatiTablu("postavke", "predlosci", mintajm);
				predlosci_u_mem = true;
			} else
				return false;
		} finally {
            if (zakljucano) Monitor.Exit(sync);
		}
		return true;
	}

	/// <summary>
	/// Resolves the type name in vrste_predlozaka, then picks a template of that type in order: one
	/// in the requested language (or with no language when jezik is empty), otherwise any template
	/// of that type. The first row found is used. Returns true whenever the type exists, even if no
	/// template is found; the out values then stay empty and false.
	/// </summary>
	internal static bool DohvatiSvojstvaPredloska(string koji, string jezik, out string datoteka, out string direktorij, out bool disk, out bool baza) {

		datoteka = direktorij = string.Empty;
		disk = baza = false;
		// Only the first matching type row is used if the name appears more than once.
		DataRow[] reds = podaciDS.Tables["vrste_predlozaka"].Select("naziv_vrste_td='" + (koji ?? string.Empty).Replace("'", "''") + "'");
		if (reds.Length > 0) {
			string id_tip = reds[0]["id_vrsta_td"].ToString();
			DataRow[] reds2;
			if (string.IsNullOrEmpty(jezik))
				reds2 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_tip + " AND jezik_td is null");
			else
				reds2 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_tip + " AND jezik_td='" + jezik.Replace("'", "''") + "'");
			// Fallback: e.g. jezik "en" with no English template still returns the type's first
			// template in any language.
			if (reds2.Length == 0)
				reds2 = podaciDS.Tables["predlosci"].Select("id_vrsta_td=" + id_tip);
			if (reds2.Length > 0) {
				datoteka = BazenObjekata.ChangeFromUniversalFS(reds2[0]["naziv_dat"].ToString());
				direktorij = BazenObjekata.ChangeFromUniversalFS(reds2[0]["direktorij"].ToString());
				// Direct casts, so a null in save_to_disk or save_to_database throws
				// InvalidCastException.
				disk = (bool)reds2[0]["save_to_disk"];
				baza = (bool)reds2[0]["save_to_database"];
			}
			// datoteka is non-empty only when reds2 had rows, so reds2[0] exists here. The file is
			// loaded for its side effects, and the returned sifra is discarded.
			if (datoteka.Length > 0) {
				string sifra;
				LoadFile(reds2[0]["id_datoteka"].ToString(), out sifra);
			}
			return true;
		} else
			return false;
	}

	// /////////////////////////////////////////////////////////////////////////// //
	// ------------------------P O N U D E ---------------------------------- //
	// /////////////////////////////////////////////////////////////////////////// //

	/// <summary>
	/// Zapisuje podatke promijenjene ponude u bazu podataka
	/// </summary>
	/// <param name="pon">frmPonuda iz kojeg se kupe podaci za spremanje</param>
	/// <returns>Uspješnost spremanja</returns>
	internal static int SpremiPonudu(ref string id, frmPonuda pon, string idnp, string idni, bool force) {

		// Return codes: -2 when writing is disabled, 0 when the stored function reports no update,
		// -1 on an exception, 1 on success.
		if (!useWrite) return -2;
		status.SpojiNaBazu();
		// A separate connection per save keeps this transaction off the shared commands, so no
		// sync lock is needed.
		using (NpgsqlConnection conn = new NpgsqlConnection(pgConnUpdt.ConnectionString)) {
			NpgsqlTransaction trans = null;
			try {
				NpgsqlCommand cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Clear();
				conn.Open();
				trans = conn.BeginTransaction();
				cmd.Transaction = trans;
				// A payment method typed without an id is registered first. The call is given cmd,
				// which is already bound to the transaction, so it shares the offer's commit or
				// rollback.
				if ((idnp.Length == 0) && (pon.tbNacinPlacanja.Text.Trim().Length > 0))
					idnp = RegistrirajNacinPlacanja(cmd, pon.tbNacinPlacanja.Text);
				if ((idni.Length == 0) && (pon.tbNacinIsporuke.Text.Trim().Length > 0))
					idni = RegistrirajNacinIsporuke(cmd, pon.tbNacinIsporuke.Text);
				// Clears any parameters left by the registration calls before building the save
				// call.
				cmd.Parameters.Clear();
				cmd.CommandText = "SELECT * FROM " + "ponude.spremi_jednostavnu_ponudu(@id,@aut_br,@naziv,@kupac,@datum,@isporuka,@broj_nar,@nacin_placanja,@nacin_isporuke,@rabat,@porez,@iznos,@cijena_slanja,@komentar,@broj_stavki,@vrste_stavke,@stavke,@oznake,@nazivi,@jm,@kolicine,@cijene,@stope,@zadnji,@forsaj)";
				// InputOutput: null asks for a new offer, and the new id is read back after
				// execution.
				cmd.Parameters.Add("id", NpgsqlDbType.Bigint).Direction = ParameterDirection.InputOutput;
				if (!String.IsNullOrEmpty(id))
					cmd.Parameters["id"].Value = long.Parse(id);
				else
					cmd.Parameters["id"].Value = DBNull.Value;
				cmd.Parameters.Add("aut_br", NpgsqlDbType.Boolean).Value = pon.cbAutomatskiBP.Checked;
				cmd.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = pon.tbBrojPon.Text;
				cmd.Parameters.Add("kupac", NpgsqlDbType.Integer).Value = pon.id_kupac;
				cmd.Parameters.Add("datum", NpgsqlDbType.Date).Value = pon.dtpDatPon.Value ?? (object)DBNull.Value;
				// A delivery deadline is sent only when its checkbox is checked; otherwise the
				// value is NULL.
				DateTime? isporuka = null;
				if (pon.cbRokIsporuke.Checked)
					isporuka = pon.dtpRokIsporuke.Value;
				cmd.Parameters.Add("isporuka", NpgsqlDbType.Date).Value = isporuka ?? (object)DBNull.Value;
				cmd.Parameters.Add("broj_nar", NpgsqlDbType.Varchar).Value = pon.tbBrojNarudzbe.Text;
				// idnp/idni must be numeric strings here; a non-numeric value throws, which leads
				// to rollback and -1.
				cmd.Parameters.Add("nacin_placanja", NpgsqlDbType.Integer).Value = (idnp.Length > 0) ? int.Parse(idnp) : (object)DBNull.Value;
				cmd.Parameters.Add("nacin_isporuke", NpgsqlDbType.Integer).Value = (idni.Length > 0) ? int.Parse(idni) : (object)DBNull.Value;
				cmd.Parameters.Add("rabat", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(pon.tbRabatPosto.Text);
				cmd.Parameters.Add("porez", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(pon.tbPorez.Text);
				cmd.Parameters.Add("iznos", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(pon.tbSveukupnaCijena.Text);
				cmd.Parameters.Add("cijena_slanja", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(pon.tbSlanjeIznos.Text);
				cmd.Parameters.Add("komentar", NpgsqlDbType.Varchar).Value = pon.tbKomentar.Text;
				// Parallel arrays with one slot per row of pon.stavke; index i in every array
				// describes the same item.
				Int16[] vrste_stavke = new Int16[pon.stavke.Rows.Count];
				int?[] ids = new int?[pon.stavke.Rows.Count];
				string[] oznake = new string[pon.stavke.Rows.Count];
				string[] nazivi = new string[pon.stavke.Rows.Count];
				int?[] jedMjere = new int?[pon.stavke.Rows.Count];
				decimal[] kolicine = new decimal[pon.stavke.Rows.Count];
				decimal[] cijene = new decimal[pon.stavke.Rows.Count];
				decimal?[] stope = new decimal?[pon.stavke.Rows.Count];
				for (int i = 0; i < pon.stavke.Rows.Count; i++) {
					DataRow red = pon.stavke.Rows[i];
					// The boxed value must first be unboxed as int; a direct cast to Int16 would
					// throw.
					vrste_stavke[i] = (Int16)(int)red["tip_stavke"];
					if (red["id_stavke"] == DBNull.Value)
						ids[i] = null;
					else
						ids[i] = (int)red["id_stavke"];
					oznake[i] = red["sifra_stavke"].ToString();
					nazivi[i] = red["naziv_stavke"].ToString();
					jedMjere[i] = (int)red["jm_id"];
					kolicine[i] = (decimal)red["kolicina_stavke"];
					cijene[i] = (decimal)red["jedinicna_cijena"];
					// The as conversion turns DBNull into null, so items without a tax rate send
					// NULL in the array.
					stope[i] = red["porezna_stopa"] as decimal?;
				}
				cmd.Parameters.Add("broj_stavki", NpgsqlDbType.Integer).Value = pon.dgvStavke.Rows.Count;
				cmd.Parameters.Add("vrste_stavke", NpgsqlDbType.Array | NpgsqlDbType.Smallint).Value = vrste_stavke;
				cmd.Parameters.Add("stavke", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = ids;
				cmd.Parameters.Add("oznake", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = oznake;
				cmd.Parameters.Add("nazivi", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = nazivi;
				cmd.Parameters.Add("jm", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = jedMjere;
				cmd.Parameters.Add("kolicine", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = kolicine;
				cmd.Parameters.Add("cijene", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = cijene;
				cmd.Parameters.Add("stope", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = stope;
				cmd.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = pon.zadnja_izmjena;
				cmd.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = force;
				// Not named in the command text; its value is read back after execution, and a
				// result below 1 means the save did not go through.
				cmd.Parameters.Add("updt", NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
				cmd.ExecuteNonQuery();
				int updt = (int)cmd.Parameters["updt"].Value;
				// Returns without Commit, so nothing from this call, including the registered
				// methods, is committed.
				if (updt < 1) {
					conn.Close();
					status.NeuspjesnoSpajanje();
					return 0;
				}
				// Only a new offer gets its generated id written back into the caller's ref
				// argument.
				if (string.IsNullOrEmpty(id))
					id = cmd.Parameters["id"].Value.ToString();
				trans.Commit();
				conn.Close();
				status.UspjesnoSpajanje();
			} catch (Exception ee) {
				// Rollback is attempted only when the connection got open; a failure in Open
				// itself needs no rollback.
				if (conn.State == ConnectionState.Open) {
					BazenObjekata.RollbackTransaction(trans);
					conn.Close();
				}
				LogExceptions(ee);
				status.NeuspjesnoSpajanje();
				return -1;
			}
		}
		// Alarm fires only after a committed save, outside the using block.
		alarm.AlarmPonude();
		return 1;
	}

	/// <summary>
	/// zatvaranje jedne ponude
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	internal static bool ZatvoriPonudu(string id) {

		// Listeners get the specific offer and its new status in addition to the general offer
		// alarm.
		bool result = PromijeniStanjePonude(id, "zatvori_ponudu");
		if (result)
			alarm.AlarmPonuda(id, StatusPonude.Closed);
		return result;
	}
	
	/// <summary>
	/// otkazivanje jedne ponude
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	internal static bool OtkaziPonudu(string id) {

		bool result = PromijeniStanjePonude(id, "otkazi_ponudu");
		if (result)
			alarm.AlarmPonuda(id, StatusPonude.Canceled);
		return result;
	}
	
	/// <summary>
	/// promjena stanja jedne ponude
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	internal static bool PromijeniStanjePonude(string id, string funkcija) {

		// Returns false without touching the database when writing is disabled.
		if (!useWrite)
			return false;
		status.SpojiNaBazu();
		using (NpgsqlConnection conn = new NpgsqlConnection(pgConnUpdt.ConnectionString)) {
			try {
				NpgsqlCommand cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Clear();
				conn.Open();
				// funkcija becomes part of the SQL text, not a parameter. The shown callers pass
				// only the fixed names zatvori_ponudu and otkazi_ponudu.
				cmd.CommandText = "SELECT * FROM " + "ponude." + funkcija + "(@id)";
				// A non-numeric id throws inside the try block, so it is logged and the method
				// returns false.
				cmd.Parameters.Add("id", NpgsqlDbType.Bigint).Value = long.Parse(id);
				cmd.ExecuteNonQuery();
				conn.Close();
				status.UspjesnoSpajanje();
			} catch (Exception ee) {
				if (conn.State == ConnectionState.Open) {
					conn.Close();
				}
				LogExceptions(ee);
				status.NeuspjesnoSpajanje();
				return false;
			}
		}
		alarm.AlarmPonude();
		return true;
	}

    /// <summary>
    /// Fills the caller's podaci and stavke tables from two functions for the same offer id,
    /// holding sync for both, so the shared command is not changed in between.
    /// </summary>
    internal static bool DohvatiDetaljePonude(string id,
                                            DataTable podaci,
                                            DataTable stavke) {
        NpgsqlCommand command = pgComRead;
        if (!useRead)
            command = pgComUpdt;
        try {
            Monitor.Enter(sync);
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.CommandText = "SELECT * FROM " + "ponude.dohvati_podatke_ponude(@id)";
            command.Parameters.Add("id", NpgsqlDbType.Bigint).Value = long.Parse(id);
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(command);

            // Fill adds rows to whatever the caller's tables already contain.
            da.Fill(podaci);
            // Only the text changes; the @id parameter added above is reused for the items query.
            command.CommandText = "SELECT * FROM " + "ponude.dohvati_jednostavne_stavke_ponude(@id)";
            da = new NpgsqlDataAdapter(command);
            da.Fill(stavke);
            return true;
        } catch (Exception e) {
            LogExceptions(e);
            // Errors are only logged; after a failure in the second query, podaci may already be
            // filled.
            return false;
        } finally {
            Monitor.Exit(sync);
        }
    }

}

}
