-- Parts 006 (F1), 003 (A1) and 008 (M1): the rate table number of a bank statement's line and of a purchase invoice and
-- its lines, and a sale line's bar code.

-- A rate table number is the rate's (ks_waluta_kurs.nr_tabeli smallint), as 350 made the postings': KR05RAP's save rule
-- (A09) compares a bank statement line's with 0, SEZR01_nr_tabeli (ks_faz) and ZAR01SPEC's save rule (ks_faz_poz) pass
-- an invoice's and its line's as a smallint to the rate lookups. (mg_velsavik_pozycje's and st_stdow_poz's are only
-- shown and copied.)
ALTER TABLE ks_bank_poz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
ALTER TABLE ks_faz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
ALTER TABLE ks_faz_poz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;

-- A bar code typed into a sale line's barcode cell (SR01POZ_kod_kreskowy below an invoice's warehouse document,
-- SR02POZ_kod_kreskowy below a shop's sale) gives the line the batch in stock in its document's warehouse of the item
-- carrying the code (mg.mg_kpr_sklep, 343); SR02POZ's then saves the line and starts the next. A shop's sale is of the
-- warehouse of the register picked on SR02's strip (SR02's A30 reads it so, but nothing runs A30): a new sale takes it.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01POZ', 'SR02POZ') AND a2.mapping_name = 'kod_kreskowy';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, 91, 'id_mg_magazyny', 'id_mg_magazyny', 'TextBox', 'Select', 'SELECT id_mg_magazyny FROM mg_rejestry WHERE id::text = :SR02_id_mg_rejestry::text'
FROM iksys.a1 a WHERE a.object_name = 'SR02';
