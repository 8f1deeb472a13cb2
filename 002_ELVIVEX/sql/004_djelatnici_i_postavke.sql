-- Users, login and the settings read after login (SQLData.cs:215-548, SQLPostavkeCitanje.cs:16-199,
-- SQLRegistracijeDohvat.cs:383-393).

-- Users: every user logs in as the PostgreSQL role named in korisnicko_ime.
CREATE TABLE public.djelatnici (
    id_djelatnik serial PRIMARY KEY,
    naziv_djl varchar NOT NULL,
    korisnicko_ime varchar NOT NULL UNIQUE,
    preferirani_jezik varchar,
    aktivan_row boolean NOT NULL DEFAULT true,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);
SELECT vrijeme.prati_tablu('public.djelatnici', 'djelatnici');

CREATE FUNCTION public.dohvati_djelatnici(t timestamptz) RETURNS SETOF public.djelatnici
LANGUAGE sql STABLE AS $$
    SELECT * FROM public.djelatnici WHERE vrijemezp > t;
$$;

-- Login check: success flag, server time, preferred language (empty keeps the culture).
CREATE FUNCTION public.try_login(a varchar)
RETURNS TABLE (uspjeh boolean, vrijeme_servera timestamptz, preferirani_jezik varchar)
LANGUAGE sql STABLE AS $$
    SELECT d.id_djelatnik IS NOT NULL, now(), coalesce(d.preferirani_jezik, '')
    FROM (SELECT 1) x
    LEFT JOIN public.djelatnici d ON d.korisnicko_ime = a AND d.aktivan_row;
$$;

-- The logged-in user, found by the role it connected as.
CREATE FUNCTION public.dohvati_info_user()
RETURNS TABLE (id_djelatnik integer, naziv_djl varchar, preferirani_jezik varchar)
LANGUAGE sql STABLE AS $$
    SELECT d.id_djelatnik, d.naziv_djl, d.preferirani_jezik
    FROM public.djelatnici d WHERE d.korisnicko_ime = current_user;
$$;

-- Rights of a user: column 1 is the right's name.
CREATE TABLE postavke.prava_djelatnika (
    id_djelatnik integer NOT NULL REFERENCES public.djelatnici,
    naziv_prava varchar NOT NULL,
    PRIMARY KEY (id_djelatnik, naziv_prava)
);

CREATE FUNCTION postavke.dohvati_prava_djelatnika(iddj integer) RETURNS SETOF postavke.prava_djelatnika
LANGUAGE sql STABLE AS $$
    SELECT * FROM postavke.prava_djelatnika WHERE id_djelatnik = iddj;
$$;

-- Per-user settings: (user, key, value); keys as read at SQLData.cs:424-503.
CREATE TABLE postavke.postavke_djelatnika (
    id_djelatnik integer NOT NULL REFERENCES public.djelatnici,
    naziv_postavke varchar NOT NULL,
    vrijednost varchar,
    PRIMARY KEY (id_djelatnik, naziv_postavke)
);

CREATE FUNCTION postavke.dohvati_extended_info_user(iddj integer) RETURNS SETOF postavke.postavke_djelatnika
LANGUAGE sql STABLE AS $$
    SELECT * FROM postavke.postavke_djelatnika WHERE id_djelatnik = iddj;
$$;

-- Turns the exit prompt back on for the logged-in user (SetEnd then sets askEnd).
CREATE FUNCTION public.save_end_prompt() RETURNS void
LANGUAGE sql AS $$
    INSERT INTO postavke.postavke_djelatnika (id_djelatnik, naziv_postavke, vrijednost)
    SELECT id_djelatnik, 'ask_exit', '1' FROM public.djelatnici WHERE korisnicko_ime = current_user
    ON CONFLICT (id_djelatnik, naziv_postavke) DO UPDATE SET vrijednost = EXCLUDED.vrijednost;
$$;

-- Server-wide settings: key, value (SQLPostavkeCitanje.cs:38-64).
CREATE TABLE postavke.postavke_servera (
    naziv_postavke varchar PRIMARY KEY,
    vrijednost varchar NOT NULL DEFAULT ''
);

CREATE FUNCTION postavke.dohvati_postavke_servera() RETURNS SETOF postavke.postavke_servera
LANGUAGE sql STABLE AS $$
    SELECT * FROM postavke.postavke_servera;
$$;

-- Languages (SQLPostavkeCitanje.cs:181): id is the two-letter code.
CREATE TABLE postavke.jezici (
    id_jezik varchar PRIMARY KEY,
    naziv_jez varchar NOT NULL
);
CREATE VIEW postavke.svi_jezici AS SELECT * FROM postavke.jezici;

-- Document template types (SQLPostavkeCitanje.cs:184; names asked for in frmIzlazniRacun, frmRadniNalog).
CREATE TABLE postavke.vrste_predlozaka (
    id_vrsta_td serial PRIMARY KEY,
    naziv_vrste_td varchar NOT NULL UNIQUE
);
CREATE VIEW postavke.sve_vrste_predlozaka AS SELECT * FROM postavke.vrste_predlozaka;

-- Per-table SQLite read-back query and PostgreSQL query for deleted keys (taking @t).
CREATE TABLE postavke.cached_queries (
    tabla varchar PRIMARY KEY,
    select_query varchar,
    uvjet_brisanja varchar
);

CREATE FUNCTION postavke.dohvati_cached_queries() RETURNS SETOF postavke.cached_queries
LANGUAGE sql STABLE AS $$
    SELECT * FROM postavke.cached_queries;
$$;

-- Per-user shortcuts; the view holds those of the logged-in user, keyed by function.
CREATE TABLE postavke.precice (
    id_djelatnik integer NOT NULL REFERENCES public.djelatnici,
    funkcija varchar NOT NULL,
    shortcut varchar NOT NULL,
    PRIMARY KEY (id_djelatnik, funkcija)
);
CREATE VIEW postavke.precice_djelatnika AS
    SELECT p.funkcija, p.shortcut
    FROM postavke.precice p JOIN public.djelatnici d ON d.id_djelatnik = p.id_djelatnik
    WHERE d.korisnicko_ime = current_user;
