-- Parts 003/013 (A1), more: what the tested jobs read beyond 003_a1.sql and 013_report_a1.sql.
-- KOPERTASE (envelopes): the envelope kinds in the secretariat dictionary se_slownik (kod KOPERTASE,
-- value "x,y,dx,dy,orientation"), the letter's party kind (zlepr K a customer) and own address, the
-- customer's country and contact addresses (kontr_kontakt rodzaj K), the firm's capital.
CREATE TABLE IF NOT EXISTS se_slownik (
    id bigserial PRIMARY KEY,
    kod text,
    display text,
    value text
);
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS ulica text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS nr_domu text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS nr_lokalu text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS kod text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS poczta text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS kraj text;
CREATE TABLE IF NOT EXISTS kontr_kontakt (
    id bigserial PRIMARY KEY,
    id_kontr bigint REFERENCES kontr (id),
    rodzaj char(1),
    lpadres integer,
    nazwa1 text,
    nazwa2 text,
    nazwa3 text,
    ulica text,
    kod text,
    poczta text,
    kraj text
);

-- DUMP (the scheduled backup at the start): who makes it (users' osoba, a list split at ","), the last one's date, how often,
-- the scripts run before it; BMUCOPY records the date of the backup made.
ALTER TABLE firma ADD COLUMN IF NOT EXISTS dump_user text;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS d_dump_ost date;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS dump_powt text;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS dump_dod_alg text[];

-- GETMAIL (GetMailRun): the user's mail accounts (receiving server, login, protocol), their folders,
-- the mailbox poczta, attachments (file_annex, linked to their rows by file_annex_spec), and the
-- mailbox's count of unread messages that the scripts ask for after each change.
CREATE TABLE IF NOT EXISTS iksys.email (
    id bigserial PRIMARY KEY,
    id_users bigint REFERENCES iksys.users (id),
    email text,
    paswd text,
    serwer_p text,
    ssl_p boolean NOT NULL DEFAULT false,
    authtype_p text,
    protocol_p text,
    bleavecopy boolean NOT NULL DEFAULT true
);
CREATE TABLE IF NOT EXISTS iksys.email_kat (
    id bigserial PRIMARY KEY,
    id_email bigint REFERENCES iksys.email (id),
    nazwa text
);
CREATE TABLE IF NOT EXISTS poczta (
    id bigserial PRIMARY KEY,
    id_email bigint REFERENCES iksys.email (id),
    id_email_kat bigint,
    icolor integer,
    od text,
    temat text,
    data timestamp,
    zalaczniki text,
    dane bytea,
    zalacznik boolean NOT NULL DEFAULT false,
    potwierdzenie boolean NOT NULL DEFAULT false
);
CREATE TABLE IF NOT EXISTS file_annex (id bigserial PRIMARY KEY);
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS data timestamp;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS id_users bigint;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS path text;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS filename text;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS extension text;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS filedate timestamp;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS data_create timestamp;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS dane bytea;
CREATE TABLE IF NOT EXISTS file_annex_spec (id bigserial PRIMARY KEY);
ALTER TABLE file_annex_spec ADD COLUMN IF NOT EXISTS id_file_annex bigint;
ALTER TABLE file_annex_spec ADD COLUMN IF NOT EXISTS name_table text;
ALTER TABLE file_annex_spec ADD COLUMN IF NOT EXISTS id_table bigint;
CREATE OR REPLACE FUNCTION iksys.mail_counter(bigint) RETURNS bigint LANGUAGE sql STABLE AS
$$ SELECT count(*) FROM poczta WHERE id_email = $1 AND icolor = 8 $$;

-- BAE09SPECK: copies the chosen rights (ids joined by commas) of a permission group to another group (its id).
CREATE OR REPLACE FUNCTION iksys.kopiuj_uprawnienia(text, text) RETURNS void LANGUAGE sql AS $$
INSERT INTO firma_grupy_upr_spec (id_firma_grupy_upr, lporz, object_name, opis, button, grid, grid_column, grid_where, grid_tab, readonly)
SELECT $2::bigint, lporz, object_name, opis, button, grid, grid_column, grid_where, grid_tab, readonly
FROM firma_grupy_upr_spec WHERE id = ANY (string_to_array($1, ',')::bigint[])
$$;
-- ZALACZNIKI (SaveFileAnnex) keeps the attachment's own name, read-only flag and remarks.
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS readonly boolean;
ALTER TABLE file_annex ADD COLUMN IF NOT EXISTS uwagi text;
