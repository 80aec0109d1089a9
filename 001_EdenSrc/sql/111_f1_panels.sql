-- Part 006/015 (F1 Finanse i księgowość): what the module form MMF1 offers. Its menu groups the
-- tabs by ledger, cash, bank, settlements, VAT and tax book, purchase and other; each tab holds a
-- panel (iksys.a1 with its query, iksys.a2 its columns) whose tool strip starts the module's jobs
-- (RunAlgor: script|routine, RapGrid: report). Panels with av_algor run their own class's routines.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR01', 'Dokumenty księgowe', 'id, d_dowodu, opis, nr_dowodu, d_vat, term_p, zlepr, id_kontr_perso, rok, id_sl_sd, bloka', 'ks_velsavik', 'id', false, true, false, true, 'TBSTD'),
    ('KF05', 'Plan kont', 'id, rok, ksiegi, konto, opis', 'ks_plan_kont', 'rok, ksiegi, konto', false, false, false, false, 'TBKF05'),
    ('F1ZSZ', 'Zestawienie obrotów i sald', 'id, rok, ksiegi, konto, nazwa', 'ks_zsz', 'rok, konto', false, false, false, false, 'TBF1ZSZ'),
    ('F1ZSZW', 'Walutowe zestawienie obrotów i sald', 'id, rok, ksiegi, konto, id_ks_waluta', 'ks_zszw', 'rok, konto', false, false, false, false, 'TBF1ZSZW'),
    ('F1DEKRET', 'Dekrety', 'id, rok, mc, lp_dz, nr_dowodu, konto, opera, kwota, opis', 'ks_dekret', 'id', false, false, false, false, 'TBF1DEKRET'),
    ('F1ANAL', 'Analityki', 'id, analityka, opis', 'sl_anal', 'id', false, false, false, false, 'TBF1ANAL'),
    ('KR04', 'Raporty kasowe', 'id, nr_raportu, id_sl_kasa, nr_rap, rok_kal, mc_kal, bloka', 'ks_kasa', 'id', false, false, false, false, 'TBKR04'),
    ('KR04RAP', 'Raport kasowy', 'id, pozrap, pozyc, nr_dowodu, opis, kwota, osoba_dru', 'ks_kasa_poz', 'id', false, false, false, false, 'TBKR04RAP'),
    ('KR05', 'Wyciągi bankowe', 'id, id_sl_bank, nr_rap, data_od, data_do, kwota', 'ks_bank', 'id', false, false, false, false, 'TBKR05'),
    ('OR02ZALS', 'Zapłaty do zakwalifikowania', 'id, id_mg_zam_obce, id_ks_kasa_poz, id_ks_bank_poz',
        '(SELECT b.id, z.id AS id_mg_zam_obce, NULL::bigint AS id_ks_kasa_poz, b.id AS id_ks_bank_poz FROM ks_bank_poz b CROSS JOIN mg_zam_obce z ' ||
        'WHERE NOT EXISTS (SELECT 1 FROM mg_zam_zaliczki x WHERE x.id_mg_zam_obce = z.id AND x.id_ks_bank_poz = b.id)) p', 'id_mg_zam_obce DESC, id', false, false, false, false, 'TBOR02ZALS'),
    ('KS04S', 'Kursy walut', 'id, id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs', 'ks_waluta_kurs', 'data_kurs, id', false, false, false, false, 'KS04STS1'),
    ('F1ROZRACH', 'Rozrachunki', 'id, konto, nr_dowodu, d_dowodu, term_p, opera, kwota, nal_zob', 'ks_rozrachunki', 'id', false, false, false, false, 'TBF1ROZRACH'),
    ('FR05', 'Wezwania', 'id, numer, data, zlepr, id_kontr_perso', 'ks_wezwanie', 'numer', false, false, false, false, 'TBFR05'),
    ('FR04', 'Noty odsetkowe', 'id, numer, data, d_dowodu, term_p, zlepr, id_kontr_perso, opis_alg, id_sl_bank', 'ks_notaods', 'numer', false, false, false, false, 'TBFR04'),
    ('FR06', 'Potwierdzenia sald', 'id, numer, numer_lp, data, zlepr, id_kontr_perso, status', 'ks_salda', 'numer', false, false, false, false, 'TBFR06'),
    ('F1ODSUST', 'Odsetki ustawowe', 'id, data, procent', 'ks_ods_ust', 'data', false, false, false, false, 'TBF1ODSUST'),
    ('KA09', 'Deklaracje VAT-7', 'id, wersja, status, d_druk', 'ks_vat7', 'id', false, false, false, false, 'TBKA09'),
    ('KR10', 'Księga Przychodów i Rozchodów', 'id, rok, mc, pozyc, data, nr_dowodu, opis, przychod, wydatki', 'ksiega', 'rok, mc, pozyc', false, false, false, false, 'TBF1KSIEGA'),
    ('ZR02', 'Faktury do potwierdzenia', 'id, nr_dowodu, rok_fak, ksiegi, osoba_potw, d_przekaz', 'ks_faz', 'id', false, false, false, false, 'TBZR02'),
    ('ZAR01POZ', 'Pozycje faktury', 'id, id_ks_faz, k_netto', 'ks_faz_poz', 'id', false, false, false, true, NULL),
    ('ZAR01TERM', 'Terminy płatności', 'id, id_ks_faz, kwota', 'ks_faz_termp', 'id', true, true, true, true, 'TBSTD'),
    ('OPL61', 'Opłaty', 'id, oddz, zlew, lporz, osoba, anuluj, grupa_oplat, karp_rok_pyt, rok, nr_kwartal', 'wpx_oplaty', 'id', false, false, false, false, 'TBOPL61'),
    ('KK06', 'Tabela % zaawansowania', 'id, rok, mc, kw_pm, kw_bm, wsp, kw_rk', 'kraty_mat', 'id', false, false, false, false, 'KK06TS');

-- Each panel's columns: those of its query, in its order.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KR01', 'KF05', 'F1ZSZ', 'F1ZSZW', 'F1DEKRET', 'F1ANAL', 'KR04', 'KR04RAP', 'KR05', 'OR02ZALS', 'KS04S', 'F1ROZRACH',
    'FR05', 'FR04', 'FR06', 'F1ODSUST', 'KA09', 'KR10', 'ZR02', 'ZAR01POZ', 'ZAR01TERM', 'OPL61', 'KK06');

-- The menu: sub-menus (no click) and the items opening the tabs (a child read after its parent: lpfor 10 on).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KSIEGI', 'MenuItem', 'Księgowość', NULL, NULL, ''),
    ('MMF1KR01', 'MenuItem', 'Dokumenty księgowe', 'OpenTab', 'TABKR01|', ''),
    ('MMF1KF05', 'MenuItem', 'Plan kont', 'OpenTab', 'TABKF05|', ''),
    ('MMF1ZSZ', 'MenuItem', 'Zestawienie obrotów i sald', 'OpenTab', 'TABF1ZSZ|', ''),
    ('MMF1ZSZW', 'MenuItem', 'Walutowe zestawienie obrotów i sald', 'OpenTab', 'TABF1ZSZW|', ''),
    ('MMF1DEKRET', 'MenuItem', 'Dekrety', 'OpenTab', 'TABF1DEKRET|', ''),
    ('MMF1ANAL', 'MenuItem', 'Analityki', 'OpenTab', 'TABF1ANAL|', ''),
    ('MMF1XTBKONTR', 'MenuItem', 'Import klientów (XTB)', 'RunAlgor', 'XTBKONTR|0', ''),
    ('MMF1DMOFAKIMP', 'MenuItem', 'Import faktur (CSV)', 'RunAlgor', 'BDMOFAKIMP|0', ''),
    ('MMF1KASA', 'MenuItem', 'Kasa', NULL, NULL, ''),
    ('MMF1KR04', 'MenuItem', 'Raporty kasowe', 'OpenTab', 'TABKR04|', ''),
    ('MMF1BANK', 'MenuItem', 'Bank', NULL, NULL, ''),
    ('MMF1KR05', 'MenuItem', 'Wyciągi bankowe', 'OpenTab', 'TABKR05|', ''),
    ('MMF1OR02ZALS', 'MenuItem', 'Zaliczki pod zamówienia', 'OpenTab', 'TABOR02ZALS|', ''),
    ('MMF1KS04', 'MenuItem', 'Kursy walut', 'OpenTab', 'TABKS04|', ''),
    ('MMF1ROZ', 'MenuItem', 'Rozrachunki', NULL, NULL, ''),
    ('MMF1ROZRACH', 'MenuItem', 'Rozrachunki', 'OpenTab', 'TABF1ROZRACH|', ''),
    ('MMF1FR05', 'MenuItem', 'Wezwania', 'OpenTab', 'TABFR05|', ''),
    ('MMF1FR04', 'MenuItem', 'Noty odsetkowe', 'OpenTab', 'TABFR04|', ''),
    ('MMF1FR06', 'MenuItem', 'Potwierdzenia sald', 'OpenTab', 'TABFR06|', ''),
    ('MMF1ODSUST', 'MenuItem', 'Odsetki ustawowe', 'OpenTab', 'TABF1ODSUST|', ''),
    ('MMF1VAT', 'MenuItem', 'VAT i KPiR', NULL, NULL, ''),
    ('MMF1KA09', 'MenuItem', 'Deklaracje VAT-7', 'OpenTab', 'TABKA09|', ''),
    ('MMF1KSIEGA', 'MenuItem', 'Księga Przychodów i Rozchodów', 'OpenTab', 'TABF1KSIEGA|', ''),
    ('MMF1ZAKUP', 'MenuItem', 'Zakup', NULL, NULL, ''),
    ('MMF1ZR02', 'MenuItem', 'Faktury do potwierdzenia', 'OpenTab', 'TABZR02|', ''),
    ('MMF1ZAR01POZ', 'MenuItem', 'Pozycje faktur', 'OpenTab', 'TABZAR01POZ|', ''),
    ('MMF1ZAR01TERM', 'MenuItem', 'Terminy płatności', 'OpenTab', 'TABZAR01TERM|', ''),
    ('MMF1INNE', 'MenuItem', 'Opłaty i kraty', NULL, NULL, ''),
    ('MMF1OPL61', 'MenuItem', 'Opłaty', 'OpenTab', 'TABOPL61|', ''),
    ('MMF1KK06', 'MenuItem', 'Tabela % zaawansowania', 'OpenTab', 'TABKK06|', '');

-- The panels' commands.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KF05PRZEPISZ', 'ToolButton', 'Przepisz plan kont', 'RunAlgor', 'BKF05O|2', ''),
    ('F1ZSZSUMZL', 'ToolButton', 'Zestawienie obrotów i sald', 'RapGrid', 'ZSZSUMZL', ''),
    ('F1ANALKONTZL3', 'ToolButton', 'Analityka kont', 'RapGrid', 'ANALKONTZL3', ''),
    ('F1SMGEXPKOSZTY', 'ToolButton', 'Eksport kosztów (CSV)', 'RunAlgor', 'SMGEXPKOSZTY|0', ''),
    ('F1ZOISWAL', 'ToolButton', 'Walutowe zestawienie obrotów i sald', 'RapGrid', 'ZOISWAL', ''),
    ('F1DZIENNIKIZEST', 'ToolButton', 'Zestawienie zbiorcze dzienników', 'RapGrid', 'DZIENNIKIZEST', ''),
    ('F1KONTASPR', 'ToolButton', 'Konta 7xx z rejestrów sprzedaży', 'RapGrid', 'KONTASPR', ''),
    ('F1ANALITYKI1', 'ToolButton', 'Analityki', 'RapGrid', 'ANALITYKI1', ''),
    ('F1KR04BLOK', 'ToolButton', 'Blokada raportu', 'RunAlgor', 'BKR04BLOK|0', ''),
    ('F1RAPKASOWYALL', 'ToolButton', 'Raporty kasowe zbiorcze', 'RapGrid', 'Rapkasowyall', ''),
    ('F1KR04RAPDR1', 'ToolButton', 'Dowód kasowy', 'RapGrid', 'BKR04RAPDR1', ''),
    ('F1KR05DRU1A', 'ToolButton', 'Wyciąg bankowy', 'RapGrid', 'BKR05DRU1A', ''),
    ('F1KR05DRU2A', 'ToolButton', 'Wyciąg bankowy walutowy', 'RapGrid', 'BKR05DRU2A', ''),
    ('F1OR02ZALS1', 'ToolButton', 'Zaliczka pod zamówienie', 'RunAlgor', 'BOR02ZALS1|0', ''),
    ('F1KS04IMP', 'ToolButton', 'Import kursu walut', 'RunAlgor', 'KS04IMP|0', ''),
    ('F1ROZRACHVAT', 'ToolButton', 'Zestawienie faktur niezapłaconych', 'RapGrid', 'ROZRACHVAT', ''),
    ('F1FR05DRU0', 'ToolButton', 'Wezwanie do zapłaty', 'RapGrid', 'BFR05DRU0', ''),
    ('F1FR04DRU0', 'ToolButton', 'Nota odsetkowa', 'RapGrid', 'BFR04DRU0', ''),
    ('F1FR06DRU1', 'ToolButton', 'Potwierdzenie salda', 'RapGrid', 'BFR06DRU1', ''),
    ('F1KS06A', 'ToolButton', 'Odsetki ustawowe', 'RapGrid', 'KS06A', ''),
    ('F1VAT710', 'ToolButton', 'Deklaracja VAT-7', 'RapGrid', 'VAT710', ''),
    ('F1KPIR', 'ToolButton', 'Księga Przychodów i Rozchodów', 'RapGrid', 'KPIR', ''),
    ('F1KPIRMC', 'ToolButton', 'Księga - sumy miesięcy', 'RapGrid', 'KPIRMC', ''),
    ('F1KPIRSUM', 'ToolButton', 'Księga - podsumowanie', 'RapGrid', 'KPIRSUM', ''),
    ('F1ZR02', 'ToolButton', 'Nowe faktury', 'RunAlgor', 'ZR02|0', ''),
    ('F1OPL61INF', 'ToolButton', 'Informacja o opłacie', 'RunAlgor', 'BOPL61INF|0', ''),
    ('F1KRATYROZL', 'ToolButton', 'Oblicz zaawansowanie', 'RunAlgor', 'KRATYROZL|0', '');
-- KK06's toolbar fields, the year and month KRATYROZL checks against the working month (empty until typed).
INSERT INTO iksys.a7 (object_name, class_name, hint, image_hkey) VALUES ('KK06_rok', 'ToolText', 'Rok', ''), ('KK06_mc', 'ToolText', 'Miesiąc', '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', NULL, 'MMF1KSIEGI', 1), ('MMF1', NULL, 'MMF1KASA', 2), ('MMF1', NULL, 'MMF1BANK', 3), ('MMF1', NULL, 'MMF1ROZ', 4),
    ('MMF1', NULL, 'MMF1VAT', 5), ('MMF1', NULL, 'MMF1ZAKUP', 6), ('MMF1', NULL, 'MMF1INNE', 7),
    ('MMF1', 'MMF1KSIEGI', 'MMF1KR01', 11), ('MMF1', 'MMF1KSIEGI', 'MMF1KF05', 12), ('MMF1', 'MMF1KSIEGI', 'MMF1ZSZ', 13),
    ('MMF1', 'MMF1KSIEGI', 'MMF1ZSZW', 14), ('MMF1', 'MMF1KSIEGI', 'MMF1DEKRET', 15), ('MMF1', 'MMF1KSIEGI', 'MMF1ANAL', 16),
    ('MMF1', 'MMF1KSIEGI', 'MMF1XTBKONTR', 17), ('MMF1', 'MMF1KSIEGI', 'MMF1DMOFAKIMP', 18),
    ('MMF1', 'MMF1KASA', 'MMF1KR04', 21),
    ('MMF1', 'MMF1BANK', 'MMF1KR05', 31), ('MMF1', 'MMF1BANK', 'MMF1OR02ZALS', 32), ('MMF1', 'MMF1BANK', 'MMF1KS04', 33),
    ('MMF1', 'MMF1ROZ', 'MMF1ROZRACH', 41), ('MMF1', 'MMF1ROZ', 'MMF1FR05', 42), ('MMF1', 'MMF1ROZ', 'MMF1FR04', 43),
    ('MMF1', 'MMF1ROZ', 'MMF1FR06', 44), ('MMF1', 'MMF1ROZ', 'MMF1ODSUST', 45),
    ('MMF1', 'MMF1VAT', 'MMF1KA09', 51), ('MMF1', 'MMF1VAT', 'MMF1KSIEGA', 52),
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZR02', 61), ('MMF1', 'MMF1ZAKUP', 'MMF1ZAR01POZ', 62), ('MMF1', 'MMF1ZAKUP', 'MMF1ZAR01TERM', 63),
    ('MMF1', 'MMF1INNE', 'MMF1OPL61', 71), ('MMF1', 'MMF1INNE', 'MMF1KK06', 72),
    -- The tabs, each holding its panel.
    ('TABKR01', NULL, 'KR01', 1), ('TABKF05', NULL, 'KF05', 1), ('TABF1ZSZ', NULL, 'F1ZSZ', 1), ('TABF1ZSZW', NULL, 'F1ZSZW', 1),
    ('TABF1DEKRET', NULL, 'F1DEKRET', 1), ('TABF1ANAL', NULL, 'F1ANAL', 1), ('TABKR04', NULL, 'KR04', 1),
    ('TABKR05', NULL, 'KR05', 1), ('TABOR02ZALS', NULL, 'OR02ZALS', 1), ('TABKS04', NULL, 'KS04S', 1), ('TABF1ROZRACH', NULL, 'F1ROZRACH', 1),
    ('TABFR05', NULL, 'FR05', 1), ('TABFR04', NULL, 'FR04', 1), ('TABFR06', NULL, 'FR06', 1), ('TABF1ODSUST', NULL, 'F1ODSUST', 1),
    ('TABKA09', NULL, 'KA09', 1), ('TABF1KSIEGA', NULL, 'KR10', 1), ('TABZR02', NULL, 'ZR02', 1), ('TABZAR01POZ', NULL, 'ZAR01POZ', 1),
    ('TABZAR01TERM', NULL, 'ZAR01TERM', 1), ('TABOPL61', NULL, 'OPL61', 1), ('TABKK06', NULL, 'KK06', 1),
    -- The panels' tool strips.
    ('TBKF05', NULL, 'F1KF05PRZEPISZ', 1),
    ('TBF1ZSZ', NULL, 'F1ZSZSUMZL', 1), ('TBF1ZSZ', NULL, 'F1ANALKONTZL3', 2), ('TBF1ZSZ', NULL, 'F1SMGEXPKOSZTY', 3),
    ('TBF1ZSZW', NULL, 'F1ZOISWAL', 1),
    ('TBF1DEKRET', NULL, 'F1DZIENNIKIZEST', 1), ('TBF1DEKRET', NULL, 'F1KONTASPR', 2),
    ('TBF1ANAL', NULL, 'F1ANALITYKI1', 1),
    ('TBKR04', NULL, 'F1KR04BLOK', 1), ('TBKR04', NULL, 'F1RAPKASOWYALL', 2),
    ('TBKR04RAP', NULL, 'F1KR04RAPDR1', 1),
    ('TBKR05', NULL, 'F1KR05DRU1A', 1), ('TBKR05', NULL, 'F1KR05DRU2A', 2),
    ('TBOR02ZALS', NULL, 'F1OR02ZALS1', 1),
    ('KS04STS1', NULL, 'F1KS04IMP', 1),
    ('TBF1ROZRACH', NULL, 'F1ROZRACHVAT', 1),
    ('TBFR05', NULL, 'F1FR05DRU0', 1), ('TBFR04', NULL, 'F1FR04DRU0', 1), ('TBFR06', NULL, 'F1FR06DRU1', 1), ('TBF1ODSUST', NULL, 'F1KS06A', 1),
    ('TBKA09', NULL, 'F1VAT710', 1),
    ('TBF1KSIEGA', NULL, 'F1KPIR', 1), ('TBF1KSIEGA', NULL, 'F1KPIRMC', 2), ('TBF1KSIEGA', NULL, 'F1KPIRSUM', 3),
    ('TBZR02', NULL, 'F1ZR02', 1),
    ('TBOPL61', NULL, 'F1OPL61INF', 1),
    ('KK06TS', NULL, 'KK06_rok', 1), ('KK06TS', NULL, 'KK06_mc', 2), ('KK06TS', NULL, 'F1KRATYROZL', 3);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMF1' AND object_name = 'MMWYLOGUJ';
