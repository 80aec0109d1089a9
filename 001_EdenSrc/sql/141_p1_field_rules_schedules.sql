-- Part 010 (P1), folder IxbeNia: the field rules <PANEL>_<column> (cv_algor on their column) and the
-- tool-strip searches of the employee's records, dictionaries and work schedules, on panels with
-- av_algor on (a panel without a class of its name runs nothing of its own).

-- The employee's records under Kadry: military service (HR01D1D, ka_perso), BHP trainings (HR01D3A),
-- medical examinations (HR01D3B; HR026 all employees'), penalties and awards (HR01D4A); their date
-- rules refuse an end before the start. Exams and certificates (HR01D1C) and disability (HR01D3C)
-- shipped earlier get the rules of their other dates.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS woj_od date;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS woj_do date;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D1D', 'Służba wojskowa', 'id, nr_prac, nazwisko, imie, woj_od, woj_do', 'ka_perso', NULL, 'nr_prac', false, true, false, true, 'TBSTD'),
    ('HR01D3A', 'Szkolenia BHP', 'id, id_ka_perso, rodzaj, opis, d_szkolenia, d_nastepnego', 'ka_szkolenia_bhp', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('HR01D3B', 'Badania lekarskie', 'id, id_ka_perso, rodzaj, opis, d_badania, d_nastepnego', 'ka_badania', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('HR026', 'Badania lekarskie pracowników', 'id, id_ka_perso, rodzaj, opis, d_badania, d_nastepnego', 'ka_badania', NULL, 'd_nastepnego', true, true, true, true, 'TBSTD'),
    ('HR01D4A', 'Kary i nagrody', 'id, id_ka_perso, rodzaj, opis, d_wpisu, d_zatar', 'ka_kary_nagrody', NULL, 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('woj_od', 'woj_do', 'd_nastepnego', 'd_wpisu', 'd_zatar')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR01D1D', 'HR01D3A', 'HR01D3B', 'HR026', 'HR01D4A');
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'HR01D1C';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('HR01D1C', 'd_egzamin'), ('HR01D3C', 'd_do'), ('HR01D3C', 'd_skr_norma'));
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MMP1' || p, 'MenuItem', a.tekst, 'OpenTab', 'TAB' || p || '|' FROM unnest(ARRAY['HR01D1D', 'HR01D3A', 'HR01D3B', 'HR026', 'HR01D4A']) p JOIN iksys.a1 a ON a.object_name = p;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMP1', 'MMP1KADRY', 'MMP1' || p, 70 + n FROM unnest(ARRAY['HR01D1D', 'HR01D3A', 'HR01D3B', 'HR026', 'HR01D4A']) WITH ORDINALITY AS x (p, n)
UNION ALL SELECT 'TAB' || p, NULL, p, 1 FROM unnest(ARRAY['HR01D1D', 'HR01D3A', 'HR01D3B', 'HR026', 'HR01D4A']) p;

-- The planned work schedules (HR04V2: the contracts, the period chosen in its tool strip's
-- HR04V2_okr_zatr; HR04V2BZ: a contract's month plans, ka_harmpla, opened under it), each day's
-- calendar code pdz1-pdz31 checked against the codes of the period's year (ka_harmsla, the
-- user's branch) that HR04V2BZ loads as the user begins to edit (A06) or adds (A05: the key).
CREATE TABLE IF NOT EXISTS ka_harmsla (id bigserial PRIMARY KEY);
ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS kodskl smallint;
ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS oddzial text;
ALTER TABLE ka_harmpla ADD COLUMN IF NOT EXISTS klucz text;
DO $$ BEGIN
    FOR d IN 1..31 LOOP
        EXECUTE format('ALTER TABLE ka_harmpla ADD COLUMN IF NOT EXISTS pdz%s smallint', d);
    END LOOP;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR04V2', 'Harmonogramy planowane', 'id, id_ka_perso, to_char(d_start, ''YYYY-MM'') AS okr_zatr', 'ka_umowy', NULL, 'id', false, false, false, false, 'TBHR04V2'),
    ('HR04V2BZ', 'Harmonogram planowany', 'id, id_ka_umowy, rok, mc, klucz, ' || (SELECT string_agg('pdz' || d, ', ' ORDER BY d) FROM generate_series(1, 31) d),
        'ka_harmpla', 'id_ka_umowy = :MASTER.id', 'rok, mc', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name LIKE 'pdz%'
FROM iksys.a1 a, unnest(string_to_array(CASE a.object_name WHEN 'HR04V2' THEN 'id, id_ka_perso, okr_zatr' ELSE a._select END, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR04V2', 'HR04V2BZ');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR04V2BZ' AND a2.mapping_name = 'id_ka_umowy';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HR04V2', 'MenuItem', 'Harmonogramy planowane', 'OpenTab', 'TABHR04V2|', NULL, NULL),
    ('HR04V2_okr_zatr', 'ToolCombo', '', NULL, NULL, 'SELECT DISTINCT rok || ''-'' || lpad(mc::text, 2, ''0'') AS v, rok || ''-'' || lpad(mc::text, 2, ''0'') AS k FROM ka_harmpla ORDER BY 1', 'Okres'),
    ('TBHR04V2HARM', 'ToolButton', 'Harmonogram planowany', 'OpenSpec', 'HR04V2BZD|HR04V2BZ', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1HARM', 'MMP1HR04V2', 42), ('TABHR04V2', NULL, 'HR04V2', 1), ('HR04V2BZD', NULL, 'HR04V2BZ', 1),
    ('TBHR04V2', NULL, 'HR04V2_okr_zatr', 1), ('TBHR04V2', NULL, 'TBHR04V2HARM', 2);

-- The employees' PESEL (HR01_pesel): a wrong number is reported; a right one gives the birth date
-- (kadry.data_ur) and the sex (kadry.plec: 'K' for an even tenth digit, 'M' for an odd one, the
-- given sex where the number is not a right PESEL).
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS d_urodzenia date;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS plec text;
CREATE OR REPLACE FUNCTION kadry.plec(varchar, varchar) RETURNS text LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN iksys.valid_pesel($1) = 1 THEN CASE WHEN substr($1, 10, 1)::int % 2 = 0 THEN 'K' ELSE 'M' END ELSE $2 END
$$;
UPDATE iksys.a1 SET _select = _select || ', pesel, d_urodzenia, plec' WHERE object_name = 'HR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 20 + s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'pesel'
FROM iksys.a1 a, unnest(ARRAY['pesel', 'd_urodzenia', 'plec']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01';

-- The tax offices (KSURZEDYSKARB, ka_urzedy_skarb) and the occupations' classification (SLKZIS,
-- ka_kzis), searched by the texts typed into their tool strips (KSURZEDYSKARB_find: code, names,
-- post code, town or address; SLKZIS__symbol and SLKZIS__nazwa: the symbol and the name).
CREATE TABLE IF NOT EXISTS ka_urzedy_skarb (id bigserial PRIMARY KEY);
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS kod_us text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS kodpoczt text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS miejscowosc text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS adres text;
CREATE TABLE IF NOT EXISTS ka_kzis (id bigserial PRIMARY KEY);
ALTER TABLE ka_kzis ADD COLUMN IF NOT EXISTS symbol text;
ALTER TABLE ka_kzis ADD COLUMN IF NOT EXISTS nazwa text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KSURZEDYSKARB', 'Urzędy skarbowe', 'id, kod_us, nazwa1, nazwa2, kodpoczt, miejscowosc, adres', 'ka_urzedy_skarb', NULL, 'miejscowosc', true, true, true, false, 'TBSTD,TBKSURZEDYSKARB'),
    ('SLKZIS', 'Słownik KZiS', 'id, symbol, nazwa', 'ka_kzis', NULL, 'symbol', true, true, true, false, 'TBSTD,TBSLKZIS');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('KSURZEDYSKARB', 'SLKZIS');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMP1KSURZEDYSKARB', 'MenuItem', 'Urzędy skarbowe', 'OpenTab', 'TABKSURZEDYSKARB|', NULL),
    ('MMP1SLKZIS', 'MenuItem', 'Słownik KZiS', 'OpenTab', 'TABSLKZIS|', NULL),
    ('KSURZEDYSKARB_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('SLKZIS__symbol', 'ToolText', '', NULL, NULL, 'Symbol'),
    ('SLKZIS__nazwa', 'ToolText', '', NULL, NULL, 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1KSURZEDYSKARB', 76), ('MMP1', 'MMP1KADRY', 'MMP1SLKZIS', 77),
    ('TABKSURZEDYSKARB', NULL, 'KSURZEDYSKARB', 1), ('TABSLKZIS', NULL, 'SLKZIS', 1),
    ('TBKSURZEDYSKARB', NULL, 'KSURZEDYSKARB_find', 1), ('TBSLKZIS', NULL, 'SLKZIS__symbol', 1), ('TBSLKZIS', NULL, 'SLKZIS__nazwa', 2);

-- The schedules' shortened working-time norms of the disabled (HR05V2N, ka_niepelnosprawnosc of the
-- contract's person, opened under the employment periods HR05V2): the end before the start and the
-- norm's start outside the period are refused.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR05V2N', 'Skrócona norma czasu pracy', 'id, id_ka_perso, d_od, d_do, skr_norma, d_skr_norma', 'ka_niepelnosprawnosc',
        'id_ka_perso = (SELECT id_ka_perso FROM ka_umowy WHERE id = :MASTER.id)', 'd_od', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('d_do', 'd_skr_norma')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR05V2N';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR05V2NORMA', 'ToolButton', 'Skrócona norma czasu pracy', 'OpenSpec', 'HR05V2ND|HR05V2N');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR05V2ND', NULL, 'HR05V2N', 1), ('TBHR05V2', NULL, 'TBHR05V2NORMA', 2);

-- The contracts' sickness pay bases (HR11PODC, pl_podstchor): the base and the non-periodic part
-- entered gross give their amounts net of the employee's pension, disability and sickness
-- contributions (place.skladki_active(year, month): the rates in force, the employee's at 1, 3 and 5).
CREATE TABLE IF NOT EXISTS pl_podstchor (id bigserial PRIMARY KEY);
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS id_ka_umowy bigint;
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS ch_podstmc numeric(14,2);
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS ch_podstmc_odz numeric(14,2);
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS ch_nperiod numeric(14,2);
ALTER TABLE pl_podstchor ADD COLUMN IF NOT EXISTS ch_nperiod_odz numeric(14,2);
CREATE OR REPLACE FUNCTION place.skladki_active(smallint, smallint) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS $$
SELECT ARRAY[9.76, 9.76, 1.50, 6.50, 2.45]::numeric[]
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11PODC', 'Podstawy chorobowe', 'id, id_ka_umowy, rok, mc, ch_podstmc, ch_podstmc_odz, ch_nperiod, ch_nperiod_odz', 'pl_podstchor', NULL, 'rok, mc', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('ch_podstmc', 'ch_nperiod')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11PODC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HR11PODC', 'MenuItem', 'Podstawy chorobowe', 'OpenTab', 'TABHR11PODC|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1PLACE', 'MMP1HR11PODC', 45), ('TABHR11PODC', NULL, 'HR11PODC', 1);

-- A contract's planned leave (HR11N5) from and to a date: the end before the start is refused; the
-- start gives the year and month left empty (iksys.kurch_rok/kurch_mc: the date's, unless given).
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS data_od date;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS data_do date;
CREATE OR REPLACE FUNCTION iksys.kurch_rok(date, smallint) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce($2, extract(year FROM $1)::smallint) $$;
CREATE OR REPLACE FUNCTION iksys.kurch_mc(date, smallint) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce($2, extract(month FROM $1)::smallint) $$;
UPDATE iksys.a1 SET _select = _select || ', mc, data_od, data_do' WHERE object_name = 'HR11N5';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 20 + s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'data_do'
FROM iksys.a1 a, unnest(ARRAY['mc', 'data_od', 'data_do']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11N5';

-- The equipment assigned to positions (HS10W, ka_wyposazenie_przydzial): a kind chosen fills the
-- validity days left empty from the kind's (ka_wyposazenie_rodzaj).
ALTER TABLE ka_wyposazenie_rodzaj ADD COLUMN IF NOT EXISTS dni_waznosci integer;
CREATE TABLE IF NOT EXISTS ka_wyposazenie_przydzial (id bigserial PRIMARY KEY);
ALTER TABLE ka_wyposazenie_przydzial ADD COLUMN IF NOT EXISTS id_ka_stanowiska bigint;
ALTER TABLE ka_wyposazenie_przydzial ADD COLUMN IF NOT EXISTS id_ka_wyposazenie_rodzaj bigint;
ALTER TABLE ka_wyposazenie_przydzial ADD COLUMN IF NOT EXISTS dni_waznosci integer;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HS10W', 'Przydział wyposażenia', 'id, id_ka_stanowiska, id_ka_wyposazenie_rodzaj, dni_waznosci', 'ka_wyposazenie_przydzial', NULL, 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'id_ka_wyposazenie_rodzaj'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HS10W';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HS10W', 'MenuItem', 'Przydział wyposażenia', 'OpenTab', 'TABHS10W|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1KADRY', 'MMP1HS10W', 78), ('TABHS10W', NULL, 'HS10W', 1);

-- The employee's family members (HR01D2A, ka_rodzina): a wrong PESEL is reported, a right one gives
-- the birth date; the address switch f_adres fills the address left empty from the employee's latest
-- address of kind '2' (ka_adresy). The identity documents (HR01D2B, ka_dokumenty): the issue date
-- after the expiry date is refused.
ALTER TABLE ka_rodzina ADD COLUMN IF NOT EXISTS f_adres boolean;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS gmina text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS powiat text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS telefon text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS komorka text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS email text;
DO $$ DECLARE c text; BEGIN
    FOREACH c IN ARRAY ARRAY['kod_pocztowy', 'poczta', 'ulica', 'nr_domu', 'nr_lokalu', 'gmina', 'powiat', 'telefon', 'komorka', 'email', 'miejs'] LOOP
        EXECUTE format('ALTER TABLE ka_rodzina ADD COLUMN IF NOT EXISTS %I text', c);
    END LOOP;
END $$;
CREATE TABLE IF NOT EXISTS ka_dokumenty (id bigserial PRIMARY KEY);
ALTER TABLE ka_dokumenty ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE ka_dokumenty ADD COLUMN IF NOT EXISTS numer text;
ALTER TABLE ka_dokumenty ADD COLUMN IF NOT EXISTS d_wydania date;
ALTER TABLE ka_dokumenty ADD COLUMN IF NOT EXISTS d_waznosci date;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D2A', 'Członkowie rodziny', 'id, id_ka_perso, nazwisko, imie, pesel, d_urodz, st_pokr, f_adres, kod_pocztowy, poczta, miejs, ulica, nr_domu, nr_lokalu, gmina, powiat, telefon, komorka, email',
        'ka_rodzina', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('HR01D2B', 'Dokumenty', 'id, id_ka_perso, numer, d_wydania, d_waznosci', 'ka_dokumenty', NULL, 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('pesel', 'f_adres', 'd_wydania')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HR01D2A', 'HR01D2B');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MMP1' || p, 'MenuItem', a.tekst, 'OpenTab', 'TAB' || p || '|' FROM unnest(ARRAY['HR01D2A', 'HR01D2B']) p JOIN iksys.a1 a ON a.object_name = p;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR01D2A', 79), ('MMP1', 'MMP1KADRY', 'MMP1HR01D2B', 80), ('TABHR01D2A', NULL, 'HR01D2A', 1), ('TABHR01D2B', NULL, 'HR01D2B', 1);

-- The contractors (HR02, shipped before this file where it ships) check the PESEL as the employees do.
UPDATE iksys.a1 SET _select = _select || ', plec' WHERE object_name = 'HR02' AND _select NOT LIKE '%plec%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 30, 'plec', 'plec', 'TextBox', 'G', false FROM iksys.a1 a
WHERE a.object_name = 'HR02' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'plec');
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR02' AND a2.mapping_name = 'pesel';

-- A contract's loans (HR11E1C, ka_pozyczki, opened under the contracts HR11T, whose end the panel's
-- script reads as d_end_umowy): the loan kind chosen in the tool strip (a position of the dictionary
-- 'POZYCZKI') shows the contribution column only where the kind has a parameter; the loan's date
-- gives the year and month left empty.
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS k_skladka numeric(15,2);
UPDATE iksys.a1 SET _select = _select || ', d_end AS d_end_umowy' WHERE object_name = 'HR11T';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 30, 'd_end_umowy', 'd_end_umowy', 'TextBox', 'G', false FROM iksys.a1 WHERE object_name = 'HR11T';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11E1C', 'Pożyczki', 'id, id_ka_umowy, rodzaj, d_pozyczki, rok, mc, k_pozyczki, k_raty, k_skladka, k_zadluzenia', 'ka_pozyczki', 'id_ka_umowy = :MASTER.id', 'd_pozyczki', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, cb_select)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE s.name WHEN 'rodzaj' THEN 'C' ELSE 'G' END, CASE s.name WHEN 'rodzaj' THEN 101 ELSE 0 END,
    s.name IN ('rodzaj', 'd_pozyczki'),
    CASE s.name WHEN 'rodzaj' THEN 'SELECT p.kods AS v, p.kods || '' '' || coalesce(p.opis, '''') AS k FROM ka_slownik_poz p JOIN ka_slownik s ON s.id = p.id_ka_slownik WHERE s.kods = ''POZYCZKI'' ORDER BY 1' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11E1C';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11E1C' AND a2.mapping_name = 'id_ka_umowy';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHR11TPOZYCZKI', 'ToolButton', 'Pożyczki', 'OpenSpec', 'HR11E1CD|HR11E1C');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR11E1CD', NULL, 'HR11E1C', 1), ('TBHR11T', NULL, 'TBHR11TPOZYCZKI', 3);

-- A business trip's bills (HR20DRACH, delegacje_rach of the trip's items delegacje_poz): a bill's
-- amount in its currency (kwota_w_wal at its rate kurs) gives the amount in the item's currency
-- at the settlement rate of the item's country (delegacje_roz); a changed currency clears the rate
-- first. kadry.delegacje_waluta(amount, currency, rate, currency 2, rate 2): the amount in PLN
-- (currency 0) at the rate, then in currency 2 at rate 2; the same currency keeps the amount.
CREATE TABLE IF NOT EXISTS delegacje_poz (id bigserial PRIMARY KEY);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS id_delegacje bigint;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS id_delegacje_kraj bigint;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE delegacje_roz ADD COLUMN IF NOT EXISTS id_delegacje_kraj bigint;
ALTER TABLE delegacje_roz ADD COLUMN IF NOT EXISTS kurs numeric(12,4);
CREATE TABLE IF NOT EXISTS delegacje_rach (id bigserial PRIMARY KEY);
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS id_delegacje_poz bigint;
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS numer text;
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS kwota_w_wal numeric(14,2);
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS kurs numeric(12,4);
ALTER TABLE delegacje_rach ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
CREATE OR REPLACE FUNCTION kadry.delegacje_waluta(numeric, bigint, numeric, bigint, numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN coalesce($2, 0) = coalesce($4, 0) THEN $1
            WHEN coalesce($4, 0) = 0 THEN $1 * $3
            WHEN coalesce($2, 0) = 0 THEN round($1 / nullif($5, 0), 2)
            ELSE round($1 * $3 / nullif($5, 0), 2) END
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR20DRACH', 'Rachunki delegacji', 'id, id_delegacje_poz, data, numer, opis, id_ks_waluta, kwota_w_wal, kurs, kwota', 'delegacje_rach', NULL, 'data', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('id_ks_waluta', 'kwota_w_wal')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR20DRACH';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HR20DRACH', 'MenuItem', 'Rachunki delegacji', 'OpenTab', 'TABHR20DRACH|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1KADRY', 'MMP1HR20DRACH', 81), ('TABHR20DRACH', NULL, 'HR20DRACH', 1);

-- The time-clock records (HR08RCP, ka_rcp): a record's date outside the year chosen in the tool
-- strip (the combo read as CBROK, which ReadCombo finds by the end of its name) is refused; a right
-- one gives its year, month and day. The panel's own script draws the status codes (dictionary
-- 'STATUS') and keeps archived months from being changed.
ALTER TABLE ka_rcp ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ka_rcp ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE ka_rcp ADD COLUMN IF NOT EXISTS dzien smallint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR08RCP', 'RCP', 'id, id_ka_umowy, data, rok, mc, dzien, czas, status, nr_czytnika', 'ka_rcp', NULL, 'data, czas', true, true, true, true, 'TBHR08RCP,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'data'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR08RCP';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HR08RCP', 'MenuItem', 'RCP', 'OpenTab', 'TABHR08RCP|', NULL, NULL),
    ('HR08RCPCBROK', 'ToolCombo', '', NULL, NULL, 'SELECT y::text AS v, y::text AS k FROM generate_series(extract(year FROM now())::int - 5, extract(year FROM now())::int + 1) y ORDER BY y DESC', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR08RCP', 82), ('TABHR08RCP', NULL, 'HR08RCP', 1), ('TBHR08RCP', NULL, 'HR08RCPCBROK', 1);
