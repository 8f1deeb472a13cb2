-- Address book (frmAdresar, frmPopisAdresar): groups of an entry, its read and write functions.

-- An entry's groups (elvivexDataGridViewLinkedTable, SQLRacuniListe.cs:682-687): the whole table through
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

-- Pictures (an entry's logo; elvivexPictureBox, SQL.RegistrirajSliku, SQL.LoadImage): a file is
-- registered by its name under the data directory with its time; when the server keeps files
-- (drzi_datoteke_u_bazi) the program uploads a newer file into a large object and hands its oid
-- to update_loid_datoteke. A picture is a file with its largest size.
CREATE TABLE datoteke.datoteke (
    id_datoteka bigserial PRIMARY KEY,
    naziv_dat varchar NOT NULL UNIQUE,
    id_tip_dat integer,
    lo_id integer,
    velicina bigint,
    vrijemezp timestamptz NOT NULL
);
CREATE TABLE datoteke.slike (
    id_slika serial PRIMARY KEY,
    id_datoteka bigint NOT NULL UNIQUE REFERENCES datoteke.datoteke ON DELETE CASCADE,
    sirina_slk integer,
    visina_slk integer
);

CREATE FUNCTION datoteke.dohvati_info_slike(id integer) RETURNS TABLE (id_slika integer,
    id_datoteka bigint, naziv_slk varchar, vrijemezp timestamptz, lo_id integer, velicina bigint,
    sirina_slk integer, visina_slk integer)
LANGUAGE sql STABLE AS $$
    SELECT s.id_slika, d.id_datoteka, d.naziv_dat, d.vrijemezp, d.lo_id, d.velicina, s.sirina_slk, s.visina_slk
    FROM datoteke.slike s JOIN datoteke.datoteke d USING (id_datoteka) WHERE s.id_slika = id;
$$;

-- potreban_upload: the server has no content, or the file is newer than the server's copy.
CREATE FUNCTION datoteke.registriraj_sliku(naziv varchar, vrijeme timestamptz, x integer, y integer,
    OUT idslk integer, OUT iddat bigint, OUT potreban_upload boolean, OUT lo_id integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
DECLARE
    d datoteke.datoteke;
BEGIN
    SELECT * INTO d FROM datoteke.datoteke WHERE naziv_dat = naziv;
    IF NOT FOUND THEN
        INSERT INTO datoteke.datoteke (naziv_dat, vrijemezp) VALUES (naziv, vrijeme) RETURNING * INTO d;
    END IF;
    iddat := d.id_datoteka;
    lo_id := d.lo_id;
    potreban_upload := d.lo_id IS NULL OR vrijeme > d.vrijemezp;
    SELECT s.id_slika INTO idslk FROM datoteke.slike s WHERE s.id_datoteka = iddat;
    IF idslk IS NULL THEN
        INSERT INTO datoteke.slike (id_datoteka, sirina_slk, visina_slk) VALUES (iddat, x, y)
            RETURNING id_slika INTO idslk;
    END IF;
END
$$;

-- The uploaded content; vrijeme is the server's copy's time, which the program gives its file.
CREATE FUNCTION datoteke.update_loid_datoteke(iddat bigint, loid integer, sajz integer,
    OUT vrijeme timestamptz)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    vrijeme := date_trunc('second', now());
    UPDATE datoteke.datoteke SET lo_id = loid, velicina = sajz, vrijemezp = vrijeme
        WHERE id_datoteka = iddat;
END
$$;
