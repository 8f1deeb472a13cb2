-- Quotes (frmPonuda, frmPretragaPonuda; SQLValutePredloskeEkstenzije.cs).
--
-- status is StatusPonude: 0 active, 1 in production, 2 closed, 3 cancelled. Only an active quote
-- is written, closed or cancelled; a closed or cancelled one is only looked at.

CREATE SCHEMA ponude;

CREATE TABLE ponude.ponude (
    id_ponuda bigserial PRIMARY KEY,
    naziv_ponude varchar NOT NULL,
    id_kupac integer REFERENCES public.adresar,
    datum_ponude date NOT NULL,
    rok_isporuke date,
    broj_narudzbe varchar,
    id_nacin_placanja integer REFERENCES public.nacin_placanja,
    id_nacin_isporuke integer REFERENCES public.nacin_isporuke,
    rabat_posto numeric NOT NULL DEFAULT 0,
    iznos_poreza numeric NOT NULL DEFAULT 0,
    iznos_ponude numeric NOT NULL DEFAULT 0,
    iznos_slanja numeric NOT NULL DEFAULT 0,
    komentar_ponude varchar,
    status integer NOT NULL DEFAULT 0,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);

-- Items: tip_stavke as on invoices (1 product, 2 operation, 3 material, 10 free item without id).
CREATE TABLE ponude.stavke_ponuda (
    id_ponuda bigint NOT NULL REFERENCES ponude.ponude ON DELETE CASCADE,
    redni_broj_stavke integer NOT NULL,
    tip_stavke integer NOT NULL,
    id_stavke integer,
    sifra_stavke varchar,
    naziv_stavke varchar NOT NULL,
    jm_id integer REFERENCES postavke.jedinice_mjere,
    kolicina_stavke numeric NOT NULL,
    jedinicna_cijena numeric NOT NULL,
    porezna_stopa numeric,
    PRIMARY KEY (id_ponuda, redni_broj_stavke)
);

-- The last auto-number of quotes per year ("<n>/<year>").
CREATE TABLE ponude.brojevi_ponuda (
    godina integer PRIMARY KEY,
    broj integer NOT NULL
);

-- Writes a quote with its items (SQL.SpremiPonudu). NULL id inserts it (auto-number when aut_br
-- or no number is given) and returns its key; an update keeps the number unless a new one is
-- given. updt is 0 when the quote changed after zadnji (unless forsaj) or is no longer active.
CREATE FUNCTION ponude.spremi_jednostavnu_ponudu(INOUT id bigint, aut_br boolean, naziv varchar,
    kupac integer, datum date, isporuka date, broj_nar varchar, nacin_placanja integer,
    nacin_isporuke integer, rabat numeric, porez numeric, iznos numeric, cijena_slanja numeric,
    komentar varchar, broj_stavki integer, vrste_stavke smallint[], stavke integer[],
    oznake varchar[], nazivi varchar[], jm integer[], kolicine numeric[], cijene numeric[],
    stope numeric[], zadnji timestamptz, forsaj boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    p ponude.ponude;
    n integer;
BEGIN
    updt := 0;
    IF id IS NOT NULL THEN
        SELECT * INTO p FROM ponude.ponude x WHERE x.id_ponuda = id FOR UPDATE;
        IF NOT FOUND OR p.status <> 0 OR (p.vrijemezp > zadnji AND NOT forsaj) THEN
            RETURN;
        END IF;
    END IF;

    IF id IS NULL AND (aut_br OR coalesce(naziv, '') = '') THEN
        INSERT INTO ponude.brojevi_ponuda AS b VALUES (extract(year FROM datum), 1)
            ON CONFLICT (godina) DO UPDATE SET broj = b.broj + 1
            RETURNING b.broj INTO n;
        naziv := n || '/' || extract(year FROM datum);
    END IF;

    IF id IS NULL THEN
        INSERT INTO ponude.ponude (naziv_ponude, id_kupac, datum_ponude, rok_isporuke,
            broj_narudzbe, id_nacin_placanja, id_nacin_isporuke, rabat_posto, iznos_poreza,
            iznos_ponude, iznos_slanja, komentar_ponude, idautor)
        VALUES (naziv, kupac, datum, isporuka, broj_nar, nacin_placanja, nacin_isporuke,
            coalesce(rabat, 0), coalesce(porez, 0), coalesce(iznos, 0), coalesce(cijena_slanja, 0),
            komentar, public.id_autora())
        RETURNING id_ponuda INTO id;
    ELSE
        UPDATE ponude.ponude x SET
            naziv_ponude = CASE WHEN coalesce(naziv, '') = '' THEN x.naziv_ponude ELSE naziv END,
            id_kupac = kupac, datum_ponude = datum, rok_isporuke = isporuka,
            broj_narudzbe = broj_nar, id_nacin_placanja = nacin_placanja,
            id_nacin_isporuke = nacin_isporuke, rabat_posto = coalesce(rabat, 0),
            iznos_poreza = coalesce(porez, 0), iznos_ponude = coalesce(iznos, 0),
            iznos_slanja = coalesce(cijena_slanja, 0), komentar_ponude = komentar,
            idautor = public.id_autora(), vrijemezp = now()
            WHERE x.id_ponuda = id;
        DELETE FROM ponude.stavke_ponuda s WHERE s.id_ponuda = id;
    END IF;

    INSERT INTO ponude.stavke_ponuda (id_ponuda, redni_broj_stavke, tip_stavke, id_stavke,
        sifra_stavke, naziv_stavke, jm_id, kolicina_stavke, jedinicna_cijena, porezna_stopa)
    SELECT id, i, vrste_stavke[i], stavke[i], oznake[i], coalesce(nazivi[i], ''), jm[i],
        kolicine[i], cijene[i], stope[i]
    FROM generate_series(1, broj_stavki) i;
    updt := 1;
END
$$;

-- Close and cancel an active quote (SQL.PromijeniStanjePonude); true when it was active.
CREATE FUNCTION ponude.zatvori_ponudu(id bigint) RETURNS boolean
LANGUAGE sql SECURITY DEFINER AS $$
    UPDATE ponude.ponude SET status = 2, idautor = public.id_autora(), vrijemezp = now()
        WHERE id_ponuda = id AND status = 0
        RETURNING true;
$$;

CREATE FUNCTION ponude.otkazi_ponudu(id bigint) RETURNS boolean
LANGUAGE sql SECURITY DEFINER AS $$
    UPDATE ponude.ponude SET status = 3, idautor = public.id_autora(), vrijemezp = now()
        WHERE id_ponuda = id AND status = 0
        RETURNING true;
$$;

-- The header (frmPonuda.FillData).
CREATE FUNCTION ponude.dohvati_podatke_ponude(id bigint)
RETURNS TABLE (id_kupac integer, naziv_ponude varchar, datum_ponude date, rok_isporuke date,
    broj_narudzbe varchar, id_nacin_placanja integer, id_nacin_isporuke integer,
    rabat_posto numeric, iznos_poreza numeric, iznos_ponude numeric, iznos_slanja numeric,
    komentar_ponude varchar, status integer, vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT p.id_kupac, p.naziv_ponude, p.datum_ponude, p.rok_isporuke, p.broj_narudzbe,
        p.id_nacin_placanja, p.id_nacin_isporuke, p.rabat_posto, p.iznos_poreza, p.iznos_ponude,
        p.iznos_slanja, p.komentar_ponude, p.status, p.vrijemezp
    FROM ponude.ponude p WHERE p.id_ponuda = id;
$$;

-- Its items, in the columns of frmPonuda.stavke (the amount is computed there).
CREATE FUNCTION ponude.dohvati_jednostavne_stavke_ponude(id bigint)
RETURNS TABLE (tip_stavke integer, id_stavke integer, sifra_stavke varchar, naziv_stavke varchar,
    jm_id integer, kolicina_stavke numeric, jedinicna_cijena numeric, porezna_stopa numeric)
LANGUAGE sql STABLE AS $$
    SELECT s.tip_stavke, s.id_stavke, s.sifra_stavke, s.naziv_stavke, s.jm_id, s.kolicina_stavke,
        s.jedinicna_cijena, s.porezna_stopa
    FROM ponude.stavke_ponuda s WHERE s.id_ponuda = id
    ORDER BY s.redni_broj_stavke;
$$;

-- The quote search. aktivna/zavrsena/otkazana take active (and in production), closed and
-- cancelled quotes; naziv_pon and naziv_kup are lower-case LIKE patterns on the number and the
-- customer (NULL: any); prije/poslije bound the date. id_vanjska_narudzba is the customer's
-- order number; stanje the state as the program names it (BazenObjekata.DohvatiStatusPonude).
CREATE FUNCTION ponude.dohvati_ponude(aktivna boolean, zavrsena boolean, otkazana boolean,
    naziv_pon varchar, naziv_kup varchar, prije timestamp, poslije timestamp)
RETURNS TABLE (id_ponuda bigint, id_vanjska_narudzba varchar, naziv_ponude varchar,
    id_kupac integer, kupac varchar, datum_ponude date, iznos_ponude numeric, status integer,
    stanje varchar)
LANGUAGE sql STABLE AS $$
    SELECT p.id_ponuda, p.broj_narudzbe, p.naziv_ponude, p.id_kupac, a.naziv_adr, p.datum_ponude,
        p.iznos_ponude, p.status,
        (CASE p.status WHEN 0 THEN 'Active' WHEN 1 THEN 'In production' WHEN 2 THEN 'Completed'
            ELSE 'Canceled' END)::varchar
    FROM ponude.ponude p
    LEFT JOIN public.adresar a ON a.id_adresar = p.id_kupac
    WHERE ((aktivna AND p.status IN (0, 1)) OR (zavrsena AND p.status = 2)
            OR (otkazana AND p.status = 3))
        AND (naziv_pon IS NULL OR lower(p.naziv_ponude) LIKE naziv_pon)
        AND (naziv_kup IS NULL OR lower(a.naziv_adr) LIKE naziv_kup)
        AND (prije IS NULL OR p.datum_ponude <= prije)
        AND (poslije IS NULL OR p.datum_ponude >= poslije)
    ORDER BY p.datum_ponude DESC, p.id_ponuda DESC;
$$;

-- The trial login reads quotes (099 grants the other schemas).
GRANT USAGE ON SCHEMA ponude TO "TEST_USER";
GRANT SELECT ON ALL TABLES IN SCHEMA ponude TO "TEST_USER";
