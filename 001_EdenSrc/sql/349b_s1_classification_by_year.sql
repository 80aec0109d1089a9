-- Part 011 (S1, Środki trwałe): the classification of fixed assets by its year of issue (st_kst_rok: code, description,
-- depreciation rate and the year prrmm, as the 2016 one), from which "Dopisz klasyfikację KŚT 2016" on Klasyfikacja KŚT
-- (BTR01KSTI) copies the codes of 2016 that the classification in use (st_kst) lacks. Kept by the user under Słowniki.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('TS04ROK', 'Klasyfikacja KŚT wg lat', 'id, prrmm, kods, opis, stawka', 'st_kst_rok', 'prrmm, kods, id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, t.tekst, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END,
    CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'st_kst_rok_id_seq' END
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
JOIN (VALUES ('id', 'id'), ('prrmm', 'Rok klasyfikacji'), ('kods', 'Symbol KŚT'), ('opis', 'Opis'), ('stawka', 'Stawka')) t (name, tekst) ON t.name = c.name
WHERE a.object_name = 'TS04ROK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMS1TS04ROK', 'MenuItem', 'Klasyfikacja KŚT wg lat', 'OpenTab', 'TABTS04ROK|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMS1', 'MMS1SLOWNIKI', 'MMS1TS04ROK', 250), ('TABTS04ROK', NULL, 'TS04ROK', 1);
