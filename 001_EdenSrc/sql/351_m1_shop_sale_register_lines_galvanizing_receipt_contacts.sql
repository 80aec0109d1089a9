-- The shop's sale SR02 and its lines SR02POZ (112_fiscal.sql) as the receipt's print SKLEPPARAGON reads them, and the
-- contact persons of a galvanizing receipt as its prints read them.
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

-- A galvanizing receipt's contact persons (ocynk.oc_kontakt beside the offers', printed by BOCR02DRUO and BOCR02DRUPZ):
-- the contractor picked on a new receipt (OCR02_id_kontr_perso, its rule now on) gives it his contact person;
-- changed on a saved receipt, its contacts go. The rule shows the contractor in f_id_kontr_perso (a shown column, never
-- saved, as OCR05's).
ALTER TABLE ocynk.oc_kontakt ADD COLUMN IF NOT EXISTS id_oc_przyjecie bigint;
-- ocynk.przepisz_osoba_kontakt(contact person, offer, receipt): the contractor's contact person named for the offer or receipt.
CREATE OR REPLACE FUNCTION ocynk.przepisz_osoba_kontakt(_id_kontr_os_kontakt bigint, _id_oc_oferta bigint, _id_oc_przyjecie bigint)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ocynk.oc_kontakt (id_kontr_os_kontakt, id_oc_oferta, id_oc_przyjecie) VALUES (_id_kontr_os_kontakt, _id_oc_oferta, _id_oc_przyjecie)
$$;
UPDATE iksys.a1 SET _select = _select || ', id_kontr_perso AS f_id_kontr_perso' WHERE object_name = 'OCR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT a.id, 20, 'f_id_kontr_perso', 'f_id_kontr_perso', 'TextBox' FROM iksys.a1 a WHERE a.object_name = 'OCR02';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OCR02' AND a2.mapping_name = 'id_kontr_perso';
