-- The main window's menu and toolbar as data (LinkoviPrograma.cs:57-1053). The item names are
-- the designer Names of frmMain's MenuStrip msMain and ToolStrip tsMain.

-- Programs: function name -> form type (opened by frmMain.PozoviOtvaranjeForme) and the rights,
-- ';'-separated, any one of which shows and opens it.
CREATE TABLE postavke.programi (
    funkcija varchar PRIMARY KEY,
    forma_programa varchar NOT NULL,
    potrebna_prava varchar NOT NULL
);

CREATE FUNCTION postavke.dohvati_dozvoljeni_programi() RETURNS SETOF postavke.programi
LANGUAGE sql STABLE AS $$
    SELECT * FROM postavke.programi;
$$;

-- Menu items: top-level items carry no function, only ukljuceno. image_link is a tag of
-- datoteke.sistemske_datoteke, shortcut_link text such as Ctrl+N.
CREATE TABLE postavke.interni_linkovi (
    naziv_link varchar PRIMARY KEY,
    funkcija_link varchar,
    ukljuceno boolean NOT NULL DEFAULT true,
    image_link varchar,
    shortcut_link varchar
);

-- Toolbar buttons.
CREATE TABLE postavke.interni_buttoni (
    naziv_btn varchar PRIMARY KEY,
    funkcija_btn varchar,
    ukljuceno boolean NOT NULL DEFAULT true,
    image_btn varchar
);

-- One right per menu area; zatvori_jednostavni_radni_nalog takes the rights the code passes when
-- it opens the same form directly (frmPretragaRadnihNalogaAS.cs:213).
INSERT INTO postavke.programi (funkcija, forma_programa, potrebna_prava) VALUES
    ('popis_adresara', 'ELVIVEX.frmPopisAdresar', 'unos_podataka'),
    ('unos_adresar', 'ELVIVEX.frmAdresar', 'unos_podataka'),
    ('unos_materijala', 'ELVIVEX.frmNoviMat', 'unos_podataka'),
    ('unos_proizvoda', 'ELVIVEX.frmProizvod', 'unos_podataka'),
    ('popis_obrada', 'ELVIVEX.frmPopisObrada', 'unos_podataka'),
    ('unos_obrada', 'ELVIVEX.frmObrade', 'unos_podataka'),
    ('popis_radnika', 'ELVIVEX.frmPopisRadnika', 'unos_podataka'),
    ('odjeli', 'ELVIVEX.frmOdjeli', 'unos_podataka'),
    ('radna_mjesta', 'ELVIVEX.frmRadnaMjesta', 'unos_podataka'),
    ('skladista', 'ELVIVEX.frmSkladista', 'unos_podataka'),
    ('nacin_dostave', 'ELVIVEX.frmNacinDostave', 'unos_podataka'),
    ('nacin_isporuke', 'ELVIVEX.frmNacinIsporuke', 'unos_podataka'),
    ('nacin_placanja', 'ELVIVEX.frmNacinPlacanja', 'unos_podataka'),
    ('unos_izlaznog_racuna', 'ELVIVEX.frmIzlazniRacun', 'stvaranje_racuna'),
    ('pretraga_izlaznih_racuna', 'ELVIVEX.frmPretragaIzlaznihRacuna', 'stvaranje_racuna'),
    ('unos_ponude', 'ELVIVEX.frmPonuda', 'stvaranje_racuna'),
    ('pretraga_ponuda', 'ELVIVEX.frmPretragaPonuda', 'stvaranje_racuna'),
    ('unos_radnog_naloga', 'ELVIVEX.frmRadniNalog', 'proizvodnja'),
    ('pretraga_radnih_naloga', 'ELVIVEX.frmPretragaRadnihNaloga', 'proizvodnja'),
    ('zatvori_jednostavni_radni_nalog', 'ELVIVEX.frmZatvoriRadniNalog', 'unos_podataka;stvaranje_racuna'),
    ('zaprimanje_materijala', 'ELVIVEX.frmZaprimiMaterijal', 'skladiste'),
    ('pretraga_primki', 'ELVIVEX.frmPretragaPrimki', 'skladiste'),
    ('pregled_skladista', 'ELVIVEX.frmPregledSkladista', 'skladiste'),
    ('pretraga_skladista', 'ELVIVEX.frmPretragaSkladista', 'skladiste'),
    ('ispis_izvjestaja', 'ELVIVEX.frmIspisIzvjestaja', 'pregled_podataka'),
    ('predlosci_izvjestaja', 'ELVIVEX.frmPredlosciIzvjestaja', 'pregled_podataka'),
    ('postavke_korisnika', 'ELVIVEX.frmPostavkeKorisnika', 'administracija'),
    ('postavke_servera', 'ELVIVEX.frmPostavkeServera', 'administracija'),
    ('odrzavanje_sustava', 'ELVIVEX.frmOdrzavanjeSustava', 'administracija'),
    ('zatvori_poslovnu_godinu', 'ELVIVEX.frmZatvoriPoslovnuGodinu', 'administracija'),
    ('ekstenzije', 'ELVIVEX.frmEkstenzije', 'administracija'),
    ('ocijeni_program', 'ELVIVEX.frmOcijeniProgram', 'administracija');

INSERT INTO postavke.interni_linkovi (naziv_link, funkcija_link) VALUES
    ('tsmiSifrarnici', NULL),
    ('tsmiPopisAdresara', 'popis_adresara'),
    ('tsmiAdresar', 'unos_adresar'),
    ('tsmiMaterijal', 'unos_materijala'),
    ('tsmiPopisObrada', 'popis_obrada'),
    ('tsmiObrada', 'unos_obrada'),
    ('tsmiPopisRadnika', 'popis_radnika'),
    ('tsmiOdjeli', 'odjeli'),
    ('tsmiRadnaMjesta', 'radna_mjesta'),
    ('tsmiSkladista', 'skladista'),
    ('tsmiNacinDostave', 'nacin_dostave'),
    ('tsmiNacinIsporuke', 'nacin_isporuke'),
    ('tsmiNacinPlacanja', 'nacin_placanja'),
    ('tsmiProdaja', NULL),
    ('tsmiIzlazniRacun', 'unos_izlaznog_racuna'),
    ('tsmiPretragaRacuna', 'pretraga_izlaznih_racuna'),
    ('tsmiPonuda', 'unos_ponude'),
    ('tsmiPretragaPonuda', 'pretraga_ponuda'),
    ('tsmiProizvodnja', NULL),
    ('tsmiRadniNalog', 'unos_radnog_naloga'),
    ('tsmiPretragaRadnihNaloga', 'pretraga_radnih_naloga'),
    ('tsmiSkladiste', NULL),
    ('tsmiZaprimiMaterijal', 'zaprimanje_materijala'),
    ('tsmiPretragaPrimki', 'pretraga_primki'),
    ('tsmiPregledSkladista', 'pregled_skladista'),
    ('tsmiPretragaSkladista', 'pretraga_skladista'),
    ('tsmiIzvjestaji', NULL),
    ('tsmiIspisIzvjestaja', 'ispis_izvjestaja'),
    ('tsmiPredlosciIzvjestaja', 'predlosci_izvjestaja'),
    ('tsmiAdministracija', NULL),
    ('tsmiPostavkeKorisnika', 'postavke_korisnika'),
    ('tsmiPostavkeServera', 'postavke_servera'),
    ('tsmiOdrzavanjeSustava', 'odrzavanje_sustava'),
    ('tsmiZatvoriPoslovnuGodinu', 'zatvori_poslovnu_godinu'),
    ('tsmiEkstenzije', 'ekstenzije'),
    ('tsmiOcijeniProgram', 'ocijeni_program');

INSERT INTO postavke.interni_buttoni (naziv_btn, funkcija_btn) VALUES
    ('tsbAdresar', 'popis_adresara'),
    ('tsbIzlazniRacun', 'unos_izlaznog_racuna'),
    ('tsbRadniNalog', 'unos_radnog_naloga'),
    ('tsbPonuda', 'unos_ponude'),
    ('tsbZaprimiMaterijal', 'zaprimanje_materijala');
