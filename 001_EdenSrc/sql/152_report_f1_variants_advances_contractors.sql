-- Part 015 (Report.F1), after 144_f1_advances_jpk_codes_contract_amounts.sql: the reports on F1 panels
-- shipped since, as RapGrid items on their panels' tool strips: the posting variants' print BSA07DRU on
-- SA07, the cash desk's advance settlement form BKR04RAPDR1C on the cash report's lines KR04RAP and
-- the contractors' list GVKS01 on KS01.

-- BSA07DRU prints SA07's rows (its ":select") with each line's number, side, account, description and
-- document symbol (dekre.lporz, opera, konto, opis, id_sl_sd), so SA07 reads them too.
ALTER TABLE dekre ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS opera smallint, ADD COLUMN IF NOT EXISTS konto text,
    ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS id_sl_sd bigint;
UPDATE iksys.a1 SET _select = _select || ', lporz, opera, konto, opis, id_sl_sd' WHERE object_name = 'SA07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 19 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['lporz', 'opera', 'konto', 'opis', 'id_sl_sd']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SA07';

-- The advances as BKR04RAPDR1C and the advance scripts (KSZAL_ZEROP, KSZAL_FAZZEROP) read them: each
-- advance with the cash line that paid it out (its desk kods, report nr_rap, symbol sd and number
-- ndowo); status is read by the form's query but printed by no caller.
CREATE OR REPLACE VIEW v_zaliczka AS
SELECT z.*, (SELECT p.id FROM ks_kasa_poz p JOIN ks_kasa k ON k.id = p.id_ks_kasa JOIN sl_kasa s ON s.id = k.id_sl_kasa
             JOIN sl_sd d ON d.id = p.id_sl_sd
             WHERE s.kods = z.kods AND k.nr_rap = z.nr_rap AND d.sd = z.sd AND p.ndowo = z.ndowo ORDER BY p.id LIMIT 1) AS id_ks_kasa_poz,
       NULL::text AS status
FROM ks_zaliczka z;
-- BKR04RAPDR1C reads the cash line's advance kind (rodz_zal, as on a bank statement's line) from KR04RAP.
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS rodz_zal bigint;
UPDATE iksys.a1 SET _select = _select || ', rodz_zal' WHERE object_name = 'KR04RAP';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'rodz_zal', 'rodz_zal', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'KR04RAP';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RBSA07DRU', 'ToolButton', 'Dekretacja rejestrów', 'RapGrid', 'BSA07DRU', ''),
    ('F1RBKR04RAPDR1C', 'ToolButton', 'Rozliczenie zaliczki', 'RapGrid', 'BKR04RAPDR1C', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSA07', NULL, 'F1RBSA07DRU', 2), ('TBKR04RAP', NULL, 'F1RBKR04RAPDR1C', 7);

-- GVKS01 prints KS01's rows (its ":select") with each contractor's third name line and post town.
UPDATE iksys.a1 SET _select = _select || ', nazwa3, poczta' WHERE object_name = 'KS01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['nazwa3', 'poczta']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KS01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RGVKS01', 'ToolButton', 'Kontrahenci', 'RapGrid', 'GVKS01', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKS01', NULL, 'F1RGVKS01', 3);
