-- Warehouse works: receiving material (frmZaprimiMaterijal, SQLIspisObradeSkladiste.cs:747-797), editing a received
-- line (the same form opened with "document;line", SQLIspisObradeSkladiste.cs:616-668), searching receipts
-- (frmPretragaPrimki), the stock (frmPregledSkladista) and the stock per warehouse
-- (frmPretragaSkladista).

CREATE SCHEMA narudzbe;

-- A receipt: the lines received under one name from one supplier on one date.
CREATE TABLE narudzbe.narudzbe (
    id_narudzba bigserial PRIMARY KEY,
    naziv_narudzbe varchar NOT NULL,
    datum_narudzbe date NOT NULL,
    id_dobavljac integer NOT NULL REFERENCES public.adresar,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now()
);

-- Its lines. The amounts are those the form works out for the stock (after discount, without
-- an included tax); tip_poreza 1 = tax included, 2 = tax added.
CREATE TABLE narudzbe.stavke_narudzbe (
    id_narudzba bigint NOT NULL REFERENCES narudzbe.narudzbe ON DELETE CASCADE,
    redni_br_stavke integer NOT NULL,
    id_materijal integer NOT NULL REFERENCES public.materijali,
    naziv_materijala varchar NOT NULL,
    kolicina numeric NOT NULL,
    id_valuta integer REFERENCES postavke.valute,
    jedinicna_cijena numeric NOT NULL,
    jedinicna_cijena_vir numeric NOT NULL,
    iznos_stavke numeric NOT NULL,
    iznos_stavke_vir numeric NOT NULL,
    iznos_poreza numeric NOT NULL,
    tip_poreza smallint NOT NULL,
    id_skladiste integer NOT NULL REFERENCES skladiste.skladista,
    idautor integer,
    vrijemezp timestamptz NOT NULL DEFAULT now(),
    PRIMARY KEY (id_narudzba, redni_br_stavke)
);
CREATE TRIGGER postavi_vrijemezp BEFORE INSERT OR UPDATE ON narudzbe.stavke_narudzbe
    FOR EACH ROW EXECUTE FUNCTION vrijeme.postavi_vrijemezp();

-- Adds a quantity and its value to a material's stock (a negative one takes it off).
CREATE FUNCTION skladiste.dodaj_na_stanje(idmat integer, kol numeric, vrijednost numeric) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO skladiste.stanje_skladista AS s (id_materijal, prisutna_kolicina, ukupna_cijena_def)
        VALUES (idmat, kol, vrijednost)
    ON CONFLICT (id_materijal) DO UPDATE SET prisutna_kolicina = s.prisutna_kolicina + kol,
        ukupna_cijena_def = s.ukupna_cijena_def + vrijednost;
$$;
REVOKE EXECUTE ON FUNCTION skladiste.dodaj_na_stanje(integer, numeric, numeric) FROM PUBLIC;

-- Receives one line: into the receipt of the same name, supplier and date (a new one if there is
-- none), as its next line; the stock rises by the quantity and the value.
CREATE FUNCTION narudzbe.zaprimi_materijal_na_skladiste(naziv varchar, datum date, iddob integer,
    idmat integer, naziv_mat varchar, _kolicina numeric, valuta varchar, jc numeric, jc_vir numeric,
    iznos numeric, iznos_vir numeric, iznos_porez numeric, porez smallint, id_skladiste integer)
RETURNS void
LANGUAGE plpgsql SECURITY DEFINER AS $$
#variable_conflict use_variable
DECLARE
    nar bigint;
    stavka integer;
BEGIN
    SELECT n.id_narudzba INTO nar FROM narudzbe.narudzbe n
        WHERE n.naziv_narudzbe = naziv AND n.id_dobavljac = iddob AND n.datum_narudzbe = datum;
    IF nar IS NULL THEN
        INSERT INTO narudzbe.narudzbe (naziv_narudzbe, datum_narudzbe, id_dobavljac, idautor)
            VALUES (naziv, datum, iddob, public.id_autora()) RETURNING id_narudzba INTO nar;
    END IF;
    SELECT coalesce(max(s.redni_br_stavke), 0) + 1 INTO stavka FROM narudzbe.stavke_narudzbe s
        WHERE s.id_narudzba = nar;
    INSERT INTO narudzbe.stavke_narudzbe (id_narudzba, redni_br_stavke, id_materijal, naziv_materijala,
            kolicina, id_valuta, jedinicna_cijena, jedinicna_cijena_vir, iznos_stavke, iznos_stavke_vir,
            iznos_poreza, tip_poreza, id_skladiste, idautor)
        VALUES (nar, stavka, idmat, naziv_mat, _kolicina, valuta::integer, jc, jc_vir, iznos, iznos_vir,
            iznos_porez, porez, id_skladiste, public.id_autora());
    PERFORM skladiste.dodaj_na_stanje(idmat, _kolicina, iznos);
END
$$;

-- One received line with its receipt, for editing.
CREATE FUNCTION narudzbe.dohvati_zaprimljeni_materijal(nar bigint, stavka integer)
RETURNS TABLE (naziv_narudzbe varchar, datum_narudzbe date, id_dobavljac integer, id_materijal integer,
    kolicina numeric, id_valuta integer, iznos_stavke numeric, iznos_stavke_vir numeric,
    iznos_poreza numeric, tip_poreza smallint, id_skladiste integer, vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$
    SELECT n.naziv_narudzbe, n.datum_narudzbe, n.id_dobavljac, s.id_materijal, s.kolicina, s.id_valuta,
        s.iznos_stavke, s.iznos_stavke_vir, s.iznos_poreza, s.tip_poreza, s.id_skladiste, s.vrijemezp
    FROM narudzbe.stavke_narudzbe s JOIN narudzbe.narudzbe n ON n.id_narudzba = s.id_narudzba
    WHERE s.id_narudzba = nar AND s.redni_br_stavke = stavka;
$$;

-- Changes a received line and its receipt's name, date and supplier: the line's old quantity and
-- value leave the stock, the new ones come in. 1 when written, 0 when the line changed after
-- vrijeme (when it was read) or is gone.
CREATE FUNCTION narudzbe.promijeni_podatke_zaprimljenog_materijala(nar bigint, stavka integer,
    naziv varchar, datum date, iddob integer, idmat integer, naziv_mat varchar, _kolicina numeric,
    valuta varchar, jc numeric, jc_vir numeric, iznos numeric, iznos_vir numeric, iznos_porez numeric,
    porez smallint, id_skladiste integer, vrijeme timestamptz)
RETURNS integer
LANGUAGE plpgsql SECURITY DEFINER AS $$
#variable_conflict use_variable
DECLARE
    staro narudzbe.stavke_narudzbe;
BEGIN
    SELECT * INTO staro FROM narudzbe.stavke_narudzbe s
        WHERE s.id_narudzba = nar AND s.redni_br_stavke = stavka FOR UPDATE;
    IF NOT FOUND OR staro.vrijemezp > vrijeme THEN
        RETURN 0;
    END IF;
    PERFORM skladiste.dodaj_na_stanje(staro.id_materijal, -staro.kolicina, -staro.iznos_stavke);
    PERFORM skladiste.dodaj_na_stanje(idmat, _kolicina, iznos);
    UPDATE narudzbe.narudzbe n SET naziv_narudzbe = naziv, datum_narudzbe = datum, id_dobavljac = iddob
        WHERE n.id_narudzba = nar;
    UPDATE narudzbe.stavke_narudzbe s SET id_materijal = idmat, naziv_materijala = naziv_mat,
            kolicina = _kolicina, id_valuta = valuta::integer, jedinicna_cijena = jc,
            jedinicna_cijena_vir = jc_vir, iznos_stavke = iznos, iznos_stavke_vir = iznos_vir,
            iznos_poreza = iznos_porez, tip_poreza = porez, id_skladiste = id_skladiste,
            idautor = public.id_autora()
        WHERE s.id_narudzba = nar AND s.redni_br_stavke = stavka;
    RETURN 1;
END
$$;

-- Received lines per material (tip_dokumenta 1), filtered by lower-case LIKE patterns on the
-- document's name, the partner and the material's name or code, and by date (prije = on or
-- before, poslije = on or after); a NULL filter takes all.
CREATE FUNCTION skladiste.dohvati_jednostavne_primke(naziv varchar, kupac varchar, prije date,
    poslije date, materijal varchar)
RETURNS TABLE (naziv_materijala varchar, id_adresar integer, naziv_adresar varchar, datum_racuna date,
    id_materijal integer, naziv_dokumenta varchar, tip_dokumenta integer, iznos_racuna numeric,
    tip_racuna smallint, id_dokumenta bigint, kolicina numeric, redni_br_stavke integer)
LANGUAGE sql STABLE AS $$
    SELECT s.naziv_materijala, a.id_adresar, a.naziv_adr, n.datum_narudzbe, s.id_materijal,
        n.naziv_narudzbe, 1, s.iznos_stavke, NULL::smallint, n.id_narudzba, s.kolicina, s.redni_br_stavke
    FROM narudzbe.stavke_narudzbe s
        JOIN narudzbe.narudzbe n ON n.id_narudzba = s.id_narudzba
        JOIN public.adresar a ON a.id_adresar = n.id_dobavljac
        JOIN public.materijali m ON m.id_materijal = s.id_materijal
    WHERE (naziv IS NULL OR lower(n.naziv_narudzbe) LIKE naziv)
        AND (kupac IS NULL OR lower(a.naziv_adr) LIKE kupac)
        AND (prije IS NULL OR n.datum_narudzbe <= prije)
        AND (poslije IS NULL OR n.datum_narudzbe >= poslije)
        AND (materijal IS NULL OR lower(m.naziv_mat) LIKE materijal OR lower(m.oznaka_mat) LIKE materijal)
    ORDER BY n.datum_narudzbe, n.id_narudzba, s.redni_br_stavke;
$$;

-- The whole stock (frmPregledSkladista).
CREATE FUNCTION skladiste.dohvati_stanje_skladista()
RETURNS TABLE (id_materijal integer, naziv_mat varchar, prisutna_kolicina numeric,
    rezervirana_kolicina numeric, slobodna_kolicina numeric, oznaka_mat varchar,
    jedinicna_cijena_def numeric, ukupna_cijena_def numeric, vrijemezp timestamptz)
LANGUAGE sql STABLE AS $$ SELECT * FROM skladiste.dohvati_stanje_skladista('-infinity') $$;

-- The stock of each material in its warehouse, filtered by lower-case LIKE patterns on the
-- warehouse, its group and the material's name or code; a NULL filter takes all.
CREATE FUNCTION skladiste.trazi_materijale_skladista(skl varchar, grp varchar, mat varchar)
RETURNS TABLE (id_materijal integer, naziv_mat varchar, prisutna_kolicina numeric,
    rezervirana_kolicina numeric, slobodna_kolicina numeric, oznaka_mat varchar,
    jedinicna_cijena_def numeric, ukupna_cijena_def numeric, id_skladiste integer, naziv_skl varchar,
    naziv_gsk varchar)
LANGUAGE sql STABLE AS $$
    SELECT s.id_materijal, s.naziv_mat, s.prisutna_kolicina, s.rezervirana_kolicina,
        s.slobodna_kolicina, s.oznaka_mat, s.jedinicna_cijena_def, s.ukupna_cijena_def,
        k.id_skladiste, k.naziv_skl, g.naziv_gsk
    FROM skladiste.dohvati_stanje_skladista('-infinity') s
        JOIN public.materijali m ON m.id_materijal = s.id_materijal
        LEFT JOIN skladiste.skladista k ON k.id_skladiste = m.id_skladiste
        LEFT JOIN skladiste.grupe_skladista g ON g.id_grupa_skladista = k.id_grupa_skladista
    WHERE (skl IS NULL OR lower(k.naziv_skl) LIKE skl)
        AND (grp IS NULL OR lower(g.naziv_gsk) LIKE grp)
        AND (mat IS NULL OR lower(m.naziv_mat) LIKE mat OR lower(m.oznaka_mat) LIKE mat)
    ORDER BY k.naziv_skl, s.naziv_mat;
$$;

-- A received line opens in the receiving form (frmPretragaPrimki.cs:131,142).
INSERT INTO postavke.programi (funkcija, forma_programa, potrebna_prava) VALUES
    ('izmjena_zaprimljenog_materijala', 'ELVIVEX.frmZaprimiMaterijal', 'skladiste');

GRANT USAGE ON SCHEMA narudzbe TO "TEST_USER";
GRANT SELECT ON ALL TABLES IN SCHEMA narudzbe TO "TEST_USER";
