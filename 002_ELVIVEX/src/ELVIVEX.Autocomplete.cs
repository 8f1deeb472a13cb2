/*
 * Keeps a lock-guarded registry that maps name strings to arrays of suggestion strings, and fills
 * a WinForms TextBox's AutoCompleteCustomSource either from that registry or from an array passed
 * in. The registry is two parallel collections that share index positions. The three methods that
 * use lock_kolekcije_polja wait with Monitor.TryEnter; on timeout they call SQL.ReportError and
 * return without changing anything. The remaining methods set up an elvivexAutoCompleteTextBox by
 * passing fixed column, schema and table name strings for departments, workers, shifts, products,
 * operations and materials.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using ELVIVEX.Kontrole;

namespace ELVIVEX
{
	public static class Autocomplete
	{
		/// <summary>
		/// One lock object is shared by DodajKolekcijuPolja, PuniTextBoxKP and PuniTextBoxPolje, so
		/// the two parallel collections are always read and written together.
		/// </summary>
		static object lock_kolekcije_polja = new object();
		
		// lista svih tablica koje imaju definirana polja za autocomplete
		static Collection<string[]> poljaTablica = new Collection<string[]>();
		// nazivi tablica (eventualno prazan string) koji odgovaraju poljaTablica
		static Collection<string> redniBrojeviTablica = new Collection<string>();
		
		/// <summary>
		/// Wait time in milliseconds for Monitor.TryEnter: 10000 means giving up after 10 seconds.
		/// </summary>
		static int lockTimeout = 10000;
		
		// ostvarena thread safe dodavanja polja
		public static void DodajKolekcijuPolja(string tablica, string[] polje)
		{
			// Records whether the lock was actually acquired, so finally calls Monitor.Exit only
			// on a held monitor; Exit on an unheld one throws SynchronizationLockException.
			bool taken = false;
			
			try
			{
				taken = System.Threading.Monitor.TryEnter(lock_kolekcije_polja, lockTimeout);
				
				if(!taken)
				{
					SQL.ReportError("nisam usao u lock " + tablica);
					return;
				}
				
				// Index i in redniBrojeviTablica matches index i in poljaTablica. A new name
				// appends to both, and a known name replaces only its array: adding "a", then "b",
				// then "a" again leaves two entries, with the second "a" array at index 0.
				int index = redniBrojeviTablica.IndexOf(tablica);
				if(index == -1)
				{
					redniBrojeviTablica.Add(tablica);
					poljaTablica.Add(polje);
				}
				else poljaTablica[index] = polje;
			}
			finally
			{
				if(taken)
					System.Threading.Monitor.Exit(lock_kolekcije_polja);
			}
		}
		
		// dohvat kolekcije imena kontrola autoCompletea
		static string[] DohvatiPolje(string tablica)
		{
			// Takes no lock itself, because its callers already hold lock_kolekcije_polja; an
			// unknown name gives an empty array, so AddRange then adds nothing.
			int index = redniBrojeviTablica.IndexOf(tablica);
			if(index >= 0)
				return poljaTablica[index];
			else return new string[]{};
		}
		
		// postavlja vrijednosti u autocomplete textbox
		// t - textbox
		// polje - varijabla iz koje vrijednosti dolaze
		// cisti - da li ocistiti dohvacene vrijednosti, true - ocistit ce se
		public static void PuniTextBoxKP(TextBox t, string polje, bool cisti)
		{
			bool taken = false;
			
			try
			{
				taken = System.Threading.Monitor.TryEnter(lock_kolekcije_polja, lockTimeout);
				
				if(!taken)
				{
					SQL.ReportError("nisam usao u lock tbkp " + polje);
					return;
				}
				
				// With cisti false, the registered values are added after whatever the source
				// already holds.
				if(cisti)
					t.AutoCompleteCustomSource.Clear();
				// Here polje is a registry key to look up, not the values themselves.
				t.AutoCompleteCustomSource.AddRange(DohvatiPolje(polje));
			}
			finally
			{
				if(taken)
					System.Threading.Monitor.Exit(lock_kolekcije_polja);
			}
		}
		
		/// <summary>
		/// Uses the same lock and clearing rule as PuniTextBoxKP but adds the given array directly,
		/// without a registry lookup.
		/// </summary>
		internal static void PuniTextBoxPolje(TextBox t, string[] polje, bool cisti)
		{
			bool taken = false;
			
			try
			{
				taken = System.Threading.Monitor.TryEnter(lock_kolekcije_polja, lockTimeout);
				
				if(!taken)
				{
					SQL.ReportError("nisam usao u lock tb " + polje);
					return;
				}
				if(cisti)
					t.AutoCompleteCustomSource.Clear();
				t.AutoCompleteCustomSource.AddRange(polje);
			}
			finally
			{
				if(taken)
					System.Threading.Monitor.Exit(lock_kolekcije_polja);
			}
		}

        public static void OcistiAutocompleteTB(elvivexAutoCompleteTextBox tb)
        {
            // Every string argument is empty, with true as the last argument.
            tb.PostaviNoveOsnovneParametre(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);
        }

	    public static void PostaviOdabirOdjelaTB(elvivexAutoCompleteTextBox tb, bool init)
	    {
	        // The setters below pass arguments in one pattern: an id column, a display column, a
	        // description column, a schema name ("public" is the PostgreSQL default schema) and a
	        // table name.
	        tb.PostaviNoveOsnovneParametre("id_odjel", "naziv_odj", "opis_odj", "public", "odjeli", init);
	    }

		public static void PostaviOdabirRadnikaTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_radnik", "naziv_rdn", "opis_rdn", "public", "radnici", init);
		}

		public static void PostaviOdabirSmjeneTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_smjena", "naziv_smjene", "opis_smjene", "raspored", "smjene", init);
		}

		public static void PostaviOdabirOznakeProizvodaTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_proizvod", "oznaka_proizvoda", "opis_proizvoda", "public", "proizvodi", init);
		}
		
		public static void PostaviOdabirNazivaProizvodaTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_proizvod", "naziv_proizvoda", "opis_proizvoda", "public", "proizvodi", init);
		}

		public static void PostaviOdabirOznakeObradeTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			// Unlike most setters, operations pass an empty description argument.
			tb.PostaviNoveOsnovneParametre("id_obrada", "naziv_obr", string.Empty, "public", "obrade", init);
		}
		
		public static void PostaviOdabirNazivaObradeTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			// Same id column as PostaviOdabirOznakeObradeTB, but a different table under the
			// "proizvodnja" schema argument.
			tb.PostaviNoveOsnovneParametre("id_obrada", "stvarni_naziv_obrade", string.Empty, "proizvodnja", "dodatni_podaci_obrade", init);
		}

		public static void PostaviOdabirOznakeMaterijalaTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_materijal", "oznaka_mat", "opis_mat", "public", "materijali", init);
		}
		
		public static void PostaviOdabirNazivaMaterijalaTB(elvivexAutoCompleteTextBox tb, bool init)
		{
			tb.PostaviNoveOsnovneParametre("id_materijal", "naziv_mat", "opis_mat", "public", "materijali", init);
		}

	    public static void PostaviOdabirKontrole(elvivexAutoCompleteTextBox tb, string tip)
	    {
            // Only "smjena", "radnik" and "odjel" are recognised, each with init true, and the
            // match is exact and case-sensitive; any other value, null included, falls to
            // OcistiAutocompleteTB.
            if (tip == "smjena") PostaviOdabirSmjeneTB(tb, true);
            else if(tip == "radnik") PostaviOdabirRadnikaTB(tb, true);
            else if (tip == "odjel") PostaviOdabirOdjelaTB(tb, true);
            else Autocomplete.OcistiAutocompleteTB(tb);
        }
	}
}
