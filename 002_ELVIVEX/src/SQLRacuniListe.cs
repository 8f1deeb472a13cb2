using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Reflection;
using System.Threading;
using System.Data;
#if PocaSQL
using System.Data.SQLite;
#endif
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace ELVIVEX
{
    /// <summary>
    /// Klasa koja sadrži sve funkcije za komunikaciju s bazom podataka. 
    /// SQL = Structured Query Language
    /// </summary>
    public static partial class SQL
    {
        public static string IdPoreznaStopa(string naziv)
        {
            if (!porezne_stope_u_mem)
            {
                DohvatiPorezneStopeUMemoriju();
            }
            return IdPoljeTablice("porezne_stope", "naziv_pst", naziv, "id_stopa");
        }
        /// <summary>
        /// Funkcija za spremanje izlaznog računa - u bazu se spremaju glava dokumenta i svi pripadni stavci pomoću postgresql storedprocedure računi.spremi_jednostavan_izlazni_racun;
        /// </summary>
        /// <param name="id">ID (ključ) spremanog izlaznog računa</param>
        /// <param name="poslovnica">Poslovnica (dio composite ključa) spremanog izlaznog računa</param>
        /// <param name="rac">Forma koja sadrži sve detalje izlaznog računa koji se spremaju</param>
        /// <param name="force">Jesu li spremane promjene u svemu jednake podacima u bazi (to se uspoređuje pomoću zadnje izmjene dokumenta) - forsirati spremanje ili ga odbiti ako podaci u bazi nisu svježi</param>
        /// <returns>-1 ako nije uspjelo spremanje u bazu, 0 ako je odbijeno (rev. mismatch, zaključavanje dokumenta...), 1 ako je spremanje uspješno, -2 ako nema pristupa bazi</returns>
        internal static int SpremiRacun(ref string id, ref string poslovnica, frmIzlazniRacun rac, bool force)
        {
            if (!useWrite)
            {
                return -2;
            }
            status.SpojiNaBazu();
            using (NpgsqlConnection pgCon = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                try
                {
                    NpgsqlCommand cmd = pgCon.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT * FROM " + "racuni.spremi_jednostavan_izlazni_racun(@idracun,@poslovnica,@tip,@aut_brr,@naziv,@kupac,@rabat,@porez,@iznos,@cijena_slanja,@datum,@prema_narudzbi,@broj_nar,@datum_nar,@koristi_otp,@aut_br_otp,@broj_otp,@datum_otp,@broj_stavki,@ajdiji,@tipovi,@oznake,@nazivi,@kolicine,@jedinice_mjere,@cijene,@iznosi,@stope,@zadnji,@forsaj)";
                    cmd.Parameters.Add("idracun", NpgsqlDbType.Bigint).Direction = ParameterDirection.InputOutput;
                    if (!string.IsNullOrEmpty(id))
                    {
                        cmd.Parameters["idracun"].Value = long.Parse(id);
                    }
                    else
                    {
                        cmd.Parameters["idracun"].Value = DBNull.Value;
                    }
                    cmd.Parameters.Add("poslovnica", NpgsqlDbType.Integer).Direction = ParameterDirection.InputOutput;
                    if (string.IsNullOrEmpty(poslovnica))
                    {
                        cmd.Parameters["poslovnica"].Value = DBNull.Value;
                    }
                    else
                    {
                        cmd.Parameters["poslovnica"].Value = int.Parse(poslovnica);
                    }

                    Int16 tipRacuna = 1;
                    if (rac.rbPredracun.Checked) { tipRacuna = 2; }
                    cmd.Parameters.Add("tip", NpgsqlDbType.Smallint).Value = tipRacuna;
                    cmd.Parameters.Add("aut_brr", NpgsqlDbType.Boolean).Value = rac.cbRacun.Checked;
                    cmd.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = rac.tbRacun.Text;
                    cmd.Parameters.Add("kupac", NpgsqlDbType.Integer).Value = (rac.id_kupac.Length > 0) ? (object)int.Parse(rac.id_kupac) : DBNull.Value;
                    cmd.Parameters.Add("rabat", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rac.tbRabat.Text);
                    cmd.Parameters.Add("porez", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rac.tbPorez.Text);
                    cmd.Parameters.Add("iznos", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rac.tbSveUkIznos.Text);
                    cmd.Parameters.Add("cijena_slanja", NpgsqlDbType.Numeric).Value = BazenObjekata.VrijednostKontroleDecimal(rac.tbSlanjeIznos.Text);
                    cmd.Parameters.Add("datum", NpgsqlDbType.Date).Value = rac.dtpDatum.Value ?? (object)DBNull.Value;
                    cmd.Parameters.Add("prema_narudzbi", NpgsqlDbType.Boolean).Value = rac.cbNarudzba.Checked;
                    cmd.Parameters.Add("broj_nar", NpgsqlDbType.Varchar).Value = rac.tbNarudzba.Text;
                    cmd.Parameters.Add("datum_nar", NpgsqlDbType.Date).Value = rac.dtpNarudzba.Value ?? (object)DBNull.Value;
                    cmd.Parameters.Add("koristi_otp", NpgsqlDbType.Boolean).Value = rac.cbKoristiOtp.Checked;
                    cmd.Parameters.Add("aut_br_otp", NpgsqlDbType.Boolean).Value = rac.cbAutOtp.Checked;
                    cmd.Parameters.Add("broj_otp", NpgsqlDbType.Varchar).Value = rac.tbOtpremnica.Text;
                    cmd.Parameters.Add("datum_otp", NpgsqlDbType.Date).Value = rac.dtpDatumOtp.Value ?? (object)DBNull.Value;
                    cmd.Parameters.Add("broj_stavki", NpgsqlDbType.Integer).Value = rac.dgvStavke.Rows.Count;
                    int?[] ids = new int?[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        ids[i] = (rac.dgvStavke.Rows[i].Cells["id_stavke"].Value == DBNull.Value) ? (int?)null : (int?)rac.dgvStavke.Rows[i].Cells["id_stavke"].Value;
                    }
                    cmd.Parameters.Add("ajdiji", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = ids;
                    int[] tipovistavki = new int[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < tipovistavki.Length; i++)
                    {
                        tipovistavki[i] = (int)rac.dgvStavke.Rows[i].Cells["tip_stavke"].Value;
                    }
                    cmd.Parameters.Add("tipovi", NpgsqlDbType.Array | NpgsqlDbType.Integer).Value = tipovistavki;
                    string[] sifre = new string[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < sifre.Length; i++)
                    {
                        sifre[i] = rac.dgvStavke.Rows[i].Cells["sifra_stavke"].Value as string;
                    }
                    cmd.Parameters.Add("oznake", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = sifre;
                    string[] nazivi = new string[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < nazivi.Length; i++)
                    {
                        nazivi[i] = rac.dgvStavke.Rows[i].Cells["naziv_stavke"].Value as string;
                    }
                    cmd.Parameters.Add("nazivi", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = nazivi;
                    decimal[] kol = new decimal[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < kol.Length; i++)
                    {
                        kol[i] = (decimal)rac.dgvStavke.Rows[i].Cells["stvarna_kolicina"].Value;
                    }
                    cmd.Parameters.Add("kolicine", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = kol;
                    string[] jedMj = new string[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < jedMj.Length; i++)
                    {
                        jedMj[i] = rac.dgvStavke.Rows[i].Cells["id_jm"].Value as string;
                    }
                    cmd.Parameters.Add("jedinice_mjere", NpgsqlDbType.Array | NpgsqlDbType.Varchar).Value = jedMj;
                    decimal[] jedCijene = new decimal[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < jedCijene.Length; i++)
                    {
                        jedCijene[i] = (decimal)rac.dgvStavke.Rows[i].Cells["jedinicna_cijena"].Value;
                    }
                    cmd.Parameters.Add("cijene", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = jedCijene;
                    decimal[] iznosi = new decimal[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < iznosi.Length; i++)
                    {
                        iznosi[i] = (decimal)rac.dgvStavke.Rows[i].Cells["iznos_stavke"].Value;
                    }
                    cmd.Parameters.Add("iznosi", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = iznosi;
                    decimal?[] stope = new decimal?[rac.dgvStavke.Rows.Count];
                    for (int i = 0; i < stope.Length; i++)
                    {
                        if (string.IsNullOrEmpty(rac.dgvStavke.Rows[i].Cells["porezna_stopa"].Value.ToString()))
                        {
                            stope[i] = null;
                        }
                        else
                        {
                            stope[i] = (decimal)rac.dgvStavke.Rows[i].Cells["porezna_stopa"].Value;
                        }
                    }
                    cmd.Parameters.Add("stope", NpgsqlDbType.Array | NpgsqlDbType.Numeric).Value = stope;
                    cmd.Parameters.Add("zadnji", NpgsqlDbType.TimestampTZ).Value = rac.zadnja_izmjena;
                    cmd.Parameters.Add("forsaj", NpgsqlDbType.Boolean).Value = force;
                    cmd.Parameters.Add("updt", NpgsqlDbType.Integer).Direction = ParameterDirection.Output;

                    pgCon.Open();
                    cmd.ExecuteNonQuery();
                    int rez_update = (int)cmd.Parameters["updt"].Value;
                    if (rez_update < 1)
                    {
                        pgConnUpdt.Close();
                        status.NeuspjesnoSpajanje();
                        return 0;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(id))
                        {
                            id = cmd.Parameters["idracun"].Value.ToString();
                        }
                        if (string.IsNullOrEmpty(poslovnica))
                        {
                            poslovnica = cmd.Parameters["poslovnica"].Value.ToString();
                        }
                    }
                        
                    pgCon.Close();
                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    if (pgCon.State == ConnectionState.Open)
                    { pgCon.Close(); }
                    id = string.Empty;
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                    return -1;
                }
            }
            alarm.AlarmRacuni();
            return 1;
        }
        /// <summary>
        /// Zatvaranje/zaključavanje izlaznog računa nakon ispisivanja.
        /// </summary>
        /// <param name="id">ID (ključ) zatvaranog izlaznog računa</param>
        /// <param name="poslovnica">Poslovnica (dio composite ključa) zatvaranog izlaznog računa</param>
        /// <returns>false ako ne uspije spajanje s bazom, true ako je spremanje uspješno</returns>
        internal static bool ZatvoriRacun(string id, string poslovnica)
        {
            if (!useWrite)
            {
                return false;
            }
            // spoji se na  bazu 
            status.SpojiNaBazu();
            using (NpgsqlConnection pgCon = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                try
                {
                    // napravi cmd objekt
                    NpgsqlCommand cmd = pgCon.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Clear();
                    pgCon.Open();
                    cmd.CommandText = "SELECT * FROM " + "racuni.zatvori_izlazni_racun(@idracun,@poslovnica)";
                    cmd.Parameters.Add("idracun", NpgsqlDbType.Bigint).Value = long.Parse(id);
                    cmd.Parameters.Add("poslovnica", NpgsqlDbType.Integer).Value = int.Parse(poslovnica);
                    cmd.ExecuteNonQuery();
                    pgCon.Close();

                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    if (pgCon.State == ConnectionState.Open)
                    { pgCon.Close(); }
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                    return false;
                }
            }
            alarm.AlarmRacuni();
            alarm.AlarmRacun(id, poslovnica, StatusRacuna.Closed);
            return true;
        }
        /// <summary>
        /// Stornira izlazni račun.
        /// </summary>
        /// <param name="id">ID (ključ) storniranog izlaznog računa</param>
        /// <param name="poslovnica">Poslovnica (dio composite ključa) storniranog izlaznog računa</param>
        /// <param name="naziv">Naziv storniranog izlaznog računa</param>
        /// <param name="datum">Datum storniranog izlaznog računa</param>
        /// <param name="razlog">Razlog stornacije izlaznog računa</param>
        /// <param name="vrijeme">Pointer na vrijeme u kojem se dokumnet stornira (pošalje se server timestamp, a zatim se promijeni u client timestamp</param>
        /// <returns>0 ako nije uspjelo spremanje u bazu, 1 ako je spremanje uspješno, -2 ako nema pristupa bazi</returns>
        internal static int StornirajRacun(string id, string poslovnica, string naziv, DateTime datum, string razlog, ref DateTime vrijeme)
        {
            if (!useWrite)
            {
                return -2;
            }
            // spoji se na  bazu 
            status.SpojiNaBazu();
            int rez_update = 0;
            using (NpgsqlConnection pgCon = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                try
                {
                    // napravi cmd objekt
                    NpgsqlCommand cmd = pgCon.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT * FROM " + "racuni.storniraj_izlazni_racun(@idracun,@poslovnica,@naziv,@datum,@razlog,@vrijeme)";
                    cmd.Parameters.Add("idracun", NpgsqlDbType.Bigint).Value = long.Parse(id);
                    cmd.Parameters.Add("poslovnica", NpgsqlDbType.Integer).Value = int.Parse(poslovnica);
                    cmd.Parameters.Add("naziv", NpgsqlDbType.Varchar).Value = naziv;
                    cmd.Parameters.Add("datum", NpgsqlDbType.Date).Value = datum;
                    cmd.Parameters.Add("razlog", NpgsqlDbType.Text).Value = razlog;
                    cmd.Parameters.Add("vrijeme", NpgsqlDbType.TimestampTZ).Value = vrijeme;
                    cmd.Parameters["vrijeme"].Direction = ParameterDirection.InputOutput;
                    cmd.Parameters.Add("updt", NpgsqlDbType.Integer).Direction = ParameterDirection.Output;
                    pgCon.Open();
                    cmd.ExecuteNonQuery();
                    rez_update = (int)cmd.Parameters["updt"].Value;
                    if (rez_update < 1)
                    {
                        pgConnUpdt.Close();
                        status.NeuspjesnoSpajanje();
                        return 0;
                    }
                    else
                    {
                        vrijeme = (DateTime)cmd.Parameters["vrijeme"].Value;
                    }
                    pgCon.Close();

                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    if (pgCon.State == ConnectionState.Open)
                    { pgCon.Close(); }
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                    return -1;
                }
            }
            alarm.AlarmRacuni();
            alarm.AlarmRacun(id, poslovnica, StatusRacuna.Canceled);
            return rez_update;
        }
        /// <summary>
        /// Dohvaća glavu računa i stavke.
        /// </summary>
        /// <param name="idracun">ID (ključ) dohvaćanog izlaznog računa</param>
        /// <param name="poslovnica">ID (ključ) dohvaćanog izlaznog računa</param>
        /// <param name="podaci">DataTable koji će sadržavati glavu računa</param>
        /// <param name="stavke">DataTable koji će sadržavati stavke računa</param>
        /// <returns>false ako ne uspije spajanje s bazom, true ako je dohvat uspješan</returns>
        internal static bool DohvatiDetaljeRacuna(string idracun, string poslovnica, DataTable podaci, DataTable stavke)
        {
            NpgsqlCommand cmd = pgComRead;
            if (!useRead) cmd = pgComUpdt;
            try
            {
                Monitor.Enter(sync);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT * FROM " + "racuni.dohvati_podatke_izlaznog_racuna_otpremnice(@rac,@poslovnica)";
                cmd.Parameters.Add("rac", NpgsqlDbType.Bigint).Value = long.Parse(idracun);
                cmd.Parameters.Add("poslovnica", NpgsqlDbType.Integer).Value = int.Parse(poslovnica);
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd);
                da.Fill(podaci);

                cmd.CommandText = "SELECT * FROM " + "racuni.dohvati_jednostavne_stavke_izlaznog_racuna(@rac,@poslovnica)";
                da = new NpgsqlDataAdapter(cmd);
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
                Monitor.Exit(sync);
            }
        }

        internal static int SpremiPostavkeServera(List<IServerConfiguration> config)
        {
            if (!useWrite)
            {
                return -2;
            }
            // spoji se na  bazu 
            status.SpojiNaBazu();

            using (NpgsqlConnection pgCon = new NpgsqlConnection(pgConnUpdt.ConnectionString))
            {
                NpgsqlTransaction trans = null;
                try
                {
                    // napravi cmd objekt
                    NpgsqlCommand cmd = pgCon.CreateCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    pgCon.Open();
                    trans = pgCon.BeginTransaction();
                    cmd.Transaction = trans;
                    foreach (IServerConfiguration item in config)
                    {
                        item.SaveData(cmd);
                    }
                    trans.Commit();
                    pgCon.Close();

                    status.UspjesnoSpajanje();
                }
                catch (Exception ex)
                {
                    BazenObjekata.RollbackTransaction(pgCon, trans);
                    LogExceptions(ex);
                    status.NeuspjesnoSpajanje();
                    return -1;
                }
            }
            DohvatiOsnovnePodatkeServera();
            return 1;
        }

        #region Refresh svih lista

        /// <summary>
        /// Refreshaj grupe adresara u memoriji
        /// </summary>
        public static void RefreshGrupeAdresara(RefreshTableType kad)
        {
            RefreshTablicu(grupe_adresara_u_mem, kad,wcb_grupe_adresara);
        }

        /// <summary>
        /// Refreshaj grupe izvjestaja u memoriji
        /// </summary>
        public static void RefreshGrupeIzvjestaja(RefreshTableType kad)
        {
            RefreshTablicu(grupe_izvjestaja_u_mem, kad, wcb_grupe_izvjestaja);
        }

        /// <summary>
        /// Refreshaj grupe predložaka izvještaja u memoriji
        /// </summary>
        public static void RefreshGrupePredlozakaIzvjestaja(RefreshTableType kad)
        {
            RefreshTablicu(grupe_predlozaka_izvjestaja_u_mem, kad, wcb_grupe_predlozaka_izvjestaja);
        }
        
        /// <summary>
        /// Refreshaj grupe pravila ispisa u memoriji
        /// </summary>
        public static void RefreshGrupePravilaIspisa(RefreshTableType kad)
        {
            RefreshTablicu(grupe_pravila_ispisa_u_mem, kad, wcb_grupe_pravila_ispisa);
        }

        /// <summary>
        /// Refreshaj grupe razloga razlike materijala u memoriji
        /// </summary>
        public static void RefreshGrupeRazlogaRazlikeMaterijala(RefreshTableType kad)
        {
            RefreshTablicu(grupe_razloga_razlike_materijala_u_mem, kad, wcb_grupe_razloga_razlike_materijala);
        }

        /// <summary>
        /// Refreshaj grupe materijala u memoriji
        /// </summary>
        public static void RefreshGrupeMaterijala(RefreshTableType kad)
        {
            RefreshTablicu(grupe_materijala_u_mem, kad, wcb_grupe_materijala);
        }

        /// <summary>
        /// Refreshaj grupe proizvoda u memoriji
        /// </summary>
        public static void RefreshGrupeProizvoda(RefreshTableType kad)
        {
            RefreshTablicu(grupe_proizvoda_u_mem, kad, wcb_grupe_proizvoda);
        }

        /// <summary>
        /// Refreshaj grupe skladista u memoriji
        /// </summary>
        public static void RefreshGrupeSkladista(RefreshTableType kad)
        {
            RefreshTablicu(grupe_skladista_u_mem, kad, wcb_grupe_skladista);
        }

        /// <summary>
        /// Refreshaj grupe satnica u memoriji
        /// </summary>
        public static void RefreshGrupeSatnica(RefreshTableType kad)
        {
            RefreshTablicu(grupe_satnica_u_mem, kad, wcb_grupe_satnica);
        }

        /// <summary>
        /// Refreshaj grupe spremljenih radnih naloga u memoriji
        /// </summary>
        public static void RefreshGrupeSpremljenihRadnihNaloga(RefreshTableType kad)
        {
            RefreshTablicu(grupe_spremljenih_radnih_naloga_u_mem, kad, wcb_grupe_spremljenih_radnih_naloga);
        }

        /// <summary>
        /// Refreshaj grupe spremljenih postupaka proizvodnje u memoriji
        /// </summary>
        public static void RefreshGrupeSpremljenihPostupakaProizvodnje(RefreshTableType kad)
        {
            RefreshTablicu(grupe_spremljenih_postupaka_proizvodnje_u_mem, kad, 
                           wcb_grupe_spremljenih_postupaka_proizvodnje);
        }
        
        /// <summary>
        /// Refreshaj grupe obrada u memoriji
        /// </summary>
        public static void RefreshGrupeObrada(RefreshTableType kad)
        {
            RefreshTablicu(grupe_obrada_u_mem, kad, wcb_grupe_obrada);
        }

        #endregion  


        #region Dohvati sve liste iz baze

        /// <summary>
        /// Dohvaća grupe adresara.
        /// </summary>
        private static void DohvatiGrupeAdresara()
        {
            if (!DohvatiGrupeAdresaraUMemoriju())
            {
                if (DohvatiNoveRedove("public", "grupe_adresara"))
                {
                    PopraviGrupe("grupe_adresara", "naziv_gad");
                    alarm.AlarmGrupeAdresara();
                }
            }
        }
        /// <summary>
        /// Dohvaća grupe izvjestaja.
        /// </summary>
        private static void DohvatiGrupeIzvjestaja()
        {
            if (!DohvatiGrupeIzvjestajaUMemoriju())
            {
                if (DohvatiNoveRedove("izvjestaji", "grupe_izvjestaja"))
                {
                    PopraviGrupe("grupe_izvjestaja", "naziv_grupe_izvjestaja");
                    alarm.AlarmGrupeIzvjestaja();
                }
            }
        }
        /// <summary>
        /// Dohvaća grupe predlozaka izvjestaja.
        /// </summary>
        private static void DohvatiGrupePredlozakaIzvjestaja()
        {
            if (!DohvatiGrupePredlozakaIzvjestajaUMemoriju())
            {
                if (DohvatiNoveRedove("izvjestaji", "grupe_predlozaka_izvjestaja"))
                {
                    PopraviGrupe("grupe_predlozaka_izvjestaja", "naziv_grupe_predlozaka_izvjestaja");
                    alarm.AlarmGrupePredlozakaIzvjestaja();
                }
            }
        }
        
        /// <summary>
        /// Dohvaća grupe pravila_ispisa.
        /// </summary>
        private static void DohvatiGrupePravilaIspisa()
        {
            if (!DohvatiGrupePravilaIspisaUMemoriju())
            {
                if (DohvatiNoveRedove("izvjestaji", "grupe_pravila_ispisa"))
                {
                    PopraviGrupe("grupe_pravila_ispisa", "naziv_grupe_pravila_ispisa");
                    alarm.AlarmGrupePravilaIspisa();
                }
            }
        }
        
        /// <summary>
        /// Dohvaća grupe razloga razlike materijala.
        /// </summary>
        private static void DohvatiGrupeRazlogaRazlikeMaterijala()
        {
            if (!DohvatiGrupeRazlogaRazlikeMaterijalaUMemoriju())
            {
                if (DohvatiNoveRedove("skladiste", "grupe_razloga_razlike_materijala"))
                {
                    PopraviGrupe("grupe_razloga_razlike_materijala", "naziv_grrm");
                    alarm.AlarmGrupeRazlogaRazlikeMaterijala();
                }
            }
        }

        /// <summary>
        /// Dohvaća grupe materijala.
        /// </summary>
        private static void DohvatiGrupeMaterijala()
        {
            if (!DohvatiGrupeMaterijalaUMemoriju())
            {
                if (DohvatiNoveRedove("public", "grupe_materijala"))
                {
                    PopraviGrupe("grupe_materijala", "naziv_grm");
                    alarm.AlarmGrupeMaterijala();
                }
            }
        }

        /// <summary>
        /// Dohvaća grupe proizvoda.
        /// </summary>
        private static void DohvatiGrupeProizvoda()
        {
            if (!DohvatiGrupeProizvodaUMemoriju())
            {
                if (DohvatiNoveRedove("public", "grupe_proizvoda"))
                {
                    PopraviGrupe("grupe_proizvoda", "naziv_grupe_proizvoda");
                    alarm.AlarmGrupeProizvoda();
                }
            }
        }

        /// <summary>
        /// Dohvaća grupe skladišta.
        /// </summary>
        private static void DohvatiGrupeSkladista()
        {
            if (!DohvatiGrupeSkladistaUMemoriju())
            {
                if (DohvatiNoveRedove("skladiste", "grupe_skladista"))
                {
                    PopraviGrupe("grupe_skladista", "naziv_gsk");
                    alarm.AlarmGrupeSkladista();
                }
            }
        }

        /// <summary>
        /// Dohvaća grupe satnica.
        /// </summary>
        private static void DohvatiGrupeSatnica()
        {
            if (!DohvatiGrupeSatnicaUMemoriju())
            {
                if (DohvatiNoveRedove("financije", "grupe_satnica"))
                {
                    PopraviGrupe("grupe_satnica", "naziv_grupe_satnice");
                    alarm.AlarmGrupeSatnica();
                }
            }
        }

        /// <summary>
        /// Dohvaća spremljene grupe radnih naloga.
        /// </summary>
        private static void DohvatiGrupeSpremljenihRadnihNaloga()
        {
            if (!DohvatiGrupeSpremljenihRadnihNalogaUMemoriju())
            {
                if (DohvatiNoveRedove("proizvodnja", "grupe_spremljenih_radnih_naloga"))
                {
                    PopraviGrupe("grupe_spremljenih_radnih_naloga", "naziv_gsrn");
                    alarm.AlarmGrupeSpremljenihRadnihNaloga();
                }
            }
        }

        /// <summary>
        /// Dohvaća spremljene grupe postupaka proizvodnje.
        /// </summary>
        private static void DohvatiGrupeSpremljenihPostupakaProizvodnje()
        {
            if (!DohvatiGrupeSpremljenihPostupakaProizvodnjeUMemoriju())
            {
                if (DohvatiNoveRedove("proizvodnja", "grupe_spremljenih_postupaka_proizvodnje"))
                {
                    PopraviGrupe("grupe_spremljenih_postupaka_proizvodnje", "naziv_gspp");
                    alarm.AlarmGrupeSpremljenihPostupakaProizvodnje();
                }
            }
        }
        
        /// <summary>
        /// Dohvaća grupe obrada.
        /// </summary>
        private static void DohvatiGrupeObrada()
        {
            if (!DohvatiGrupeObradaUMemoriju())
            {
                if (DohvatiNoveRedove("public", "grupe_obrada"))
                {
                    PopraviGrupe("grupe_obrada", "naziv_gob");
                    alarm.AlarmGrupeObrada();
                }
            }
        }

        #endregion
        #region Dohvati sve liste u memorijske tablice

        /// <summary>
        /// Dohvaća grupe adresara u memoriju.
        /// </summary>
        private static bool DohvatiGrupeAdresaraUMemoriju()
        {
            if (grupe_adresara_u_mem) return false;
            bool lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!grupe_adresara_u_mem)
                {
                    if(postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("public", "grupe_adresara", false);
                    DohvatiTablu("public", "grupe_adresara", mintajm);
                    DohvatiCijeluTablu("public", "pripadnost_adresara",
                                              new int[] { 0, 1 });
                    string[] pkpradr = new string[] { "id_adresar" };
                    alarm.AdresarChanged += () =>
                    {
                        DohvatiNoveElemente("pripadnost_adresara", "adresar", pkpradr);
                    };
                    grupe_adresara_u_mem = true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(sync);
            }
            PopraviGrupe("grupe_adresara", "naziv_gad");
            alarm.AlarmGrupeAdresara();
            return true;
        }

        /// <summary>
        /// Dohvaća grupe izvjestaja u memoriju.
        /// </summary>
        private static bool DohvatiGrupeIzvjestajaUMemoriju()
        {
            if (grupe_izvjestaja_u_mem) return false;
            bool lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!grupe_izvjestaja_u_mem)
                {
                    if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("izvjestaji", "grupe_izvjestaja", false);
                    DohvatiTablu("izvjestaji", "grupe_izvjestaja", mintajm);
                    DohvatiCijeluTablu("izvjestaji", "pripadnost_izvjestaja",
                                              new int[] { 0, 1 });
                    string[] pk2 = new string[] { "id_izvjestaj" };
                    string[] pk1 = new string[] { "izvjestaj_id" };
                    alarm.IzvjestajiChanged += () =>
                    {
                        DohvatiNoveElemente("izvjestaji", "pripadnost_izvjestaja", "izvjestaji",
                            pk1, pk2, "pripadnost_izvjestaja");
                    };
                    grupe_izvjestaja_u_mem = true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(sync);
            }
            PopraviGrupe("grupe_izvjestaja", "naziv_grupe_izvjestaja");
            alarm.AlarmGrupeIzvjestaja();
            return true;
        }

        /// <summary>
        /// Dohvaća grupe predlozaka izvjestaja u memoriju.
        /// </summary>
        private static bool DohvatiGrupePredlozakaIzvjestajaUMemoriju()
        {
            if (grupe_predlozaka_izvjestaja_u_mem) return false;
            bool lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!grupe_predlozaka_izvjestaja_u_mem)
                {
                    if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("izvjestaji", "grupe_predlozaka_izvjestaja", false);
                    DohvatiTablu("izvjestaji", "grupe_predlozaka_izvjestaja", mintajm);
                    DohvatiCijeluTablu("izvjestaji", "pripadnost_predlozaka_izvjestaja",
                                              new int[] { 0, 1 });
                    string[] pk2 = new string[] { "id_tdi" };
                    string[] pk1 = new string[] { "tdi_id" };
                    alarm.PredlosciIzvjestajaChanged += () =>
                    {
                        DohvatiNoveElemente("izvjestaji", "pripadnost_predlozaka_izvjestaja", "predlosci_izvjestaja",
                            pk1, pk2, "pripadnost_predlozaka_izvjestaja");
                    };
                    grupe_predlozaka_izvjestaja_u_mem = true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(sync);
            }
            PopraviGrupe("grupe_predlozaka_izvjestaja", "naziv_grupe_predlozaka_izvjestaja");
            alarm.AlarmGrupePredlozakaIzvjestaja();
            return true;
        }
        
        /// <summary>
        /// Dohvaća grupe pravila ispisa u memoriju.
        /// </summary>
        private static bool DohvatiGrupePravilaIspisaUMemoriju()
        {
            if (grupe_pravila_ispisa_u_mem) return false;
            bool lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!grupe_pravila_ispisa_u_mem)
                {
                    if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("izvjestaji", "grupe_pravila_ispisa", false);
                    DohvatiTablu("izvjestaji", "grupe_pravila_ispisa", mintajm);
                    DohvatiCijeluTablu("izvjestaji", "pripadnost_pravila_ispisa",
                                              new int[] { 0, 1 });
                    string[] pk2 = new string[] { "id_pravilo_ispisa" };
                    string[] pk1 = new string[] { "pravilo_ispisa_id" };
                    alarm.PravilaIspisaChanged += () =>
                    {
                        DohvatiNoveElemente("izvjestaji", "pripadnost_pravila_ispisa", "pravila_ispisa",
                            pk1, pk2, "pripadnost_pravila_ispisa");
                    };
                    grupe_pravila_ispisa_u_mem = true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(sync);
            }
            PopraviGrupe("grupe_pravila_ispisa", "naziv_grupe_pravila_ispisa");
            alarm.AlarmGrupePravilaIspisa();
            return true;
        }
        
        /// <summary>
        /// Dohvaća grupe razloga razlike materijala u memoriju.
        /// </summary>
        private static bool DohvatiGrupeRazlogaRazlikeMaterijalaUMemoriju()
        {
            if (grupe_razloga_razlike_materijala_u_mem) return false;
            bool lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(sync, RefreshTableTimeout);
                if (!grupe_razloga_razlike_materijala_u_mem)
                {
                    if (postavkePrograma.registrirajTable) RegistrirajTabluZaPracenje("skladiste", "grupe_razloga_razlike_materijala", false);
                    DohvatiTablu("skladiste", "grupe_razloga_razlike_materijala", mintajm);
                    grupe_razloga_razlike_materijala_u_mem = true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(sync);
            }
            PopraviGrupe("grupe_razloga_razlike_materijala", "naziv_grrm");
            alarm.AlarmGrupeRazlogaRazlikeMaterijala();
            return true;
        }
        


        #endregion



    }
}
