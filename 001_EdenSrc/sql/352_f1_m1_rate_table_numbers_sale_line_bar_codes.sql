-- Parts 006 (F1), 003 (A1) and 008 (M1): the rate table number of a bank statement's line and of a purchase invoice and
-- its lines, and a sale line's bar code.

-- A rate table number is the rate's (ks_waluta_kurs.nr_tabeli smallint), as 350 made the postings': KR05RAP's save rule
-- (A09) compares a bank statement line's with 0, SEZR01_nr_tabeli (ks_faz) and ZAR01SPEC's save rule (ks_faz_poz) pass
-- an invoice's and its line's as a smallint to the rate lookups. (mg_velsavik_pozycje's and st_stdow_poz's are only
-- shown and copied.)
ALTER TABLE ks_bank_poz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
ALTER TABLE ks_faz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
ALTER TABLE ks_faz_poz ALTER COLUMN nr_tabeli TYPE smallint USING nullif(trim(nr_tabeli), '')::smallint;
