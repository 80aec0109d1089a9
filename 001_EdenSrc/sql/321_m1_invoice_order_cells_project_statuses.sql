-- M1: what a user gives an invoice (SR01) and an order (OR01, OR02) and their lines, and the projects' statuses.
-- written from their callers: 008 CvSprzedaz/SR01_id_kontr_perso.cs (A03: the contractor's payment method, discount
-- and price list once zlepr is 'K'), AvZamowienia/OR01.cs (A09: the order's contractor), OR01.cs/OR02.cs (A42: the
-- orders of a register, by rok_kal and numer), CvZamowienia OR01SPEC_id_mg_slin / OR02SPEC (the line's index, and its
-- warehouse: "Uzupełnij magazyn !!!"), Produkcja/BPRO00ZS.cs (the statuses of firma_slownik 'PROSTATUS').

-- SR01: the invoice's contractor (its rule A03 reads his payment method, discount and price list) and payment method; a
-- project's (PRO00: its A09 compares them among the columns a user edits) and an outside order's from a demand's (OR02NAP).
UPDATE iksys.a2 SET class_name = 'KontrPerso', grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01', 'OR01', 'OR02NAP', 'PRO00') AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, spzap AS k FROM mg_spzap ORDER BY spzap, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01', 'PRO00') AND a2.mapping_name = 'id_mg_spzap';

-- OR01, OR02: the order's register and number (A42 lists a register's orders by them) and contractor (OR02 showed
-- neither number nor contractor).
UPDATE iksys.a1 SET _select = _select || ', numer, id_kontr_perso' WHERE object_name = 'OR02' AND _select !~ 'id_kontr_perso';
UPDATE iksys.a1 SET _select = _select || ', numer' WHERE object_name = 'OR01' AND _select !~ 'numer';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, v.lp, v.c, v.c, v.k, 'G' FROM iksys.a1 a,
    (VALUES ('OR01', 7, 'numer', 'TextBox'), ('OR02', 4, 'numer', 'TextBox'), ('OR02', 5, 'id_kontr_perso', 'KontrPerso')) v (o, lp, c, k)
WHERE a.object_name = v.o AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = v.c);
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, rejestr AS k FROM mg_zam_rejestry ORDER BY rejestr, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01', 'OR02', 'OR02NAP') AND a2.mapping_name = 'id_mg_zam_rejestry';
-- An outside order's project, as a warehouse document's (MR01) is typed.
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OR02' AND a2.mapping_name = 'id_projekt';

-- The lines: an own order's index, and a demand's order line's (OR02NAPSPEC, its rule OR02NAPSPEC_id_mg_slin), picked as an
-- outside order's is (MSLINKROPKI4), an outside order's line its warehouse;
-- the unit conversion of both, whose rules (OR01SPEC_/OR02SPEC_id_mg_przeliczniki) count the quantity, typed as a sales
-- or warehouse line's is (SR01POZ, MR01SPEC).
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01SPEC', 'OR02NAPSPEC') AND a2.mapping_name = 'id_mg_slin';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OR02SPEC' AND a2.mapping_name = 'id_mg_magazyny';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01SPEC', 'OR02SPEC') AND a2.mapping_name = 'id_mg_przeliczniki';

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

-- The orders' and offers' currency, whose rules (OR01_, OR02_, OR02NAP_, PRR01_id_ks_waluta) read the chosen one's rate,
-- and a project's (PRO00); an offer's register (PRR01, its orders listed by register); a project's two users (PRO00).
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, symbw AS k FROM ks_waluta ORDER BY symbw, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01', 'OR02', 'OR02NAP', 'PRR01', 'PRO00') AND a2.mapping_name = 'id_ks_waluta';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, rejestr AS k FROM kraty.kr_rejestry_ofert ORDER BY rejestr, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR01' AND a2.mapping_name = 'id_kr_rejestry_ofert';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, real_name AS k FROM iksys.users ORDER BY real_name, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRO00' AND a2.mapping_name IN ('id_users2', 'id_users3');

-- Columns of their table that the panels' own routines read (SR01POZ's opening: the line's currency, rate, location,
-- warehouse price and contract flag; SR02POZ, SR03POZ, MR01SPEC, OCR06) or write (MR01SPEC's kwotaw, SR01's icolor,
-- SR03POZ's VAT, months and second name, stored by the host's save): their list shows them.
CREATE TEMP TABLE m1_czyta (o text, c text, zapis boolean);
INSERT INTO m1_czyta VALUES ('MR01SPEC', 'id_mg_slin_new', false), ('MR01SPEC', 'kwotaw', true), ('OCR06', 'id_sl_receptura', false),
    ('SR01', 'icolor', true), ('SR01POZ', 'cena3', false), ('SR01POZ', 'data_kurs', false), ('SR01POZ', 'id_ks_waluta', false),
    ('SR01POZ', 'id_mg_lokalizacja', false), ('SR01POZ', 'kurs', false), ('SR01POZ', 'um_cyw', false), ('SR02POZ', 'kod_kreskowy', false),
    ('SR03POZ', 'cena0', false), ('SR03POZ', 'id_sl_vat', true), ('SR03POZ', 'il_mc', true), ('SR03POZ', 'nazwa2', true);
UPDATE iksys.a1 a SET _select = a._select || ', ' || (SELECT string_agg(c, ', ') FROM m1_czyta WHERE o = a.object_name)
WHERE a.object_name IN (SELECT o FROM m1_czyta);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 300 + row_number() OVER (PARTITION BY a.id ORDER BY v.c), v.c, v.c, 'TextBox' FROM iksys.a1 a JOIN m1_czyta v ON v.o = a.object_name
WHERE v.zapis AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = v.c);
DROP TABLE m1_czyta;

-- The other hidden references whose column rule (cv_algor) the code sets out for a user's entry: a cell each, the
-- contractor's as SR01's, an item's picked as OR02SPEC's (MSLINKROPKI4), a document's currency as an order's, the rest
-- typed (their rules check or fill from them, as MR01SPEC's unit conversion).
UPDATE iksys.a2 SET class_name = 'KontrPerso', grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a2.mapping_name = 'id_kontr_perso' AND a.object_name IN ('PKPREJ3', 'PKPREJ4', 'MR07');
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a2.mapping_name = 'id_mg_slin' AND a.object_name IN ('OCR05SPEC', 'MR06SPEC', 'OCR02SPEC', 'PRR01OFERT', 'PKPREJ2SPEC', 'PRR02OFERT');
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, symbw AS k FROM ks_waluta ORDER BY symbw, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR01' AND a2.mapping_name = 'id_ks_waluta';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (
    ('PRO01ZAM2', 'id_mg_przeliczniki'), ('PKPREJ2', 'id_zallelor_slurz'), ('OCR03', 'id_sl_trawersa'), ('PKPREJ2', 'id_kontr_os_kontakt'),
    ('PKPREJ2', 'id_zallelor_sl_dodatki1'), ('PKPREJ2', 'id_zallelor_sl_dodatki2'), ('PKPREJ2', 'id_zallelor_sl_dodatki3'),
    ('PKPREJ2', 'id_zallelor_sl_dodatki4'), ('PKPREJ6', 'id_ks_faz'), ('MR01', 'id_mg_pojazdy'), ('PRR07P', 'id_kr_szablony_teksty'),
    ('MR02', 'id_sl_zlece'), ('PRO10', 'id_ka_perso'), ('PRO10', 'id_zallelor_slurz'), ('PKPREJ2SPEC', 'id_ks_planharm'));

-- The rest of M1's hidden references to a dictionary, a contractor or an item: a cell each, as above.
UPDATE iksys.a2 SET class_name = 'KontrPerso', grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a2.mapping_name = 'id_kontr_perso' AND a.object_name IN ('PKPREJ2', 'PKPREJ2SPEC', 'SR04', 'SR07SPEC');
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a2.mapping_name = 'id_mg_slin' AND a.object_name IN ('MI04SPEC', 'PRO01ZAM2', 'SR04');
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = v.s FROM iksys.a1 a, (VALUES
    ('id_mg_magazyny', 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'),
    ('id_mg_grupy_inw', 'SELECT id AS v, coalesce(grupa, '''') || '' '' || coalesce(d_inw::text, '''') AS k FROM mg_grupy_inw ORDER BY d_inw, id'),
    ('id_ka_perso', 'SELECT id AS v, nazwisko || '' '' || coalesce(imie, '''') AS k FROM ka_perso ORDER BY nazwisko, imie, id'),
    ('id_mg_grupy', 'SELECT id AS v, kods AS k FROM mg_grupy ORDER BY kods, id'),
    ('id_mg_rejestry', 'SELECT id AS v, rejestr AS k FROM mg_rejestry ORDER BY rejestr, id'),
    ('id_mg_parkomaty', 'SELECT id AS v, parkomat AS k FROM mg_parkomaty ORDER BY parkomat, id'),
    ('id_kontr', 'SELECT id AS v, skrot AS k FROM kontr ORDER BY skrot, id'),
    ('id_sl_trawersa', 'SELECT id AS v, numer::text AS k FROM ocynk.sl_trawersa ORDER BY numer, id'),
    ('id_zallelor_slurz', 'SELECT id AS v, nr_rejestracyjny AS k FROM zallelor_slurz ORDER BY nr_rejestracyjny, id'),
    ('id_zallelor_slurz2', 'SELECT id AS v, nr_rejestracyjny AS k FROM zallelor_slurz ORDER BY nr_rejestracyjny, id'),
    ('id_zallelor_sl_dodatki1', 'SELECT id AS v, nazwa AS k FROM zallelor_sl_dodatki ORDER BY nazwa, id'),
    ('id_zallelor_sl_dodatki2', 'SELECT id AS v, nazwa AS k FROM zallelor_sl_dodatki ORDER BY nazwa, id'),
    ('id_zallelor_sl_dodatki3', 'SELECT id AS v, nazwa AS k FROM zallelor_sl_dodatki ORDER BY nazwa, id'),
    ('id_zallelor_sl_dodatki4', 'SELECT id AS v, nazwa AS k FROM zallelor_sl_dodatki ORDER BY nazwa, id'),
    ('id_zallelor_dzienne_grupy', 'SELECT id AS v, segmentacja AS k FROM zallelor_dzienne_grupy ORDER BY segmentacja, id'),
    ('id_ks_waluta', 'SELECT id AS v, symbw AS k FROM ks_waluta ORDER BY symbw, id')) v (c, s)
WHERE a.id = a2.id_a1 AND a2.mapping_name = v.c AND coalesce(a2.grid_edit, '') = '' AND (a.object_name, v.c) IN (
    ('MI01', 'id_mg_magazyny'), ('MR02S', 'id_mg_magazyny'), ('MR06', 'id_mg_magazyny'), ('MI02', 'id_mg_grupy_inw'),
    ('MI03', 'id_mg_grupy_inw'), ('MI04', 'id_mg_grupy_inw'), ('PKPOPERATOR', 'id_ka_perso'), ('MR06', 'id_ka_perso'),
    ('PKPREJ2', 'id_ka_perso'), ('MS01', 'id_mg_grupy'), ('SR02', 'id_mg_rejestry'), ('SR06SPEC', 'id_mg_parkomaty'),
    ('PRR06', 'id_kontr'), ('OCR06', 'id_sl_trawersa'), ('PKPREJ3', 'id_zallelor_slurz'), ('PKPREJ4', 'id_zallelor_slurz'),
    ('PKPS09UB', 'id_zallelor_slurz'), ('PKPREJ2', 'id_zallelor_slurz2'), ('PKPS09', 'id_zallelor_sl_dodatki1'),
    ('PKPS09', 'id_zallelor_sl_dodatki2'), ('PKPS09', 'id_zallelor_sl_dodatki3'), ('PKPS09', 'id_zallelor_sl_dodatki4'),
    ('PKPREJ3', 'id_zallelor_dzienne_grupy'), ('PRS07K', 'id_ks_waluta'), ('PRS07KW', 'id_ks_waluta'));
