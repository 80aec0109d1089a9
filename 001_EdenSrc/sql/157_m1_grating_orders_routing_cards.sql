-- Gratings (part 008): the grating orders' register PRR07 and an offer's order lines PRR01Z (CalleMex's
-- PRR07, PRR01Z with LanraVan's field rules) and the routing cards PRP03 searched from their tool strip
-- (LanraVan's PRP03_aid, PRP03_azl).

-- written from its callers: 008 CalleMex/PRR07.cs, LanraVan/PRR07_id_mg_slin.cs, PRR07_lpkmk_z.cs,
-- PRR07_id_kontr_perso.cs, KrFunkcje/PRR01LMZ.A02.cs, 017 TelnoLin/PRR07OFERDRU.A00.cs
-- An order (lpkmk_z, of a year and a register) is its lines (lporz), each an item (id_mg_slin) with its
-- name and unit; the first line gives the contractor, dates and transport to the lines added after it.
-- A line done (wykonano) is neither edited nor deleted (PRR07.A06, A11).
CREATE TABLE IF NOT EXISTS kraty.kr_rejestry_zamowien (id bigserial PRIMARY KEY, rejestr text);
CREATE TABLE IF NOT EXISTS kraty.kro_zamowienia (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kro_zamowienia ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS id_kr_rejestry_zamowien bigint,
    ADD COLUMN IF NOT EXISTS lpkmk_z integer, ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint,
    ADD COLUMN IF NOT EXISTS zlepr char(1), ADD COLUMN IF NOT EXISTS data_zamowienia date, ADD COLUMN IF NOT EXISTS transport text,
    ADD COLUMN IF NOT EXISTS data_realizacji date, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS nazwa text,
    ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS status char(1), ADD COLUMN IF NOT EXISTS wykonano boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS id_kro_zlec bigint;

-- PRR07: its own rules on (A00 the buttons by status, A04 adding asks for the year and register chosen
-- on its tool strip, A06/A11 a done line refused); the new line takes the year and register chosen there;
-- its letters on the tab below it (156).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('PRR07', 'Zamówienia krat', 'id, rok_kal, id_kr_rejestry_zamowien, lpkmk_z, lporz, id_kontr_perso, zlepr, data_zamowienia, transport, data_realizacji, '
        || 'id_mg_slin, nazwa, id_mg_jmiar, status, wykonano', 'kraty.kro_zamowienia', NULL, 'rok_kal, lpkmk_z, lporz', true, true, true, true, 'TBSTD,TBPRR07',
        'PRR07PD,PRR07P');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name IN ('lpkmk_z', 'id_kontr_perso', 'id_mg_slin')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR07';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':PRR07_' || a2.mapping_name FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR07' AND a2.mapping_name IN ('rok_kal', 'id_kr_rejestry_zamowien');
-- The new line's id is drawn at adding: the order number's rule leaves the line itself out by it.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'kraty.kro_zamowienia_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR07' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('PRR07_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok'),
    ('PRR07_id_kr_rejestry_zamowien', 'ToolCombo', '', NULL, NULL, 'SELECT v, k FROM (SELECT 0 AS o, ''.''::text AS v, ''.'' AS k UNION ALL SELECT 1, id::text, rejestr FROM kraty.kr_rejestry_zamowien) r ORDER BY o, k, v', 'Rejestr'),
    ('MMPRR07', 'MenuItem', 'Zamówienia krat', 'OpenTab', 'TABPRR07|', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR07', NULL, 'PRR07_rok_kal', 1), ('TBPRR07', NULL, 'PRR07_id_kr_rejestry_zamowien', 2),
    ('TABPRR07', NULL, 'PRR07', 1), ('MMM1', 'MMM1KRATY', 'MMPRR07', 87);

-- written from its callers: 008 LanraVan/PRP03_aid.cs, PRP03_azl.cs
-- The routing cards (karta obiegowa): a card per order's line (zlecenie, its year, number and line
-- nrpozycji) and process (id_kr_procesy). PRP03 lists them by the process id typed on its tool strip
-- (PRP03_aid: at each change, A05) or by the order (azl: at Enter, A03); an empty field lists none, as it
-- does before anything is typed.
CREATE TABLE IF NOT EXISTS kraty.karta_obiegowa (id bigserial PRIMARY KEY, rok_kal smallint, nr_zlec integer, nrpozycji integer,
    id_kr_procesy bigint, zlecenie text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRP03', 'Karty obiegowe', 'id, rok_kal, nr_zlec, nrpozycji, id_kr_procesy, zlecenie', 'kraty.karta_obiegowa', 'false',
        'rok_kal, nr_zlec, nrpozycji, id_kr_procesy', false, false, false, true, 'TBPRP03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRP03';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, -1, 'azl', 'Zlecenie', 'TextBox', 'T', true FROM iksys.a1 a WHERE a.object_name = 'PRP03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('PRP03_aid', 'ToolText', '', NULL, NULL, 'Proces'), ('MMPRP03', 'MenuItem', 'Karty obiegowe', 'OpenTab', 'TABPRP03|', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRP03', NULL, 'PRP03_aid', 1), ('TABPRP03', NULL, 'PRP03', 1),
    ('MMM1', 'MMM1KRATY', 'MMPRP03', 88);

-- written from its callers: 008 CalleMex/PRR01Z.cs, LanraVan/PRR01Z_id_mg_slin.cs, PRR01Z_lpkmk_z.cs,
-- 001 MyGridDataBoundGrid.ProcessCmdKey.cs (PRR07 and PRR01Z both list kraty.kro_zamowienia)
-- PRR01Z: the order lines made from an offer (id_kro_zlec), opened below the offer on PRR01; its own
-- rules (A06/A11 a done line refused) and the same order number and item rules as PRR07.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR01Z', 'Zamówienia oferty', 'id, id_kro_zlec, rok_kal, id_kr_rejestry_zamowien, lpkmk_z, lporz, id_kontr_perso, data_zamowienia, transport, '
        || 'data_realizacji, id_mg_slin, nazwa, id_mg_jmiar, wykonano', 'kraty.kro_zamowienia', 'id_kro_zlec = :MASTER.id', 'rok_kal, lpkmk_z, lporz',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name IN ('lpkmk_z', 'id_mg_slin')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR01Z';
UPDATE iksys.a2 SET def_fun = CASE a2.mapping_name WHEN 'id' THEN 'NextVal' ELSE 'Master' END,
    def_fun_par = CASE a2.mapping_name WHEN 'id' THEN 'kraty.kro_zamowienia_id_seq' ELSE 'id' END FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR01Z' AND a2.mapping_name IN ('id', 'id_kro_zlec');
UPDATE iksys.a1 SET "ToolStrips" = coalesce("ToolStrips" || ',', '') || 'TBPRR01' WHERE object_name = 'PRR01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1PRR01Z', 'ToolButton', 'Zamówienia oferty', 'OpenSpec', 'PRR01ZD|PRR01Z');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR01', NULL, 'M1PRR01Z', 1), ('PRR01ZD', NULL, 'PRR01Z', 1);
