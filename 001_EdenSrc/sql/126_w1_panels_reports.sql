-- Parts 012 (Algor.W1) and 020 (Report.W1), after 111_w1_panels.sql: the register's search fields
-- (WR01_id_wp_rejestry, WR01_uzyt, WR01_miej, WR01_num) and its stock and register reports; the
-- equipment catalogue lookup of the register's number (WPSLINWKROPKI); the accounting view of the
-- register (KSWYPOSAZENIE); the count sheets' lines (WI02SPEC, opened from WI02) with their
-- renumbering and the collector import; the stocktaking differences (WI03, WI03SPEC) and prints;
-- the persons dictionary (WS01) with its contractors' import; the month opening (WPOTWARCIE).

-- The register's columns that its search fields select (CvWyposazenie/WR01_*, KSWYPOSAZENIE_*).
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS cena_brutto_obecna numeric, ADD COLUMN IF NOT EXISTS icolor integer,
    ADD COLUMN IF NOT EXISTS osoba_add text, ADD COLUMN IF NOT EXISTS osoba_update text, ADD COLUMN IF NOT EXISTS time_add timestamp,
    ADD COLUMN IF NOT EXISTS time_update timestamp, ADD COLUMN IF NOT EXISTS nr_inw2 text, ADD COLUMN IF NOT EXISTS dostawca text,
    ADD COLUMN IF NOT EXISTS blok_inwent text, ADD COLUMN IF NOT EXISTS id_st_pokoj bigint, ADD COLUMN IF NOT EXISTS id_st_dysponent bigint,
    ADD COLUMN IF NOT EXISTS grupa text;
ALTER TABLE wp_jmiar ADD COLUMN IF NOT EXISTS nazwa text;

-- v_wp_stany: who (osoba) holds an entry where (miejsce), as its documents give it: received ('1',
-- '5') less given out ('2'-'4'), where some is held (WR01_uzyt/_miej search by it).
CREATE VIEW v_wp_stany AS
SELECT d.id_wp_ewidencja AS id, o.osoba, m.miejsce, sum(CASE WHEN d.opera IN ('1', '5') THEN d.ilosc ELSE -d.ilosc END) AS stan
FROM wp_dokumenty d LEFT JOIN wp_osoby o ON o.id = d.id_wp_osoby LEFT JOIN wp_miejsca m ON m.id = d.id_wp_miejsca
WHERE d.opera IN ('1', '2', '3', '4', '5')
GROUP BY d.id_wp_ewidencja, o.osoba, m.miejsce
HAVING sum(CASE WHEN d.opera IN ('1', '5') THEN d.ilosc ELSE -d.ilosc END) > 0;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, cb_select, hint) VALUES
    ('WR01_id_wp_rejestry', 'ToolCombo', '', '', '', '', 'SELECT id AS v, symbol || '' - '' || coalesce(nazwa, '''') AS k FROM wp_rejestry ORDER BY symbol', 'Rejestr'),
    ('WR01_uzyt', 'ToolText', '', '', '', '', NULL, 'Osoba odpowiedzialna'),
    ('WR01_miej', 'ToolText', '', '', '', '', NULL, 'Miejsce użytkowania'),
    ('WR01_num', 'ToolText', '', '', '', '', NULL, 'Numer dokumentu'),
    ('TBWR01WP03', 'ToolButton', 'Przyjęcie do użytkowania', 'RapGrid', 'WP03', '', NULL, NULL),
    ('TBWR01WP04', 'ToolButton', 'Wyposażenie wg miejsc', 'RapGrid', 'WP04', '', NULL, NULL),
    ('TBWR01WPSTANY', 'ToolButton', 'Stan wyposażenia', 'RapGrid', 'WPSTANY', '', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBWR01', NULL, 'WR01_id_wp_rejestry', 3), ('TBWR01', NULL, 'WR01_uzyt', 4), ('TBWR01', NULL, 'WR01_miej', 5), ('TBWR01', NULL, 'WR01_num', 6),
    ('TBWR01', NULL, 'TBWR01WP03', 7), ('TBWR01', NULL, 'TBWR01WP04', 8), ('TBWR01', NULL, 'TBWR01WPSTANY', 9);

-- The register's inventory number opens the catalogue lookup WPSLINWKROPKI (wp_sliw, its name and
-- number search fields CvWyposazenie/WPSLINWKROPKI_naz/_ind); the number picked goes into the column.
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'WPSLINWKROPKI'
WHERE mapping_name = 'nr_inw' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'WR01');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, wstaw_kropki, "ToolStrips") VALUES
    ('WPSLINWKROPKI', 'Słownik wyposażenia', 'id, nr_inw, nazwa, id_wp_jmiar, okres_uzytk', 'wp_sliw', 'nr_inw', 'nr_inw', 'TBWPSLINWKROPKI');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES
    ('WPSLINWKROPKI_naz', 'ToolText', '', '', '', '', 'Nazwa'),
    ('WPSLINWKROPKI_ind', 'ToolText', '', '', '', '', 'Nr inwentarzowy');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('WPSLINWKROPKI', NULL, 'WPSLINWKROPKI', 1),
    ('TBWPSLINWKROPKI', NULL, 'WPSLINWKROPKI_naz', 1), ('TBWPSLINWKROPKI', NULL, 'WPSLINWKROPKI_ind', 2);

-- An entry's documents are the detail of the register (WR01DOK's own script reads the entry as its master).
UPDATE iksys.a1 SET _where = 'id_wp_ewidencja = :MASTER.id' WHERE object_name = 'WR01DOK';

-- An issue's item rule (WR02WZ_id_wp_ewidencja) is bound by its column's cv_algor; the panel runs
-- its scripts (it has no script of its own).
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'WR02WZ';

-- Stocktaking: the sheets' own columns the prints read (WPASNDRU, WPROZNICE, WI01DRU), the lines of a
-- sheet (WI02SPEC: its group's rules, A04/A06/A09/A11 of S1/AvSrodki/WI02SPEC, renumbered by BWI02SPECR)
-- opened from the sheet (OpenSpec), the collector import BWI02W, the sheet prints, the group print.
ALTER TABLE wp_grupy_inw ADD COLUMN IF NOT EXISTS d_spisu_od date, ADD COLUMN IF NOT EXISTS d_spisu_do date,
    ADD COLUMN IF NOT EXISTS przewodniczacy text, ADD COLUMN IF NOT EXISTS czlonek1 text, ADD COLUMN IF NOT EXISTS czlonek2 text,
    ADD COLUMN IF NOT EXISTS czlonek3 text, ADD COLUMN IF NOT EXISTS os_materialna text, ADD COLUMN IF NOT EXISTS os_rozliczajaca text,
    ADD COLUMN IF NOT EXISTS opis_numeru_ark text, ADD COLUMN IF NOT EXISTS pole_spisowe text, ADD COLUMN IF NOT EXISTS i_pozycji integer;
ALTER TABLE wp_arkusze_inw_poz ADD COLUMN IF NOT EXISTS uwagi text;
CREATE OR REPLACE VIEW v_wp_arkusze_inw AS
SELECT ark.id, ark.id_wp_grupy_inw, ark.numer, grp.opis_numeru_ark, ark.nr_zrodlowy, ark.pole_spisowe,
       coalesce(ark.id_wp_osoby, grp.id_wp_osoby) AS id_wp_osoby,
       coalesce(ark.id_wp_miejsca, grp.id_wp_miejsca) AS id_wp_miejsca,
       grp.grupa, grp.rok, grp.d_inw, grp.id_wp_rejestry, grp.rodzaj, grp.sposob, grp.osoba_obecna1, grp.osoba_obecna2,
       grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3, grp.os_materialna, grp.os_rozliczajaca, grp.d_spisu_od, grp.d_spisu_do
FROM wp_arkusze_inw ark
JOIN wp_grupy_inw grp ON grp.id = ark.id_wp_grupy_inw;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('WI02SPEC', 'Pozycje arkusza spisowego', 'id, id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, cena, ilosc_spisana, ilosc_stan',
        'wp_arkusze_inw_poz', 'id_wp_arkusze_inw = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD,TBWI02SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WI02SPEC';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_wp_arkusze_inw' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'WI02SPEC');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBWI02POZ', 'ToolButton', 'Pozycje arkusza', 'OpenSpec', 'WI02D|WI02SPEC', ''),
    ('TBWI02KOLEKTOR', 'ToolButton', 'Wczytaj dane z kolektora', 'RunAlgor', 'BWI02W|0', ''),
    ('TBWI02DRU', 'ToolButton', 'Arkusz spisu z natury', 'RapGrid', 'WPASNDRU', ''),
    ('TBWI02RAP4', 'ToolButton', 'Wykaz arkuszy spisowych', 'RapGrid', 'BWI02RAP4', ''),
    ('TBWI02SPECR', 'ToolButton', 'Renumeracja pozycji', 'RunAlgor', 'BWI02SPECR|0', ''),
    ('TBWI01DRU', 'ToolButton', 'Protokół inwentaryzacji', 'RapGrid', 'WI01DRU', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('WI02D', NULL, 'WI02SPEC', 1),
    ('TBWI02', NULL, 'TBWI02POZ', 3), ('TBWI02', NULL, 'TBWI02KOLEKTOR', 4), ('TBWI02', NULL, 'TBWI02DRU', 5), ('TBWI02', NULL, 'TBWI02RAP4', 6),
    ('TBWI02SPEC', NULL, 'TBWI02SPECR', 1), ('TBWI01', NULL, 'TBWI01DRU', 2);

-- The differences of a settled stocktaking (WI03, wyp.v_wp_roznice_inw: its year and the search of
-- an item, CvWyposazenie/WI03_szukaj run by Enter in the field; the year is the field, not a column), their lines (WI03SPEC, whose delete
-- rule is S1/AvSrodki/WI03SPEC) and their print WPROZNICE.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('WI03', 'Różnice inwentaryzacyjne', 'id, grupa, id_wp_rejestry, d_inw, id_wp_miejsca, id_wp_osoby, id_wp_grupy_inw',
        'wyp.v_wp_roznice_inw', NULL, 'grupa, d_inw', false, false, false, true, 'TBWI03'),
    ('WI03SPEC', 'Pozycje różnic', 'id, id_wp_roznice_inw, id_wp_ewidencja, nazwa, cena, i_spisana, i_kartotek',
        'wp_roznice_inw_poz', 'id_wp_roznice_inw = :MASTER.id', 'id', false, false, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('WI03', 'WI03SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 0, 'rok', 'Rok', 'TextBox', 'T', false FROM iksys.a1 WHERE object_name = 'WI03'
UNION ALL SELECT id, 0, 'szukaj', 'Szukaj', 'TextBox', 'T', true FROM iksys.a1 WHERE object_name = 'WI03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WI03', 'MenuItem', 'Różnice inwentaryzacyjne', 'OpenTab', 'TABWI03|', ''),
    ('TBWI03POZ', 'ToolButton', 'Pozycje różnic', 'OpenSpec', 'WI03D|WI03SPEC', ''),
    ('TBWI03DRU', 'ToolButton', 'Różnice inwentaryzacyjne', 'RapGrid', 'WPROZNICE', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1INWENTARYZACJA', 'MMW1WI03', 18), ('TABWI03', NULL, 'WI03', 1), ('WI03D', NULL, 'WI03SPEC', 1),
    ('TBWI03', NULL, 'TBWI03POZ', 1), ('TBWI03', NULL, 'TBWI03DRU', 2);

-- The register as the accounts see it (KSWYPOSAZENIE): its register, person, place and document
-- number fields (CvWyposazenie/KSWYPOSAZENIE_*) select its entries.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, "ToolStrips") VALUES
    ('KSWYPOSAZENIE', 'Wyposażenie', 'id, id_wp_rejestry, nr_inw, nazwa, ilosc, ilosc_wydana, ilosc_zlikw, stan, cena, cena_brutto, data',
        'wp_ewidencja', 'nr_inw', 'TBKSWYPOSAZENIE');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KSWYPOSAZENIE';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, cb_select, hint) VALUES
    ('MMW1KSWYPOSAZENIE', 'MenuItem', 'Wyposażenie (księgowość)', 'OpenTab', 'TABKSWYPOSAZENIE|', '', NULL, NULL),
    ('KSWYPOSAZENIE_id_wp_rejestry', 'ToolCombo', '', '', '', '', 'SELECT id AS v, symbol || '' - '' || coalesce(nazwa, '''') AS k FROM wp_rejestry ORDER BY symbol', 'Rejestr'),
    ('KSWYPOSAZENIE_uzyt', 'ToolText', '', '', '', '', NULL, 'Osoba odpowiedzialna'),
    ('KSWYPOSAZENIE_miej', 'ToolText', '', '', '', '', NULL, 'Miejsce użytkowania'),
    ('KSWYPOSAZENIE_num', 'ToolText', '', '', '', '', NULL, 'Numer dokumentu');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1KSWYPOSAZENIE', 19), ('TABKSWYPOSAZENIE', NULL, 'KSWYPOSAZENIE', 1),
    ('TBKSWYPOSAZENIE', NULL, 'KSWYPOSAZENIE_id_wp_rejestry', 1), ('TBKSWYPOSAZENIE', NULL, 'KSWYPOSAZENIE_uzyt', 2),
    ('TBKSWYPOSAZENIE', NULL, 'KSWYPOSAZENIE_miej', 3), ('TBKSWYPOSAZENIE', NULL, 'KSWYPOSAZENIE_num', 4);

-- The persons responsible for equipment (WS01, wp_osoby): the contractors of the HR records added to
-- them (OSOBYDODZL) and their list (WS01DRU).
ALTER TABLE wp_osoby ADD COLUMN IF NOT EXISTS zlepr text, ADD COLUMN IF NOT EXISTS nr_prac text, ADD COLUMN IF NOT EXISTS pesel text,
    ADD COLUMN IF NOT EXISTS oddzial text, ADD COLUMN IF NOT EXISTS kategoria text, ADD COLUMN IF NOT EXISTS opis_dod text,
    ADD COLUMN IF NOT EXISTS id_ka_stanowiska bigint;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS oddzial text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('WS01', 'Użytkownicy wyposażenia', 'id, zlepr, osoba, opis, nr_prac, pesel', 'wp_osoby', 'osoba', true, true, true, 'TBSTD,TBWS01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'wp_osoby_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WS01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WS01', 'MenuItem', 'Użytkownicy wyposażenia', 'OpenTab', 'TABWS01|', ''),
    ('TBWS01ZL', 'ToolButton', 'Dopisz zleceniobiorców', 'RunAlgor', 'OSOBYDODZL|0', ''),
    ('TBWS01DRU', 'ToolButton', 'Użytkownicy wyposażenia', 'RapGrid', 'WS01DRU', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WS01', 20), ('TABWS01', NULL, 'WS01', 1),
    ('TBWS01', NULL, 'TBWS01ZL', 1), ('TBWS01', NULL, 'TBWS01DRU', 2);

-- The month opening (WPOTWARCIE, in the module form's menu Ewidencja: a menu item runs a script only in a sub-menu): wyp.wp_otwarcie_mc(year, month, calendar
-- year, calendar month) moves the module W1 to the month after them and answers 0; the script then
-- shows the module's calendar month and closes the module form (it reads the month when opened).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WPOTWARCIE', 'MenuItem', 'Otwarcie miesiąca', 'RunAlgor', 'WPOTWARCIE|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMW1', 'MMW1EWIDENCJA', 'MMW1WPOTWARCIE', 21);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS mc integer;
CREATE FUNCTION wyp.wp_otwarcie_mc(_r int2, _m int2, _rk int2, _mk int2) RETURNS integer LANGUAGE sql AS $$
    UPDATE iksys.moduly SET rok = CASE WHEN _m = 12 THEN _r + 1 ELSE _r END, mc = _m % 12 + 1,
        rok_kal = CASE WHEN _mk = 12 THEN _rk + 1 ELSE _rk END, mc_kal = _mk % 12 + 1
    WHERE modul = 'W1';
    SELECT 0;
$$;

-- The register's purchase invoice lines (WPFAZ, on the register) and the documents' list of the
-- months (WPDOKUMENTY, on the documents; the branch a document was passed to or from).
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_wp_ewidencja bigint, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS opis_wlasny text, ADD COLUMN IF NOT EXISTS ilosc numeric, ADD COLUMN IF NOT EXISTS ilosc_2 numeric;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS ndowo integer, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_sl_kom_org bigint;
CREATE TABLE IF NOT EXISTS sl_kom_org (id bigserial PRIMARY KEY);
ALTER TABLE sl_kom_org ADD COLUMN IF NOT EXISTS kom_org text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS skrot text;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS przekazanie_oddzial text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBWR01WPFAZ', 'ToolButton', 'Faktury wyposażenie', 'RapGrid', 'WPFAZ', ''),
    ('TBWR01DOKWPDOK', 'ToolButton', 'Zestawienie dowodów', 'RapGrid', 'WPDOKUMENTY', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBWR01', NULL, 'TBWR01WPFAZ', 10), ('TBWR01DOK', NULL, 'TBWR01DOKWPDOK', 4);

-- The registers (WA01) and the document types (WRTYPDOK, its kind and name) with their lists
-- (WA01DRU, WA02DRU: they print the panel's rows).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('WA01', 'Rejestry', 'id, symbol, nazwa', 'wp_rejestry', 'symbol', true, true, false, 'TBSTD,TBWA01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'wp_rejestry_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WA01';
UPDATE iksys.a1 SET _select = _select || ', typ, nazwa', "ToolStrips" = 'TBSTD,TBWRTYPDOK' WHERE object_name = 'WRTYPDOK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1, (VALUES (4, 'typ'), (5, 'nazwa')) c (lp, name) WHERE object_name = 'WRTYPDOK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WA01', 'MenuItem', 'Rejestry', 'OpenTab', 'TABWA01|', ''),
    ('TBWA01DRU', 'ToolButton', 'Deklaracja rejestrów', 'RapGrid', 'WA01DRU', ''),
    ('TBWRTYPDOKDRU', 'ToolButton', 'Deklaracja dokumentów', 'RapGrid', 'WA02DRU', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WA01', 22), ('TABWA01', NULL, 'WA01', 1),
    ('TBWA01', NULL, 'TBWA01DRU', 1), ('TBWRTYPDOK', NULL, 'TBWRTYPDOKDRU', 1);

-- The equipment due to each post (wp_przydzial: catalogue items, their order and service life, per
-- HR post), printed by PRZYDZIAL from the posts panel WPPRZYDZIAL.
CREATE TABLE wp_przydzial (id bigserial PRIMARY KEY, id_ka_stanowiska bigint REFERENCES ka_stanowiska (id), lporz integer,
    id_wp_sliw bigint REFERENCES wp_sliw (id), okres_uzytk integer);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, "ToolStrips") VALUES
    ('WPPRZYDZIAL', 'Przydział wyposażenia po stanowiskach', 'id, kod, nazwa', 'ka_stanowiska', 'kod', 'TBWPPRZYDZIAL');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WPPRZYDZIAL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WPPRZYDZIAL', 'MenuItem', 'Przydział wyposażenia po stanowiskach', 'OpenTab', 'TABWPPRZYDZIAL|', ''),
    ('TBWPPRZYDZIALDRU', 'ToolButton', 'Przydział wyposażenia po stanowiskach', 'RapGrid', 'PRZYDZIAL', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WPPRZYDZIAL', 23), ('TABWPPRZYDZIAL', NULL, 'WPPRZYDZIAL', 1),
    ('TBWPPRZYDZIAL', NULL, 'TBWPPRZYDZIALDRU', 1);

-- The block of a year's stocktaking (BWR01BI on the register): an entry's blok_inwent holds the years
-- it is blocked for (the stocktaking prints skip an entry whose blok_inwent matches the year, as S1's
-- do); st.blok_inwentaryzacja(kind, block, year, ids) adds or removes the year on the listed entries
-- of kind 'W' (equipment) and answers how many (the script reads an answer).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBWR01BI', 'ToolButton', 'Blokowanie inwentaryzacji', 'RunAlgor', 'BWR01BI|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBWR01', NULL, 'TBWR01BI', 11);
CREATE FUNCTION st.blok_inwentaryzacja(_rodzaj text, _blok boolean, _rok integer, _ids text) RETURNS bigint LANGUAGE sql AS $$
    WITH z AS (UPDATE wp_ewidencja SET blok_inwent = nullif(concat_ws(',', nullif(array_to_string(array_remove(string_to_array(blok_inwent, ','), _rok::text), ','), ''),
            CASE WHEN _blok THEN _rok::text END), '')
    WHERE _rodzaj = 'W' AND id = ANY (string_to_array(_ids, ',')::bigint[]) RETURNING id)
    SELECT count(*) FROM z;
$$;

-- The places of use (WS02, wp_miejsca; the unit supervising a place, nadzor: branch, catchment and
-- district codes of wpx_nwod) with the inventory list of a room (BWS02DRU1): what is held at the
-- place at the month, from iksys.wp_stany(yyyymm), each entry's stock by person and place to that
-- month as its documents give it (received '1', '5' less given out '2'-'4').
ALTER TABLE wp_miejsca ADD COLUMN IF NOT EXISTS nadzor text;
CREATE TABLE IF NOT EXISTS wpx_zlew (oddz text, zlew text, zlew_nazwa text);
CREATE TABLE IF NOT EXISTS wpx_nwod (oddz text, zlew text, nwod text);
CREATE FUNCTION iksys.wp_stany(_rokmc text)
RETURNS TABLE (id bigint, nr_inw text, nazwa text, jmiar text, id_wp_osoby bigint, id_wp_miejsca bigint, stan_o numeric) LANGUAGE sql STABLE AS $$
    SELECT e.id, e.nr_inw, e.nazwa, j.jmiar, d.id_wp_osoby, d.id_wp_miejsca, sum(CASE WHEN d.opera IN ('1', '5') THEN d.ilosc ELSE -d.ilosc END)
    FROM wp_dokumenty d JOIN wp_ewidencja e ON e.id = d.id_wp_ewidencja LEFT JOIN wp_jmiar j ON j.id = e.id_wp_jmiar
    WHERE d.opera IN ('1', '2', '3', '4', '5') AND d.rok * 100 + d.mc <= _rokmc::int
    GROUP BY e.id, e.nr_inw, e.nazwa, j.jmiar, d.id_wp_osoby, d.id_wp_miejsca;
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('WS02', 'Miejsca użytkowania', 'id, miejsce, opis, nadzor', 'wp_miejsca', 'miejsce', true, true, true, 'TBSTD,TBWS02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'wp_miejsca_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WS02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WS02', 'MenuItem', 'Miejsca użytkowania', 'OpenTab', 'TABWS02|', ''),
    ('TBWS02DRU1', 'ToolButton', 'Spis inwentarzowy', 'RapGrid', 'BWS02DRU1', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WS02', 24), ('TABWS02', NULL, 'WS02', 1), ('TBWS02', NULL, 'TBWS02DRU1', 1);

-- The documents as handed over (WP07: each document, id_dok, with its date, data_dok, person, place,
-- type and branch) with the handover print of the marked documents (BWP07DRU: the kind chosen,
-- person's, place's or both) and the change of the responsible person (BWP07DRU1).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, "ToolStrips") VALUES
    ('WP07', 'Przekazanie wyposażenia', 'id, id AS id_dok, data AS data_dok, numer_dok, id_wp_ewidencja, id_wp_typ_dokumentu, id_wp_osoby, id_wp_miejsca, przekazanie_oddzial',
        'wp_dokumenty', 'data, id', 'TBWP07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, regexp_replace(c.name, '^.* AS ', ''), regexp_replace(c.name, '^.* AS ', ''), 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'WP07';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMW1WP07', 'MenuItem', 'Przekazanie wyposażenia', 'OpenTab', 'TABWP07|', ''),
    ('TBWP07DRU', 'ToolButton', 'Przekazanie wyposażenia', 'RapGrid', 'BWP07DRU', ''),
    ('TBWP07DRU1', 'ToolButton', 'Zmiana osoby odpowiedzialnej', 'RapGrid', 'BWP07DRU1', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMW1', 'MMW1EWIDENCJA', 'MMW1WP07', 25), ('TABWP07', NULL, 'WP07', 1),
    ('TBWP07', NULL, 'TBWP07DRU', 1), ('TBWP07', NULL, 'TBWP07DRU1', 2);

-- The stocktaking's valuation (WPWYCENA on the sheets): its query is the selection text WPWYCENA of
-- public.select_string (096's iksys.select_strings; $1 year and $2 month of the stocktaking date,
-- $3 the group's year, $4 its register, which the text the script shows does not use): the text
-- the script builds before asking for it, the book stock and value of each place against the count.
INSERT INTO iksys.select_strings (nazwa, tekst) VALUES ('WPWYCENA', $s$
    select
    	max(al_g.grupa) as grupa,
    	max(al_r.symbol) as rejestr,
    	max(miejsce) as miejsce,
    	max(al_g.d_inw),
    	coalesce(sum(stan_dok),0),
    	coalesce(sum(wart_ewi*stan_dok),0),
    	coalesce(sum(ilosc_spisana),0),
    	coalesce(sum(wart_spis),0)
    	from (
    	SELECT
    	ewi.id,
    	coalesce((Select g.id from wp_grupy_inw g
    		join wp_rejestry rej on rej.id = g.id_wp_rejestry
    	where g.id_wp_rejestry=ewi.id_wp_rejestry
    	and (g.id_wp_osoby=st.id_wp_osoby or g.id_wp_osoby is null )
    	and (g.id_wp_miejsca=st.id_wp_miejsca or g.id_wp_miejsca is null)
    	and g.rok=$3::int
    	 limit 1),ark.id_gr) as id_gr,
    	st.stan_dok,
    	coalesce(ewi.cena +(SELECT coalesce(sum(cena),0.0)
    		FROM wp_dokumenty
    		WHERE id_wp_ewidencja = ewi.id and opera='7' and (rok,mc) <= ($1::int,$2::int)),0) as wart_ewi,
    	ark.ilosc_spisana as ilosc_spisana,
    	ark.wart_spis as wart_spis,
    	coalesce((mie.miejsce||' '||mie.opis),ark.miejsce||' '||ark.opis) as miejsce
    		FROM wp_ewidencja ewi
    		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
    		LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
    		LEFT JOIN sl_vat vat ON ewi.id_sl_vat = vat.id
    		JOIN ( SELECT
    					id_wp_ewidencja,
    					id_wp_osoby,
    					id_wp_miejsca,
    					sum(case when opera='1' or opera ='5' then ilosc
    						    when opera='2' or opera = '4' or opera='3' then -ilosc end ) as stan_dok
    	 			FROM wp_dokumenty
    				WHERE (rok,mc) <= ($1::int,$2::int) AND opera <> '7'
    				GROUP BY id_wp_ewidencja, id_wp_osoby, id_wp_miejsca
    				having sum(case when opera='1' or opera ='5' then ilosc
    					    when opera='2' or opera = '4' or opera='3' then -ilosc end ) > 0
    				) st ON st.id_wp_ewidencja = ewi.id
    		LEFT JOIN wp_osoby os ON st.id_wp_osoby = os.id
    		LEFT JOIN wp_miejsca mie ON st.id_wp_miejsca = mie.id
    full join
    	(select
    		poz.id_wp_ewidencja as id,
    		max(gr.id) as id_gr,
    		0.0 as stan_dok,
    		0.0 as wart_ewi,
    		sum(poz.ilosc_spisana) as ilosc_spisana,
    		max(poz.cena*poz.ilosc_spisana) as wart_spis,
    		max(msc.miejsce) as miejsce,
    		max(msc.opis) as opis
    from wp_arkusze_inw ark
    join wp_arkusze_inw_poz poz on poz.id_wp_arkusze_inw = ark.id
    join wp_miejsca msc on msc.id = ark.id_wp_miejsca
    join wp_grupy_inw gr on gr.id = ark.id_wp_grupy_inw
    join wp_rejestry rej on rej.id = gr.id_wp_rejestry
    where gr.rok=$3::int
    group by poz.id_wp_ewidencja
    ) ark on ark.id=ewi.id
    ) al
    left join wp_grupy_inw al_g on al_g.id=al.id_gr
    left join wp_rejestry al_r on al_r.id=al_g.id_wp_rejestry
    group by id_gr,miejsce
    order by max(al_g.grupa),miejsce$s$);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBWI02WYCENA', 'ToolButton', 'Wycena inwentaryzacji', 'RapGrid', 'WPWYCENA', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBWI02', NULL, 'TBWI02WYCENA', 7);
