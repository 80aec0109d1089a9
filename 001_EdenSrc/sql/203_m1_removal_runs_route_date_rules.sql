-- Part 008's folders AvZamowienia, CalleMex, Cooler, CvMagazyn, CvSprzedaz: the removal runs' (SR07,
-- shipped by 111_b1_panels.sql as a read-only tab of MMB1) field rules. A run is added and edited on its tab; its
-- date is checked against the working month (SR07_data: a warning only) and its route gives the vehicle's
-- registration number while the run has none (SR07_id_sl_trasa).
-- written from its callers: 008 CvSprzedaz/SR07_data.cs, SR07_id_sl_trasa.cs
ALTER TABLE sl_trasa ADD COLUMN IF NOT EXISTS nr_rejestracyjny text;
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, _select = _select || ', id_sl_trasa' WHERE object_name = 'SR07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, cb_select)
SELECT a.id, 5, 'id_sl_trasa', 'Trasa', 'TextBox', 'G', true, 'SELECT id AS v, numer AS k FROM sl_trasa ORDER BY numer, id'
FROM iksys.a1 a WHERE a.object_name = 'SR07';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR07' AND a2.mapping_name = 'data';

-- A shop sale's line (SR02POZ, shipped by 112_fiscal.sql below SR02): the batch chosen on a sale line (opera '2')
-- fills the line from the stock card v_kpr: the name, unit, VAT rate, PKWiU, purchase and sale prices, serial number
-- and expiry date (SR02POZ_id_mg_kpr).
-- written from its caller: 008 CvSprzedaz/SR02POZ_id_mg_kpr.cs
UPDATE iksys.a1 SET _select = _select || ', opera, id_mg_kpr, pkwiu, cena0, nr_seryjny, d_waznosci' WHERE object_name = 'SR02POZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, 20 + c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name <> 'opera' THEN 'G' END, c.name = 'id_mg_kpr',
    CASE WHEN c.name = 'opera' THEN 'Self' END, CASE WHEN c.name = 'opera' THEN '2' END
FROM iksys.a1 a, (VALUES (1, 'opera', 'opera'), (2, 'id_mg_kpr', 'Partia'), (3, 'pkwiu', 'PKWiU'), (4, 'cena0', 'Cena zakupu'),
    (5, 'nr_seryjny', 'Numer seryjny'), (6, 'd_waznosci', 'Data ważności')) c (lp, name, tekst)
WHERE a.object_name = 'SR02POZ';
