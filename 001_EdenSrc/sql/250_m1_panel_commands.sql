-- M1 panels whose own routines govern adding, editing or deleting allow those commands (TBSTD on their strip), with
-- what a new record takes: the register, year or type chosen on the panel's tool strip (a2 def_fun Param or Select, the
-- latter for integer columns), the
-- module session's working year and month (:rok, :mc, :rokKal, :mcKal, :ksiegi), today's date (Now).
-- written from its callers: 008 LorriNix/SR01.A04_A05_A06.cs (A04-A06), SR01.A09.cs (A09), SR01.A11.cs (A11), SR01.A12_A13_A16.cs (A12),
-- CvSprzedaz/SR01_szukaj_wz.cs (the list: register, rok, mc), AvZamowienia/OR01.cs (A04 the year on OR01_rok_kal),
-- NorvoMex/MR01*.cs (A05, A09, A10, A11), CvMagazyn/MR01_id_mg_dowody.cs, NorvoMex/MI01.cs, MI03SPEC.cs, MI04SPEC.cs,
-- MS01.cs, LantaRex/OCR02.cs, OCR04.cs, OCR06.cs, DalmeLor/PKPREJ2.cs, PKPS09.cs, MelvaRia/PRO14PM.cs,
-- CalleMex/PRR01.A04.cs, PRR01.A10_A11_A13.cs, PRR01Z.cs, PRR02.cs, PRR07P.cs, LorriNix/SR06.cs, 009 AvNarzedziownia/NS01ZESTAW.cs

-- Sales invoices (SR01): added in the register chosen on TBSR01 and the session's year and month (the list shows
-- those), dated today, numbered next in its register and year; not cancelled, not recurring, not copied. A04
-- refuses nothing but rewrites the ledger in January (ks_przepisz_all); A11 refuses deleting a receipt's, paid,
-- locked or bank invoice, A12 detaches or deletes its documents.
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true, _select = _select || ', rok, mc, rok_kal, mc_kal, ksiegi'
WHERE object_name = 'SR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, 50 + c.lp, c.name, c.name, 'TextBox', 'Select', 'SELECT ' || c.par FROM iksys.a1 a,
    (VALUES (1, 'rok', ':rok'), (2, 'mc', ':mc'), (3, 'rok_kal', ':rokKal'), (4, 'mc_kal', ':mcKal'), (5, 'ksiegi', ':ksiegi')) c (lp, name, par)
WHERE a.object_name = 'SR01';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id', 'NextVal', 'mg_sprzedaz_id_seq'), ('id_mg_rejestry', 'Param', ':SR01_id_mg_rejestry'), ('d_dowodu', 'Now', NULL), ('d_sprzedazy', 'Now', NULL),
        ('d_vat', 'Now', NULL), ('anul', 'Select', 'SELECT false'),
        ('b_cykliczna', 'Select', 'SELECT false'), ('b_przepisana', 'Select', 'SELECT false'),
        ('nr_faktury', 'Select', 'SELECT coalesce(max(nr_faktury), 0) + 1 FROM mg_sprzedaz WHERE id_mg_rejestry = :SR01_id_mg_rejestry AND rok_kal = :rokKal')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01' AND a2.mapping_name = v.c;

-- Own orders (OR01): added for the year chosen on TBOR01's combo OR01_rok_kal ('.' is none: A04 refuses, as it
-- refuses a year other than the session's calendar year).
UPDATE iksys.a1 SET enable_insert = true, _select = _select || ', rok_kal' WHERE object_name = 'OR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT id, 6, 'rok_kal', 'Rok', 'TextBox', 'G', 'Select', 'SELECT :OR01_rok_kal::int' FROM iksys.a1 WHERE object_name = 'OR01';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'mg_zam_wlasne_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR01' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, cb_select, hint) VALUES
    ('OR01_rok_kal', 'ToolCombo', '', 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR01', NULL, 'OR01_rok_kal', 0);
-- An order's lines (OR01SPEC) are added under its order (A04: not to a cancelled one) and deleted (A11/A12).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'OR01SPEC';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR01SPEC' AND a2.mapping_name = 'id_mg_zam_wlasne';

-- Warehouse documents (MR01): added of the type and warehouse chosen on TBMR01, in the session's period, dated
-- today, numbered next in its type and year; A05, A09 and A10 run at adding and saving. Deleting stays off: A11
-- first asks mg.valid_insert (README).
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'MR01';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id', 'NextVal', 'mg_velsavik_id_seq'), ('id_mg_dowody', 'Param', ':MR01_id_mg_dowody'), ('id_mg_magazyny', 'Param', ':MR01_id_mg_magazyny'),
        ('rok', 'Select', 'SELECT :rok'), ('mc', 'Select', 'SELECT :mc'), ('rok_kal', 'Select', 'SELECT :rokKal'), ('mc_kal', 'Select', 'SELECT :mcKal'),
        ('data', 'Now', NULL), ('opera', 'Select', 'SELECT opera FROM mg_dowody WHERE id = :MR01_id_mg_dowody'),
        ('numer', 'Select', 'SELECT coalesce(max(numer), 0) + 1 FROM mg_velsavik WHERE id_mg_dowody = :MR01_id_mg_dowody AND rok_kal = :rokKal')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'MR01' AND a2.mapping_name = v.c;

-- kraty.status_ks_faz(document): MR01's and MR01SPEC's check on the gratings' site, non-empty where the warehouse
-- document's purchase invoice is posted ("Faktura zadekretowana"): its posting date where its posting is locked.
CREATE OR REPLACE FUNCTION kraty.status_ks_faz(_id_mg_velsavik bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT f.d_ksieg::text FROM mg_velsavik v JOIN ks_faz f ON f.id = v.id_ks_faz WHERE v.id = _id_mg_velsavik AND f.bloka_dekr
$$;

-- Stocktaking: groups (MI01) added (A04: not in an archived month of the year typed on TBMI01); count sheet lines
-- (MI03SPEC) and difference lines (MI04SPEC) under their sheet (A04/A06/A11: not in an archived month, not after
-- the differences are posted).
UPDATE iksys.a1 SET enable_insert = true WHERE object_name IN ('MI01', 'MI04SPEC');
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name IN ('MI03SPEC', 'MS01');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('MI03SPEC', 'id_mg_asn_zc'), ('MI04SPEC', 'id_mg_roznice_inw'));
-- Items (MS01): added of the item kind chosen on TBMS01 (A04 refuses none), the index's format checked (A09).
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':MS01_id_mg_aslin' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'MS01' AND a2.mapping_name = 'id_mg_aslin';

-- Galvanizing: receipts (OCR02) and unloadings (OCR04) are deleted (A11: not an approved one; a receipt from a
-- shipment asks and clears the shipment) by TBSTD's delete item on their own strips; they are not added or saved
-- here (README). Hangings (OCR06) are edited (A09: a changed recipe asks to drop the hanging's recipe parameters),
-- saved and cancelled by TBSTD's items on its own strip.
UPDATE iksys.a1 SET enable_delete = true WHERE object_name IN ('OCR02', 'OCR04');
UPDATE iksys.a1 SET enable_update = true WHERE object_name = 'OCR06';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR02', NULL, 'TBSTDDELETE', 0), ('TBOCR04', NULL, 'TBSTDDELETE', 0),
    ('TBOCR06', NULL, 'TBSTDSAVE', 0), ('TBOCR06', NULL, 'TBSTDCANCEL', 0);

-- Transport: road cards (PKPREJ2, dated today) and vehicles (PKPS09) added; production: material draws (PRO14PM).
UPDATE iksys.a1 SET enable_insert = true WHERE object_name IN ('PKPREJ2', 'PKPS09', 'PRO14PM');
UPDATE iksys.a2 SET def_fun = 'Now' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PKPREJ2' AND a2.mapping_name = 'data';

-- Gratings: offers (PRR01) and orders (PRR02) added for the year chosen on their strips (A04: '.' is none); neither
-- is deleted (A11 refuses: they are cancelled). PRR01's year starts at the current one (PRR01Z's A04 reads it too).
-- An order's letters (PRR07P) are deleted (A12 checks the letter's text).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'PRR01';
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'PRR02';
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT :' || a.object_name || '_rok_kal::int' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('PRR01', 'PRR02') AND a2.mapping_name = 'rok_kal';
-- (their columns kept NOT NULL with a default take it: the grid writes each column of its row)
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = CASE a2.mapping_name WHEN 'status' THEN 'SELECT 0::smallint' ELSE 'SELECT false' END
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('PRR01', 'PRR02') AND a2.mapping_name IN ('transport_nasz', 'transport_wlasny', 'status');
INSERT INTO iksys.a7 (object_name, class_name, tekst, cb_select, hint) VALUES
    ('PRR01_rok_kal', 'ToolCombo', '', 'SELECT v, k FROM (SELECT 0 AS o, y::text AS v, y::text AS k FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y ' ||
        'UNION ALL SELECT 1, ''.'', ''.'') r ORDER BY o, v::text = extract(year FROM current_date)::text DESC, v DESC', 'Rok'),
    ('PRR02_rok_kal', 'ToolCombo', '', 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR01', NULL, 'PRR01_rok_kal', 0), ('TBPRR02', NULL, 'PRR02_rok_kal', 0);
UPDATE iksys.a1 SET enable_delete = true WHERE object_name = 'PRR07P';
-- PRR02's A09 refuses moving an order's execution date into or out of an archived month (rmarchiw, file 271).

-- Parking takings (SR06) deleted (A11: not an approved one).
UPDATE iksys.a1 SET enable_delete = true WHERE object_name = 'SR06';

-- A new record of each panel that now adds takes its id from its table's sequence (the host's save keys the row by it).
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = v.s FROM iksys.a1 a,
    (VALUES ('MI01', 'mg_grupy_inw_id_seq'), ('MI03SPEC', 'mg_asn_zc_poz_id_seq'), ('MI04SPEC', 'mg_rinw_poz_id_seq'), ('MS01', 'mg_slin_id_seq'),
        ('OR01SPEC', 'mg_zam_wlasne_poz_id_seq'), ('PKPREJ2', 'zallelor_karty_drogowe_id_seq'), ('PKPS09', 'zallelor_slurz_id_seq'),
        ('PRO14PM', 'produkcja.pobor_materialu_id_seq'), ('PRR01', 'kraty.kro_zlec_id_seq'), ('PRR02', 'kraty.kr_zlec_id_seq')) v (o, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = 'id';
