-- More of the M1 module form's definitions (after 111_m1_panels.sql): the sales document lines
-- (SR03POZ), whose item column opens the item lookup MSLINKROPKISR03 (its name and index fields
-- search the warehouse's items, CvMagazyn/MSLINKROPKISR03_naz/_ind), and the repair order print
-- ZLECWARSZTAT1 on N1's repair orders panel NN01 (it reads NN01.id or the marked orders).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_update, "ToolStrips") VALUES
    ('SR03POZ', 'Pozycje dokumentów sprzedaży', 'id, id_mg_velsavik, lporz, id_mg_slin', 'mg_velsavik_pozycje', 'id', false, NULL),
    ('MSLINKROPKISR03', 'Kartoteka towarów', 'id, indek, nazwa, statu', 'mg_slin', 'indek', false, 'TBMSLINKROPKISR03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, kropki_dalvofen)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN c.name = 'id_mg_slin' THEN 'Kropki' ELSE 'TextBox' END, 'G', CASE WHEN c.name = 'id_mg_slin' THEN 'MSLINKROPKISR03' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('SR03POZ', 'MSLINKROPKISR03');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMSR03POZ', 'MenuItem', 'Pozycje dokumentów sprzedaży', 'OpenTab', 'TABSR03POZ|', NULL),
    ('MSLINKROPKISR03_ind', 'ToolText', '', NULL, NULL, 'Indeks'),
    ('MSLINKROPKISR03_naz', 'ToolText', '', NULL, NULL, 'Nazwa'),
    ('M1ZLECWARSZTAT1', 'ToolButton', 'Zlecenie warsztatowe', 'RapGrid', 'ZLECWARSZTAT1', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1SPRZ', 'MMSR03POZ', 50), ('TABSR03POZ', NULL, 'SR03POZ', 1),
    ('MSLINKROPKISR03', NULL, 'MSLINKROPKISR03', 1),
    ('TBMSLINKROPKISR03', NULL, 'MSLINKROPKISR03_ind', 1), ('TBMSLINKROPKISR03', NULL, 'MSLINKROPKISR03_naz', 2),
    ('TBNN01', NULL, 'M1ZLECWARSZTAT1', 3);
