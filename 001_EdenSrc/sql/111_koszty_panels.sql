-- The Koszty module form (MMKOSZTY, session of module F1, whose months the settlement closes): the
-- cost settlement panel KK01A (BKK01AOBL runs the firm's ROZKOSZT<idfirm><idoddz> routine typed in
-- its tool strip, for the branch typed there) and the ledger turnovers with the cost statements.
UPDATE iksys.a7 SET click_par = 'Koszty|:modul;F1|1|MMKOSZTY' WHERE object_name = 'MMMODKOSZTY';
-- The settlement routines (v) whose run is refused while documents are inconsistent (blokada).
CREATE TABLE IF NOT EXISTS ks_ko_combo_koszt (id bigserial PRIMARY KEY, v text, k text, blokada boolean);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, "ToolStrips") VALUES
    ('KK01A', 'Rozliczenie kosztów', 'id, sdowo, d_dowodu, id_ks_oddzial, rok, ksiegi', 'koszt.dowody', 'id', 'TBKK01A'),
    ('KOSZTYOBROTY', 'Obroty kont', 'id, rok, mc, konto, cpa, wn, ma', 'koszt.obroty', 'rok, mc, konto', 'TBKOSZTYOBROTY');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KK01A', 'KOSZTYOBROTY');
-- KK01A's tool strip fields: the routine (combo) and the branch (oddzial).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 0, t.name, t.tekst, 'TextBox', 'T' FROM iksys.a1 a, (VALUES ('combo', 'Algorytm'), ('oddzial', 'Oddział')) t (name, tekst) WHERE a.object_name = 'KK01A';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMKOSZTYKK01A', 'MenuItem', 'Rozliczenie kosztów', 'OpenTab', 'TABKK01A|', ''),
    ('MMKOSZTYOBROTY', 'MenuItem', 'Obroty kont', 'OpenTab', 'TABKOSZTYOBROTY|', ''),
    ('KOSZTYBKK01AOBL', 'ToolButton', 'Rozlicz koszty', 'RunAlgor', 'BKK01AOBL|0', ''),
    ('KOSZTYKOSZTYKRVIN', 'ToolButton', 'Zestawienie kont 490', 'RapGrid', 'KOSZTYKRVIN', ''),
    ('KOSZTYKEFSPRZEDAZ', 'ToolButton', 'Odchylenia rejestrów', 'RapGrid', 'KEFSPRZEDAZ', ''),
    ('KOSZTYKEFZWOLNIENI', 'ToolButton', 'Zatrudnienie i zwolnienia', 'RapGrid', 'KEFZWOLNIENI', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMKOSZTY', NULL, 'MMKOSZTYKK01A', 1), ('MMKOSZTY', NULL, 'MMKOSZTYOBROTY', 2),
    ('TABKK01A', NULL, 'KK01A', 1), ('TABKOSZTYOBROTY', NULL, 'KOSZTYOBROTY', 1),
    ('TBKK01A', NULL, 'KOSZTYBKK01AOBL', 1),
    ('TBKOSZTYOBROTY', NULL, 'KOSZTYKOSZTYKRVIN', 1), ('TBKOSZTYOBROTY', NULL, 'KOSZTYKEFSPRZEDAZ', 2), ('TBKOSZTYOBROTY', NULL, 'KOSZTYKEFZWOLNIENI', 3);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMKOSZTY' AND object_name = 'MMWYLOGUJ';
