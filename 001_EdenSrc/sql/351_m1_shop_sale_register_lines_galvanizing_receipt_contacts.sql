-- The shop's sale SR02 and its lines SR02POZ (112_fiscal.sql) as the receipt's print SKLEPPARAGON reads them, and the
-- contact persons of a galvanizing receipt as its prints read them (issue 139).
-- written from their callers: 008 SprzFunkcje/SKLEPPARAGON.cs, LorriNix/SR02.cs, CvSprzedaz/SR02POZ_id_mg_kpr.cs,
-- SR02POZ_kod_kreskowy.cs, CvMagazyn/OCR02_id_kontr_perso.cs; 017 OCWydruki/BOCR02DRUO.cs, BOCR02DRUPZ.cs

-- The register is picked on SR02's strip (SKLEPPARAGON reloads the sales of its value, SR02's A30 reads its warehouse),
-- a new sale is of it and of the calendar year and month (the reload's too). The sale the receipts' lines are stored
-- under (mg_paragony.id_mg_sprzedaz) is typed beside it, empty at first: its caption was read as its value.
UPDATE iksys.a7 SET class_name = 'ToolCombo', tekst = '', click = '', click_par = '', hint = 'Rejestr',
    cb_select = 'SELECT id AS v, rejestr AS k FROM mg_rejestry ORDER BY rejestr, id'
WHERE object_name = 'SR02_id_mg_rejestry';
UPDATE iksys.a7 SET tekst = '', hint = 'Sprzedaż' WHERE object_name = 'SR02_id';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id_mg_rejestry', ':SR02_id_mg_rejestry'), ('rok_kal', ':rokKal'), ('mc_kal', ':mcKal')) v (c, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR02' AND a2.mapping_name = v.c;

-- A sale's line takes its item as a batch in stock picked from the batch lookup (SR02POZ_id_mg_kpr fills its name,
-- unit, VAT rate and prices; SR02POZ_kod_kreskowy opens the lookup there), its unit and VAT rate picked from their lists
-- (the receipt's lines are those with both); the barcode cell is where SKLEPPARAGON puts the next sale's first line.
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'SKPRKROPKI' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'SR02POZ' AND a2.mapping_name = 'id_mg_kpr';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = v.s FROM iksys.a1 a,
    (VALUES ('id_mg_jmiar', 'SELECT id AS v, jmiar AS k FROM mg_jmiar ORDER BY jmiar, id'),
        ('id_sl_vat', 'SELECT id AS v, st_vat AS k FROM sl_vat ORDER BY st_vat, id')) v (c, s)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR02POZ' AND a2.mapping_name = v.c;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 27, 'kod_kreskowy', 'Kod kreskowy', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'SR02POZ';
