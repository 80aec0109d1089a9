-- Document prints run on a panel's current row (GetVar("PANEL.id")): what 018's tool store
-- document (NR01A) and 020's equipment document (DRUWR01DOK) read beside their parts' tables.

-- NR01A: the tool store document's header, its kind with signatures and copies, its register's
-- signers, the place of use, the purchase invoice; the lines' serial numbers.
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS godzina time;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS zlepr text;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_na_dowody bigint;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_na_miejsca bigint;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_ks_faz bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS nr_seryjny text;
CREATE TABLE IF NOT EXISTS na_dowody (id bigserial PRIMARY KEY, typdo text, nazwa text, opera text, i_podpisy integer,
    podpis1 text, podpis2 text, podpis3 text, podpis4 text, alg_wydruku text, i_egzemplarzy integer);
CREATE TABLE IF NOT EXISTS na_podpisy (id bigserial PRIMARY KEY, id_na_rejestry bigint, id_na_dowody bigint,
    podpis1 text, podpis2 text, podpis3 text, podpis4 text);
CREATE TABLE IF NOT EXISTS na_miejsca (id bigserial PRIMARY KEY, miejsce text, nazwa text, opis text);

-- written from its callers: 018 NaButtony/NR01A.cs
-- The tool store document's number, printed after its kind ("PZ/7").
CREATE OR REPLACE FUNCTION narz.na_dowod_nr(id_dok bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT numer::text FROM na_velsavik WHERE id = id_dok
$$;

-- DRUWR01DOK: the equipment document's kind with its signatures and copies, the register's
-- signers, its description, the branch it is handed to and its analytic account.
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS typ text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS i_podpisy integer;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS i_egzemplarzy integer;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS alg_wydruku text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS podpis1 text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS podpis2 text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS podpis3 text;
ALTER TABLE wp_typ_dokumentu ADD COLUMN IF NOT EXISTS podpis4 text;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS przekazanie_oddzial text;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS wp_analityka text;
CREATE TABLE IF NOT EXISTS wp_podpisy (id bigserial PRIMARY KEY, id_wp_rejestry bigint, id_wp_typ_dokumentu bigint,
    podpis1 text, podpis2 text, podpis3 text, podpis4 text);
CREATE TABLE IF NOT EXISTS wpx_oddz (oddz text, oddz_nazwa text);
