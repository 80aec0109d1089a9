-- Part 006 (F1): the ledger's data import and export KF10I (Księgowość, "Import i eksport danych"), a panel
-- of no query whose tool strip holds the definition combo KF10I_combo over ks_excel_imp (a definition's
-- description, the routine it runs and its file path) and the routines that read it: EXCELIMP (runs the
-- chosen definition's routine after the question, refused in an archived month), EXPWIE and EXPRZGW (the
-- exports to the chosen definition's path), IMPHOL and KF14EXP (the definition of routine IMPHOL).
-- written from its callers: 006 EXCELIMP.cs, KsExport/EXPWIE.cs, EXPRZGW.cs, KsDbf/IMPHOL.cs,
-- ExcelImp/KF14EXP.cs, KsDbf/DBFIMPCHE.cs, DKONXIMPORT.cs, Excel/PECEXPORTASSECO.cs
CREATE TABLE IF NOT EXISTS ks_excel_imp (id bigserial PRIMARY KEY, opis text, algorytm text, path text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KF10I', 'Import i eksport danych', 'NULL::bigint AS id', '(SELECT 1) n', false, false, false, false, 'TBKF10I');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 1, 'id', 'id', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KF10I';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMF1KF10I', 'MenuItem', 'Import i eksport danych', 'OpenTab', 'TABKF10I|', NULL, NULL, ''),
    ('KF10I_combo', 'ToolCombo', '', '', '', 'SELECT id AS v, opis AS k FROM ks_excel_imp ORDER BY opis', 'Definicja', ''),
    ('F1EXCELIMP', 'ToolButton', 'Wykonaj', 'RunAlgor', 'EXCELIMP|0', NULL, NULL, ''),
    ('F1EXPWIE', 'ToolButton', 'Eksport wierzytelności', 'RunAlgor', 'EXPWIE|0', NULL, NULL, ''),
    ('F1EXPRZGW', 'ToolButton', 'Eksport transakcji', 'RunAlgor', 'EXPRZGW|0', NULL, NULL, ''),
    ('F1IMPHOL', 'ToolButton', 'Import (IMPHOL)', 'RunAlgor', 'IMPHOL|0', NULL, NULL, ''),
    ('F1KF14EXP', 'ToolButton', 'Import arkusza', 'RunAlgor', 'KF14EXP|0', NULL, NULL, '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KF10I', 114), ('TABKF10I', NULL, 'KF10I', 1),
    ('TBKF10I', NULL, 'KF10I_combo', 1), ('TBKF10I', NULL, 'F1EXCELIMP', 2), ('TBKF10I', NULL, 'F1EXPWIE', 3),
    ('TBKF10I', NULL, 'F1EXPRZGW', 4), ('TBKF10I', NULL, 'F1IMPHOL', 5), ('TBKF10I', NULL, 'F1KF14EXP', 6);
-- A settlement's description, which EXPRZGW exports and the demands (WEZWFAKTODS) print.
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS opis text;
