-- Part 010 (P1), BHF01 (leave opening balances): kadry.bourlopow(year) opens each running contract's
-- leave for the year as BOURLOP and STANURLOP read it (ka_urlopy by contract, absence code and year
-- rok_w): carried over (rodzaj 'Z') the year before's remainder, carried Z plus due N less used W plus
-- corrections K, in days and in hours and minutes, where some is left; due (rodzaj 'N') as the year
-- before's. Rows it made before for that year (uwagi 'BO') are made anew. Returns '1', as BHF01 reads.
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS dni_robocz numeric;
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS godz_robocz smallint;
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS min_robocz smallint;
CREATE OR REPLACE FUNCTION kadry.bourlopow(_rok int2) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM ka_urlopy WHERE rok_w = _rok AND uwagi = 'BO' AND trim(rodzaj) IN ('Z', 'N');
    INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, dni_robocz, godz_robocz, min_robocz)
    SELECT id_ka_umowy, kuide, 'Z', 'BO', _rok, dni, minuty / 60, minuty % 60
    FROM (SELECT u.id_ka_umowy, u.kuide,
              sum(CASE WHEN trim(u.rodzaj) = 'W' THEN -1 ELSE 1 END * coalesce(u.dni_robocz, 0)) dni,
              sum(CASE WHEN trim(u.rodzaj) = 'W' THEN -1 ELSE 1 END * (coalesce(u.godz_robocz, 0) * 60 + coalesce(u.min_robocz, 0)))::int minuty
          FROM ka_urlopy u JOIN ka_umowy um ON um.id = u.id_ka_umowy
          WHERE u.rok_w = _rok - 1 AND trim(u.rodzaj) IN ('Z', 'N', 'W', 'K') AND coalesce(um.d_end, 'infinity') >= make_date(_rok, 1, 1)
          GROUP BY 1, 2) z
    WHERE dni > 0 OR minuty > 0;
    INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, dni_robocz, godz_robocz, min_robocz)
    SELECT u.id_ka_umowy, u.kuide, 'N', 'BO', _rok, u.dni_robocz, u.godz_robocz, u.min_robocz
    FROM ka_urlopy u JOIN ka_umowy um ON um.id = u.id_ka_umowy
    WHERE u.rok_w = _rok - 1 AND trim(u.rodzaj) = 'N' AND coalesce(um.d_end, 'infinity') >= make_date(_rok, 1, 1);
    RETURN '1';
END $$;

-- Part 010 (P1), BPN02SK / BPN02SK1 (completing a payroll list): place.kompletacja_dod(year, month,
-- list, filter) puts on the list (pl_listy_spec, the panel PN02S with the employee's names as
-- PN02S_id_ka_umowy saves them) each contract running in the month that is not on it yet: all ('' or
-- blank), those of one department (the code, ka_umowy.dzial) or of one category ('KAT=' and the
-- category of the contract's latest engagement by then), for the month (rok, mc, which the month's opening,
-- place.otwarcie_mc, carries on). Returns how many were put on.
CREATE SCHEMA IF NOT EXISTS place;
CREATE TABLE IF NOT EXISTS pl_listy_spec (id bigserial PRIMARY KEY, nazwa text, status_spec boolean);
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS id_pl_listy bigint;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS id_ka_umowy bigint;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS imie text;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS nazwisko text;
CREATE OR REPLACE FUNCTION place.kompletacja_dod(_r int2, _m int2, _id_listy int8, _x varchar) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE od date := make_date(_r, _m, 1); il integer;
BEGIN
    INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, imie, nazwisko, status_spec, rok, mc)
    SELECT _id_listy, um.id, p.imie, p.nazwisko, false, _r, _m
    FROM ka_umowy um LEFT JOIN ka_perso p ON p.id = um.id_ka_perso
    WHERE coalesce(um.d_start, od) < od + interval '1 month' AND coalesce(um.d_end, 'infinity') >= od
      AND NOT EXISTS (SELECT 1 FROM pl_listy_spec s WHERE s.id_pl_listy = _id_listy AND s.id_ka_umowy = um.id)
      AND CASE WHEN trim(coalesce(_x, '')) = '' THEN true
               WHEN _x LIKE 'KAT=%' THEN (SELECT a.kategoria FROM ka_angaze a WHERE a.id_ka_umowy = um.id AND coalesce(a.d_angazu, od) < od + interval '1 month'
                                          ORDER BY a.d_angazu DESC NULLS LAST LIMIT 1) = substr(_x, 5)
               ELSE um.dzial = trim(_x) END;
    GET DIAGNOSTICS il = ROW_COUNT;
    RETURN il;
END $$;
