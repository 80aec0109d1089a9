-- The M1 module form (MMM1): its menu, grouped by area, opens the tabs of the panels that parts
-- 008 (Algor.M1) and 017 (Report.M1) run on; each panel's tool strip TB<panel> holds the items
-- that start its jobs (RunAlgor "SCRIPT|n", RapGrid "REPORT", OpenSpec of its detail panel).

-- Panels: their queries; columns are those the scripts and reports read.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('M1MAGAZYNY', 'Magazyny', 'id, magazyn, nazwa', 'mg_magazyny', NULL, 'magazyn', false, false, 'TBM1MAGAZYNY'),
    ('MR01', 'Dokumenty magazynowe', 'id, id_mg_velsavik_mm, osoba_print, time_print, id_ks_faz', 'mg_velsavik', NULL, 'id', true, true, 'TBSTD,TBMR01'),
    ('MR02', 'Kosztorysy', 'id, numer', 'mg_kosztorys', NULL, 'numer', false, false, 'TBMR02'),
    ('MR07', 'Ważenia', 'id, id_kontr_perso, nr_zrodlowy, rok_kal, data, kierowca, nr_rejestracyjny, typ', 'mg_wazenia', NULL, 'id', false, false, 'TBMR07'),
    ('MR07SPEC', 'Pozycje ważenia', 'id, nazwa', 'mg_wazenia_spec', 'id_mg_wazenia = :MASTER.id', 'id', false, false, 'TBMR07SPEC'),
    ('MF09P', 'Intrastat', 'id, masa_netto_kg, waga', 'intrastat_poz', NULL, 'id', false, false, 'TBMF09P'),
    ('MI01', 'Grupy inwentaryzacyjne', 'id, grupa, rok, id_mg_magazyny', 'mg_grupy_inw', NULL, 'id', false, false, 'TBMI01'),
    ('MI02', 'Arkusze spisowe', 'id, nr_arkusza', 'mg_asn_bc', NULL, 'id', false, false, 'TBMI02'),
    ('MI03', 'Arkusze z cenami', 'a.id, g.grupa, g.rok', 'mg_asn_zc a JOIN mg_grupy_inw g ON g.id = a.id_mg_grupy_inw', NULL, 'id', false, false, 'TBMI03'),
    ('MI03SPEC', 'Pozycje arkusza', 'id, id_mg_asn_zc, lporz, i_spisana, i_kartotek, cena, cena3', 'mg_asn_zc_poz', 'id_mg_asn_zc = :MASTER.id', 'id', false, false, 'TBMI03SPEC'),
    ('MI04', 'Różnice inwentaryzacyjne', 'r.id, g.grupa, g.rok', 'mg_roznice_inw r JOIN mg_grupy_inw g ON g.id = r.id_mg_grupy_inw', NULL, 'id', false, false, 'TBMI04'),
    ('SR01', 'Faktury sprzedaży', 'id, nr_faktury, typ, id_ks_umowy, id_kontr_perso, id_mg_rejestry, b_cykliczna, b_przepisana', 'mg_sprzedaz', NULL, 'id', true, false, 'TBSTD,TBSR01'),
    ('SR01VELSAVIK', 'Dokumenty magazynowe faktury', 'id, numer', 'mg_velsavik', 'id_mg_sprzedaz = :MASTER.id', 'id', false, false, 'TBSR01VELSAVIK'),
    ('SR06', 'Wpłaty z parkomatów', 'id, rok, mc, status', 'mg_wpl_park', NULL, 'id', true, true, 'TBSTD,TBSR06'),
    ('OR01', 'Zamówienia własne', 'id, pr_marzy, d_rezerwacji', 'mg_zam_wlasne', NULL, 'id', true, false, 'TBSTD,TBOR01'),
    ('OR01SPEC', 'Pozycje zamówień własnych', 'id, cena1, cena1w, cena_trans, cena_razem, pr_rabatu, id_mg_slin, cena2, cena2w', 'mg_zam_wlasne_poz', NULL, 'id', true, false, 'TBSTD'),
    ('OR02', 'Zamówienia obce', 'id, d_realizacji', 'mg_zam_obce', NULL, 'id', true, false, 'TBSTD'),
    ('PRO00', 'Projekty', 'id, nr_projekt, rok_kal', 'produkcja.projekt', NULL, 'id', false, false, 'TBPRO00'),
    ('PRO01ZAM2', 'Zamówienia materiałów projektu', 'id, ilosc, id_mg_przeliczniki, ilosc_przel', 'mg_zam_wlasne_poz', NULL, 'id', true, false, 'TBSTD'),
    ('PRO14PM', 'Pobór materiału', 'id, ilosc, status', 'produkcja.pobor_materialu', NULL, 'id', false, false, 'TBPRO14PM'),
    ('PRO16M', 'Pozycje zamówień obcych', 'id, ilosc', 'mg_zam_obce_poz', NULL, 'id', false, false, 'TBPRO16M'),
    ('PRO18L', 'Listy cięcia', 'id, priorytet, material', 'produkcja.urzadzenia_listy', NULL, 'id', false, false, 'TBPRO18L'),
    ('PRP14', 'Plan produkcji krat', 'id, id_kr_zlec', 'kraty.plan_prod_v2', NULL, 'id', false, false, 'TBPRP14'),
    ('PRR08', 'Zwroty z wysyłek', 'id, status, k_transport', 'kraty.kr_wysylki_powrot', NULL, 'id', false, false, 'TBPRR08'),
    ('KRWYS', 'Wysyłki krat', 'id, datawys, lporz', 'kraty.kr_wysylki', NULL, 'lporz', false, false, 'TBKRWYS'),
    ('PRS02', 'Pracownicy produkcji', 'id, nazwisko_imie, nr_ewidencyjny', 'kraty.kr_pracownicy', NULL, 'id', false, false, 'TBPRS02'),
    ('PACZKI2POZ', 'Paczki', 'id, paczkanr', 'kraty.kr_paczki', NULL, 'id', false, false, 'TBPACZKI2POZ'),
    ('OCR01PISMA', 'Pisma do ofert', 'id, id_mg_sprzedaz, id_mg_sprzedaz2', 'ocynk.oc_oferta_pisma', NULL, 'id', false, false, 'TBOCR01PISMA'),
    ('OCR02', 'Przyjęcia do ocynku', 'id, status, icolor', 'ocynk.oc_przyjecie', NULL, 'id', false, false, 'TBOCR02'),
    ('OCR03', 'Podwieszanie', 'id, data_start, data_koniec, id_sl_trawersa', 'ocynk.oc_podwieszanie', NULL, 'id', false, false, 'TBOCR03'),
    ('OCR04', 'Odwieszanie', 'id, data_start, data_koniec, id_oc_podwieszanie', 'ocynk.oc_odwieszanie', NULL, 'id', false, false, 'TBOCR04'),
    ('OCR05', 'Wydania z ocynku', 'id, id_kontr_perso, numer, rok_kal, data, kierowca, nr_rejestracyjny, id_mg_sprzedaz, status, icolor', 'ocynk.oc_wydanie', NULL, 'id', false, false, 'TBOCR05'),
    ('OCR05SPEC', 'Pozycje wydania', 'id, lporz, nazwa', 'ocynk.oc_wydanie_spec', 'id_oc_wydanie = :MASTER.id', 'lporz', false, false, 'TBOCR05SPEC'),
    ('OCR06', 'Trawersy do wysłania', 'id, id_sl_trawersa, data_send', 'ocynk.oc_podwieszanie', NULL, 'id', false, false, 'TBOCR06'),
    ('PKPS09', 'Pojazdy', 'id, nr_rejestracyjny, opis', 'zallelor_slurz', NULL, 'id', false, false, 'TBPKPS09'),
    ('PKPREJ2', 'Karty drogowe', 'id, id_zallelor_slurz, stan_licznika_przed, stan_licznika_po, przebieg_ogolem', 'zallelor_karty_drogowe', NULL, 'id', true, false, 'TBSTD'),
    ('PKPREJ2ZAD', 'Zadania karty drogowej', 'id, id_mg_sprzedaz, nr_faktury', 'zallelor_karty_zadania', NULL, 'id', false, false, 'TBPKPREJ2ZAD'),
    ('PKPREJ3', 'Raporty dzienne pracy sprzętu', 'id, id_mg_sprzedaz, numer, rok_kal, mc_kal, id_zallelor_dzienne_grupy, id_kontr_perso', 'zallelor_raporty_dzienne', NULL, 'id', false, false, 'TBPKPREJ3'),
    ('PKPREJ4', 'Wagony', 'id, ilosc, cena_dzien, pr_rabatu, cena_dzien_rabat', 'zallelor_wagony', NULL, 'id', true, false, 'TBSTD'),
    ('PKPTACHO', 'Tachograf', 'id, godz_od, godz_do, godz_ilosc', 'zallelor_tacho', NULL, 'id', true, false, 'TBSTD');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('M1MAGAZYNY', 'MR01', 'MR02', 'MR07', 'MR07SPEC', 'MF09P', 'MI01', 'MI02', 'MI03SPEC', 'SR01', 'SR01VELSAVIK', 'SR06', 'OR01',
    'OR01SPEC', 'OR02', 'PRO00', 'PRO01ZAM2', 'PRO14PM', 'PRO16M', 'PRO18L', 'PRP14', 'PRR08', 'KRWYS', 'PRS02', 'PACZKI2POZ', 'OCR01PISMA', 'OCR02',
    'OCR03', 'OCR04', 'OCR05', 'OCR05SPEC', 'OCR06', 'PKPS09', 'PKPREJ2', 'PKPREJ2ZAD', 'PKPREJ3', 'PKPREJ4', 'PKPTACHO');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, (VALUES (1, 'id'), (2, 'grupa'), (3, 'rok')) c (lp, name) WHERE a.object_name IN ('MI03', 'MI04');
-- Field rules (PANEL_column) run when these columns change.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('OR01', 'pr_marzy'), ('OR01', 'd_rezerwacji'),
    ('OR01SPEC', 'cena_trans'), ('OR01SPEC', 'pr_rabatu'), ('OR02', 'd_realizacji'), ('PRO01ZAM2', 'ilosc'), ('PKPREJ2', 'stan_licznika_przed'), ('PKPREJ4', 'pr_rabatu'));

-- The module form's menu: an entry per area, each opening its panels' tabs; Wyloguj last.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMM1MAG', 'MenuItem', 'Magazyn', NULL, NULL),
    ('MMM1SPRZ', 'MenuItem', 'Sprzedaż', NULL, NULL),
    ('MMM1ZAM', 'MenuItem', 'Zamówienia', NULL, NULL),
    ('MMM1PROD', 'MenuItem', 'Produkcja', NULL, NULL),
    ('MMM1OCR', 'MenuItem', 'Ocynkownia', NULL, NULL),
    ('MMM1TRANS', 'MenuItem', 'Transport i sprzęt', NULL, NULL),
    ('MMM1MGEXP', 'MenuItem', 'Eksport danych magazynowych', 'RunAlgor', 'MGEXP|0');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|' FROM iksys.a1
WHERE object_name IN ('M1MAGAZYNY', 'MR01', 'MR02', 'MR07', 'MF09P', 'MI01', 'MI02', 'MI03', 'MI04', 'SR01', 'SR06', 'OR01', 'OR02',
    'PRO00', 'PRO01ZAM2', 'PRO14PM', 'PRO16M', 'PRO18L', 'PRP14', 'PRR08', 'KRWYS', 'PRS02', 'PACZKI2POZ', 'OCR01PISMA', 'OCR02', 'OCR03', 'OCR04',
    'OCR05', 'OCR06', 'PKPS09', 'PKPREJ2', 'PKPREJ2ZAD', 'PKPREJ3', 'PKPREJ4', 'PKPTACHO');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', NULL, 'MMM1MAG', 1), ('MMM1', NULL, 'MMM1SPRZ', 2), ('MMM1', NULL, 'MMM1ZAM', 3), ('MMM1', NULL, 'MMM1PROD', 4),
    ('MMM1', NULL, 'MMM1OCR', 5), ('MMM1', NULL, 'MMM1TRANS', 6);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMM1', m.parent, m.item, 10 + row_number() OVER () FROM (VALUES
    ('MMM1MAG', 'MMM1MAGAZYNY'), ('MMM1MAG', 'MMMR01'), ('MMM1MAG', 'MMMR07'), ('MMM1MAG', 'MMMF09P'), ('MMM1MAG', 'MMMI01'), ('MMM1MAG', 'MMMI02'),
    ('MMM1MAG', 'MMMI03'), ('MMM1MAG', 'MMMI04'), ('MMM1MAG', 'MMM1MGEXP'),
    ('MMM1SPRZ', 'MMSR01'), ('MMM1SPRZ', 'MMSR06'),
    ('MMM1ZAM', 'MMOR01'), ('MMM1ZAM', 'MMOR02'), ('MMM1ZAM', 'MMPRO16M'),
    ('MMM1PROD', 'MMPRO00'), ('MMM1PROD', 'MMPRO01ZAM2'), ('MMM1PROD', 'MMPRO14PM'), ('MMM1PROD', 'MMPRO18L'), ('MMM1PROD', 'MMMR02'),
    ('MMM1PROD', 'MMPRP14'), ('MMM1PROD', 'MMKRWYS'), ('MMM1PROD', 'MMPRR08'), ('MMM1PROD', 'MMPRS02'), ('MMM1PROD', 'MMPACZKI2POZ'),
    ('MMM1OCR', 'MMOCR01PISMA'), ('MMM1OCR', 'MMOCR02'), ('MMM1OCR', 'MMOCR03'), ('MMM1OCR', 'MMOCR04'), ('MMM1OCR', 'MMOCR05'), ('MMM1OCR', 'MMOCR06'),
    ('MMM1TRANS', 'MMPKPS09'), ('MMM1TRANS', 'MMPKPREJ2'), ('MMM1TRANS', 'MMPKPREJ2ZAD'), ('MMM1TRANS', 'MMPKPREJ3'), ('MMM1TRANS', 'MMPKPREJ4'),
    ('MMM1TRANS', 'MMPKPTACHO')) m (parent, item);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMM1' AND object_name = 'MMWYLOGUJ';
-- Each tab holds its panel.
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TAB' || substr(object_name, 3), NULL, substr(object_name, 3), 1 FROM iksys.a7 WHERE click = 'OpenTab' AND click_par = 'TAB' || substr(object_name, 3) || '|'
    AND object_name IN (SELECT object_name FROM iksys.a6 WHERE dalvofen = 'MMM1');
-- Detail panels opened below their master's current row.
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MI03D', NULL, 'MI03SPEC', 1), ('MR07D', NULL, 'MR07SPEC', 1), ('OCR05D', NULL, 'OCR05SPEC', 1), ('SR01D', NULL, 'SR01VELSAVIK', 1);

-- The panels' items: (tool strip, item, caption, handler, par).
WITH t (strip, item, kind, tekst, click, par) AS (VALUES
    ('TBM1MAGAZYNY', 'M1MGOBROTYNRS', 'ToolButton', 'Obroty wg numerów seryjnych', 'RapGrid', 'MGOBROTYNRS'),
    ('TBM1MAGAZYNY', 'M1MGBEZRUCH', 'ToolButton', 'Zapasy bez ruchu', 'RapGrid', 'MGBEZRUCH'),
    ('TBM1MAGAZYNY', 'M1MGKPRKMG', 'ToolButton', 'Kontrola partii z kartoteką', 'RapGrid', 'MGKPRKMG'),
    ('TBMR01', 'M1MR01ROZLAN', 'ToolButton', 'Anuluj rozliczenie', 'RunAlgor', 'MR01ROZLAN|0'),
    ('TBMR02', 'M1BMR02A', 'ToolButton', 'Zablokuj pozycje kosztorysu', 'RunAlgor', 'BMR02A|0'),
    ('TBMR07', 'M1MR07SPEC', 'ToolButton', 'Pozycje ważenia', 'OpenSpec', 'MR07D|MR07SPEC'),
    ('TBMR07SPEC', 'M1MR07SPECDRUKW', 'ToolButton', 'Kwit wagowy', 'RapGrid', 'MR07SPECDRUKW'),
    ('TBMF09P', 'M1BMF09P1', 'ToolButton', 'Wprowadź wagę', 'RunAlgor', 'BMF09P1|0'),
    ('TBMI01', 'MI01_rok', 'ToolText', '', NULL, NULL),
    ('TBMI01', 'M1ASNBEZCEN', 'ToolButton', 'Arkusze bez cen', 'RunAlgor', 'ASNBEZCEN|0'),
    ('TBMI02', 'M1MI02DRU01', 'ToolButton', 'Arkusz spisu z natury', 'RapGrid', 'MI02DRU01'),
    ('TBMI03', 'MI03_rok', 'ToolText', '', NULL, NULL),
    ('TBMI03', 'M1ROZNICEINW', 'ToolButton', 'Oblicz różnice inwentaryzacyjne', 'RunAlgor', 'ROZNICEINW|0'),
    ('TBMI03', 'M1MI03SPEC', 'ToolButton', 'Pozycje arkusza', 'OpenSpec', 'MI03D|MI03SPEC'),
    ('TBMI03SPEC', 'M1BMI03SPECP', 'ToolButton', 'Podziel pozycję', 'RunAlgor', 'BMI03SPECP|0'),
    ('TBMI04', 'M1INWDOPISANIE', 'ToolButton', 'Dopisz różnice', 'RunAlgor', 'INWDOPISANIE|0'),
    ('TBMI04', 'M1MI04DRU01', 'ToolButton', 'Różnice inwentaryzacyjne', 'RapGrid', 'MI04DRU01'),
    ('TBSR01', 'M1FASDUPLIKAT', 'ToolButton', 'Duplikat faktury', 'RunAlgor', 'FASDUPLIKAT|0'),
    ('TBSR01', 'M1ZMIANAFCYKL', 'ToolButton', 'Faktura cykliczna', 'RunAlgor', 'ZMIANAFCYKL|0'),
    ('TBSR01', 'M1BFAKVATZMIANA', 'ToolButton', 'Zmiana stawki VAT', 'RunAlgor', 'BFAKVATZMIANA|0'),
    ('TBSR01', 'M1TBRAPGFAKTURARTFM', 'ToolButton', 'Wyślij fakturę e-mailem', 'RunAlgor', 'TBRAPGFAKTURARTFM|0'),
    ('TBSR01', 'M1SR01VELSAVIK', 'ToolButton', 'Dokumenty magazynowe', 'OpenSpec', 'SR01D|SR01VELSAVIK'),
    ('TBSR01', 'M1MGSTACJA02', 'ToolButton', 'Sprzedaż paliwa', 'RapGrid', 'MGSTACJA02'),
    ('TBSR01', 'M1FASF03', 'ToolButton', 'Faktury a dekrety', 'RapGrid', 'FASF03'),
    ('TBSR01VELSAVIK', 'M1WZFAKTURA', 'ToolButton', 'Dokument WZ', 'RapGrid', 'WZFAKTURA'),
    ('TBSR01VELSAVIK', 'M1WZFAKTURA0', 'ToolButton', 'Dokument WZ (ilości)', 'RapGrid', 'WZFAKTURA0'),
    ('TBSR01VELSAVIK', 'M1WZFAKTURA1', 'ToolButton', 'Dokument WZ (wartości)', 'RapGrid', 'WZFAKTURA1'),
    ('TBSR06', 'M1WPLATPAR', 'ToolButton', 'Wpłaty z parkomatów', 'RapGrid', 'WPLATPAR'),
    ('TBSR06', 'M1MGSTREFAS1', 'ToolButton', 'Abonamenty strefy parkowania', 'RapGrid', 'MGSTREFAS1'),
    ('TBSR06', 'M1MGSTREFADZ', 'ToolButton', 'Strefa parkowania dziennie', 'RapGrid', 'MGSTREFADZ'),
    ('TBOR01', 'M1ZAMWLASNE', 'ToolButton', 'Zamówienia własne', 'RapGrid', 'ZAMWLASNE'),
    ('TBPRO00', 'M1BPRO00DRUNAK', 'ToolButton', 'Naklejka projektu', 'RapGrid', 'BPRO00DRUNAK'),
    ('TBPRO00', 'M1PRODKARTY', 'ToolButton', 'Karty pracy projektów', 'RapGrid', 'PRODKARTY'),
    ('TBPRO14PM', 'M1BPRO14PMA', 'ToolButton', 'Anuluj pobór', 'RunAlgor', 'BPRO14PMA|0'),
    ('TBPRO16M', 'M1BPRO16MW', 'ToolButton', 'Odczytaj wagę', 'RunAlgor', 'BPRO16MW|0'),
    ('TBPRO18L', 'M1BPRO18LP', 'ToolButton', 'Podnieś priorytet listy', 'RunAlgor', 'BPRO18LP|0'),
    ('TBPRO18L', 'M1BPRO18LP1', 'ToolButton', 'Obniż priorytet listy', 'RunAlgor', 'BPRO18LP|1'),
    ('TBPRP14', 'M1BPRP14P', 'ToolButton', 'Podziel pozycję planu', 'RunAlgor', 'BPRP14P|0'),
    ('TBPRR08', 'M1PRR08', 'ToolButton', 'Koszt transportu', 'RunAlgor', 'PRR08|6'),
    ('TBKRWYS', 'M1BPRR06DRUK2', 'ToolButton', 'Wysyłki miesiąca', 'RapGrid', 'BPRR06DRUK2'),
    ('TBPRS02', 'M1PRS02DRU', 'ToolButton', 'Karty pracowników', 'RapGrid', 'PRS02DRU'),
    ('TBPACZKI2POZ', 'M1KODYQR', 'ToolButton', 'Kody QR paczek', 'RapGrid', 'KODYQR'),
    ('TBOCR01PISMA', 'M1BOCR01PISMAFAKK', 'ToolButton', 'Usuń fakturę proforma', 'RunAlgor', 'BOCR01PISMAFAKK|0'),
    ('TBOCR01PISMA', 'M1BOCR01PISMAFAKK1', 'ToolButton', 'Usuń fakturę zaliczkową', 'RunAlgor', 'BOCR01PISMAFAKK|1'),
    ('TBOCR02', 'M1BOCR02Z', 'ToolButton', 'Zatwierdź przyjęcie', 'RunAlgor', 'BOCR02Z|0'),
    ('TBOCR03', 'M1BOCR03START', 'ToolButton', 'Start podwieszania', 'RunAlgor', 'BOCR03START|0'),
    ('TBOCR03', 'M1BOCR03K', 'ToolButton', 'Trawersa gotowa', 'RunAlgor', 'BOCR03K|0'),
    ('TBOCR04', 'M1BOCR04STOP', 'ToolButton', 'Koniec odwieszania', 'RunAlgor', 'BOCR04STOP|0'),
    ('TBOCR05', 'M1BOCR05FK', 'ToolButton', 'Usuń fakturę', 'RunAlgor', 'BOCR05FK|0'),
    ('TBOCR05', 'M1BOCR05FP', 'ToolButton', 'Forma płatności faktury', 'RunAlgor', 'BOCR05FP|0'),
    ('TBOCR05', 'M1BOCR05Z', 'ToolButton', 'Zatwierdź wydanie', 'RunAlgor', 'BOCR05Z|0'),
    ('TBOCR05', 'M1OCR05SPEC', 'ToolButton', 'Pozycje wydania', 'OpenSpec', 'OCR05D|OCR05SPEC'),
    ('TBOCR05SPEC', 'M1BOCR05SPECDRUKW', 'ToolButton', 'Kwit wagowy', 'RapGrid', 'BOCR05SPECDRUKW'),
    ('TBOCR06', 'M1BOCR06G', 'ToolButton', 'Wyślij recepturę', 'RunAlgor', 'BOCR06G|0'),
    ('TBOCR06', 'M1BOCR06C', 'ToolButton', 'Wycofaj trawersę', 'RunAlgor', 'BOCR06C|0'),
    ('TBPKPS09', 'M1BPKPS09DRU', 'ToolButton', 'Etykiety pojazdów', 'RapGrid', 'BPKPS09DRU'),
    ('TBPKPS09', 'M1SITOPERATOR2', 'ToolButton', 'Godziny operatorów', 'RapGrid', 'SITOPERATOR2'),
    ('TBPKPS09', 'M1SITHARMUP', 'ToolButton', 'Harmonogram przeglądów', 'RapGrid', 'SITHARMUP'),
    ('TBPKPREJ2ZAD', 'M1PKPFAKTURADEL1', 'ToolButton', 'Usuń fakturę zadania', 'RunAlgor', 'PKPFAKTURADEL1|0'),
    ('TBPKPREJ3', 'M1PKPREJ3KASUJF', 'ToolButton', 'Usuń fakturę raportu', 'RunAlgor', 'PKPREJ3KASUJF|0')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, kind, tekst, click, par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER (PARTITION BY strip) FROM t;
-- The document type the warehouse documents' script reads (MR01 A00, from mg_dowody), first on their
-- tool strip: the types declared on the warehouse picked (mg_dowody_combo, read again by its A07), every type
-- while none is (no warehouse yet); its first type is the one set.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MR01_id_mg_dowody', 'ToolCombo', '', '', '', 'SELECT id AS v, typdo AS k FROM mg_dowody WHERE :MR01_id_mg_magazyny IS NULL OR id IN (SELECT id_mg_dowody FROM mg_dowody_combo WHERE id_mg_magazyny = :MR01_id_mg_magazyny) ORDER BY typdo, id', 'Typ dokumentu');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'MR01_id_mg_dowody', 0);
-- The stocktake year fields (MI01_rok, MI03_rok) ship empty, named by their hint.
UPDATE iksys.a7 SET hint = 'Rok' WHERE object_name IN ('MI01_rok', 'MI03_rok');
