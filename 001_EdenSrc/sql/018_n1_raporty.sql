-- Part 018 (N1 tool store reports): the tool store tables its reports read. Part 009's scripts
-- read the same tables, so each is made if missing and given the columns this part reads.

CREATE TABLE IF NOT EXISTS na_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS rejestr text;

CREATE TABLE IF NOT EXISTS na_grupy (id bigserial PRIMARY KEY);
ALTER TABLE na_grupy ADD COLUMN IF NOT EXISTS grupa text;
ALTER TABLE na_grupy ADD COLUMN IF NOT EXISTS opis text;

CREATE TABLE IF NOT EXISTS na_jmiar (id bigserial PRIMARY KEY);
ALTER TABLE na_jmiar ADD COLUMN IF NOT EXISTS jmiar text;

CREATE TABLE IF NOT EXISTS na_slin (id bigserial PRIMARY KEY);
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS indek text;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS id_na_grupy bigint;

-- Tool store documents (velsavik) and their lines: opera 1 receipt, 2 lending, 3 return,
-- 4 write-off; a return points at its lending by id_na_velsavik_pozycje_z.
CREATE TABLE IF NOT EXISTS na_velsavik (id bigserial PRIMARY KEY);
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_na_rejestry bigint;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;

CREATE TABLE IF NOT EXISTS na_velsavik_pozycje (id bigserial PRIMARY KEY);
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_velsavik bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_slin bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_jmiar bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_velsavik_pozycje bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_velsavik_pozycje_z bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS kod_kreskowy text;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS opera text;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS ilosc numeric;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena numeric;

ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS b_kody boolean;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS id_na_jmiar bigint;

-- Stocktaking: a stocktake of a register (na_grupy_inw, with its committee) and its list of
-- differences (na_roznice_inw) per tool: counted in store (_n) and in use (_u) against the records.
CREATE TABLE IF NOT EXISTS na_grupy_inw (id bigserial PRIMARY KEY);
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS id_na_rejestry bigint;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS d_inw date;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS d_spisu_od date;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS d_spisu_do date;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS przewodniczacy text;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS czlonek1 text;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS czlonek2 text;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS czlonek3 text;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS os_materialna text;

CREATE TABLE IF NOT EXISTS na_roznice_inw (id bigserial PRIMARY KEY);
ALTER TABLE na_roznice_inw ADD COLUMN IF NOT EXISTS id_na_grupy_inw bigint;

CREATE TABLE IF NOT EXISTS na_roznice_inw_poz (id bigserial PRIMARY KEY);
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS id_na_roznice_inw bigint;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS id_na_slin bigint;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS kod_kreskowy text;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS cena numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_spisana_n numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_narzedziowni numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_spisana_u numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_uzytkowaniu numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_roznic_n numeric;
ALTER TABLE na_roznice_inw_poz ADD COLUMN IF NOT EXISTS i_roznic_u numeric;

-- Repair orders: their registers (with the warehouse register whose number they carry), the
-- mechanics, and the customer's address on kontr.
CREATE TABLE IF NOT EXISTS mg_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS rejestr text;

CREATE TABLE IF NOT EXISTS na_zlec_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS rejestr text;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS id_mg_rejestry bigint;

CREATE TABLE IF NOT EXISTS na_mechanicy (id bigserial PRIMARY KEY);
ALTER TABLE na_mechanicy ADD COLUMN IF NOT EXISTS nazwisko text;
ALTER TABLE na_mechanicy ADD COLUMN IF NOT EXISTS imie text;

ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS ulica text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS poczta text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS kod text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS miejsce text;

CREATE TABLE IF NOT EXISTS na_zlec_naprawy (id bigserial PRIMARY KEY);
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS id_na_zlec_rejestry bigint;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS id_na_mechanicy bigint;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS d_od date;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS d_do date;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS zlepr text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS marka text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS nr_rejestracyjny text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS kierowca text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS vin text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS pojemnosc text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS ladownosc text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS rok_produkcji integer;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS stan_licznika integer;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS stan_paliwa_ch text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS uwagi text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS moc text;
