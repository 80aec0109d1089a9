-- A kit's items (NS01ZESTAW) below their kit index on NS01 (the index dictionary), no longer a tab of their own:
-- its A04 refuses adding an item unless the master index has its kit flag `zestaw`; A06/A11 refuse editing or deleting
-- one that later documents use. An item keeps its kit index in id_na_slin (as NS01's A03 sums a kit's items and its A09
-- looks for them), its id from the table's sequence.
-- written from its callers: 009 AvNarzedziownia/NS01ZESTAW.cs, NS01.cs (A03, A09), CvNarzedziownia/NS01ZESTAW_id_na_slin_z.cs
-- (its query loses the table's alias: the host's save writes INSERT INTO <_from>, which takes no bare alias)
UPDATE iksys.a1 SET enable_insert = true, _select = replace(_select, 'z.', '') || ', id_na_slin', _from = 'na_slin_zestaw', _where = 'id_na_slin = :MASTER.id'
WHERE object_name = 'NS01ZESTAW';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT id, 9, 'id_na_slin', 'id_na_slin', 'TextBox', 'Master', 'id' FROM iksys.a1 WHERE object_name = 'NS01ZESTAW';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'na_slin_zestaw_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'NS01ZESTAW' AND a2.mapping_name = 'id';
-- They open below the index by NS01's button "Pozycje zestawu" (not a tab: for firms DEM and WELBELOR NS01's A03 draws
-- the kit's user, place and value into its lower half, which would cover a tab there).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBNS01NS01ZESTAW', 'ToolButton', 'Pozycje zestawu', 'OpenSpec', 'NS01ZESTAWD|NS01ZESTAW', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBNS01', NULL, 'TBNS01NS01ZESTAW', 2), ('NS01ZESTAWD', NULL, 'NS01ZESTAW', 1);
DELETE FROM iksys.a6 WHERE (dalvofen, object_name) IN (('MMN1', 'MMN1NS01ZESTAW'), ('TABNS01ZESTAW', 'NS01ZESTAW'));
DELETE FROM iksys.a7 WHERE object_name = 'MMN1NS01ZESTAW';
