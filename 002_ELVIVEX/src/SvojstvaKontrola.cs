/*
 * Keeps string values under string names in a password-protected SQLite file in the user's
 * application data folder, and caches each value read or written in memory so that later reads
 * skip the query. ProcitajSvojstvo and SpremiSvojstvo both lock the same object. Each opens the
 * one shared connection lazily through OtvoriKonekciju and reuses the one shared command, clearing
 * its parameters first. ZatvoriKonekciju sets the connection and command to null, so the next call
 * opens them again. SpremiKontrole walks a tree of controls and asks each one that implements
 * IObjectProperty to save itself.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace ELVIVEX
{
    ///<summary>
    /// Razred koji spašava/učitava od one vrste svojstava koje se stavljaju koom smo primjerku kontrole npr. color, Cursor...
    /// </summary>
    public static class SvojstvaKontrola
    {
        #region Svojstva

        #region LocalID
        //shadow propertija, koji ce napraviti LocalID ako nema
        //pa vratiti njegovu vrijednost
        private static byte[] local_id;
        private static byte[] LocalID
        {
            // The bytes are worked out on the first read only and kept in local_id, so every later
            // read returns the same array and the file is always opened with the same password.
            get
            {
                if (local_id == null) //nema ga - ili ga nikad nije bilo ili ga je netko obrisao
                {
                    if(CallOutsideDll.SupportClassAvailable())
                        local_id = CallOutsideDll.GetUniqueIdBytes();
                    else
                        local_id = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 }; // placeholder
                }
                return local_id;
            }
        }
        #endregion

        #endregion

        #region Protected metode

        private static object sync =new object();
        /// <summary>
        /// This and vrijednosti_kontrola are parallel lists: the value for nazivi_kontrola[i] is
        /// vrijednosti_kontrola[i]. SpremiKontroluUMemoriju keeps them in step, and a lookup is a
        /// linear IndexOf.
        /// </summary>
        private static Collection<string> nazivi_kontrola = new Collection<string>();
        private static Collection<string> vrijednosti_kontrola = new Collection<string>();

        /// <summary>
        /// Cita iz baze svojstvo, ali najprije iz memorije ako je vec tamo citano
        /// </summary>
        internal static string ProcitajSvojstvo(string naziv)
        {
            Object retval;
            lock (sync)
            {
                // A cache hit returns before the database is touched.
                int indeks = nazivi_kontrola.IndexOf(naziv);
                if (indeks >= 0)
                    return vrijednosti_kontrola[indeks];

                // A failure to open or query gives the same empty string as a missing row, and
                // nothing is cached.
                try
                {
                    OtvoriKonekciju();
                    com.Parameters.Clear();
                    com.CommandText = "SELECT vrijednost FROM SvojstvaKontrola WHERE naziv=@naziv";
                    com.Parameters.Add("@naziv",System.Data.DbType.String).Value = naziv;
                    retval = com.ExecuteScalar();
                }
                catch
                {
                    //Tu je greška
                    return string.Empty;
                }
                // ExecuteScalar gives null when no row matches. Such names are not cached, so
                // every later call queries again.
                if (retval == null)
                    return string.Empty;
                SpremiKontroluUMemoriju(naziv, retval.ToString());
                return retval.ToString();
            }
        }

        #region Baza podataka -------------------------------

        internal static void OtvoriKonekciju()
        {
            if (conn == null)
            {
                // The check runs before the connection is made, because opening creates the file.
                // A file that did not exist gets its table right after Open.
                bool baza_postoji = File.Exists(fajl);
                conn = new SQLiteConnection("Data Source=" + fajl);
                try
                {
                    // The password is set before Open so that it applies when the file is opened.
                    conn.SetPassword(LocalID);
                    com = conn.CreateCommand();

                    conn.Open();
                }
                catch
                {
                    // Resetting conn and com lets the next call start again from nothing. The
                    // rethrow lets the callers' catch return an empty string or false.
                    ZatvoriKonekciju();
                    throw;
                }
                if (!baza_postoji)
                {
                    CreateSvojstvaTable(com);
                }
            }
        }

        internal static void ZatvoriKonekciju()
        {
            try
            {
                // Errors during close are swallowed. Setting both fields to null makes
                // OtvoriKonekciju treat the connection as absent.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                    com = null;
                }
            }
            catch (Exception)
            { }

        }

        private static void ClearSvojstva()
        {
            // Only the file is deleted. The cached names and values in memory stay as they are.
            if (File.Exists(fajl))
                File.Delete(fajl);
        }

        private static void CreateSvojstvaTable(SQLiteCommand com)
        {
            
            // naziv is the primary key, so each name has at most one row. That is why
            // SpremiSvojstvo chooses between UPDATE and INSERT.
            com.CommandText = "CREATE TABLE SvojstvaKontrola (naziv VARCHAR PRIMARY KEY, vrijednost VARCHAR);";
            com.ExecuteNonQuery();
        }

        #endregion -----------------------------------------------------------------------

        internal static bool SpremiSvojstvo(string parametar, string svojstvo)
        {
            lock (sync)
            {

                int result = 0;
                try
                {
                    OtvoriKonekciju();
                    com.Parameters.Clear();
                    com.CommandText = "SELECT COUNT(*) FROM SvojstvaKontrola WHERE naziv=@naziv";
                    com.Parameters.Add("@naziv", System.Data.DbType.String).Value = parametar;
                    // SQLite returns COUNT(*) as a long. For example, 0 leads to INSERT and 1
                    // leads to UPDATE.
                    long kolicina = (long)com.ExecuteScalar();

                    if (kolicina == 0)
                        com.CommandText = "INSERT INTO SvojstvaKontrola (naziv, vrijednost) VALUES(@naziv,@vrijednost);";
                    else
                        com.CommandText = "UPDATE SvojstvaKontrola SET vrijednost=@vrijednost WHERE naziv=@naziv";

                    // The @naziv parameter from the count query stays on the command and is
                    // reused, so only @vrijednost is added here.
                    com.Parameters.Add("@vrijednost",System.Data.DbType.String).Value = svojstvo;

                    result = com.ExecuteNonQuery();

                    // The cache is updated only after the write has run without throwing.
                    SpremiKontroluUMemoriju(parametar, svojstvo);
                }
                catch { return false; }
                // ExecuteNonQuery returns the number of affected rows, which is 1 for the insert
                // or for the update of the single row, so true is returned.
                return result > 0;
            }
        }
        /// <summary>
        /// Metoda koja zapamti svojstvo u memoriji
        /// </summary>
        private static void SpremiKontroluUMemoriju(string ime, string vrijednost)
        {
            int indeks = nazivi_kontrola.IndexOf(ime);
            if (indeks < 0)
            {
                nazivi_kontrola.Add(ime);
                vrijednosti_kontrola.Add(vrijednost);
            }
            else
            {
                vrijednosti_kontrola[indeks] = vrijednost;
            }
        }
        #endregion

        /// <summary>
        /// Metoda koja reqrzivno prolazi kroz kolekciju kontrola i sprema objectdata u bazu
        /// </summary>
        internal static void SpremiKontrole(Control.ControlCollection kontrole)
        {
            // The walk is depth-first: each control saves before its children, and children before
            // the next sibling.
            for (int i = 0; i < kontrole.Count; i++)
            {
                Control ctrl = kontrole[i];
                IObjectProperty io = ctrl as IObjectProperty;
                if (io != null)
                    io.SaveProperty();

                if (ctrl.Controls.Count > 0)
                    SpremiKontrole(ctrl.Controls);
            }
        }



        #region KONEKCIJA
        /// <summary>
        /// The file is a file named "svojstva" directly inside Application.UserAppDataPath, joined
        /// with the platform's directory separator.
        /// </summary>
        private static string fajl = Application.UserAppDataPath + Path.DirectorySeparatorChar + "svojstva";
        
        private static SQLiteConnection conn;
        private static SQLiteCommand com;
        #endregion

    }
}
