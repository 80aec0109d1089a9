-- Part 004 (Algor.B1), panel jobs (loads after the parts' own files, whose tables it extends): the budget plan documents and BDR01BCOPY's copy routine.
CREATE SCHEMA IF NOT EXISTS budzet;
-- budzet.plan_dok: a budget plan document of a period (rok, mc).
CREATE TABLE IF NOT EXISTS budzet.plan_dok (
    id bigserial PRIMARY KEY,
    rok smallint,
    mc smallint,
    tytul text,
    kwota numeric(14,2)
);
-- tortanex_plan_dok_copy(from year, from month, to year, to month, ids "1,2"): copies the chosen
-- documents of the from-period into the to-period; returns the message BDR01BCOPY shows.
CREATE OR REPLACE FUNCTION budzet.tortanex_plan_dok_copy(rok_f smallint, mc_f smallint, rok_t smallint, mc_t smallint, idy text)
RETURNS TABLE (komunikat text)
LANGUAGE sql AS $$
    WITH copied AS (
        INSERT INTO budzet.plan_dok (rok, mc, tytul, kwota)
        SELECT rok_t, mc_t, tytul, kwota FROM budzet.plan_dok
        WHERE rok = rok_f AND mc = mc_f AND id = ANY (string_to_array(idy, ',')::bigint[])
        RETURNING 1)
    SELECT 'Przekopiowano dokumentów: ' || count(*) FROM copied
$$;

-- DS06 (budget objects): an object's lock, and the plan document lines and reports that point
-- at an object (its deletion guard A11 looks for them).
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS blokada boolean;
CREATE TABLE IF NOT EXISTS ks_plandow_poz (
    id bigserial PRIMARY KEY,
    id_sl_obiekt bigint
);
CREATE TABLE IF NOT EXISTS ks_meldunki (
    id bigserial PRIMARY KEY,
    id_sl_obiekt bigint
);

-- COMBOSUB's column setup reads a variant's header (nazwa), description (opis) and order (lp).
ALTER TABLE ks_wariant_kont ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS lp integer;
-- ... and fills a sub-column's combo from the analytic's codes of the year and ledger, blocked ones left out.
ALTER TABLE sl_anal ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS ksiegi smallint;
ALTER TABLE sl_subanal ADD COLUMN IF NOT EXISTS bloka boolean;

-- budzet.plan_poz: a plan document's lines (the DR01BS* tabs): price, quantity and value.
CREATE TABLE IF NOT EXISTS budzet.plan_poz (
    id bigserial PRIMARY KEY,
    cena numeric(14,4),
    ilosc numeric(14,4),
    wartosc numeric(14,2)
);

-- KPRZEGMASZ (machine inspection card): the device (zallelor_slurz) and the checks of an
-- inspection (zallelor_ubezpieczenia_spec, in lporz order).
CREATE TABLE IF NOT EXISTS zallelor_slurz (
    id bigserial PRIMARY KEY,
    nr_rejestracyjny text,
    opis text
);
CREATE TABLE IF NOT EXISTS zallelor_ubezpieczenia_spec (
    id bigserial PRIMARY KEY,
    id_zallelor_ubezpieczenia bigint,
    lporz integer,
    parametry text,
    opis text,
    data_b date,
    osoba_b text
);
