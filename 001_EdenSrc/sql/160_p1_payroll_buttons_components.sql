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

-- The contracts' calculators PN04SP and PN05SP ("Kalkulator umów - z brutta"): pictures drawn by their
-- own A01 from the payroll archive rows (pl_bparch) of the payout (pl_bpeditb) that is their master's
-- current row; they open under the list's payouts (PN02S). place.array_sum adds the rows' contribution
-- arrays element by element.
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS id_pl_bpeditb bigint;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS wynagr numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS zus_kwot numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS zus_proc numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_podst numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_proc1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_kwot1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS koszty_mc numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS dochod_mc numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_nal numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_us numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_kwot2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_proc2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_kasa numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_ror1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_ror2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_proc numeric;
CREATE OR REPLACE FUNCTION place.array_add(a numeric[], b numeric[]) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN a IS NULL THEN b WHEN b IS NULL THEN a
        ELSE ARRAY(SELECT coalesce(x, 0) + coalesce(y, 0) FROM unnest(a, b) AS u (x, y)) END;
$$;
CREATE OR REPLACE AGGREGATE place.array_sum(numeric[]) (SFUNC = place.array_add, STYPE = numeric[]);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, 'Kalkulator umów - z brutta', 'id, id_pl_bpeditb', 'pl_bparch', 'id_pl_bpeditb = :MASTER.id', 'id', false, false, false, true, NULL
FROM unnest(ARRAY['PN04SP', 'PN05SP']) p;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('PN04SP', 'PN05SP');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN02SPN04SP', 'ToolButton', 'Kalkulator umów - z brutta', 'OpenSpec', 'PN04SPD|PN04SP'),
    ('TBPN02SPN05SP', 'ToolButton', 'Kalkulator umów - z brutta', 'OpenSpec', 'PN05SPD|PN05SP');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN02S', NULL, 'TBPN02SPN04SP', 2), ('TBPN02S', NULL, 'TBPN02SPN05SP', 3),
    ('PN04SPD', NULL, 'PN04SP', 1), ('PN05SPD', NULL, 'PN05SP', 1);
