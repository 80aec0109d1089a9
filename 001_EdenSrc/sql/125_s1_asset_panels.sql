-- Parts 011 (Algor.S1) and 019 (Report.S1), after 111_s1_panels.sql: the asset register's
-- documents (TR01D, its specification TR01DS and revaluation TR01DSPRZ, its cost accounts TR01DK),
-- the asset's cost accounts (TR01K), the asset card KSSRODKI, the place and person view TP07, the
-- KŚT classification TS04, the asset lookup STEWIKROPKI2 (from the sheet items' asset column),
-- the register's buttons, column rules and reports, the stocktaking reports, and the jobs of the
-- sub-menu Amortyzacja (opening the month, the opening balance).

-- What the panels and their scripts read and write (the asset register's columns TR01's
-- scripts list, the documents' number, type and period, the document types and their kinds).
ALTER TABLE st_stewi
    ADD COLUMN IF NOT EXISTS nrinw_2 text, ADD COLUMN IF NOT EXISTS b_war1p numeric, ADD COLUMN IF NOT EXISTS b_dat1p date,
    ADD COLUMN IF NOT EXISTS dataf date, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS analityka text,
    ADD COLUMN IF NOT EXISTS nr_fabryczny text, ADD COLUMN IF NOT EXISTS pozabil boolean, ADD COLUMN IF NOT EXISTS nowy boolean,
    ADD COLUMN IF NOT EXISTS sciezka text, ADD COLUMN IF NOT EXISTS nr_dzialki text, ADD COLUMN IF NOT EXISTS wojewodztwo text,
    ADD COLUMN IF NOT EXISTS powiat text, ADD COLUMN IF NOT EXISTS gmina text, ADD COLUMN IF NOT EXISTS obreb text,
    ADD COLUMN IF NOT EXISTS miejscowosc text, ADD COLUMN IF NOT EXISTS id_st_pokoj bigint, ADD COLUMN IF NOT EXISTS id_st_dysponent bigint,
    ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text,
    ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text,
    ADD COLUMN IF NOT EXISTS b_wspml numeric, ADD COLUMN IF NOT EXISTS b_wspmd numeric, ADD COLUMN IF NOT EXISTS b_staw30 numeric,
    ADD COLUMN IF NOT EXISTS nr_rej text, ADD COLUMN IF NOT EXISTS ilosc numeric;
ALTER TABLE st_stdow
    ADD COLUMN IF NOT EXISTS nr_dowodu integer, ADD COLUMN IF NOT EXISTS id_st_typdow bigint, ADD COLUMN IF NOT EXISTS id_st_sldow bigint,
    ADD COLUMN IF NOT EXISTS rok int2, ADD COLUMN IF NOT EXISTS mc int2, ADD COLUMN IF NOT EXISTS id_z_oddzialu bigint,
    ADD COLUMN IF NOT EXISTS d_nabycia date, ADD COLUMN IF NOT EXISTS d_przyjecia date, ADD COLUMN IF NOT EXISTS id_st_kraj bigint;
-- The countries a document names (the asset card BTR01DRU), the monthly value changes the group's
-- difference summary BTI03RAPS adds up.
CREATE TABLE IF NOT EXISTS st_kraj (id bigserial PRIMARY KEY, kods text, opis text);
ALTER TABLE st_stam_m ADD COLUMN IF NOT EXISTS mc int2, ADD COLUMN IF NOT EXISTS wzw_da numeric, ADD COLUMN IF NOT EXISTS wzm_da numeric,
    ADD COLUMN IF NOT EXISTS uzw numeric, ADD COLUMN IF NOT EXISTS uzm numeric, ADD COLUMN IF NOT EXISTS rata numeric;
-- The sources of financing of a year's value changes (the turnover and cost account reports).
CREATE TABLE IF NOT EXISTS st_zrodla (id bigserial PRIMARY KEY, rodzk text, opis text);
ALTER TABLE st_stam_k ADD COLUMN IF NOT EXISTS id_st_zrodla bigint;
-- A source counts as costs or not, and is of a kind of financing (the grants statement ZESTDOTACJI).
ALTER TABLE st_zrodla ADD COLUMN IF NOT EXISTS koszty boolean, ADD COLUMN IF NOT EXISTS id_st_rodzf bigint;
CREATE TABLE IF NOT EXISTS st_rodzf (id bigserial PRIMARY KEY, kods text, opis text);
-- The tax liquidation date (the register EWIDENCJAST), the row colour the depreciation table reads.
ALTER TABLE st_stewi ADD COLUMN IF NOT EXISTS p_datli date, ADD COLUMN IF NOT EXISTS icolor integer;
-- The register EWIDENCJAST lists each asset's documents: their description, their book totals
-- (b_razem, by position), supplier and recipient.
ALTER TABLE st_stdow ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS b_razem numeric[],
    ADD COLUMN IF NOT EXISTS id_st_dostawca bigint, ADD COLUMN IF NOT EXISTS id_st_odbiorca bigint;
CREATE TABLE IF NOT EXISTS st_dostawca (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE IF NOT EXISTS st_odbiorca (id bigserial PRIMARY KEY, kods text, opis text);
-- The years an asset is kept out of stocktaking in (the group summary BTI03RAPS matches the year in it).
ALTER TABLE st_stewi ADD COLUMN IF NOT EXISTS blok_inwent text;
CREATE TABLE IF NOT EXISTS st_typdow (id bigserial PRIMARY KEY, typdow text, opis text, opera text, numrm text, oddzial bigint);
CREATE TABLE IF NOT EXISTS st_sldow (id bigserial PRIMARY KEY, id_st_typdow bigint, kods text, opis text);
-- A document's lines: source, book (b_) and tax (p_) value and depreciation, the changes of rate,
-- share and number, the accounts and the currency that TR01DS shows by the document's kind.
ALTER TABLE st_stdow_poz
    ADD COLUMN IF NOT EXISTS id_st_zrodla bigint, ADD COLUMN IF NOT EXISTS b_wartosc numeric, ADD COLUMN IF NOT EXISTS p_wartosc numeric,
    ADD COLUMN IF NOT EXISTS b_umorzenie numeric, ADD COLUMN IF NOT EXISTS p_umorzenie numeric,
    ADD COLUMN IF NOT EXISTS b_zm_stawka numeric, ADD COLUMN IF NOT EXISTS p_zm_stawka numeric,
    ADD COLUMN IF NOT EXISTS b_zm_wspml numeric, ADD COLUMN IF NOT EXISTS p_zm_wspml numeric,
    ADD COLUMN IF NOT EXISTS zm_nrinw text, ADD COLUMN IF NOT EXISTS old_nrinw text,
    ADD COLUMN IF NOT EXISTS b_konto_w text, ADD COLUMN IF NOT EXISTS p_konto_w text, ADD COLUMN IF NOT EXISTS b_konto_u text, ADD COLUMN IF NOT EXISTS p_konto_u text,
    ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS nr_tabeli text,
    ADD COLUMN IF NOT EXISTS kurs numeric, ADD COLUMN IF NOT EXISTS b_wartoscw numeric, ADD COLUMN IF NOT EXISTS p_wartoscw numeric;
-- The asset's depreciation by cost account and month (book and tax amounts).
CREATE TABLE IF NOT EXISTS st_koszt (id bigserial PRIMARY KEY, id_st_stewi bigint, konto text, procent numeric, rok_kal int2, mc_kal int2,
    rok int2, mc int2, konto1 text, b_wartosc numeric, p_wartosc numeric);
-- Rooms and disposers set on marked assets (BTS05D_A); the KŚT classification by year it comes from (BTR01KSTI).
CREATE TABLE IF NOT EXISTS st_pokoj (id bigserial PRIMARY KEY, kods text, opis text);
CREATE TABLE IF NOT EXISTS st_dysponent (id bigserial PRIMARY KEY, kods text, opis text);
ALTER TABLE st_kst ADD COLUMN IF NOT EXISTS stawka numeric, ADD COLUMN IF NOT EXISTS stat boolean;
CREATE TABLE IF NOT EXISTS st_kst_rok (id bigserial PRIMARY KEY, kods text, opis text, stawka numeric, prrmm text);

-- The menu: the module's month and opening balance in Amortyzacja, the card, the view and the classification.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint, image_hkey) VALUES
    ('MMS1BTF02', 'MenuItem', 'Otwarcie miesiąca', 'RunAlgor', 'BTF02|0', NULL, ''),
    ('MMS1BTF03', 'MenuItem', 'Bilans otwarcia', 'RunAlgor', 'BTF03|0', NULL, ''),
    ('MMS1KSSRODKI', 'MenuItem', 'Karta środka trwałego', 'OpenTab', 'TABKSSRODKI|', NULL, ''),
    ('MMS1TP07', 'MenuItem', 'Miejsce użytkowania i osoba odpowiedzialna', 'OpenTab', 'TABTP07|', NULL, ''),
    ('MMS1TS04', 'MenuItem', 'Klasyfikacja KŚT', 'OpenTab', 'TABTS04|', NULL, ''),
    -- TR01's tool strip: the documents and cost accounts, copy, bar code file, file, folder, room and disposer, reports.
    ('TBTR01DOK', 'ToolButton', 'Dokumenty', 'OpenSpec', 'TR01DD|TR01D', NULL, ''),
    ('TBTR01KOSZT', 'ToolButton', 'Konta kosztów', 'OpenSpec', 'TR01KD|TR01K', NULL, ''),
    ('TBTR01KOPIA', 'ToolButton', 'Kopiowanie środka trwałego', 'RunAlgor', 'BTR01K|0', NULL, ''),
    ('TBTR01KK', 'ToolButton', 'Kod kreskowy', 'RunAlgor', 'BTR01KK|0', NULL, ''),
    ('TBTR01FILE', 'ToolButton', 'Otwórz plik', 'RunAlgor', 'BTR01FILE|0', NULL, ''),
    ('TBTR01FOLDER', 'ToolButton', 'Folder dokumentów', 'RunAlgor', 'TR01_FOLDER|0', NULL, ''),
    ('TBTR01POKOJ', 'ToolButton', 'Wstaw pokój', 'RunAlgor', 'BTS05D_A|0', NULL, ''),
    ('TBTR01DYSP', 'ToolButton', 'Wstaw dysponenta', 'RunAlgor', 'BTS05D_A|1', NULL, ''),
    ('TBTR01KARTA', 'ToolButton', 'Karta środka trwałego', 'RapGrid', 'BTR01DRU', NULL, ''),
    ('TBTR01PLAN1', 'ToolButton', 'Plan amortyzacji (1)', 'RapGrid', 'PLANAM1', NULL, ''),
    ('TBTR01PLAN2', 'ToolButton', 'Plan amortyzacji (2)', 'RapGrid', 'PLANAM2', NULL, ''),
    ('TBTR01OBROTY', 'ToolButton', 'Obroty i salda', 'RapGrid', 'OBROTYSALDA', NULL, ''),
    ('TBTR01ZESTOBR', 'ToolButton', 'Zestawienie obrotów', 'RapGrid', 'STZESTAWIENIEOBR', NULL, ''),
    ('TBTR01ZEST', 'ToolButton', 'Zestawienie środków trwałych', 'RapGrid', 'ZESTAWIENIEST', NULL, ''),
    ('TBTR01DOTACJE', 'ToolButton', 'Zestawienie dotacji', 'RapGrid', 'ZESTDOTACJI', NULL, ''),
    ('TBTR01PRZYCH', 'ToolButton', 'Przychody i rozchody', 'RapGrid', 'PRZYCHROZRCH', NULL, ''),
    ('TBTR01ROZNICE', 'ToolButton', 'Różnice', 'RapGrid', 'ROZNICEST', NULL, ''),
    ('TBTR01KONTA', 'ToolButton', 'Konta środków trwałych', 'RapGrid', 'STKONTA', NULL, ''),
    ('TBTR01TABKOSZT', 'ToolButton', 'Tabela amortyzacji wg kosztów', 'RapGrid', 'TABAMORTKOSZT', NULL, ''),
    ('TBTR01EWID', 'ToolButton', 'Ewidencja środków trwałych', 'RapGrid', 'EWIDENCJAST', NULL, ''),
    ('TBTR01KONTAKOSZT', 'ToolButton', 'Konta kosztów środków trwałych', 'RapGrid', 'STKONTAKOSZT', NULL, ''),
    -- The documents: their lines; the lines: revaluation; the document print.
    ('TBTR01DSPEC', 'ToolButton', 'Specyfikacja', 'OpenSpec', 'TR01DS|TR01DS', NULL, ''),
    ('TBTR01DKOSZT', 'ToolButton', 'Konta kosztów', 'OpenSpec', 'TR01DKD|TR01DK', NULL, ''),
    ('TBTR01DDRU', 'ToolButton', 'Dowód', 'RapGrid', 'BTR01DDRU', NULL, ''),
    ('TBTR01DSPRZ', 'ToolButton', 'Przeszacowanie', 'OpenSpec', 'TR01DSPRZD|TR01DSPRZ', NULL, ''),
    ('TBTR01KW', 'ToolButton', 'Konta środka', 'RunAlgor', 'BTR01KW|0', NULL, ''),
    ('TBTP07MIEJSCE', 'ToolButton', 'Zmień miejsce', 'RunAlgor', 'BWP07ZM|0', NULL, ''),
    ('TBTP07OSOBA', 'ToolButton', 'Zmień osobę', 'RunAlgor', 'BWP07ZM|1', NULL, ''),
    ('TBTS04KST2016', 'ToolButton', 'Dopisz klasyfikację KŚT 2016', 'RunAlgor', 'BTR01KSTI|0', NULL, ''),
    ('STEWIKROPKI2_num', 'ToolText', '', NULL, NULL, 'Numer inwentarzowy', ''),
    ('STEWIKROPKI2_naz', 'ToolText', '', NULL, NULL, 'Nazwa', ''),
    -- The stocktaking reports: on the groups, on the sheets (a sheet, its differences, the whole group), on the difference sheets.
    ('TBTI01RAP', 'ToolButton', 'Arkusze spisowe grupy', 'RapGrid', 'BTI01RAP', NULL, ''),
    ('TBTI02RAP', 'ToolButton', 'Arkusz spisowy', 'RapGrid', 'BTI02RAP', NULL, ''),
    ('TBTI02RAP2', 'ToolButton', 'Arkusz spisowy (2)', 'RapGrid', 'BTI02RAP2', NULL, ''),
    ('TBTI02RAPALL', 'ToolButton', 'Arkusze spisowe wszystkie', 'RapGrid', 'BTI02RAPALL', NULL, ''),
    ('TBTI03RAPS', 'ToolButton', 'Zestawienie różnic grupy', 'RapGrid', 'BTI03RAPS', NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMS1', 'MMS1AMORT', 'MMS1BTF02', 5), ('MMS1', 'MMS1AMORT', 'MMS1BTF03', 6),
    ('MMS1', NULL, 'MMS1KSSRODKI', 20), ('MMS1', NULL, 'MMS1TP07', 21), ('MMS1', NULL, 'MMS1TS04', 22),
    ('TABKSSRODKI', NULL, 'KSSRODKI', 1), ('TABTP07', NULL, 'TP07', 1), ('TABTS04', NULL, 'TS04', 1),
    ('TR01DD', NULL, 'TR01D', 1), ('TR01KD', NULL, 'TR01K', 1), ('TR01DS', NULL, 'TR01DS', 1),
    ('TR01DKD', NULL, 'TR01DK', 1), ('TR01DSPRZD', NULL, 'TR01DSPRZ', 1), ('STEWIKROPKI2', NULL, 'STEWIKROPKI2', 1),
    ('TBTR01', NULL, 'TBTR01DOK', 10), ('TBTR01', NULL, 'TBTR01KOSZT', 11), ('TBTR01', NULL, 'TBTR01KOPIA', 12), ('TBTR01', NULL, 'TBTR01KK', 13),
    ('TBTR01', NULL, 'TBTR01FILE', 14), ('TBTR01', NULL, 'TBTR01FOLDER', 15), ('TBTR01', NULL, 'TBTR01POKOJ', 16), ('TBTR01', NULL, 'TBTR01DYSP', 17),
    ('TBTR01', NULL, 'TBTR01KARTA', 18), ('TBTR01', NULL, 'TBTR01PLAN1', 19), ('TBTR01', NULL, 'TBTR01PLAN2', 20), ('TBTR01', NULL, 'TBTR01OBROTY', 21),
    ('TBTR01', NULL, 'TBTR01ZESTOBR', 22), ('TBTR01', NULL, 'TBTR01ZEST', 23), ('TBTR01', NULL, 'TBTR01DOTACJE', 24), ('TBTR01', NULL, 'TBTR01PRZYCH', 25),
    ('TBTR01', NULL, 'TBTR01ROZNICE', 26), ('TBTR01', NULL, 'TBTR01KONTA', 27), ('TBTR01', NULL, 'TBTR01TABKOSZT', 28),
    ('TBTR01', NULL, 'TBTR01EWID', 29), ('TBTR01', NULL, 'TBTR01KONTAKOSZT', 30),
    ('TBTR01D', NULL, 'TBTR01DSPEC', 1), ('TBTR01D', NULL, 'TBTR01DKOSZT', 2), ('TBTR01D', NULL, 'TBTR01DDRU', 3),
    ('TBTR01DS', NULL, 'TBTR01DSPRZ', 1), ('TBTR01K', NULL, 'TBTR01KW', 1),
    ('TBTP07', NULL, 'TBTP07MIEJSCE', 1), ('TBTP07', NULL, 'TBTP07OSOBA', 2), ('TBTS04', NULL, 'TBTS04KST2016', 1),
    ('TBSTEWIKROPKI2', NULL, 'STEWIKROPKI2_num', 1), ('TBSTEWIKROPKI2', NULL, 'STEWIKROPKI2_naz', 2),
    ('TBTI01', NULL, 'TBTI01RAP', 2), ('TBTI02', NULL, 'TBTI02RAP', 3), ('TBTI02', NULL, 'TBTI02RAP2', 4), ('TBTI02', NULL, 'TBTI02RAPALL', 5),
    ('TBTI03', NULL, 'TBTI03RAPS', 2);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('TR01D', 'Dokumenty środka trwałego', 'id, id_st_stewi, id_st_typdow, id_st_sldow, nr_dowodu, d_dowodu, rok, mc, id_st_dzial, id_st_miejsce, id_st_osoba, id_z_oddzialu',
        'st_stdow', 'id_st_stewi = :MASTER.id', 'd_dowodu, id', true, true, true, true, 'TBSTD,TBTR01D'),
    ('TR01DS', 'Specyfikacja dokumentu', 'id, id_st_stdow, id_st_zrodla, b_wartosc, p_wartosc, b_umorzenie, p_umorzenie, b_zm_stawka, p_zm_stawka, b_zm_wspml, p_zm_wspml, '
        || 'zm_nrinw, old_nrinw, b_konto_w, p_konto_w, b_konto_u, p_konto_u, id_ks_waluta, data_kurs, nr_tabeli, kurs, b_wartoscw, p_wartoscw',
        'st_stdow_poz', 'id_st_stdow = :MASTER.id', 'id', true, true, true, true, 'TBSTD,TBTR01DS'),
    ('TR01DSPRZ', 'Przeszacowanie', 'id, id_st_stdow, b_wartosc, p_wartosc, b_umorzenie, p_umorzenie', 'st_stdow_poz', 'id = :MASTER.id', 'id', false, true, false, true, 'TBSTD'),
    ('TR01DK', 'Konta kosztów dokumentu', 'id, id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc, konto1', 'st_koszt', 'id_st_stewi = :MASTER.id_st_stewi', 'rok_kal, mc_kal, id', true, true, true, true, 'TBSTD'),
    ('TR01K', 'Konta kosztów środka trwałego', 'id, id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc, konto1', 'st_koszt', 'id_st_stewi = :MASTER.id', 'rok_kal, mc_kal, id', true, true, true, true, 'TBSTD,TBTR01K'),
    ('KSSRODKI', 'Karta środka trwałego', 'id, nrinw, nazwa, grupa', 'st_stewi', NULL, 'nrinw', false, false, false, true, NULL),
    ('TP07', 'Miejsce użytkowania i osoba odpowiedzialna', 'id, id_velsavik, id_st_stewi, nrinw, nazwa, d_dowodu, id_st_miejsce, id_st_osoba',
        '(SELECT d.id, d.id AS id_velsavik, d.id_st_stewi, e.nrinw, e.nazwa, d.d_dowodu, d.id_st_miejsce, d.id_st_osoba FROM st_stdow d JOIN st_stewi e ON e.id = d.id_st_stewi '
        || 'WHERE d.id = (SELECT max(d1.id) FROM st_stdow d1 WHERE d1.id_st_stewi = d.id_st_stewi)) tp07', NULL, 'nrinw', false, false, false, true, 'TBTP07'),
    ('TS04', 'Klasyfikacja KŚT', 'id, kods, opis, stawka, prrmm, stat', 'st_kst', NULL, 'kods', true, true, true, false, 'TBSTD,TBTS04'),
    ('STEWIKROPKI2', 'Środki trwałe', 'id, nrinw, nazwa, nrinw_2', 'st_stewi', NULL, 'nrinw', false, false, false, false, 'TBSTEWIKROPKI2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('TR01D', 'TR01DS', 'TR01DSPRZ', 'TR01DK', 'TR01K', 'KSSRODKI', 'TP07', 'TS04', 'STEWIKROPKI2');

-- Column rules (cv_algor): the document's date and type (its number and period), the asset's KŚT
-- (its group), number (its folder), plot (its voivodeship, district, commune) and sub-accounts,
-- the sheet's group (its person and place). The panels whose columns have rules run their own
-- scripts (av_algor): the sheets, their items and the difference sheets.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1
    AND (a.object_name, a2.mapping_name) IN (('TR01D', 'd_dowodu'), ('TR01D', 'id_st_typdow'), ('TI02', 'id_st_grupa'));
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('TI02', 'TI02S', 'TI03');
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'STEWIKROPKI2' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'TI02S' AND a2.mapping_name = 'id_st_stewi';
UPDATE iksys.a1 SET _select = 'a.id, a.id_st_grupa, g.grupa, g.d_inwentaryzacji, a.id_st_osoba, a.id_st_miejsce' WHERE object_name = 'TI02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G', c.cv FROM iksys.a1 a JOIN (VALUES
    ('TI02', 5, 'id_st_osoba', 'Osoba (id)', false), ('TI02', 6, 'id_st_miejsce', 'Miejsce (id)', false),
    ('TR01', 4, 'id_st_kst', 'KŚT (id)', true), ('TR01', 5, 'grupa', 'Grupa', false), ('TR01', 6, 'nr_dzialki', 'Numer działki', true),
    ('TR01', 7, 'wojewodztwo', 'Województwo', false), ('TR01', 8, 'powiat', 'Powiat', false), ('TR01', 9, 'gmina', 'Gmina', false),
    ('TR01', 10, 'sciezka', 'Ścieżka', false), ('TR01', 11, 'nrinw_2', 'Plik', false),
    ('TR01', 12, 'sub1', 'sub1', true), ('TR01', 13, 'sub2', 'sub2', true), ('TR01', 14, 'sub3', 'sub3', true), ('TR01', 15, 'sub4', 'sub4', true),
    ('TR01', 16, 'sub5', 'sub5', true), ('TR01', 17, 'sub6', 'sub6', true), ('TR01', 18, 'sub7', 'sub7', true), ('TR01', 19, 'sub8', 'sub8', true)
) c (panel, lp, name, tekst, cv) ON c.panel = a.object_name;
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'TR01' AND a2.mapping_name = 'nrinw';
UPDATE iksys.a1 SET _select = 'e.id, e.nrinw, e.nazwa, e.id_st_kst, e.grupa, e.nr_dzialki, e.wojewodztwo, e.powiat, e.gmina, e.sciezka, e.nrinw_2, '
    || 'e.sub1, e.sub2, e.sub3, e.sub4, e.sub5, e.sub6, e.sub7, e.sub8' WHERE object_name = 'TR01';
-- The sheet's group rule fills the sheet's person and place when the group is edited: the sheets are editable.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,TBTI02' WHERE object_name = 'TI02';

-- The register's filters by department, place and person (tool-strip texts TR01_adzial,
-- _amiejsce, _aosoba, run as typed) list the asset columns below, joined with the conditions of
-- the register's state and kind combos (CBST, CBRODZST, read from its first tool strip: their
-- values are SQL conditions; here all assets, or those of one kind).
ALTER TABLE st_stewi
    ADD COLUMN IF NOT EXISTS kodkr text, ADD COLUMN IF NOT EXISTS b_liczyc boolean, ADD COLUMN IF NOT EXISTS p_liczyc boolean,
    ADD COLUMN IF NOT EXISTS p_staww numeric, ADD COLUMN IF NOT EXISTS p_wspml numeric, ADD COLUMN IF NOT EXISTS p_staw30 numeric,
    ADD COLUMN IF NOT EXISTS b_id_st_trybodp bigint, ADD COLUMN IF NOT EXISTS p_id_st_trybodp bigint,
    ADD COLUMN IF NOT EXISTS p_wspmd numeric, ADD COLUMN IF NOT EXISTS b_id_st_metodl bigint,
    ADD COLUMN IF NOT EXISTS p_id_st_metodl bigint, ADD COLUMN IF NOT EXISTS b_stawml numeric,
    ADD COLUMN IF NOT EXISTS p_stawml numeric, ADD COLUMN IF NOT EXISTS b_rok_od int2, ADD COLUMN IF NOT EXISTS b_mc_od int2,
    ADD COLUMN IF NOT EXISTS p_rok_od int2, ADD COLUMN IF NOT EXISTS p_mc_od int2, ADD COLUMN IF NOT EXISTS b_rok_do int2,
    ADD COLUMN IF NOT EXISTS b_mc_do int2, ADD COLUMN IF NOT EXISTS p_rok_do int2, ADD COLUMN IF NOT EXISTS p_mc_do int2,
    ADD COLUMN IF NOT EXISTS b_sezon01 numeric, ADD COLUMN IF NOT EXISTS b_sezon02 numeric,
    ADD COLUMN IF NOT EXISTS b_sezon03 numeric, ADD COLUMN IF NOT EXISTS b_sezon04 numeric,
    ADD COLUMN IF NOT EXISTS b_sezon05 numeric, ADD COLUMN IF NOT EXISTS b_sezon06 numeric,
    ADD COLUMN IF NOT EXISTS b_sezon07 numeric, ADD COLUMN IF NOT EXISTS b_sezon08 numeric,
    ADD COLUMN IF NOT EXISTS b_sezon09 numeric, ADD COLUMN IF NOT EXISTS b_sezon10 numeric,
    ADD COLUMN IF NOT EXISTS b_sezon11 numeric, ADD COLUMN IF NOT EXISTS b_sezon12 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon01 numeric, ADD COLUMN IF NOT EXISTS p_sezon02 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon03 numeric, ADD COLUMN IF NOT EXISTS p_sezon04 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon05 numeric, ADD COLUMN IF NOT EXISTS p_sezon06 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon07 numeric, ADD COLUMN IF NOT EXISTS p_sezon08 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon09 numeric, ADD COLUMN IF NOT EXISTS p_sezon10 numeric,
    ADD COLUMN IF NOT EXISTS p_sezon11 numeric, ADD COLUMN IF NOT EXISTS p_sezon12 numeric, ADD COLUMN IF NOT EXISTS kst_old text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('CBST', 'ToolCombo', '', NULL, NULL, 'SELECT ''true'' AS v, ''Wszystkie'' AS k', 'Stan', ''),
    ('CBRODZST', 'ToolCombo', '', NULL, NULL, 'SELECT ''true'' AS v, ''Wszystkie'' AS k UNION ALL SELECT ''id_st_rodzs = '' || id, kods || '' '' || opis FROM st_rodzs', 'Rodzaj', ''),
    ('TR01_adzial', 'ToolText', '', NULL, NULL, NULL, 'Dział', ''),
    ('TR01_amiejsce', 'ToolText', '', NULL, NULL, NULL, 'Miejsce użytkowania', ''),
    ('TR01_aosoba', 'ToolText', '', NULL, NULL, NULL, 'Osoba odpowiedzialna', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBTR01', NULL, 'CBST', 31), ('TBTR01', NULL, 'CBRODZST', 32), ('TBTR01', NULL, 'TR01_adzial', 33), ('TBTR01', NULL, 'TR01_amiejsce', 34), ('TBTR01', NULL, 'TR01_aosoba', 35);
UPDATE iksys.a1 SET "ToolStrips" = 'TBTR01,TBSTD' WHERE object_name = 'TR01';
