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
-- modulf1.zsz_ks_velsavik(document id, sign +1/-1, date): the document's lines (ks_dekret) added to
-- (+1, posting, as KR01DEK A02, KRATY_RWDEKRET, WPNOTAKS do) or taken from (-1, before the document is
-- changed, KR01DEK A01) the turnover statement: per year, books and account (ks_zsz) the document's
-- month (ks_zsz_m, rodz 'M', with its calendar month), Wn for opera 1/3 and Ma for 2/4 as the ledger
-- prints read them. The date is kept nowhere the callers read.
CREATE SCHEMA IF NOT EXISTS modulf1;
ALTER TABLE ks_zsz ADD COLUMN IF NOT EXISTS ksiegi smallint;
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS rodz char(1);
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS rok_kal smallint;
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS mc_kal smallint;
-- modulf1.zsz_dodaj(account, year, books, month, calendar year, calendar month, Wn, Ma): one account's sums added
-- to the turnover statement's month, its year's row made where missing; the documents' functions call it per account.
CREATE OR REPLACE FUNCTION modulf1.zsz_dodaj(_konto text, _rok integer, _ksiegi integer, _mc integer, _rok_kal integer,
        _mc_kal integer, _wn numeric, _ma numeric) RETURNS void LANGUAGE plpgsql AS $f$
DECLARE z bigint;
BEGIN
    SELECT id INTO z FROM ks_zsz WHERE rok = _rok AND ksiegi IS NOT DISTINCT FROM _ksiegi AND konto = _konto;
    IF z IS NULL THEN
        INSERT INTO ks_zsz (rok, ksiegi, konto) VALUES (_rok, _ksiegi, _konto) RETURNING id INTO z;
    END IF;
    UPDATE ks_zsz_m SET wn = coalesce(wn, 0) + _wn, ma = coalesce(ma, 0) + _ma
    WHERE id_ks_zsz = z AND rodz = 'M' AND mc = _mc AND rok_kal IS NOT DISTINCT FROM _rok_kal AND mc_kal IS NOT DISTINCT FROM _mc_kal;
    IF NOT FOUND THEN
        INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, rok_kal, mc_kal, wn, ma) VALUES (z, _mc, 'M', _rok_kal, _mc_kal, _wn, _ma);
    END IF;
END $f$;
CREATE OR REPLACE FUNCTION modulf1.zsz_ks_velsavik(bigint, smallint, date) RETURNS void LANGUAGE sql AS $f$
    SELECT modulf1.zsz_dodaj(x.konto, x.r_rok, x.r_ksiegi, x.r_mc, x.r_rok_kal, x.r_mc_kal, x.r_wn, x.r_ma) FROM (
        SELECT d.konto, coalesce(d.rok, v.rok) r_rok, coalesce(d.ksiegi, v.ksiegi) r_ksiegi, v.mc r_mc, v.rok_kal r_rok_kal, v.mc_kal r_mc_kal,
            $2 * sum(CASE WHEN d.opera IN (1, 3) THEN d.kwota ELSE 0 END) r_wn, $2 * sum(CASE WHEN d.opera IN (2, 4) THEN d.kwota ELSE 0 END) r_ma
        FROM ks_dekret d JOIN ks_velsavik v ON v.id = d.id_ks_velsavik WHERE v.id = $1 GROUP BY 1, 2, 3, 4, 5, 6) x
$f$;
