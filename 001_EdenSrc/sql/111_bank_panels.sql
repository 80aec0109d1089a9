-- Pliki bankowe: what the module form MMBANK offers. "Przelewy" opens the transfers panel ZR05
-- whose tool strip holds the date and file name the export routines read (ZR05_data_p,
-- ZR05_plik_p) and the export (BZR05E: each bank's routine of ks_export, e.g. EXPBRE, EXPING,
-- EXPNORD, CITY, EXPMERITUMW, EXPMULTI, EXPNBP); "Import wyciągów" opens the statements panel
-- BF01 with the bank to import for (BF01_id_sl_bank) and the import (BANKIMPORT: the bank's
-- routines of ks_import, e.g. MERITUMIMP).
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS oddzial smallint;
ALTER TABLE ks_export ADD COLUMN IF NOT EXISTS nazwa_banku text;
-- Each bank's statement import routine, folder and file; the document kinds' books and costs flag.
CREATE TABLE IF NOT EXISTS ks_import (id bigserial PRIMARY KEY, id_sl_bank bigint, algor text, path text, plik text);
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS nr_tabeli int2;
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS ksiegi int2;
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS koszty boolean;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS rok int2;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS nr_rap integer;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, "ToolStrips") VALUES
    ('ZR05', 'Przelewy', 'id, id_sl_bank, nr_przelewu, kwota, status, d_przelewu, nr_dowodu', 'ks_przelew', 'stat', 'nr_przelewu', 'TBZR05'),
    ('BF01', 'Import wyciągów', 'id, id_sl_bank, nr_rap', 'ks_bank_temp', NULL, 'nr_rap', 'TBBF01');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('ZR05', 'BF01');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMBANKZR05', 'MenuItem', 'Przelewy', 'OpenTab', 'TABZR05|', NULL, NULL, ''),
    ('MMBANKBF01', 'MenuItem', 'Import wyciągów', 'OpenTab', 'TABBF01|', NULL, NULL, ''),
    ('ZR05_data_p', 'ToolText', '', '', '', NULL, 'Data przelewu', ''),
    ('ZR05_plik_p', 'ToolText', '', '', '', NULL, 'Nazwa pliku', ''),
    ('TBZR05EXPORT', 'ToolButton', 'Eksport przelewów', 'RunAlgor', 'BZR05E|0', NULL, NULL, ''),
    ('BF01_id_sl_bank', 'ToolCombo', '', '', '', 'SELECT id AS v, kods AS k FROM sl_bank ORDER BY kods', 'Bank', ''),
    ('TBBF01IMPORT', 'ToolButton', 'Import wyciągów', 'RunAlgor', 'BANKIMPORT|0', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMBANK', NULL, 'MMBANKZR05', 1), ('MMBANK', NULL, 'MMBANKBF01', 2),
    ('TABZR05', NULL, 'ZR05', 1), ('TABBF01', NULL, 'BF01', 1),
    ('TBZR05', NULL, 'ZR05_data_p', 1), ('TBZR05', NULL, 'ZR05_plik_p', 2), ('TBZR05', NULL, 'TBZR05EXPORT', 3),
    ('TBBF01', NULL, 'BF01_id_sl_bank', 1), ('TBBF01', NULL, 'TBBF01IMPORT', 2);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMBANK' AND object_name = 'MMWYLOGUJ';
