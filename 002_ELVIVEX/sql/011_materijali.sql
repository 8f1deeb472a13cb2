-- Materials, products with their prices, operations (frmNoviMat, frmProizvod with PriceRange,
-- frmObrade, frmPopisObrada): group memberships, read and write functions.

-- A row's groups (elvivexDataGridViewLinkedTable, SQLPodaci.cs:34-41, 78-86, 234-242): the whole
-- table through dohvati_<table>(), and the groups of the rows written after t.
CREATE TABLE public.pripadnost_materijala (
    id_materijal integer NOT NULL REFERENCES public.materijali ON DELETE CASCADE,
    id_grupa_mat integer NOT NULL REFERENCES public.grupe_materijala ON DELETE CASCADE,
    PRIMARY KEY (id_materijal, id_grupa_mat)
);
CREATE FUNCTION public.dohvati_pripadnost_materijala() RETURNS SETOF public.pripadnost_materijala
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_materijala $$;
CREATE FUNCTION public.dohvati_pripadnost_materijala(t timestamptz) RETURNS SETOF public.pripadnost_materijala
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM public.pripadnost_materijala p JOIN public.materijali m USING (id_materijal)
    WHERE m.vrijemezp > t;
$$;

CREATE TABLE public.pripadnost_proizvoda (
    proizvod_id integer NOT NULL REFERENCES public.proizvodi ON DELETE CASCADE,
    grupa_proizvoda_id integer NOT NULL REFERENCES public.grupe_proizvoda ON DELETE CASCADE,
    PRIMARY KEY (proizvod_id, grupa_proizvoda_id)
);
CREATE FUNCTION public.dohvati_pripadnost_proizvoda() RETURNS SETOF public.pripadnost_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_proizvoda $$;
CREATE FUNCTION public.dohvati_pripadnost_proizvoda(t timestamptz) RETURNS SETOF public.pripadnost_proizvoda
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM public.pripadnost_proizvoda p JOIN public.proizvodi r ON r.id_proizvod = p.proizvod_id
    WHERE r.vrijemezp > t;
$$;

CREATE TABLE public.pripadnost_obrada (
    obrada_id integer NOT NULL REFERENCES public.obrade ON DELETE CASCADE,
    grupa_obr_id integer NOT NULL REFERENCES public.grupe_obrada ON DELETE CASCADE,
    PRIMARY KEY (obrada_id, grupa_obr_id)
);
CREATE FUNCTION public.dohvati_pripadnost_obrada() RETURNS SETOF public.pripadnost_obrada
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_obrada $$;
CREATE FUNCTION public.dohvati_pripadnost_obrada(t timestamptz) RETURNS SETOF public.pripadnost_obrada
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM public.pripadnost_obrada p JOIN public.obrade o ON o.id_obrada = p.obrada_id
    WHERE o.vrijemezp > t;
$$;

-- Materials (frmNoviMat).
CREATE FUNCTION public.dohvati_info_materijal(id integer) RETURNS SETOF public.materijali
LANGUAGE sql STABLE AS $$ SELECT * FROM public.materijali WHERE id_materijal = id $$;

CREATE FUNCTION public.spremi_materijal(INOUT id integer, oznaka varchar, naziv varchar, opis text,
    id_slika integer, jm integer, proizvodnja boolean, aktivan boolean, prodaja boolean,
    idprim integer, idsvj integer, idskl integer, grupe_promjena boolean, broj_grupa integer,
    grupe oidvector, last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.materijali (oznaka_mat, naziv_mat, opis_mat, id_mala_slika, id_jm,
                proizvodnja_mat, aktivan_row, prodaja_mat, id_primaran_dob, id_svojstvo,
                id_skladiste, idautor)
            VALUES (oznaka, naziv, opis, id_slika, jm, proizvodnja, aktivan, prodaja, idprim, idsvj,
                idskl, public.id_autora())
            RETURNING id_materijal INTO id;
    ELSE
        UPDATE public.materijali SET oznaka_mat = oznaka, naziv_mat = naziv, opis_mat = opis,
                id_mala_slika = id_slika, id_jm = jm, proizvodnja_mat = proizvodnja,
                aktivan_row = aktivan, prodaja_mat = prodaja, id_primaran_dob = idprim,
                id_svojstvo = idsvj, id_skladiste = idskl, idautor = public.id_autora()
            WHERE id_materijal = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF grupe_promjena THEN
        DELETE FROM public.pripadnost_materijala p WHERE p.id_materijal = id;
        INSERT INTO public.pripadnost_materijala (id_materijal, id_grupa_mat)
            SELECT id, g::integer FROM unnest(grupe::oid[]) g;
    END IF;
END
$$;

-- Operations (frmObrade).
CREATE FUNCTION public.dohvati_info_obrada(id integer) RETURNS SETOF public.obrade
LANGUAGE sql STABLE AS $$ SELECT * FROM public.obrade WHERE id_obrada = id $$;

CREATE FUNCTION public.spremi_obradu(INOUT id integer, naziv varchar, stvarni_naziv varchar,
    minimalna_cijena numeric, cijena numeric, jm integer, aktivna boolean, vanjska boolean,
    iddob integer, grupe_promjena boolean, broj_grupa integer, grupe oidvector,
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.obrade (naziv_obr, stvarni_naziv_obrade, minimalna_cijena_obrade,
                cijena_sata_obr, id_jm, aktivan_row, vanjska_obrada, id_primarni_dobavljac, idautor)
            VALUES (naziv, stvarni_naziv, minimalna_cijena, cijena, jm, aktivna, vanjska, iddob,
                public.id_autora())
            RETURNING id_obrada INTO id;
    ELSE
        UPDATE public.obrade SET naziv_obr = naziv, stvarni_naziv_obrade = stvarni_naziv,
                minimalna_cijena_obrade = minimalna_cijena, cijena_sata_obr = cijena, id_jm = jm,
                aktivan_row = aktivna, vanjska_obrada = vanjska, id_primarni_dobavljac = iddob,
                idautor = public.id_autora()
            WHERE id_obrada = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF grupe_promjena THEN
        DELETE FROM public.pripadnost_obrada p WHERE p.obrada_id = id;
        INSERT INTO public.pripadnost_obrada (obrada_id, grupa_obr_id)
            SELECT id, g::integer FROM unnest(grupe::oid[]) g;
    END IF;
END
$$;

-- A currency and a unit are picked by their names: the forms fill these fields with SQL.Valuta
-- (naziv_val; frmProizvod, frmZaprimiMaterijal) and SQL.JedinicaMjere (naziv_jm; frmObrade,
-- BazenObjekata.cs:2126, frmIzlazniRacun.cs:860).
UPDATE postavke.autocomplete_funkcije SET kolona_tablice = 'naziv_val' WHERE tip_podatka = 'valuta';
UPDATE postavke.autocomplete_funkcije SET kolona_tablice = 'naziv_jm' WHERE tip_podatka = 'jedinica_mjere';

-- Products (frmProizvod): the unit price jed_cijena is transfer (jed_cijena_vir) plus cash.
-- Quantity price ranges and the prices agreed with a customer hold the same split; a total is
-- always the transfer part plus the cash part, for the price and for the discount.
CREATE TABLE public.cijene_proizvoda (
    id_proizvod integer NOT NULL REFERENCES public.proizvodi ON DELETE CASCADE,
    minimalna_kolicina numeric NOT NULL,
    jed_cijena_kol numeric NOT NULL,
    jed_cijena_kol_vir numeric NOT NULL,
    jed_cijena_kol_got numeric NOT NULL,
    rabat_posto numeric NOT NULL,
    rabat_iznos numeric NOT NULL,
    rabat_iznos_got numeric NOT NULL,
    rabat_iznos_vir numeric NOT NULL,
    PRIMARY KEY (id_proizvod, minimalna_kolicina)
);

CREATE TABLE public.dogovorene_cijene_proizvoda (
    id_proizvod integer NOT NULL REFERENCES public.proizvodi ON DELETE CASCADE,
    id_kupac integer NOT NULL REFERENCES public.adresar ON DELETE CASCADE,
    minimalna_kolicina numeric NOT NULL,
    jed_cijena_kol numeric NOT NULL,
    jed_cijena_kol_vir numeric NOT NULL,
    jed_cijena_kol_got numeric NOT NULL,
    rabat_posto numeric NOT NULL,
    rabat_iznos numeric NOT NULL,
    rabat_iznos_got numeric NOT NULL,
    rabat_iznos_vir numeric NOT NULL,
    PRIMARY KEY (id_proizvod, id_kupac, minimalna_kolicina)
);

-- One product (frmProizvod, SQLSifrarniciRadniNalozi.cs:102-119), the unit prices of the products written after t
-- (SQLSifrarniciRadniNalozi.cs:40-52), every price (SQLSifrarniciRadniNalozi.cs:44-45), and the prices of the products written after t
-- (SQLSifrarniciRadniNalozi.cs:53-54).
CREATE FUNCTION public.dohvati_info_proizvoda(id integer) RETURNS SETOF public.proizvodi
LANGUAGE sql STABLE AS $$ SELECT * FROM public.proizvodi WHERE id_proizvod = id $$;
CREATE FUNCTION public.dohvati_dodatni_podaci_proizvodi(t timestamptz) RETURNS SETOF public.proizvodi
LANGUAGE sql STABLE AS $$ SELECT * FROM public.proizvodi WHERE vrijemezp > t $$;

CREATE FUNCTION public.dohvati_cijene_proizvoda(id integer) RETURNS SETOF public.cijene_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.cijene_proizvoda WHERE id_proizvod = id $$;
CREATE FUNCTION public.dohvati_cijene_proizvoda() RETURNS SETOF public.cijene_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.cijene_proizvoda $$;
CREATE FUNCTION public.dohvati_nove_cijene_proizvoda(t timestamptz) RETURNS SETOF public.cijene_proizvoda
LANGUAGE sql STABLE AS $$
    SELECT c.* FROM public.cijene_proizvoda c JOIN public.proizvodi p USING (id_proizvod)
    WHERE p.vrijemezp > t;
$$;

CREATE FUNCTION public.dohvati_dogovorene_cijene_proizvoda(id integer) RETURNS SETOF public.dogovorene_cijene_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.dogovorene_cijene_proizvoda WHERE id_proizvod = id $$;
CREATE FUNCTION public.dohvati_dogovorene_cijene_proizvoda() RETURNS SETOF public.dogovorene_cijene_proizvoda
LANGUAGE sql STABLE AS $$ SELECT * FROM public.dogovorene_cijene_proizvoda $$;
CREATE FUNCTION public.dohvati_nove_dogovorene_cijene_proizvoda(t timestamptz) RETURNS SETOF public.dogovorene_cijene_proizvoda
LANGUAGE sql STABLE AS $$
    SELECT c.* FROM public.dogovorene_cijene_proizvoda c JOIN public.proizvodi p USING (id_proizvod)
    WHERE p.vrijemezp > t;
$$;

-- frmProizvod's WriteCommand (frmProizvod.resx). id is the material's id: the first write of a
-- material's product makes the row. The price grids (elvivexDataGridViewSerializable) send
-- their columns when nove_cijene / nove_dog_cijene say they changed, as text arrays of the
-- types their columns declare (name, the customers xml), numbers written in the client's
-- culture (a decimal comma too).
CREATE FUNCTION public.spremi_proizvod(INOUT id integer, naziv varchar, opis varchar, val integer,
    cijena numeric, virman numeric, aktivan boolean, nove_grupe boolean, broj_grupa integer,
    grupe oidvector, nove_cijene boolean, broj_cijena bigint, min_cijene name[],
    cijena_got name[], cijena_vir name[], popust_posto name[], popust_got name[],
    popust_vir name[], nove_dog_cijene boolean, broj_dog_cijena bigint, kupci xml[],
    min_dog_cijene name[], dog_cijena_got name[], dog_cijena_vir name[],
    dog_popust_posto name[], dog_popust_got name[], dog_popust_vir name[],
    last_change timestamptz, force_write boolean, OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF EXISTS (SELECT 1 FROM public.proizvodi p WHERE p.id_proizvod = id) THEN
        UPDATE public.proizvodi SET naziv_proizvoda = naziv, opis_proizvoda = opis, id_valuta = val,
                jed_cijena = cijena, jed_cijena_vir = virman, aktivan_row = aktivan,
                oznaka_proizvoda = (SELECT oznaka_mat FROM public.materijali WHERE id_materijal = id),
                idautor = public.id_autora()
            WHERE id_proizvod = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    ELSE
        INSERT INTO public.proizvodi (id_proizvod, naziv_proizvoda, oznaka_proizvoda, opis_proizvoda,
                id_valuta, jed_cijena, jed_cijena_vir, aktivan_row, idautor)
            VALUES (id, naziv, (SELECT oznaka_mat FROM public.materijali WHERE id_materijal = id),
                opis, val, cijena, virman, aktivan, public.id_autora());
    END IF;
    IF nove_grupe THEN
        DELETE FROM public.pripadnost_proizvoda p WHERE p.proizvod_id = id;
        INSERT INTO public.pripadnost_proizvoda (proizvod_id, grupa_proizvoda_id)
            SELECT id, g::integer FROM unnest(grupe::oid[]) g;
    END IF;
    IF nove_cijene THEN
        DELETE FROM public.cijene_proizvoda c WHERE c.id_proizvod = id;
        INSERT INTO public.cijene_proizvoda (id_proizvod, minimalna_kolicina, jed_cijena_kol,
                jed_cijena_kol_vir, jed_cijena_kol_got, rabat_posto, rabat_iznos, rabat_iznos_got,
                rabat_iznos_vir)
            SELECT id, k, v + g, v, g, pp, pv + pg, pg, pv FROM (
                SELECT replace(a, ',', '.')::numeric k, replace(b, ',', '.')::numeric v,
                    replace(c, ',', '.')::numeric g, replace(d, ',', '.')::numeric pp,
                    replace(e, ',', '.')::numeric pv, replace(f, ',', '.')::numeric pg
                FROM unnest(min_cijene::text[], cijena_vir::text[], cijena_got::text[],
                    popust_posto::text[], popust_vir::text[], popust_got::text[]) u (a, b, c, d, e, f)) x;
    END IF;
    IF nove_dog_cijene THEN
        DELETE FROM public.dogovorene_cijene_proizvoda c WHERE c.id_proizvod = id;
        INSERT INTO public.dogovorene_cijene_proizvoda (id_proizvod, id_kupac, minimalna_kolicina,
                jed_cijena_kol, jed_cijena_kol_vir, jed_cijena_kol_got, rabat_posto, rabat_iznos,
                rabat_iznos_got, rabat_iznos_vir)
            SELECT id, kup, k, v + g, v, g, pp, pv + pg, pg, pv FROM (
                SELECT z::text::integer kup, replace(a, ',', '.')::numeric k,
                    replace(b, ',', '.')::numeric v, replace(c, ',', '.')::numeric g,
                    replace(d, ',', '.')::numeric pp, replace(e, ',', '.')::numeric pv,
                    replace(f, ',', '.')::numeric pg
                FROM unnest(kupci, min_dog_cijene::text[], dog_cijena_vir::text[],
                    dog_cijena_got::text[], dog_popust_posto::text[], dog_popust_vir::text[],
                    dog_popust_got::text[]) u (z, a, b, c, d, e, f)) x;
    END IF;
END
$$;
