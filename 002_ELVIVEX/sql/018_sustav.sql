-- System jobs: maintenance (frmOdrzavanjeSustava), the extension catalogue (frmEkstenzije) and the
-- main window's update check.

-- Settings the server keeps for itself (frmOdrzavanjeSustava.cs:245-267). The interval of the
-- periodic stock archive is the text "<months> mon <days> day" that the form writes; NULL when
-- the stock is not archived periodically. A missing row means the user may not see it.
CREATE TABLE postavke.interne_postavke (
    naziv_postavke varchar PRIMARY KEY,
    vrijednost varchar
);
INSERT INTO postavke.interne_postavke (naziv_postavke, vrijednost) VALUES
    ('interval_stanje_skladista', NULL);

-- Save of the maintenance form: the interval as given, or NULL to stop the periodic archive. A
-- text that is no interval is refused.
CREATE FUNCTION postavke.postavi_arhivu_skladista(interval_arhive varchar) RETURNS integer
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    PERFORM interval_arhive::interval;
    UPDATE postavke.interne_postavke SET vrijednost = interval_arhive
        WHERE naziv_postavke = 'interval_stanje_skladista';
    RETURN 1;
END
$$;

-- Stock archive: the stock of every material as it was at the time of the archive.
CREATE SCHEMA log;
CREATE TABLE log.arhiva_stanja_skladista (
    vrijeme_arhive timestamptz NOT NULL,
    id_materijal integer NOT NULL,
    prisutna_kolicina numeric NOT NULL,
    rezervirana_kolicina numeric NOT NULL,
    ukupna_cijena_def numeric NOT NULL,
    PRIMARY KEY (vrijeme_arhive, id_materijal)
);

-- Archives the stock now; answers the number of materials archived.
CREATE FUNCTION log.arhiviraj_stanje_skladista() RETURNS integer
LANGUAGE sql SECURITY DEFINER AS $$
    WITH a AS (
        INSERT INTO log.arhiva_stanja_skladista
            SELECT now(), id_materijal, prisutna_kolicina, rezervirana_kolicina, ukupna_cijena_def
            FROM skladiste.stanje_skladista
        RETURNING 1)
    SELECT count(*)::integer FROM a;
$$;

GRANT USAGE ON SCHEMA log TO "TEST_USER";
GRANT SELECT ON ALL TABLES IN SCHEMA log TO "TEST_USER";

-- Extensions the program may install (frmEkstenzije.cs:35-89): naziv_programa is the assembly
-- file, naziv_ekstenzije the extension's name (its folder under the extensions directory and the
-- namespace of its InitializeApplication), datoteke_ekstenzije its files (';'-separated, relative
-- to install_lokacija: a folder, http or ftp address ending in '/'), ikona_ekstenzije a tag of
-- datoteke.sistemske_datoteke. Only rows with aktivna_ekstenzija are offered.
CREATE TABLE postavke.podrzane_ekstenzije (
    naziv_programa varchar PRIMARY KEY,
    naziv_ekstenzije varchar NOT NULL UNIQUE,
    opis_programa varchar NOT NULL DEFAULT '',
    ikona_ekstenzije varchar,
    install_lokacija varchar NOT NULL,
    datoteke_ekstenzije varchar NOT NULL,
    zadnja_verzija varchar NOT NULL,
    aktivna_ekstenzija boolean NOT NULL DEFAULT true
);
CREATE VIEW postavke.sve_podrzane_ekstenzije AS SELECT * FROM postavke.podrzane_ekstenzije;

-- The main window's "Check for updates" (frmMain.ProvjeriNadogradnje), under Administration.
INSERT INTO postavke.interni_linkovi (naziv_link, funkcija_link) VALUES ('tsmiNadogradnja', NULL);
