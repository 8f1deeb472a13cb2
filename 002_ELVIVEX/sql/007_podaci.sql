-- Starting data of the trial database: the trial user with its rights, the server settings that
-- DohvatiOsnovnePodatkeServera requires (every key, SQLPostavkeCitanje.cs:41-64), and the rows they name.

INSERT INTO postavke.jezici (id_jezik, naziv_jez) VALUES
    ('hr', 'Hrvatski'),
    ('en', 'English');

INSERT INTO postavke.vrste_predlozaka (naziv_vrste_td) VALUES
    ('maloprodajni_racun'), ('racun'), ('predracun'), ('storno_racun'), ('otpremnica'),
    ('racun_otpremnica'), ('radni_nalog');

INSERT INTO postavke.valute (naziv_val, oznaka_val, oznaka_desna) VALUES ('Euro', 'EUR', 'EUR');

INSERT INTO postavke.jedinice_mjere (naziv_jm, oznaka_jm) VALUES
    ('komad', 'kom'),
    ('sat', 'h');

-- The trial user: the role "TEST_USER" (001). It is not a super user; it holds the right of every
-- menu area (006). An empty preferred language keeps the machine's culture.
INSERT INTO public.djelatnici (naziv_djl, korisnicko_ime) VALUES ('Test', 'TEST_USER');

INSERT INTO postavke.prava_djelatnika (id_djelatnik, naziv_prava)
    SELECT d.id_djelatnik, p.naziv
    FROM public.djelatnici d,
        (VALUES ('unos_podataka'), ('stvaranje_racuna'), ('proizvodnja'), ('skladiste'),
            ('pregled_podataka'), ('administracija')) AS p (naziv)
    WHERE d.korisnicko_ime = 'TEST_USER';

INSERT INTO postavke.postavke_servera (naziv_postavke, vrijednost) VALUES
    ('naziv_radnog_naloga', '1'),
    ('naziv_narudzbe', '1'),
    ('obracun_poreza', '1'),
    ('koristi_gotovinu', '0'),
    ('brza_izrada_narudzbe', '0'),
    ('lokalni_jezik', 'hr'),
    ('lokalna_valuta', (SELECT id_valuta::varchar FROM postavke.valute WHERE oznaka_val = 'EUR')),
    ('osnovna_poslovnica', '1'),
    ('timeout_dozvoljeno_otkljucavanje', '600'),
    ('rucni_upis_materijala', '0'),
    ('jedinstvena_porezna_stopa', ''),
    ('osnovna_jedinica_mjere', (SELECT id_jm::varchar FROM postavke.jedinice_mjere WHERE oznaka_jm = 'kom')),
    ('osnovna_jedinica_vremena', (SELECT id_jm::varchar FROM postavke.jedinice_mjere WHERE oznaka_jm = 'h')),
    ('osnovni_naziv_rada', 'Rad'),
    ('osnovni_naziv_materijala', 'Materijal'),
    ('database_version', '1'),
    ('prompt_za_brisanje_datoteke', '1'),
    ('drzi_datoteke_u_bazi', '1'),
    ('single_user_update', '0'),
    ('dozvola_eksternih_programa', '0'),
    ('serverske_postavke_eksternih_programa', '0'),
    ('dozvoli_racune_bez_radnog_naloga', '1'),
    ('dozvola_racuna_nepoznatim_kupcima', '1');
