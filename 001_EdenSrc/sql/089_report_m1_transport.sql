-- Part 017 (Report.M1), transport, parking-zone and production jobs: what their scripts read beyond 001 and 017_report_m1.sql.
-- MGSTREFAS1: parking subscriptions sold, by kind, item and months paid (il_mc of a warehouse line).
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS il_mc integer;

-- SITOPERATOR2: the road cards (zallelor_karty_drogowe) of a register, their equipment, operator and
-- the hours booked on them (zallelor_karty_drogowe_spec). zallelor_slurz as 090 makes it, and its side number.
CREATE TABLE IF NOT EXISTS zallelor_slurz (
    id bigserial PRIMARY KEY,
    nr_rejestracyjny text,
    opis text
);
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS nr_boczny text;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS nr_prac text;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS nr_zlec text;
CREATE TABLE IF NOT EXISTS zallelor_karty_grupy (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_karty_grupy ADD COLUMN IF NOT EXISTS grupa text;
CREATE TABLE IF NOT EXISTS kontr_os_kontakt (id bigserial PRIMARY KEY);
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS id_kontr bigint REFERENCES kontr (id);
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS nazwisko text;
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS imie text;
CREATE TABLE IF NOT EXISTS zallelor_karty_drogowe (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_zallelor_karty_grupy bigint REFERENCES zallelor_karty_grupy (id);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint REFERENCES zallelor_slurz (id);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_ka_perso bigint REFERENCES ka_perso (id);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_kontr_os_kontakt bigint REFERENCES kontr_os_kontakt (id);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS zlepr_perso char(1);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS stan_licznika_przed numeric(14,2);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS stan_licznika_po numeric(14,2);
CREATE TABLE IF NOT EXISTS zallelor_karty_drogowe_spec (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS id_zallelor_karty_drogowe bigint REFERENCES zallelor_karty_drogowe (id);
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS c_ind text;
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS ilosc numeric(14,4);
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS cena1 numeric(14,2);

-- PRODKARTY: the work cards of production projects (hours worked on a project), the project's
-- customer, leader and dates, and its material costs and sales.
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS data_zlec date;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS data_wykonania date;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS nr_zlec_obcy text;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS id_users bigint REFERENCES iksys.users (id);
CREATE TABLE IF NOT EXISTS produkcja.projekt_praca (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS id_ka_perso bigint REFERENCES ka_perso (id);
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint REFERENCES zallelor_slurz (id);
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS perso_godz_min_od time;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS perso_godz_min_do time;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS perso_godz_min interval;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS slurz_godz_min interval;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS zmiana integer;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS opis text;
CREATE TABLE IF NOT EXISTS produkcja.projekt_bo (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt_bo ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
ALTER TABLE produkcja.projekt_bo ADD COLUMN IF NOT EXISTS koszt_mat numeric(14,2);
ALTER TABLE produkcja.projekt_bo ADD COLUMN IF NOT EXISTS sprz_netto numeric(14,2);
CREATE TABLE IF NOT EXISTS produkcja.materialy (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.materialy ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
ALTER TABLE produkcja.materialy ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
ALTER TABLE produkcja.materialy ADD COLUMN IF NOT EXISTS cena0 numeric(14,4);
CREATE TABLE IF NOT EXISTS produkcja.projekt_faktury (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt_faktury ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
CREATE TABLE IF NOT EXISTS produkcja.projekt_faktury_poz (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt_faktury_poz ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint REFERENCES produkcja.projekt_faktury (id);
ALTER TABLE produkcja.projekt_faktury_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
ALTER TABLE produkcja.projekt_faktury_poz ADD COLUMN IF NOT EXISTS cena2 numeric(14,2);

-- BPRR06DRUK2: the month's shipments (kraty.kr_wysylki) with the weights at the works (KMK) and at the recipient.
CREATE SCHEMA IF NOT EXISTS kraty;
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS datawys date;
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS id_kontr bigint REFERENCES kontr (id);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS ocynkownia boolean;
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_b_kmk numeric(14,2);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_t_kmk numeric(14,2);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_b_odb numeric(14,2);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_t_odb numeric(14,2);
