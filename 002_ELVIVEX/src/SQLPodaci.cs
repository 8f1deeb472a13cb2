/*
 * Keeps reference tables (groups, locations, the address book, units of measure, materials and
 * work places) in the shared in-memory DataSet, and runs the stored functions that save, read and
 * cancel simple work orders. Each loader reads an in-memory flag without the lock and then again
 * under the shared SQL.sync monitor, so a table is fetched only while its flag is false. After the
 * lock is released, the loader rebuilds the autocomplete lists and raises the matching alarm. The
 * Id* lookups call their loader first, so a name can be resolved without an explicit refresh.
 * Writes use a new connection per call and report the outcome as an integer code.
 */
using System;
using System.Data;
using System.Security.Cryptography;

using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
    public static partial class SQL
    {
        #region GRUPE_ZAPIS_U_MEM

	    /// <summary>
	    /// Returns true only when this call did the load. It returns false when the flag was
	    /// already set, including when another thread set it while this one waited for the monitor.
	    /// </summary>
	    private static bool DohvatiGrupeMaterijalaUMemoriju()
	    {
			// Fast path without the lock. The flag is checked again under the monitor, so two
			// threads that both get past this line do not both load the tables.
			if (SQL.grupe_materijala_u_mem) return false;
			bool got_lock = false;
			try
			{
				// TryEnter waits at most RefreshTableTimeout and reports whether the monitor was
				// taken, which the finally block relies on.
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_materijala_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("public", "grupe_materijala");
					SQL.DohvatiTablu("public", "grupe_materijala", mintajm);
					SQL.DohvatiCijeluTablu("public", "pripadnost_materijala", 0, 1);
					string[] pkprmat = new string[] { "id_materijal" };
					// The handler is attached inside the guarded block, so it is added once per
					// load. Attaching it on every call would run DohvatiNoveElemente several times
					// for one change.
					SQL.alarm.MaterijaliChanged += delegate
						{
							SQL.DohvatiNoveElemente("pripadnost_materijala", "materijali", pkprmat);
						};
					// The flag is set only after the tables are fetched and the handler is
					// attached. If a fetch throws, the flag stays false and the next call tries
					// the whole load again.
					SQL.grupe_materijala_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				// Monitor.Exit on a monitor the thread does not hold throws
				// SynchronizationLockException, so the release depends on got_lock.
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			// Runs outside the monitor, so the autocomplete rebuild and any code reacting to the
			// alarm do not hold SQL.sync.
			SQL.PopraviGrupe("grupe_materijala", "naziv_grm");
			SQL.alarm.AlarmGrupeMaterijala();
			return true;
		}

		/// <summary>
		/// Product groups follow the same steps as material groups. On ProizvodiChanged, the
		/// membership table is refreshed through the overload that takes a schema, two key arrays
		/// and a table name.
		/// </summary>
		private static bool DohvatiGrupeProizvodaUMemoriju()
		{
			if (SQL.grupe_proizvoda_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_proizvoda_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("public", "grupe_proizvoda");
					SQL.DohvatiTablu("public", "grupe_proizvoda", mintajm);
					SQL.DohvatiCijeluTablu("public", "pripadnost_proizvoda", 0, 1);
					string[] pk2 = new string[] { "id_proizvod" };
					string[] pk1 = new string[] { "proizvod_id" };
					SQL.alarm.ProizvodiChanged += delegate
						{
							SQL.DohvatiNoveElemente("public", "pripadnost_proizvoda", "proizvodi", pk1, pk2, "pripadnost_proizvoda");
						};
					SQL.grupe_proizvoda_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			SQL.PopraviGrupe("grupe_proizvoda", "naziv_grupe_proizvoda");
			SQL.alarm.AlarmGrupeProizvoda();
			return true;
		}

		/// <summary>
		/// Storage groups live in the skladiste schema. This loader has no membership table and no
		/// change handler.
		/// </summary>
		private static bool DohvatiGrupeSkladistaUMemoriju()
		{
			if (SQL.grupe_skladista_u_mem) return false;
			bool got_lock = false;
		    try
		    {
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_skladista_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("skladiste", "grupe_skladista");
					SQL.DohvatiTablu("skladiste", "grupe_skladista", mintajm);
					SQL.grupe_skladista_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
		    SQL.PopraviGrupe("grupe_skladista", "naziv_gsk");
			SQL.alarm.AlarmGrupeSkladista();
			return true;
		}

		/// <summary>
		/// Loads grupe_satnica from the financije schema, using the same flag, lock and rebuild
		/// steps as the other group loaders.
		/// </summary>
		private static bool DohvatiGrupeSatnicaUMemoriju()
		{
			if (SQL.grupe_satnica_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_satnica_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("financije", "grupe_satnica");
					SQL.DohvatiTablu("financije", "grupe_satnica", mintajm);
					SQL.grupe_satnica_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			SQL.PopraviGrupe("grupe_satnica", "naziv_grupe_satnice");
			SQL.alarm.AlarmGrupeSatnica();
			return true;
		}

		/// <summary>
		/// Same pattern for grupe_spremljenih_radnih_naloga in the proizvodnja schema.
		/// </summary>
		private static bool DohvatiGrupeSpremljenihRadnihNalogaUMemoriju()
		{
			if (SQL.grupe_spremljenih_radnih_naloga_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_spremljenih_radnih_naloga_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("proizvodnja", "grupe_spremljenih_radnih_naloga");
					SQL.DohvatiTablu("proizvodnja", "grupe_spremljenih_radnih_naloga", mintajm);
					SQL.grupe_spremljenih_radnih_naloga_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			SQL.PopraviGrupe("grupe_spremljenih_radnih_naloga", "naziv_gsrn");
			SQL.alarm.AlarmGrupeSpremljenihRadnihNaloga();
			return true;
		}

		/// <summary>
		/// Same pattern for grupe_spremljenih_postupaka_proizvodnje in the proizvodnja schema.
		/// </summary>
		private static bool DohvatiGrupeSpremljenihPostupakaProizvodnjeUMemoriju()
		{
			if (SQL.grupe_spremljenih_postupaka_proizvodnje_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_spremljenih_postupaka_proizvodnje_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("proizvodnja", "grupe_spremljenih_postupaka_proizvodnje");
					SQL.DohvatiTablu("proizvodnja", "grupe_spremljenih_postupaka_proizvodnje", mintajm);
					SQL.grupe_spremljenih_postupaka_proizvodnje_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			SQL.PopraviGrupe("grupe_spremljenih_postupaka_proizvodnje", "naziv_gspp");
			SQL.alarm.AlarmGrupeSpremljenihPostupakaProizvodnje();
			return true;
		}

		/// <summary>
		/// Processing groups also load pripadnost_obrada and hook ObradeChanged, so membership rows
		/// are refreshed when processings change.
		/// </summary>
		private static bool DohvatiGrupeObradaUMemoriju()
		{
			if (SQL.grupe_obrada_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.grupe_obrada_u_mem)
				{
					if (SQL.postavkePrograma.registrirajTable) SQL.RegistrirajTabluZaPracenje("public", "grupe_obrada");
					SQL.DohvatiTablu("public", "grupe_obrada", mintajm);
					SQL.DohvatiCijeluTablu("public", "pripadnost_obrada", 0, 1);

					string[] pk2 = new string[] { "id_obrada" };
					string[] pk1 = new string[] { "obrada_id" };
					SQL.alarm.ObradeChanged += delegate
						{
							SQL.DohvatiNoveElemente("pripadnost_obrada", "obrade", pk1, pk2, "pripadnost_obrada");
						};
					SQL.grupe_obrada_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			SQL.PopraviGrupe("grupe_obrada", "naziv_gob");
			SQL.alarm.AlarmGrupeObrada();
			return true;
		}

		/// <summary>
		/// Takes the name-column values from BazenObjekata and registers them for autocomplete
		/// under the key "table;column", for example "grupe_obrada;naziv_gob".
		/// </summary>
		internal static void PopraviGrupe(string tablica, string naziv)
		{
			string[] gm = BazenObjekata.PopraviCijeluTablicu(tablica, naziv);
			Autocomplete.DodajKolekcijuPolja(tablica + ";" + naziv, gm);
		}

        #endregion

        #region GRUPE

		/// <summary>
		/// Loads the table if needed, then maps a display name to its id. The IdPoljeTablice
		/// arguments are the table, the column searched, the value and the column returned.
		/// </summary>
		public static string IdGrupaObrada(string naziv)
		{
			DohvatiGrupeObradaUMemoriju();
			return IdPoljeTablice("grupe_obrada", "naziv_gob", naziv, "id_grupa_obr");
		}

		public static string IdGrupaProizvoda(string naziv)
		{
			DohvatiGrupeProizvodaUMemoriju();
			return IdPoljeTablice("grupe_proizvoda", "naziv_grupe_proizvoda", naziv, "id_grupa_proizvoda");
		}

        internal static string IdGrupaSkladista(string naziv)
	    {
			DohvatiGrupeSkladistaUMemoriju();
			return IdPoljeTablice("grupe_skladista", "naziv_gsk", naziv, "id_grupa_skladista");
	    }

		public static string IdGrupaSatnica(string naziv)
		{
			DohvatiGrupeSatnicaUMemoriju();
			return IdPoljeTablice("grupe_satnica", "naziv_grupe_satnice", naziv, "id_grupa_satnice");
		}

	    /// <summary>
	    /// Same lookup shape for the reasons-for-material-difference groups.
	    /// </summary>
	    public static string IdGrupaRazlogaRazlikeMaterijala(string naziv)
	    {
		    DohvatiGrupeRazlogaRazlikeMaterijalaUMemoriju();
			return IdPoljeTablice("grupe_razloga_razlike_materijala", "naziv_grrm", naziv, "id_grupa_razloga_rm");
	    }

		/// <summary>
		/// Id-to-name lookup. Unlike the Id* methods, it does not trigger a load itself. The
		/// three-argument form is used for public tables.
		/// </summary>
		public static string GrupaObrada(string koji)
		{
			return PoljeTablice(koji, "grupe_obrada", "naziv_gob");
		}

		public static string GrupaProizvoda(string koji)
		{
			return PoljeTablice(koji, "grupe_proizvoda", "naziv_grupe_proizvoda");
		}

	    /// <summary>
	    /// Tables outside the public schema pass the schema as an extra argument, here skladiste.
	    /// </summary>
	    internal static string GrupaSkladista(string koji)
	    {
		    return PoljeTablice(koji, "skladiste", "grupe_skladista", "naziv_gsk");
	    }

		public static string GrupaSatnica(string koji)
		{
			return PoljeTablice(koji, "financije", "grupe_satnica", "naziv_grupe_satnice");
		}
		#endregion

		#region LOKACIJE

        /// <summary>
        /// The flag is passed by value, so RefreshTablicu sees whether the table was in memory at
        /// the moment of the call. wcb_lokacije is the callback it is given.
        /// </summary>
        public static void RefreshLokacije(RefreshTableType kad)
		{
			RefreshTablicu(SQL.lokacije_u_mem, kad, wcb_lokacije);
		}

		/// <summary>
		/// If the table was already loaded, only new rows are pulled, and the rebuild and alarm
		/// happen only when new rows arrived. Because of short-circuit evaluation,
		/// DohvatiNoveRedove is skipped after a fresh full load, which has already rebuilt and
		/// alarmed.
		/// </summary>
		private static void DohvatiLokacije()
		{
		    if (!DohvatiLokacijeUMemoriju() && DohvatiNoveRedove("lokacije"))
			{
				PopraviLokacije();
				alarm.AlarmLokacije();
			}
		}
		/// <summary>
		/// Locations use the schema-less overloads of RegistrirajTabluZaPracenje and DohvatiTablu.
		/// </summary>
		private static bool DohvatiLokacijeUMemoriju()
		{
			if (SQL.lokacije_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.lokacije_u_mem)
				{
					if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("lokacije");
					DohvatiTablu("lokacije", mintajm);
					SQL.lokacije_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			PopraviLokacije();
			alarm.AlarmLokacije();
			return true;
		}
		
		public static string Lokacija(string koji)
		{
			return PoljeTablice(koji, "lokacije", "naziv_lok");
		}

		public static string IdLokacija(string naziv)
		{
			DohvatiLokacijeUMemoriju();
			return IdPoljeTablice("lokacije", "naziv_lok", naziv, "id_lokacija");
		}

		/// <summary>
		/// Autocomplete key "lokacije;naziv_lok".
		/// </summary>
		internal static void PopraviLokacije()
		{
			string[] lok = BazenObjekata.PopraviCijeluTablicu("lokacije", "naziv_lok");
			Autocomplete.DodajKolekcijuPolja("lokacije;naziv_lok", lok);
		}
		#endregion

		#region ADRESAR

        public static void RefreshAdresar(RefreshTableType kad)
		{
			RefreshTablicu(SQL.adresar_u_mem, kad, wcb_adresar);
		}

		/// <summary>
		/// Same incremental-refresh logic as DohvatiLokacije, applied to the address book.
		/// </summary>
		private static void DohvatiAdresar()
		{
		    if (!DohvatiAdresarUMemoriju() && DohvatiNoveRedove("adresar"))
			{
				PopraviAdresar();
				alarm.AlarmAdresar();
			}
		}
		private static bool DohvatiAdresarUMemoriju()
		{
			if (SQL.adresar_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.adresar_u_mem)
				{
					if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("adresar");
					DohvatiTablu("adresar", mintajm);
					SQL.adresar_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}			
			PopraviAdresar();
			alarm.AlarmAdresar();
			return true;
		}

		/// <summary>
		/// Builds two filtered name lists: rows with kupac_adr true and rows with dobavljac_adr
		/// true. Each key carries the condition column and "1", so customer and supplier fields get
		/// separate lists.
		/// </summary>
		internal static void PopraviAdresar()
		{
			string[] adr = BazenObjekata.PopraviTablicuUzUvjet("adresar", "naziv_adr", "kupac_adr", true);
			string[] adr2 = BazenObjekata.PopraviTablicuUzUvjet("adresar", "naziv_adr", "dobavljac_adr", true);
			Autocomplete.DodajKolekcijuPolja("adresar;naziv_adr;kupac_adr;1", adr);
			Autocomplete.DodajKolekcijuPolja("adresar;naziv_adr;dobavljac_adr;1", adr2);
		}

		public static string NazivAdresar(string koji)
		{
			return PoljeTablice(koji, "adresar", "naziv_adr");
		}

		public static string IdAdresar(string naziv)
		{
			DohvatiAdresarUMemoriju();
			return IdPoljeTablice("adresar", "naziv_adr", naziv, "id_adresar");
		}

		/// <summary>
		/// The key is an object, so the caller may pass the id in whatever form DohvatiRowTablice
		/// accepts.
		/// </summary>
		public static DataRow AdresarRow(object koji)
		{
			return DohvatiRowTablice(koji, "adresar");
		}

		/// <summary>
		/// Reads one named value for an address-book id. The info_adresar arguments tell
		/// DohvatiPodatakIzTablice where to look, and the result comes back through vrati.
		/// </summary>
		public static bool DohvatiPodatakAdresar(string id, string podatak, out object vrati)
		{
			return DohvatiPodatakIzTablice(id, podatak, "adresar", "public", "info_adresar", "info_adresar", out vrati);
		}
		#endregion

		#region JEDINICE_MJERE

		public static void RefreshJediniceMjere(RefreshTableType kad)
		{
			RefreshTablicu(SQL.jedinice_mjere_u_mem, kad, wcb_jedinice_mjere);
		}

		/// <summary>
		/// Units of measure live in the postavke schema, so new rows are requested with the
		/// schema-and-table overload.
		/// </summary>
		private static void DohvatiJediniceMjere()
		{
		    if (!DohvatiJediniceMjereUMemoriju() && DohvatiNoveRedove("postavke", "jedinice_mjere"))
			{
				PopraviJediniceMjere();
				alarm.AlarmJediniceMjere();
			}
		}
		private static bool DohvatiJediniceMjereUMemoriju()
		{
			if (SQL.jedinice_mjere_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.jedinice_mjere_u_mem)
				{
					// Units are registered with an extra true argument that the other tables here
					// do not pass.
					if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("postavke", "jedinice_mjere", true);
					DohvatiTablu("postavke", "jedinice_mjere", mintajm);
					jedinice_mjere_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			PopraviJediniceMjere();
			alarm.AlarmJediniceMjere();
			return true;
		}

		internal static void PopraviJediniceMjere()
		{
			string[] jm = BazenObjekata.PopraviCijeluTablicu("jedinice_mjere", "naziv_jm");
			Autocomplete.DodajKolekcijuPolja("jedinice_mjere;naziv_jm", jm);
		}

		public static string JedinicaMjere(string koji)
		{
			return PoljeTablice(koji, "postavke", "jedinice_mjere", "naziv_jm");
		}

		/// <summary>
		/// Same row as JedinicaMjere, but returns the symbol column oznaka_jm instead of the name.
		/// </summary>
		public static string OznakaJediniceMjere(string koje)
		{
			return PoljeTablice(koje, "postavke", "jedinice_mjere", "oznaka_jm");
		}

		public static string IdJedinicaMjere(string naziv)
		{
			DohvatiJediniceMjereUMemoriju();
			return IdPoljeTablice("jedinice_mjere", "naziv_jm", naziv, "id_jm");
		}

		/// <summary>
		/// Resolves an id from the unit symbol rather than the unit name.
		/// </summary>
		public static string IdJedinicaMjerePrekoOznake(string oznaka)
		{
			DohvatiJediniceMjereUMemoriju();
			return IdPoljeTablice("jedinice_mjere", "oznaka_jm", oznaka, "id_jm");
		}
		#endregion
		
		#region MATERIJALI

        public static void RefreshMaterijale(RefreshTableType kad)
		{
			RefreshTablicu(SQL.materijali_u_mem, kad, wcb_materijali);
		}

		/// <summary>
		/// Same incremental-refresh logic as the other Dohvati* wrappers, applied to materials.
		/// </summary>
		private static void DohvatiMaterijale()
		{
		    if (!DohvatiMaterijaleUMemoriju() && DohvatiNoveRedove("materijali"))
			{
				PopraviMaterijale();
				alarm.AlarmMaterijali();
			}
		}
		private static bool DohvatiMaterijaleUMemoriju()
		{
			if (SQL.materijali_u_mem) return false;
			bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.materijali_u_mem)
				{
					if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("materijali");
					DohvatiTablu("materijali", mintajm);
					SQL.materijali_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}			
			PopraviMaterijale();
			alarm.AlarmMaterijali();
			return true;
		}

		/// <summary>
		/// Uses PopraviTablicu rather than PopraviCijeluTablicu and registers two lists, one of
		/// material names and one of material codes.
		/// </summary>
		internal static void PopraviMaterijale()
		{
			string[] mat = BazenObjekata.PopraviTablicu("materijali", "naziv_mat");
			string[] mat2 = BazenObjekata.PopraviTablicu("materijali", "oznaka_mat");
			Autocomplete.DodajKolekcijuPolja("materijali;naziv_mat", mat);
			Autocomplete.DodajKolekcijuPolja("materijali;oznaka_mat", mat2);
		}

		public static string Materijal(string koji)
		{
			return PoljeTablice(koji, "materijali", "naziv_mat");
		}

		public static string OznakaMat(string koji)
		{
			return PoljeTablice(koji, "materijali", "oznaka_mat");
		}

		/// <summary>
		/// Returns the sum of the tax rates of every group the material belongs to. If no group has
		/// a rate, it falls back to the single rate, and if that is empty it returns 0.
		/// </summary>
		public static decimal PoreznaStopaMaterijala(string id)
		{
			decimal vrati = 0;
			bool ima = false;

			// Both tables must be in podaciDS, because Rows.Find below reads them by primary key.
			RefreshGrupeMaterijala(RefreshTableType.NowIfNotInMemory);
			RefreshPorezneStope(RefreshTableType.NowIfNotInMemory);

			// idemo za sve grupe u kojima postoji materijal - za svaku provjeravamo porez pa zbrajamo
			DataRow[] prip = BazenObjekata.DohvatiPripadnost("public", "pripadnost_materijala", "id_materijal=" + id);
			// Example: a material in two groups, with rates 5 and 13, yields 18. Groups whose
			// id_stopa is DBNull add nothing.
			for (int k = 0; k < prip.Length; k++)
			{
				DataRow grupa = podaciDS.Tables["grupe_materijala"].Rows.Find(prip[k]["id_grupa_mat"]);
				if (grupa["id_stopa"] != DBNull.Value)
				{
					DataRow stopa = podaciDS.Tables["porezne_stope"].Rows.Find(grupa["id_stopa"]);
					vrati += (decimal)stopa["iznos_pst"];
					ima = true;
				}
			}
			// ima separates "no group has a rate" from "rates sum to zero". A group with rate 0
			// returns 0 here instead of falling back.
			if (ima) return vrati;

			// nema definiranog poreza, valja pogledati ima li jedinstvena stopa
			if (JedinstvenaPoreznaStopa.Length > 0) return BazenObjekata.ParseDecimal(JedinstvenaPoreznaStopa);

			// nema jedinstvene stope, vralja se 0
			return 0;
		}

		public static DataRow MaterijalRow(object koji)
		{
			return DohvatiRowTablice(koji, "materijali");
		}

		/// <summary>
		/// Looks the material up by its code oznaka_mat, not by name. IdMaterijalPrekoNaziva
		/// searches by name.
		/// </summary>
		public static string IdMaterijal(string oznaka)
		{
			DohvatiMaterijaleUMemoriju();
			return IdPoljeTablice("materijali", "oznaka_mat", oznaka, "id_materijal");
		}

		public static string IdMaterijalPrekoNaziva(string naziv)
		{
			DohvatiMaterijaleUMemoriju();
			return IdPoljeTablice("materijali", "naziv_mat", naziv, "id_materijal");
		}
		#endregion

		#region RADNI NALOZI

		/// <summary>
		/// Returns -2 when writing is disabled, -1 on an exception, 0 when the function reports
		/// updt = 0, and 1 on success. When sbrn is empty, a new order is created and its id is
		/// written back into sbrn.
		/// </summary>
		internal static int SpremiRadniNalog(ref string sbrn, frmRadniNalog rnas)
		{

			// Returns before status.SpojiNaBazu, so a disabled write leaves the connection status
			// untouched.
			if (!SQL.useWrite) return -2;

			status.SpojiNaBazu();

			// u try/catch blokovima trebaju biti uvijek novi objekti, inace problem kod parallel izvrsavanja
			using (NpgsqlConnection com = new NpgsqlConnection(pgConnUpdt.ConnectionString))
			{
				try
				{
					NpgsqlCommand ncom = com.CreateCommand();
					ncom.CommandType = CommandType.Text;

					ncom.Parameters.Clear();
					// Arguments are bound by name to the @ placeholders. updt is not among them
					// and is read back as an Output parameter after execution.
					ncom.CommandText = "SELECT * FROM " + "proizvodnja.spremi_jednostavni_radni_nalog" +
						"(@id,@aut_nrn,@naziv,@datum,@aktivan,@rok,@idplaca,@idradnik,@_komentar,@telefon,@broj_obrada,@obrade,@opisi,@vremena,@vanjske,@broj_materijala,@materijali,@ulazna_kolicina,@vrijeme)";

					ncom.Parameters.Clear();
					// InputOutput: NULL goes in when sbrn is empty, and the value the function
					// returns is read at the end as the order id.
					ncom.Parameters.Add("id", NpgsqlTypes.NpgsqlDbType.Bigint).Direction = ParameterDirection.InputOutput;
					if (String.IsNullOrEmpty(sbrn)) ncom.Parameters["id"].Value = DBNull.Value;
					else ncom.Parameters["id"].Value = long.Parse(sbrn);

					// input ide null da dohvati auto-increment count
					ncom.Parameters.Add("aut_nrn", NpgsqlTypes.NpgsqlDbType.Boolean).Value = rnas.cbAutNRN.Checked;
					ncom.Parameters.Add("naziv", NpgsqlTypes.NpgsqlDbType.Varchar).Value = rnas.tbNazivRN.Text;
					// A null picker value is sent as DBNull, since a parameter value cannot be a
					// C# null.
					ncom.Parameters.Add("datum", NpgsqlTypes.NpgsqlDbType.Date).Value = rnas.dtpDatum.Value ?? (object)DBNull.Value;
					ncom.Parameters.Add("aktivan", NpgsqlTypes.NpgsqlDbType.Boolean).Value = true;

					if (rnas.cbRokIzNP.Checked) ncom.Parameters.Add("rok", NpgsqlTypes.NpgsqlDbType.Date).Value = rnas.dtpRokIzNP.Value ?? (object)DBNull.Value;
					else ncom.Parameters.Add("rok", NpgsqlTypes.NpgsqlDbType.Date).Value = DBNull.Value;

					ncom.Parameters.Add("idplaca", NpgsqlTypes.NpgsqlDbType.Integer).Value = BazenObjekata.VrijednostKontroleInteger(rnas.tbTereti.VrijednostKontrole().ToString());
					ncom.Parameters.Add("idradnik", NpgsqlTypes.NpgsqlDbType.Integer).Value = BazenObjekata.VrijednostKontroleInteger(rnas.tbRadnik.VrijednostKontrole().ToString());
					ncom.Parameters.Add("_komentar", NpgsqlTypes.NpgsqlDbType.Varchar).Value = rnas.tbKomentar.Text;
					ncom.Parameters.Add("telefon", NpgsqlTypes.NpgsqlDbType.Varchar).Value = rnas.tbTelefon.Text;

					// The four arrays run in parallel, so index j in each describes the same
					// processing row.
					int length = rnas.podaciRN.obrade.Rows.Count;
					int[] obrade = new int[length];
					string[] opisi = new string[length];
					decimal[] vremena = new decimal[length];
					bool[] vanjske = new bool[length];
					for (int j = 0; j < rnas.podaciRN.obrade.Rows.Count; j++)
					{
						DataRow pod = rnas.podaciRN.obrade.Rows[j];
						obrade[j] = (int)pod["id_obrada"];
						opisi[j] = pod["opis_rada"].ToString();
						// vrijeme_izr is multiplied by 60 before sending, for example 1.5 becomes
						// 90.
						vremena[j] = (decimal)pod["vrijeme_izr"] * 60;
						vanjske[j] = false;
					}

					ncom.Parameters.Add("broj_obrada", NpgsqlTypes.NpgsqlDbType.Integer).Value = rnas.podaciRN.obrade.Rows.Count;
					ncom.Parameters.Add("obrade", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Integer).Value = obrade;
					ncom.Parameters.Add("opisi", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Varchar).Value = opisi;
					ncom.Parameters.Add("vremena", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Numeric).Value = vremena;
					ncom.Parameters.Add("vanjske", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Boolean).Value = vanjske;

					// Materials use the same parallel-array layout: matid[j] pairs with kmatid[j].
					length = rnas.podaciRN.materijali.Rows.Count;
					int[] matid = new int[length];
					decimal[] kmatid = new decimal[length];
					for (int j = 0; j < rnas.podaciRN.materijali.Rows.Count; j++)
					{
						DataRow pod = rnas.podaciRN.materijali.Rows[j];
						matid[j] = (int)pod["id_materijal"];
						kmatid[j] = (decimal)pod["kolicina_mat"];
					}

					ncom.Parameters.Add("broj_materijala", NpgsqlTypes.NpgsqlDbType.Integer).Value = rnas.podaciRN.materijali.Rows.Count;
					ncom.Parameters.Add("materijali", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Integer).Value = matid;
					ncom.Parameters.Add("ulazna_kolicina", NpgsqlTypes.NpgsqlDbType.Array | NpgsqlTypes.NpgsqlDbType.Numeric).Value = kmatid;

					// Sends the form's last-modified time so the function can compare it with the
					// stored one.
					ncom.Parameters.Add("vrijeme", NpgsqlTypes.NpgsqlDbType.TimestampTZ).Direction = ParameterDirection.InputOutput;
					ncom.Parameters["vrijeme"].Value = rnas.zadnja_izmjena;

					ncom.Parameters.Add("updt", NpgsqlTypes.NpgsqlDbType.Integer).Direction = ParameterDirection.Output;

					com.Open();
					ncom.ExecuteNonQuery();

					// A value of 0 ends the call with status failure and no alarms.
					int updt = (int)ncom.Parameters["updt"].Value;

					if (updt == 0)
					{
						if (com.State == ConnectionState.Open)
						{
							com.Close();
							status.NeuspjesnoSpajanje();
						}
						return 0;
					}
					// Read before Close. sbrn is overwritten only when it was empty, so an update
					// keeps the caller's id.
					string vrati = ncom.Parameters["id"].Value.ToString();

					com.Close();
					status.UspjesnoSpajanje();

					// kad sam radio insert, to sam vratio(stavio u sbrn), sada vracam preko parametra
					if (String.IsNullOrEmpty(sbrn))
						sbrn = vrati;
				}
				catch (Exception e)
				{
					// The using block disposes the connection anyway; closing here puts it back in
					// the closed state before the status is updated.
					if (com.State == ConnectionState.Open) com.Close();
					LogExceptions(e);
					status.NeuspjesnoSpajanje();
					return -1;
				}
			}
			// Reached only on success, because every failure path returns earlier.
			alarm.AlarmRadniNalozi();
			alarm.AlarmAktivniRadniNalozi();
			return 1;
		}

		/// <summary>
		/// Fills the three tables the caller supplies from three stored functions. Returns false
		/// for a non-numeric id or any exception.
		/// </summary>
		internal static bool DohvatiDetaljeRadnogNaloga(string idrn, DataTable podaci, DataTable obrade, DataTable materijali)
		{
			// Uses the shared read command, or the update command when useRead is false. Both are
			// shared objects, which is why the full monitor is taken below.
			NpgsqlCommand scom = SQL.pgComRead;
			// kad je u transakciji
			if (!SQL.useRead) scom = SQL.pgComUpdt;

			try
			{
				// Enter blocks without a timeout, unlike the loaders' TryEnter, because the shared
				// command must not be used by two threads at once.
				System.Threading.Monitor.Enter(SQL.sync);

				long idBroj;
				// The id is parsed and then re-formatted with the invariant culture, so only
				// integer text is put into the SQL. For "12a", false is returned before any query,
				// and finally still releases the monitor.
				if (!long.TryParse(idrn, out idBroj)) return false;
				string idTekst = idBroj.ToString(System.Globalization.CultureInfo.InvariantCulture);

				scom.CommandType = CommandType.Text;

				scom.Parameters.Clear();
				scom.CommandText = "SELECT * FROM " + "proizvodnja.dohvati_podatke_jednostavnog_radnog_naloga(" + idTekst + ")";
				// Each fill builds a new adapter on the same command after CommandText is changed.
				NpgsqlDataAdapter ndap = new NpgsqlDataAdapter(scom);
				ndap.Fill(podaci);

				scom.CommandText = "SELECT * FROM " + "proizvodnja.dohvati_obrade_jednostavnog_radnog_naloga(" + idTekst + ")";
				ndap = new NpgsqlDataAdapter(scom);
				ndap.Fill(obrade);

				scom.CommandText = "SELECT * FROM " + "proizvodnja.dohvati_materijale_jednostavnog_radnog_naloga(" + idTekst + ")";
				ndap = new NpgsqlDataAdapter(scom);
				ndap.Fill(materijali);

				return true;
			}
			catch (Exception e)
			{
				LogExceptions(e);
				return false;
			}
			finally
			{
				System.Threading.Monitor.Exit(SQL.sync);
			}
		}

		// vrijeme je zadnje azuriranje i salje se zbog provjere
		internal static int OtkaziRadniNalog(string idrn, DateTime vrijeme)
		{
			// Return codes match SpremiRadniNalog: -2 disabled, -1 exception, 0 when the function
			// reports updt = 0, 1 on success.
			if (!SQL.useWrite) return -2;

			status.SpojiNaBazu();

			// u try/catch blokovima trebaju biti uvijek novi objekti, inace problem kod parallel izvrsavanja
			using (NpgsqlConnection com = new NpgsqlConnection(pgConnUpdt.ConnectionString))
			{
				try
				{
					NpgsqlCommand ncom = com.CreateCommand();
					ncom.CommandType = CommandType.Text;

					ncom.Parameters.Clear();
					ncom.CommandText = "SELECT * FROM " + "proizvodnja.otkazi_jednostavan_radni_nalog(@idrn,@zadnji)";

					ncom.Parameters.Clear();
					ncom.Parameters.Add("idrn", NpgsqlTypes.NpgsqlDbType.Bigint).Value = long.Parse(idrn);
					// zadnji carries the caller's last-update time, the check value noted above
					// the method.
					ncom.Parameters.Add("zadnji", NpgsqlTypes.NpgsqlDbType.TimestampTZ).Value = vrijeme;

					ncom.Parameters.Add("updt", NpgsqlTypes.NpgsqlDbType.Integer).Direction = ParameterDirection.Output;

					com.Open();
					ncom.ExecuteNonQuery();

					int updt = (int)ncom.Parameters["updt"].Value;
					// Closed before updt is tested, so both outcomes leave the connection closed.
					com.Close();
					if (updt == 0)
					{
						status.NeuspjesnoSpajanje();
						return 0;
					}
					status.UspjesnoSpajanje();
				}
				catch (Exception e)
				{
					if (com.State == ConnectionState.Open) com.Close();
					LogExceptions(e);
					status.NeuspjesnoSpajanje();
					return -1;
				}
			}
			// The "C" argument is passed with the order id, and the list alarms follow. Together
			// with SpremiRadniNalog's alarms, these are the only ones raised after a cancel.
			alarm.AlarmRadniNalog(idrn, "C");
			alarm.AlarmRadniNalozi();
			alarm.AlarmAktivniRadniNalozi();
			return 1;
		}

		#endregion

		#region RADNA MJESTA

	    public static void RefreshRadnaMjesta(RefreshTableType kad)
		{			
			RefreshTablicu(SQL.radna_mjesta_u_mem, kad, wcb_radna_mjesta);
		}

		private static void DohvatiRadnaMjesta()
		{
		    if (!DohvatiRadnaMjestaUMemoriju() && DohvatiNoveRedove("radna_mjesta"))
			{
				PopraviRadnaMjesta();
				alarm.AlarmRadnaMjesta();
			}
		}
		/// <summary>
		/// Besides radna_mjesta, this loads the processing-to-workplace and worker-to-workplace
		/// membership tables. One RadnaMjestaChanged handler refreshes both.
		/// </summary>
		private static bool DohvatiRadnaMjestaUMemoriju()
		{
			if (SQL.radna_mjesta_u_mem) return false;
		    bool got_lock = false;
			try
			{
				got_lock = System.Threading.Monitor.TryEnter(SQL.sync, RefreshTableTimeout);
				if (!SQL.radna_mjesta_u_mem)
				{
					if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("radna_mjesta");
					DohvatiTablu("radna_mjesta", mintajm);

					// The same key array is shared by both handler calls.
					string[] pk1 = new string[] { "id_radno_mjesto" };
					DohvatiCijeluTablu("public", "pripadnost_obrada_radnom_mjestu", 0, 1);
					DohvatiCijeluTablu("public", "pripadnost_radnika_radnom_mjestu", 0, 1);
                    
					alarm.RadnaMjestaChanged += delegate
						{
							SQL.DohvatiNoveElemente("pripadnost_obrada_radnom_mjestu", "radna_mjesta", pk1);
							SQL.DohvatiNoveElemente("pripadnost_radnika_radnom_mjestu", "radna_mjesta", pk1);
						};
					SQL.radna_mjesta_u_mem = true;
				}
				else
					return false;
			}
			finally
			{
				if (got_lock)
					System.Threading.Monitor.Exit(SQL.sync);
			}
			PopraviRadnaMjesta();
			alarm.AlarmRadnaMjesta();
			return true;
		}

		/// <summary>
		/// Autocomplete key "radna_mjesta;naziv_rmj".
		/// </summary>
		internal static void PopraviRadnaMjesta()
		{
			string[] rm = BazenObjekata.PopraviTablicu("radna_mjesta", "naziv_rmj");
			Autocomplete.DodajKolekcijuPolja("radna_mjesta;naziv_rmj", rm);
		}

		/// <summary>
		/// Loads the table if needed, then resolves the workplace id from naziv_rmj.
		/// </summary>
		public static string IdRadnoMjesto(string naziv)
		{
			DohvatiRadnaMjestaUMemoriju();
			return IdPoljeTablice("radna_mjesta", "naziv_rmj", naziv, "id_radno_mjesto");
		}
		#endregion

        #region VALUTE

	    /// <summary>
	    /// Only the refresh entry point for currencies is defined in this region.
	    /// </summary>
	    public static void RefreshValute(RefreshTableType kad)
		{			
			RefreshTablicu(SQL.valute_u_mem, kad, wcb_valute);
		}
		#endregion
	}
}
