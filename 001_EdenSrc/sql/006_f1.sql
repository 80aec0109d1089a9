-- Part 006 (Telbetix.Eden.Algor.F1): what its tested jobs read and write beyond 001_eden.sql.

-- SMGEXPKOSZTY: the turnover statement (header per account and year, rows per month), the
-- analytic structure of an account in the chart and the analytics' lengths.
CREATE TABLE IF NOT EXISTS ks_plan_kont (id bigserial PRIMARY KEY, rok smallint, ksiegi smallint, konto text, opis text);
CREATE TABLE IF NOT EXISTS sl_anal (id bigserial PRIMARY KEY, ilosc smallint);
CREATE TABLE IF NOT EXISTS ks_struk_kont (id bigserial PRIMARY KEY, id_ks_plan_kont bigint, id_sl_anal bigint, nr_anal smallint);
CREATE TABLE IF NOT EXISTS ks_zsz (id bigserial PRIMARY KEY, rok smallint, konto text);
CREATE TABLE IF NOT EXISTS ks_zsz_m (id bigserial PRIMARY KEY, id_ks_zsz bigint, mc smallint, wn numeric(15,2), ma numeric(15,2));

-- string_format(text, mask): the text laid into the mask, each 'x' taking the next character
-- (e.g. string_format('50101', 'xxx-xx') = '501-01'); characters beyond the mask follow it.
CREATE OR REPLACE FUNCTION string_format(s text, mask text) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    res text := '';
    pos int := 1;
    ch text;
BEGIN
    IF s IS NULL THEN RETURN NULL; END IF;
    FOREACH ch IN ARRAY regexp_split_to_array(coalesce(mask, ''), '') LOOP
        EXIT WHEN pos > length(s);
        IF ch = 'x' THEN
            res := res || substr(s, pos, 1);
            pos := pos + 1;
        ELSE
            res := res || ch;
        END IF;
    END LOOP;
    RETURN res || substr(s, pos);
END $$;

-- comma_minus(text): the values joined by '-' in the order they come.
CREATE OR REPLACE FUNCTION comma_minus_f(acc text, val text) RETURNS text LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE WHEN acc IS NULL THEN val WHEN val IS NULL THEN acc ELSE acc || '-' || val END $$;
CREATE OR REPLACE AGGREGATE comma_minus(text) (SFUNC = comma_minus_f, STYPE = text);

-- KRATY_RWDEKRET: the ledger document (ks_velsavik, id from its sequence) and its lines
-- (ks_dekret), the branch it is booked to.
CREATE TABLE IF NOT EXISTS ks_oddzial (id bigserial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS ks_velsavik (
    id bigserial PRIMARY KEY, ksiegi smallint, rok smallint, mc smallint, rok_kal smallint, mc_kal smallint,
    id_sl_sd bigint, d_dowodu date, nr_dowodu text, opis text, koszty boolean, status smallint, lporz integer,
    id_ks_oddzial bigint, icolor integer
);
CREATE TABLE IF NOT EXISTS ks_dekret (
    id bigserial PRIMARY KEY, id_ks_velsavik bigint, lporz integer, opera smallint, rok smallint, ksiegi smallint,
    konto text, kwota numeric(15,2), d_dowodu date, nr_dowodu text, opis text
);
-- Stand-in for the posting of a document's lines to the turnover statement (modulf1.zsz_ks_velsavik:
-- document id, sign +1/-1, date), which is not part of this checkout's schema: does nothing.
CREATE SCHEMA IF NOT EXISTS modulf1;
CREATE OR REPLACE FUNCTION modulf1.zsz_ks_velsavik(bigint, smallint, date) RETURNS void LANGUAGE sql AS $$ SELECT $$;
