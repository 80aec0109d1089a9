-- Part 008's column rules and panels of folders AvZamowienia, CalleMex, Cooler, CvMagazyn, CvSprzedaz (issue 54).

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
