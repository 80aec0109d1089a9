-- N1 Narzędziownia: what the module form MMN1 offers. Each menu item opens a tab (TAB<panel>)
-- with its panel: the tool store's documents (NR01: prints NR01A, the stock report NASTANIN) and
-- their lines (NR01SPEC: a scanned bar code fills the line, NR01SPEC_kod_kreskowy), the kits'
-- items (NS01ZESTAW: its routines guard deleting), repair orders (NN01: invoice NAPRAWAZLECFAK,
-- work card NN01A), stocktake sheets (NI03: differences OBLIROZNARZ) and the differences (NI04:
-- posting NARZINWD, print NI04DRU01).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('NR01', 'Dokumenty narzędziowni', 'id, numer', 'na_velsavik', 'id', false, false, false, false, 'TBNR01'),
    ('NR01SPEC', 'Pozycje dokumentów', 'p.id, p.kod_kreskowy, p.id_na_velsavik_pozycje, p.id_na_velsavik, p.opera, p.id_na_slin, p.nazwa, p.id_na_jmiar, p.ilosc, p.cena',
        'na_velsavik_pozycje p', 'id', false, true, false, false, 'TBSTD'),
    ('NS01ZESTAW', 'Pozycje zestawów', 'z.id, z.id_na_velsavik_pozycje, z.ilosc', 'na_slin_zestaw z', 'id', false, false, true, true, 'TBSTD'),
    ('NN01', 'Zlecenia napraw', 'z.id, z.numer, z.id_mg_sprzedaz, z.d_do, z.id_mg_spzap, z.dni_termp, z.id_kontr_perso', 'na_zlec_naprawy z', 'id', false, false, false, false, 'TBNN01'),
    ('NI03', 'Arkusze spisowe', 'a.id, g.grupa, a.nr_arkusza', 'na_asn_zc a JOIN na_grupy_inw g ON g.id = a.id_na_grupy_inw', 'id', false, false, false, false, 'TBNI03'),
    ('NI04', 'Różnice inwentaryzacyjne', 'r.id, g.rok, g.grupa', 'na_roznice_inw r JOIN na_grupy_inw g ON g.id = r.id_na_grupy_inw', 'id', false, false, false, false, 'TBNI04');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', a.object_name = 'NR01SPEC' AND c.name = 'kod_kreskowy'
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '[a-z_]+\.|\s', '', 'g'), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('NR01', 'NR01SPEC', 'NS01ZESTAW', 'NN01', 'NI03', 'NI04');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMN1NR01', 'MenuItem', 'Dokumenty narzędziowni', 'OpenTab', 'TABNR01|', ''),
    ('MMN1NS01ZESTAW', 'MenuItem', 'Pozycje zestawów', 'OpenTab', 'TABNS01ZESTAW|', ''),
    ('MMN1NN01', 'MenuItem', 'Zlecenia napraw', 'OpenTab', 'TABNN01|', ''),
    ('MMN1NI03', 'MenuItem', 'Arkusze spisowe', 'OpenTab', 'TABNI03|', ''),
    ('MMN1NI04', 'MenuItem', 'Różnice inwentaryzacyjne', 'OpenTab', 'TABNI04|', ''),
    ('TBNR01NR01A', 'ToolButton', 'Drukuj dokument', 'RapGrid', 'NR01A', ''),
    ('TBNR01NASTANIN', 'ToolButton', 'Stan indeksu', 'RapGrid', 'NASTANIN', ''),
    ('TBNN01FAKTURA', 'ToolButton', 'Wystaw fakturę', 'RunAlgor', 'NAPRAWAZLECFAK|0', ''),
    ('TBNN01NN01A', 'ToolButton', 'Karta zlecenia', 'RapGrid', 'NN01A', ''),
    ('TBNI03ROZNICE', 'ToolButton', 'Oblicz różnice', 'RunAlgor', 'OBLIROZNARZ|0', ''),
    ('TBNI04DOPISZ', 'ToolButton', 'Dopisz różnice', 'RunAlgor', 'NARZINWD|0', ''),
    ('TBNI04NI04DRU01', 'ToolButton', 'Drukuj różnice', 'RapGrid', 'NI04DRU01', '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1NR01', 1), ('MMN1', NULL, 'MMN1NS01ZESTAW', 3),
    ('MMN1', NULL, 'MMN1NN01', 4), ('MMN1', NULL, 'MMN1NI03', 5), ('MMN1', NULL, 'MMN1NI04', 6),
    ('TABNR01', NULL, 'NR01', 1), ('TABNS01ZESTAW', NULL, 'NS01ZESTAW', 1),
    ('TABNN01', NULL, 'NN01', 1), ('TABNI03', NULL, 'NI03', 1), ('TABNI04', NULL, 'NI04', 1),
    ('TBNR01', NULL, 'TBNR01NR01A', 1), ('TBNR01', NULL, 'TBNR01NASTANIN', 2),
    ('TBNN01', NULL, 'TBNN01FAKTURA', 1), ('TBNN01', NULL, 'TBNN01NN01A', 2),
    ('TBNI03', NULL, 'TBNI03ROZNICE', 1),
    ('TBNI04', NULL, 'TBNI04DOPISZ', 1), ('TBNI04', NULL, 'TBNI04NI04DRU01', 2);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMN1' AND object_name = 'MMWYLOGUJ';
