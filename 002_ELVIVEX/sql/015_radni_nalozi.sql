-- Work orders: create and edit (frmRadniNalog with Kontrole.SimpleWorkOrderDetails, SQLPodaci.cs
-- SpremiRadniNalog/DohvatiDetaljeRadnogNaloga), search and cancel (frmPretragaRadnihNaloga), and
-- the invoice of a work order (frmZatvoriRadniNalog, SQLSifrarniciRadniNalozi.cs ZatvoriRadniNalog).
--
-- An order is open until it is finished (zavrsen_rn: closed with its invoice) or cancelled
-- (otkazan_rn); only an open order is written. Its material is reserved in the stock
-- (stanje_skladista.rezervirana_kolicina) while it is open; a finished order takes it off the
-- stock, a cancelled one frees it.

-- The hourly price and printed name of an operation (SQL.OdrediCijenuInterneObrade,
-- SQL.StvarniNazivObrade), read from the operations themselves.
CREATE FUNCTION proizvodnja.dohvati_dodatni_podaci_obrade(t timestamptz)
RETURNS TABLE (id_obrada integer, stvarni_naziv_obrade varchar, cijena_sata_obr numeric,
    vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT o.id_obrada, o.stvarni_naziv_obrade, coalesce(o.cijena_sata_obr, 0), o.vrijemezp
    FROM public.obrade o WHERE o.vrijemezp > t;
$$;

CREATE TABLE proizvodnja.radni_nalozi (
    id_radni_nalog bigserial PRIMARY KEY,
    naziv_rn varchar NOT NULL,
    datum_radnog_naloga date NOT NULL,
    rok_izrade date,
    id_placa integer REFERENCES public.adresar,
    id_radnik integer REFERENCES public.radnici,
    komentar varchar,
    kontakt_telefon varchar,
    dokument_radnog_naloga integer,
    zavrsen_rn boolean NOT NULL DEFAULT false,
    otkazan_rn boolean NOT NULL DEFAULT false,
    -- the invoice made from it
    id_racun bigint,
    poslovnica_id integer,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now(),
    FOREIGN KEY (id_racun, poslovnica_id) REFERENCES racuni.izlazni_racuni
);

-- Its operations in their order; vrijeme_izr in minutes (the program sends hours x 60), the
-- prices as they were when it was saved.
CREATE TABLE proizvodnja.obrade_radnih_naloga (
    id_radni_nalog bigint NOT NULL REFERENCES proizvodnja.radni_nalozi ON DELETE CASCADE,
    redni_br_obr integer NOT NULL,
    id_obrada integer NOT NULL REFERENCES public.obrade,
    opis_rada varchar,
    vrijeme_izr numeric NOT NULL,
    vanjska_obrada boolean NOT NULL DEFAULT false,
    jed_cijena_obrade numeric NOT NULL,
    iznos_obrade numeric NOT NULL,
    PRIMARY KEY (id_radni_nalog, redni_br_obr)
);

-- Its materials, priced at the stock's average price when it was saved.
CREATE TABLE proizvodnja.materijali_radnih_naloga (
    id_radni_nalog bigint NOT NULL REFERENCES proizvodnja.radni_nalozi ON DELETE CASCADE,
    id_materijal integer NOT NULL REFERENCES public.materijali,
    kolicina_mat numeric NOT NULL,
    cijena_mat numeric NOT NULL,
    iznos_mat numeric NOT NULL,
    PRIMARY KEY (id_radni_nalog, id_materijal)
);

-- Adds an order's materials to the reserved stock (smjer 1) or takes them back (-1).
CREATE FUNCTION proizvodnja.rezerviraj_materijal(idrn bigint, smjer integer) RETURNS void
LANGUAGE sql AS $$
    UPDATE skladiste.stanje_skladista s SET rezervirana_kolicina = s.rezervirana_kolicina + smjer * m.kolicina_mat
    FROM proizvodnja.materijali_radnih_naloga m
    WHERE m.id_radni_nalog = idrn AND m.id_materijal = s.id_materijal;
$$;
REVOKE EXECUTE ON FUNCTION proizvodnja.rezerviraj_materijal(bigint, integer) FROM PUBLIC;

-- Writes an order with its operations and materials (SQL.SpremiRadniNalog). NULL id inserts it;
-- with aut_nrn or an empty name it is named "<id>/<year>". vrijeme is the change time that the
-- program read and comes back as the new one; updt 0 when the order changed after it, is
-- finished or cancelled.
CREATE FUNCTION proizvodnja.spremi_jednostavni_radni_nalog(INOUT id bigint, aut_nrn boolean,
    naziv varchar, datum date, aktivan boolean, rok date, idplaca integer, idradnik integer,
    _komentar varchar, telefon varchar, broj_obrada integer, obrade integer[], opisi varchar[],
    vremena numeric[], vanjske boolean[], broj_materijala integer, materijali integer[],
    ulazna_kolicina numeric[], INOUT vrijeme timestamptz, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    r proizvodnja.radni_nalozi;
BEGIN
    updt := 0;
    IF id IS NULL THEN
        INSERT INTO proizvodnja.radni_nalozi (naziv_rn, datum_radnog_naloga, rok_izrade, id_placa,
            id_radnik, komentar, kontakt_telefon, idautor)
        VALUES (coalesce(naziv, ''), datum, rok, idplaca, idradnik, _komentar, telefon, public.id_autora())
        RETURNING id_radni_nalog INTO id;
        IF aut_nrn OR coalesce(naziv, '') = '' THEN
            UPDATE proizvodnja.radni_nalozi SET naziv_rn = id || '/' || extract(year FROM datum)
                WHERE id_radni_nalog = id;
        END IF;
    ELSE
        SELECT * INTO r FROM proizvodnja.radni_nalozi n WHERE n.id_radni_nalog = id FOR UPDATE;
        IF NOT FOUND OR r.zavrsen_rn OR r.otkazan_rn OR r.vrijemezp > vrijeme THEN
            RETURN;
        END IF;
        PERFORM proizvodnja.rezerviraj_materijal(id, -1);
        UPDATE proizvodnja.radni_nalozi n SET
            naziv_rn = CASE WHEN coalesce(naziv, '') = '' THEN n.naziv_rn ELSE naziv END,
            datum_radnog_naloga = datum, rok_izrade = rok, id_placa = idplaca, id_radnik = idradnik,
            komentar = _komentar, kontakt_telefon = telefon, idautor = public.id_autora(),
            vrijemezp = now()
            WHERE n.id_radni_nalog = id;
        DELETE FROM proizvodnja.obrade_radnih_naloga o WHERE o.id_radni_nalog = id;
        DELETE FROM proizvodnja.materijali_radnih_naloga m WHERE m.id_radni_nalog = id;
    END IF;

    INSERT INTO proizvodnja.obrade_radnih_naloga (id_radni_nalog, redni_br_obr, id_obrada,
        opis_rada, vrijeme_izr, vanjska_obrada, jed_cijena_obrade, iznos_obrade)
    SELECT id, i, obrade[i], opisi[i], vremena[i], coalesce(vanjske[i], false),
        coalesce(o.cijena_sata_obr, 0), round(coalesce(o.cijena_sata_obr, 0) * vremena[i] / 60, 2)
    FROM generate_series(1, broj_obrada) i JOIN public.obrade o ON o.id_obrada = obrade[i];

    INSERT INTO proizvodnja.materijali_radnih_naloga (id_radni_nalog, id_materijal, kolicina_mat,
        cijena_mat, iznos_mat)
    SELECT id, materijali[i], ulazna_kolicina[i], coalesce(s.jedinicna_cijena_def, 0),
        round(coalesce(s.jedinicna_cijena_def, 0) * ulazna_kolicina[i], 2)
    FROM generate_series(1, broj_materijala) i
    LEFT JOIN skladiste.dohvati_stanje_skladista('-infinity') s ON s.id_materijal = materijali[i];
    PERFORM proizvodnja.rezerviraj_materijal(id, 1);

    SELECT n.vrijemezp INTO vrijeme FROM proizvodnja.radni_nalozi n WHERE n.id_radni_nalog = id;
    updt := 1;
END
$$;

-- The header that frmRadniNalog shows (PuniPodatkeForma.ProcitajPodatkeInfoRadnogNaloga).
CREATE FUNCTION proizvodnja.dohvati_podatke_jednostavnog_radnog_naloga(idrn bigint)
RETURNS SETOF proizvodnja.radni_nalozi
LANGUAGE sql STABLE AS $$
    SELECT * FROM proizvodnja.radni_nalozi WHERE id_radni_nalog = idrn;
$$;

-- Its operations (vrijeme_izr back in hours) and materials, as SimpleWorkOrderDetails lists them.
CREATE FUNCTION proizvodnja.dohvati_obrade_jednostavnog_radnog_naloga(idrn bigint)
RETURNS TABLE (redni_br_obr integer, id_obrada integer, naziv_obr varchar, vrijeme_izr numeric,
    opis_rada varchar, jed_cijena_obrade numeric, iznos_obrade numeric)
LANGUAGE sql STABLE AS $$
    SELECT r.redni_br_obr, r.id_obrada, o.naziv_obr, trim_scale(round(r.vrijeme_izr / 60, 3)),
        r.opis_rada, r.jed_cijena_obrade, r.iznos_obrade
    FROM proizvodnja.obrade_radnih_naloga r JOIN public.obrade o ON o.id_obrada = r.id_obrada
    WHERE r.id_radni_nalog = idrn ORDER BY r.redni_br_obr;
$$;

CREATE FUNCTION proizvodnja.dohvati_materijale_jednostavnog_radnog_naloga(idrn bigint)
RETURNS TABLE (id_materijal integer, oznaka_mat varchar, naziv_mat varchar, kolicina_mat numeric,
    cijena_mat numeric, iznos_mat numeric)
LANGUAGE sql STABLE AS $$
    SELECT r.id_materijal, m.oznaka_mat, m.naziv_mat, r.kolicina_mat, r.cijena_mat, r.iznos_mat
    FROM proizvodnja.materijali_radnih_naloga r JOIN public.materijali m ON m.id_materijal = r.id_materijal
    WHERE r.id_radni_nalog = idrn ORDER BY m.naziv_mat;
$$;

-- Cancels an open order that was not changed after zadnji, and frees its material.
CREATE FUNCTION proizvodnja.otkazi_jednostavan_radni_nalog(idrn bigint, zadnji timestamptz,
    OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 0;
    UPDATE proizvodnja.radni_nalozi SET otkazan_rn = true, idautor = public.id_autora(), vrijemezp = now()
        WHERE id_radni_nalog = idrn AND NOT zavrsen_rn AND NOT otkazan_rn AND vrijemezp <= zadnji;
    IF FOUND THEN
        PERFORM proizvodnja.rezerviraj_materijal(idrn, -1);
        updt := 1;
    END IF;
END
$$;

-- The search: otv/zav/otk take open, finished and cancelled orders; naz and kup
-- (lower case, NULL: any) are found anywhere in the order's and the customer's name; prije and
-- poslije bound its date.
CREATE FUNCTION proizvodnja.dohvati_jednostavne_radne_naloge(otv boolean, zav boolean,
    otk boolean, naz varchar, kup varchar, prije timestamp, poslije timestamp)
RETURNS TABLE (id_radni_nalog bigint, naziv_radnog_naloga varchar, id_placa integer,
    kupac varchar, datum date, rok date, aktivan boolean, pauziran boolean, otkazan boolean,
    stanje varchar, id_racun bigint, poslovnica_id integer, naziv_racuna varchar,
    vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT n.id_radni_nalog, n.naziv_rn, n.id_placa, a.naziv_adr, n.datum_radnog_naloga,
        n.rok_izrade, NOT (n.zavrsen_rn OR n.otkazan_rn), false, n.otkazan_rn,
        (CASE WHEN n.otkazan_rn THEN 'Technical record is canceled.'
            WHEN n.zavrsen_rn THEN 'Technical record is completed' ELSE 'Open' END)::varchar,
        n.id_racun, n.poslovnica_id, i.naziv_racuna, n.vrijemezp
    FROM proizvodnja.radni_nalozi n
    LEFT JOIN public.adresar a ON a.id_adresar = n.id_placa
    LEFT JOIN racuni.izlazni_racuni i ON i.id_racun = n.id_racun AND i.poslovnica_id = n.poslovnica_id
    WHERE ((otv AND NOT (n.zavrsen_rn OR n.otkazan_rn)) OR (zav AND n.zavrsen_rn)
            OR (otk AND n.otkazan_rn))
        AND (naz IS NULL OR position(naz IN lower(n.naziv_rn)) > 0)
        AND (kup IS NULL OR position(kup IN lower(a.naziv_adr)) > 0)
        AND (prije IS NULL OR n.datum_radnog_naloga <= prije)
        AND (poslije IS NULL OR n.datum_radnog_naloga >= poslije)
    ORDER BY n.datum_radnog_naloga DESC, n.id_radni_nalog DESC;
$$;

-- What frmZatvoriRadniNalog needs to make the invoice: the amounts of the work and the material
-- (a simple order has no products), whether the stock covers its reserved material, and the
-- invoice it already has.
CREATE FUNCTION proizvodnja.dohvati_podatke_jednostavnog_radnog_naloga_za_racun(idrn bigint)
RETURNS TABLE (id_kupac integer, naziv_radnog_naloga varchar, materijal_rezerviran boolean,
    iznos_materijala numeric, iznos_rada numeric, iznos_proizvoda numeric,
    zadnja_izmjena timestamptz, id_racun bigint, poslovnica_id integer, naziv_racuna varchar,
    datum_racuna date, id_otpremnice bigint, naziv_otpremnice varchar, broj_narudzbe varchar,
    datum_narudzbe date)
LANGUAGE sql STABLE AS $$
    SELECT n.id_placa, n.naziv_rn,
        NOT EXISTS (SELECT 1 FROM proizvodnja.materijali_radnih_naloga m
            LEFT JOIN skladiste.stanje_skladista s ON s.id_materijal = m.id_materijal
            WHERE m.id_radni_nalog = n.id_radni_nalog
                AND (s.id_materijal IS NULL OR s.prisutna_kolicina < s.rezervirana_kolicina)),
        coalesce((SELECT sum(m.iznos_mat) FROM proizvodnja.materijali_radnih_naloga m
            WHERE m.id_radni_nalog = n.id_radni_nalog), 0),
        coalesce((SELECT sum(o.iznos_obrade) FROM proizvodnja.obrade_radnih_naloga o
            WHERE o.id_radni_nalog = n.id_radni_nalog), 0),
        0::numeric, n.vrijemezp, n.id_racun, n.poslovnica_id, i.naziv_racuna, i.datum_racuna,
        i.otpremnica_id, o.naziv_otpremnice, i.broj_narudzbe, i.datum_narudzbe
    FROM proizvodnja.radni_nalozi n
    LEFT JOIN racuni.izlazni_racuni i ON i.id_racun = n.id_racun AND i.poslovnica_id = n.poslovnica_id
    LEFT JOIN racuni.otpremnice o ON o.id_otpremnica = i.otpremnica_id AND o.poslovnica_id = i.poslovnica_id
    WHERE n.id_radni_nalog = idrn;
$$;

-- Its lines for the invoice: operations (tip 2, the quantity in hours) and materials (tip 3);
-- jm is the unit's id, porezna_stopa the server's single tax rate (none when it is empty).
CREATE FUNCTION proizvodnja.dohvati_stavke_radnog_naloga_za_racun(idrn bigint)
RETURNS TABLE (id_stavke integer, sifra_stavke varchar, naziv_stavke varchar, kolicina numeric,
    jm integer, iznos numeric, porezna_stopa numeric, tip_stavke integer)
LANGUAGE sql STABLE AS $$
    WITH p AS (SELECT nullif(vrijednost, '')::numeric AS stopa FROM postavke.postavke_servera
        WHERE naziv_postavke = 'jedinstvena_porezna_stopa')
    SELECT s.id_stavke, s.sifra_stavke, s.naziv_stavke, s.kolicina, s.jm, s.iznos,
        (SELECT stopa FROM p), s.tip_stavke
    FROM (SELECT r.id_obrada AS id_stavke, o.naziv_obr AS sifra_stavke,
            coalesce(nullif(o.stvarni_naziv_obrade, ''), o.naziv_obr) AS naziv_stavke,
            trim_scale(round(r.vrijeme_izr / 60, 3)) AS kolicina, o.id_jm AS jm,
            r.iznos_obrade AS iznos, 2 AS tip_stavke, r.redni_br_obr AS redoslijed
        FROM proizvodnja.obrade_radnih_naloga r JOIN public.obrade o ON o.id_obrada = r.id_obrada
        WHERE r.id_radni_nalog = idrn
        UNION ALL
        SELECT r.id_materijal, m.oznaka_mat, m.naziv_mat, r.kolicina_mat, m.id_jm, r.iznos_mat, 3, 0
        FROM proizvodnja.materijali_radnih_naloga r JOIN public.materijali m ON m.id_materijal = r.id_materijal
        WHERE r.id_radni_nalog = idrn) s
    ORDER BY s.tip_stavke, s.redoslijed, s.naziv_stavke;
$$;

-- Links an open order that was not changed after zadnji to the invoice made from it (in the
-- same transaction as the invoice); zatvori also finishes it: its material leaves the stock.
-- stanje 0 when it can't.
CREATE FUNCTION proizvodnja.povezi_racun_radnog_naloga(idrn bigint, idracun bigint,
    poslovnica integer, zadnji timestamptz, zatvori boolean) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    m record;
BEGIN
    UPDATE proizvodnja.radni_nalozi n SET id_racun = idracun, poslovnica_id = poslovnica,
        zavrsen_rn = zatvori, idautor = public.id_autora(), vrijemezp = now()
        WHERE n.id_radni_nalog = idrn AND NOT n.zavrsen_rn AND NOT n.otkazan_rn
            AND n.vrijemezp <= zadnji AND (n.id_racun IS NULL OR n.id_racun = idracun);
    IF NOT FOUND THEN
        RETURN 0;
    END IF;
    UPDATE racuni.izlazni_racuni SET id_radni_nalog = idrn
        WHERE id_racun = idracun AND poslovnica_id = poslovnica;
    IF zatvori THEN
        PERFORM proizvodnja.rezerviraj_materijal(idrn, -1);
        FOR m IN SELECT * FROM proizvodnja.materijali_radnih_naloga r WHERE r.id_radni_nalog = idrn LOOP
            PERFORM skladiste.dodaj_na_stanje(m.id_materijal, -m.kolicina_mat, -m.iznos_mat);
        END LOOP;
    END IF;
    RETURN 1;
END
$$;
REVOKE EXECUTE ON FUNCTION proizvodnja.povezi_racun_radnog_naloga(bigint, bigint, integer, timestamptz, boolean) FROM PUBLIC;

-- The program sends the keys as text and the branch as bigint (SQLSifrarniciRadniNalozi.cs ZatvoriRadniNalog).
CREATE FUNCTION proizvodnja.zatvori_jednostavni_radni_nalog(idrn text, idracun text,
    poslovnica bigint, zadnji timestamptz, OUT stanje integer)
LANGUAGE sql SECURITY DEFINER AS $$
    SELECT proizvodnja.povezi_racun_radnog_naloga(idrn::bigint, idracun::bigint, poslovnica::integer, zadnji, true);
$$;

CREATE FUNCTION proizvodnja.stvori_racun_jednostavni_radni_nalog(idrn text, idracun text,
    poslovnica bigint, zadnji timestamptz, OUT stanje integer)
LANGUAGE sql SECURITY DEFINER AS $$
    SELECT proizvodnja.povezi_racun_radnog_naloga(idrn::bigint, idracun::bigint, poslovnica::integer, zadnji, false);
$$;
