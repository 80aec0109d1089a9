-- Part 006 (F1): the symbol of a cash report's line (KR04RAP) and of a bank statement's line (KR05RAP), whose column
-- scripts (143) number the line by it, is picked from the symbols' drop-down, as the documents' symbol is (240, 361).
UPDATE iksys.a2 b SET class_name = 'ComboBox', cb_select = 'SELECT id AS v, sd AS k FROM sl_sd ORDER BY sd, id' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name IN ('KR04RAP', 'KR05RAP') AND b.mapping_name = 'id_sl_sd';
