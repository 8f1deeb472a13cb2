-- Outgoing invoices (frmIzlazniRacun, frmPretragaIzlaznihRacuna, frmStorniranjeRacuna; SQLRacuniListe.cs)
-- and the closing of a business year (frmZatvoriPoslovnuGodinu).
--
-- An invoice is keyed by (id_racun, poslovnica_id); the branch is the server setting
-- osnovna_poslovnica when the program sends none. tip_racuna: 1 invoice, 2 pro-forma, 3 storno
-- (the reversal of another invoice, made by storniraj_izlazni_racun). A closed invoice
-- (zatvoren_racun) is never written again. id_radni_nalog names the work order that an invoice
-- was made from (frmZatvoriRadniNalog), NULL for one written on frmIzlazniRacun.

CREATE SCHEMA racuni;

-- What the program keeps per business year: whether it is closed, and the last auto-numbers
-- of its invoices, pro-formas and delivery notes ("<n>/<year>").
CREATE TABLE postavke.poslovne_godine (
    godina integer PRIMARY KEY,
    zatvorena boolean NOT NULL DEFAULT false,
    broj_racuna integer NOT NULL DEFAULT 0,
    broj_predracuna integer NOT NULL DEFAULT 0,
    broj_otpremnice integer NOT NULL DEFAULT 0,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);

-- Delivery notes; an invoice names its note in otpremnica_id.
CREATE TABLE racuni.otpremnice (
    id_otpremnica bigserial,
    poslovnica_id integer NOT NULL,
    naziv_otpremnice varchar NOT NULL,
    datum_otpremnice date NOT NULL,
    datoteka_otpremnice_id integer,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now(),
    PRIMARY KEY (id_otpremnica, poslovnica_id)
);

CREATE TABLE racuni.izlazni_racuni (
    id_racun bigserial,
    poslovnica_id integer NOT NULL,
    tip_racuna smallint NOT NULL,
    naziv_racuna varchar NOT NULL,
    id_kupac integer REFERENCES public.adresar,
    rabat_posto numeric NOT NULL DEFAULT 0,
    iznos_poreza_def numeric NOT NULL DEFAULT 0,
    iznos_slanja_def numeric NOT NULL DEFAULT 0,
    iznos_racuna numeric NOT NULL DEFAULT 0,
    datum_racuna date NOT NULL,
    racun_prema_narudzbi boolean NOT NULL DEFAULT false,
    broj_narudzbe varchar,
    datum_narudzbe date,
    otpremnica_id bigint,
    id_datoteka_racuna integer,
    id_radni_nalog bigint,
    zatvoren_racun boolean NOT NULL DEFAULT false,
    storniran_racun boolean NOT NULL DEFAULT false,
    -- a storno invoice: the invoice it reverses and why
    id_storniranog_racuna bigint,
    razlog_storna text,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now(),
    PRIMARY KEY (id_racun, poslovnica_id),
    FOREIGN KEY (otpremnica_id, poslovnica_id) REFERENCES racuni.otpremnice
);

-- Items: tip_stavke 1 product, 2 operation, 3 material (id_stavke is the id of that row), 10 a
-- free item (no id); the work-order invoice also writes 20 and 30. id_jm is the unit's id; the
-- program sends and reads its symbol.
CREATE TABLE racuni.stavke_izlaznih_racuna (
    id_racun bigint NOT NULL,
    poslovnica_id integer NOT NULL,
    redni_broj_stavke integer NOT NULL,
    tip_stavke integer NOT NULL,
    id_stavke integer,
    sifra_stavke varchar,
    naziv_stavke varchar NOT NULL,
    kolicina_stavke numeric NOT NULL,
    id_jm integer REFERENCES postavke.jedinice_mjere,
    jedinicna_cijena_def numeric NOT NULL,
    iznos_stavke_def numeric NOT NULL,
    porezna_stopa numeric,
    PRIMARY KEY (id_racun, poslovnica_id, redni_broj_stavke),
    FOREIGN KEY (id_racun, poslovnica_id) REFERENCES racuni.izlazni_racuni ON DELETE CASCADE
);

-- The next auto-number of a year: vrsta 1 invoice, 2 pro-forma, 0 delivery note.
CREATE FUNCTION postavke.sljedeci_broj(datum date, vrsta integer) RETURNS varchar
LANGUAGE plpgsql AS $$
DECLARE
    g integer := extract(year FROM datum);
    n integer;
BEGIN
    INSERT INTO postavke.poslovne_godine (godina) VALUES (g) ON CONFLICT DO NOTHING;
    UPDATE postavke.poslovne_godine SET
        broj_racuna = broj_racuna + (vrsta = 1)::integer,
        broj_predracuna = broj_predracuna + (vrsta = 2)::integer,
        broj_otpremnice = broj_otpremnice + (vrsta = 0)::integer
        WHERE godina = g
        RETURNING CASE vrsta WHEN 1 THEN broj_racuna WHEN 2 THEN broj_predracuna ELSE broj_otpremnice END
        INTO n;
    RETURN n || '/' || g;
END
$$;

CREATE FUNCTION postavke.godina_zatvorena(datum date) RETURNS boolean
LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT zatvorena FROM postavke.poslovne_godine
        WHERE godina = extract(year FROM datum)), false);
$$;

-- Writes an invoice with its items (SQL.SpremiRacun). NULL idracun inserts it (auto-number when
-- aut_brr) and returns its key; an update keeps the number unless a new one is given. updt is 0
-- when the invoice changed after zadnji (unless forsaj), is closed, or is dated in a closed
-- year. koristi_otp gives the invoice a delivery note (auto-numbered when aut_br_otp), or
-- updates the one it has.
CREATE FUNCTION racuni.spremi_jednostavan_izlazni_racun(INOUT idracun bigint, INOUT poslovnica integer,
    tip smallint, aut_brr boolean, naziv varchar, kupac integer, rabat numeric, porez numeric,
    iznos numeric, cijena_slanja numeric, datum date, prema_narudzbi boolean, broj_nar varchar,
    datum_nar date, koristi_otp boolean, aut_br_otp boolean, broj_otp varchar, datum_otp date,
    broj_stavki integer, ajdiji integer[], tipovi integer[], oznake varchar[], nazivi varchar[],
    kolicine numeric[], jedinice_mjere varchar[], cijene numeric[], iznosi numeric[],
    stope numeric[], zadnji timestamptz, forsaj boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    r racuni.izlazni_racuni;
    otp bigint;
BEGIN
    updt := 0;
    poslovnica := coalesce(poslovnica, (SELECT vrijednost::integer FROM postavke.postavke_servera
        WHERE naziv_postavke = 'osnovna_poslovnica'));
    IF postavke.godina_zatvorena(datum) THEN
        RETURN;
    END IF;
    IF idracun IS NOT NULL THEN
        SELECT * INTO r FROM racuni.izlazni_racuni i
            WHERE i.id_racun = idracun AND i.poslovnica_id = poslovnica FOR UPDATE;
        IF NOT FOUND OR r.zatvoren_racun OR postavke.godina_zatvorena(r.datum_racuna)
            OR (r.vrijemezp > zadnji AND NOT forsaj) THEN
            RETURN;
        END IF;
        otp := r.otpremnica_id;
    END IF;

    IF koristi_otp AND otp IS NULL THEN
        INSERT INTO racuni.otpremnice (poslovnica_id, naziv_otpremnice, datum_otpremnice, idautor)
            VALUES (poslovnica, CASE WHEN aut_br_otp OR coalesce(broj_otp, '') = ''
                THEN postavke.sljedeci_broj(coalesce(datum_otp, datum), 0) ELSE broj_otp END,
                coalesce(datum_otp, datum), public.id_autora())
            RETURNING id_otpremnica INTO otp;
    ELSIF koristi_otp THEN
        UPDATE racuni.otpremnice o SET
            naziv_otpremnice = CASE WHEN coalesce(broj_otp, '') = '' THEN o.naziv_otpremnice ELSE broj_otp END,
            datum_otpremnice = coalesce(datum_otp, o.datum_otpremnice), idautor = public.id_autora(),
            vrijemezp = now()
            WHERE o.id_otpremnica = otp AND o.poslovnica_id = poslovnica;
    END IF;

    IF idracun IS NULL THEN
        INSERT INTO racuni.izlazni_racuni (poslovnica_id, tip_racuna, naziv_racuna, id_kupac,
            rabat_posto, iznos_poreza_def, iznos_slanja_def, iznos_racuna, datum_racuna,
            racun_prema_narudzbi, broj_narudzbe, datum_narudzbe, otpremnica_id, idautor)
        VALUES (poslovnica, tip, CASE WHEN aut_brr OR coalesce(naziv, '') = ''
                THEN postavke.sljedeci_broj(datum, tip) ELSE naziv END, kupac,
            coalesce(rabat, 0), coalesce(porez, 0), coalesce(cijena_slanja, 0), coalesce(iznos, 0),
            datum, prema_narudzbi, broj_nar, datum_nar, otp, public.id_autora())
        RETURNING id_racun INTO idracun;
    ELSE
        UPDATE racuni.izlazni_racuni i SET tip_racuna = tip,
            naziv_racuna = CASE WHEN coalesce(naziv, '') = '' THEN i.naziv_racuna ELSE naziv END,
            id_kupac = kupac, rabat_posto = coalesce(rabat, 0), iznos_poreza_def = coalesce(porez, 0),
            iznos_slanja_def = coalesce(cijena_slanja, 0), iznos_racuna = coalesce(iznos, 0),
            datum_racuna = datum, racun_prema_narudzbi = prema_narudzbi, broj_narudzbe = broj_nar,
            datum_narudzbe = datum_nar, otpremnica_id = otp, idautor = public.id_autora(),
            vrijemezp = now()
            WHERE i.id_racun = idracun AND i.poslovnica_id = poslovnica;
        DELETE FROM racuni.stavke_izlaznih_racuna s
            WHERE s.id_racun = idracun AND s.poslovnica_id = poslovnica;
    END IF;

    INSERT INTO racuni.stavke_izlaznih_racuna (id_racun, poslovnica_id, redni_broj_stavke,
        tip_stavke, id_stavke, sifra_stavke, naziv_stavke, kolicina_stavke, id_jm,
        jedinicna_cijena_def, iznos_stavke_def, porezna_stopa)
    SELECT idracun, poslovnica, i, tipovi[i], ajdiji[i], oznake[i], coalesce(nazivi[i], ''),
        kolicine[i], (SELECT j.id_jm FROM postavke.jedinice_mjere j
            WHERE j.oznaka_jm = jedinice_mjere[i] ORDER BY j.id_jm LIMIT 1),
        cijene[i], iznosi[i], stope[i]
    FROM generate_series(1, broj_stavki) i;
    updt := 1;
END
$$;

-- Locks an invoice: it can be read, printed and cancelled no more. True when it was open.
CREATE FUNCTION racuni.zatvori_izlazni_racun(idracun bigint, poslovnica integer) RETURNS boolean
LANGUAGE sql SECURITY DEFINER AS $$
    UPDATE racuni.izlazni_racuni SET zatvoren_racun = true, idautor = public.id_autora(), vrijemezp = now()
        WHERE id_racun = idracun AND poslovnica_id = poslovnica AND NOT zatvoren_racun
        RETURNING true;
$$;

-- Cancels an open invoice that was not changed after vrijeme: a closed storno invoice named
-- naziv, dated datum, with the items and amounts negated, is written, and the invoice is marked
-- cancelled and closed. vrijeme comes back as the invoice's new change time; updt 0 when it
-- can't be cancelled.
CREATE FUNCTION racuni.storniraj_izlazni_racun(idracun bigint, poslovnica integer, naziv varchar,
    datum date, razlog text, INOUT vrijeme timestamptz, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    r racuni.izlazni_racuni;
    novi bigint;
BEGIN
    updt := 0;
    SELECT * INTO r FROM racuni.izlazni_racuni i
        WHERE i.id_racun = idracun AND i.poslovnica_id = poslovnica FOR UPDATE;
    IF NOT FOUND OR r.zatvoren_racun OR r.storniran_racun OR r.vrijemezp > vrijeme
        OR postavke.godina_zatvorena(datum) THEN
        RETURN;
    END IF;
    INSERT INTO racuni.izlazni_racuni (poslovnica_id, tip_racuna, naziv_racuna, id_kupac,
        rabat_posto, iznos_poreza_def, iznos_slanja_def, iznos_racuna, datum_racuna,
        racun_prema_narudzbi, broj_narudzbe, datum_narudzbe, zatvoren_racun,
        id_storniranog_racuna, razlog_storna, idautor)
    VALUES (poslovnica, 3, coalesce(nullif(naziv, ''), r.naziv_racuna), r.id_kupac, r.rabat_posto,
        -r.iznos_poreza_def, -r.iznos_slanja_def, -r.iznos_racuna, datum, r.racun_prema_narudzbi,
        r.broj_narudzbe, r.datum_narudzbe, true, idracun, razlog, public.id_autora())
    RETURNING id_racun INTO novi;
    INSERT INTO racuni.stavke_izlaznih_racuna (id_racun, poslovnica_id, redni_broj_stavke,
        tip_stavke, id_stavke, sifra_stavke, naziv_stavke, kolicina_stavke, id_jm,
        jedinicna_cijena_def, iznos_stavke_def, porezna_stopa)
    SELECT novi, poslovnica, s.redni_broj_stavke, s.tip_stavke, s.id_stavke, s.sifra_stavke,
        s.naziv_stavke, -s.kolicina_stavke, s.id_jm, s.jedinicna_cijena_def, -s.iznos_stavke_def,
        s.porezna_stopa
    FROM racuni.stavke_izlaznih_racuna s WHERE s.id_racun = idracun AND s.poslovnica_id = poslovnica;
    UPDATE racuni.izlazni_racuni SET storniran_racun = true, zatvoren_racun = true,
        idautor = public.id_autora(), vrijemezp = now()
        WHERE id_racun = idracun AND poslovnica_id = poslovnica
        RETURNING vrijemezp INTO vrijeme;
    updt := 1;
END
$$;

-- The header of an invoice with its delivery note (frmIzlazniRacun.FillData).
CREATE FUNCTION racuni.dohvati_podatke_izlaznog_racuna_otpremnice(rac bigint, poslovnica integer)
RETURNS TABLE (id_kupac integer, poslovnica_id integer, otpremnica_id bigint, naziv_racuna varchar,
    rabat_posto numeric, iznos_slanja_def numeric, iznos_poreza_def numeric, iznos_racuna numeric,
    datum_racuna date, id_datoteka_racuna integer, zatvoren_racun boolean,
    racun_prema_narudzbi boolean, broj_narudzbe varchar, tip_racuna smallint,
    datum_narudzbe date, vrijemezp timestamptz, idautor integer, naziv_otpremnice varchar,
    datum_otpremnice date, datoteka_otpremnice_id integer)
LANGUAGE sql STABLE AS $$
    SELECT i.id_kupac, i.poslovnica_id, i.otpremnica_id, i.naziv_racuna, i.rabat_posto,
        i.iznos_slanja_def, i.iznos_poreza_def, i.iznos_racuna, i.datum_racuna,
        i.id_datoteka_racuna, i.zatvoren_racun, i.racun_prema_narudzbi, i.broj_narudzbe,
        i.tip_racuna, i.datum_narudzbe, i.vrijemezp, i.idautor, o.naziv_otpremnice,
        o.datum_otpremnice, o.datoteka_otpremnice_id
    FROM racuni.izlazni_racuni i
    LEFT JOIN racuni.otpremnice o ON o.id_otpremnica = i.otpremnica_id AND o.poslovnica_id = i.poslovnica_id
    WHERE i.id_racun = rac AND i.poslovnica_id = poslovnica;
$$;

-- Its items, as StrukturaTable.DefinirajJednostavneStavkeRacuna lays them out: id_jm is the
-- unit's symbol and kolicina the quantity with it, for the list.
CREATE FUNCTION racuni.dohvati_jednostavne_stavke_izlaznog_racuna(rac bigint, poslovnica integer)
RETURNS TABLE (redni_broj_stavke integer, id_stavke integer, sifra_stavke varchar,
    naziv_stavke varchar, kolicina_stavke numeric, kolicina varchar, id_jm varchar,
    jedinicna_cijena_def numeric, iznos_stavke_def numeric, porezna_stopa numeric,
    tip_stavke integer)
LANGUAGE sql STABLE AS $$
    SELECT s.redni_broj_stavke, s.id_stavke, s.sifra_stavke, s.naziv_stavke, s.kolicina_stavke,
        (trim_scale(s.kolicina_stavke)::text || coalesce(' ' || j.oznaka_jm, ''))::varchar,
        j.oznaka_jm, s.jedinicna_cijena_def, s.iznos_stavke_def, s.porezna_stopa, s.tip_stavke
    FROM racuni.stavke_izlaznih_racuna s
    LEFT JOIN postavke.jedinice_mjere j ON j.id_jm = s.id_jm
    WHERE s.id_racun = rac AND s.poslovnica_id = poslovnica
    ORDER BY s.redni_broj_stavke;
$$;

-- What the storno dialog shows and checks.
CREATE FUNCTION racuni.dohvati_podatke_izlaznog_racuna(rac bigint, psl integer)
RETURNS TABLE (id_kupac integer, naziv_racuna varchar, datum_racuna date, zatvoren_racun boolean,
    storniran_racun boolean, vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT i.id_kupac, i.naziv_racuna, i.datum_racuna, i.zatvoren_racun, i.storniran_racun, i.vrijemezp
    FROM racuni.izlazni_racuni i WHERE i.id_racun = rac AND i.poslovnica_id = psl;
$$;

-- The invoice search. otv/zav take open/closed invoices; naz and kup are lower-case LIKE
-- patterns on the number and the customer (NULL: any); prije/poslije bound the date; rac takes
-- invoices and their storno invoices, pred pro-formas; storn NULL takes all, else only
-- cancelled or only not cancelled ones.
CREATE FUNCTION racuni.dohvati_izlazne_racune(otv boolean, zav boolean, naz varchar,
    kup varchar, prije timestamp, poslije timestamp, rac boolean, pred boolean, storn boolean)
RETURNS TABLE (id_racun bigint, poslovnica_id integer, id_radni_nalog bigint, naziv_racuna varchar,
    tip_racuna smallint, naziv_tipa_racuna varchar, id_kupac integer, kupac varchar,
    datum_racuna date, iznos_racuna numeric, otvoren boolean, stanje varchar, storniran boolean)
LANGUAGE sql STABLE AS $$
    SELECT i.id_racun, i.poslovnica_id, i.id_radni_nalog, i.naziv_racuna, i.tip_racuna,
        (CASE i.tip_racuna WHEN 1 THEN 'Bill' WHEN 2 THEN 'Pro-forma bill' ELSE 'Reversal of bill' END)::varchar,
        i.id_kupac, a.naziv_adr, i.datum_racuna, i.iznos_racuna, NOT i.zatvoren_racun,
        (CASE WHEN i.storniran_racun THEN 'Bill is reversal.' WHEN i.zatvoren_racun THEN 'Bill is closed.'
            ELSE 'Open' END)::varchar,
        i.storniran_racun
    FROM racuni.izlazni_racuni i
    LEFT JOIN public.adresar a ON a.id_adresar = i.id_kupac
    WHERE ((otv AND NOT i.zatvoren_racun) OR (zav AND i.zatvoren_racun))
        AND (naz IS NULL OR lower(i.naziv_racuna) LIKE naz)
        AND (kup IS NULL OR lower(a.naziv_adr) LIKE kup)
        AND (prije IS NULL OR i.datum_racuna <= prije)
        AND (poslije IS NULL OR i.datum_racuna >= poslije)
        AND ((rac AND i.tip_racuna <> 2) OR (pred AND i.tip_racuna = 2))
        AND (storn IS NULL OR i.storniran_racun = storn)
    ORDER BY i.datum_racuna DESC, i.id_racun DESC;
$$;

-- Closes a business year (frmZatvoriPoslovnuGodinu): the year is marked closed, its invoices
-- are locked, and no invoice dated in it is written or cancelled any more; its numbering stays
-- as it is, the next year counts anew. 1 when closed, 0 for a year already closed or not yet
-- begun. The program always sends false for the two flags, and nothing in it tells what they
-- switch: they are taken and not used.
CREATE FUNCTION postavke.zatvori_poslovnu_godinu(god integer, p2 boolean, p3 boolean)
RETURNS integer
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    IF god > extract(year FROM current_date)
        OR EXISTS (SELECT 1 FROM postavke.poslovne_godine g WHERE g.godina = god AND g.zatvorena) THEN
        RETURN 0;
    END IF;
    INSERT INTO postavke.poslovne_godine AS g (godina, zatvorena, idautor)
        VALUES (god, true, public.id_autora())
        ON CONFLICT (godina) DO UPDATE SET zatvorena = true, idautor = public.id_autora(), vrijemezp = now();
    UPDATE racuni.izlazni_racuni SET zatvoren_racun = true, idautor = public.id_autora(), vrijemezp = now()
        WHERE NOT zatvoren_racun AND extract(year FROM datum_racuna) = god;
    RETURN 1;
END
$$;

-- The trial login reads invoices (099 grants the other schemas).
GRANT USAGE ON SCHEMA racuni TO "TEST_USER";
GRANT SELECT ON ALL TABLES IN SCHEMA racuni TO "TEST_USER";
