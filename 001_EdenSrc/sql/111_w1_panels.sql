-- Parts 012 (Algor.W1) and 020 (Report.W1): what the W1 module form MMW1 offers. The modules
-- form's entry opens it in the module's session (:modul W1); its menu opens the equipment
-- register (WR01: its own script, the inventory number's rule, the equipment card and stock
-- reports), the equipment search (WPEWIKROPKI2), an entry's documents (WR01DOK, opened from the
-- register as its detail: its own script reads the entry as its master; the type's rule, write-off, transfer in MM+, the document print), the issues (WR02WZ: the item's
-- rule), the document types (WRTYPDOK) and the stocktaking (groups WI01 and their sheets'
-- generation, sheets WI02: its own script, the group's rule, the settlement and its print).
UPDATE iksys.a7 SET click_par = 'W1 Sprzęt|:modul;W1;:nrFormatki;17|1|MMW1' WHERE object_name IN ('MMMODW1', 'TBWYPOSAZENIE');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1EWIDENCJA', 'MenuItem', 'Ewidencja', NULL, NULL, ''),
    ('MMW1INWENTARYZACJA', 'MenuItem', 'Inwentaryzacja', NULL, NULL, ''),
    ('MMW1WR01', 'MenuItem', 'Ewidencja wyposażenia', 'OpenTab', 'TABWR01|', ''),
    ('MMW1WPEWIKROPKI2', 'MenuItem', 'Wyszukiwanie wyposażenia', 'OpenTab', 'TABWPEWIKROPKI2|', ''),
    ('MMW1WR02WZ', 'MenuItem', 'Wydania wyposażenia', 'OpenTab', 'TABWR02WZ|', ''),
    ('MMW1WRTYPDOK', 'MenuItem', 'Typy dokumentów', 'OpenTab', 'TABWRTYPDOK|', ''),
    ('MMW1WI01', 'MenuItem', 'Grupy inwentaryzacyjne', 'OpenTab', 'TABWI01|', ''),
    ('MMW1WI02', 'MenuItem', 'Arkusze spisowe', 'OpenTab', 'TABWI02|', ''),
    ('WPEWIKROPKI2_naz', 'ToolText', '', '', '', ''),
    ('WPEWIKROPKI2_num', 'ToolText', '', '', '', ''),
    ('TBWR01DOKSPEC', 'ToolButton', 'Dokumenty wyposażenia', 'OpenSpec', 'WR01D|WR01DOK', ''),
    ('TBWR01DRU', 'ToolButton', 'Karta wyposażenia', 'RapGrid', 'DRUWR01', ''),
    ('TBWR01WP02', 'ToolButton', 'Stan wyposażenia osób i miejsc', 'RapGrid', 'WP02', ''),
    ('TBWR01DOKLIKW', 'ToolButton', 'Likwidacja', 'RunAlgor', 'WPLIKWIDACJA|0', ''),
    ('TBWR01DOKMMPLUS', 'ToolButton', 'Dokument MM+', 'RunAlgor', 'WPMMPLUS|0', ''),
    ('TBWR01DOKDRU', 'ToolButton', 'Drukuj dokument', 'RapGrid', 'DRUWR01DOK', ''),
    ('TBWI01GEN', 'ToolButton', 'Generowanie arkuszy spisowych', 'RunAlgor', 'WPGENASN|0', ''),
    ('TBWI02ROZL', 'ToolButton', 'Rozliczenie arkusza', 'RunAlgor', 'WPASNROZL|0', ''),
    ('TBWI02DRUROZ', 'ToolButton', 'Rozliczenie arkusza spisu', 'RapGrid', 'WPASNDRUROZ', '');

UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMW1' AND object_name = 'MMWYLOGUJ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', NULL, 'MMW1EWIDENCJA', 1), ('MMW1', NULL, 'MMW1INWENTARYZACJA', 2),
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WR01', 11), ('MMW1', 'MMW1EWIDENCJA', 'MMW1WPEWIKROPKI2', 12),
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WR02WZ', 14), ('MMW1', 'MMW1EWIDENCJA', 'MMW1WRTYPDOK', 15),
    ('MMW1', 'MMW1INWENTARYZACJA', 'MMW1WI01', 16), ('MMW1', 'MMW1INWENTARYZACJA', 'MMW1WI02', 17),
    ('TABWR01', NULL, 'WR01', 1), ('TABWPEWIKROPKI2', NULL, 'WPEWIKROPKI2', 1), ('WR01D', NULL, 'WR01DOK', 1), ('TABWR02WZ', NULL, 'WR02WZ', 1),
    ('TABWRTYPDOK', NULL, 'WRTYPDOK', 1), ('TABWI01', NULL, 'WI01', 1), ('TABWI02', NULL, 'WI02', 1),
    ('TBWPEWIKROPKI2', NULL, 'WPEWIKROPKI2_naz', 1), ('TBWPEWIKROPKI2', NULL, 'WPEWIKROPKI2_num', 2),
    ('TBWR01', NULL, 'TBWR01DRU', 1), ('TBWR01', NULL, 'TBWR01WP02', 2), ('TBWR01', NULL, 'TBWR01DOKSPEC', 12),
    ('TBWR01DOK', NULL, 'TBWR01DOKLIKW', 1), ('TBWR01DOK', NULL, 'TBWR01DOKMMPLUS', 2), ('TBWR01DOK', NULL, 'TBWR01DOKDRU', 3),
    ('TBWI01', NULL, 'TBWI01GEN', 1), ('TBWI02', NULL, 'TBWI02ROZL', 1), ('TBWI02', NULL, 'TBWI02DRUROZ', 2);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('WR01', 'Ewidencja wyposażenia', 'id, id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, okres_uzytk, rok, mc', 'wp_ewidencja', 'id', true, true, true, true, 'TBSTD,TBWR01'),
    ('WPEWIKROPKI2', 'Wyszukiwanie wyposażenia', 'id, nr_inw, nazwa', 'wp_ewidencja', 'id', false, false, false, false, 'TBWPEWIKROPKI2'),
    ('WR01DOK', 'Dokumenty wyposażenia', 'id, id_wp_ewidencja, id_wp_typ_dokumentu, opera, numer, numer_dok, rok, mc, rok_kal, mc_kal, data, ilosc, ' ||
        'id_wp_osoby, id_wp_miejsca, id_wp_osoby_mm, id_wp_miejsca_mm, b_auto_lu, id_wp_dokumenty, id_z_oddzialu', 'wp_dokumenty', 'id', true, true, true, true, 'TBSTD,TBWR01DOK'),
    ('WR02WZ', 'Wydania wyposażenia', 'id, id_wp_typ_dokumentu, rok, numer_dok, id_wp_ewidencja, data, data_do', 'wp_dokumenty', 'id', true, true, false, false, 'TBSTD'),
    ('WRTYPDOK', 'Typy dokumentów', 'id, symbol, opera', 'wp_typ_dokumentu', 'symbol', true, true, false, false, 'TBSTD'),
    ('WI01', 'Grupy inwentaryzacyjne', 'id, grupa', 'wp_grupy_inw', 'id', false, false, false, false, 'TBWI01'),
    ('WI02', 'Arkusze spisowe', 'a.id, a.id_wp_grupy_inw, a.numer, a.id_wp_rejestry, a.id_wp_osoby, a.id_wp_miejsca, g.grupa, g.d_inw',
        'wp_arkusze_inw a JOIN wp_grupy_inw g ON g.id = a.id_wp_grupy_inw', 'a.id', false, true, false, true, 'TBSTD,TBWI02');
-- The columns (grid_edit G) and toolbar texts (T: the sheets' year; the search fields are ToolText items); cv_algor
-- binds a field's rule (panel_column). A new document type's id comes from the table's sequence.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.edit, c.cv, c.fun, c.par FROM iksys.a1 a JOIN (VALUES
    ('WR01', 1, 'id', 'G', false, NULL, NULL), ('WR01', 2, 'id_wp_rejestry', 'G', false, NULL, NULL), ('WR01', 3, 'nr_inw', 'G', true, NULL, NULL),
    ('WR01', 4, 'nazwa', 'G', false, NULL, NULL), ('WR01', 5, 'id_wp_jmiar', 'G', false, NULL, NULL), ('WR01', 6, 'okres_uzytk', 'G', false, NULL, NULL),
    ('WR01', 7, 'rok', 'G', false, NULL, NULL), ('WR01', 8, 'mc', 'G', false, NULL, NULL),
    ('WPEWIKROPKI2', 1, 'id', 'G', false, NULL, NULL), ('WPEWIKROPKI2', 2, 'nr_inw', 'G', false, NULL, NULL), ('WPEWIKROPKI2', 3, 'nazwa', 'G', false, NULL, NULL),
    ('WR01DOK', 1, 'id', 'G', false, NULL, NULL), ('WR01DOK', 2, 'id_wp_ewidencja', 'G', false, 'Master', 'id'), ('WR01DOK', 3, 'id_wp_typ_dokumentu', 'G', true, NULL, NULL),
    ('WR01DOK', 4, 'opera', 'G', false, NULL, NULL), ('WR01DOK', 5, 'numer', 'G', false, NULL, NULL), ('WR01DOK', 6, 'numer_dok', 'G', false, NULL, NULL),
    ('WR01DOK', 7, 'rok', 'G', false, NULL, NULL), ('WR01DOK', 8, 'mc', 'G', false, NULL, NULL), ('WR01DOK', 9, 'rok_kal', 'G', false, NULL, NULL),
    ('WR01DOK', 10, 'mc_kal', 'G', false, NULL, NULL), ('WR01DOK', 11, 'data', 'G', false, NULL, NULL), ('WR01DOK', 12, 'ilosc', 'G', false, NULL, NULL),
    ('WR01DOK', 13, 'id_wp_osoby', 'G', false, NULL, NULL), ('WR01DOK', 14, 'id_wp_miejsca', 'G', false, NULL, NULL), ('WR01DOK', 15, 'id_wp_osoby_mm', 'G', false, NULL, NULL),
    ('WR01DOK', 16, 'id_wp_miejsca_mm', 'G', false, NULL, NULL), ('WR01DOK', 17, 'b_auto_lu', 'G', false, NULL, NULL), ('WR01DOK', 18, 'id_wp_dokumenty', 'G', false, NULL, NULL),
    ('WR01DOK', 19, 'id_z_oddzialu', 'G', false, NULL, NULL),
    ('WR02WZ', 1, 'id', 'G', false, NULL, NULL), ('WR02WZ', 2, 'id_wp_typ_dokumentu', 'G', false, NULL, NULL), ('WR02WZ', 3, 'rok', 'G', false, NULL, NULL),
    ('WR02WZ', 4, 'numer_dok', 'G', false, NULL, NULL), ('WR02WZ', 5, 'id_wp_ewidencja', 'G', true, NULL, NULL), ('WR02WZ', 6, 'data', 'G', false, NULL, NULL),
    ('WR02WZ', 7, 'data_do', 'G', false, NULL, NULL),
    ('WRTYPDOK', 1, 'id', NULL, false, 'NextVal', 'wp_typ_dokumentu_id_seq'), ('WRTYPDOK', 2, 'symbol', 'G', false, NULL, NULL), ('WRTYPDOK', 3, 'opera', 'G', false, NULL, NULL),
    ('WI01', 1, 'id', 'G', false, NULL, NULL), ('WI01', 2, 'grupa', 'G', false, NULL, NULL),
    ('WI02', 0, 'rok', 'T', false, NULL, NULL), ('WI02', 1, 'id', 'G', false, NULL, NULL), ('WI02', 2, 'id_wp_grupy_inw', 'G', true, NULL, NULL),
    ('WI02', 3, 'numer', 'G', false, NULL, NULL), ('WI02', 4, 'id_wp_rejestry', 'G', false, NULL, NULL), ('WI02', 5, 'id_wp_osoby', 'G', false, NULL, NULL),
    ('WI02', 6, 'id_wp_miejsca', 'G', false, NULL, NULL), ('WI02', 7, 'grupa', 'G', false, NULL, NULL), ('WI02', 8, 'd_inw', 'G', false, NULL, NULL)
) c (panel, lp, name, edit, cv, fun, par) ON c.panel = a.object_name;
