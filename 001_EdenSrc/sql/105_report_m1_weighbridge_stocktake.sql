-- Part 017: weighbridge tickets (BOCR05SPECDRUKW, MR07SPECDRUKW), the machines' schedule (SITHARMUP), stocktake differences (MI04DRU01).
CREATE SCHEMA IF NOT EXISTS ocynk;
CREATE TABLE IF NOT EXISTS ocynk.oc_wydanie (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_wydanie ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS numer integer,
    ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS kierowca text,
    ADD COLUMN IF NOT EXISTS nr_rejestracyjny text;
CREATE TABLE IF NOT EXISTS ocynk.oc_wydanie_spec (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_wydanie_spec ADD COLUMN IF NOT EXISTS id_oc_wydanie bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS ilosc numeric, ADD COLUMN IF NOT EXISTS odliczyc numeric, ADD COLUMN IF NOT EXISTS ilosc_kg numeric;
CREATE TABLE IF NOT EXISTS wazenia (id bigserial PRIMARY KEY);
ALTER TABLE wazenia ADD COLUMN IF NOT EXISTS name_table text, ADD COLUMN IF NOT EXISTS id_table bigint,
    ADD COLUMN IF NOT EXISTS waga_1 integer, ADD COLUMN IF NOT EXISTS waga_2 integer,
    ADD COLUMN IF NOT EXISTS d_wazenia_1 timestamp, ADD COLUMN IF NOT EXISTS d_wazenia_2 timestamp, ADD COLUMN IF NOT EXISTS kwit integer;

-- written from its callers: 017_QualaTroReportM1/src/OCWydruki/KwitWagowy.A81_A00.cs (and 008 LantaRex/WAZENIA.cs, which shows
-- the weighing's ticket number wazenia.kwit): the weighing of the printed line gets its ticket number, the next after the
-- highest one given, unless it has one; the number is answered (no row when the line was never weighed).
CREATE OR REPLACE FUNCTION wazenia_update_kwit(_id_table bigint, _from_table text) RETURNS TABLE (kwit integer) LANGUAGE sql AS $$
    UPDATE wazenia w SET kwit = coalesce(w.kwit, (SELECT coalesce(max(x.kwit), 0) + 1 FROM wazenia x))
    WHERE (w.id_table, w.name_table) = (_id_table, _from_table)
    RETURNING w.kwit
$$;

-- SITHARMUP (the machines' yearly schedule of insurance, tax and inspections): the category of a machine's location group
-- (zallelor_slkatsprz.kods 'S': the inspections, shown as done or not) and the entries' due dates and remarks.
CREATE TABLE IF NOT EXISTS zallelor_slkatsprz (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE IF NOT EXISTS zallelor_slgrsprz (id bigserial PRIMARY KEY, id_zallelor_slkatsprz bigint, kods text, opis text);
ALTER TABLE zallelor_ubezpieczenia ADD COLUMN IF NOT EXISTS data_do date, ADD COLUMN IF NOT EXISTS opis text;


-- MR07SPECDRUKW (the weighbridge ticket of a warehouse weighing): the weighing (typ P a receipt, else an issue) and its lines.
CREATE TABLE IF NOT EXISTS mg_wazenia (id bigserial PRIMARY KEY, typ char(1), id_kontr_perso bigint, nr_zrodlowy integer, rok_kal smallint,
    data date, kierowca text, nr_rejestracyjny text);
CREATE TABLE IF NOT EXISTS mg_wazenia_spec (id bigserial PRIMARY KEY, id_mg_wazenia bigint, nazwa text, id_mg_jmiar bigint,
    odliczyc numeric, ilosc_kg numeric);
