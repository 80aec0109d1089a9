-- Part 008 (Telbetix.Eden.Algor.M1), more jobs under test: Intrastat lines (BMF09P1), the weighed
-- order lines (BPRO16MW), the galvanizing hanging start (BOCR03START), the returns from the
-- galvanizing plant (PRR08) and the daily reports' invoices of the work logs (PKPREJ3KASUJF).
-- Only the columns the scripts read and write.
CREATE TABLE IF NOT EXISTS intrastat_poz (id bigserial PRIMARY KEY);
ALTER TABLE intrastat_poz ADD COLUMN IF NOT EXISTS masa_netto_kg numeric;
ALTER TABLE intrastat_poz ADD COLUMN IF NOT EXISTS waga numeric;

CREATE TABLE IF NOT EXISTS mg_zam_obce_poz (id bigserial PRIMARY KEY);
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS ilosc numeric;

ALTER TABLE ocynk.oc_podwieszanie ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE ocynk.oc_podwieszanie ADD COLUMN IF NOT EXISTS data_start timestamp;
ALTER TABLE ocynk.oc_podwieszanie ADD COLUMN IF NOT EXISTS data_koniec timestamp;

CREATE SCHEMA IF NOT EXISTS kraty;
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki_powrot (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS k_transport numeric;

ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS nr_faktury integer;
CREATE TABLE IF NOT EXISTS zallelor_dzienne_grupy (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_dzienne_grupy ADD COLUMN IF NOT EXISTS segmentacja boolean;
CREATE TABLE IF NOT EXISTS zallelor_raporty_dzienne (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS numer text;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS id_zallelor_dzienne_grupy bigint;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS icolor integer;

-- The settlement link of warehouse documents (MR01ROZLAN), the duplicate date of sales invoices
-- (FASDUPLIKAT) and the margin of own orders and their lines (OR01_pr_marzy).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_velsavik_mm bigint;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS d_duplikatu date;
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS pr_marzy numeric;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS pr_marzy numeric;

-- The print mark and invoice of warehouse documents with their change history (MR01 A09), and the
-- stocktaking groups' posting of differences (INWDOPISANIE).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS osoba_print text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS time_print timestamp;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_ks_faz bigint;
CREATE TABLE IF NOT EXISTS mg_velsavik_arch (id bigint);
ALTER TABLE mg_velsavik_arch ADD COLUMN IF NOT EXISTS powod text;
ALTER TABLE mg_velsavik_arch ADD COLUMN IF NOT EXISTS enddate timestamp;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS bloka_dekr boolean;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_ksieg date;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS grupa text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS roznice_dopisano boolean;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS d_dopisania date;

-- Production's material draws (BPRO14PMA).
CREATE SCHEMA IF NOT EXISTS produkcja;
CREATE TABLE IF NOT EXISTS produkcja.pobor_materialu (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.pobor_materialu ADD COLUMN IF NOT EXISTS ilosc numeric;
ALTER TABLE produkcja.pobor_materialu ADD COLUMN IF NOT EXISTS uwagi text;
ALTER TABLE produkcja.pobor_materialu ADD COLUMN IF NOT EXISTS status boolean;

-- The contract of a sales invoice, closed by a final invoice (SR01 A42).
CREATE TABLE IF NOT EXISTS ks_umowy (id bigserial PRIMARY KEY);
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS nr_umowy text;
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS blokada boolean;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_ks_umowy bigint;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS typ char(1);
