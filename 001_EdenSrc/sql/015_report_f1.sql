-- Part 015 (F1 finance and accounting reports): what the tested reports read beyond the shared tables.

-- Bank statements (ks_bank, 014_report_b1.sql) with their period and closing balance, their
-- entries (ks_bank_poz) with document kind (sl_sd) and party (kontr_perso), and the postings
-- booked against each entry (ks_dekret: opera 1/3 debit, 2/4 credit).
CREATE TABLE IF NOT EXISTS sl_bank (id bigserial PRIMARY KEY, kods text);
CREATE TABLE IF NOT EXISTS ks_bank (id bigserial PRIMARY KEY, id_sl_bank bigint REFERENCES sl_bank (id), nr_rap integer);
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS data_od date;
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS data_do date;
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
CREATE TABLE IF NOT EXISTS sl_sd (id bigserial PRIMARY KEY, sd text);
CREATE TABLE IF NOT EXISTS ks_bank_poz (id bigserial PRIMARY KEY, id_ks_bank bigint REFERENCES ks_bank (id), pozrap integer);
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS pozyc integer;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS d_dowodu date;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS d_ksieg date;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS id_sl_sd bigint;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
CREATE TABLE IF NOT EXISTS ks_dekret (id bigserial PRIMARY KEY);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_ks_bank_poz bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS opera integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS osoba text;

-- litery_duze(text): the text in capitals.
CREATE OR REPLACE FUNCTION litery_duze(t text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT upper($1) $$;

-- The tax book of revenue and expense (KPiR: ksiega) by year and month, its party (kontr_perso,
-- zlepr its kind), and its settings (ksiega_ustawienia: research costs kept when set).
CREATE TABLE IF NOT EXISTS ksiega (id bigserial PRIMARY KEY);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS zlepr text;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS towary_uslugi numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS poz_przychody numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS przychod numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS zakup numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS uboczne numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS wynagrodzenia numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS poz_wydatki numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS wydatki numeric(14,2);
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS koszty_badania_rozwoj numeric(14,2);
CREATE TABLE IF NOT EXISTS ksiega_ustawienia (id bigserial PRIMARY KEY);
ALTER TABLE ksiega_ustawienia ADD COLUMN IF NOT EXISTS sprzedaz_rodzaj text;
ALTER TABLE ksiega_ustawienia ADD COLUMN IF NOT EXISTS koszty_badania_rozwoj boolean;

-- Analytic dictionaries of the ledger (sl_anal: its number analityka) and their positions (sl_subanal).
CREATE TABLE IF NOT EXISTS sl_anal (id bigserial PRIMARY KEY);
ALTER TABLE sl_anal ADD COLUMN IF NOT EXISTS analityka text;
ALTER TABLE sl_anal ADD COLUMN IF NOT EXISTS opis text;
CREATE TABLE IF NOT EXISTS sl_subanal (id bigserial PRIMARY KEY);
ALTER TABLE sl_subanal ADD COLUMN IF NOT EXISTS id_sl_anal bigint;
ALTER TABLE sl_subanal ADD COLUMN IF NOT EXISTS kods text;
ALTER TABLE sl_subanal ADD COLUMN IF NOT EXISTS opis text;

-- Settlements (ks_rozrachunki: receivables N / payables Z of a party, by account and invoice
-- number, opera 1/3 debit, 2/4 credit), the ledger documents they come from (ks_dekret by document
-- kind, number, year and month), the VAT register columns' account patterns (ks_dekvat_poz:
-- kwzor; odd columns net, even VAT), the register of a document kind (sl_sd.rej_vat), and the
-- expression naming the party (firma.nazwa_kontr_roz). comma_concat(text): the texts joined by commas.
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS rej_vat text;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS nazwa_kontr_roz text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_sl_sd bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS mc smallint;
CREATE TABLE IF NOT EXISTS ks_rozrachunki (id bigserial PRIMARY KEY);
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS id_sl_sd bigint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS id_ks_dekret bigint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS rok_kal smallint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS mc_kal smallint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS rok_arch smallint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS d_dowodu date;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS term_p date;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS opera integer;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS nal_zob char(1);
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS kontr_prac char(1);
CREATE TABLE IF NOT EXISTS ks_dekvat_poz (id bigserial PRIMARY KEY);
ALTER TABLE ks_dekvat_poz ADD COLUMN IF NOT EXISTS rej_vat text;
ALTER TABLE ks_dekvat_poz ADD COLUMN IF NOT EXISTS kolum text;
ALTER TABLE ks_dekvat_poz ADD COLUMN IF NOT EXISTS op_wm text;
ALTER TABLE ks_dekvat_poz ADD COLUMN IF NOT EXISTS kwzor text;
DO $do$
BEGIN
    IF to_regprocedure('comma_concat(text)') IS NULL THEN
        CREATE FUNCTION comma_concat_step(a text, b text) RETURNS text LANGUAGE sql IMMUTABLE AS
            $f$ SELECT CASE WHEN $1 IS NULL THEN $2 WHEN $2 IS NULL THEN $1 ELSE $1 || ',' || $2 END $f$;
        CREATE AGGREGATE comma_concat(text) (SFUNC = comma_concat_step, STYPE = text);
    END IF;
END
$do$;
