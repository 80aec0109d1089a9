-- Part 012/020 (W1, Sprzęt) and the dictionaries of the firm's branches, catchments and water supervisions that W1's, S1's,
-- B1's and F1's prints and lists read, and F1's fee letters' settings: kept by the user, each the plainest panel (TBSTD, a
-- new row's id from its table's sequence), W1's under Ewidencja beside its other dictionaries, the fee letters' under F1's
-- Opłaty i kraty.
-- - WPSLIW: the catalogue of low-value equipment (wp_sliw: inventory number, name, unit, service life), whose lookup
--   WPSLINWKROPKI the register's inventory number opens (WR01_nr_inw takes the name, unit and life from it);
-- - WPPRZYDZIALS below the posts WPPRZYDZIAL (its item "Wyposażenie stanowiska"): the catalogue items due to a post, in
--   order, with their service life (wp_przydzial; PRZYDZIAL prints them by post);
-- - WPPODPISY: who signs a register's documents of a type (wp_podpisy: 'user' the one printing, 'osoba' the document's
--   person, else the name itself), under the captions of the document type (DRUWR01DOK);
-- - WPXODDZ, WPXZLEW, WPXNWOD: the branches (wpx_oddz), their catchments (wpx_zlew) and the water supervisions of a
--   catchment (wpx_nwod; a place's supervision nadzor is the branch's, catchment's and its own code joined, whose
--   catchment BWS02DRU1 names); the documents' and fees' prints and lists name a branch and catchment by them;
-- - F1OPLCONFIG: a branch's and catchment's fee letters (wpx_oplaty_config: the templates' and information files'
--   paths, their references and versions), which BOPL41INF and BOPL61INF fill in.
-- The three dictionaries had no key: each row gets an id, as the host stores a row by it.
ALTER TABLE wpx_oddz ADD COLUMN IF NOT EXISTS id bigserial PRIMARY KEY;
ALTER TABLE wpx_zlew ADD COLUMN IF NOT EXISTS id bigserial PRIMARY KEY;
ALTER TABLE wpx_nwod ADD COLUMN IF NOT EXISTS id bigserial PRIMARY KEY;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('WPSLIW', 'Słownik wyposażenia', 'id, nr_inw, nazwa, id_wp_jmiar, okres_uzytk', 'wp_sliw', NULL, 'nr_inw, id', true, true, true, 'TBSTD'),
    ('WPPRZYDZIALS', 'Wyposażenie stanowiska', 'id, id_ka_stanowiska, lporz, id_wp_sliw, okres_uzytk', 'wp_przydzial', 'id_ka_stanowiska = :MASTER.id',
        'lporz, id', true, true, true, 'TBSTD'),
    ('WPPODPISY', 'Podpisy dokumentów', 'id, id_wp_rejestry, id_wp_typ_dokumentu, podpis1, podpis2, podpis3, podpis4', 'wp_podpisy', NULL, 'id',
        true, true, true, 'TBSTD'),
    ('WPXODDZ', 'Oddziały', 'id, oddz, oddz_nazwa', 'wpx_oddz', NULL, 'oddz, id', true, true, true, 'TBSTD'),
    ('WPXZLEW', 'Zlewnie', 'id, oddz, zlew, zlew_nazwa', 'wpx_zlew', NULL, 'oddz, zlew, id', true, true, true, 'TBSTD'),
    ('WPXNWOD', 'Nadzory wodne', 'id, oddz, zlew, nwod', 'wpx_nwod', NULL, 'oddz, zlew, nwod, id', true, true, true, 'TBSTD'),
    ('F1OPLCONFIG', 'Pisma opłat', 'id, oddz, zlew, path_wzor1, path_info1, refer1, refer7, pole_int1, pole_int2, path_wzor2, path_wzor3, path_wzor4, '
        || 'path_info2, refer3, refer8, pole_int3, pole_int4', 'wpx_oplaty_config', NULL, 'oddz, zlew, id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par, cb_select)
SELECT a.id, c.lp, c.name, coalesce(t.tekst, c.name), CASE WHEN t.cb IS NOT NULL THEN 'ComboBox' ELSE 'TextBox' END, CASE WHEN c.name <> 'id' THEN 'G' END,
    CASE WHEN c.name = 'id' THEN 'NextVal' WHEN t.fun IS NOT NULL THEN t.fun END,
    CASE WHEN c.name = 'id' THEN pg_get_serial_sequence(a._from, 'id') WHEN t.fun IS NOT NULL THEN t.par END, t.cb
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
LEFT JOIN (VALUES
    ('WPSLIW', 'nr_inw', 'Numer inwentarzowy', NULL, NULL, NULL), ('WPSLIW', 'nazwa', 'Nazwa', NULL, NULL, NULL),
    ('WPSLIW', 'id_wp_jmiar', 'Jednostka', NULL, NULL, 'SELECT id AS v, jmiar AS k FROM wp_jmiar ORDER BY jmiar, id'),
    ('WPSLIW', 'okres_uzytk', 'Okres użytkowania', NULL, NULL, NULL),
    ('WPPRZYDZIALS', 'id_ka_stanowiska', 'id_ka_stanowiska', 'Master', 'id', NULL), ('WPPRZYDZIALS', 'lporz', 'Lp.', NULL, NULL, NULL),
    ('WPPRZYDZIALS', 'id_wp_sliw', 'Wyposażenie', NULL, NULL, 'SELECT id AS v, nr_inw || '' '' || coalesce(nazwa, '''') AS k FROM wp_sliw ORDER BY nr_inw, id'),
    ('WPPRZYDZIALS', 'okres_uzytk', 'Okres użytkowania', NULL, NULL, NULL),
    ('WPPODPISY', 'id_wp_rejestry', 'Rejestr', NULL, NULL, 'SELECT id AS v, symbol || '' '' || coalesce(nazwa, '''') AS k FROM wp_rejestry ORDER BY symbol, id'),
    ('WPPODPISY', 'id_wp_typ_dokumentu', 'Typ dokumentu', NULL, NULL,
        'SELECT id AS v, coalesce(typ, symbol) || '' '' || coalesce(nazwa, '''') AS k FROM wp_typ_dokumentu ORDER BY typ, id'),
    ('WPPODPISY', 'podpis1', 'Podpis 1', NULL, NULL, NULL), ('WPPODPISY', 'podpis2', 'Podpis 2', NULL, NULL, NULL),
    ('WPPODPISY', 'podpis3', 'Podpis 3', NULL, NULL, NULL), ('WPPODPISY', 'podpis4', 'Podpis 4', NULL, NULL, NULL),
    ('WPXODDZ', 'oddz', 'Oddział', NULL, NULL, NULL), ('WPXODDZ', 'oddz_nazwa', 'Nazwa', NULL, NULL, NULL),
    ('WPXZLEW', 'oddz', 'Oddział', NULL, NULL, NULL), ('WPXZLEW', 'zlew', 'Zlewnia', NULL, NULL, NULL), ('WPXZLEW', 'zlew_nazwa', 'Nazwa', NULL, NULL, NULL),
    ('WPXNWOD', 'oddz', 'Oddział', NULL, NULL, NULL), ('WPXNWOD', 'zlew', 'Zlewnia', NULL, NULL, NULL), ('WPXNWOD', 'nwod', 'Nadzór wodny', NULL, NULL, NULL),
    ('F1OPLCONFIG', 'oddz', 'Oddział', NULL, NULL, NULL), ('F1OPLCONFIG', 'zlew', 'Zlewnia', NULL, NULL, NULL))
    t (panel, name, tekst, fun, par, cb) ON t.panel = a.object_name AND t.name = c.name
WHERE a.object_name IN ('WPSLIW', 'WPPRZYDZIALS', 'WPPODPISY', 'WPXODDZ', 'WPXZLEW', 'WPXNWOD', 'F1OPLCONFIG');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT CASE WHEN object_name LIKE 'F1%' THEN 'MMF1' ELSE 'MMW1' END || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', ''
FROM iksys.a1 WHERE object_name IN ('WPSLIW', 'WPPODPISY', 'WPXODDZ', 'WPXZLEW', 'WPXNWOD', 'F1OPLCONFIG')
UNION ALL SELECT 'W1WPPRZYDZIALS', 'ToolButton', 'Wyposażenie stanowiska', 'OpenSpec', 'WPPRZYDZIALSD|WPPRZYDZIALS', '';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT CASE WHEN v.panel LIKE 'F1%' THEN 'MMF1' ELSE 'MMW1' END, v.parent, CASE WHEN v.panel LIKE 'F1%' THEN 'MMF1' ELSE 'MMW1' END || v.panel, v.lp
FROM (VALUES ('MMW1EWIDENCJA', 'WPSLIW', 208), ('MMW1EWIDENCJA', 'WPPODPISY', 209), ('MMW1EWIDENCJA', 'WPXODDZ', 210),
    ('MMW1EWIDENCJA', 'WPXZLEW', 211), ('MMW1EWIDENCJA', 'WPXNWOD', 212), ('MMF1INNE', 'F1OPLCONFIG', 170)) v (parent, panel, lp)
UNION ALL SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1
WHERE object_name IN ('WPSLIW', 'WPPODPISY', 'WPXODDZ', 'WPXZLEW', 'WPXNWOD', 'F1OPLCONFIG')
UNION ALL SELECT v.* FROM (VALUES ('WPPRZYDZIALSD', NULL, 'WPPRZYDZIALS', 1), ('TBWPPRZYDZIAL', NULL, 'W1WPPRZYDZIALS', 2)) v;
