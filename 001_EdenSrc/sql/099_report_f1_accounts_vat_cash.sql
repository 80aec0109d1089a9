-- Part 015 (F1 reports), more tested jobs: what they read beyond 001 and 015_report_f1.sql.

-- KONTASPR: ledger postings by calendar year and month (ks_dekret.rok_kal, mc_kal) and the
-- account's name from the chart of accounts (ks_plan_kont, 014_report_b1.sql) by
-- modulf1.nazwa_konta(account, year, books).
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS rok_kal smallint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS mc_kal smallint;
CREATE OR REPLACE FUNCTION modulf1.nazwa_konta(konto character varying, rok integer, ksiegi integer) RETURNS text
LANGUAGE sql STABLE AS $$ SELECT k.opis FROM ks_plan_kont k WHERE (k.konto, k.rok, k.ksiegi) = ($1::text, $2, $3) LIMIT 1 $$;

-- VAT710: a VAT-7 declaration (ks_vat7, its form version wersja), its positions' values
-- (ks_vat7_poz), and the form's layout by version (ks_vat7_dek, ks_vat7_dek_poz: page, font,
-- place, format and kind of each position).
CREATE TABLE IF NOT EXISTS ks_vat7 (id bigserial PRIMARY KEY, wersja text, d_druk timestamp, status text);
CREATE TABLE IF NOT EXISTS ks_vat7_poz (id bigserial PRIMARY KEY, id_ks_vat7 bigint, pozyc integer, wartosc text, wartosc_pop text);
CREATE TABLE IF NOT EXISTS ks_vat7_dek (id bigserial PRIMARY KEY, wersja text);
CREATE TABLE IF NOT EXISTS ks_vat7_dek_poz (
    id bigserial PRIMARY KEY, id_ks_vat7_dek bigint, pozyc integer, strona integer, fontname text, fontsize integer,
    fontstyle integer, x numeric(8,2), y numeric(8,2), wyrownanie integer, format text, rodzaj_danych text, x_przes numeric(8,2)
);

-- RAPKASOWYALL: cash reports (ks_kasa: its cash desk sl_kasa, number, calendar year and month),
-- their entries (ks_kasa_poz: document kind, number, party, amount) and the postings of an entry
-- (ks_dekret.id_ks_kasa_poz).
CREATE TABLE IF NOT EXISTS sl_kasa (id bigserial PRIMARY KEY, kods text);
CREATE TABLE IF NOT EXISTS ks_kasa (id bigserial PRIMARY KEY);
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS id_sl_kasa bigint;
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS nr_rap integer;
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS rok_kal smallint;
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS mc_kal smallint;
CREATE TABLE IF NOT EXISTS ks_kasa_poz (
    id bigserial PRIMARY KEY, id_ks_kasa bigint, pozrap integer, pozyc integer, d_dowodu date, id_sl_sd bigint,
    ndowo integer, nr_dowodu text, id_kontr_perso bigint, opis text, kwota numeric(14,2)
);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint;
