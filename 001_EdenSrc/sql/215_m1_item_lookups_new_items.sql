-- Part 008's item lookups with their own scripts (issue 56, NorvoMex): a user adds a new item in the lookup a line's
-- item column opens. Written from their callers: 008 NorvoMex/MSLINKROPKI.cs, MSLINKROPKIZR01.cs, MSLINKROPKIKOSZT.cs,
-- MSLINKROPKI4.cs, CvMagazyn/MSLINKROPKI4_ind.cs, _naz.cs, _nrkat.cs; 001 MyGridKropkiCellModel (the lookup's master is
-- the panel whose column opened it).

-- MSLINKROPKI (from MR01SPEC.id_mg_slin) and MSLINKROPKIZR01 (from ZAR01SPECMG_PZ.id_mg_slin), own scripts on: a new
-- item takes the item kind (mg_aslin) of the document's warehouse, two panels up (A05); its index is saved only in
-- the kind's format (indeks_min/indeks_max characters, indeks_regex; A09); an item already on a document line is not
-- deleted (A11). MSLINKROPKIKOSZT (from MR02S.id_mg_slin), own script on: a new item takes the kind of the estimate
-- line's warehouse, if it names one (A05); it has no save or delete rule, so it is not deleted from the lookup.
UPDATE iksys.a1 SET av_algor = true, enable_insert = true, enable_update = true, enable_delete = object_name <> 'MSLINKROPKIKOSZT',
    "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name IN ('MSLINKROPKI', 'MSLINKROPKIZR01', 'MSLINKROPKIKOSZT');

-- MSLINKROPKI4, the item lookup of an outside order's line (OR02SPEC.id_mg_slin; its A05 names OR02SPEC as its
-- master), own script on: at the opening and at each row the chosen item's stock in the line's warehouse is drawn
-- (A01/A03, mg.stan_zam); a new item takes the kind of the line's warehouse (A05) and is saved only in the kind's
-- format (A09). Its search fields list the warehouse kind's current items by index and name (MSLINKROPKI4_ind,
-- _naz) or by the firm's own index (MSLINKROPKI4_nrkat), at a text change (A05).
-- mg.stan_zam(warehouse, item, mode): the item's stock in the warehouse, the sum of its receipt batches' stock
-- (v_kpr, opera '1'); mode 1, the only one called, draws it as "Stan indeksu".
CREATE OR REPLACE FUNCTION mg.stan_zam(_id_mg_magazyny bigint, _id_mg_slin bigint, _tryb integer) RETURNS numeric
    LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(stan), 0) FROM v_kpr WHERE id_mg_magazyny = _id_mg_magazyny AND id_mg_slin = _id_mg_slin AND opera = '1'
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MSLINKROPKI4', 'Kartoteka towarów', 'id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy, id_mg_podgrupy, ' ||
        'id_mg_lokalizacja, indek_eto, opis, zlepr, id_kontr_perso', 'mg_slin', 'indek', true, true, false, true, 'TBSTD,TBMSLINKROPKI4');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MSLINKROPKI4';
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKI4' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR02SPEC' AND a2.mapping_name = 'id_mg_slin';
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES
    ('MSLINKROPKI4_ind', 'ToolText', '', 'Indeks'), ('MSLINKROPKI4_naz', 'ToolText', '', 'Nazwa'), ('MSLINKROPKI4_nrkat', 'ToolText', '', 'Indeks własny');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MSLINKROPKI4', NULL, 'MSLINKROPKI4', 1), ('TBMSLINKROPKI4', NULL, 'MSLINKROPKI4_ind', 1), ('TBMSLINKROPKI4', NULL, 'MSLINKROPKI4_naz', 2),
    ('TBMSLINKROPKI4', NULL, 'MSLINKROPKI4_nrkat', 3);

-- A new item's id from the items' sequence, as the host fills a new row's id.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'mg_slin_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('MSLINKROPKI', 'MSLINKROPKIZR01', 'MSLINKROPKIKOSZT', 'MSLINKROPKI4') AND a2.mapping_name = 'id';
