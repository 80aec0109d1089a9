-- Part 010 (Algor.P1): what its HR and payroll scripts read beyond the host's tables.
-- BHF01: the year each module has reached (rok_kal); years before it are archived.
CREATE TABLE IF NOT EXISTS iksys.moduly (
    id bigserial PRIMARY KEY,
    modul text
);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok_kal smallint;
-- BPN01B2: the payroll lists (panel PN01), unlocked by clearing status.
CREATE TABLE IF NOT EXISTS pl_listy (id bigserial PRIMARY KEY);
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS nr_listy integer;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS status boolean;
-- RCPIMP: the time-clock file is staged line by line (my_structure_line empties the staging
-- table, my_insert_line adds a line with its separator and column types), then the server's
-- import iksys.rcp_wczytanie_sql takes the staged lines for the payroll month and answers a
-- message; here it only counts them.
CREATE TABLE IF NOT EXISTS my_line (nr bigserial PRIMARY KEY, line text, sep text, typ text);
CREATE OR REPLACE FUNCTION my_structure_line() RETURNS void LANGUAGE sql AS $f$ DELETE FROM my_line $f$;
CREATE OR REPLACE FUNCTION my_insert_line(text, text, text) RETURNS void LANGUAGE sql AS
    $f$ INSERT INTO my_line (line, sep, typ) VALUES ($1, $2, $3) $f$;
CREATE OR REPLACE FUNCTION iksys.rcp_wczytanie_sql(smallint, smallint) RETURNS text LANGUAGE sql AS
    $f$ SELECT 'RCP ' || $1 || '/' || $2 || ': ' || count(*) || ' wierszy' FROM my_line $f$;
-- E_DEKLARACJE_XML: a declaration (e_deklaracje) of a form (e_deklaracje_conf, its XSD) whose
-- values (e_deklaracje_spec) go to the XML paths of the form's fields (e_deklaracje_conf_spec).
CREATE TABLE IF NOT EXISTS e_deklaracje_conf (id bigserial PRIMARY KEY);
ALTER TABLE e_deklaracje_conf ADD COLUMN IF NOT EXISTS xsd_file text;
CREATE TABLE IF NOT EXISTS e_deklaracje_conf_spec (id bigserial PRIMARY KEY);
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS id_e_deklaracje_conf bigint;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS xpath text;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS xpath_choice text;
CREATE TABLE IF NOT EXISTS e_deklaracje (id bigserial PRIMARY KEY);
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS id_e_deklaracje_conf bigint;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS id_e_deklaracje bigint;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS lp_attachment integer;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS serwer_prod boolean;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS deklaracja_oid oid;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS deklaracja_signed text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS xml_save boolean;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS xml_valid boolean;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS xml_signed boolean;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS opis_bledu_walidacji text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS icolor integer;
CREATE TABLE IF NOT EXISTS e_deklaracje_spec (id bigserial PRIMARY KEY);
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS id_e_deklaracje bigint;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS id_e_deklaracje_conf_spec bigint;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS wartosc text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS nr integer;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS nr_2 integer;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS sort integer;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS lp integer;
