-- The payments to take as an order's advance (OR02ZALS, BOR02ZALS1) are the order's detail: the F1 tab
-- holds the orders panel OR02 (M1's, 111_m1_panels.sql), whose item opens them for its current order.
UPDATE iksys.a1 SET _where = 'id_mg_zam_obce = :MASTER.id', _order_by = 'id' WHERE object_name = 'OR02ZALS';
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBOR02F1' WHERE object_name = 'OR02';
UPDATE iksys.a6 SET object_name = 'OR02' WHERE dalvofen = 'TABOR02ZALS' AND object_name = 'OR02ZALS';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OR02ZALSSPEC', 'ToolButton', 'Zapłaty do zakwalifikowania', 'OpenSpec', 'OR02D|OR02ZALS', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR02F1', NULL, 'F1OR02ZALSSPEC', 1), ('OR02D', NULL, 'OR02ZALS', 1);
