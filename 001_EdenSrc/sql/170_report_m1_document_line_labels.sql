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
