-- Pliki bankowe: which routine writes a bank's transfer file (ks_export, which BZR05E and BANKIEXPORT join the marked
-- transfers' bank to), set from the program: the plainest panel on the table (its columns, a new row's id from its
-- sequence, the bank picked from sl_bank), allowing adding, editing and deleting, in the module's menu beside the
-- transfers it serves. The same for the routine reading a bank's statement file (ks_import, which BANKIMPORT joins the
-- bank chosen on BF01 to). The shipped rows with no bank name the routines (122_bank_routines_posting.sql).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips")
SELECT v.panel, v.tekst, string_agg(c.column_name, ', ' ORDER BY c.ordinal_position), v.tab, 'id', true, true, true, 'TBSTD'
FROM (VALUES ('KSEXPORT', 'Algorytmy eksportu przelewów', 'ks_export'), ('KSIMPORT', 'Algorytmy importu wyciągów', 'ks_import')) v (panel, tekst, tab)
JOIN information_schema.columns c ON c.table_schema = 'public' AND c.table_name = v.tab
GROUP BY v.panel, v.tekst, v.tab;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par, cb_select)
SELECT a.id, c.lp, c.name, c.name, CASE c.name WHEN 'id_sl_bank' THEN 'ComboBox' ELSE 'TextBox' END, 'G',
    CASE c.name WHEN 'id' THEN 'NextVal' END, CASE c.name WHEN 'id' THEN a._from || '_id_seq' END,
    CASE c.name WHEN 'id_sl_bank' THEN 'SELECT id AS v, kods || '' '' || coalesce(opis, '''') AS k FROM sl_bank ORDER BY kods, id' END
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KSEXPORT', 'KSIMPORT');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MMBANK' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1 WHERE object_name IN ('KSEXPORT', 'KSIMPORT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMBANK', NULL, 'MMBANKKSEXPORT', 3), ('TABKSEXPORT', NULL, 'KSEXPORT', 1),
    ('MMBANK', NULL, 'MMBANKKSIMPORT', 4), ('TABKSIMPORT', NULL, 'KSIMPORT', 1);
