-- Part 014 (Report.B1): what its budget report scripts read beyond the host's tables.
-- iksys.v_firma: the firm's data as the reports' A90 read it (newest iksys.nf_cnf row).
CREATE OR REPLACE VIEW iksys.v_firma AS
SELECT nazwa_linia_1 AS nazwa1,
       nazwa_linia_2 AS nazwa2,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '') || ' ' || coalesce(ulica, '') || ' ' || coalesce(numer, '')) AS adres,
       'NIP: ' || coalesce(nip, '') AS naznip,
       NULL::text AS www_ik,
       to_char(current_date, 'MM.YYYY') AS mmrr_obl,
       coalesce(poczta, '') || ', dn. ' || to_char(current_date, 'DD.MM.YYYY') || ' r.' AS miejsdata,
       to_char(localtime, 'HH24:MI') AS godzmin,
       idfirm,
       poczta AS miejsc,
       idoddz
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

-- Budget objects (investments) by year, books and version, with their department (sub1).
CREATE TABLE IF NOT EXISTS sl_obiekt (
    id bigserial PRIMARY KEY,
    rok integer,
    ksiegi integer,
    wersja integer,
    pozycja integer,
    nazwa text,
    sub1 text
);

-- BUDZETOBIEKT2: an object's limits by stage (month).
CREATE TABLE IF NOT EXISTS ks_plan_b (
    id bigserial PRIMARY KEY,
    id_sl_obiekt bigint REFERENCES sl_obiekt (id),
    etap integer,
    wartosc numeric(14,2)
);

-- The account variants: which analytics stand behind sub1..sub8 (BUDZETOBIEKT* A99).
CREATE TABLE IF NOT EXISTS ks_wariant_kont (
    id bigserial PRIMARY KEY,
    rok integer,
    modul text,
    wariant text,
    mapping_name text,
    analityki text
);

-- MELDZIEN: daily work reports (ks_meldunekd), their lines and the default hourly rates.
CREATE TABLE IF NOT EXISTS ks_meldunekd (
    id bigserial PRIMARY KEY,
    data date,
    wersja text
);

CREATE TABLE IF NOT EXISTS ks_meldunekd_poz (
    id bigserial PRIMARY KEY,
    id_ks_meldunekd bigint REFERENCES ks_meldunekd (id),
    id_ka_perso bigint REFERENCES ka_perso (id),
    id_sl_obiekt bigint REFERENCES sl_obiekt (id),
    lporz integer,
    klucz text,
    dzial text,
    sub2 text,
    sub3 text,
    stanowisko text,
    kierownik text,
    praca_nom time,
    praca_nom_stawka numeric(12,2),
    nadliczbowe time,
    nadliczbowe_stawka numeric(12,2),
    uwagi text
);

CREATE TABLE IF NOT EXISTS ks_meldunekd_stawki (
    id bigserial PRIMARY KEY,
    data date,
    praca_nom_stawka numeric(12,2),
    zlecenie_nom_stawka numeric(12,2),
    dzielo_nom_stawka numeric(12,2),
    nadliczbowe_stawka numeric(12,2)
);

-- Chart of accounts names; modulf1.nazwa_konta_temp(account, year, books) gives an account's name
-- (the budget reports name task codes "Z..." and "990..." by it).
CREATE TABLE IF NOT EXISTS ks_plan_kont (
    id bigserial PRIMARY KEY,
    rok smallint,
    ksiegi smallint,
    konto text,
    opis text
);
CREATE SCHEMA IF NOT EXISTS modulf1;
CREATE OR REPLACE FUNCTION modulf1.nazwa_konta_temp(konto text, rok integer, ksiegi integer) RETURNS text
LANGUAGE sql STABLE AS $$ SELECT k.opis FROM ks_plan_kont k WHERE (k.konto, k.rok, k.ksiegi) = ($1, $2, $3) LIMIT 1 $$;

-- Bank statements (ks_bank, their lines ks_bank_poz, banks sl_bank) and the budget turnover
-- (ks_planobroty) they paid, by calendar month and the budget analytics sub1..sub8.
CREATE TABLE IF NOT EXISTS sl_bank (
    id bigserial PRIMARY KEY,
    kods text
);
CREATE TABLE IF NOT EXISTS ks_bank (
    id bigserial PRIMARY KEY,
    id_sl_bank bigint REFERENCES sl_bank (id),
    nr_rap integer
);
CREATE TABLE IF NOT EXISTS ks_bank_poz (
    id bigserial PRIMARY KEY,
    id_ks_bank bigint REFERENCES ks_bank (id),
    pozrap integer,
    sub4 text
);
CREATE TABLE IF NOT EXISTS ks_planobroty (
    id bigserial PRIMARY KEY,
    id_ks_bank_poz bigint REFERENCES ks_bank_poz (id),
    rok smallint,
    ksiegi smallint,
    rok_kal smallint,
    mc_kal smallint,
    sd text,
    ndowo integer,
    lporz integer,
    d_dowodu date,
    nr_dowodu text,
    opis text,
    konto text,
    kwota numeric(14,2),
    sub1 text, sub2 text, sub3 text, sub4 text, sub5 text, sub6 text, sub7 text, sub8 text
);

-- ZGK waste collection: routes (sl_trasa), the runs of a route (zallelor_wywoz) and their pickups
-- by customer (zallelor_wywoz_spec: counts of 120 l, 240 l and 1.1 m3 bins).
CREATE TABLE IF NOT EXISTS sl_trasa (
    id bigserial PRIMARY KEY,
    numer text,
    cykl text
);
CREATE TABLE IF NOT EXISTS zallelor_wywoz (
    id bigserial PRIMARY KEY,
    id_sl_trasa bigint REFERENCES sl_trasa (id),
    numer text,
    data date,
    nr_rejestracyjny text
);
CREATE TABLE IF NOT EXISTS zallelor_wywoz_spec (
    id bigserial PRIMARY KEY,
    id_zallelor_wywoz bigint REFERENCES zallelor_wywoz (id),
    id_kontr_perso bigint REFERENCES kontr_perso (id),
    zlepr text,
    lporz integer,
    ulica_odb text,
    ilosc1 numeric(12,4), cena1 numeric(12,2),
    ilosc2 numeric(12,4), cena2 numeric(12,2),
    ilosc3 numeric(12,4), cena3 numeric(12,2)
);
