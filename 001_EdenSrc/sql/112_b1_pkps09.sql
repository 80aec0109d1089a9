-- B1's job on M1's machines panel PKPS09 (loads after 111_m1_panels.sql, which ships the panel, its
-- tab TABPKPS09 and tool strip TBPKPS09; made here as M1 makes them where it has not): the group of
-- locations on its tool strip (PKPS09_GRSPRZ) and PKPS09Z, the machine's location change.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, "ToolStrips")
SELECT 'PKPS09', 'Pojazdy', 'id, nr_rejestracyjny, opis', 'zallelor_slurz', 'id', 'TBPKPS09' WHERE NOT EXISTS (SELECT 1 FROM iksys.a1 WHERE object_name = 'PKPS09');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PKPS09' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT 'TABPKPS09', NULL, 'PKPS09', 1 WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE dalvofen = 'TABPKPS09');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 0, 'GRSPRZ', 'Grupa lokalizacji', 'TextBox', 'T' FROM iksys.a1 WHERE object_name = 'PKPS09';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES ('B1PKPS09Z', 'ToolButton', 'Zmień lokalizację', 'RunAlgor', 'PKPS09Z|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPKPS09', NULL, 'B1PKPS09Z', 10);
