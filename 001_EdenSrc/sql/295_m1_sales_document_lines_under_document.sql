-- A sales document's lines (SR03POZ) on the tab below their document on SR03, no longer a tab of their own (SR03's opening
-- shows their item or batch column by the register's document type, SR03's A10 focuses them after a save): added, edited
-- and deleted, SR03POZ's A04/A06/A11 refusing a document paid to the cash desk (the master's id_ks_kasa_poz), A09
-- checking the line's item (or batch, by its kind `opera`) and period and copying its price. A new line takes its
-- document, the document's kind, the next number in the document, its id from the sequence, today as its period.
-- written from its callers: 008 LorriNix/SR03POZ.cs, SR03.cs (A00, A10), CvSprzedaz/SR03POZ_id_mg_slin.cs, SR03POZ_d_do.cs
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD',
    _select = _select || ', opera, cena1, cena2, d_od, d_do', _where = 'id_mg_velsavik = :MASTER.id', _order_by = 'lporz, id'
WHERE object_name = 'SR03POZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 5 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['opera', 'cena1', 'cena2', 'd_od', 'd_do']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SR03POZ';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id', 'NextVal', 'mg_velsavik_pozycje_id_seq'), ('id_mg_velsavik', 'Master', 'id'),
        ('lporz', 'Select', 'SELECT coalesce(max(lporz), 0) + 1 FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :SR03POZ.id_mg_velsavik'),
        ('opera', 'Select', 'SELECT opera FROM mg_velsavik WHERE id = :SR03POZ.id_mg_velsavik'), ('d_od', 'Now', NULL), ('d_do', 'Now', NULL)) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR03POZ' AND a2.mapping_name = v.c;
UPDATE iksys.a1 SET tabs = concat_ws('|', NULLIF(tabs, ''), 'SR03POZD,SR03POZ') WHERE object_name = 'SR03';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('SR03POZD', NULL, 'SR03POZ', 1);
DELETE FROM iksys.a6 WHERE (dalvofen, object_name) IN (('MMM1', 'MMSR03POZ'), ('TABSR03POZ', 'SR03POZ'));
DELETE FROM iksys.a7 WHERE object_name = 'MMSR03POZ';
