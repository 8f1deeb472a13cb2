-- Address book (frmAdresar, frmPopisAdresar): groups of an entry, its read and write functions.

-- An entry's groups (elvivexDataGridViewLinkedTable, SQL.8.cs:682-687): the whole table through
-- dohvati_pripadnost_adresara(), and the groups of the entries written after t.
CREATE TABLE public.pripadnost_adresara (
    id_adresar integer NOT NULL REFERENCES public.adresar ON DELETE CASCADE,
    id_grupa_adr integer NOT NULL REFERENCES public.grupe_adresara ON DELETE CASCADE,
    PRIMARY KEY (id_adresar, id_grupa_adr)
);
CREATE FUNCTION public.dohvati_pripadnost_adresara() RETURNS SETOF public.pripadnost_adresara
LANGUAGE sql STABLE AS $$ SELECT * FROM public.pripadnost_adresara $$;
CREATE FUNCTION public.dohvati_pripadnost_adresara(t timestamptz) RETURNS SETOF public.pripadnost_adresara
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM public.pripadnost_adresara p JOIN public.adresar a USING (id_adresar)
    WHERE a.vrijemezp > t;
$$;

CREATE FUNCTION public.dohvati_info_adresar(id integer) RETURNS SETOF public.adresar
LANGUAGE sql STABLE AS $$ SELECT * FROM public.adresar WHERE id_adresar = id $$;

-- frmAdresar's WriteCommand (frmAdresar.resx); grupe holds the entry's groups when
-- grupe_promjena says they changed.
CREATE FUNCTION public.spremi_adresar(INOUT id integer, oznaka varchar, naziv varchar,
    _stvarni_naziv varchar, matbroj varchar, adresa varchar, telefoni varchar, fax varchar,
    email varchar, web varchar, kontakt varchar, opis varchar, aktivan boolean, kupac boolean,
    lokalno boolean, dobavljac boolean, idlok integer, ikona integer, grupe_promjena boolean,
    broj_grupa integer, grupe oidvector, last_change timestamptz, force_write boolean,
    OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.adresar (oznaka_adr, naziv_adr, stvarni_naziv_adresara, mat_broj_adr,
                adresa_adr, telefoni_adr, fax_adr, email_adr, web_adr, kontakt_adr, opis_adr,
                aktivan_row, kupac_adr, lokalno_adr, dobavljac_adr, id_lokacija, ikona_adr, idautor)
            VALUES (oznaka, naziv, _stvarni_naziv, matbroj, adresa, telefoni, fax, email, web,
                kontakt, opis, aktivan, kupac, lokalno, dobavljac, idlok, ikona, public.id_autora())
            RETURNING id_adresar INTO id;
    ELSE
        UPDATE public.adresar SET oznaka_adr = oznaka, naziv_adr = naziv,
                stvarni_naziv_adresara = _stvarni_naziv, mat_broj_adr = matbroj,
                adresa_adr = adresa, telefoni_adr = telefoni, fax_adr = fax, email_adr = email,
                web_adr = web, kontakt_adr = kontakt, opis_adr = opis, aktivan_row = aktivan,
                kupac_adr = kupac, lokalno_adr = lokalno, dobavljac_adr = dobavljac,
                id_lokacija = idlok, ikona_adr = ikona, idautor = public.id_autora()
            WHERE id_adresar = id AND (force_write OR vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; RETURN; END IF;
    END IF;
    IF grupe_promjena THEN
        DELETE FROM public.pripadnost_adresara p WHERE p.id_adresar = id;
        INSERT INTO public.pripadnost_adresara (id_adresar, id_grupa_adr)
            SELECT id, g::integer FROM unnest(grupe::oid[]) g;
    END IF;
END
$$;
