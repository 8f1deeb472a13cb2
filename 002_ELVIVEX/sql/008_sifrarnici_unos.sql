-- Shared by the forms: the author of a write, the autocomplete field types, and the code lists
-- edited on group forms (frmNacinDostave, frmNacinIsporuke, frmNacinPlacanja, frmOdjeli,
-- frmRadnaMjesta, frmSkladista).
--
-- Write functions (SerializeDatabaseIO.StandardSaveData): id is in/out, NULL makes a new row and
-- comes back as its key; updt < 1 tells the program that the row changed after it was read
-- (vrijemezp later than last_change), and force_write writes it anyway. They run as their owner,
-- so a login needs no write right on the tables.

-- The user who writes: the login role is the user's korisnicko_ime.
CREATE FUNCTION public.id_autora() RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT id_djelatnik FROM public.djelatnici WHERE korisnicko_ime = session_user;
$$;

-- Autocomplete fields (Kontrole/elvivexAutoCompleteTextBox.cs:860-895): a field's bazaTipPodatka
-- is the key; the field offers column kolona_tablice of the in-memory table tablica (loaded
-- with shema.dohvati_<tablica>(t)) and sends its id_tablice; uvjet_tablice names a boolean
-- column that has to equal info_uvjeta. Descriptions (info_*, opis_tablice, kolone_opisa) are
-- not used.
CREATE TABLE postavke.autocomplete_funkcije (
    tip_podatka varchar PRIMARY KEY,
    shema varchar NOT NULL,
    tablica varchar NOT NULL,
    info_tablica varchar,
    info_procedura varchar,
    id_tablice varchar NOT NULL,
    kolona_tablice varchar NOT NULL,
    opis_tablice varchar,
    uvjet_tablice varchar,
    kolone_opisa varchar,
    info_uvjeta boolean
);

INSERT INTO postavke.autocomplete_funkcije
    (tip_podatka, shema, tablica, id_tablice, kolona_tablice, uvjet_tablice, info_uvjeta) VALUES
    ('kupac', 'public', 'adresar', 'id_adresar', 'naziv_adr', 'kupac_adr', true),
    ('dobavljac', 'public', 'adresar', 'id_adresar', 'naziv_adr', 'dobavljac_adr', true),
    ('grupa_adresara', 'public', 'grupe_adresara', 'id_grupa_adr', 'naziv_gad', NULL, NULL),
    ('lokacija', 'public', 'lokacije', 'id_lokacija', 'naziv_lok', NULL, NULL),
    ('naziv_materijala', 'public', 'materijali', 'id_materijal', 'naziv_mat', NULL, NULL),
    ('oznaka_materijala', 'public', 'materijali', 'id_materijal', 'oznaka_mat', NULL, NULL),
    ('grupa_materijala', 'public', 'grupe_materijala', 'id_grupa_mat', 'naziv_grm', NULL, NULL),
    ('svojstvo_materijala', 'public', 'svojstva', 'id_svojstvo', 'naziv_svj', NULL, NULL),
    ('grupa_proizvoda', 'public', 'grupe_proizvoda', 'id_grupa_proizvoda', 'naziv_grupe_proizvoda', NULL, NULL),
    ('obrada', 'public', 'obrade', 'id_obrada', 'naziv_obr', NULL, NULL),
    ('grupa_obrade', 'public', 'grupe_obrada', 'id_grupa_obr', 'naziv_gob', NULL, NULL),
    ('radnik', 'public', 'radnici', 'id_radnik', 'naziv_rdn', NULL, NULL),
    ('nacin_dostave', 'public', 'nacin_dostave', 'id_nacin_dostave', 'opis_nds', NULL, NULL),
    ('nacin_isporuke', 'public', 'nacin_isporuke', 'id_nacin_isporuke', 'opis_nis', NULL, NULL),
    ('nacin_placanja', 'public', 'nacin_placanja', 'id_nacin_placanja', 'opis_npl', NULL, NULL),
    ('skladiste', 'skladiste', 'skladista', 'id_skladiste', 'naziv_skl', NULL, NULL),
    ('grupe_skladista', 'skladiste', 'grupe_skladista', 'id_grupa_skladista', 'naziv_gsk', NULL, NULL),
    ('jedinica_mjere', 'postavke', 'jedinice_mjere', 'id_jm', 'oznaka_jm', NULL, NULL),
    ('valuta', 'postavke', 'valute', 'id_valuta', 'oznaka_val', NULL, NULL),
    ('jezik', 'postavke', 'jezici', 'id_jezik', 'naziv_jez', NULL, NULL),
    ('pravilo_ispisa', 'izvjestaji', 'pravila_ispisa', 'id_pravilo_ispisa', 'naziv_pravila_ispisa', NULL, NULL),
    ('grupa_predlozaka_izvjestaja', 'izvjestaji', 'grupe_predlozaka_izvjestaja',
        'grupa_predlozaka_izvjestaja_id', 'naziv_grupe_predlozaka_izvjestaja', NULL, NULL);

-- Languages are not tracked: the whole list each time.
CREATE FUNCTION postavke.dohvati_jezici(t timestamptz) RETURNS SETOF postavke.jezici
LANGUAGE sql STABLE AS $$ SELECT * FROM postavke.jezici $$;

-- Delivery, shipping and payment methods: the list is the in-memory table, so there is no read
-- function.
CREATE FUNCTION public.spremi_nacin_dostave(INOUT id integer, opis varchar, aktivan boolean,
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.nacin_dostave (opis_nds, aktivan_row, idautor)
            VALUES (opis, aktivan, public.id_autora()) RETURNING id_nacin_dostave INTO id;
    ELSE
        UPDATE public.nacin_dostave SET opis_nds = opis, aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_nacin_dostave = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; END IF;
    END IF;
END
$$;

CREATE FUNCTION public.spremi_nacin_isporuke(INOUT id integer, opis varchar, aktivan boolean,
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.nacin_isporuke (opis_nis, aktivan_row, idautor)
            VALUES (opis, aktivan, public.id_autora()) RETURNING id_nacin_isporuke INTO id;
    ELSE
        UPDATE public.nacin_isporuke SET opis_nis = opis, aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_nacin_isporuke = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; END IF;
    END IF;
END
$$;

CREATE FUNCTION public.spremi_nacin_placanja(INOUT id integer, opis varchar, aktivan boolean,
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.nacin_placanja (opis_npl, aktivan_row, idautor)
            VALUES (opis, aktivan, public.id_autora()) RETURNING id_nacin_placanja INTO id;
    ELSE
        UPDATE public.nacin_placanja SET opis_npl = opis, aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_nacin_placanja = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; END IF;
    END IF;
END
$$;

-- Memberships shown by elvivexDataGridViewLinkedTable: the whole table through dohvati_<table>(),
-- filtered by the program; they go with their department or work place.
CREATE TABLE public.pripadnost_odjelu (
    id_odjel integer NOT NULL REFERENCES public.odjel_radnika ON DELETE CASCADE,
    id_radnik integer NOT NULL REFERENCES public.radnici ON DELETE CASCADE,
    PRIMARY KEY (id_odjel, id_radnik)
);
CREATE FUNCTION public.dohvati_pripadnost_odjelu() RETURNS SETOF public.pripadnost_odjelu
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_odjelu $$;

CREATE TABLE public.pripadnost_obrada_radnom_mjestu (
    id_radno_mjesto integer NOT NULL REFERENCES public.radna_mjesta ON DELETE CASCADE,
    id_obrada integer NOT NULL REFERENCES public.obrade ON DELETE CASCADE,
    PRIMARY KEY (id_radno_mjesto, id_obrada)
);
CREATE FUNCTION public.dohvati_pripadnost_obrada_radnom_mjestu() RETURNS SETOF public.pripadnost_obrada_radnom_mjestu
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_obrada_radnom_mjestu $$;

CREATE TABLE public.pripadnost_radnika_radnom_mjestu (
    id_radno_mjesto integer NOT NULL REFERENCES public.radna_mjesta ON DELETE CASCADE,
    id_radnik integer NOT NULL REFERENCES public.radnici ON DELETE CASCADE,
    PRIMARY KEY (id_radno_mjesto, id_radnik)
);
CREATE FUNCTION public.dohvati_pripadnost_radnika_radnom_mjestu() RETURNS SETOF public.pripadnost_radnika_radnom_mjestu
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_radnika_radnom_mjestu $$;

-- Departments (frmOdjeli).
CREATE FUNCTION public.dohvati_info_odjel(id integer) RETURNS SETOF public.odjel_radnika
LANGUAGE sql STABLE AS $$ SELECT * FROM public.odjel_radnika WHERE id_odjel = id $$;

-- radnici holds the member workers when izmjena_radnika says they changed.
CREATE FUNCTION public.spremi_odjel(INOUT id integer, naziv varchar, opis varchar, voditelj integer,
    aktivan boolean, izmjena_radnika boolean, broj_radnika integer, radnici oidvector,
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.odjel_radnika (naziv_odj, opis_odj, voditelj_odjela, aktivan_row, idautor)
            VALUES (naziv, opis, voditelj, aktivan, public.id_autora()) RETURNING id_odjel INTO id;
    ELSE
        UPDATE public.odjel_radnika SET naziv_odj = naziv, opis_odj = opis, voditelj_odjela = voditelj,
                aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_odjel = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF izmjena_radnika THEN
        DELETE FROM public.pripadnost_odjelu p WHERE p.id_odjel = id;
        INSERT INTO public.pripadnost_odjelu (id_odjel, id_radnik)
            SELECT id, r::integer FROM unnest(radnici::oid[]) r;
    END IF;
END
$$;

-- Work places (frmRadnaMjesta).
CREATE FUNCTION public.dohvati_info_radno_mjesto(id integer) RETURNS SETOF public.radna_mjesta
LANGUAGE sql STABLE AS $$ SELECT * FROM public.radna_mjesta WHERE id_radno_mjesto = id $$;

CREATE FUNCTION public.spremi_radno_mjesto(INOUT id integer, naziv varchar, opis varchar,
    svi_radnici boolean, sve_obrade boolean, aktivan boolean, nove_obrade boolean,
    broj_obrada integer, obrade oidvector, novi_radnici boolean, broj_radnika integer,
    radnici oidvector, last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.radna_mjesta (naziv_rmj, opis_rmj, dozvoljeni_svi_radnici,
                dozvoljene_sve_obrade, aktivan_row, idautor)
            VALUES (naziv, opis, svi_radnici, sve_obrade, aktivan, public.id_autora())
            RETURNING id_radno_mjesto INTO id;
    ELSE
        UPDATE public.radna_mjesta SET naziv_rmj = naziv, opis_rmj = opis,
                dozvoljeni_svi_radnici = svi_radnici, dozvoljene_sve_obrade = sve_obrade,
                aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_radno_mjesto = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF nove_obrade THEN
        DELETE FROM public.pripadnost_obrada_radnom_mjestu p WHERE p.id_radno_mjesto = id;
        INSERT INTO public.pripadnost_obrada_radnom_mjestu (id_radno_mjesto, id_obrada)
            SELECT id, o::integer FROM unnest(obrade::oid[]) o;
    END IF;
    IF novi_radnici THEN
        DELETE FROM public.pripadnost_radnika_radnom_mjestu p WHERE p.id_radno_mjesto = id;
        INSERT INTO public.pripadnost_radnika_radnom_mjestu (id_radno_mjesto, id_radnik)
            SELECT id, r::integer FROM unnest(radnici::oid[]) r;
    END IF;
END
$$;

-- Warehouses (frmSkladista).
CREATE FUNCTION skladiste.dohvati_info_skladiste(id integer) RETURNS SETOF skladiste.skladista
LANGUAGE sql STABLE AS $$ SELECT * FROM skladiste.skladista WHERE id_skladiste = id $$;

CREATE FUNCTION skladiste.spremi_skladiste(INOUT id integer, naziv varchar, opis varchar,
    idgrp integer, aktivan boolean, last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO skladiste.skladista (naziv_skl, opis_skl, id_grupa_skladista, aktivan_row, idautor)
            VALUES (naziv, opis, idgrp, aktivan, public.id_autora()) RETURNING id_skladiste INTO id;
    ELSE
        UPDATE skladiste.skladista SET naziv_skl = naziv, opis_skl = opis, id_grupa_skladista = idgrp,
                aktivan_row = aktivan, idautor = public.id_autora()
            WHERE id_skladiste = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; END IF;
    END IF;
END
$$;
