-- Part 011 (S1, fixed assets): the asset tables that its scripts and the S1 reports (019) read.

CREATE SCHEMA IF NOT EXISTS st;

-- The module's settings (MyForm.ReadModul reads every column; the S1 reports read mc_startowy).
CREATE TABLE IF NOT EXISTS iksys.moduly (id bigserial PRIMARY KEY, modul text);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS mc integer;
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS mc_startowy integer;

-- The last non-null value of an ordered group (the asset's latest person, place, department).
CREATE OR REPLACE FUNCTION st.ostatni_f(anyelement, anyelement) RETURNS anyelement
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($2, $1)';
CREATE OR REPLACE AGGREGATE st.ostatni(anyelement) (SFUNC = st.ostatni_f, STYPE = anyelement);

-- Dictionaries: classification (KŚT), kind (S/W/N), ownership, persons, places, departments.
CREATE TABLE st_kst (id bigserial PRIMARY KEY, kods text, opis text, prrmm text);
CREATE TABLE st_rodzs (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE st_wlas (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE st_osoba (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE st_miejsce (id bigserial PRIMARY KEY, kods text, opis text, id_st_miejsce0 bigint);
CREATE TABLE st_dzial (id bigserial PRIMARY KEY, kods text, opis text);

-- The asset register and its documents (where, who, when).
CREATE TABLE st_stewi (
    id bigserial PRIMARY KEY,
    nrinw text,
    nazwa text,
    grupa text,
    id_st_kst bigint,
    id_st_rodzs bigint,
    id_st_wlas bigint,
    b_datli date,
    b_staww numeric,
    powie numeric,
    stam2 numeric,
    pdsni numeric,
    prpod numeric
);
CREATE TABLE st_stdow (
    id bigserial PRIMARY KEY,
    id_st_stewi bigint,
    d_dowodu date,
    id_st_osoba bigint,
    id_st_miejsce bigint,
    id_st_dzial bigint
);

-- Depreciation plan per asset and its yearly rates.
CREATE TABLE st_plan (
    id bigserial PRIMARY KEY,
    id_st_stewi bigint,
    typam text,
    wartoscbz numeric,
    wartoscbr numeric,
    umorzbz numeric,
    rok_gen integer,
    rok_end integer,
    mc_end integer
);
CREATE TABLE st_plan_r (
    id bigserial PRIMARY KEY,
    id_st_plan bigint,
    rok integer,
    umorzenie numeric,
    metld text,
    stawka numeric
);

-- The yearly depreciation plan that BTF04 generates (book 'B' and tax 'P'): one st_plan row per asset
-- without a plan of that kind, made for the given year, with its amounts, from the asset's account of the year
-- (typam): the opening value and depreciation (month 0: wartoscbz, umorzbz), the year's turnover
-- (wartoscbr), and a year's row (st_plan_r) for each year to the end of depreciation (rok_end,
-- mc_end): the months' rate at the account's yearly rate (st_am %), from the first month holding a
-- value, at most what is left. An asset without an account of the year gets its row, no amounts.
CREATE OR REPLACE FUNCTION st.plan_amort_insert(_rok smallint, _typam varchar) RETURNS void LANGUAGE plpgsql AS $$
DECLARE a record; p bigint; pozostalo numeric; rata numeric; r int; m int; suma numeric;
BEGIN
    FOR a IN SELECT e.id, s.st_am, s.metld,
                coalesce(sum(CASE WHEN k.mc = 0 THEN coalesce(k.wzw_da, 0) - coalesce(k.wzm_da, 0) END), 0) AS bow,
                coalesce(sum(CASE WHEN k.mc > 0 THEN coalesce(k.wzw_da, 0) - coalesce(k.wzm_da, 0) END), 0) AS obr,
                coalesce(sum(CASE WHEN k.mc = 0 THEN coalesce(k.uzw, 0) - coalesce(k.uzm, 0) END), 0) AS bou,
                coalesce(sum(CASE WHEN k.mc > 0 THEN coalesce(k.uzw, 0) - coalesce(k.uzm, 0) END), 0) AS uobr,
                min(CASE WHEN coalesce(k.wzw_da, 0) <> 0 THEN greatest(k.mc, 1) END) AS od
        FROM st_stewi e
        LEFT JOIN st_stam s ON s.id_st_stewi = e.id AND s.typam = _typam AND s.rok = _rok
        LEFT JOIN st_stam_k k ON k.id_st_stam = s.id
        WHERE NOT EXISTS (SELECT 1 FROM st_plan pl WHERE pl.id_st_stewi = e.id AND pl.typam = _typam)
        GROUP BY e.id, s.id, s.st_am, s.metld
    LOOP
        INSERT INTO st_plan (id_st_stewi, typam, wartoscbz, wartoscbr, umorzbz, rok_gen, rok_end, mc_end)
        VALUES (a.id, _typam, a.bow, a.obr, a.bou, _rok, 0, 0) RETURNING id INTO p;
        rata := round((a.bow + a.obr) * coalesce(a.st_am, 0) / 1200, 2);
        pozostalo := a.bow + a.obr - a.bou - a.uobr;
        IF a.od IS NULL OR rata <= 0 OR pozostalo <= 0 THEN
            CONTINUE;
        END IF;
        r := _rok;
        m := a.od;
        WHILE pozostalo > 0 LOOP
            suma := 0;
            WHILE m <= 12 AND pozostalo > 0 LOOP
                suma := suma + least(rata, pozostalo);
                pozostalo := pozostalo - least(rata, pozostalo);
                m := m + 1;
            END LOOP;
            INSERT INTO st_plan_r (id_st_plan, rok, umorzenie, metld, stawka) VALUES (p, r, suma, coalesce(a.metld, 'L'), a.st_am);
            UPDATE st_plan SET rok_end = r, mc_end = m - 1 WHERE id = p;
            r := r + 1;
            m := 1;
        END LOOP;
    END LOOP;
END $$;
-- The same from a year and month (BTF04 given RRRRMM); the month is not kept here.
CREATE OR REPLACE FUNCTION st.plan_amort_insert2(_rok smallint, _mc smallint, _typam varchar) RETURNS void
    LANGUAGE sql AS $$ SELECT st.plan_amort_insert(_rok, _typam) $$;

-- The asset's yearly value account (book 'B', tax 'P') and its monthly increases and decreases
-- (month 0 the opening value) that BTR01EXP reads.
CREATE TABLE IF NOT EXISTS st_stam (id bigserial PRIMARY KEY, id_st_stewi bigint, typam text, rok integer);
CREATE TABLE IF NOT EXISTS st_stam_k (id bigserial PRIMARY KEY, id_st_stam bigint, mc integer, wzw_da numeric, wzm_da numeric);
