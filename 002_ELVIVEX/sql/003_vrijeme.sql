-- Change tracking (SQLRegistracijeDohvat.cs:1081-1116, SQLUcitavanjeBrisanje.cs:20-79, SQLPostavkeCitanje.cs:369-520).
-- One row per logical table that the client loads with <schema>.dohvati_<tabla>(t): "vrijeme" is
-- the time of its last change, moved by a statement trigger on the table. Row 0 is the key.
CREATE TABLE vrijeme.promjene_tabla (
    tabla varchar PRIMARY KEY,
    schema varchar NOT NULL,
    vrijeme timestamptz NOT NULL DEFAULT now(),
    prati boolean NOT NULL DEFAULT true,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);

-- Time of the last server-side cache wipe (SQLPostavkeCitanje.cs:172-179); not a table, so not polled.
INSERT INTO vrijeme.promjene_tabla (tabla, schema, prati) VALUES ('zadnje_brisanje_cachea', 'vrijeme', false);

-- All tracked tables; fills noviUpdate/zadnjiUpdate.
CREATE FUNCTION vrijeme.dohvati_cesto_koristene_table() RETURNS SETOF vrijeme.promjene_tabla
LANGUAGE sql STABLE AS $$
    SELECT * FROM vrijeme.promjene_tabla;
$$;

-- Polled by DohvatiNovaVremena; same columns, merged into noviUpdate.
CREATE FUNCTION vrijeme.dohvati_promjene_tabla() RETURNS SETOF vrijeme.promjene_tabla
LANGUAGE sql STABLE AS $$
    SELECT * FROM vrijeme.promjene_tabla WHERE prati;
$$;

-- Last change of one table, NULL when it is not tracked.
CREATE FUNCTION vrijeme.dohvati_zadnji_update(tabla varchar, OUT vrijeme timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT p.vrijeme FROM vrijeme.promjene_tabla p WHERE p.tabla = $1;
$$;

CREATE FUNCTION vrijeme.vrijeme_servera() RETURNS timestamptz
LANGUAGE sql STABLE AS $$
    SELECT now();
$$;

-- Statement trigger: the logical table name is the trigger argument. It runs as the owner, so
-- users who write a table need no right on the tracking table.
CREATE FUNCTION vrijeme.zabiljezi_promjenu() RETURNS trigger
LANGUAGE plpgsql SECURITY DEFINER AS $$
BEGIN
    UPDATE vrijeme.promjene_tabla SET vrijeme = now(), vrijemezp = now() WHERE tabla = TG_ARGV[0];
    RETURN NULL;
END
$$;

-- Row trigger: every written row carries its write time, so dohvati_<tabla>(t) finds it.
CREATE FUNCTION vrijeme.postavi_vrijemezp() RETURNS trigger
LANGUAGE plpgsql AS $$
BEGIN
    NEW.vrijemezp := now();
    RETURN NEW;
END
$$;

-- Used by the loading files: registers a table under its logical name and attaches both triggers.
CREATE FUNCTION vrijeme.prati_tablu(tablica regclass, naziv varchar) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO vrijeme.promjene_tabla (tabla, schema)
        SELECT naziv, n.nspname FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
        WHERE c.oid = tablica;
    EXECUTE format('CREATE TRIGGER postavi_vrijemezp BEFORE INSERT OR UPDATE ON %s '
        'FOR EACH ROW EXECUTE FUNCTION vrijeme.postavi_vrijemezp()', tablica);
    EXECUTE format('CREATE TRIGGER zabiljezi_promjenu AFTER INSERT OR UPDATE OR DELETE ON %s '
        'FOR EACH STATEMENT EXECUTE FUNCTION vrijeme.zabiljezi_promjenu(%L)', tablica, naziv);
END
$$;
