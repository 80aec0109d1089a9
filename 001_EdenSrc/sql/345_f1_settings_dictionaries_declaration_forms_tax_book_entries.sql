-- Part 006/015 (F1, Finanse i księgowość): the settings, dictionaries and registers that F1's reports and rules read and
-- only the user keeps, entered from the program: their panels allow adding, editing and deleting (TBSTD), a new row's id
-- from its table's sequence, a detail's key its master's, a flag starting false.

-- The shipped panels of such tables, which showed them read-only: the balance statements' definitions KK03 (KK03S names
-- a definition's columns by them), the cost calculations KK02 (KARTAKALK's list), the statutory interest rates F1ODSUST
-- (the interest calculator FP07 and iksys.kwoods), a result report's lines KK04S (KK04 keeps a definition with working
-- lines), a VAT-7 declaration's positions KA09POZ (VAT710-714 print them), the advance requests KAR03 (GVCR03 prints one,
-- its own A10 moves to its items KAR03S below it) and the tax book's entries KR10 (its own A09 refuses an entry copied
-- from a purchase or a sale or one without amounts; KPIR, KPIRMC, KPIRSUM print them).
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true,
    "ToolStrips" = CASE WHEN "ToolStrips" ~ 'TBSTD' THEN "ToolStrips" ELSE 'TBSTD,' || "ToolStrips" END
WHERE object_name IN ('KK03', 'KK02', 'F1ODSUST', 'KK04S', 'KA09POZ', 'KAR03', 'KR10');
UPDATE iksys.a1 SET _select = _select || ', id_ks_vat7' WHERE object_name = 'KA09POZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 5, 'id_ks_vat7', 'id_ks_vat7', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KA09POZ';
UPDATE iksys.a2 b SET def_fun = v.fun, def_fun_par = v.par FROM iksys.a1 a, (VALUES
    ('KK03', 'id', 'NextVal', 'ks_aktpas_def_id_seq'), ('KK02', 'id', 'NextVal', 'ks_kalk_dekl_id_seq'),
    ('F1ODSUST', 'id', 'NextVal', 'ks_ods_ust_id_seq'), ('KK04S', 'id', 'NextVal', 'ks_rap_poz_id_seq'), ('KK04S', 'ident', 'Master', 'ident'),
    ('KA09POZ', 'id', 'NextVal', 'ks_vat7_poz_id_seq'), ('KA09POZ', 'id_ks_vat7', 'Master', 'id'),
    ('KAR03', 'id', 'NextVal', 'ks_wnioski_id_seq'), ('KAR03', 'rok', 'Param', ':rok'), ('KAR03', 'data', 'Now', NULL),
    ('KR10', 'id', 'NextVal', 'ksiega_id_seq'), ('KR10', 'rok', 'Param', ':rok'), ('KR10', 'mc', 'Param', ':mc')) v (panel, name, fun, par)
WHERE b.id_a1 = a.id AND a.object_name = v.panel AND b.mapping_name = v.name;

-- The tables no panel showed, each the plainest panel of the columns its readers read, on F1's menu or below the panel of
-- its master (its item on the master's strip):
-- - F1DEKVATPOZ: the VAT registers' columns (rej_vat S sales, Z purchases; kolum, odd the net, even the VAT; the
--   operation op_wm, mm or mw; kwzor, the accounts' patterns), by which ROZRACHVAT finds the VAT and net accounts;
-- - F1EXCELDEF: the import and export definitions (description, the routine EXCELIMP runs, the file's path) that KF10I's
--   combo offers and EXPWIE, EXPRZGW, IMPHOL, KF14EXP read;
-- - F1ODSEBC: the ECB interest rates of a currency, each from its date (FP07, iksys.kwoodsw -1);
-- - F1ODSKONTO: an account's (prefix's) interest rate from a date and the rounding of its interest (NOTAODSET, the note
--   lines' column rule FR04S_dni_zwloki);
-- - F1OPIS: the descriptions RAPORTA10's parameter "Opis" offers for the invoice lines;
-- - F1PODPISY: the signatures under a cash desk's documents of a symbol (their count, captions and signers, 'user' the
--   one printing), as BKR04RAPDR1 prints them;
-- - F1REJOPIS: a register's posting kinds by module (Z purchases, S sales, K cash and bank: the register's code tdekr,
--   the kind ldekr, its description, whether it is in a currency, its analytics and cash/bank accounts), as ZAR01SPEC,
--   SR01, SR01POZ and KR04RAP_ldekr read them;
-- - F1ROZRDEKL: the settlement accounts (prefixes) left out of interest notes, demands or balance confirmations;
-- - F1VAT7DEK with F1VAT7DEKPOZ below it: the VAT-7 form's versions (the one a new declaration takes, the lock KA09OBL
--   reads) and each position's place and look on the form (VAT710-714);
-- - F1WARIANTKONT: the account variants (which analytic stands behind each sub-column sub1..sub8 of a module's variant,
--   under what heading and in what order), as COMBOSUB, ZAR01SPEC_rodz_p, MR01SPEC, RAPORTA18 and B1's reports read them;
-- - F1KSIEGAUST: the tax book's settings (KR10's and KPIR's research costs shown where set);
-- - F1KSIEGIROKU: the books of each accounting year with their dates (BKF05O copies the chart to the next ones, KRSTAT01
--   counts the days between the first and last);
-- - KS15POZ below the print descriptions KS15: a description's printed lines (the demands', notes' and confirmations'
--   letters BFR05DRU0, BFR04DRU0, BFR06DRU1, NOTAODSET, WEZWFAKTODS, SALDAPOTW, ...);
-- - KS02ANAL below the employees KS02: an employee's ledger number in a year and books (ZLECENIE, the host's account cell);
-- - KA01STRUK below the year's chart KA01: an account's analytic structure (which analytic at which position, the prefix
--   of its codes), as BKA01DRU5, the statements ZOISZL*, ANALKONTZL* read it;
-- - KA02SUB below the year's analytics KA02: an analytic's items (code, description, blocked), the codes the postings'
--   analytics, the budget's and the purchase lines' lists offer;
-- - KAR03S below the advance requests KAR03: a request's items (GVCR03).
ALTER TABLE ks_ods_konto ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS procent numeric(6,2);
ALTER TABLE ksiegi ADD COLUMN IF NOT EXISTS data_od date, ADD COLUMN IF NOT EXISTS data_do date;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('F1DEKVATPOZ', 'Kolumny rejestrów VAT', 'id, rej_vat, kolum, op_wm, kwzor', 'ks_dekvat_poz', NULL, 'rej_vat, kolum, id', true, true, true, 'TBSTD'),
    ('F1EXCELDEF', 'Definicje importu i eksportu', 'id, opis, algorytm, path', 'ks_excel_imp', NULL, 'opis, id', true, true, true, 'TBSTD'),
    ('F1ODSEBC', 'Odsetki EBC', 'id, id_ks_waluta, data, procent', 'ks_ods_ebc', NULL, 'id_ks_waluta, data', true, true, true, 'TBSTD'),
    ('F1ODSKONTO', 'Odsetki kont', 'id, konto, data, procent, zaokr', 'ks_ods_konto', NULL, 'konto, data', true, true, true, 'TBSTD'),
    ('F1OPIS', 'Opisy pozycji faktur', 'id, nazwa', 'ks_opis', NULL, 'nazwa, id', true, true, true, 'TBSTD'),
    ('F1PODPISY', 'Podpisy dokumentów kasowych', 'id, id_sl_kasa, slsd, i_podpisy, opis1, podpis1, opis2, podpis2, opis3, podpis3, opis4, podpis4',
        'ks_podpisy', NULL, 'id_sl_kasa, slsd, id', true, true, true, 'TBSTD'),
    ('F1REJOPIS', 'Rodzaje dekretów rejestrów', 'id, modul, tdekr, ldekr, opis, waluta, sl_1, sl_2, show_sl_1, show_sl_2, kontokb_p, kontokb_w',
        'ks_rejestry_opis', NULL, 'modul, tdekr, ldekr, id', true, true, true, 'TBSTD'),
    ('F1ROZRDEKL', 'Konta pomijane w pismach', 'id, konto, is_notaods, is_wezwanie, is_potwsald', 'ks_rozr_dekl', NULL, 'konto, id', true, true, true, 'TBSTD'),
    ('F1VAT7DEK', 'Wzory deklaracji VAT-7', 'id, wersja, blokada', 'ks_vat7_dek', NULL, 'wersja, id', true, true, true, 'TBSTD,TBF1VAT7DEK'),
    ('F1VAT7DEKPOZ', 'Pozycje wzoru deklaracji', 'id, id_ks_vat7_dek, pozyc, strona, fontname, fontsize, fontstyle, x, y, wyrownanie, format, rodzaj_danych, x_przes',
        'ks_vat7_dek_poz', 'id_ks_vat7_dek = :MASTER.id', 'pozyc, id', true, true, true, 'TBSTD'),
    ('F1WARIANTKONT', 'Warianty kont', 'id, rok, modul, wariant, lp, mapping_name, nazwa, analityki, opis', 'ks_wariant_kont', NULL,
        'rok, modul, wariant, lp, id', true, true, true, 'TBSTD'),
    ('F1KSIEGAUST', 'Ustawienia księgi przychodów', 'id, sprzedaz_rodzaj, koszty_badania_rozwoj', 'ksiega_ustawienia', NULL, 'id', true, true, true, 'TBSTD'),
    ('F1KSIEGIROKU', 'Księgi lat obrotowych', 'id, rok, ksiegi, data_od, data_do', 'ksiegi', NULL, 'rok, ksiegi, id', true, true, true, 'TBSTD'),
    ('KS15POZ', 'Pozycje opisu druku', 'id, id_ks_opisy_druk, pozycja, lporz, nadruk, bold', 'ks_opisy_druk_poz', 'id_ks_opisy_druk = :MASTER.id',
        'pozycja, lporz, id', true, true, true, 'TBSTD'),
    ('KS02ANAL', 'Numery księgowe pracownika', 'id, id_ka_perso, rok, ksiegi, pride', 'ks_prac_anal', 'id_ka_perso = :MASTER.id', 'rok, ksiegi, id',
        true, true, true, 'TBSTD'),
    ('KA01STRUK', 'Struktura analityczna konta', 'id, id_ks_plan_kont, poz_anal, id_sl_anal, nr_anal, pop_anal', 'ks_struk_kont',
        'id_ks_plan_kont = :MASTER.id', 'poz_anal, id', true, true, true, 'TBSTD'),
    ('KA02SUB', 'Pozycje analityki', 'id, id_sl_anal, kods, opis, bloka', 'sl_subanal', 'id_sl_anal = :MASTER.id', 'kods, id', true, true, true, 'TBSTD'),
    ('KAR03S', 'Pozycje wniosku', 'id, id_ks_wnioski, opis, kwota', 'ks_wnioski_poz', 'id_ks_wnioski = :MASTER.id', 'id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par, cb_select)
SELECT a.id, c.lp, c.name, coalesce(t.tekst, c.name), CASE WHEN t.cb IS NOT NULL THEN 'ComboBox' WHEN d.data_type = 'boolean' THEN 'CheckBox' ELSE 'TextBox' END, 'G',
    CASE WHEN c.name = 'id' THEN 'NextVal' WHEN t.fun IS NOT NULL THEN t.fun WHEN d.data_type = 'boolean' THEN 'Select' END,
    CASE WHEN c.name = 'id' THEN a._from || '_id_seq' WHEN t.fun IS NOT NULL THEN t.par WHEN d.data_type = 'boolean' THEN 'SELECT false' END, t.cb
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
LEFT JOIN information_schema.columns d ON d.table_schema = 'public' AND d.table_name = a._from AND d.column_name = c.name
LEFT JOIN (VALUES
    ('F1ODSEBC', 'id_ks_waluta', 'Waluta', NULL, NULL, 'SELECT id AS v, symbw AS k FROM ks_waluta ORDER BY symbw, id'),
    ('F1PODPISY', 'id_sl_kasa', 'Kasa', NULL, NULL, 'SELECT id AS v, kods AS k FROM sl_kasa ORDER BY kods, id'),
    ('F1PODPISY', 'slsd', 'Symbol dowodu', NULL, NULL, NULL), ('F1PODPISY', 'i_podpisy', 'Liczba podpisów', NULL, NULL, NULL),
    ('F1WARIANTKONT', 'rok', 'rok', 'Param', ':rok', NULL),
    ('F1VAT7DEKPOZ', 'id_ks_vat7_dek', 'id_ks_vat7_dek', 'Master', 'id', NULL),
    ('KS15POZ', 'id_ks_opisy_druk', 'id_ks_opisy_druk', 'Master', 'id', NULL),
    ('KS02ANAL', 'id_ka_perso', 'id_ka_perso', 'Master', 'id', NULL), ('KS02ANAL', 'rok', 'Rok', 'Param', ':rok', NULL),
    ('KS02ANAL', 'ksiegi', 'Księgi', 'Param', ':ksiegi', NULL), ('KS02ANAL', 'pride', 'Numer księgowy', NULL, NULL, NULL),
    ('KA01STRUK', 'id_ks_plan_kont', 'id_ks_plan_kont', 'Master', 'id', NULL), ('KA01STRUK', 'poz_anal', 'Pozycja', NULL, NULL, NULL),
    ('KA01STRUK', 'id_sl_anal', 'Analityka', NULL, NULL,
        'SELECT id AS v, analityka || '' ('' || coalesce(rok::text, '''') || ''/'' || coalesce(ksiegi::text, '''') || '')'' AS k FROM sl_anal ORDER BY rok DESC, ksiegi, analityka, id'),
    ('KA01STRUK', 'pop_anal', 'Przedrostek', NULL, NULL, NULL),
    ('KA02SUB', 'id_sl_anal', 'id_sl_anal', 'Master', 'id', NULL), ('KA02SUB', 'kods', 'Kod', NULL, NULL, NULL),
    ('KA02SUB', 'opis', 'Opis', NULL, NULL, NULL), ('KA02SUB', 'bloka', 'Zablokowana', NULL, NULL, NULL),
    ('KAR03S', 'id_ks_wnioski', 'id_ks_wnioski', 'Master', 'id', NULL)) t (panel, name, tekst, fun, par, cb) ON t.panel = a.object_name AND t.name = c.name
WHERE a.object_name IN ('F1DEKVATPOZ', 'F1EXCELDEF', 'F1ODSEBC', 'F1ODSKONTO', 'F1OPIS', 'F1PODPISY', 'F1REJOPIS', 'F1ROZRDEKL', 'F1VAT7DEK', 'F1VAT7DEKPOZ',
    'F1WARIANTKONT', 'F1KSIEGAUST', 'F1KSIEGIROKU', 'KS15POZ', 'KS02ANAL', 'KA01STRUK', 'KA02SUB', 'KAR03S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1
WHERE object_name IN ('F1DEKVATPOZ', 'F1EXCELDEF', 'F1ODSEBC', 'F1ODSKONTO', 'F1OPIS', 'F1PODPISY', 'F1REJOPIS', 'F1ROZRDEKL', 'F1VAT7DEK',
    'F1WARIANTKONT', 'F1KSIEGAUST', 'F1KSIEGIROKU')
UNION ALL SELECT v.* FROM (VALUES
    ('F1VAT7DEKPOZB', 'ToolButton', 'Pozycje wzoru', 'OpenSpec', 'F1VAT7DEKPOZD|F1VAT7DEKPOZ', ''),
    ('F1KS15POZ', 'ToolButton', 'Pozycje opisu', 'OpenSpec', 'KS15POZD|KS15POZ', ''),
    ('F1KS02ANAL', 'ToolButton', 'Numery księgowe', 'OpenSpec', 'KS02ANALD|KS02ANAL', ''),
    ('F1KA01STRUK', 'ToolButton', 'Struktura konta', 'OpenSpec', 'KA01STRUKD|KA01STRUK', ''),
    ('F1KA02SUB', 'ToolButton', 'Pozycje analityki', 'OpenSpec', 'KA02SUBD|KA02SUB', ''),
    ('F1KAR03S', 'ToolButton', 'Pozycje wniosku', 'OpenSpec', 'KAR03SD|KAR03S', '')) v;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMF1', v.parent, 'MM' || v.panel, v.lp FROM (VALUES
    ('MMF1VAT', 'F1DEKVATPOZ', 53), ('MMF1VAT', 'F1VAT7DEK', 54), ('MMF1VAT', 'F1KSIEGAUST', 55), ('MMF1KSIEGI', 'F1EXCELDEF', 115),
    ('MMF1ROZ', 'F1ODSEBC', 51), ('MMF1ROZ', 'F1ODSKONTO', 52), ('MMF1ROZ', 'F1ROZRDEKL', 53), ('MMF1ZAKUP', 'F1OPIS', 70),
    ('MMF1KASA', 'F1PODPISY', 24), ('MMF1SLOWNIKI', 'F1REJOPIS', 103), ('MMF1SLOWNIKI', 'F1WARIANTKONT', 104),
    ('MMF1SLOWNIKI', 'F1KSIEGIROKU', 105)) v (parent, panel, lp)
UNION ALL SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1
WHERE object_name IN ('F1DEKVATPOZ', 'F1EXCELDEF', 'F1ODSEBC', 'F1ODSKONTO', 'F1OPIS', 'F1PODPISY', 'F1REJOPIS', 'F1ROZRDEKL', 'F1VAT7DEK',
    'F1WARIANTKONT', 'F1KSIEGAUST', 'F1KSIEGIROKU')
UNION ALL SELECT v.* FROM (VALUES
    ('F1VAT7DEKPOZD', NULL, 'F1VAT7DEKPOZ', 1), ('TBF1VAT7DEK', NULL, 'F1VAT7DEKPOZB', 1), ('KS15POZD', NULL, 'KS15POZ', 1),
    ('TBKS15', NULL, 'F1KS15POZ', 4), ('KS02ANALD', NULL, 'KS02ANAL', 1), ('TBKS02', NULL, 'F1KS02ANAL', 2), ('KA01STRUKD', NULL, 'KA01STRUK', 1),
    ('TBKA01', NULL, 'F1KA01STRUK', 5), ('KA02SUBD', NULL, 'KA02SUB', 1), ('TBKA02', NULL, 'F1KA02SUB', 6), ('KAR03SD', NULL, 'KAR03S', 1),
    ('TBKAR03', NULL, 'F1KAR03S', 3)) v;
