-- Schemas used from the start to the main window (public exists already).
CREATE SCHEMA postavke;
CREATE SCHEMA vrijeme;
CREATE SCHEMA izvjestaji;
CREATE SCHEMA proizvodnja;
CREATE SCHEMA skladiste;
CREATE SCHEMA datoteke;
CREATE SCHEMA raspored;
CREATE SCHEMA porez;
CREATE SCHEMA financije;
