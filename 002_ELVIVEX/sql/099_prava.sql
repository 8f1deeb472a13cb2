-- Rights of the trial login, given last so they cover every object created before. It reads
-- everything and writes only its own settings (save_end_prompt); functions are executable by
-- everyone by default.
GRANT USAGE ON SCHEMA postavke, vrijeme, izvjestaji, proizvodnja, skladiste, datoteke, raspored,
    porez, financije TO "TEST_USER";
GRANT SELECT ON ALL TABLES IN SCHEMA public, postavke, vrijeme, izvjestaji, proizvodnja,
    skladiste, datoteke, raspored, porez, financije TO "TEST_USER";
GRANT INSERT, UPDATE ON postavke.postavke_djelatnika TO "TEST_USER";

-- Super users (the right super_user) delete master data with a plain DELETE
-- (SQL.DeleteRowFromTable): a super user's login role is made a member of this role.
CREATE ROLE super_user NOLOGIN;
GRANT USAGE ON SCHEMA postavke, vrijeme, izvjestaji, proizvodnja, skladiste, datoteke, raspored,
    porez, financije TO super_user;
GRANT SELECT, DELETE ON ALL TABLES IN SCHEMA public, postavke, izvjestaji, proizvodnja, skladiste,
    datoteke, raspored, porez, financije TO super_user;
