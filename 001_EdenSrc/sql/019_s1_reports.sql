-- Part 019 (S1 reports): what the reports read beyond the asset tables of 011_s1.sql.

-- The module's accounting period {year, month} of a calendar month, for a year starting in
-- month start: st.OblRM(start, year, month) (PLANAM reads [1] as the year, [2] as the month).
CREATE OR REPLACE FUNCTION st.OblRM(start int2, rok int2, mc int2) RETURNS int2[]
    LANGUAGE sql IMMUTABLE AS $$
    SELECT ARRAY[(CASE WHEN mc >= greatest(start, 1) THEN rok ELSE rok - 1 END)::int2,
                 ((mc - greatest(start, 1) + 12) % 12 + 1)::int2]
$$;

-- Shared helpers that other parts may define too: made here only where none is there yet.
-- place.maxday(year, month): the month's last day. modulf1.rmkal_rm_m/_r(year, month, module
-- [, books]): the module's accounting month / year of a calendar month (iksys.moduly.mc_startowy).
CREATE SCHEMA IF NOT EXISTS place;
CREATE SCHEMA IF NOT EXISTS modulf1;
DO $do$
BEGIN
    IF to_regprocedure('place.maxday(smallint,smallint)') IS NULL THEN
        CREATE FUNCTION place.maxday(rok int2, mc int2) RETURNS int2 LANGUAGE sql STABLE AS
            $f$ SELECT extract(day FROM make_date(rok, mc, 1) + interval '1 month' - interval '1 day')::int2 $f$;
    END IF;
    IF to_regprocedure('modulf1.rmkal_rm_m(smallint,smallint,character varying)') IS NULL THEN
        CREATE FUNCTION modulf1.rmkal_rm_m(rok int2, mc int2, modul varchar) RETURNS int2 LANGUAGE sql STABLE AS
            $f$ SELECT ((mc - s + 12) % 12 + 1)::int2
                FROM (SELECT greatest(coalesce((SELECT mc_startowy FROM iksys.moduly m WHERE m.modul = $3 LIMIT 1), 1), 1) AS s) x $f$;
    END IF;
    IF to_regprocedure('modulf1.rmkal_rm_r(smallint,smallint,character varying)') IS NULL THEN
        CREATE FUNCTION modulf1.rmkal_rm_r(rok int2, mc int2, modul varchar) RETURNS int2 LANGUAGE sql STABLE AS
            $f$ SELECT (CASE WHEN mc >= s THEN rok ELSE rok - 1 END)::int2
                FROM (SELECT greatest(coalesce((SELECT mc_startowy FROM iksys.moduly m WHERE m.modul = $3 LIMIT 1), 1), 1) AS s) x $f$;
    END IF;
END
$do$;

-- The stocktaking (inventory) groups, their sheets and the sheets' items that the BTI reports read.
CREATE TABLE IF NOT EXISTS st_grupa (
    id bigserial PRIMARY KEY,
    d_inwentaryzacji date,
    d_poczatek date,
    d_koniec date,
    przewodniczacy text,
    czlonek1 text,
    czlonek2 text,
    czlonek3 text,
    os_materialna text,
    i_pozycji integer,
    rodzaj text,
    sposob text,
    osoba_obecna1 text,
    osoba_obecna2 text,
    opis_numeru_ark text,
    pole_spisowe text,
    st_kst text,
    st_grupa text,
    id_st_osoba bigint,
    id_st_dzial bigint,
    id_st_miejsce bigint
);
CREATE TABLE IF NOT EXISTS st_arkusz (
    id bigserial PRIMARY KEY,
    id_st_grupa bigint,
    nr_arkusza integer,
    nr_zrodlowy text,
    d_inwentaryzacji date,
    id_st_dzial bigint,
    id_st_osoba bigint,
    id_st_miejsce bigint
);
CREATE OR REPLACE VIEW v_st_arkusz AS SELECT * FROM st_arkusz;
CREATE TABLE IF NOT EXISTS st_arkusz_poz (
    id bigserial PRIMARY KEY,
    id_st_arkusz bigint,
    id_st_stewi bigint,
    lporz integer,
    nrinw text,
    nazwa text,
    spis text,
    ilosc_stan numeric,
    ilosc_spisana numeric,
    cena numeric,
    uwagi text
);
