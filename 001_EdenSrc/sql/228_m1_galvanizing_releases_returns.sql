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

-- OCR05 (releases), own script on and edited: adding asks for a year chosen on the tool strip (OCR05_rok_kal; '.' is
-- none), a new release takes that year; an approved release (empty icolor) is neither edited nor deleted; its
-- contractor is not changed once it has lines (A09); OCR05_id_kontr_perso shows the contractor in f_id_kontr_perso (a
-- shown column, never saved) and drops one blocked from posting (`zlepr`, empty, counts as 'K', posted). Its A00/A03
-- read the contractor of an empty list: mended in OCR05.cs.
-- written from its callers: 008 LantaRex/OCR05.cs, CvMagazyn/OCR05_id_kontr_perso.cs
ALTER TABLE ocynk.oc_wydanie ADD COLUMN IF NOT EXISTS zlepr varchar(1);
UPDATE iksys.a1 SET _select = _select || ', id_kontr_perso AS f_id_kontr_perso, zlepr', enable_insert = true, enable_update = true, enable_delete = true,
    av_algor = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'OCR05';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a,
    unnest(ARRAY['f_id_kontr_perso', 'zlepr']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCR05';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OCR05' AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':OCR05_rok_kal' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR05' AND a2.mapping_name = 'rok_kal';
-- A new release is open (status 0, coloured 8, as ocynk.wz_cofnij leaves one), not approved.
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = CASE a2.mapping_name WHEN 'status' THEN 'SELECT 0' ELSE 'SELECT 8' END FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR05' AND a2.mapping_name IN ('status', 'icolor');
INSERT INTO iksys.a7 (object_name, class_name, tekst, cb_select, hint) VALUES
    ('OCR05_rok_kal', 'ToolCombo', '', 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR05', NULL, 'OCR05_rok_kal', 0);

-- OCR02 (receipts), own script on (it stays read-only): its A00/A03 switch the receipt lines' buttons by the
-- receipt's contractor, read from the row (mended in OCR02.cs for an empty list).
-- written from its callers: 008 LantaRex/OCR02.cs
UPDATE iksys.a1 SET _select = _select || ', id_kontr_perso', av_algor = true WHERE object_name = 'OCR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT id, 4, 'id_kontr_perso', 'id_kontr_perso', 'TextBox' FROM iksys.a1 WHERE object_name = 'OCR02';
