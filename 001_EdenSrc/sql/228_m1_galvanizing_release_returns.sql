-- Galvanizing releases (ocynk.oc_wydanie, OCR05) and their lines (OCR05SPEC).
-- written from its callers: 008 LantaRex/OCR05SPEC.cs (A09), PrzyjecieWydanieTowaruSpec.cs, 017 OCWydruki/BOCR05DRUWZ.cs

-- OCR05SPEC: a release line is a return of goods not galvanized (`zwrot`, printed by BOCR05DRUWZ as "Zwrot towaru bez
-- cynkowania") or a part release (`czesc`, "Wydanie częściowe"); A09 refuses a line saved with both ticked.
ALTER TABLE ocynk.oc_wydanie_spec ADD COLUMN IF NOT EXISTS zwrot boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS czesc boolean NOT NULL DEFAULT false;
UPDATE iksys.a1 SET _select = _select || ', zwrot, czesc' WHERE object_name = 'OCR05SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 8 + c.lp, c.name, c.tekst, 'CheckBox' FROM iksys.a1 a,
    (VALUES (1, 'zwrot', 'Zwrot towaru'), (2, 'czesc', 'Wydanie częściowe')) c (lp, name, tekst) WHERE a.object_name = 'OCR05SPEC';
