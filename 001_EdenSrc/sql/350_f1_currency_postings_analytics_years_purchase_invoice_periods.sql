-- Part 006/015 (F1): a currency posting of a ledger document, the currency analytics of accounts, the year's
-- analytics on a fresh database and a purchase invoice's period and number.

-- A posting's rate table number is the rate's (ks_waluta_kurs.nr_tabeli smallint), as the cash and bank lines keep it:
-- KR01DEK's save rule (A09) compares it with 0 and ANALWAL unions it with a number. A currency posting is typed with its
-- currency (picked by its symbol), the rate's date, table and rate, and its amount in the currency (kwotaw, which the
-- currency statements sum).
ALTER TABLE ks_dekret ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
UPDATE iksys.a1 SET _select = _select || ', data_kurs, kwotaw' WHERE object_name = 'KR01DEK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, (VALUES (208, 'data_kurs'), (209, 'kwotaw')) c (lp, name)
WHERE a.object_name = 'KR01DEK';
UPDATE iksys.a2 b SET class_name = 'ComboBox', cb_select = 'SELECT id AS v, symbw AS k FROM ks_waluta ORDER BY symbw, id'
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'KR01DEK' AND b.mapping_name = 'id_ks_waluta';

-- ANALWAL (Analityka kont walutowa): a currency account's name in the currency turnover statement, as ks_zsz keeps it.
ALTER TABLE ks_zszw ADD COLUMN IF NOT EXISTS nazwa text;

-- KA02 (the year's analytics): its year and books lists offer the module's year and books where none are kept, as KA01's
-- and KA05's do, so that the first analytic is entered on an empty table (a next year's are copied by KF05).
UPDATE iksys.a2 b SET cb_select = CASE b.mapping_name
        WHEN 'rok' THEN 'SELECT rok AS v, rok::text AS k FROM (SELECT rok FROM sl_anal WHERE rok IS NOT NULL UNION SELECT :rok::smallint ' ||
            'WHERE NOT EXISTS (SELECT 1 FROM sl_anal WHERE rok IS NOT NULL)) r ORDER BY 1 DESC'
        ELSE 'SELECT ksiegi AS v, ksiegi::text AS k FROM (SELECT ksiegi FROM sl_anal WHERE rok = :KA02_rok AND ksiegi IS NOT NULL UNION SELECT :ksiegi::smallint ' ||
            'WHERE NOT EXISTS (SELECT 1 FROM sl_anal WHERE rok = :KA02_rok AND ksiegi IS NOT NULL)) k ORDER BY 1' END
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'KA02' AND b.grid_edit = 'C' AND b.mapping_name IN ('rok', 'ksiegi');

-- ZR01 (purchase invoices): a new invoice takes the module's period and books, as the sales invoices (SR01) and the
-- ledger documents (KR01) do, and the next number of its year (lp_fak within rok_fak, as the registers' prints order
-- them); its lines (ZAR01SPEC: A06 reads their year and books) take the invoice's year and books.
UPDATE iksys.a2 b SET def_fun = CASE WHEN b.mapping_name = 'lp_fak' THEN 'Select' ELSE 'Param' END, def_fun_par = CASE b.mapping_name
        WHEN 'rok_kal' THEN ':rokKal' WHEN 'mc_kal' THEN ':mcKal' WHEN 'rok_fak' THEN ':rok'
        WHEN 'lp_fak' THEN 'SELECT coalesce(max(lp_fak), 0) + 1 FROM ks_faz WHERE rok_fak = :rok' ELSE ':' || b.mapping_name END
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'ZR01' AND b.mapping_name IN ('rok', 'mc', 'rok_kal', 'mc_kal', 'ksiegi', 'rok_fak', 'lp_fak');
UPDATE iksys.a2 b SET def_fun = 'Master', def_fun_par = b.mapping_name
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'ZAR01SPEC' AND b.mapping_name IN ('rok', 'ksiegi');
-- ZA01 (purchase registers): a register's flags, read as bools (ZAR01SPEC A09: walutowe, a currency register whose lines
-- ask for the currency; ZR01 A10: auto_open_spec, the lines opened after an invoice's save), shown, so that a new
-- register's start false as the host's new row gives its flags.
UPDATE iksys.a1 SET _select = _select || ', walutowe, auto_open_spec' WHERE object_name = 'ZA01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G' FROM iksys.a1 a,
    (VALUES (7, 'walutowe', 'Walutowy'), (8, 'auto_open_spec', 'Otwieraj pozycje')) c (lp, name, tekst)
WHERE a.object_name = 'ZA01';
