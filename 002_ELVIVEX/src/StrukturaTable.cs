using System;
using System.Data;

namespace ELVIVEX
{
    /// <summary>
    /// Stupci memorijskih tablica prije punjenja ili vezanja na grid. Nazivi i tipovi su oni
    /// koje čitaju DataPropertyName gridova, čitači redova i procedure za spremanje.
    /// Stupac koji tablica već ima ostaje kakav jest.
    /// </summary>
    public static class StrukturaTable
    {
        /// <summary>Tablica "datoteke" (datoteke.dohvati_info_datoteke), ključ id_datoteka.</summary>
        public static void Datoteke(DataTable t)
        {
            Stupac(t, "id_datoteka", typeof(long));
            Stupac(t, "naziv_dat", typeof(string));
            Stupac(t, "id_tip_dat", typeof(int));
            Stupac(t, "lo_id", typeof(int));
            Stupac(t, "vrijemezp", typeof(DateTime));
            Stupac(t, "velicina", typeof(long));
            t.PrimaryKey = new DataColumn[] { t.Columns["id_datoteka"] };
        }

        /// <summary>Tablica "slike" (datoteke.dohvati_info_slike), ključ id_slika.</summary>
        public static void Slike(DataTable t)
        {
            Stupac(t, "id_slika", typeof(long));
            Stupac(t, "id_datoteka", typeof(long));
            Stupac(t, "naziv_slk", typeof(string));
            Stupac(t, "vrijemezp", typeof(DateTime));
            Stupac(t, "lo_id", typeof(int));
            Stupac(t, "velicina", typeof(long));
            Stupac(t, "sirina_slk", typeof(int));
            Stupac(t, "visina_slk", typeof(int));
            t.PrimaryKey = new DataColumn[] { t.Columns["id_slika"] };
        }

        /// <summary>
        /// Stavke računa u gridu dgvStavke, redom kojim ih frmZatvoriRadniNalog dodaje;
        /// ključ redni_broj_stavke (brisanje stavke je traži preko Rows.Find).
        /// </summary>
        public static void DefinirajJednostavneStavkeRacuna(DataTable t)
        {
            Stupac(t, "redni_broj_stavke", typeof(int));
            Stupac(t, "id_stavke", typeof(int));
            Stupac(t, "sifra_stavke", typeof(string));
            Stupac(t, "naziv_stavke", typeof(string));
            Stupac(t, "kolicina_stavke", typeof(decimal));
            // kolicina je samo za prikaz: količina i oznaka jedinice mjere
            Stupac(t, "kolicina", typeof(string));
            Stupac(t, "id_jm", typeof(string));
            Stupac(t, "jedinicna_cijena_def", typeof(decimal));
            Stupac(t, "iznos_stavke_def", typeof(decimal));
            Stupac(t, "porezna_stopa", typeof(decimal));
            Stupac(t, "tip_stavke", typeof(int));
            t.PrimaryKey = new DataColumn[] { t.Columns["redni_broj_stavke"] };
        }

        /// <summary>
        /// Obrade (ključ redni_br_obr) i materijali (ključ id_materijal) jednostavnog radnog naloga,
        /// kako ih čita SimpleWorkOrderDetails i sprema SQL.SpremiRadniNalog.
        /// </summary>
        public static void DefinirajDetaljeJednostavnogRadnogNaloga(DataTable obrade, DataTable materijali)
        {
            Stupac(obrade, "redni_br_obr", typeof(int));
            Stupac(obrade, "id_obrada", typeof(int));
            Stupac(obrade, "naziv_obr", typeof(string));
            Stupac(obrade, "vrijeme_izr", typeof(decimal));
            Stupac(obrade, "opis_rada", typeof(string));
            Stupac(obrade, "jed_cijena_obrade", typeof(decimal));
            Stupac(obrade, "iznos_obrade", typeof(decimal));
            obrade.PrimaryKey = new DataColumn[] { obrade.Columns["redni_br_obr"] };

            Stupac(materijali, "id_materijal", typeof(int));
            Stupac(materijali, "oznaka_mat", typeof(string));
            Stupac(materijali, "naziv_mat", typeof(string));
            Stupac(materijali, "kolicina_mat", typeof(decimal));
            Stupac(materijali, "cijena_mat", typeof(decimal));
            Stupac(materijali, "iznos_mat", typeof(decimal));
            materijali.PrimaryKey = new DataColumn[] { materijali.Columns["id_materijal"] };
        }

        /// <summary>
        /// Dopunjuje tablice pročitane iz baze (SQL.DohvatiDetaljeRadnogNaloga) stupcima i ključevima
        /// koje SimpleWorkOrderDetails traži. frmRadniNalog tablice imenuje obrnuto, ali ih obrnuto i
        /// puni: prva tablica koju predaje drži obrade, druga materijale.
        /// </summary>
        public static void PopuniMaterijaleObrada(DataTable obrade, DataTable materijali)
        {
            DefinirajDetaljeJednostavnogRadnogNaloga(obrade, materijali);
        }

        /// <summary>
        /// Dopisuje naziv kupca (naziv_kupca iz adresara) svakom redu dogovorenih cijena.
        /// </summary>
        public static void DopisiNazivKupca(DataTable t)
        {
            Stupac(t, "naziv_kupca", typeof(string));
            foreach (DataRow red in t.Rows)
            {
                DataRowState stanje = red.RowState;
                if (stanje == DataRowState.Deleted)
                    continue;
                red["naziv_kupca"] = SQL.NazivAdresar(red["id_kupac"].ToString());
                // Naziv je samo za prikaz: red pročitan iz baze ne postaje izmijenjen.
                if (stanje == DataRowState.Unchanged)
                    red.AcceptChanges();
            }
        }

        static void Stupac(DataTable t, string naziv, Type tip)
        {
            if (!t.Columns.Contains(naziv))
                t.Columns.Add(naziv, tip);
        }
    }
}
