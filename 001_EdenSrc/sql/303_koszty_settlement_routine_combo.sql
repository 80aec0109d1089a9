-- KK01A's strip field "Algorytm" (KK01A_combo, read by BKK01AOBL) as a combo of the settlement
-- routines of ks_ko_combo_koszt by name, the value kept their v; it starts at none chosen, v '0',
-- on which BKK01AOBL runs nothing.
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'C', cb_init = '0',
    cb_select = 'SELECT ''0''::text AS v, '''' AS k UNION ALL (SELECT v, k FROM ks_ko_combo_koszt ORDER BY id)'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'KK01A' AND a2.mapping_name = 'combo';
