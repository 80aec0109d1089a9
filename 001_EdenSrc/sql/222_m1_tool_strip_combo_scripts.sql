-- Tool-strip combos whose choice runs a script's routine 7.
-- MR01_id_mg_magazyny on MR01's strip TBMR01 (the warehouses; a7 click RunAlgor 'MR01_id_mg_magazyny|7', run by the
-- combo's selection change through EdenControlsEventMethods.EdenControl_Click): its A07 gives MR01's template column
-- id_mg_wzornik the chosen warehouse's templates (mg_wzornik) and the target column id_mg_magazyny2 the other active
-- warehouses (both grid columns), and reloads the document type combo.
-- SR03_id_mg_rejestry (shipped in 216) gets its click: its A07 shows SR03POZ's batch or item column by the register's
-- document type (where SR03POZ is on SR03's tab page) and reloads the warehouse combo, narrowed to warehouse 02 for the
-- register SPZ. SR03's warehouse SR03_id_mg_magazyny is the tool-strip combo of its column id_mg_magazyny (grid_edit 'C':
-- the host's MyToolStripComboBox on the panel's first strip, named SR03_id_mg_magazyny, its value the id; the host
-- reloads and narrows only such a combo there; var_ctrl 2: a choice runs its column script's A07, which does nothing,
-- then reloads SR03): SR03's A30 at the opening and A13 read its id (the warehouse's item list into :SR03.id_mg_aslin).
-- written from its callers: 008 CvMagazyn/MR01_id_mg_magazyny.cs, MR01_id_mg_dowody.cs, NorvoMex/MR01.A10.cs (a
-- document's template id_mg_wzornik), CvSprzedaz/SR03_id_mg_rejestry.cs, SR03_id_mg_magazyny.cs, LorriNix/SR03.cs
CREATE TABLE IF NOT EXISTS mg_wzornik (id bigserial PRIMARY KEY, nazwa text, id_mg_magazyny bigint);
ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS active boolean;
UPDATE iksys.a1 SET _select = _select || ', id_mg_wzornik' WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 500, 'id_mg_wzornik', 'Wzornik', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'MR01';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR01' AND a2.mapping_name = 'id_mg_magazyny2';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MR01_id_mg_magazyny', 'ToolCombo', '', 'RunAlgor', 'MR01_id_mg_magazyny|7', 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id', 'Magazyn');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'MR01_id_mg_magazyny', 1);

UPDATE iksys.a7 SET click = 'RunAlgor', click_par = 'SR03_id_mg_rejestry|7' WHERE object_name = 'SR03_id_mg_rejestry';
UPDATE iksys.a2 SET grid_edit = 'C', tekst = 'Magazyn', var_ctrl = 2, cv_algor = true,
    cb_select = 'SELECT id AS v, magazyn || E''\t'' || coalesce(nazwa, '''') AS k FROM mg_magazyny ORDER BY magazyn, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR03' AND a2.mapping_name = 'id_mg_magazyny';
