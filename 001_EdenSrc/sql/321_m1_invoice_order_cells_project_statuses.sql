-- M1: what a user gives an invoice (SR01) and an order (OR01, OR02) and their lines, and the projects' statuses.
-- written from their callers: 008 CvSprzedaz/SR01_id_kontr_perso.cs (A03: the contractor's payment method, discount
-- and price list once zlepr is 'K'), AvZamowienia/OR01.cs (A09: the order's contractor), OR01.cs/OR02.cs (A42: the
-- orders of a register, by rok_kal and numer), CvZamowienia OR01SPEC_id_mg_slin / OR02SPEC (the line's index, and its
-- warehouse: "Uzupełnij magazyn !!!"), Produkcja/BPRO00ZS.cs (the statuses of firma_slownik 'PROSTATUS').

-- SR01: the invoice's contractor (its rule A03 reads his payment method, discount and price list) and payment method.
UPDATE iksys.a2 SET class_name = 'KontrPerso', grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01', 'OR01') AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, spzap AS k FROM mg_spzap ORDER BY spzap, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR01' AND a2.mapping_name = 'id_mg_spzap';

-- OR01, OR02: the order's register and number (A42 lists a register's orders by them) and contractor (OR02 showed
-- neither number nor contractor).
UPDATE iksys.a1 SET _select = _select || ', numer, id_kontr_perso' WHERE object_name = 'OR02' AND _select !~ 'id_kontr_perso';
UPDATE iksys.a1 SET _select = _select || ', numer' WHERE object_name = 'OR01' AND _select !~ 'numer';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, v.lp, v.c, v.c, v.k, 'G' FROM iksys.a1 a,
    (VALUES ('OR01', 7, 'numer', 'TextBox'), ('OR02', 4, 'numer', 'TextBox'), ('OR02', 5, 'id_kontr_perso', 'KontrPerso')) v (o, lp, c, k)
WHERE a.object_name = v.o AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = v.c);
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, rejestr AS k FROM mg_zam_rejestry ORDER BY rejestr, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01', 'OR02') AND a2.mapping_name = 'id_mg_zam_rejestry';

-- The lines: an own order's index picked as an outside order's is (MSLINKROPKI4), an outside order's line its warehouse.
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR01SPEC' AND a2.mapping_name = 'id_mg_slin';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OR02SPEC' AND a2.mapping_name = 'id_mg_magazyny';

-- The projects' statuses (BPRO00ZS "Zmień status" lists firma_slownik 'PROSTATUS', its codes numeric): the dictionary
-- ships, its statuses entered on a panel under M1's Słowniki.
INSERT INTO firma_slownik (kods) SELECT 'PROSTATUS' WHERE NOT EXISTS (SELECT 1 FROM firma_slownik WHERE kods = 'PROSTATUS');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
VALUES ('M1SLPROSTATUS', 'Statusy projektów', 'id, id_firma_slownik, kods, opis', 'firma_slownik_poz',
    'id_firma_slownik = (SELECT id FROM firma_slownik WHERE kods = ''PROSTATUS'')', 'kods', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, v.lp, v.c, v.t, 'TextBox', v.g, v.f, v.p FROM iksys.a1 a,
    (VALUES (1, 'id', 'id', NULL, 'NextVal', 'firma_slownik_poz_id_seq'),
        (2, 'id_firma_slownik', 'id_firma_slownik', NULL, 'Select', 'SELECT id FROM firma_slownik WHERE kods = ''PROSTATUS'''),
        (3, 'kods', 'Kod', 'G', NULL, NULL), (4, 'opis', 'Status', 'G', NULL, NULL)) v (lp, c, t, g, f, p)
WHERE a.object_name = 'M1SLPROSTATUS';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMM1SLPROSTATUS', 'MenuItem', 'Statusy projektów', 'OpenTab', 'TABM1SLPROSTATUS|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1SLOW', 'MMM1SLPROSTATUS', 127), ('TABM1SLPROSTATUS', NULL, 'M1SLPROSTATUS', 1);
