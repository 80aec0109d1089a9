-- Part 007 (Koszty): the firms' cost and result statements and the staff statements on the ledger
-- turnovers tab (KOSZTYOBROTY), beside the 490 statement, what they read, and the settlement's transfer ZSPRT.

-- The payroll archive as the staff statements read it: the list (its number joins the department
-- dictionary DZIAŁ by code, lpad and ~ take it as text), the month, the contract kind, the minutes
-- of overtime (dane3[6] at 50 %, dane3[7] at 100 %), its pay (w_zmienne2[4..6]), the nominal time
-- (czas_nom[2], minutes), whether it is an engagement's row; the department's order (parametr).
ALTER TABLE pl_listy ALTER COLUMN nr_listy TYPE text;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS id_pl_listy bigint;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS mc integer;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS rodzaj_um text;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS dane3 numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS w_zmienne2 numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS czas_nom numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS is_angaz boolean;
ALTER TABLE ka_slownik_poz ADD COLUMN IF NOT EXISTS parametr text;
-- The order (parametr) is the dictionary position's, as KEFROTACJAROK's sp.parametr reads it; the
-- trainings' and checks' lists (SZKOLBHP, BADANLEK) join their dictionary's position and order by
-- that same unqualified parametr, which a column of their own would make ambiguous.
ALTER TABLE ka_szkolenia_bhp DROP COLUMN IF EXISTS parametr;
ALTER TABLE ka_badania DROP COLUMN IF EXISTS parametr;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('KOSZTYWYNF1MEP', 'ToolButton', 'Wynik finansowy (MEP)', 'RapGrid', 'WYNF1MEP', ''),
    ('KOSZTYWYNF1OPG', 'ToolButton', 'Wynik finansowy (OPG)', 'RapGrid', 'WYNF1OPG', ''),
    ('KOSZTYWYNF1VIN', 'ToolButton', 'Wynik finansowy (VIN)', 'RapGrid', 'WYNF1VIN', ''),
    ('KOSZTYKOSZTYDZVIN', 'ToolButton', 'Koszty działalności', 'RapGrid', 'KOSZTYDZVIN', ''),
    ('KOSZTYZESTAWPRZUSZ', 'ToolButton', 'Zestawienie przychodów', 'RapGrid', 'ZESTAWPRZUSZ', ''),
    ('KOSZTYKEFNADGODZINY', 'ToolButton', 'Nadgodziny - kefirki', 'RapGrid', 'KEFNADGODZINY', ''),
    ('KOSZTYKEFNADGODROK', 'ToolButton', 'Nadgodziny rocznie', 'RapGrid', 'KEFNADGODROK', ''),
    ('KOSZTYKEFROTACJAROK', 'ToolButton', 'Rotacja pracowników', 'RapGrid', 'KEFROTACJAROK', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKOSZTYOBROTY', NULL, 'KOSZTYWYNF1MEP', 4), ('TBKOSZTYOBROTY', NULL, 'KOSZTYWYNF1OPG', 5),
    ('TBKOSZTYOBROTY', NULL, 'KOSZTYWYNF1VIN', 6), ('TBKOSZTYOBROTY', NULL, 'KOSZTYKOSZTYDZVIN', 7),
    ('TBKOSZTYOBROTY', NULL, 'KOSZTYZESTAWPRZUSZ', 8), ('TBKOSZTYOBROTY', NULL, 'KOSZTYKEFNADGODZINY', 9),
    ('TBKOSZTYOBROTY', NULL, 'KOSZTYKEFNADGODROK', 10), ('TBKOSZTYOBROTY', NULL, 'KOSZTYKEFROTACJAROK', 11);

-- ZSPRT (ROZKOSZT*'s "Przeniesienie kosztów", "Produkcja w toku"): its callers use it as ZSP, with its
-- arguments: each matching account's value moved to its target account against its counter account.
CREATE OR REPLACE FUNCTION koszt.prt(opz varchar, nkon varchar, cpa varchar, o1 int2, ko1 varchar, o2 int2, ko2 varchar) RETURNS void LANGUAGE sql AS $$
    SELECT koszt.p(opz, nkon, cpa, o1, ko1, o2, ko2)
$$;
