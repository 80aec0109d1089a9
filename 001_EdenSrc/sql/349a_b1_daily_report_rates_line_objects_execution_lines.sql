-- Part 004/014 (B1, Budżet): what the daily reports and the objects' execution read, entered from the program.

-- The daily reports' rates (ks_meldunekd_stawki): from a date on, an hour of work under an employment contract, a
-- commission and a contract for a specific task, and an hour of overtime; MELDZIEN prices a line with no rate of its own
-- at the newest rate up to its day, as "Dopisz do meldunków" (budzet.meldunekd_to_meldunki) does. Kept by the user on
-- Wykonanie > Stawki meldunków dziennych.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('B1MELDSTAWKI', 'Stawki meldunków dziennych', 'id, data, praca_nom_stawka, zlecenie_nom_stawka, dzielo_nom_stawka, nadliczbowe_stawka',
        'ks_meldunekd_stawki', 'data, id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, t.tekst, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END,
    CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'ks_meldunekd_stawki_id_seq' END
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
JOIN (VALUES ('id', 'id'), ('data', 'Od dnia'), ('praca_nom_stawka', 'Stawka - umowa o pracę'), ('zlecenie_nom_stawka', 'Stawka - zlecenie'),
    ('dzielo_nom_stawka', 'Stawka - dzieło'), ('nadliczbowe_stawka', 'Stawka - nadgodziny')) t (name, tekst) ON t.name = c.name
WHERE a.object_name = 'B1MELDSTAWKI';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMB1B1MELDSTAWKI', 'MenuItem', 'Stawki meldunków dziennych', 'OpenTab', 'TABB1MELDSTAWKI|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMB1', 'MMB1WYKONANIE', 'MMB1B1MELDSTAWKI', 70), ('TABB1MELDSTAWKI', NULL, 'B1MELDSTAWKI', 1);

-- A daily report's staff line names the object its hours went to (ks_meldunekd_poz.id_sl_obiekt: MELDZIEN prints it,
-- "Dopisz do meldunków" makes a report of each object from its lines): picked on DR01MSPEC from the objects' list, as
-- MELDZIEN's parameter form offers them (year, position and name), the object's id stored.
UPDATE iksys.a1 SET _select = _select || ', id_sl_obiekt' WHERE object_name = 'DR01MSPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT id, 12, 'id_sl_obiekt', 'Obiekt', 'ComboBox', 'G',
    'SELECT id AS v, rok || '' '' || pozycja || '' - '' || coalesce(nazwa, '''') AS k FROM sl_obiekt ORDER BY rok, wersja, pozycja'
FROM iksys.a1 WHERE object_name = 'DR01MSPEC';

-- An object's execution lines by kind (ks_plan_w: stage, kind of cost, item, unit, VAT, quantity, price, value; read by
-- BUDZETOBIEKT3, 4 and 9 beside the plan lines of ks_plan_b) are the tabs below the execution's state DR01D, as the plan's
-- lines of a kind are the tabs below a plan line (DR01BS): DR01D's opening routine shows or hides DR01DR..DR01DO by the
-- version's flags as DR01BS does DR01BSR..DR01BSO, and their own scripts hide the same columns by the same settings. Each
-- shows the lines of the state row's object and of its kind (zrodlo R labour, M materials, S equipment, P subcontracting,
-- K costs, E sales, O overheads), and a new line takes both and the row's year. Their menu entries, with no object, go.
ALTER TABLE ks_plan_w ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint;
CREATE TEMP TABLE wyk_kinds (panel text, kind text, lp int);
INSERT INTO wyk_kinds VALUES ('DR01DR', 'R', 1), ('DR01DM', 'M', 2), ('DR01DS', 'S', 3), ('DR01DP', 'P', 4), ('DR01DK', 'K', 5),
    ('DR01DE', 'E', 6), ('DR01DO', 'O', 7);
UPDATE iksys.a1 a SET _from = 'ks_plan_w', _where = 'id_sl_obiekt = :MASTER.id_sl_obiekt AND zrodlo = ''' || k.kind || '''', _order_by = 'etap, id',
    _select = 'id, id_sl_obiekt, rok, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc, zrodlo',
    enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD'
FROM wyk_kinds k WHERE a.object_name = k.panel;
DELETE FROM iksys.a2 USING iksys.a1 a, wyk_kinds k WHERE a.id = a2.id_a1 AND a.object_name = k.panel;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name NOT IN ('id', 'zrodlo') THEN 'G' ELSE '' END,
    CASE c.name WHEN 'id' THEN 'NextVal' WHEN 'id_sl_obiekt' THEN 'Master' WHEN 'rok' THEN 'Master' WHEN 'zrodlo' THEN 'Self' END,
    CASE c.name WHEN 'id' THEN 'ks_plan_w_id_seq' WHEN 'id_sl_obiekt' THEN 'id_sl_obiekt' WHEN 'rok' THEN 'rok' WHEN 'zrodlo' THEN k.kind END
FROM iksys.a1 a JOIN wyk_kinds k ON k.panel = a.object_name CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp);
UPDATE iksys.a1 SET tabs = (SELECT string_agg(panel || ',' || panel, '|' ORDER BY lp) FROM wyk_kinds), splitter_distance = 150 WHERE object_name = 'DR01D';
UPDATE iksys.a6 SET dalvofen = object_name FROM wyk_kinds k WHERE dalvofen = 'TAB' || k.panel AND object_name = k.panel;
DELETE FROM iksys.a6 USING wyk_kinds k WHERE dalvofen = 'MMB1' AND object_name IN ('MMB1' || k.panel, 'MMB1WYKPOZ');
DELETE FROM iksys.a7 USING wyk_kinds k WHERE object_name IN ('MMB1' || k.panel, 'MMB1WYKPOZ');
DROP TABLE wyk_kinds;
