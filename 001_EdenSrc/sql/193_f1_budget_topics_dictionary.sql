-- The budget's topics KS12A (sl_temat: a year's topic numbers by inspectorate with their accounting object, as B1's
-- DR01BS, DS12S and the budget reports read them) under F1's Słowniki, the year chosen on its tool strip; the
-- inspectorate combo KS12A_inspektorat (A07 on a change; first the empty one) lets KS12A's A00 offer the objects of that
-- inspectorate (the subledger codes of analytics 'INS' || inspectorate) in the object column; B1's BKS12AP copies the year's
-- topics to the next year (modulf1.przepisz_tematy) when the next year has none.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS12A', 'Tematy (budżetowanie)', 'id, rok, inspektorat, temat_nr, obiekt_ksiegowy', 'sl_temat', 'rok = :KS12A_rok', 'inspektorat, temat_nr, id',
     true, true, true, true, 'TBSTD,TBKS12A');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KS12A';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':KS12A_rok' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'KS12A' AND a2.mapping_name = 'rok';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMF1KS12A', 'MenuItem', 'Tematy (budżetowanie)', 'OpenTab', 'TABKS12A|', NULL, NULL),
    ('KS12A_rok', 'ToolCombo', '', NULL, NULL,
        'SELECT y AS v, y::text AS k FROM (SELECT rok::int AS y FROM sl_temat UNION SELECT extract(year FROM now())::int) z WHERE y IS NOT NULL ORDER BY y', 'Rok'),
    ('KS12A_inspektorat', 'ToolCombo', '', 'RunAlgor', 'KS12A_inspektorat|7',
        'SELECT '''' AS v, '''' AS k UNION SELECT substr(analityka, 4), substr(analityka, 4) FROM sl_anal WHERE analityka LIKE ''INS_%'' ORDER BY 1', 'Inspektorat'),
    ('B1BKS12AP', 'ToolButton', 'Przepisz tematy na następny rok', 'RunAlgor', 'BKS12AP|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS12A', 93), ('TABKS12A', NULL, 'KS12A', 1),
    ('TBKS12A', NULL, 'KS12A_rok', 1), ('TBKS12A', NULL, 'KS12A_inspektorat', 2), ('TBKS12A', NULL, 'B1BKS12AP', 3);

-- modulf1.przepisz_tematy(year): the year's topics copied to the next year.
CREATE OR REPLACE FUNCTION modulf1.przepisz_tematy(_rok smallint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO sl_temat (rok, inspektorat, temat_nr, obiekt_ksiegowy)
    SELECT _rok + 1, inspektorat, temat_nr, obiekt_ksiegowy FROM sl_temat WHERE rok = _rok ORDER BY id
$$;
