-- Part 008's item lookups with their own scripts (NorvoMex): a user adds a new item in the lookup a line's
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

-- A new item's id from the items' sequence, as the host fills a new row's id (a row added in a lookup still gets
-- none from the host: the known limit of a nested panel).
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'mg_slin_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('MSLINKROPKI', 'MSLINKROPKIZR01', 'MSLINKROPKIKOSZT', 'MSLINKROPKI4') AND a2.mapping_name = 'id';

-- MP03 "Obroty magazynowe" (sub-menu Magazyn), the warehouse documents' lines between two periods (year, books, month)
-- chosen on the tool strip (MP03_prrmm1, MP03_prrmm2: newest first, from the oldest to the newest by default; A00
-- pairs them, so an end chosen before the start takes the start with it), of the warehouses and document types chosen
-- ('.' all; a prefix of the warehouse's name, a type's pattern), over v_mg_obroty (a line's period in its columns
-- prrmm1 and prrmm2, as the combos'); a viewer panel, own script on: its opening draws the captions of the totals
-- (A00), each load of its rows draws the count, receipts, issues and balance (quantity, value) of what the grid holds
-- (A15; opera '5' counted both ways), and a change of a combo keeps the choice in the form's views (A13). The barcode
-- typed in MP03_kodkreskowy (at Enter, MP03_kodkreskowy A03) lists the lines of the period, warehouse and type chosen
-- whose item has that barcode. Below it, by its button "Stan indeksu", MP03S draws the chosen line's item: its stock
-- at the end of the month before the period (mg.stan_indeksu), the period's receipts and issues and the stock at its end.
-- written from its callers: 008 NorvoMex/MP03.cs, CvMagazyn/MP03_kodkreskowy.cs, MgFunkcje/MP03S.cs
CREATE OR REPLACE VIEW v_mg_obroty AS
SELECT p.id, d.rok_kal, d.ksiegi, d.mc_kal, m.magazyn, t.typdo, d.numer, p.lporz, p.opera, s.indek, coalesce(p.nazwa, s.nazwa) AS nazwa,
       p.ilosc, p.cena0, p.id_mg_slin AS id_slin, d.id_mg_magazyny AS id_mag,
       '(' || d.rok_kal || ',' || d.ksiegi || ',' || lpad(d.mc_kal::text, 2, '0') || ')' AS prrmm1,
       '(' || d.rok_kal || ',' || d.ksiegi || ',' || lpad(d.mc_kal::text, 2, '0') || ')' AS prrmm2
FROM mg_velsavik_pozycje p
JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN mg_dowody t ON t.id = d.id_mg_dowody
LEFT JOIN mg_slin s ON s.id = p.id_mg_slin;

-- mg.stan_indeksu(item, warehouse prefix, year, month, 'I' quantity | 'W' value): the item's stock at the end of
-- that month, its receipts less its issues up to it in the warehouses whose name begins so (opera '5' both ways).
CREATE OR REPLACE FUNCTION mg.stan_indeksu(_id_slin bigint, _mag text, _rok smallint, _mc smallint, _tryb text) RETURNS numeric
    LANGUAGE sql STABLE AS $$
    SELECT sum(CASE WHEN opera IN ('1', '5') THEN 1 ELSE 0 END * CASE WHEN _tryb = 'W' THEN ilosc * cena0 ELSE ilosc END)
         - sum(CASE WHEN opera IN ('2', '5') THEN 1 ELSE 0 END * CASE WHEN _tryb = 'W' THEN ilosc * cena0 ELSE ilosc END)
    FROM v_mg_obroty
    WHERE id_slin = _id_slin AND magazyn ~ ('^' || _mag) AND (rok_kal, mc_kal) <= (_rok, _mc)
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", viewer) VALUES
    ('MP03', 'Obroty magazynowe', 'id, rok_kal, ksiegi, mc_kal, magazyn, typdo, numer, lporz, opera, indek, nazwa, ilosc, cena0, id_slin, id_mag, prrmm1, prrmm2', 'v_mg_obroty',
        'prrmm1 BETWEEN :MP03_prrmm1 AND :MP03_prrmm2 AND magazyn ~ (''^'' || :MP03_ff_magazyn) AND typdo ~ (''^('' || :MP03_ff_typdo || '')+$'')',
        'magazyn, typdo, numer, lporz', false, false, false, true, 'TBMP03', true),
    ('MP03S', 'Stan indeksu', 'id', 'v_mg_obroty', 'id = :MASTER.id', 'id', false, false, false, true, NULL, false);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('MP03', 'MP03S') AND c.name NOT IN ('prrmm1', 'prrmm2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, mask, cb_select, cb_init)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit, 0, c.name = 'kodkreskowy', 'text', c.cb_select,
    CASE WHEN c.name = 'prrmm1' THEN 'SELECT min(prrmm1) FROM v_mg_obroty' END
FROM iksys.a1 a JOIN (VALUES
    (50, 'prrmm1', 'Od', 'C', 'SELECT DISTINCT prrmm1 AS v, prrmm1 AS k FROM v_mg_obroty WHERE prrmm1 IS NOT NULL ORDER BY 1 DESC'),
    (51, 'prrmm2', 'Do', 'C', 'SELECT DISTINCT prrmm1 AS v, prrmm1 AS k FROM v_mg_obroty WHERE prrmm1 IS NOT NULL ORDER BY 1 DESC'),
    (52, 'ff_magazyn', 'Magazyn', 'C', 'SELECT v, k FROM (SELECT ''.''::text AS v, ''Wszystkie'' AS k, 0 AS o UNION ALL SELECT magazyn, magazyn, 1 FROM mg_magazyny WHERE magazyn IS NOT NULL) m ORDER BY o, k'),
    (53, 'ff_typdo', 'Typ dokumentu', 'C', 'SELECT v, k FROM (SELECT ''.''::text AS v, ''Wszystkie'' AS k, 0 AS o UNION SELECT typdo, typdo, 1 FROM mg_dowody WHERE typdo IS NOT NULL) t ORDER BY o, k'),
    (54, 'kodkreskowy', 'Kod kreskowy', 'T', NULL))
    c (lp, name, tekst, edit, cb_select) ON a.object_name = 'MP03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMMP03', 'MenuItem', 'Obroty magazynowe', 'OpenTab', 'TABMP03|'),
    ('M1MP03S', 'ToolButton', 'Stan indeksu', 'OpenSpec', 'MP03SD|MP03S');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1MAG', 'MMMP03', 215), ('TABMP03', NULL, 'MP03', 1), ('MP03SD', NULL, 'MP03S', 1), ('TBMP03', NULL, 'M1MP03S', 1);
