-- ELVIVEX database: roles and the trial database.
-- Loaded while connected to database "postgres"; every later file is loaded in "ELVIVEX_test"
-- (baza.sh does both).

-- Trial login: Resource.test_user / "test_password" (Program.cs:150). Role names are
-- case-sensitive, so it is quoted.
CREATE ROLE "TEST_USER" LOGIN PASSWORD 'test_password';

-- Catalogue login for database ELVIVEX_start (SQLSlikeKalendarSmjene.cs:324). Its password in the code is a
-- placeholder, so the role has none: baza.sh admits it to ELVIVEX_start on loopback by its own
-- rule in pg_hba.conf.
CREATE ROLE popis_baza LOGIN;

-- The SUV login "postgres" is the cluster's own superuser; its password in the code
-- (SQLData.cs:217) is a placeholder and is not set here.

CREATE DATABASE "ELVIVEX_test" ENCODING 'UTF8' TEMPLATE template0;

-- The list of the server's databases (frmOdabirBaze, SQL.PostojeceBazeNaServeru): one row a
-- database with its company and business year; the view shows those that exist on the server.
CREATE DATABASE "ELVIVEX_start" ENCODING 'UTF8' TEMPLATE template0;
\connect "ELVIVEX_start"

CREATE TABLE public.baze (
    baza_ime varchar PRIMARY KEY,
    poduzece varchar NOT NULL,
    godina integer NOT NULL
);

CREATE VIEW public.dostupne_baze AS
    SELECT b.baza_ime, b.poduzece, b.godina
    FROM public.baze b JOIN pg_catalog.pg_database d ON d.datname = b.baza_ime
    ORDER BY b.baza_ime;

GRANT SELECT ON public.dostupne_baze TO popis_baza;

INSERT INTO public.baze (baza_ime, poduzece, godina)
VALUES ('ELVIVEX_test', 'Test', extract(year FROM current_date));
