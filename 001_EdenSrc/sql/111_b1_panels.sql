-- The B1 module form (MMB1, session of module B1): its menu opens the tabs of the panels that parts
-- 004 (Algor.B1) and 014 (Report.B1) run on; each panel's tool strip holds the items that start its
-- jobs (RunAlgor "SCRIPT|n", RapGrid "REPORT"), TBSTD where a job edits records.
UPDATE iksys.a7 SET click_par = 'B1 Budżet|:modul;B1;:nrFormatki;15|1|MMB1' WHERE object_name = 'MMMODB1';

-- DS06 (budget objects): the analytics sub1..sub8 and account its save copies, the object of the year
-- before (id_sl_obiekt0, whose list A00/A13 set); A13 reads the version's tabs.
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS id_sl_obiekt0 bigint, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text,
    ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text,
    ADD COLUMN IF NOT EXISTS sub8 text;
ALTER TABLE pr_deklaracja ADD COLUMN IF NOT EXISTS show_limity boolean, ADD COLUMN IF NOT EXISTS show_robocizna boolean,
    ADD COLUMN IF NOT EXISTS show_materialy boolean, ADD COLUMN IF NOT EXISTS show_sprzet boolean, ADD COLUMN IF NOT EXISTS show_podwykonawstwo boolean,
    ADD COLUMN IF NOT EXISTS show_koszty boolean, ADD COLUMN IF NOT EXISTS show_sprzedaz boolean, ADD COLUMN IF NOT EXISTS show_konto boolean,
    ADD COLUMN IF NOT EXISTS show_obiekt boolean, ADD COLUMN IF NOT EXISTS show_kosztyo boolean;

-- BDR02GEN's spreadsheet reports (SpreadsheetGenerator): a report by name, its cell styles and its
-- objects in order (function: 0 text, 1 formula, 2 query, 3 new sheet, 4 sheet name, 5 cursor, 6 style,
-- 7 border, 8 column width, 9 row height; enum codes as integers, colours "#rrggbb" or a name).
CREATE TABLE IF NOT EXISTS raporty (id bigserial PRIMARY KEY, nazwa text, lporz integer);
CREATE TABLE IF NOT EXISTS raporty_style (id bigserial PRIMARY KEY, name text NOT NULL, halignment integer NOT NULL DEFAULT 0,
    valignment integer NOT NULL DEFAULT 0, rotation integer NOT NULL DEFAULT 0, font_name text NOT NULL DEFAULT 'Arial',
    font_color text NOT NULL DEFAULT 'Black', font_size integer NOT NULL DEFAULT 10, font_effect integer NOT NULL DEFAULT 0,
    underline integer NOT NULL DEFAULT 0, bold boolean NOT NULL DEFAULT false, italic boolean NOT NULL DEFAULT false,
    border_style integer NOT NULL DEFAULT 0, border_color text NOT NULL DEFAULT 'Black', border_type integer NOT NULL DEFAULT 0,
    back_color text NOT NULL DEFAULT 'White', number_format text NOT NULL DEFAULT 'General', format integer NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS raporty_obiekty (id bigserial PRIMARY KEY, id_raporty bigint REFERENCES raporty (id),
    id_raporty_style bigint NOT NULL REFERENCES raporty_style (id), lp integer, range text NOT NULL, function integer NOT NULL, parameter text NOT NULL DEFAULT '');

-- Panels: their queries; columns are those the scripts and reports read.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('DR01B', 'Dokumenty planu', 'id, rok, mc, tytul, kwota', 'budzet.plan_dok', 'id', false, false, false, false, 'TBDR01B'),
    ('DR01BSM', 'Pozycje planu - materiały', 'id, cena, ilosc, wartosc', 'budzet.plan_poz', 'id', false, true, false, false, 'TBSTD'),
    ('DS06', 'Obiekty', 'id, pozycja, nazwa, blokada, id_sl_obiekt0, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8', 'sl_obiekt', 'id', true, true, true, true, 'TBSTD,TBDS06'),
    ('DR02D', 'Dokumenty wykonania', 'id, nip, nip_dok, sd_kb, zlepr, id_kontr_perso_kb', 'wykon_dokum', 'id', false, false, false, true, 'TBDR02D'),
    ('DR02DXA', 'Zwroty i uwagi', 'id, kwota_refund, uwagi', 'wykon_dokum', 'id', false, true, false, true, 'TBSTD'),
    ('B1MELDUNEKD', 'Meldunki dzienne', 'id, data, wersja', 'ks_meldunekd', 'data', false, false, false, false, 'TBB1MELDUNEKD'),
    ('B1PLANOBROTY', 'Wykonanie budżetu', 'id, rok_kal, mc_kal, nr_dowodu, opis, konto, kwota', 'ks_planobroty', 'id', false, false, false, false, 'TBB1PLANOBROTY'),
    ('SIT', 'Przeglądy i ubezpieczenia', 'id, id_zallelor_slurz, rodzaj, data_od', 'zallelor_ubezpieczenia', 'id', false, false, false, false, 'TBSIT'),
    ('SR07', 'Wywozy', 'id, numer, data, nr_rejestracyjny', 'zallelor_wywoz', 'id', false, false, false, false, 'TBSR07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('DR01B', 'DR01BSM', 'DS06', 'DR02D', 'DR02DXA', 'B1MELDUNEKD', 'B1PLANOBROTY', 'SIT', 'SR07');
-- Tool strip fields: DR02D's spreadsheet report name (BDR02GEN); DS06's version and year (A00/A13) are
-- the summaries' tool strip texts (121_b1_budget_panels.sql).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 0, t.name, t.tekst, 'TextBox', 'T' FROM iksys.a1 a JOIN (VALUES ('DR02D', 'raporty', 'Raport'))
    t (panel, name, tekst) ON t.panel = a.object_name;
-- The quantity rule DR01BSM_ilosc runs when the quantity changes.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'DR01BSM' AND a2.mapping_name = 'ilosc';

-- The module form's menu: plan, execution and machines, a tab per panel (PKPS09, the machines, is M1's panel); Wyloguj last.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMB1PLAN', 'MenuItem', 'Plan', NULL, NULL, ''), ('MMB1WYKONANIE', 'MenuItem', 'Wykonanie', NULL, NULL, ''), ('MMB1MASZYNY', 'MenuItem', 'Maszyny i transport', NULL, NULL, '');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MMB1' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1
WHERE object_name IN ('DR01B', 'DR01BSM', 'DS06', 'DR02D', 'DR02DXA', 'B1MELDUNEKD', 'B1PLANOBROTY', 'SIT', 'SR07');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES ('MMB1PKPS09', 'MenuItem', 'Pojazdy i maszyny', 'OpenTab', 'TABPKPS09|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
VALUES ('MMB1', NULL, 'MMB1PLAN', 1), ('MMB1', NULL, 'MMB1WYKONANIE', 2), ('MMB1', NULL, 'MMB1MASZYNY', 3);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMB1', CASE WHEN m.lp <= 3 THEN 'MMB1PLAN' WHEN m.lp <= 7 THEN 'MMB1WYKONANIE' ELSE 'MMB1MASZYNY' END, m.item, 10 + m.lp
FROM unnest(ARRAY['MMB1DS06', 'MMB1DR01B', 'MMB1DR01BSM', 'MMB1DR02D', 'MMB1DR02DXA', 'MMB1B1PLANOBROTY',
    'MMB1B1MELDUNEKD', 'MMB1SIT', 'MMB1PKPS09', 'MMB1SR07']) WITH ORDINALITY m (item, lp);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMB1' AND object_name = 'MMWYLOGUJ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1 WHERE object_name IN ('DR01B', 'DR01BSM', 'DS06', 'DR02D', 'DR02DXA', 'B1MELDUNEKD', 'B1PLANOBROTY', 'SIT', 'SR07');

-- The panels' items: (tool strip, item, caption, handler, par).
WITH t (strip, item, tekst, click, par) AS (VALUES
    ('TBDR01B', 'B1BDR01BCOPY', 'Kopiuj dokumenty planu', 'RunAlgor', 'BDR01BCOPY|0'),
    ('TBDS06', 'B1DS06WERSJA', 'Wczytaj wersję', 'RunAlgor', 'DS06|13'),
    ('TBDS06', 'B1BUDZETOBIEKT2', 'Lista limitów na działy', 'RapGrid', 'BUDZETOBIEKT2'),
    ('TBDR02D', 'B1BDR02GEN', 'Raport do arkusza', 'RunAlgor', 'BDR02GEN|0'),
    ('TBB1MELDUNEKD', 'B1MELDZIEN', 'Meldunki dzienne', 'RapGrid', 'MELDZIEN'),
    ('TBB1PLANOBROTY', 'B1BUDZETZADW1', 'Płatności wg zadań', 'RapGrid', 'BUDZETZADW1'),
    ('TBSIT', 'B1LORVODEX01', 'Przepisz przeglądy na następny rok', 'RunAlgor', 'LORVODEX01|0'),
    ('TBSIT', 'B1KPRZEGMASZ', 'Karta przeglądu', 'RapGrid', 'KPRZEGMASZ'),
    ('TBSR07', 'B1SR07DRU', 'Karta wywozu', 'RapGrid', 'SR07DRU')),
a7 AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) SELECT item, 'ToolButton', tekst, click, par, '' FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER () FROM t;
