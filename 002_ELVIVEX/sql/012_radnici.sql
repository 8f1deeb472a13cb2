-- Workers (frmPopisRadnika, frmRadnik through unos_radnika), the user's own settings
-- (frmPostavkeKorisnika) and the server-wide settings (frmPostavkeServera).

INSERT INTO postavke.programi (funkcija, forma_programa, potrebna_prava) VALUES
    ('unos_radnika', 'ELVIVEX.frmRadnik', 'unos_podataka');
INSERT INTO postavke.interni_linkovi (naziv_link, funkcija_link) VALUES ('tsmiRadnik', 'unos_radnika');

-- A worker (SQL.DohvatiPodatakRadnici, frmRadnik).
CREATE FUNCTION public.dohvati_info_radnik(id integer) RETURNS SETOF public.radnici
LANGUAGE sql STABLE AS $$ SELECT * FROM public.radnici WHERE id_radnik = id $$;

CREATE FUNCTION public.spremi_radnik(INOUT id integer, naziv varchar, opis varchar,
    dozvola_rada boolean, aktivan boolean, last_change timestamptz, force_write boolean,
    OUT updt integer)
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    updt := 1;
    IF id IS NULL THEN
        INSERT INTO public.radnici (naziv_rdn, opis_rdn, dozvola_rada, aktivan_row, idautor)
            VALUES (naziv, opis, dozvola_rada, aktivan, public.id_autora()) RETURNING id_radnik INTO id;
    ELSE
        UPDATE public.radnici r SET naziv_rdn = naziv, opis_rdn = opis, dozvola_rada = spremi_radnik.dozvola_rada,
                aktivan_row = aktivan, idautor = public.id_autora()
            WHERE r.id_radnik = id AND (force_write OR r.vrijemezp <= last_change);
        IF NOT FOUND THEN updt := 0; END IF;
    END IF;
END
$$;

-- Department membership of the workers changed since t (SQLSifrarniciRadniNalozi.cs, keyed by id_radnik).
CREATE FUNCTION public.dohvati_pripadnost_radnika(t timestamptz) RETURNS SETOF public.pripadnost_odjelu
LANGUAGE sql STABLE AS $$
    SELECT p.* FROM public.pripadnost_odjelu p JOIN public.radnici r USING (id_radnik) WHERE r.vrijemezp > t
$$;

-- The user's settings as name/value pairs (SQL.SpremiPostavkePrograma); the login writes its
-- own rows (099).
CREATE FUNCTION public.spremi_postavke_djelatnika(id integer, broj_postavki integer,
    nazivi_postavki varchar[], vrijednosti_postavki varchar[]) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO postavke.postavke_djelatnika (id_djelatnik, naziv_postavke, vrijednost)
        SELECT id, n, v FROM unnest(nazivi_postavki[1:broj_postavki], vrijednosti_postavki[1:broj_postavki]) AS x (n, v)
    ON CONFLICT (id_djelatnik, naziv_postavke) DO UPDATE SET vrijednost = EXCLUDED.vrijednost;
$$;

-- Server-wide settings as name/value pairs (ServerConfiguration.SaveData).
CREATE FUNCTION postavke.spremi_postavke_servera(broj_postavki integer, nazivi varchar[],
    vrijednost varchar[]) RETURNS void
LANGUAGE sql SECURITY DEFINER AS $$
    INSERT INTO postavke.postavke_servera (naziv_postavke, vrijednost)
        SELECT n, coalesce(v, '') FROM unnest(nazivi[1:broj_postavki], spremi_postavke_servera.vrijednost[1:broj_postavki]) AS x (n, v)
    ON CONFLICT (naziv_postavke) DO UPDATE SET vrijednost = EXCLUDED.vrijednost;
$$;
