-- Part 017 (report M1): the reports on the tool strips of the shipped M1 panels whose fields
-- they read (:PANEL.id in their queries) or, for the reports of parameters only, on the panel of
-- their area as its siblings stand there (stock on M1MAGAZYNY, sales on SR01, parking zones on
-- SR06, equipment and transport on PKPS09). Captions: the report's title (raport_nazwa), else its name.
-- The foreign orders panel OR02, shipped with the standard tool strip only, gets its own.
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TB' || object_name WHERE object_name = 'OR02';
WITH t (strip, item, tekst, par) AS (VALUES
    ('TBM1MAGAZYNY', 'M1MGSTANKPRNS', 'Stan zapasów wg nr_seryjnego', 'MGSTANKPRNS'),
    ('TBM1MAGAZYNY', 'M1MGBILANSO', 'Bilans otwarcia', 'MGBILANSO'),
    ('TBM1MAGAZYNY', 'M1MGDOWMAGKONTO', 'Dowody magazynowe wg kont', 'MGDOWMAGKONTO'),
    ('TBM1MAGAZYNY', 'M1MGDOWMAGZB', 'Dowody magazynowe zbiorczo', 'MGDOWMAGZB'),
    ('TBM1MAGAZYNY', 'M1MGDOWODYMAG', 'Dowody magazynowe', 'MGDOWODYMAG'),
    ('TBM1MAGAZYNY', 'M1MGG01', 'Asortymenty G-01', 'MGG01'),
    ('TBM1MAGAZYNY', 'M1MGZESWIND', 'Zestawienie wybranych asortymentów', 'MGZESWIND'),
    ('TBM1MAGAZYNY', 'M1MGNOTAKS', 'Nota księgowa - dowody magazynowe', 'MGNOTAKS'),
    ('TBM1MAGAZYNY', 'M1MGOBROTYIND', 'Obroty magazynowe wg indeksu', 'MGOBROTYIND'),
    ('TBM1MAGAZYNY', 'M1MGZALEG', 'Materiały zalegające', 'MGZALEG'),
    ('TBM1MAGAZYNY', 'M1MGOBROTYX', 'MGOBROTYX', 'MGOBROTYX'),
    ('TBM1MAGAZYNY', 'M1MGOPAKOWANIA', 'Rozliczenie opakowań', 'MGOPAKOWANIA'),
    ('TBM1MAGAZYNY', 'M1MGPROGN', 'Stan zapasów - prognoza sprzedaży', 'MGPROGN'),
    ('TBM1MAGAZYNY', 'M1MGSTANKPR', 'Stan zapasów wg dostaw', 'MGSTANKPR'),
    ('TBM1MAGAZYNY', 'M1MGSTANZKUM', 'MGSTANZKUM', 'MGSTANZKUM'),
    ('TBM1MAGAZYNY', 'M1MGSTANPARAGR', 'Stan zapasów wg paragrafów', 'MGSTANPARAGR'),
    ('TBM1MAGAZYNY', 'M1MGEWID', 'Ewidencja ilościowo - wartościowa', 'MGEWID'),
    ('TBM1MAGAZYNY', 'M1MGPRSTANZ', 'Stan zapasów - asortyment - akcyza', 'MGPRSTANZ'),
    ('TBM1MAGAZYNY', 'M1MGRDOW', 'MGRDOW', 'MGRDOW'),
    ('TBM1MAGAZYNY', 'M1MGSTANZ', 'MGSTANZ', 'MGSTANZ'),
    ('TBM1MAGAZYNY', 'M1MGEWID3', 'MGEWID3', 'MGEWID3'),
    ('TBM1MAGAZYNY', 'M1MMNIEPRZESLANE', 'Nieprzesłane dokumenty MM-', 'MMNIEPRZESLANE'),
    ('TBM1MAGAZYNY', 'M1HRODZIEZ', 'HRODZIEZ', 'HRODZIEZ'),
    ('TBM1MAGAZYNY', 'M1HRODZIEZPRZET', 'Odzież robocza do wydania', 'HRODZIEZPRZET'),
    ('TBM1MAGAZYNY', 'M1KARTAODZIEZ', 'Kartoteka odzież robocza', 'KARTAODZIEZ'),
    ('TBM1MAGAZYNY', 'M1MGSPKONTR', 'MGSPKONTR', 'MGSPKONTR'),
    ('TBMR01', 'M1MR01DETAL', 'Dokument magazynowy:', 'MR01DETAL'),
    ('TBMR01', 'M1MR01ILOSCIOWY', 'MR01ILOSCIOWY', 'MR01ILOSCIOWY'),
    ('TBMR01', 'M1MR01NETTO', 'MR01NETTO', 'MR01NETTO'),
    ('TBMR01', 'M1MR01NETTOZ', 'Dokument magazynowy:', 'MR01NETTOZ'),
    ('TBMR01', 'M1MR01VAT', 'MR01VAT', 'MR01VAT'),
    ('TBSR01', 'M1FASA01', 'FASA01', 'FASA01'),
    ('TBSR01', 'M1FASF01', 'FASF01', 'FASF01'),
    ('TBSR01', 'M1FASK01', 'FASK01', 'FASK01'),
    ('TBSR01', 'M1FASNIP', 'Raport sprzedaży - Faktury wg kontrahentów', 'FASNIP'),
    ('TBSR01', 'M1FASR01', 'Raport sprzedaży - Zbiorcze rejestry', 'FASR01'),
    ('TBSR01', 'M1FASR02', 'Raport sprzedaży - Analitycznie', 'FASR02'),
    ('TBSR01', 'M1FASK02', 'Raport sprzedaży : odbiorca + asortyment', 'FASK02'),
    ('TBSR01', 'M1FASR03', 'Raport sprzedaży - Analitycznie', 'FASR03'),
    ('TBSR01', 'M1FASR04', 'Raport z cenami brutto Analitycznie', 'FASR04'),
    ('TBSR01', 'M1FASA01CN', 'Raport sprzedaży - asortyment CN', 'FASA01CN'),
    ('TBSR01', 'M1MGAKCYZA', 'Raport sprzedaży - Akcyza', 'MGAKCYZA'),
    ('TBSR01', 'M1MGOPLATAPROD', 'MGOPLATAPROD', 'MGOPLATAPROD'),
    ('TBSR01', 'M1BSR01KPO', 'BSR01KPO', 'BSR01KPO'),
    ('TBSR01', 'M1MGSTACJA01', 'Sprzedaż dzienna', 'MGSTACJA01'),
    ('TBSR01VELSAVIK', 'M1WZFAKTURA2', 'WZFAKTURA2', 'WZFAKTURA2'),
    ('TBSR06', 'M1MGSTREFAAB', 'MGSTREFAAB', 'MGSTREFAAB'),
    ('TBSR06', 'M1MGSTREFAAM', 'MGSTREFAAM', 'MGSTREFAAM'),
    ('TBSR06', 'M1MGSTREFAKP', 'MGSTREFAKP', 'MGSTREFAKP'),
    ('TBSR06', 'M1MGSTREFAKPK', 'MGSTREFAKPK', 'MGSTREFAKPK'),
    ('TBSR06', 'M1MGSTREFAKPS', 'MGSTREFAKPS', 'MGSTREFAKPS'),
    ('TBSR06', 'M1MGSTREFAON', 'MGSTREFAON', 'MGSTREFAON'),
    ('TBSR06', 'M1MGSTREFAS0', 'MGSTREFAS0', 'MGSTREFAS0'),
    ('TBSR06', 'M1MGSTREFAS0K', 'MGSTREFAS0K', 'MGSTREFAS0K'),
    ('TBSR06', 'M1MGSTREFAS1K', 'MGSTREFAS1K', 'MGSTREFAS1K'),
    ('TBSR06', 'M1MGSTREFAS2', 'MGSTREFAS2', 'MGSTREFAS2'),
    ('TBSR06', 'M1MGSTREFAS2K', 'MGSTREFAS2K', 'MGSTREFAS2K'),
    ('TBSR06', 'M1MGSTREFAZZ', 'MGSTREFAZZ', 'MGSTREFAZZ'),
    ('TBSR06', 'M1MGSTREFANA', 'Numery seryjne kart postojowych i abonamentów', 'MGSTREFANA'),
    ('TBSR06', 'M1WPLATPARZ', 'WPLATPARZ', 'WPLATPARZ'),
    ('TBSR06', 'M1ZESTROZ', 'ZESTROZ', 'ZESTROZ'),
    ('TBSR06', 'M1KONTRAB', 'KONTRAB', 'KONTRAB'),
    ('TBMI02', 'M1MI02DRU02', 'MI02DRU02', 'MI02DRU02'),
    ('TBMI03', 'M1MI03DRU01', 'MI03DRU01', 'MI03DRU01'),
    ('TBMI03', 'M1MI03DRU02', 'ARKUSZ SPISU Z NATURY NR', 'MI03DRU02'),
    ('TBMR02', 'M1BMR02DRU1', 'BMR02DRU1', 'BMR02DRU1'),
    ('TBMR02', 'M1BMR02DRU2', 'Zestawienia ilościowe kosztorysu', 'BMR02DRU2'),
    ('TBMR02', 'M1BMR02DRU3', 'BMR02DRU3', 'BMR02DRU3'),
    ('TBOR01', 'M1ZAMFORMULARZ', 'ZAMFORMULARZ', 'ZAMFORMULARZ'),
    ('TBOR01', 'M1ZAMFORMULARZV2', 'ZAMFORMULARZV2', 'ZAMFORMULARZV2'),
    ('TBOR01', 'M1ZAMFORMULARZV3', 'ZAMFORMULARZV3', 'ZAMFORMULARZV3'),
    ('TBOR01', 'M1BOR01REZDRU', 'BOR01REZDRU', 'BOR01REZDRU'),
    ('TBOR02', 'M1ZAMOFORMULARZ', 'ZAMOFORMULARZ', 'ZAMOFORMULARZ'),
    ('TBOR02', 'M1XXXZAMOFORMULARZ', 'XXXZAMOFORMULARZ', 'XXXZAMOFORMULARZ'),
    ('TBPRO00', 'M1ZAMPRODUKCJA', 'ZAMPRODUKCJA', 'ZAMPRODUKCJA'),
    ('TBPRO00', 'M1PRO00ZAM', 'Zamówienie nr', 'PRO00ZAM'),
    ('TBPRR08', 'M1BPRR08DRUK', 'BPRR08DRUK', 'BPRR08DRUK'),
    ('TBPRR08', 'M1BPRR08DRUK2', 'BPRR08DRUK2', 'BPRR08DRUK2'),
    ('TBPACZKI2POZ', 'M1KODYQR2', 'KODYQR2', 'KODYQR2'),
    ('TBPACZKI2POZ', 'M1LISTYPACZEK', 'LISTYPACZEK', 'LISTYPACZEK'),
    ('TBOCR01PISMA', 'M1BOCR01OFERTA', 'BOCR01OFERTA', 'BOCR01OFERTA'),
    ('TBOCR02', 'M1BOCR02DRUO', 'BOCR02DRUO', 'BOCR02DRUO'),
    ('TBOCR02', 'M1BOCR02DRUPZ', 'BOCR02DRUPZ', 'BOCR02DRUPZ'),
    ('TBOCR02', 'M1BOCR02DRUKW', 'BOCR02DRUKW', 'BOCR02DRUKW'),
    ('TBOCR02', 'M1BOC_POMIARYDRU', 'BOC_POMIARYDRU', 'BOC_POMIARYDRU'),
    ('TBOCR05', 'M1BOCR05DEKLARACJA', 'BOCR05DEKLARACJA', 'BOCR05DEKLARACJA'),
    ('TBOCR05', 'M1BOCR05DRUWZ', 'BOCR05DRUWZ', 'BOCR05DRUWZ'),
    ('TBPKPS09', 'M1SITPALIWOT', 'Zestawienie tankowanego paliwa', 'SITPALIWOT'),
    ('TBPKPS09', 'M1SITKALKULACJA', 'SITKALKULACJA', 'SITKALKULACJA'),
    ('TBPKPS09', 'M1SITOPERATORZY', 'SITOPERATORZY', 'SITOPERATORZY'),
    ('TBPKPS09', 'M1PKPGODZPR', 'ZUK Czas przepracowany', 'PKPGODZPR'),
    ('TBPKPS09', 'M1SITGODZPR', 'ZST Czas przepracowany', 'SITGODZPR'),
    ('TBPKPS09', 'M1SITPALIWO', 'ZST Rozliczenie paliwa', 'SITPALIWO'),
    ('TBPKPS09', 'M1SITSPRZET', 'ZST Praca sprzętu', 'SITSPRZET'),
    ('TBPKPS09', 'M1SITANALIZA1', 'Zestawienie kosztów i sprzedaży SiT  v.1', 'SITANALIZA1'),
    ('TBPKPS09', 'M1SITANALIZA2', 'Zestawienie kosztów i sprzedaży SiT v.2', 'SITANALIZA2'),
    ('TBPKPS09', 'M1SITKONTOAUTO2', 'Zestawienie pracy SiT', 'SITKONTOAUTO2'),
    ('TBPKPS09', 'M1SITLIMITY2', 'Zestawienie kontrolne przebiegu SiT', 'SITLIMITY2'),
    ('TBPKPS09', 'M1SITPALIWO2', 'Zestawienie zużycia paliwa', 'SITPALIWO2'),
    ('TBPKPS09', 'M1SITPRACA2', 'SITPRACA2', 'SITPRACA2'),
    ('TBPKPS09', 'M1SITSPRZEDAZ2', 'Kontrolne zestawienia krat drogowych', 'SITSPRZEDAZ2'),
    ('TBPKPS09', 'M1SITSPRZET2', 'SITSPRZET2', 'SITSPRZET2'),
    ('TBPKPS09', 'M1SAMKOSZTY', 'SAMKOSZTY', 'SAMKOSZTY'),
    ('TBPKPS09', 'M1XXSITOPERATOR2', 'XXSITOPERATOR2', 'XXSITOPERATOR2'),
    ('TBPKPS09', 'M1ZLECWARSZTAT2', 'Zestawienie napraw warsztatowych SiT', 'ZLECWARSZTAT2'),
    ('TBPRP14', 'M1PLAN_PROD', 'PLAN_PROD', 'PLAN_PROD')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, 'ToolButton', tekst, 'RapGrid', par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT strip, NULL, item, 100 + row_number() OVER (PARTITION BY strip) FROM t;

-- MI03DRU01, MI03DRU02: a priced count sheet with its group's retail-price flag (b_cena3), which
-- the prints read beside the sheet's lines.
CREATE OR REPLACE VIEW v_mg_asn_zc AS
SELECT a.id, a.id_mg_grupy_inw, a.nr_arkusza, a.nr_zrodlowy, g.b_cena3 FROM mg_asn_zc a JOIN mg_grupy_inw g ON g.id = a.id_mg_grupy_inw;

-- BPRR08DRUK (PRR08): a return shipment's transport cost split over its orders by the weight of
-- their packages: the shipment's customer and weight, its lines (packages), the packages' lines
-- and their order lines, the orders with their register.
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS id_kontr bigint, ADD COLUMN IF NOT EXISTS waga numeric(14,3);
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki_spec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki_spec ADD COLUMN IF NOT EXISTS id_kr_wysylki_powrot bigint, ADD COLUMN IF NOT EXISTS id_kr_paczki bigint,
    ADD COLUMN IF NOT EXISTS waga1 numeric(14,3);
ALTER TABLE kraty.kr_paczki ADD COLUMN IF NOT EXISTS id_kr_zlec bigint;
CREATE TABLE IF NOT EXISTS kraty.kr_zlec_spec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_zlec_spec ADD COLUMN IF NOT EXISTS rodzaj text;
CREATE TABLE IF NOT EXISTS kraty.kr_paczki_spec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_paczki_spec ADD COLUMN IF NOT EXISTS id_kr_paczki bigint, ADD COLUMN IF NOT EXISTS id_kr_zlec_spec bigint,
    ADD COLUMN IF NOT EXISTS waga1 numeric(14,3);
CREATE TABLE IF NOT EXISTS kraty.kr_rejestry_zlec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_rejestry_zlec ADD COLUMN IF NOT EXISTS rejestr text;
ALTER TABLE kraty.kr_zlec ADD COLUMN IF NOT EXISTS id_kr_rejestry_zlec bigint, ADD COLUMN IF NOT EXISTS rok_kal integer,
    ADD COLUMN IF NOT EXISTS nr_zlec integer, ADD COLUMN IF NOT EXISTS nr_podzlec integer;
