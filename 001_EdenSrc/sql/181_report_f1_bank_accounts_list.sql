-- Part 015 (F1 reports): BS03 ("Rachunki bankowe"), the list of the bank accounts KS11 shows
-- (its rows as the grid reads them, `:select`), from an item on KS11's own tool strip. It prints
-- each account's number among its contractor's (lp), so KS11's query carries that column.
UPDATE iksys.a1 SET _select = _select || ', lp' WHERE object_name = 'KS11';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 300, 'lp', 'lp', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'KS11';
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBKS11' WHERE object_name = 'KS11';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RBS03', 'ToolButton', 'Rachunki bankowe', 'RapGrid', 'BS03', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKS11', NULL, 'F1RBS03', 1);
