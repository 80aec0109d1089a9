-- PRO00 (Projekty): a project added and deleted through TBSTD on its strip. Adding (PRO00.A04) refuses until a year is
-- chosen on the strip (PRO00_rok_kal, '.' none) and asks the 'U' right on the register chosen beside it
-- (PRO00_id_projekt_rejestr, PROJEKTUPRAW.A01); deleting (A11) asks the 'E' right on the project (PROJEKTUPRAW.A00).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'PRO00' AND "ToolStrips" NOT LIKE 'TBSTD%';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'produkcja.projekt_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRO00' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('PRO00_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok'),
    ('PRO00_id_projekt_rejestr', 'ToolCombo', '', NULL, NULL, 'SELECT id AS v, rejestr AS k FROM produkcja.projekt_rejestr ORDER BY rejestr', 'Rejestr');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO00', NULL, 'PRO00_rok_kal', 0), ('TBPRO00', NULL, 'PRO00_id_projekt_rejestr', 0);
