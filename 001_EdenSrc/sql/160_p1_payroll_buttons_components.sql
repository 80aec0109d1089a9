-- Part 010 (P1), folders Place and Kadry: buttons of the payroll panels and the payroll components.
-- BPL01DP (PN01's tool strip) sets the transfer date of the chosen payroll lists (pl_listy.data_przelewu);
-- PA07 lists the payroll components (pl_skladniki) and BPA07O assigns one to a tab of the payout
-- editor (pl_bpedit_cbox: the tabs' codes, kod_formatka); BHF04 (Kadry menu) asks to move the
-- dismissed employees to the archive and refuses in an archival month.

ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS data_przelewu date;
UPDATE iksys.a1 SET _select = _select || ', typ_wypl, data_przelewu' WHERE object_name = 'PN01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 10 + n, c, c, 'TextBox', 'G', false FROM iksys.a1, unnest(ARRAY['typ_wypl', 'data_przelewu']) WITH ORDINALITY AS x (c, n)
WHERE object_name = 'PN01';

ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS nazskl text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS kod_formatka text;
CREATE TABLE IF NOT EXISTS pl_bpedit_cbox (id bigserial PRIMARY KEY, kod_formatka text, opis text, lporz integer);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PA07', 'Składniki płacowe', 'id, kodskl, nazskl, kod_formatka', 'pl_skladniki', NULL, 'kodskl, id', true, true, true, false, 'TBSTD,TBPA07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PA07';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN01BPL01DP', 'ToolButton', 'Wstawienie daty w przelewie', 'RunAlgor', 'BPL01DP|0'),
    ('MMP1PA07', 'MenuItem', 'Składniki płacowe', 'OpenTab', 'TABPA07|'),
    ('TBPA07BPA07O', 'ToolButton', 'Przypisanie zakładki', 'RunAlgor', 'BPA07O|0'),
    ('MMP1BHF04', 'MenuItem', 'Przeniesienie zwolnionych pracowników do archiwum', 'RunAlgor', 'BHF04|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN01', NULL, 'TBPN01BPL01DP', 3),
    ('MMP1', 'MMP1PLACE', 'MMP1PA07', 101), ('TABPA07', NULL, 'PA07', 1), ('TBPA07', NULL, 'TBPA07BPA07O', 1),
    ('MMP1', 'MMP1KADRY', 'MMP1BHF04', 101);
