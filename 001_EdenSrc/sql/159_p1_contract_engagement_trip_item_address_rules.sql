-- Part 010 (P1), folder IxbeNia: the column rules of panels shipped earlier. Values as parameters; a column on a shared table by ADD COLUMN IF NOT EXISTS.

-- The employments HR11 (shipped by 142): a dismissal before the start is refused. A contract's
-- agreements HR11U1: the end before the start is refused, a start before the agreement's date
-- warned of, and an agreement's date (or its start left empty) fills the empty start.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND ((a.object_name = 'HR11' AND a2.mapping_name = 'd_end_umowy')
    OR (a.object_name = 'HR11U1' AND a2.mapping_name IN ('d_umowy', 'd_od', 'd_do')));

-- A trip's items HR20D (shipped by 142): the kind of expense (delegacje_combo: its algorithm
-- kodalgor 1 the country's daily allowance, 2 its night's lodging, 3 the kind's own rate, the
-- percentage at home or abroad) and the country (delegacje_kraj: 'POLSKA' where none is chosen,
-- its rates and currency) give the item's percentage, rate and currency; the quantity, rate and
-- percentage its value.
CREATE TABLE IF NOT EXISTS delegacje_kraj (id bigserial PRIMARY KEY);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS dieta_stawka numeric(14,2);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS nocleg_stawka numeric(14,2);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS kodalgor smallint;
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS stawka_procent numeric(14,2);
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS stawka_procent_zagranica numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS stawka numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS procent integer;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS wartosc numeric(14,2);
UPDATE iksys.a1 SET _select = _select || ', ilosc, stawka, procent, wartosc' WHERE object_name = 'HR20D';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 50 + s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('procent', 'wartosc')
FROM iksys.a1 a, unnest(ARRAY['ilosc', 'stawka', 'procent', 'wartosc']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR20D';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'HR20D' AND a2.mapping_name IN ('id_delegacje_combo', 'id_delegacje_kraj');

-- An employee's addresses HR01D2C (shipped by 149): a post office given fills an empty town.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01D2C' AND a2.mapping_name = 'poczta';

-- An employment's engagements (HR11U2, ka_angaze of the contract), opened under the employments
-- HR11: the pay components of the engagement (pl_skladniki of t_root 'ka_angaze' not switched off)
-- show under their names, the others are hidden; a dismissed employee's engagements are neither
-- added nor edited; a new one takes the previous row's terms, the first one the contract's start
-- as its signing and engagement date. The signing date fills an empty engagement date; the
-- working time's code takes its fraction from the dictionary 'WYM-ETATU' (its parameter, a comma
-- read as a point).
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS d_podpis date;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS id_ka_zaszeregowanie bigint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS id_ka_tab_dod_funk bigint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS grupa text;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS id_projekt_cnf bigint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS id_koszyk_big_cnf bigint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS sub8 text;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS sub4 text;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS sub5 text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS nazskl text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS t_root text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS bpedit boolean;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11U2', 'Angaże', 'id, id_ka_umowy, d_podpis, d_angazu, etatc, etatn, kategoria, id_ka_stanowiska, wynmc, stawg, funmc, brygad, '
        || 'ds0mc, ds1mc, ds2mc, ds3mc, ds4mc, ds5mc, ds6mc, ds7mc, ds8mc, ds9mc, proc1, proc2, proc3, id_ka_zaszeregowanie, '
        || 'id_ka_tab_dod_funk, grupa, id_projekt_cnf, id_koszyk_big_cnf, sub8, sub4, sub5', 'ka_angaze', 'id_ka_umowy = :MASTER.id', 'd_angazu, id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('d_podpis', 'etatc')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11U2';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11U2' AND a2.mapping_name = 'id_ka_umowy';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR11ANGAZE', 'ToolButton', 'Angaże', 'OpenSpec', 'HR11U2D|HR11U2');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR11U2D', NULL, 'HR11U2', 1), ('TBHR11', NULL, 'TBHR11ANGAZE', 5);

-- The address's postal code (HR01D2C_kod_pocztowy): a changed code found once in the postal codes
-- (kody_pocztowe, compared without its dash) fills the empty town, province (its name as the
-- dictionary 'WOJEWODZTWO' of iksys.sl_literalny writes it), district, post office and commune; a
-- code found more than once opens the codes' list KS_KODY_POCZ_H (the code kept in the view as
-- :HR01D2C_kod, a quoted literal) for the user to choose from.
CREATE TABLE IF NOT EXISTS kody_pocztowe (
    id bigserial PRIMARY KEY,
    kod text,
    miejscowosc text,
    powiat text,
    wojewodztwo text,
    gmina text
);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS_KODY_POCZ_H', 'Kody pocztowe', 'id, kod, miejscowosc, gmina, powiat, wojewodztwo', 'kody_pocztowe',
        'replace(kod, ''-'', '''') = replace(:HR01D2C_kod, ''-'', '''')', 'miejscowosc, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'KS_KODY_POCZ_H';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01D2C' AND a2.mapping_name = 'kod_pocztowy';
