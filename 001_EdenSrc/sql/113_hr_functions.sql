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
