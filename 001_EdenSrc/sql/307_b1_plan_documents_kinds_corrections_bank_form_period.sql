-- B1: a plan document is made on DR01B (Dodaj; a new one's id from its table's sequence), as its lines (DR01BS) and
-- their copy (BDR01BCOPY) need one.
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'DR01B';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'budzet.plan_dok_id_seq'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'DR01B' AND a2.mapping_name = 'id';

-- A plan line's lines by kind are the tabs below it (DR01BS's opening routine shows or hides each by the document's
-- version): each tab shows the lines of the line's object and of its kind (ks_plan_b.zrodlo, as the object reports and
-- BDR01BSRM read it: R labour, M materials, S equipment, P subcontracting, K costs, E sales, O overheads; limits carry
-- none), and a new line takes the object and the kind. The tabs' own menu entries go: they had no object.
CREATE TEMP TABLE plan_kinds (panel text, kind text, lp int);
INSERT INTO plan_kinds VALUES ('DR01BSL', NULL, 1), ('DR01BSR', 'R', 2), ('DR01BSM', 'M', 3), ('DR01BSS', 'S', 4), ('DR01BSP', 'P', 5),
    ('DR01PRIROLIO', 'K', 6), ('DR01ZALVITRO', 'E', 7), ('DR01BSO', 'O', 8);
UPDATE iksys.a1 a SET _where = 'id_sl_obiekt = :MASTER.id_sl_obiekt AND ' || coalesce('zrodlo = ''' || k.kind || '''', 'zrodlo IS NULL'),
    _select = a._select || CASE WHEN k.kind IS NOT NULL THEN ', zrodlo' ELSE '' END, tekst = CASE a.object_name WHEN 'DR01BSM' THEN 'Materiały' ELSE a.tekst END
FROM plan_kinds k WHERE a.object_name = k.panel;
UPDATE iksys.a1 SET tabs = (SELECT string_agg(panel || ',' || panel, '|' ORDER BY lp) FROM plan_kinds), splitter_distance = 150 WHERE object_name = 'DR01BS';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, 90, 'zrodlo', 'zrodlo', 'TextBox', '', 'Self', k.kind FROM iksys.a1 a JOIN plan_kinds k ON k.panel = a.object_name WHERE k.kind IS NOT NULL;
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id_sl_obiekt'
FROM iksys.a1 a, plan_kinds k WHERE a.id = a2.id_a1 AND a.object_name = k.panel AND a2.mapping_name = 'id_sl_obiekt' AND coalesce(a2.def_fun, '') = '';
UPDATE iksys.a6 SET dalvofen = object_name FROM plan_kinds k WHERE dalvofen = 'TAB' || k.panel AND object_name = k.panel;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('DR01BSR', NULL, 'DR01BSR', 1);
DELETE FROM iksys.a6 USING plan_kinds k WHERE dalvofen = 'MMB1' AND object_name IN ('MMB1' || k.panel, 'MMB1PLANPOZ');
DELETE FROM iksys.a7 USING plan_kinds k WHERE object_name IN ('MMB1' || k.panel, 'MMB1PLANPOZ');
DROP TABLE plan_kinds;

-- DR01D's strip offers the tables its routines name: the state, and K, the corrections, which alone may be added to,
-- changed and deleted (A04, A06, A11).
UPDATE iksys.a7 SET class_name = 'ToolCombo', click = '',
    cb_select = 'SELECT ''''::text AS v, ''Stany'' AS k UNION ALL SELECT ''K'', ''Korekty'''
WHERE object_name = 'DR01D_tabela';

-- Pliki bankowe: a bank's statement import routine is set on KSIMPORT (305, beside the export's).
-- The module form works in F1's period and books, which the imports and exports book the statements and transfers in.
UPDATE iksys.a7 SET click_par = replace(click_par, '|:nrFormatki', '|:modul;F1;:nrFormatki') WHERE object_name = 'MMMODBANK' AND click_par !~ ':modul';
