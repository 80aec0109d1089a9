-- Part 017 (report M1): the prints that M1 panels shipped since start from those panels.
-- The document lines MR01SPEC (shipped with the standard tool strip only) get their own, with the bar
-- code labels of the chosen lines (BMR01SPECKK1, also the panel's extra print of its routine A37): the
-- item's bar code, index, name, location, own index and the document's project number.
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_projekt bigint;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS indek_eto text;
-- A project's number as the M1 scripts build it: year/register/number padded to four digits, a dot and the
-- second number (e.g. 2023/AB/0042.3).
CREATE OR REPLACE FUNCTION produkcja.projekt_numer(_id_projekt bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT p.rok_kal::int::text || '/' || r.rejestr || '/' || lpad(p.nr_projekt::text, 4, '0') || '.' || p.nr_projekt2
    FROM produkcja.projekt p JOIN produkcja.projekt_rejestr r ON r.id = p.id_projekt_rejestr WHERE p.id = _id_projekt
$$;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBMR01SPEC' WHERE object_name = 'MR01SPEC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('BMR01SPECKK1', 'ToolButton', 'Wydruk etykiet z kodami kreskowymi', 'RapGrid', 'BMR01SPECKK1');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01SPEC', NULL, 'BMR01SPECKK1', 1);

-- PRO17 (the production's service report of verification: the employees' daily ratings, eight marks 1-5 and
-- their average, with a description) on the Produkcja menu, for the year, month and day of its tool strip
-- (a day of '.*' shows the whole month); its script draws the marks' legend at open, refuses a saved
-- rating with no day chosen or a day the month lacks, and refreshes the grid as the day changes. BPRO17G
-- writes the chosen day's ratings (produkcja.ocena); PRO17DRU prints the rows shown.
CREATE TABLE IF NOT EXISTS produkcja.ocena_pracy (id bigserial PRIMARY KEY, rok smallint, mc smallint, dzien smallint,
    id_ka_perso bigint, ocena1 smallint, ocena2 smallint, ocena3 smallint, ocena4 smallint, ocena5 smallint, ocena6 smallint,
    ocena7 smallint, ocena8 smallint, ocena_sr numeric(4,2), opis text);
-- The date a year-month-day text names (as yyyy-mm-dd), else the given fallback (e.g. day 31 of a 30-day month).
CREATE OR REPLACE FUNCTION valid_data(_d text, _inna text) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE p text[] := string_to_array(_d, '-');
BEGIN
    RETURN to_char(make_date(p[1]::int, p[2]::int, p[3]::int), 'YYYY-MM-DD');
EXCEPTION WHEN others THEN
    RETURN _inna;
END $$;
-- A day's ratings: a row for each employee on that day's work cards (produkcja.projekt_praca) not yet rated.
CREATE OR REPLACE FUNCTION produkcja.ocena(_rok smallint, _mc smallint, _dzien smallint) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO produkcja.ocena_pracy (rok, mc, dzien, id_ka_perso)
    SELECT DISTINCT _rok, _mc, _dzien, pp.id_ka_perso FROM produkcja.projekt_praca pp
    WHERE pp.data = make_date(_rok, _mc, _dzien) AND pp.id_ka_perso IS NOT NULL
      AND NOT EXISTS (SELECT 1 FROM produkcja.ocena_pracy o WHERE (o.rok, o.mc, o.dzien, o.id_ka_perso) = (_rok, _mc, _dzien, pp.id_ka_perso));
    RETURN '';
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO17', 'Raport służbowy weryfikacji', 'id, rok, mc, dzien, id_ka_perso, ocena1, ocena2, ocena3, ocena4, ocena5, ocena6, ocena7, ocena8, ocena_sr, opis',
        'produkcja.ocena_pracy', 'rok = :PRO17_rok AND mc = :PRO17_mc AND dzien::text ~ (''^('' || :PRO17CBDZIEN || '')$'')', 'dzien, id',
        true, true, true, true, 'TBPRO17,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.name IN ('rok', 'mc', 'dzien') THEN 'ComboVal' END,
    CASE c.name WHEN 'rok' THEN 'PRO17_rok' WHEN 'mc' THEN 'PRO17_mc' WHEN 'dzien' THEN 'PRO17CBDZIEN' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO17';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMPRO17', 'MenuItem', 'Raport służbowy weryfikacji', 'OpenTab', 'TABPRO17|', NULL, NULL),
    ('PRO17_rok', 'ToolCombo', '', NULL, NULL,
        'SELECT y::text AS v, y::text AS k FROM generate_series(extract(year FROM now())::int, extract(year FROM now())::int - 5, -1) y', 'Rok'),
    ('PRO17_mc', 'ToolCombo', '', NULL, NULL, 'SELECT m::text AS v, m::text AS k FROM generate_series(1, 12) m', 'Miesiąc'),
    ('PRO17CBDZIEN', 'ToolCombo', '', NULL, NULL,
        'SELECT v, k FROM (SELECT 0 AS o, ''.*'' AS v, ''Wszystkie'' AS k UNION ALL SELECT d, d::text, d::text FROM generate_series(1, 31) d) x ORDER BY o', 'Dzień'),
    ('M1BPRO17G', 'ToolButton', 'Wygeneruj oceny', 'RunAlgor', 'BPRO17G|0', NULL, NULL),
    ('M1PRO17DRU', 'ToolButton', 'Ocena pracy', 'RapGrid', 'PRO17DRU', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1PROD', 'MMPRO17', 76), ('TABPRO17', NULL, 'PRO17', 1),
    ('TBPRO17', NULL, 'PRO17_rok', 1), ('TBPRO17', NULL, 'PRO17_mc', 2), ('TBPRO17', NULL, 'PRO17CBDZIEN', 3),
    ('TBPRO17', NULL, 'M1BPRO17G', 4), ('TBPRO17', NULL, 'M1PRO17DRU', 5);
