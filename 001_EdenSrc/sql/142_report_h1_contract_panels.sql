-- Part 016 (Report.H1): the P1 panels the contract reports read, each report a RapGrid item on the
-- panel whose current row it prints, the panel's own 010 script on (av_algor) where its class is built.

-- A contract's non-contributory periods (HR11N4, ka_nieskladkowe): a period copied from an absence
-- (id_kurch) is refused for editing and deleting there (HR11N4 A06/A11). BHR11N4DRU prints the
-- periods of the row's contract, from the absences (ka_kurch) and this table, of the codes marked
-- okrns in the absence codes (ka_kcslow).
CREATE TABLE IF NOT EXISTS ka_nieskladkowe (id bigserial PRIMARY KEY);
ALTER TABLE ka_nieskladkowe ADD COLUMN IF NOT EXISTS id_ka_umowy bigint;
ALTER TABLE ka_nieskladkowe ADD COLUMN IF NOT EXISTS kuide text;
ALTER TABLE ka_nieskladkowe ADD COLUMN IF NOT EXISTS d_od date;
ALTER TABLE ka_nieskladkowe ADD COLUMN IF NOT EXISTS d_do date;
ALTER TABLE ka_nieskladkowe ADD COLUMN IF NOT EXISTS id_kurch bigint;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS okrns boolean;

-- A contract's agreements (HR11U1, ka_umowa): the panel's script refuses agreements of a dismissed
-- employee (d_end_umowy) and warns on the first one's date. Its prints HR11U1DRU, HR11U1DRU2,
-- HR11U1DRU3 (the agreement with the latest engagement's pay components, their captions from
-- pl_skladniki, the representative and the photo folder of the HR settings ka_skl_kadrowe).
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS tresc text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS d_end_umowy date;
ALTER TABLE ka_skl_kadrowe ADD COLUMN IF NOT EXISTS reprez1 text;
ALTER TABLE ka_skl_kadrowe ADD COLUMN IF NOT EXISTS sciezka_folder text;
DO $$ DECLARE c text; BEGIN
    FOREACH c IN ARRAY ARRAY['wynmc', 'stawg', 'brygad', 'funmc', 'ds0mc', 'ds1mc', 'ds2mc', 'ds3mc', 'ds4mc', 'ds5mc', 'ds6mc', 'ds7mc',
        'ds8mc', 'ds9mc', 'proc1', 'proc2', 'proc3'] LOOP
        EXECUTE format('ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS %I numeric(14,2)', c);
    END LOOP;
END $$;
CREATE TABLE IF NOT EXISTS pl_skladniki (id bigserial PRIMARY KEY);
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS kodskl text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS nazwa_przed text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS nazwa_po text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS druk_um boolean;

-- The employments (HR11, ka_umowy), the panel the contract's details open under (HR11U1 reads its
-- start and end, d_end_umowy, as the master's); its own script draws an open garnishment of the
-- row's person and warns of another employment of the same person after a new one is saved.
-- BHR11KODK prints the row's time-clock card (the card number as a bar code, the name, the
-- department of the dictionary 'DZIAŁ', the photo from the HR settings' folder).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11', 'Zatrudnienie', 'id, id_ka_perso, nr_rcp, dzial, d_start, d_end AS d_end_umowy', 'ka_umowy', NULL, 'id', true, true, true, true, 'TBSTD,TBHR11'),
    ('HR11N4', 'Okresy nieskładkowe', 'id, id_ka_umowy, kuide, d_od, d_do, id_kurch', 'ka_nieskladkowe', 'id_ka_umowy = :MASTER.id', 'd_od', true, true, true, true, 'TBSTD,TBHR11N4'),
    ('HR11U1', 'Umowy o pracę', 'id, id_ka_umowy, id_ka_perso, d_umowy, d_od, d_do, rodzaj_um, formz, tresc, d_end_umowy', 'ka_umowa', 'id_ka_umowy = :MASTER.id', 'd_od', true, true, true, true, 'TBSTD,TBHR11U1');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(CASE a.object_name WHEN 'HR11' THEN 'id, id_ka_perso, nr_rcp, dzial, d_start, d_end_umowy' ELSE a._select END, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR11', 'HR11N4', 'HR11U1');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('HR11N4', 'HR11U1') AND a2.mapping_name = 'id_ka_umowy';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HR11', 'MenuItem', 'Zatrudnienie', 'OpenTab', 'TABHR11|'),
    ('TBHR11UMOWY', 'ToolButton', 'Umowy o pracę', 'OpenSpec', 'HR11U1D|HR11U1'),
    ('TBHR11NIESKL', 'ToolButton', 'Okresy nieskładkowe', 'OpenSpec', 'HR11N4D|HR11N4'),
    ('TBHR11BHR11KODK', 'ToolButton', 'BHR11KODK', 'RapGrid', 'BHR11KODK'),
    ('TBHR11N4BHR11N4DRU', 'ToolButton', 'Okresy nieskładkowe', 'RapGrid', 'BHR11N4DRU'),
    ('TBHR11U1HR11U1DRU', 'ToolButton', 'Umowa o pracę', 'RapGrid', 'HR11U1DRU'),
    ('TBHR11U1HR11U1DRU2', 'ToolButton', 'Umowa o pracę (HR11U1DRU2)', 'RapGrid', 'HR11U1DRU2'),
    ('TBHR11U1HR11U1DRU3', 'ToolButton', 'Umowa o pracę na czas wykonania określonej pracy', 'RapGrid', 'HR11U1DRU3');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR11', 91), ('TABHR11', NULL, 'HR11', 1), ('HR11U1D', NULL, 'HR11U1', 1), ('HR11N4D', NULL, 'HR11N4', 1),
    ('TBHR11', NULL, 'TBHR11UMOWY', 1), ('TBHR11', NULL, 'TBHR11NIESKL', 2), ('TBHR11', NULL, 'TBHR11BHR11KODK', 3),
    ('TBHR11N4', NULL, 'TBHR11N4BHR11N4DRU', 1),
    ('TBHR11U1', NULL, 'TBHR11U1HR11U1DRU', 1), ('TBHR11U1', NULL, 'TBHR11U1HR11U1DRU2', 2), ('TBHR11U1', NULL, 'TBHR11U1HR11U1DRU3', 3);

-- The shift calendar (HS04, ka_harmsla: the shift codes of a year, each with its start, working and
-- night hours and minutes, name and status), the year chosen in its tool strip (HS04_rok). Its
-- print BHS04DRU lists the panel's rows under the year; BHS04P copies the year's codes of the user's
-- branch to the next year (kadry.przepisz_kal), refused where that year has codes already.
DO $$ DECLARE c text; BEGIN
    FOREACH c IN ARRAY ARRAY['zmiana', 'start_godz', 'start_min', 'praca_godz', 'praca_min', 'noc_godz', 'noc_min'] LOOP
        EXECUTE format('ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS %I smallint', c);
    END LOOP;
END $$;
ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS nazskl text;
ALTER TABLE ka_harmsla ADD COLUMN IF NOT EXISTS status text;
CREATE OR REPLACE FUNCTION kadry.przepisz_kal(smallint) RETURNS void LANGUAGE sql AS $$
INSERT INTO ka_harmsla (rok, kodskl, oddzial, zmiana, start_godz, start_min, praca_godz, praca_min, noc_godz, noc_min, nazskl, status)
SELECT $1 + 1, kodskl, oddzial, zmiana, start_godz, start_min, praca_godz, praca_min, noc_godz, noc_min, nazskl, status
FROM ka_harmsla WHERE rok = $1 AND where_oddzial(oddzial::text, oddzial()::text)
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HS04', 'Kalendarz zmianowy', 'id, rok, kodskl, zmiana, start_godz, start_min, praca_godz, praca_min, noc_godz, noc_min, nazskl, status, oddzial', 'ka_harmsla',
        'rok = :HS04_rok', 'kodskl', true, true, true, false, 'TBHS04,TBSTD');

-- A trip's items (HR20D, delegacje_poz: country, currency, kind of expense delegacje_combo), opened
-- under the trips HR20C; its own script refuses changes to a posted trip (id_ks_velsavik). Its print
-- BHR20DRACH lists the row's bills with their totals by currency under the trip's number and person.
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;
CREATE TABLE IF NOT EXISTS delegacje_combo (id bigserial PRIMARY KEY);
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS id_delegacje_combo bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR20D', 'Pozycje delegacji', 'id, id_delegacje, id_delegacje_kraj, id_ks_waluta, id_delegacje_combo', 'delegacje_poz', 'id_delegacje = :MASTER.id', 'id', true, true, true, true, 'TBSTD,TBHR20D');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HS04', 'HR20D');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR20D' AND a2.mapping_name = 'id_delegacje';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HS04', 'MenuItem', 'Kalendarz zmianowy', 'OpenTab', 'TABHS04|', NULL, NULL),
    ('HS04_rok', 'ToolCombo', '', NULL, NULL, 'SELECT y::text AS v, y::text AS k FROM generate_series(extract(year FROM now())::int - 5, extract(year FROM now())::int + 1) y ORDER BY y DESC', 'Rok'),
    ('TBHS04BHS04DRU', 'ToolButton', 'Kalendarz zmianowy', 'RapGrid', 'BHS04DRU', NULL, NULL),
    ('TBHS04BHS04P', 'ToolButton', 'Przepisz kalendarz zmianowy na następny rok', 'RunAlgor', 'BHS04P|0', NULL, NULL),
    ('TBHR20CPOZYCJE', 'ToolButton', 'Pozycje delegacji', 'OpenSpec', 'HR20DD|HR20D', NULL, NULL),
    ('TBHR20DBHR20DRACH', 'ToolButton', 'Wykaz rachunków', 'RapGrid', 'BHR20DRACH', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1HARM', 'MMP1HS04', 48), ('TABHS04', NULL, 'HS04', 1),
    ('TBHS04', NULL, 'HS04_rok', 1), ('TBHS04', NULL, 'TBHS04BHS04DRU', 2), ('TBHS04', NULL, 'TBHS04BHS04P', 3),
    ('HR20DD', NULL, 'HR20D', 1), ('TBHR20CDRU', NULL, 'TBHR20CPOZYCJE', 10), ('TBHR20D', NULL, 'TBHR20DBHR20DRACH', 1);

-- The absences read from E-ZLA sick notes (HF06, ka_kurch_temp: the person, absence code, dates and
-- the note's number), under Kadry; BHF06DRU prints the rows chosen in the grid, else the current one.
CREATE TABLE IF NOT EXISTS ka_kurch_temp (id bigserial PRIMARY KEY);
ALTER TABLE ka_kurch_temp ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE ka_kurch_temp ADD COLUMN IF NOT EXISTS kuide text;
ALTER TABLE ka_kurch_temp ADD COLUMN IF NOT EXISTS d_od date;
ALTER TABLE ka_kurch_temp ADD COLUMN IF NOT EXISTS d_do date;
ALTER TABLE ka_kurch_temp ADD COLUMN IF NOT EXISTS nr_zwol text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HF06', 'Nieobecności E-ZLA', 'id, id_ka_perso, kuide, d_od, d_do, nr_zwol', 'ka_kurch_temp', NULL, 'd_od', true, true, true, false, 'TBSTD,TBHF06');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HF06';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HF06', 'MenuItem', 'Nieobecności E-ZLA', 'OpenTab', 'TABHF06|'),
    ('TBHF06BHF06DRU', 'ToolButton', 'Nieobecności E-ZLA', 'RapGrid', 'BHF06DRU');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HF06', 93), ('TABHF06', NULL, 'HF06', 1), ('TBHF06', NULL, 'TBHF06BHF06DRU', 1);
