-- Part 006 (F1): the columns of their own tables that the ledger panels' routines read or write and their lists lacked.
-- written from their callers: 006 CvKsiegowosc/KR01_d_dowodu.cs (a new document's sale date from its kind, sl_sd),
-- AvKsiegowosc/KR01.A11_SafeIdList.cs (A11: the register's number ndowo), KR01DEK.A12.cs (A12: the posting's source renumbered),
-- KR04RAP.A09.cs/.A10.cs (A09: the plan's currency accounts of the line's year; A10: the line's postings made anew with its
-- date and contractor's kind), KR05RAP.A09.cs/.A11.cs (A09: a currency line's currency, rate and table; A11 (DEM, KRA)),
-- KR05RAP.A17.cs and KR05RAP.A01.cs (A01 shows a currency account's rate, table and amount).

-- KR01: the sale date KR01_d_dowodu sets where the document's kind says 1, and the number in the register.
UPDATE iksys.a1 SET _select = _select || ', d_sprzedazy, ndowo' WHERE object_name = 'KR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 112, 'd_sprzedazy', 'd_sprzedazy', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KR01';

-- KR01DEK: the posting's other sources (read, not stored).
UPDATE iksys.a1 SET _select = _select || ', id_ks_faz, id_mg_sprzedaz, id_ks_kasa_poz, id_ks_bank_poz' WHERE object_name = 'KR01DEK';

-- KR04RAP: the line's date and contractor's kind (shown), its year (its report's) and status (read).
UPDATE iksys.a1 SET _select = _select || ', d_dowodu, zlepr, rok, status' WHERE object_name = 'KR04RAP';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, v.lp, v.c, v.c, 'TextBox', v.g, v.f, v.p FROM iksys.a1 a,
    (VALUES (308, 'd_dowodu', 'G', NULL, NULL), (309, 'zlepr', 'G', NULL, NULL), (90, 'rok', '', 'Master', 'rok')) v (lp, c, g, f, p)
WHERE a.object_name = 'KR04RAP';

-- KR05RAP: a currency account's line (its currency the bank account's, hidden by A01), its rate, table and amount; its
-- calendar period and operation day (read).
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
UPDATE iksys.a1 SET _select = _select || ', id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw, rok_kal, mc_kal, dz_op' WHERE object_name = 'KR05RAP';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, v.lp, v.c, v.c, 'TextBox', 'G', v.f, v.p FROM iksys.a1 a,
    (VALUES (304, 'id_ks_waluta', 'Select', 'SELECT b.id_ks_waluta FROM ks_bank k JOIN sl_bank b ON b.id = k.id_sl_bank WHERE k.id = :KR05RAP.id_ks_bank'),
        (305, 'data_kurs', NULL, NULL), (306, 'nr_tabeli', NULL, NULL), (307, 'kurs', NULL, NULL), (308, 'kwotaw', NULL, NULL)) v (lp, c, f, p)
WHERE a.object_name = 'KR05RAP';
