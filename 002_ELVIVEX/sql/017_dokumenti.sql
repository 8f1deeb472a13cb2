-- Documents and reports (SQL.StvoriDatoteku, OfficeSupport.DokumentIspis, frmPredlosciIzvjestaja,
-- frmIspisIzvjestaja): files registered by name, documents attached to their record, print rules,
-- the report selects, and the plainest templates of the documents the program prints.

-- Template types asked for besides those of 007 (frmPregledSkladista, frmPretragaPrimki,
-- frmIspisIzvjestaja).
INSERT INTO postavke.vrste_predlozaka (naziv_vrste_td) VALUES
    ('stanje_skladista'), ('stanje_skladista_prisutno'), ('promet_materijala'), ('izvjestaj');

-- Files ---------------------------------------------------------------------------------------

-- The type of documents and templates: FileSelection's default type 1, and the type that
-- SQL.OdrediTipDatoteke finds for a made document by its extension.
INSERT INTO postavke.tip_datoteke (filter, direktorij) VALUES
    ('*.odt;*.ods;*.doc;*.docx;*.xls;*.xlsx;*.rtf;*.preddok', 'predlosci/');

CREATE FUNCTION datoteke.dohvati_info_datoteke(id bigint) RETURNS SETOF datoteke.datoteke
LANGUAGE sql STABLE AS $$ SELECT * FROM datoteke.datoteke WHERE id_datoteka = id $$;

CREATE FUNCTION datoteke.dohvati_info_datoteke_preko_naziva(naziv varchar) RETURNS SETOF datoteke.datoteke
LANGUAGE sql STABLE AS $$ SELECT * FROM datoteke.datoteke WHERE naziv_dat = naziv $$;

-- A file under the data directory by its name (FileSelection, SQL.SpremiDatotekuBaza);
-- potreban_upload as in registriraj_sliku. Without content on the server the row takes the
-- file's time.
CREATE FUNCTION datoteke.registriraj_datoteku(naziv varchar, tip integer, vrijeme timestamptz,
    OUT iddat bigint, OUT potreban_upload boolean, OUT lo_id integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    d datoteke.datoteke;
BEGIN
    SELECT * INTO d FROM datoteke.datoteke WHERE naziv_dat = naziv;
    IF NOT FOUND THEN
        INSERT INTO datoteke.datoteke (naziv_dat, id_tip_dat, vrijemezp) VALUES (naziv, tip, vrijeme)
            RETURNING * INTO d;
    ELSIF d.lo_id IS NULL THEN
        UPDATE datoteke.datoteke SET vrijemezp = vrijeme WHERE id_datoteka = d.id_datoteka;
    END IF;
    iddat := d.id_datoteka;
    lo_id := d.lo_id;
    potreban_upload := d.lo_id IS NULL OR vrijeme > d.vrijemezp;
END
$$;

-- A made document to its record: kamo is the template type, pk;id2 the record's key. An invoice
-- with its delivery note has no place of its own: it stays registered, under its file name.
CREATE FUNCTION datoteke.zakaci_dokument(datoteka bigint, kamo varchar, pk bigint, id2 integer)
RETURNS void
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    IF kamo IN ('maloprodajni_racun', 'racun', 'predracun', 'storno_racun') THEN
        UPDATE racuni.izlazni_racuni SET id_datoteka_racuna = datoteka
            WHERE id_racun = pk AND poslovnica_id = id2;
    ELSIF kamo = 'otpremnica' THEN
        UPDATE racuni.otpremnice SET datoteka_otpremnice_id = datoteka
            WHERE id_otpremnica = pk AND poslovnica_id = id2;
    ELSIF kamo = 'radni_nalog' THEN
        UPDATE proizvodnja.radni_nalozi SET dokument_radnog_naloga = datoteka
            WHERE id_radni_nalog = pk;
    END IF;
END
$$;

-- Print rules ---------------------------------------------------------------------------------

-- The lines of a print rule in their order (OfficeSupport.DokumentIspis.ObradiPravila);
-- izvjestaj_id names the report whose rows the line prints. tip_pravila 1 fetches them.
CREATE TABLE izvjestaji.stavke_pravila_ispisa (
    pravilo_ispisa_id integer NOT NULL REFERENCES izvjestaji.pravila_ispisa ON DELETE CASCADE,
    redni_broj integer NOT NULL,
    tip_stavke varchar NOT NULL,
    izvjestaj_id integer REFERENCES izvjestaji.izvjestaji,
    polje_ispisa varchar NOT NULL DEFAULT '',
    vrijednost_ispisa varchar NOT NULL DEFAULT '',
    dodatni_parametri varchar NOT NULL DEFAULT '',
    tip_pravila smallint NOT NULL DEFAULT 1,
    PRIMARY KEY (pravilo_ispisa_id, redni_broj)
);

CREATE FUNCTION izvjestaji.dohvati_stavke_pravila_ispisa(id bigint)
RETURNS TABLE (tip_stavke varchar, izvjestaj_id integer, polje_ispisa varchar,
    vrijednost_ispisa varchar, dodatni_parametri varchar, tip_pravila smallint)
LANGUAGE sql STABLE AS $$
    SELECT s.tip_stavke, s.izvjestaj_id, s.polje_ispisa, s.vrijednost_ispisa, s.dodatni_parametri,
        s.tip_pravila
    FROM izvjestaji.stavke_pravila_ispisa s WHERE s.pravilo_ispisa_id = id ORDER BY s.redni_broj;
$$;

-- Report templates (frmPredlosciIzvjestaja) -----------------------------------------------------

CREATE TABLE izvjestaji.pripadnost_predlozaka_izvjestaja (
    tdi_id integer NOT NULL REFERENCES izvjestaji.template_datoteke_izvjestaja ON DELETE CASCADE,
    grupa_predlozaka_izvjestaja_id integer NOT NULL
        REFERENCES izvjestaji.grupe_predlozaka_izvjestaja ON DELETE CASCADE,
    PRIMARY KEY (tdi_id, grupa_predlozaka_izvjestaja_id)
);
CREATE FUNCTION izvjestaji.dohvati_pripadnost_predlozaka_izvjestaja()
RETURNS SETOF izvjestaji.pripadnost_predlozaka_izvjestaja
LANGUAGE sql STABLE AS $$ SELECT * FROM izvjestaji.pripadnost_predlozaka_izvjestaja $$;
CREATE FUNCTION izvjestaji.dohvati_pripadnost_predlozaka_izvjestaja(t timestamptz)
RETURNS SETOF izvjestaji.pripadnost_predlozaka_izvjestaja
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM izvjestaji.pripadnost_predlozaka_izvjestaja p
        JOIN izvjestaji.template_datoteke_izvjestaja t ON t.id_tdi = p.tdi_id
    WHERE t.vrijemezp > $1;
$$;

-- frmPredlosciIzvjestaja's WriteCommand; the file is registered by the form in the same
-- transaction, so datoteka is its id.
CREATE FUNCTION izvjestaji.spremi_predlozak_izvjestaja(INOUT id integer, naziv varchar,
    jezik varchar, datoteka integer, direktorij varchar, save_disk boolean, save_baza boolean,
    parametri varchar, pravilo_ispisa integer, izmjena_grupe boolean, broj_grupa integer,
    grupe oidvector, last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO izvjestaji.template_datoteke_izvjestaja (naziv_izvjestaja, jezik_id,
                datoteka_id, direktorij, save_to_disk, save_to_database, parametri_izvjestaja,
                pravilo_ispisa_id, idautor)
            VALUES (naziv, nullif(jezik, ''), datoteka, coalesce(direktorij, ''),
                coalesce(save_disk, false), coalesce(save_baza, false), coalesce(parametri, ''),
                pravilo_ispisa, public.id_autora())
            RETURNING id_tdi INTO id;
    ELSE
        UPDATE izvjestaji.template_datoteke_izvjestaja SET naziv_izvjestaja = naziv,
                jezik_id = nullif(jezik, ''), datoteka_id = datoteka,
                direktorij = coalesce(spremi_predlozak_izvjestaja.direktorij, ''),
                save_to_disk = coalesce(save_disk, false),
                save_to_database = coalesce(save_baza, false),
                parametri_izvjestaja = coalesce(parametri, ''), pravilo_ispisa_id = pravilo_ispisa,
                idautor = public.id_autora()
            WHERE id_tdi = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF izmjena_grupe THEN
        DELETE FROM izvjestaji.pripadnost_predlozaka_izvjestaja p WHERE p.tdi_id = id;
        INSERT INTO izvjestaji.pripadnost_predlozaka_izvjestaja (tdi_id, grupa_predlozaka_izvjestaja_id)
            SELECT id, g::integer FROM unnest(grupe::oid[]) g;
    END IF;
END
$$;

-- Reports: the data of each document. $1, $2 ... are the parts of the document's key. The
-- material-movement filters come quoted, or as null (frmPretragaPrimki), a report's date as
-- 'yyyy-MM-dd' (frmIspisIzvjestaja).
INSERT INTO izvjestaji.izvjestaji (id_izvjestaj, naziv_izvjestaj, select_izvjestaja) VALUES
    (1, 'Izlazni racun', 'SELECT r.naziv_racuna, coalesce(a.stvarni_naziv_adresara, a.naziv_adr, '''') AS kupac,
        coalesce(a.adresa_adr, '''') AS adresa_kupca, coalesce(a.mat_broj_adr, '''') AS mat_broj_kupca,
        r.datum_racuna, coalesce(r.broj_narudzbe, '''') AS broj_narudzbe, r.rabat_posto,
        r.iznos_poreza_def, r.iznos_slanja_def, r.iznos_racuna, coalesce(o.naziv_otpremnice, '''') AS naziv_otpremnice,
        o.datum_otpremnice, coalesce(r.razlog_storna, '''') AS razlog_storna
    FROM racuni.izlazni_racuni r LEFT JOIN public.adresar a ON a.id_adresar = r.id_kupac
        LEFT JOIN racuni.otpremnice o ON o.id_otpremnica = r.otpremnica_id AND o.poslovnica_id = r.poslovnica_id
    WHERE r.id_racun = $1 AND r.poslovnica_id = $2'),
    (2, 'Stavke izlaznog racuna', 'SELECT s.redni_broj_stavke, coalesce(s.sifra_stavke, '''') AS sifra_stavke,
        s.naziv_stavke, s.kolicina_stavke, coalesce(j.oznaka_jm, '''') AS oznaka_jm, s.jedinicna_cijena_def,
        s.iznos_stavke_def, s.porezna_stopa
    FROM racuni.stavke_izlaznih_racuna s LEFT JOIN postavke.jedinice_mjere j ON j.id_jm = s.id_jm
    WHERE s.id_racun = $1 AND s.poslovnica_id = $2 ORDER BY s.redni_broj_stavke'),
    (3, 'Otpremnica', 'SELECT o.naziv_otpremnice, o.datum_otpremnice, r.naziv_racuna,
        coalesce(a.stvarni_naziv_adresara, a.naziv_adr, '''') AS kupac, coalesce(a.adresa_adr, '''') AS adresa_kupca
    FROM racuni.otpremnice o JOIN racuni.izlazni_racuni r ON r.otpremnica_id = o.id_otpremnica AND r.poslovnica_id = o.poslovnica_id
        LEFT JOIN public.adresar a ON a.id_adresar = r.id_kupac
    WHERE o.id_otpremnica = $1 AND o.poslovnica_id = $2'),
    (4, 'Stavke otpremnice', 'SELECT s.redni_broj_stavke, coalesce(s.sifra_stavke, '''') AS sifra_stavke,
        s.naziv_stavke, s.kolicina_stavke, coalesce(j.oznaka_jm, '''') AS oznaka_jm
    FROM racuni.izlazni_racuni r JOIN racuni.stavke_izlaznih_racuna s ON s.id_racun = r.id_racun AND s.poslovnica_id = r.poslovnica_id
        LEFT JOIN postavke.jedinice_mjere j ON j.id_jm = s.id_jm
    WHERE r.otpremnica_id = $1 AND r.poslovnica_id = $2 ORDER BY s.redni_broj_stavke'),
    (5, 'Radni nalog', 'SELECT n.naziv_rn, n.datum_radnog_naloga, n.rok_izrade,
        coalesce(a.stvarni_naziv_adresara, a.naziv_adr, '''') AS narucitelj, coalesce(r.naziv_rdn, '''') AS radnik,
        coalesce(n.kontakt_telefon, '''') AS kontakt_telefon, coalesce(n.komentar, '''') AS komentar
    FROM proizvodnja.radni_nalozi n LEFT JOIN public.adresar a ON a.id_adresar = n.id_placa
        LEFT JOIN public.radnici r ON r.id_radnik = n.id_radnik
    WHERE n.id_radni_nalog = $1'),
    (6, 'Obrade radnog naloga', 'SELECT o.redni_br_obr, b.naziv_obr, coalesce(o.opis_rada, '''') AS opis_rada,
        round(o.vrijeme_izr / 60, 2) AS sati, o.iznos_obrade
    FROM proizvodnja.obrade_radnih_naloga o JOIN public.obrade b ON b.id_obrada = o.id_obrada
    WHERE o.id_radni_nalog = $1 ORDER BY o.redni_br_obr'),
    (7, 'Materijali radnog naloga', 'SELECT coalesce(m.oznaka_mat, '''') AS oznaka_materijala, m.naziv_mat AS naziv_materijala,
        r.kolicina_mat, r.cijena_mat, r.iznos_mat
    FROM proizvodnja.materijali_radnih_naloga r JOIN public.materijali m ON m.id_materijal = r.id_materijal
    WHERE r.id_radni_nalog = $1 ORDER BY m.naziv_mat'),
    (8, 'Vrijeme ispisa', 'SELECT ''$1''::varchar AS vrijeme_ispisa'),
    (9, 'Stanje skladista', 'SELECT coalesce(oznaka_mat, '''') AS oznaka_mat, naziv_mat, prisutna_kolicina,
        rezervirana_kolicina, slobodna_kolicina, jedinicna_cijena_def, ukupna_cijena_def
    FROM skladiste.dohvati_stanje_skladista() ORDER BY naziv_mat'),
    (10, 'Prisutno stanje skladista', 'SELECT coalesce(oznaka_mat, '''') AS oznaka_mat, naziv_mat, prisutna_kolicina,
        jedinicna_cijena_def, ukupna_cijena_def
    FROM skladiste.dohvati_stanje_skladista() WHERE prisutna_kolicina > 0 ORDER BY naziv_mat'),
    (11, 'Promet materijala', 'SELECT p.datum_racuna AS datum_dokumenta, p.naziv_dokumenta, p.naziv_adresar AS partner,
        p.naziv_materijala, p.kolicina, p.iznos_racuna AS iznos
    FROM skladiste.dohvati_jednostavne_primke(btrim(nullif($1, ''null''), ''''''''), btrim(nullif($2, ''null''), ''''''''),
        btrim(nullif($3, ''null''), '''''''')::date, btrim(nullif($4, ''null''), '''''''')::date,
        btrim(nullif($5, ''null''), '''''''')) p
    ORDER BY p.datum_racuna, p.naziv_dokumenta'),
    (12, 'Izlazni racuni od datuma', 'SELECT r.datum_racuna AS datum, r.naziv_racuna AS racun, coalesce(a.naziv_adr, '''') AS kupac,
        r.iznos_racuna AS iznos
    FROM racuni.izlazni_racuni r LEFT JOIN public.adresar a ON a.id_adresar = r.id_kupac
    WHERE r.datum_racuna >= btrim($1, '''''''')::date ORDER BY r.datum_racuna, r.naziv_racuna');
SELECT setval('izvjestaji.izvjestaji_id_izvjestaj_seq', 12);

-- Print rules: 200 fills a header's {column} placeholders from its first row, 203 repeats the
-- template row 1 of the table holding the lines' {column} placeholders once per line, 56 puts
-- a column's sum into a placeholder.
INSERT INTO izvjestaji.pravila_ispisa (id_pravilo_ispisa, naziv_pravila_ispisa) VALUES
    (1, 'Racun'), (2, 'Otpremnica'), (3, 'Racun s otpremnicom'), (4, 'Radni nalog'),
    (5, 'Stanje skladista'), (6, 'Prisutno stanje skladista'), (7, 'Promet materijala'),
    (8, 'Izlazni racuni od datuma');
SELECT setval('izvjestaji.pravila_ispisa_id_pravilo_ispisa_seq', 8);

INSERT INTO izvjestaji.stavke_pravila_ispisa (pravilo_ispisa_id, redni_broj, tip_stavke,
    izvjestaj_id, polje_ispisa, vrijednost_ispisa, dodatni_parametri) VALUES
    (1, 1, '200', 1, '', '', ''), (1, 2, '203', 2, '', '1', ''),
    (2, 1, '200', 3, '', '', ''), (2, 2, '203', 4, '', '1', ''),
    (3, 1, '200', 1, '', '', ''), (3, 2, '203', 2, '', '1', ''),
    (4, 1, '200', 5, '', '', ''), (4, 2, '203', 6, '', '1', ''), (4, 3, '203', 7, '', '1', ''),
    (4, 4, '56', 6, 'iznos_obrade', 'decimal;2', '{ukupno_obrade}'),
    (4, 5, '56', 7, 'iznos_mat', 'decimal;2', '{ukupno_materijal}'),
    (5, 1, '200', 8, '', '', ''), (5, 2, '203', 9, '', '1', ''),
    (5, 3, '56', 9, 'ukupna_cijena_def', 'decimal;2', '{ukupno}'),
    (6, 1, '200', 8, '', '', ''), (6, 2, '203', 10, '', '1', ''),
    (6, 3, '56', 10, 'ukupna_cijena_def', 'decimal;2', '{ukupno}'),
    (7, 1, '203', 11, '', '1', ''), (7, 2, '56', 11, 'kolicina', '', '{ukupno_kolicina}'),
    (8, 1, '203', 12, '', '1', ''), (8, 2, '56', 12, 'iznos', 'decimal;2', '{ukupno}');

-- Template files, in the office stand-in's plain form (stubs/Office/Dokument.cs: a line a
-- paragraph, a table's rows tab-separated between [tablica Name] and [/tablica]), kept as large
-- objects that the program loads into its data directory (SQL.LoadFile).
INSERT INTO datoteke.datoteke (naziv_dat, lo_id, velicina, vrijemezp)
SELECT 'predlosci/' || n, lo_from_bytea(0, b), length(b), date_trunc('second', now())
FROM (VALUES
    ('racun.odt', E'RACUN {naziv_racuna}\nKupac: {kupac}\nAdresa: {adresa_kupca}\nOIB: {mat_broj_kupca}\nDatum: {datum_racuna}\nNarudzba: {broj_narudzbe}\nOtpremnica: {naziv_otpremnice}\n[tablica stavke]\nRbr\tSifra\tNaziv\tKolicina\tJM\tCijena\tIznos\tPDV %\n{redni_broj_stavke}\t{sifra_stavke}\t{naziv_stavke}\t{kolicina_stavke}\t{oznaka_jm}\t{jedinicna_cijena_def}\t{iznos_stavke_def}\t{porezna_stopa}\n[/tablica]\nRabat %: {rabat_posto}\nPorez: {iznos_poreza_def}\nDostava: {iznos_slanja_def}\nUkupno: {iznos_racuna}\n'),
    ('predracun.odt', E'PREDRACUN {naziv_racuna}\nKupac: {kupac}\nAdresa: {adresa_kupca}\nOIB: {mat_broj_kupca}\nDatum: {datum_racuna}\n[tablica stavke]\nRbr\tSifra\tNaziv\tKolicina\tJM\tCijena\tIznos\tPDV %\n{redni_broj_stavke}\t{sifra_stavke}\t{naziv_stavke}\t{kolicina_stavke}\t{oznaka_jm}\t{jedinicna_cijena_def}\t{iznos_stavke_def}\t{porezna_stopa}\n[/tablica]\nRabat %: {rabat_posto}\nPorez: {iznos_poreza_def}\nDostava: {iznos_slanja_def}\nUkupno: {iznos_racuna}\n'),
    ('storno_racun.odt', E'STORNO RACUN {naziv_racuna}\nKupac: {kupac}\nDatum: {datum_racuna}\nRazlog: {razlog_storna}\n[tablica stavke]\nRbr\tSifra\tNaziv\tKolicina\tJM\tCijena\tIznos\tPDV %\n{redni_broj_stavke}\t{sifra_stavke}\t{naziv_stavke}\t{kolicina_stavke}\t{oznaka_jm}\t{jedinicna_cijena_def}\t{iznos_stavke_def}\t{porezna_stopa}\n[/tablica]\nPorez: {iznos_poreza_def}\nUkupno: {iznos_racuna}\n'),
    ('maloprodajni_racun.odt', E'RACUN {naziv_racuna}\nDatum: {datum_racuna}\n[tablica stavke]\nNaziv\tKolicina\tCijena\tIznos\n{naziv_stavke}\t{kolicina_stavke}\t{jedinicna_cijena_def}\t{iznos_stavke_def}\n[/tablica]\nRabat %: {rabat_posto}\nPorez: {iznos_poreza_def}\nUkupno: {iznos_racuna}\n'),
    ('otpremnica.odt', E'OTPREMNICA {naziv_otpremnice}\nDatum: {datum_otpremnice}\nRacun: {naziv_racuna}\nKupac: {kupac}\nAdresa: {adresa_kupca}\n[tablica stavke]\nRbr\tSifra\tNaziv\tKolicina\tJM\n{redni_broj_stavke}\t{sifra_stavke}\t{naziv_stavke}\t{kolicina_stavke}\t{oznaka_jm}\n[/tablica]\n'),
    ('racun_otpremnica.odt', E'RACUN - OTPREMNICA {naziv_racuna}\nOtpremnica: {naziv_otpremnice} {datum_otpremnice}\nKupac: {kupac}\nAdresa: {adresa_kupca}\nOIB: {mat_broj_kupca}\nDatum: {datum_racuna}\n[tablica stavke]\nRbr\tSifra\tNaziv\tKolicina\tJM\tCijena\tIznos\tPDV %\n{redni_broj_stavke}\t{sifra_stavke}\t{naziv_stavke}\t{kolicina_stavke}\t{oznaka_jm}\t{jedinicna_cijena_def}\t{iznos_stavke_def}\t{porezna_stopa}\n[/tablica]\nRabat %: {rabat_posto}\nPorez: {iznos_poreza_def}\nDostava: {iznos_slanja_def}\nUkupno: {iznos_racuna}\n'),
    ('radni_nalog.odt', E'RADNI NALOG {naziv_rn}\nDatum: {datum_radnog_naloga}\nRok izrade: {rok_izrade}\nNarucitelj: {narucitelj}\nRadnik: {radnik}\nTelefon: {kontakt_telefon}\nKomentar: {komentar}\n[tablica obrade]\nRbr\tObrada\tOpis\tSati\tIznos\n{redni_br_obr}\t{naziv_obr}\t{opis_rada}\t{sati}\t{iznos_obrade}\n[/tablica]\nObrade ukupno: {ukupno_obrade}\n[tablica materijali]\nOznaka\tMaterijal\tKolicina\tCijena\tIznos\n{oznaka_materijala}\t{naziv_materijala}\t{kolicina_mat}\t{cijena_mat}\t{iznos_mat}\n[/tablica]\nMaterijal ukupno: {ukupno_materijal}\n'),
    ('stanje_skladista.odt', E'STANJE SKLADISTA {vrijeme_ispisa}\n[tablica stanje]\nOznaka\tMaterijal\tPrisutno\tRezervirano\tSlobodno\tCijena\tVrijednost\n{oznaka_mat}\t{naziv_mat}\t{prisutna_kolicina}\t{rezervirana_kolicina}\t{slobodna_kolicina}\t{jedinicna_cijena_def}\t{ukupna_cijena_def}\n[/tablica]\nUkupno: {ukupno}\n'),
    ('stanje_skladista_prisutno.odt', E'PRISUTNO STANJE SKLADISTA {vrijeme_ispisa}\n[tablica stanje]\nOznaka\tMaterijal\tPrisutno\tCijena\tVrijednost\n{oznaka_mat}\t{naziv_mat}\t{prisutna_kolicina}\t{jedinicna_cijena_def}\t{ukupna_cijena_def}\n[/tablica]\nUkupno: {ukupno}\n'),
    ('promet_materijala.odt', E'PROMET MATERIJALA\n[tablica promet]\nDatum\tDokument\tPartner\tMaterijal\tKolicina\tIznos\n{datum_dokumenta}\t{naziv_dokumenta}\t{partner}\t{naziv_materijala}\t{kolicina}\t{iznos}\n[/tablica]\nKolicina ukupno: {ukupno_kolicina}\n'),
    ('izlazni_racuni_od_datuma.odt', E'IZLAZNI RACUNI\n[tablica racuni]\nDatum\tRacun\tKupac\tIznos\n{datum}\t{racun}\t{kupac}\t{iznos}\n[/tablica]\nUkupno: {ukupno}\n')
) AS p (n, t), LATERAL (SELECT convert_to(t, 'UTF8') AS b) c;

-- The trial login reads them.
DO $$
DECLARE
    o integer;
BEGIN
    FOR o IN SELECT lo_id FROM datoteke.datoteke WHERE naziv_dat LIKE 'predlosci/%' LOOP
        EXECUTE format('GRANT SELECT ON LARGE OBJECT %s TO PUBLIC', o);
    END LOOP;
END
$$;

-- Document templates: the made invoices, delivery notes and work orders stay on disk and in the
-- database, attached to their record; the stock reports are only shown.
INSERT INTO postavke.predlosci (id_vrsta_td, naziv_dat, direktorij, save_to_disk,
    save_to_database, id_datoteka, pravilo_ispisa_id)
SELECT v.id_vrsta_td, d.naziv_dat, p.dir, p.cuva, p.cuva, d.id_datoteka, p.pravilo
FROM (VALUES
    ('maloprodajni_racun', 'maloprodajni_racun.odt', 'dokumenti/racuni/', true, 1),
    ('racun', 'racun.odt', 'dokumenti/racuni/', true, 1),
    ('predracun', 'predracun.odt', 'dokumenti/racuni/', true, 1),
    ('storno_racun', 'storno_racun.odt', 'dokumenti/racuni/', true, 1),
    ('otpremnica', 'otpremnica.odt', 'dokumenti/otpremnice/', true, 2),
    ('racun_otpremnica', 'racun_otpremnica.odt', 'dokumenti/racuni/', true, 3),
    ('radni_nalog', 'radni_nalog.odt', 'dokumenti/radni_nalozi/', true, 4),
    ('stanje_skladista', 'stanje_skladista.odt', 'dokumenti/skladiste/', false, 5),
    ('stanje_skladista_prisutno', 'stanje_skladista_prisutno.odt', 'dokumenti/skladiste/', false, 6),
    ('promet_materijala', 'promet_materijala.odt', 'dokumenti/skladiste/', false, 7)
) AS p (vrsta, dat, dir, cuva, pravilo)
    JOIN postavke.vrste_predlozaka v ON v.naziv_vrste_td = p.vrsta
    JOIN datoteke.datoteke d ON d.naziv_dat = 'predlosci/' || p.dat;

-- Two report templates (frmIspisIzvjestaja): one without parameters, one with a date.
INSERT INTO izvjestaji.template_datoteke_izvjestaja (naziv_izvjestaja, datoteka_id, direktorij,
    parametri_izvjestaja, pravilo_ispisa_id)
SELECT p.naziv, d.id_datoteka, 'dokumenti/izvjestaji/', p.parametri, p.pravilo
FROM (VALUES
    ('Stanje skladista', 'stanje_skladista.odt', '', 5),
    ('Izlazni racuni od datuma', 'izlazni_racuni_od_datuma.odt', 'datum;;Od datuma', 8)
) AS p (naziv, dat, parametri, pravilo)
    JOIN datoteke.datoteke d ON d.naziv_dat = 'predlosci/' || p.dat;
