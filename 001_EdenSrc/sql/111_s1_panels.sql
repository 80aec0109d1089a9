-- Parts 011 (Algor.S1) and 019 (Report.S1): what the S1 module form MMS1 offers. The modules
-- form's entry opens it in the module's session (:modul S1: its period from iksys.moduly and
-- iksys.users_mc); its menu opens the tabs of the asset register (TR01: the asset card drawn by
-- the panel's own script, its delete check, the asset export and the fixed-asset reports), the
-- depreciation jobs (BTF01, BTF04) and the stocktaking panels (groups TI01, sheets TI02, their
-- items TI02S with the scanned number's rule, difference sheets TI03 with its search).
UPDATE iksys.a7 SET click_par = 'S1 Środki trwałe|:modul;S1;:nrFormatki;11|1|MMS1' WHERE object_name IN ('MMMODS1', 'TBSRODKI');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMS1TR01', 'MenuItem', 'Ewidencja środków trwałych', 'OpenTab', 'TABTR01|', ''),
    ('MMS1AMORT', 'MenuItem', 'Amortyzacja', NULL, NULL, ''),
    ('MMS1BTF01', 'MenuItem', 'Obliczenie amortyzacji', 'RunAlgor', 'BTF01|0', ''),
    ('MMS1BTF04', 'MenuItem', 'Generowanie planu amortyzacji', 'RunAlgor', 'BTF04|0', ''),
    ('MMS1TI01', 'MenuItem', 'Grupy inwentaryzacyjne', 'OpenTab', 'TABTI01|', ''),
    ('MMS1TI02', 'MenuItem', 'Arkusze spisowe', 'OpenTab', 'TABTI02|', ''),
    ('MMS1TI02S', 'MenuItem', 'Pozycje arkuszy spisowych', 'OpenTab', 'TABTI02S|', ''),
    ('MMS1TI03', 'MenuItem', 'Arkusze różnic', 'OpenTab', 'TABTI03|', ''),
    ('TBTR01EXP', 'ToolButton', 'Eksport środków trwałych', 'RunAlgor', 'BTR01EXP|0', ''),
    ('TBTR01PLANAM', 'ToolButton', 'Plan amortyzacji', 'RapGrid', 'PLANAM', ''),
    ('TBTR01PODATEK', 'ToolButton', 'Podatek od nieruchomości', 'RapGrid', 'PODATEKGRUNT', ''),
    ('TBTI01A', 'ToolButton', 'Generowanie arkuszy spisowych', 'RunAlgor', 'BTI01A|0', ''),
    ('TBTI02B', 'ToolButton', 'Generowanie arkusza różnic', 'RunAlgor', 'BTI02B|0', ''),
    ('TBTI02C', 'ToolButton', 'Plik wymiany', 'RunAlgor', 'BTI02C|0', ''),
    ('TBTI03RAP', 'ToolButton', 'Różnice inwentaryzacyjne', 'RapGrid', 'BTI03RAP', '');

-- A sub-menu's items follow their parent (the menu is built in lpfor order; the depreciation jobs
-- sit in the sub-menu Amortyzacja, whose items run their script with the form's session); Wyloguj stays last.
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMS1' AND object_name = 'MMWYLOGUJ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMS1', NULL, 'MMS1TR01', 1), ('MMS1', NULL, 'MMS1AMORT', 2), ('MMS1', 'MMS1AMORT', 'MMS1BTF01', 3), ('MMS1', 'MMS1AMORT', 'MMS1BTF04', 4),
    ('MMS1', NULL, 'MMS1TI01', 5), ('MMS1', NULL, 'MMS1TI02', 6), ('MMS1', NULL, 'MMS1TI02S', 7), ('MMS1', NULL, 'MMS1TI03', 8),
    ('TABTR01', NULL, 'TR01', 1), ('TABTI01', NULL, 'TI01', 1), ('TABTI02', NULL, 'TI02', 1), ('TABTI02S', NULL, 'TI02S', 1), ('TABTI03', NULL, 'TI03', 1),
    ('TBTR01', NULL, 'TBTR01EXP', 1), ('TBTR01', NULL, 'TBTR01PLANAM', 2), ('TBTR01', NULL, 'TBTR01PODATEK', 3),
    ('TBTI01', NULL, 'TBTI01A', 1), ('TBTI02', NULL, 'TBTI02B', 1), ('TBTI02', NULL, 'TBTI02C', 2), ('TBTI03', NULL, 'TBTI03RAP', 1);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('TR01', 'Środki trwałe', 'e.id, e.nrinw, e.nazwa', 'st_stewi e', 'e.nrinw', true, true, true, true, 'TBSTD,TBTR01'),
    ('TI01', 'Grupy inwentaryzacyjne', 'id, grupa', 'st_grupa', 'id', false, false, false, false, 'TBTI01'),
    ('TI02', 'Arkusze spisowe', 'a.id, a.id_st_grupa, g.grupa, g.d_inwentaryzacji', 'st_arkusz a JOIN st_grupa g ON g.id = a.id_st_grupa', 'a.id', false, false, false, false, 'TBTI02'),
    ('TI02S', 'Pozycje arkuszy spisowych', 'id, nrinw, id_st_stewi, nazwa', 'st_arkusz_poz', 'id', false, true, false, false, 'TBSTD'),
    ('TI03', 'Arkusze różnic', 'a.id, a.id_st_grupa, a.nr_arkusza', 'v_st_arkusz a', 'a.id', false, false, false, false, 'TBTI03');
-- The columns (grid_edit G), the toolbar's year and search text (T); cv_algor binds a field's rule
-- (TI02S_nrinw on the scanned number, TI03_szukaj on the search text's Enter).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit, c.cv FROM iksys.a1 a JOIN (VALUES
    ('TR01', 1, 'id', 'id', 'G', false), ('TR01', 2, 'nrinw', 'Numer inwentarzowy', 'G', false), ('TR01', 3, 'nazwa', 'Nazwa', 'G', false),
    ('TI01', 0, 'rok', 'Rok', 'T', false), ('TI01', 1, 'id', 'id', 'G', false), ('TI01', 2, 'grupa', 'Grupa', 'G', false),
    ('TI02', 0, 'rok', 'Rok', 'T', false), ('TI02', 1, 'id', 'id', 'G', false), ('TI02', 2, 'id_st_grupa', 'Grupa (id)', 'G', false),
    ('TI02', 3, 'grupa', 'Grupa', 'G', false), ('TI02', 4, 'd_inwentaryzacji', 'Data inwentaryzacji', 'G', false),
    ('TI02S', 1, 'id', 'id', 'G', false), ('TI02S', 2, 'nrinw', 'Numer inwentarzowy', 'G', true), ('TI02S', 3, 'id_st_stewi', 'Środek trwały (id)', 'G', false),
    ('TI02S', 4, 'nazwa', 'Nazwa', 'G', false),
    ('TI03', 0, 'rok', 'Rok', 'T', false), ('TI03', 0, 'szukaj', 'Szukaj', 'T', true), ('TI03', 1, 'id', 'id', 'G', false),
    ('TI03', 2, 'id_st_grupa', 'Grupa (id)', 'G', false), ('TI03', 3, 'nr_arkusza', 'Numer arkusza', 'G', false)
) c (panel, lp, name, tekst, edit, cv) ON c.panel = a.object_name;
