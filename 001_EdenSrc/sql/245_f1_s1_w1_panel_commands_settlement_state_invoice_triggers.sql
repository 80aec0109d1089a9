-- The commands that F1's, S1's and W1's panels' own rules govern (adding, editing, deleting), allowed with TBSTD on
-- their strips, and what saving or deleting then needs. Written from the panels' scripts: 006 AvFinanse/FR01.cs,
-- FR04.A11_A12_A13.cs; AvKsiegowosc/KA02.cs, KAR03.cs, KK06C.cs, KS02.cs, KS03.cs, KS09.cs; AvZakup/ZR05.cs, ZR05BL.cs;
-- 011 AvSrodki/KSSRODKI.cs; 012 S1/AvSrodki/WI02.cs.

-- FR01 (settlement documents): editing runs A10 after the save, the transaction's state anew; FR04 (interest
-- notes): deleting (A11 allows it, A12 refreshes); KAR03 (advance requests): editing; KK06C (coefficients):
-- deleting; KS02/KS03 (employees, contract workers): editing, refused in an archived month (A06) or for a ledger
-- number of another length than the firm's (A09); KS09 (orders): adding (A04); KSSRODKI (asset card): adding
-- (A05 draws the new card); ZR05 (transfers): editing (A06/A09: a blocked contractor, a split payment with no VAT)
-- and deleting (A11: the invoice's or document's transfer flag cleared); ZR05BL (the white list): editing.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBFR01,TBSTD' WHERE object_name = 'FR01';
UPDATE iksys.a1 SET enable_delete = true WHERE object_name = 'FR04';
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBKAR03,TBSTD' WHERE object_name = 'KAR03';
UPDATE iksys.a1 SET enable_delete = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'KK06C';
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBKS02,TBSTD' WHERE object_name = 'KS02';
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBKS03,TBSTD' WHERE object_name = 'KS03';
UPDATE iksys.a1 SET enable_insert = true, "ToolStrips" = 'TBKS09,TBSTD' WHERE object_name = 'KS09';
UPDATE iksys.a1 SET enable_insert = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'KSSRODKI';
UPDATE iksys.a1 SET enable_update = true, enable_delete = true, "ToolStrips" = 'TBZR05,TBSTD' WHERE object_name = 'ZR05';
UPDATE iksys.a1 SET enable_update = true WHERE object_name = 'ZR05BL';
-- A new order's or asset's id.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'sl_zlece_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KS09');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'st_stewi_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KSSRODKI');
-- KS02/KS03 show the ledger number (nr_pridep, nr_pridez) under the name pride their rules read, and write the number
-- entered back to it (inter_name). Their save checks the number's length against the firm's (as nrkontr_dl for contractors).
UPDATE iksys.a2 SET inter_name = CASE a.object_name WHEN 'KS02' THEN 'nr_pridep' ELSE 'nr_pridez' END
FROM iksys.a1 a WHERE a2.mapping_name = 'pride' AND a2.id_a1 = a.id AND a.object_name IN ('KS02', 'KS03');

-- KA02 (the year's analytics): adding, editing and deleting. Its rules read the row's year and books (A09, A11),
-- so the query reads them; a new analytic takes those chosen on the strip.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBKA02,TBSTD',
    _select = 'id, analityka, opis, ilosc, rok, ksiegi' WHERE object_name = 'KA02';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'sl_anal_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KA02');
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT ' || CASE mapping_name WHEN 'rok' THEN ':KA02_rok' ELSE ':KA02_ksiegi' END || '::smallint'
WHERE mapping_name IN ('rok', 'ksiegi') AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KA02');

-- written from its callers: 006 AvKsiegowosc/KA02.cs A09/A11 ("Analityka wykorzystana w mc archiwalnym"): whether
-- the analytic of the year and books may have been used in an archived month, i.e. the year's first month is
-- archived in F1 (rmkal_archiw_dop); how an analytic ties to single postings is not shown. The last argument is
-- always 0.
CREATE OR REPLACE FUNCTION modulf1.is_sl_anal(bigint, smallint, smallint, bigint) RETURNS boolean LANGUAGE sql STABLE AS $$
SELECT rmkal_archiw_dop('F1', $2, 1::smallint, $3, NULL)
$$;

-- written from its caller: 006 AvFinanse/FR01.cs A10 (after a settlement document's save, for the new and the old
-- number or pairing id): the state of the transaction of the account, the document number (nr_dowodu00 where set,
-- else nr_dowodu) or pairing id, among the unarchived settlements: what is left open, debits (opera 1, 3) less
-- credits (opera 2, 4). FR01 keeps no state column and reads nothing back; it refreshes the transaction's rows.
CREATE OR REPLACE FUNCTION iksys.stan_transakcji3(text, text, text) RETURNS numeric LANGUAGE sql STABLE AS $$
SELECT coalesce(sum(CASE WHEN opera IN (1, 3) THEN kwota ELSE -kwota END), 0)
FROM ks_rozrachunki
WHERE rok_arch IS NULL AND konto = $1
    AND (coalesce(nr_dowodu00, nr_dowodu) = $2 OR wyrpar = $3)
$$;

-- ZR05's delete (A11) clears the transfer flag of its invoice (ks_faz.przelew) or ledger document
-- (ks_velsavik.przelew), switching off the invoice's triggers faz_add_icolor and blokada_arch around its update
-- (as BZAR01DZAP, BZAR01PLATPRZSP, KR02 and ADEKREFAZ do around theirs). Their rules are shown by no caller, only
-- that their own updates bypass them: they ship in their plainest form, the row as it is given.
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS przelew boolean;
CREATE OR REPLACE FUNCTION ks_faz_wiersz() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    RETURN NEW;
END
$$;
DROP TRIGGER IF EXISTS faz_add_icolor ON ks_faz;
CREATE TRIGGER faz_add_icolor BEFORE UPDATE ON ks_faz FOR EACH ROW EXECUTE FUNCTION ks_faz_wiersz();
DROP TRIGGER IF EXISTS blokada_arch ON ks_faz;
CREATE TRIGGER blokada_arch BEFORE UPDATE ON ks_faz FOR EACH ROW EXECUTE FUNCTION ks_faz_wiersz();

-- WI02 (count sheets): adding (A04: refused in an archived year of W1) and deleting (A11: refused in an archived
-- year or a closed group). A join cannot be written, so the sheets are read from their table, the group's name
-- and date alongside (not written).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true, _from = 'wp_arkusze_inw', _order_by = 'id',
    _select = 'id, id_wp_grupy_inw, numer, id_wp_rejestry, id_wp_osoby, id_wp_miejsca, '
        || '(SELECT g.grupa FROM wp_grupy_inw g WHERE g.id = id_wp_grupy_inw) AS grupa, '
        || '(SELECT g.d_inw FROM wp_grupy_inw g WHERE g.id = id_wp_grupy_inw) AS d_inw'
WHERE object_name = 'WI02';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'wp_arkusze_inw_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'WI02');
UPDATE iksys.a2 SET var_ctrl = 3, readonly = true
WHERE mapping_name IN ('grupa', 'd_inw') AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'WI02');
