-- ELVIVEX database: roles and the trial database.
-- Loaded while connected to database "postgres"; every later file is loaded in "ELVIVEX_test"
-- (baza.sh does both).

-- Trial login: Resource.test_user / "test_password" (Program.cs:150). Role names are
-- case-sensitive, so it is quoted.
CREATE ROLE "TEST_USER" LOGIN PASSWORD 'test_password';

-- Catalogue login for database ELVIVEX_start (SQL.7.cs:324). Its password in the code is a
-- placeholder, so the role has none and cannot log in with a password.
CREATE ROLE popis_baza LOGIN;

-- The SUV login "postgres" is the cluster's own superuser; its password in the code
-- (SQLData.cs:217) is a placeholder and is not set here.

CREATE DATABASE "ELVIVEX_test" ENCODING 'UTF8' TEMPLATE template0;
