-- Tables registered by SQL.InitKnownTables (SQLData.cs:65-176), each loaded with
-- <schema>.dohvati_<tabla>(t timestamptz), which returns the rows written after t
-- (SQLRegistracijeDohvat.cs:894-1070, SQLPostavkeCitanje.cs:369-520). The key is the first column; booleans are NOT NULL
-- because the code unboxes them with (bool). djelatnici is in 004.

-- public ------------------------------------------------------------------------------------

CREATE TABLE public.lokacije (
    id_lokacija serial PRIMARY KEY,
    naziv_lok varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.lokacije', 'lokacije');
CREATE FUNCTION public.dohvati_lokacije(t timestamptz) RETURNS SETOF public.lokacije
LANGUAGE sql STABLE AS $$ SELECT * FROM public.lokacije WHERE vrijemezp > t $$;

-- Address book (SQLPodaci.cs:402-470, frmAdresar.Designer.cs, frmPopisAdresar).
CREATE TABLE public.adresar (
    id_adresar serial PRIMARY KEY,
    naziv_adr varchar NOT NULL,
    stvarni_naziv_adresara varchar,
    oznaka_adr varchar,
    mat_broj_adr varchar,
    adresa_adr varchar,
    id_lokacija integer,
    telefoni_adr varchar,
    fax_adr varchar,
    email_adr varchar,
    web_adr varchar,
    kontakt_adr varchar,
    opis_adr varchar,
    ikona_adr integer,
    kupac_adr boolean NOT NULL DEFAULT false,
    dobavljac_adr boolean NOT NULL DEFAULT false,
    lokalno_adr boolean NOT NULL DEFAULT false,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.adresar', 'adresar');
CREATE FUNCTION public.dohvati_adresar(t timestamptz) RETURNS SETOF public.adresar
LANGUAGE sql STABLE AS $$ SELECT * FROM public.adresar WHERE vrijemezp > t $$;

CREATE TABLE public.grupe_adresara (
    id_grupa_adr serial PRIMARY KEY,
    naziv_gad varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.grupe_adresara', 'grupe_adresara');
CREATE FUNCTION public.dohvati_grupe_adresara(t timestamptz) RETURNS SETOF public.grupe_adresara
LANGUAGE sql STABLE AS $$ SELECT * FROM public.grupe_adresara WHERE vrijemezp > t $$;

-- Operations (SQLIspisObradeSkladiste.cs:392-465, frmObrade).
CREATE TABLE public.obrade (
    id_obrada serial PRIMARY KEY,
    naziv_obr varchar NOT NULL,
    stvarni_naziv_obrade varchar,
    minimalna_cijena_obrade numeric,
    cijena_sata_obr numeric,
    vanjska_obrada boolean NOT NULL DEFAULT false,
    id_jm integer,
    id_primarni_dobavljac integer,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.obrade', 'obrade');
CREATE FUNCTION public.dohvati_obrade(t timestamptz) RETURNS SETOF public.obrade
LANGUAGE sql STABLE AS $$ SELECT * FROM public.obrade WHERE vrijemezp > t $$;

CREATE TABLE public.grupe_obrada (
    id_grupa_obr serial PRIMARY KEY,
    naziv_gob varchar NOT NULL,
    stopa_id integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.grupe_obrada', 'grupe_obrada');
CREATE FUNCTION public.dohvati_grupe_obrada(t timestamptz) RETURNS SETOF public.grupe_obrada
LANGUAGE sql STABLE AS $$ SELECT * FROM public.grupe_obrada WHERE vrijemezp > t $$;

CREATE TABLE public.radnici (
    id_radnik serial PRIMARY KEY,
    naziv_rdn varchar NOT NULL,
    opis_rdn varchar,
    dozvola_rada boolean NOT NULL DEFAULT true,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.radnici', 'radnici');
CREATE FUNCTION public.dohvati_radnici(t timestamptz) RETURNS SETOF public.radnici
LANGUAGE sql STABLE AS $$ SELECT * FROM public.radnici WHERE vrijemezp > t $$;

-- Departments (frmOdjeli): logical table odjeli, real table odjel_radnika (the form's delete
-- target); voditelj_odjela is an id of radnici.
CREATE TABLE public.odjel_radnika (
    id_odjel serial PRIMARY KEY,
    naziv_odj varchar NOT NULL,
    opis_odj varchar,
    voditelj_odjela integer,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.odjel_radnika', 'odjeli');
CREATE FUNCTION public.dohvati_odjeli(t timestamptz) RETURNS SETOF public.odjel_radnika
LANGUAGE sql STABLE AS $$ SELECT * FROM public.odjel_radnika WHERE vrijemezp > t $$;

CREATE TABLE public.radna_mjesta (
    id_radno_mjesto serial PRIMARY KEY,
    naziv_rmj varchar NOT NULL,
    opis_rmj varchar,
    dozvoljene_sve_obrade boolean NOT NULL DEFAULT false,
    dozvoljeni_svi_radnici boolean NOT NULL DEFAULT false,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.radna_mjesta', 'radna_mjesta');
CREATE FUNCTION public.dohvati_radna_mjesta(t timestamptz) RETURNS SETOF public.radna_mjesta
LANGUAGE sql STABLE AS $$ SELECT * FROM public.radna_mjesta WHERE vrijemezp > t $$;

-- Materials (SQLPodaci.cs:553-670, frmNoviMat); products share their ids.
CREATE TABLE public.materijali (
    id_materijal serial PRIMARY KEY,
    oznaka_mat varchar,
    naziv_mat varchar NOT NULL,
    opis_mat varchar,
    id_jm integer,
    id_skladiste integer,
    id_svojstvo integer,
    id_primaran_dob integer,
    id_mala_slika integer,
    prodaja_mat boolean NOT NULL DEFAULT false,
    proizvodnja_mat boolean NOT NULL DEFAULT false,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.materijali', 'materijali');
CREATE FUNCTION public.dohvati_materijali(t timestamptz) RETURNS SETOF public.materijali
LANGUAGE sql STABLE AS $$ SELECT * FROM public.materijali WHERE vrijemezp > t $$;

CREATE TABLE public.grupe_materijala (
    id_grupa_mat serial PRIMARY KEY,
    naziv_grm varchar NOT NULL,
    id_stopa integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.grupe_materijala', 'grupe_materijala');
CREATE FUNCTION public.dohvati_grupe_materijala(t timestamptz) RETURNS SETOF public.grupe_materijala
LANGUAGE sql STABLE AS $$ SELECT * FROM public.grupe_materijala WHERE vrijemezp > t $$;

-- Products (SQLIspisObradeSkladiste.cs:914-975, frmProizvod); id_proizvod is the id of the material sold.
CREATE TABLE public.proizvodi (
    id_proizvod integer PRIMARY KEY,
    naziv_proizvoda varchar NOT NULL,
    oznaka_proizvoda varchar,
    opis_proizvoda varchar,
    jed_cijena numeric NOT NULL DEFAULT 0,
    jed_cijena_vir numeric NOT NULL DEFAULT 0,
    id_valuta integer,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.proizvodi', 'proizvodi');
CREATE FUNCTION public.dohvati_proizvodi(t timestamptz) RETURNS SETOF public.proizvodi
LANGUAGE sql STABLE AS $$ SELECT * FROM public.proizvodi WHERE vrijemezp > t $$;

CREATE TABLE public.grupe_proizvoda (
    id_grupa_proizvoda serial PRIMARY KEY,
    naziv_grupe_proizvoda varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.grupe_proizvoda', 'grupe_proizvoda');
CREATE FUNCTION public.dohvati_grupe_proizvoda(t timestamptz) RETURNS SETOF public.grupe_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.grupe_proizvoda WHERE vrijemezp > t $$;

CREATE TABLE public.nacin_placanja (
    id_nacin_placanja serial PRIMARY KEY,
    opis_npl varchar NOT NULL,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.nacin_placanja', 'nacin_placanja');
CREATE FUNCTION public.dohvati_nacin_placanja(t timestamptz) RETURNS SETOF public.nacin_placanja
LANGUAGE sql STABLE AS $$ SELECT * FROM public.nacin_placanja WHERE vrijemezp > t $$;

CREATE TABLE public.nacin_dostave (
    id_nacin_dostave serial PRIMARY KEY,
    opis_nds varchar NOT NULL,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.nacin_dostave', 'nacin_dostave');
CREATE FUNCTION public.dohvati_nacin_dostave(t timestamptz) RETURNS SETOF public.nacin_dostave
LANGUAGE sql STABLE AS $$ SELECT * FROM public.nacin_dostave WHERE vrijemezp > t $$;

CREATE TABLE public.nacin_isporuke (
    id_nacin_isporuke serial PRIMARY KEY,
    opis_nis varchar NOT NULL,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.nacin_isporuke', 'nacin_isporuke');
CREATE FUNCTION public.dohvati_nacin_isporuke(t timestamptz) RETURNS SETOF public.nacin_isporuke
LANGUAGE sql STABLE AS $$ SELECT * FROM public.nacin_isporuke WHERE vrijemezp > t $$;

CREATE TABLE public.svojstva (
    id_svojstvo serial PRIMARY KEY,
    naziv_svj varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.svojstva', 'svojstva');
CREATE FUNCTION public.dohvati_svojstva(t timestamptz) RETURNS SETOF public.svojstva
LANGUAGE sql STABLE AS $$ SELECT * FROM public.svojstva WHERE vrijemezp > t $$;

-- postavke ----------------------------------------------------------------------------------

-- File types; row order matters (image index i belongs to row i, SQLSlikeKalendarSmjene.cs:133-148).
CREATE TABLE postavke.tip_datoteke (
    id_tip_datoteke serial PRIMARY KEY,
    filter varchar NOT NULL DEFAULT '',
    direktorij varchar NOT NULL DEFAULT '',
    id_ikona integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('postavke.tip_datoteke', 'tip_datoteke');
CREATE FUNCTION postavke.dohvati_tip_datoteke(t timestamptz) RETURNS SETOF postavke.tip_datoteke
LANGUAGE sql STABLE AS $$ SELECT * FROM postavke.tip_datoteke WHERE vrijemezp > t $$;

CREATE TABLE postavke.jedinice_mjere (
    id_jm serial PRIMARY KEY,
    naziv_jm varchar NOT NULL,
    oznaka_jm varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('postavke.jedinice_mjere', 'jedinice_mjere');
CREATE FUNCTION postavke.dohvati_jedinice_mjere(t timestamptz) RETURNS SETOF postavke.jedinice_mjere
LANGUAGE sql STABLE AS $$ SELECT * FROM postavke.jedinice_mjere WHERE vrijemezp > t $$;

-- Currencies (SQLUcitavanjeBrisanje.cs:977-994; marks on printouts, OfficeSupport.cs:1464-1476).
CREATE TABLE postavke.valute (
    id_valuta serial PRIMARY KEY,
    naziv_val varchar NOT NULL,
    oznaka_val varchar NOT NULL,
    odnos_kupovni numeric NOT NULL DEFAULT 1,
    odnos_prodajni numeric NOT NULL DEFAULT 1,
    odnos_jed_val integer NOT NULL DEFAULT 1,
    oznaka_lijeva varchar NOT NULL DEFAULT '',
    oznaka_desna varchar NOT NULL DEFAULT '',
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('postavke.valute', 'valute');
CREATE FUNCTION postavke.dohvati_valute(t timestamptz) RETURNS SETOF postavke.valute
LANGUAGE sql STABLE AS $$ SELECT * FROM postavke.valute WHERE vrijemezp > t $$;

-- Document templates (sql.cs:354-394, SQLValutePredloskeEkstenzije.cs:268-300).
CREATE TABLE postavke.predlosci (
    id_predlozak serial PRIMARY KEY,
    id_vrsta_td integer NOT NULL,
    jezik_td varchar,
    naziv_dat varchar NOT NULL DEFAULT '',
    direktorij varchar NOT NULL DEFAULT '',
    save_to_disk boolean NOT NULL DEFAULT false,
    save_to_database boolean NOT NULL DEFAULT false,
    id_datoteka bigint,
    pravilo_ispisa_id integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('postavke.predlosci', 'predlosci');
CREATE FUNCTION postavke.dohvati_predlosci(t timestamptz) RETURNS SETOF postavke.predlosci
LANGUAGE sql STABLE AS $$ SELECT * FROM postavke.predlosci WHERE vrijemezp > t $$;

-- izvjestaji --------------------------------------------------------------------------------

CREATE TABLE izvjestaji.izvjestaji (
    id_izvjestaj serial PRIMARY KEY,
    naziv_izvjestaj varchar NOT NULL,
    select_izvjestaja text NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.izvjestaji', 'izvjestaji');
CREATE FUNCTION izvjestaji.dohvati_izvjestaji(t timestamptz) RETURNS SETOF izvjestaji.izvjestaji
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.izvjestaji WHERE vrijemezp > t $$;

CREATE TABLE izvjestaji.pravila_ispisa (
    id_pravilo_ispisa serial PRIMARY KEY,
    naziv_pravila_ispisa varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.pravila_ispisa', 'pravila_ispisa');
CREATE FUNCTION izvjestaji.dohvati_pravila_ispisa(t timestamptz) RETURNS SETOF izvjestaji.pravila_ispisa
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.pravila_ispisa WHERE vrijemezp > t $$;

-- Report templates: logical table predlosci_izvjestaja (frmPredlosciIzvjestaja.cs:134-136).
CREATE TABLE izvjestaji.template_datoteke_izvjestaja (
    id_tdi serial PRIMARY KEY,
    naziv_izvjestaja varchar NOT NULL,
    jezik_id varchar,
    datoteka_id bigint,
    direktorij varchar NOT NULL DEFAULT '',
    save_to_disk boolean NOT NULL DEFAULT false,
    save_to_database boolean NOT NULL DEFAULT false,
    parametri_izvjestaja text NOT NULL DEFAULT '',
    pravilo_ispisa_id integer,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.template_datoteke_izvjestaja', 'predlosci_izvjestaja');
CREATE FUNCTION izvjestaji.dohvati_predlosci_izvjestaja(t timestamptz) RETURNS SETOF izvjestaji.template_datoteke_izvjestaja
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.template_datoteke_izvjestaja WHERE vrijemezp > t $$;

CREATE TABLE izvjestaji.grupe_izvjestaja (
    id_grupa_izvjestaja serial PRIMARY KEY,
    naziv_grupe_izvjestaja varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.grupe_izvjestaja', 'grupe_izvjestaja');
CREATE FUNCTION izvjestaji.dohvati_grupe_izvjestaja(t timestamptz) RETURNS SETOF izvjestaji.grupe_izvjestaja
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.grupe_izvjestaja WHERE vrijemezp > t $$;

CREATE TABLE izvjestaji.grupe_predlozaka_izvjestaja (
    grupa_predlozaka_izvjestaja_id serial PRIMARY KEY,
    naziv_grupe_predlozaka_izvjestaja varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.grupe_predlozaka_izvjestaja', 'grupe_predlozaka_izvjestaja');
CREATE FUNCTION izvjestaji.dohvati_grupe_predlozaka_izvjestaja(t timestamptz) RETURNS SETOF izvjestaji.grupe_predlozaka_izvjestaja
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.grupe_predlozaka_izvjestaja WHERE vrijemezp > t $$;

CREATE TABLE izvjestaji.grupe_pravila_ispisa (
    id_grupa_pravila_ispisa serial PRIMARY KEY,
    naziv_grupe_pravila_ispisa varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('izvjestaji.grupe_pravila_ispisa', 'grupe_pravila_ispisa');
CREATE FUNCTION izvjestaji.dohvati_grupe_pravila_ispisa(t timestamptz) RETURNS SETOF izvjestaji.grupe_pravila_ispisa
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.grupe_pravila_ispisa WHERE vrijemezp > t $$;

-- proizvodnja, skladiste, datoteke, raspored, porez, financije ------------------------------

CREATE TABLE proizvodnja.grupe_spremljenih_radnih_naloga (
    id_gsrn serial PRIMARY KEY,
    naziv_gsrn varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('proizvodnja.grupe_spremljenih_radnih_naloga', 'grupe_spremljenih_radnih_naloga');
CREATE FUNCTION proizvodnja.dohvati_grupe_spremljenih_radnih_naloga(t timestamptz) RETURNS SETOF proizvodnja.grupe_spremljenih_radnih_naloga
LANGUAGE sql STABLE AS $$ SELECT * FROM proizvodnja.grupe_spremljenih_radnih_naloga WHERE vrijemezp > t $$;

CREATE TABLE proizvodnja.grupe_spremljenih_postupaka_proizvodnje (
    id_gspp serial PRIMARY KEY,
    naziv_gspp varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('proizvodnja.grupe_spremljenih_postupaka_proizvodnje', 'grupe_spremljenih_postupaka_proizvodnje');
CREATE FUNCTION proizvodnja.dohvati_grupe_spremljenih_postupaka_proizvodnje(t timestamptz) RETURNS SETOF proizvodnja.grupe_spremljenih_postupaka_proizvodnje
LANGUAGE sql STABLE AS $$ SELECT * FROM proizvodnja.grupe_spremljenih_postupaka_proizvodnje WHERE vrijemezp > t $$;

CREATE TABLE skladiste.skladista (
    id_skladiste serial PRIMARY KEY,
    naziv_skl varchar NOT NULL,
    opis_skl varchar,
    id_grupa_skladista integer,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('skladiste.skladista', 'skladista');
CREATE FUNCTION skladiste.dohvati_skladista(t timestamptz) RETURNS SETOF skladiste.skladista
LANGUAGE sql STABLE AS $$ SELECT * FROM skladiste.skladista WHERE vrijemezp > t $$;

CREATE TABLE skladiste.grupe_skladista (
    id_grupa_skladista serial PRIMARY KEY,
    naziv_gsk varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('skladiste.grupe_skladista', 'grupe_skladista');
CREATE FUNCTION skladiste.dohvati_grupe_skladista(t timestamptz) RETURNS SETOF skladiste.grupe_skladista
LANGUAGE sql STABLE AS $$ SELECT * FROM skladiste.grupe_skladista WHERE vrijemezp > t $$;

CREATE TABLE skladiste.grupe_razloga_razlike_materijala (
    id_grupa_razloga_rm serial PRIMARY KEY,
    naziv_grrm varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('skladiste.grupe_razloga_razlike_materijala', 'grupe_razloga_razlike_materijala');
CREATE FUNCTION skladiste.dohvati_grupe_razloga_razlike_materijala(t timestamptz) RETURNS SETOF skladiste.grupe_razloga_razlike_materijala
LANGUAGE sql STABLE AS $$ SELECT * FROM skladiste.grupe_razloga_razlike_materijala WHERE vrijemezp > t $$;

-- Stock per material: quantities and total value (average price, SQLIspisObradeSkladiste.cs:708-740).
CREATE TABLE skladiste.stanje_skladista (
    id_materijal integer PRIMARY KEY,
    prisutna_kolicina numeric NOT NULL DEFAULT 0,
    rezervirana_kolicina numeric NOT NULL DEFAULT 0,
    ukupna_cijena_def numeric NOT NULL DEFAULT 0,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
-- Returned with the material's name and code, the free quantity and the average unit price.
SELECT vrijeme.prati_tablu('skladiste.stanje_skladista', 'stanje_skladista');
CREATE FUNCTION skladiste.dohvati_stanje_skladista(t timestamptz)
RETURNS TABLE (id_materijal integer, naziv_mat varchar, prisutna_kolicina numeric,
    rezervirana_kolicina numeric, slobodna_kolicina numeric, oznaka_mat varchar,
    jedinicna_cijena_def numeric, ukupna_cijena_def numeric, vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT s.id_materijal, m.naziv_mat, s.prisutna_kolicina, s.rezervirana_kolicina,
        s.prisutna_kolicina - s.rezervirana_kolicina, m.oznaka_mat,
        CASE WHEN s.prisutna_kolicina = 0 THEN 0
            ELSE round(s.ukupna_cijena_def / s.prisutna_kolicina, 2) END,
        s.ukupna_cijena_def, s.vrijemezp
    FROM skladiste.stanje_skladista s LEFT JOIN public.materijali m ON m.id_materijal = s.id_materijal
    WHERE s.vrijemezp > t;
$$;

-- UI files, found by their tag (SQLSlikeKalendarSmjene.cs:848-990).
CREATE TABLE datoteke.sistemske_datoteke (
    oznaka_datoteke varchar PRIMARY KEY,
    naziv_datoteke varchar NOT NULL,
    lo_id integer,
    velicina integer NOT NULL DEFAULT 0,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('datoteke.sistemske_datoteke', 'sistemske_datoteke');
CREATE FUNCTION datoteke.dohvati_sistemske_datoteke(t timestamptz) RETURNS SETOF datoteke.sistemske_datoteke
LANGUAGE sql STABLE AS $$ SELECT * FROM datoteke.sistemske_datoteke WHERE vrijemezp > t $$;

CREATE TABLE raspored.smjene (
    id_smjena serial PRIMARY KEY,
    naziv_smjene varchar NOT NULL,
    opis_smjene varchar,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('raspored.smjene', 'smjene');
CREATE FUNCTION raspored.dohvati_smjene(t timestamptz) RETURNS SETOF raspored.smjene
LANGUAGE sql STABLE AS $$ SELECT * FROM raspored.smjene WHERE vrijemezp > t $$;

CREATE TABLE porez.porezne_stope (
    id_stopa serial PRIMARY KEY,
    naziv_pst varchar NOT NULL,
    iznos_pst numeric NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('porez.porezne_stope', 'porezne_stope');
CREATE FUNCTION porez.dohvati_porezne_stope(t timestamptz) RETURNS SETOF porez.porezne_stope
LANGUAGE sql STABLE AS $$ SELECT * FROM porez.porezne_stope WHERE vrijemezp > t $$;

CREATE TABLE financije.grupe_satnica (
    id_grupa_satnice serial PRIMARY KEY,
    naziv_grupe_satnice varchar NOT NULL,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('financije.grupe_satnica', 'grupe_satnica');
CREATE FUNCTION financije.dohvati_grupe_satnica(t timestamptz) RETURNS SETOF financije.grupe_satnica
LANGUAGE sql STABLE AS $$ SELECT * FROM financije.grupe_satnica WHERE vrijemezp > t $$;
