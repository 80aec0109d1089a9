-- Part 004 (Algor.B1) and 014 (Report.B1), the budget's panels (loads after 111_b1_panels.sql, whose
-- menu, panels and tool strips it extends): the plan document's lines by kind (DR01BS*), the plan and
-- execution summaries (DR01C, DR01P, DR01D and its kinds DR01D*), the object reports (meldunki, DR01F
-- and its lines DR01FSPEC), the daily report's staff (DR01MSPEC), the reports of the month (DS12,
-- DS12S), the acceptance protocols (DR01G, their stages DR01GSPEC, tables of 111_call_shapes.sql); their
-- own scripts (av_algor), column scripts (cv_algor), buttons and reports.

-- The plan document's version and books, which its lines' script reads from it (DR01BS A01).
ALTER TABLE budzet.plan_dok ADD COLUMN IF NOT EXISTS wersja smallint, ADD COLUMN IF NOT EXISTS ksiegi smallint;
UPDATE iksys.a1 SET _select = 'id, rok, mc, wersja, ksiegi, tytul, kwota' WHERE object_name = 'DR01B';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['wersja', 'ksiegi']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'DR01B';
-- Plan document lines of all kinds (DR01BS): the document, object and its account and analytics.
ALTER TABLE ks_plandow_poz ADD COLUMN IF NOT EXISTS id_ks_plandow bigint, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text,
    ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text,
    ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text,
    ADD COLUMN IF NOT EXISTS kw_plan_zycz numeric(14,2), ADD COLUMN IF NOT EXISTS kw_plan_sprz0 numeric(14,2);
-- ks_plan_b: an object's plan lines by stage (the kind tabs DR01BSL..DR01BSO; BDR01BSRM copies the
-- chosen ones into a report, ks_meldunki_spec, and marks them with the report's number).
ALTER TABLE ks_plan_b ADD COLUMN IF NOT EXISTS mc_kal smallint, ADD COLUMN IF NOT EXISTS zrodlo text, ADD COLUMN IF NOT EXISTS rodzaj text,
    ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint,
    ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS id_sl_vat bigint, ADD COLUMN IF NOT EXISTS nazwa text,
    ADD COLUMN IF NOT EXISTS ilosc numeric(14,4), ADD COLUMN IF NOT EXISTS cena numeric(14,4), ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint, ADD COLUMN IF NOT EXISTS meldunek text;
-- The versions' flags of the columns the summaries hide (DR01C, DR01P, DR01D read them with the tabs').
ALTER TABLE pr_deklaracja ADD COLUMN IF NOT EXISTS show_kw_plan_zycz boolean, ADD COLUMN IF NOT EXISTS show_kw_sprzedaz boolean;
-- ks_planzsz: the plan's and execution's state by object and month (DR01C, DR01D; DS06's save drops an object's rows).
CREATE TABLE IF NOT EXISTS ks_planzsz (
    id bigserial PRIMARY KEY, rok smallint, mc smallint, id_sl_obiekt bigint, konto text,
    sub1 text, sub2 text, sub3 text, sub4 text, sub5 text, sub6 text, sub7 text, sub8 text,
    kw_plan numeric(14,2), kw_wyk numeric(14,2), kw_plan_zycz numeric(14,2), kw_wyk_sprz0 numeric(14,2)
);
-- Execution lines by kind (DR01DR..DR01DO show the turnover's warehouse, item and kind).
ALTER TABLE ks_planobroty ADD COLUMN IF NOT EXISTS id_sl_obiekt bigint, ADD COLUMN IF NOT EXISTS rodzaj text,
    ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint;
-- ks_meldunki: an object's reports (DR01F: year, symbol and number, a number 0 is locked) and their lines.
ALTER TABLE ks_meldunki ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS symbol_m text, ADD COLUMN IF NOT EXISTS numer_m integer,
    ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text,
    ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text,
    ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text;
CREATE TABLE IF NOT EXISTS ks_meldunki_spec (
    id bigserial PRIMARY KEY, id_ks_meldunki bigint, zrodlo text, rodzaj text, etap smallint, data date,
    id_mg_magazyny bigint, id_mg_slin bigint, id_mg_jmiar bigint, id_sl_vat bigint, nazwa text,
    ilosc numeric(14,4), cena0 numeric(14,4), wart0 numeric(14,2), zlepr text, id_kontr_perso bigint, id_zallelor_slurz bigint
);
-- The daily report's staff line: the contract kind its key names (DR01MSPEC_klucz).
ALTER TABLE ks_meldunekd_poz ADD COLUMN IF NOT EXISTS rodzaj_umowy text;
-- Reports of the month (DS12) and their topics (DS12S: the topic's inspectorate).
CREATE TABLE IF NOT EXISTS ks_meldunek (id bigserial PRIMARY KEY, rok smallint, mc smallint);
CREATE TABLE IF NOT EXISTS sl_temat (id bigserial PRIMARY KEY, rok smallint, inspektorat text, temat_nr text, obiekt_ksiegowy text);
CREATE TABLE IF NOT EXISTS ks_meldunek_spec (id bigserial PRIMARY KEY, id_ks_meldunek bigint, id_sl_temat bigint, inspektor text);
-- The daily report's staff line: its location and supervisor (BDR01MDRU1 prints them); a waste pickup's
-- confirmation (SR07DRUP prints the confirmed ones).
ALTER TABLE ks_meldunekd_poz ADD COLUMN IF NOT EXISTS lokalizacja text, ADD COLUMN IF NOT EXISTS nadzorca text;
ALTER TABLE zallelor_wywoz_spec ADD COLUMN IF NOT EXISTS potwierdzenie boolean;
-- A run's calendar month and a pickup's inhabitants with their price per inhabitant or per m3 (ZESTWYWZGK2).
ALTER TABLE zallelor_wywoz ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS mc_kal smallint;
ALTER TABLE zallelor_wywoz_spec ADD COLUMN IF NOT EXISTS ilosc_m numeric(12,4), ADD COLUMN IF NOT EXISTS cena_m numeric(12,2),
    ADD COLUMN IF NOT EXISTS cena_m3 numeric(12,2);
-- An object as a work order (REJZLEC's register): the customer's order number and date, the investor, the
-- work's scope and term, values gross and net, manager, remarks and status.
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS nr_obcy text, ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS zakres_robot text, ADD COLUMN IF NOT EXISTS term_real_od date,
    ADD COLUMN IF NOT EXISTS term_real_do date, ADD COLUMN IF NOT EXISTS kwota_b numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_n numeric(14,2),
    ADD COLUMN IF NOT EXISTS kierownik text, ADD COLUMN IF NOT EXISTS uwagi text, ADD COLUMN IF NOT EXISTS status2 text;
-- The staff line's key reads a commission's place of work (DR01MSPEC_klucz).
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS id_ka_miejsce_prac bigint;

-- Panels: (name, caption, query, table, editable, tool strips); their own scripts (and the column scripts of
-- DR01MSPEC, DS12S) run where a class of the name exists.
WITH p (object_name, tekst, _select, _from, edit, tb) AS (VALUES
    ('DR01BS', 'Pozycje planu', 'id, id_ks_plandow, id_sl_obiekt, opis, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan_zycz, kw_plan_sprz0', 'ks_plandow_poz', true, 'TBSTD'),
    ('DR01BSL', 'Limity', 'id, id_sl_obiekt, mc_kal, etap, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01BSR', 'Robocizna', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc, meldunek', 'ks_plan_b', true, 'TBSTD,TBDR01BSR'),
    ('DR01BSS', 'Sprzęt', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01BSP', 'Podwykonawstwo', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01PRIROLIO', 'Koszty', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01ZALVITRO', 'Sprzedaż', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01BSO', 'Koszty ogólne', 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc', 'ks_plan_b', true, 'TBSTD'),
    ('DR01C', 'Zbiór stanów planu', 'id, rok, mc, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan, kw_wyk', 'ks_planzsz', false, 'TBDR01C'),
    ('DR01P', 'Plan obiektów', 'id, id_ks_plandow, id_sl_obiekt, opis, konto, kw_plan_zycz', 'ks_plandow_poz', false, 'TBDR01P'),
    ('DR01D', 'Wykonanie planu', 'id, rok, mc, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan, kw_wyk, kw_plan_zycz, kw_wyk_sprz0', 'ks_planzsz', true, 'TBSTD,TBDR01D'),
    ('DR01DR', 'Wykonanie - robocizna', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DM', 'Wykonanie - materiały', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DS', 'Wykonanie - sprzęt', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DP', 'Wykonanie - podwykonawstwo', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DK', 'Wykonanie - koszty', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DE', 'Wykonanie - sprzedaż', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01DO', 'Wykonanie - koszty ogólne', 'id, rok_kal, mc_kal, id_sl_obiekt, rodzaj, id_mg_magazyny, id_mg_slin, opis, kwota', 'ks_planobroty', false, ''),
    ('DR01F', 'Meldunki', 'id, rok, symbol_m, numer_m, data, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8', 'ks_meldunki', true, 'TBSTD,TBDR01F'),
    ('DR01FSPEC', 'Specyfikacja meldunku', 'id, id_ks_meldunki, zrodlo, rodzaj, etap, data, nazwa, ilosc, cena0, wart0', 'ks_meldunki_spec', true, 'TBSTD'),
    ('DR01MSPEC', 'Meldunek dzienny - pracownicy', 'id, id_ks_meldunekd, lporz, klucz, id_ka_perso, stanowisko, rodzaj_umowy, dzial, praca_nom, nadliczbowe, uwagi', 'ks_meldunekd_poz', true, 'TBSTD,TBDR01MSPEC'),
    ('DS12', 'Meldunki miesiąca', 'id, rok, mc', 'ks_meldunek', false, 'TBDS12'),
    ('DS12S', 'Tematy meldunku', 'id, id_ks_meldunek, id_sl_temat, inspektor', 'ks_meldunek_spec', true, 'TBSTD'),
    ('DR01G', 'Protokoły odbioru', 'id, rodzaj, id_ks_umowy, zlepr, id_kontr_perso, przedmiot_odb, d_realizacji_od, d_realizacji_do', 'ks_protokol', true, 'TBSTD,TBDR01G'),
    ('DR01GSPEC', 'Etapy odbioru', 'id, id_ks_protokol, etap, data, data_odb, wartosc_p, data_u, usterki, uwagi', 'ks_protokol_spec', true, 'TBSTD,TBDR01GSPEC'))
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT object_name, tekst, _select, _from, w._where, 'id', edit, edit, edit, object_name NOT IN ('DS12', 'DR01G', 'DR01GSPEC'), tb FROM p LEFT JOIN (VALUES
    -- Details opened under their master (OpenSpec): a plan document's lines, a report's lines and its object's
    -- labour plan, the daily report's staff, the month's report's topics.
    ('DR01BS', 'id_ks_plandow = :MASTER.id'), ('DR01FSPEC', 'id_ks_meldunki = :MASTER.id'), ('DR01BSR', 'id_sl_obiekt = :MASTER.id_sl_obiekt'),
    ('DR01MSPEC', 'id_ks_meldunekd = :MASTER.id'), ('DS12S', 'id_ks_meldunek = :MASTER.id'), ('DR01GSPEC', 'id_ks_protokol = :MASTER.id')) w (panel, _where) ON w.panel = p.object_name;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('DR01BS', 'DR01BSL', 'DR01BSR', 'DR01BSS', 'DR01BSP', 'DR01PRIROLIO', 'DR01ZALVITRO', 'DR01BSO', 'DR01C', 'DR01P', 'DR01D',
    'DR01DR', 'DR01DM', 'DR01DS', 'DR01DP', 'DR01DK', 'DR01DE', 'DR01DO', 'DR01F', 'DR01FSPEC', 'DR01MSPEC', 'DS12', 'DS12S', 'DR01G', 'DR01GSPEC');

-- The material lines (DR01BSM, shipped by 111) are the plan's lines of that kind too; their own and their
-- plan document's scripts run (DR01B's delete rule, DR01BSM's through DR01BSR's).
UPDATE iksys.a1 SET _select = 'id, id_sl_obiekt, mc_kal, etap, rodzaj, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, cena, ilosc, wartosc',
    _from = 'ks_plan_b', enable_insert = true, enable_delete = true, av_algor = true WHERE object_name = 'DR01BSM';
DELETE FROM iksys.a2 USING iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'DR01BSM';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'DR01BSM';
-- DR01B's own script (its delete rule A11) runs, and a document can be deleted.
UPDATE iksys.a1 SET av_algor = true, enable_delete = true, "ToolStrips" = 'TBSTD,TBDR01B' WHERE object_name = 'DR01B';

-- Column scripts: the kind tabs' price, quantity, item and month; the lines' and reports' object and analytics; the staff key; the topic.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND (
    (a.object_name IN ('DR01BSM', 'DR01BSO', 'DR01BSP', 'DR01BSR', 'DR01PRIROLIO', 'DR01ZALVITRO') AND a2.mapping_name IN ('cena', 'ilosc', 'id_mg_slin', 'mc_kal'))
    OR (a.object_name = 'DR01BSL' AND a2.mapping_name = 'mc_kal')
    OR (a.object_name = 'DR01BS' AND a2.mapping_name IN ('id_sl_obiekt', 'sub1', 'sub2', 'sub3', 'sub4', 'sub5', 'sub6', 'sub7', 'sub8'))
    OR (a.object_name = 'DS06' AND a2.mapping_name IN ('sub1', 'sub2', 'sub3', 'sub4', 'sub5', 'sub6', 'sub7', 'sub8'))
    OR (a.object_name = 'DR01F' AND a2.mapping_name IN ('id_sl_obiekt', 'sub1', 'sub2'))
    OR (a.object_name = 'DR01MSPEC' AND a2.mapping_name = 'klucz')
    OR (a.object_name = 'DS12S' AND a2.mapping_name = 'id_sl_temat'));

-- The module form's menu: the plan's lines, the execution's kinds and the reports in sub-menus (lpfor after their parents).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMB1PLANPOZ', 'MenuItem', 'Pozycje planu', NULL, NULL, ''), ('MMB1WYKPOZ', 'MenuItem', 'Wykonanie wg rodzajów', NULL, NULL, ''),
    ('MMB1MELDUNKI', 'MenuItem', 'Meldunki', NULL, NULL, '');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MMB1' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1
WHERE object_name IN ('DR01BSL', 'DR01BSS', 'DR01BSP', 'DR01PRIROLIO', 'DR01ZALVITRO', 'DR01BSO', 'DR01C', 'DR01P', 'DR01D',
    'DR01DR', 'DR01DM', 'DR01DS', 'DR01DP', 'DR01DK', 'DR01DE', 'DR01DO', 'DR01F', 'DS12', 'DR01G');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMB1', 'MMB1PLAN', 'MMB1PLANPOZ', 40), ('MMB1', 'MMB1WYKONANIE', 'MMB1WYKPOZ', 41), ('MMB1', NULL, 'MMB1MELDUNKI', 4);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMB1', m.parent, 'MMB1' || m.panel, 50 + row_number() OVER () FROM (VALUES
    ('MMB1PLAN', 'DR01C'), ('MMB1PLAN', 'DR01P'),
    ('MMB1PLANPOZ', 'DR01BSL'), ('MMB1PLANPOZ', 'DR01BSS'),
    ('MMB1PLANPOZ', 'DR01BSP'), ('MMB1PLANPOZ', 'DR01PRIROLIO'), ('MMB1PLANPOZ', 'DR01ZALVITRO'), ('MMB1PLANPOZ', 'DR01BSO'),
    ('MMB1WYKONANIE', 'DR01D'), ('MMB1WYKONANIE', 'DR01G'),
    ('MMB1WYKPOZ', 'DR01DR'), ('MMB1WYKPOZ', 'DR01DM'), ('MMB1WYKPOZ', 'DR01DS'), ('MMB1WYKPOZ', 'DR01DP'),
    ('MMB1WYKPOZ', 'DR01DK'), ('MMB1WYKPOZ', 'DR01DE'), ('MMB1WYKPOZ', 'DR01DO'),
    ('MMB1MELDUNKI', 'DR01F'), ('MMB1MELDUNKI', 'DS12')) m (parent, panel);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1
WHERE object_name IN ('DR01BSL', 'DR01BSS', 'DR01BSP', 'DR01PRIROLIO', 'DR01ZALVITRO', 'DR01BSO', 'DR01C', 'DR01P', 'DR01D',
    'DR01DR', 'DR01DM', 'DR01DS', 'DR01DP', 'DR01DK', 'DR01DE', 'DR01DO', 'DR01F', 'DS12', 'DR01G')
UNION ALL SELECT d || 'D', NULL, d, 1 FROM unnest(ARRAY['DR01BS', 'DR01FSPEC', 'DR01BSR', 'DR01MSPEC', 'DS12S', 'DR01GSPEC']) d;

-- Tool strips' fields: the objects' and summaries' version and year (their scripts read them, the version's
-- own script is named as it), DR01D's table (K: corrections). Their opening routines read the declaration of
-- the version typed, so it starts as the newest one, the year as this one; the budget starts with one version showing every kind.
INSERT INTO pr_deklaracja (wersja, tytul, show_limity, show_robocizna, show_materialy, show_sprzet, show_podwykonawstwo,
    show_koszty, show_sprzedaz, show_konto, show_obiekt, show_kosztyo, show_kw_plan_zycz, show_kw_sprzedaz)
VALUES (1, 'Wersja 1', true, true, true, true, true, true, true, true, true, true, true, true);
INSERT INTO iksys.a7 (object_name, class_name, hint, click, click_par, image_hkey)
SELECT p || '_' || f, 'ToolText', h, CASE f WHEN 'tabela' THEN '' ELSE 'Select' END,
    CASE f WHEN 'wersja' THEN 'SELECT max(wersja) FROM pr_deklaracja' WHEN 'rok' THEN 'SELECT extract(year FROM current_date)::int' END, '' FROM unnest(ARRAY['DS06', 'DR01C', 'DR01P', 'DR01D', 'DR01F']) p,
    (VALUES ('wersja', 'Wersja', 1), ('rok', 'Rok', 2), ('tabela', 'Tabela', 3)) x (f, h, l) WHERE f <> 'tabela' OR p = 'DR01D';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TB' || p, NULL, p || '_' || f, l FROM unnest(ARRAY['DS06', 'DR01C', 'DR01P', 'DR01D', 'DR01F']) p,
    (VALUES ('wersja', 1), ('rok', 2), ('tabela', 3)) x (f, l) WHERE f <> 'tabela' OR p = 'DR01D';

-- Buttons and reports: (tool strip, item, caption, handler, par); a button's item is named as its script (DR01BSR hides BDR01BSRM by name);
-- the summaries' version read by their A13 as DS06's (111).
WITH t (strip, item, tekst, click, par, lp) AS (VALUES
    ('TBDR01C', 'B1DR01CWERSJA', 'Wczytaj wersję', 'RunAlgor', 'DR01C|13', 5),
    ('TBDR01P', 'B1DR01PWERSJA', 'Wczytaj wersję', 'RunAlgor', 'DR01P|13', 5),
    ('TBDR01D', 'B1DR01DWERSJA', 'Wczytaj wersję', 'RunAlgor', 'DR01D|13', 5),
    ('TBDR01F', 'B1DR01FWERSJA', 'Wczytaj wersję', 'RunAlgor', 'DR01F|13', 5),
    ('TBDR01B', 'B1DR01BS', 'Pozycje planu', 'OpenSpec', 'DR01BSD|DR01BS', 5),
    ('TBDR01F', 'B1DR01FSPEC', 'Specyfikacja meldunku', 'OpenSpec', 'DR01FSPECD|DR01FSPEC', 5),
    ('TBDR01F', 'B1DR01BSR', 'Robocizna obiektu', 'OpenSpec', 'DR01BSRD|DR01BSR', 6),
    ('TBB1MELDUNEKD', 'B1DR01MSPEC', 'Pracownicy', 'OpenSpec', 'DR01MSPECD|DR01MSPEC', 5),
    ('TBDS12', 'B1DS12S', 'Tematy', 'OpenSpec', 'DS12SD|DS12S', 5),
    ('TBDR01BSR', 'BDR01BSRM', 'Przepisz do meldunku', 'RunAlgor', 'BDR01BSRM|0', 1),
    ('TBDR01C', 'BDR01DZ', 'Przepisz do zbioru stanów', 'RunAlgor', 'BDR01DZ|0', 10),
    ('TBDR01C', 'BDA04', 'Bilans', 'RunAlgor', 'BDA04|0', 11),
    ('TBDR01D', 'BDR01DF', 'Przepisz wykonanie', 'RunAlgor', 'BDR01DF|0', 10),
    ('TBDR01D', 'BDR01TEMZAD', 'Kontrola tematów i zadań', 'RunAlgor', 'BDR01TEMZAD|0', 11),
    ('TBDR01MSPEC', 'BDR01MSPECB', 'Dopisz pracowników', 'RunAlgor', 'BDR01MSPECB|0', 1),
    ('TBDR01MSPEC', 'BDR01MSPECD', 'Dopisz do meldunków', 'RunAlgor', 'BDR01MSPECD|0', 2),
    ('TBDR01MSPEC', 'B1BDR01MDRU1', 'Meldunek dzienny', 'RapGrid', 'BDR01MDRU1', 3),
    ('TBDS12', 'BDS12PO', 'Generuj meldunki z wykonań', 'RunAlgor', 'BDS12PO|0', 1),
    ('TBDS12', 'BDS12PP', 'Przepisz meldunki z poprzedniego miesiąca', 'RunAlgor', 'BDS12PP|0', 2),
    ('TBDR02D', 'BDR02DU', 'Zmień pole', 'RunAlgor', 'BDR02DU|0', 10),
    ('TBDS06', 'BDS06A', 'Przepisz obiekty z poprzedniego roku', 'RunAlgor', 'BDS06A|0', 10),
    ('TBB1PLANOBROTY', 'BDF04', 'Dopisz wykonanie z oddziałów', 'RunAlgor', 'BDF04|0', 10),
    ('TBPRO00', 'BPRO00SZUKAJ', 'Szukaj', 'RunAlgor', 'BPRO00SZUKAJ|0', 50),
    ('TBDS06', 'B1BUDZETOBIEKT1', 'Lista obiektów', 'RapGrid', 'BUDZETOBIEKT1', 20),
    ('TBDS06', 'B1BUDZETOBIEKT3', 'Rozliczenie robót - limity', 'RapGrid', 'BUDZETOBIEKT3', 21),
    ('TBDS06', 'B1BUDZETOBIEKT4', 'Porównanie planu, meldunków i wykonania', 'RapGrid', 'BUDZETOBIEKT4', 22),
    ('TBDS06', 'B1BUDZETOBIEKT5', 'Zestawienie planu i wykonania', 'RapGrid', 'BUDZETOBIEKT5', 23),
    ('TBDS06', 'B1BUDZETOBIEKT6', 'Zestawienie planu lub wykonania', 'RapGrid', 'BUDZETOBIEKT6', 24),
    ('TBDS06', 'B1BUDZETOBIEKT7', 'Plan remontów rzeczowo finansowy', 'RapGrid', 'BUDZETOBIEKT7', 25),
    ('TBDS06', 'B1BUDZETOBIEKT9', 'Raport z wykonania zlecenia', 'RapGrid', 'BUDZETOBIEKT9', 27),
    ('TBDS06', 'B1BUDZETSPRFIN', 'Sprawozdanie z wykonania planu finansowego', 'RapGrid', 'BUDZETSPRFIN', 28),
    ('TBDS06', 'B1BUDZETWP2', 'Plan po zmianach i wykonanie', 'RapGrid', 'BUDZETWP2', 30),
    ('TBDS06', 'B1BUDZETWP2Z', 'Plan - wydatki, koszty', 'RapGrid', 'BUDZETWP2Z', 31),
    ('TBDS06', 'B1BUDZETWP3', 'Plan - wydatki, koszty WP', 'RapGrid', 'BUDZETWP3', 32),
    ('TBB1PLANOBROTY', 'B1BUDZET01', 'Specyfikacja planu i wykonania', 'RapGrid', 'BUDZET01', 20),
    ('TBB1PLANOBROTY', 'B1BUDZET02', 'Plan i wykonanie', 'RapGrid', 'BUDZET02', 21),
    ('TBB1PLANOBROTY', 'B1BUDZETW1', 'Budżet - wariant 1', 'RapGrid', 'BUDZETW1', 22),
    ('TBB1PLANOBROTY', 'B1BUDZETFIN2', 'Plan i wykonanie - finansowe i rzeczowe', 'RapGrid', 'BUDZETFIN2', 24),
    ('TBB1PLANOBROTY', 'B1BUDZETZAD01', 'Budżet zadaniowy', 'RapGrid', 'BUDZETZAD01', 25),
    ('TBB1PLANOBROTY', 'B1BUDZETZAD02', 'Plan i wykonanie zadań', 'RapGrid', 'BUDZETZAD02', 26),
    ('TBB1PLANOBROTY', 'B1DIOBROTY', 'Obroty działalności inwestycyjnej', 'RapGrid', 'DIOBROTY', 27),
    ('TBB1MELDUNEKD', 'B1REJZLEC', 'Rejestr zleceń', 'RapGrid', 'REJZLEC', 10),
    ('TBSR07', 'B1SR07DRUP', 'Potwierdzenie wywozu', 'RapGrid', 'SR07DRUP', 10),
    ('TBSR07', 'B1WSPOLZGK', 'Współczynnik', 'RapGrid', 'WSPOLZGK', 11),
    ('TBSR07', 'B1ZESTWYWZGK', 'Zestawienie zbiorcze', 'RapGrid', 'ZESTWYWZGK', 12),
    ('TBSR07', 'B1ZESTWYWZGK2', 'Zestawienie', 'RapGrid', 'ZESTWYWZGK2', 13),
    ('TBDR01GSPEC', 'B1PROTOKOLPEC', 'Protokół odbioru', 'RapGrid', 'PROTOKOLPEC', 1),
    ('TBDR01G', 'B1DR01GSPEC', 'Etapy odbioru', 'OpenSpec', 'DR01GSPECD|DR01GSPEC', 1)),
a7 AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) SELECT item, 'ToolButton', tekst, click, par, '' FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, lp FROM t;


-- written from its caller: 004 Budzetowanie/BDS06A.cs (DS06's "Przepisz obiekty z poprzedniego roku"; the
-- previous year's object of the same version is an object's id_sl_obiekt0, as DS06 lists it). The objects of
-- the previous year and version _wersja whose positions are in the range _nr ('XXX-YYY') copied into year
-- _rok, each under its own position, account and analytics and pointing to the one it came from; positions
-- the year already has are kept. Returns the message BDS06A shows.
CREATE OR REPLACE FUNCTION budzet.przepisanie_obiektow(_rok text, _nr text, _wersja text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE il int;
BEGIN
    INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, id_sl_obiekt0)
    SELECT _rok::int, o.ksiegi, o.wersja, o.pozycja, o.nazwa, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8, o.id
    FROM sl_obiekt o
    WHERE o.rok = _rok::int - 1 AND o.wersja = _wersja::int
      AND o.pozycja BETWEEN split_part(_nr, '-', 1)::int AND split_part(_nr, '-', 2)::int
      AND NOT EXISTS (SELECT 1 FROM sl_obiekt n WHERE n.rok = _rok::int AND n.wersja = o.wersja AND n.pozycja = o.pozycja);
    GET DIAGNOSTICS il = ROW_COUNT;
    RETURN 'Przepisano obiektów: ' || il;
END $$;
