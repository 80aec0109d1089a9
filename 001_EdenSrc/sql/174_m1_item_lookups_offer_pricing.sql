-- M1 warehouse and gratings (part 008, CvMagazyn, CalleMex): the item lookups of the count sheet's lines and of a purchase
-- invoice's receipt items, and the gratings offer's pricing tab.
-- written from its callers: 008 CvMagazyn/MSLINKROPKI7_ind.cs, MSLINKROPKI7_naz.cs, MSLINKROPKIZR01_ind.cs, _naz.cs, _zas.cs, _indeto.cs.

-- The count sheet's lines MI02SPEC: the item column opens the item lookup MSLINKROPKI7, the current items of the
-- sheet's warehouse (MI02's `magazyn`) searched by index and name (MSLINKROPKI7_ind, _naz at a text change, A05).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('MSLINKROPKI7', 'Kartoteka towarów', 'id, indek, nazwa, id_mg_jmiar', 'mg_slin', 'indek', false, 'TBMSLINKROPKI7');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MSLINKROPKI7';
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI7' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'MI02SPEC' AND a2.mapping_name = 'id_mg_slin';
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES
    ('MSLINKROPKI7_ind', 'ToolText', '', 'Indeks'), ('MSLINKROPKI7_naz', 'ToolText', '', 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MSLINKROPKI7', NULL, 'MSLINKROPKI7', 1), ('TBMSLINKROPKI7', NULL, 'MSLINKROPKI7_ind', 1), ('TBMSLINKROPKI7', NULL, 'MSLINKROPKI7_naz', 2);

-- A purchase invoice line's receipt items ZAR01SPECMG_PZ (F1, 155): the item column opens the item lookup
-- MSLINKROPKIZR01, the current items of the receipt's warehouse in the user's branch, searched by index, name, use
-- and the firm's own index (MSLINKROPKIZR01_ind, _naz, _zas, _indeto at a text change, A05).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('MSLINKROPKIZR01', 'Kartoteka towarów', 'id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy, zastoso, id_mg_podgrupy, indek_eto',
        'mg_slin', 'indek', false, 'TBMSLINKROPKIZR01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MSLINKROPKIZR01';
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKIZR01' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'ZAR01SPECMG_PZ' AND a2.mapping_name = 'id_mg_slin';
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES
    ('MSLINKROPKIZR01_ind', 'ToolText', '', 'Indeks'), ('MSLINKROPKIZR01_naz', 'ToolText', '', 'Nazwa'),
    ('MSLINKROPKIZR01_zas', 'ToolText', '', 'Zastosowanie'), ('MSLINKROPKIZR01_indeto', 'ToolText', '', 'Indeks własny');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MSLINKROPKIZR01', NULL, 'MSLINKROPKIZR01', 1), ('TBMSLINKROPKIZR01', NULL, 'MSLINKROPKIZR01_ind', 1), ('TBMSLINKROPKIZR01', NULL, 'MSLINKROPKIZR01_naz', 2),
    ('TBMSLINKROPKIZR01', NULL, 'MSLINKROPKIZR01_zas', 3), ('TBMSLINKROPKIZR01', NULL, 'MSLINKROPKIZR01_indeto', 4);

-- The gratings offer's pricing PRR01SPECWYC, a tab below the offers PRR01 on the offer's own row (kraty.kro_zlec): its
-- price sort, price list version, currency and the three calculations (type, amount) edited, its own script on: the
-- save (A09) refuses a calculation without its amount (kraty.cena_valid) and the foreign contractors' price list
-- version (4) without a currency; after the save (A10) PRR01 is drawn again on the offer.
-- written from its caller: 008 CalleMex/PRR01SPECWYC.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRR01SPECWYC', 'Wycena', 'id, sort_cena, typ_cennik, id_ks_waluta, typ_kalk, kwota, typ_kalk_k, kwota_k, typ_kalk_s, kwota_s', 'kraty.kro_zlec',
        'id = :MASTER.id', 'id', true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRR01SPECWYC';
UPDATE iksys.a1 SET tabs = tabs || '|PRR01SPECWYC,PRR01SPECWYC' WHERE object_name = 'PRR01';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('PRR01SPECWYC', NULL, 'PRR01SPECWYC', 1);
