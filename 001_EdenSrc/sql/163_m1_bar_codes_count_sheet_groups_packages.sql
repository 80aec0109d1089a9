-- Part 008's column rules and panels of folders AvZamowienia, CalleMex, Cooler, CvMagazyn, CvSprzedaz.

-- MS01KK (an item's bar codes, below MS01): a scan while the panel holds focus (MyGridDataBoundGrid.ProcessBuffer,
-- status 4 of the column's `other`: the code handed on as the variable BarCode) runs MS01KK_kod_kreskowy's A04,
-- which writes the scanned code into the row in edit (SaveField): the codes are edited.
-- written from its caller: 008_QualaTroAlgorM1/src/CvMagazyn/MS01KK_kod_kreskowy.cs
UPDATE iksys.a1 SET enable_update = true WHERE object_name = 'MS01KK';
UPDATE iksys.a2 SET cv_algor = true, grid_edit = 'G', other = '4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'MS01KK' AND a2.mapping_name = 'kod_kreskowy';

-- MI02 (count sheets): the group typed on a sheet shows its warehouse and count date (MI02_grupa, after the change):
-- the sheets' view adds them as columns shown, not written (var_ctrl 3), as MI04's view has them.
-- written from its caller: 008_QualaTroAlgorM1/src/CvMagazyn/MI02_grupa.cs
CREATE OR REPLACE VIEW mg.v_asn_bc AS SELECT a.id, a.id_mg_grupy_inw, a.nr_arkusza, (SELECT g.grupa FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS grupa,
    (SELECT g.rok FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS rok,
    (SELECT m.magazyn FROM mg_grupy_inw g JOIN mg_magazyny m ON m.id = g.id_mg_magazyny WHERE g.id = a.id_mg_grupy_inw) AS magazyn,
    (SELECT g.d_inw FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS d_inw FROM mg_asn_bc a;
UPDATE iksys.a1 SET _select = _select || ', magazyn, d_inw' WHERE object_name = 'MI02' AND NOT 'magazyn' = ANY (string_to_array(_select, ', '));
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl)
SELECT a.id, 5 + c.lp, c.name, c.name, 'TextBox', 'G', 3 FROM iksys.a1 a, unnest(ARRAY['magazyn', 'd_inw']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MI02' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MI02' AND a2.mapping_name = 'grupa';

-- PACZKI2POZ (Paczki, on the Produkcja menu): its own script runs (av_algor); A37 names the label printer the
-- packages' QR labels (KODYQR) go to when printed from the report window.
-- written from its caller: 008_QualaTroAlgorM1/src/CalleMex/KSOSKONTAKT.cs (class PACZKI2POZ)
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'PACZKI2POZ';

-- MS01PRZEL (an item's unit conversions, below MS01 by its button): the conversions of mg_przeliczniki of the item
-- (id_mg_slin, as SR01POZ_id_mg_przeliczniki counts them), edited; typing the designation (oznaczenie, a fraction
-- of the unit) sets the factor to its whole inverse (MS01PRZEL_oznaczenie, after the change).
-- written from its callers: 008_QualaTroAlgorM1/src/CvMagazyn/MS01PRZEL_oznaczenie.cs, CvSprzedaz/SR01POZ_id_mg_przeliczniki.cs
ALTER TABLE mg_przeliczniki ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS oznaczenie numeric(14,4);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('MS01PRZEL', 'Przeliczniki', 'id, id_mg_slin, id_mg_jmiar, oznaczenie, przelicznik', 'mg_przeliczniki', 'id_mg_slin = :MASTER.id', 'id',
        true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.lp > 2 THEN 'G' END, c.name = 'oznaczenie' FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MS01PRZEL';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MS01PRZEL' AND a2.mapping_name = 'id_mg_slin';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'mg_przeliczniki_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MS01PRZEL' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1MS01PRZEL', 'ToolButton', 'Przeliczniki', 'OpenSpec', 'MS01PRZELD|MS01PRZEL');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1MS01PRZEL', 2), ('MS01PRZELD', NULL, 'MS01PRZEL', 1);

-- PRR03 (Listy produkcyjne, sub-menu Kraty): an order's package (id_kr_paczki) goes to production on numbered lists
-- (nrlistyproduk) of a year, with a status (-1 cancelled, 1 sent to production, 2 or 3 finished, as the rules
-- compare it); its own rules on: adding asks for the year chosen on its tool strip (the new list takes it), a
-- cancelled, sent or finished list is not edited; the package chosen brings its order (LanraVan's
-- PRR03_id_kr_paczki), and is not changed on a list with lines. PRR03POZ below it (its button): the list's lines,
-- each a package line (id_kr_paczki_spec) offered from the list's package; none is added, edited or deleted on a
-- cancelled, sent or finished list.
-- written from its callers: 008 CalleMex/PRR03.cs, PRR03POZ.cs, LanraVan/PRR03_id_kr_paczki.cs, 006 KratyFunkcje/PRR03FA.cs,
-- 017 TelnoLin/REZERWMAT.cs, 001 KratyPaczki.cs
CREATE TABLE IF NOT EXISTS kraty.kr_listyproduk (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_listyproduk ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS nrlistyproduk integer,
    ADD COLUMN IF NOT EXISTS id_kr_paczki bigint, ADD COLUMN IF NOT EXISTS id_kr_zlec bigint, ADD COLUMN IF NOT EXISTS status integer,
    ADD COLUMN IF NOT EXISTS id_mg_velsavik_array bigint[];
CREATE TABLE IF NOT EXISTS kraty.kr_listyproduk_spec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_listyproduk_spec ADD COLUMN IF NOT EXISTS id_kr_listyproduk bigint, ADD COLUMN IF NOT EXISTS id_kr_paczki_spec bigint;
ALTER TABLE kraty.kr_zlec_spec ADD COLUMN IF NOT EXISTS lpkmk integer;
ALTER TABLE kraty.kr_zlec_dodatki ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS dlugosc numeric(14,2);
ALTER TABLE kraty.kr_paczki_spec ADD COLUMN IF NOT EXISTS id_kr_zlec_dodatki bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR03', 'Listy produkcyjne', 'id, rok_kal, nrlistyproduk, id_kr_paczki, id_kr_zlec, status', 'kraty.kr_listyproduk', NULL, 'rok_kal, nrlistyproduk',
        true, true, true, true, 'TBSTD,TBPRR03'),
    ('PRR03POZ', 'Pozycje listy produkcyjnej', 'id, id_kr_listyproduk, id_kr_paczki_spec', 'kraty.kr_listyproduk_spec', 'id_kr_listyproduk = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END, (a.object_name, c.name) = ('PRR03', 'id_kr_paczki')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('PRR03', 'PRR03POZ');
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':PRR03_rok_kal' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR03' AND a2.mapping_name = 'rok_kal';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR03POZ' AND a2.mapping_name = 'id_kr_listyproduk';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = c.seq FROM iksys.a1 a, (VALUES ('PRR03', 'kraty.kr_listyproduk_id_seq'),
    ('PRR03POZ', 'kraty.kr_listyproduk_spec_id_seq')) c (panel, seq) WHERE a.id = a2.id_a1 AND a.object_name = c.panel AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('PRR03_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok'),
    ('M1PRR03POZ', 'ToolButton', 'Pozycje listy produkcyjnej', 'OpenSpec', 'PRR03D|PRR03POZ', NULL, NULL),
    ('MMPRR03', 'MenuItem', 'Listy produkcyjne', 'OpenTab', 'TABPRR03|', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR03', NULL, 'PRR03_rok_kal', 1), ('TBPRR03', NULL, 'M1PRR03POZ', 2), ('PRR03D', NULL, 'PRR03POZ', 1),
    ('TABPRR03', NULL, 'PRR03', 1), ('MMM1', 'MMM1KRATY', 'MMPRR03', 89);

-- PRR06KDOW (below a shipment's delivery PRR06KSPEC, by its button): the warehouse documents issued for the delivery
-- (mg_velsavik of name_table kr_wysylki_kontr and id_table the delivery, as BPRR06VELSAVIK* issue and refresh them);
-- its own script on: a document is not deleted while the delivery has a document on an invoice.
-- written from its callers: 008 CalleMex/PRR06KDOW.cs, 006 KratyFunkcje/BPRR06VELSAVIK1.cs
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS name_table text, ADD COLUMN IF NOT EXISTS id_table bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR06KDOW', 'Dokumenty dostawy', 'id, id_mg_dowody, numer, data, id_mg_sprzedaz', 'mg_velsavik',
        'name_table = ''kr_wysylki_kontr'' AND id_table = :MASTER.id', 'data, numer', false, false, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR06KDOW';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1PRR06KDOW', 'ToolButton', 'Dokumenty dostawy', 'OpenSpec', 'PRR06KDOWD|PRR06KDOW');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR06KSPEC', NULL, 'M1PRR06KDOW', 2), ('PRR06KDOWD', NULL, 'PRR06KDOW', 1);
