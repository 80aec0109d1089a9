-- An invoice's corrected invoice SR01KOR below SR01 (button "Faktura korygowana", mg_korekty, own script on): adding
-- is refused for an invoice with a journal number (lp_dz), and for one not of kind K unless the user lets it be made K
-- (its entries are then cancelled, mg.faktura_dekretuj_anuluj); the corrected invoice chosen brings its date and number
-- (SR01KOR_id_mg_sprzedaz_kor); the save is refused where the two invoices differ in net/gross, or where a formal
-- correction lacks what was, what should be and why; the saved link writes the corrected invoice's date of sale to the
-- correcting one (mg.mg_spzedaz_kor_d_sprz, A10, whose name reads "correction's date of sale" and after which SR01 is
-- refreshed); a correction whose invoice already has warehouse lines is neither edited nor deleted.
-- The invoice's JPK codes SR01JPK below SR01 (button "Kody JPK", mg_sprzedaz_jpk, as the purchase invoice's ZR01JPK,
-- own script on): MPP saved as true writes the split-payment imprint to the invoice unless an invoice before July 2021
-- has it already; a margin code saved without an amount is warned of.
-- The invoice's entries SR01DEK below SR01 (button "Dekret faktury", ks_dekret, read-only; its own script draws the
-- headings Wn/Ma/Saldo and the rows PLN/$$/P/B), refreshed by name by SR01KOR, SR01VELSAVIK, ODLACZWZ, DODANIEWZ.
-- The sales posting schemes SPLDEKR below SR01 (button "Schematy dekretów": the invoice register's sales line kinds of
-- ks_rejestry_opis, own script on: the chosen kind's scheme by the invoice's net/gross, iksys.ks_dekre_wizual_sp).
-- The sales documents SR03 (menu Sprzedaż, "Dokumenty sprzedaży": the warehouse documents of a sales register, whose
-- register SR03POZ reads from its master), own script on: a document paid to the cash desk (id_ks_kasa_poz) is neither
-- edited nor deleted; SR03_data warns of a date outside the working month; its print SR03KP "Dowód KP" (015: the cash
-- voucher of the document's cash line, its goods and serial numbers, the printout recorded by iksys.kasa_druk). The
-- register combo SR03_id_mg_rejestry on its strip: SR03's opening shows SR03POZ's batch or item column by the
-- register's document type, which reaches SR03POZ only on SR03's own tab page (SR03POZ ships as a tab of its own). The
-- host throws reading a tool-strip combo with no value, so the combo holds an empty entry while there is no register
-- (as OCR01's register); the warehouse combo SR03_id_mg_magazyny is not shipped: SR03's A30 reads it twice at opening,
-- and the host's combo returns its selection (none in a window not yet shown) from the second read on, and throws.
-- Adding is not offered (a sales document's numbering is shown nowhere).
-- written from its callers: 008 LorriNix/SR03.cs, SR03POZ.cs, CvSprzedaz/SR03_data.cs, SR03_id_mg_rejestry.cs,
-- SR03_id_mg_magazyny.cs, MgFunkcje/KPRSR03ZEROP.cs; 015 SR03KP.cs (SR03 over mg_velsavik with id_ks_kasa_poz);
-- 008 LorriNix/SR01KOR.cs, sr01jpk.cs, SR01DEK.cs, SPLDEKR.cs, SR01VELSAVIK.cs (mg_korekty),
-- SR01POZ.cs (mg_korekty's columns), CvSprzedaz/SR01KOR_id_mg_sprzedaz_kor.cs; 017 FaktRtfy/GFAKTURARTF.A90.cs,
-- GFAKTURARTF.A61.cs (the formal correction's fields), GFAKTURARTF.A00.cs (refreshes SR01JPK); 006 AvZakup/ZR01JPK.cs.
CREATE TABLE IF NOT EXISTS mg_korekty (id bigserial PRIMARY KEY, id_mg_sprzedaz bigint, id_mg_sprzedaz_kor bigint, d_dowodu date,
    nr_dowodu text, korekta_formalne boolean, bylo_formalne text, jest_formalne text, powod_formalne text);
CREATE TABLE IF NOT EXISTS mg_sprzedaz_jpk (id bigserial PRIMARY KEY, id_mg_sprzedaz bigint, jpk_kod text, jpk_bool boolean,
    jpk_text text, jpk_date date, jpk_numeric numeric(14,2));
-- mg_spzedaz_kor_d_sprz(corrected invoice, correcting invoice): the corrected invoice's date of sale on the correcting one.
CREATE OR REPLACE FUNCTION mg.mg_spzedaz_kor_d_sprz(_id_kor bigint, _id_sprz bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE mg_sprzedaz SET d_sprzedazy = (SELECT k.d_sprzedazy FROM mg_sprzedaz k WHERE k.id = _id_kor) WHERE id = _id_sprz AND _id_kor IS NOT NULL
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR01KOR', 'Faktura korygowana', 'id, id_mg_sprzedaz, id_mg_sprzedaz_kor, d_dowodu, nr_dowodu, korekta_formalne, bylo_formalne, jest_formalne, powod_formalne',
        'mg_korekty', 'id_mg_sprzedaz = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('SR01JPK', 'Kody JPK faktury', 'id, id_mg_sprzedaz, jpk_kod, jpk_bool, jpk_text, jpk_date, jpk_numeric', 'mg_sprzedaz_jpk',
        'id_mg_sprzedaz = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('SR01DEK', 'Dekret faktury', 'id, id_mg_sprzedaz, lporz, opera, konto, kwota, kwotaw, opis', 'ks_dekret',
        'id_mg_sprzedaz = :MASTER.id', 'lporz, id', false, false, false, true, NULL),
    ('SPLDEKR', 'Schematy dekretów', 'id, tdekr, ldekr, modul, opis', 'ks_rejestry_opis',
        'modul = ''S'' AND tdekr = (SELECT rejestr FROM mg_rejestry WHERE id = :MASTER.id_mg_rejestry)', 'ldekr, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', a.object_name = 'SR01KOR' AND c.name = 'id_mg_sprzedaz_kor'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('SR01KOR', 'SR01JPK', 'SR01DEK', 'SPLDEKR');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01KOR', 'SR01JPK') AND a2.mapping_name = 'id_mg_sprzedaz';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('SR01KOR', 'SR01JPK') AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SR01KOR', 'ToolButton', 'Faktura korygowana', 'OpenSpec', 'SR01KORD|SR01KOR'),
    ('M1SR01JPK', 'ToolButton', 'Kody JPK', 'OpenSpec', 'SR01JPKD|SR01JPK'),
    ('M1SR01DEK', 'ToolButton', 'Dekret faktury', 'OpenSpec', 'SR01DEKD|SR01DEK'),
    ('M1SPLDEKR', 'ToolButton', 'Schematy dekretów', 'OpenSpec', 'SPLDEKRD|SPLDEKR');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSR01', NULL, 'M1SR01KOR', 44), ('SR01KORD', NULL, 'SR01KOR', 1),
    ('TBSR01', NULL, 'M1SR01JPK', 45), ('SR01JPKD', NULL, 'SR01JPK', 1),
    ('TBSR01', NULL, 'M1SR01DEK', 46), ('SR01DEKD', NULL, 'SR01DEK', 1),
    ('TBSR01', NULL, 'M1SPLDEKR', 47), ('SPLDEKRD', NULL, 'SPLDEKR', 1);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR03', 'Dokumenty sprzedaży', 'id, numer, data, id_mg_rejestry, id_mg_dowody, id_mg_magazyny, id_kontr_perso, id_ks_kasa_poz', 'mg_velsavik',
        'id_mg_rejestry IS NOT NULL', 'data, numer, id', false, true, true, true, 'TBSTD,TBSR03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'data'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMSR03', 'MenuItem', 'Dokumenty sprzedaży', 'OpenTab', 'TABSR03|', NULL, NULL),
    ('M1SR03KP', 'ToolButton', 'Dowód KP', 'RapGrid', 'SR03KP', NULL, NULL),
    ('SR03_id_mg_rejestry', 'ToolCombo', '', NULL, NULL, 'SELECT v, k FROM (SELECT id::text AS v, rejestr AS k FROM mg_rejestry UNION ALL ' ||
        'SELECT '''', '''' WHERE NOT EXISTS (SELECT 1 FROM mg_rejestry)) r ORDER BY k, v', 'Rejestr');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1SPRZ', 'MMSR03', 49), ('TABSR03', NULL, 'SR03', 1),
    ('TBSR03', NULL, 'SR03_id_mg_rejestry', 1), ('TBSR03', NULL, 'M1SR03KP', 2);

-- The customer's advance invoices SR01POZZAL below SR01 (button "Zaliczki kontrahenta"): the other invoices of kind Z of
-- the invoice's customer not settled or settled in part (tekst3), as SR01POZ counts them before it warns of them; own
-- script on: the advance's totals drawn (mg.faktura_sumy: net, VAT, gross in the home currency and in the currency),
-- its lines' price column by the advance's currency (SR01POZZALPOZU: cena2 in the home currency, cena2w in a
-- currency). Its lines SR01POZZALPOZ below it (button "Pozycje zaliczki": the lines of the advance's warehouse
-- documents; not a tab: a panel with tabs has no picture box for SR01POZZAL's totals).
-- written from its callers: 008 LorriNix/SR01POZZAL.cs, SR01POZ.cs (the advances' filter), SprzFunkcje/SR01POZZALPOZU.cs,
-- BSR01POZZALPOZP.cs (SR01POZZAL's id and tekst3, the lines chosen on SR01POZZALPOZ).
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS tekst3 text, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('SR01POZZAL', 'Zaliczki kontrahenta', 'id, nr_faktury, d_dowodu, typ, id_kontr_perso, id_ks_waluta, tekst3', 'mg_sprzedaz',
        'typ = ''Z'' AND id_kontr_perso = :MASTER.id_kontr_perso AND id <> :MASTER.id AND coalesce(tekst3, ''Nierozliczona'') IN (''Nierozliczona'', ''Rozliczona częściowo'')',
        'd_dowodu, nr_faktury, id', false, false, false, true, 'TBSR01POZZAL', NULL),
    ('SR01POZZALPOZ', 'Pozycje zaliczki', 'id, id_mg_velsavik, lporz, id_mg_slin, nazwa, ilosc, cena2, cena2w', 'mg_velsavik_pozycje',
        'id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_sprzedaz = :MASTER.id)', 'id_mg_velsavik, lporz, id', false, false, false, false, NULL, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('SR01POZZAL', 'SR01POZZALPOZ');
-- The advance's settlement status as a field beside the grid: that area is the picture box SR01POZZAL draws its totals in.
UPDATE iksys.a2 SET grid_edit = 'E', x = 20, y = 10, width = 200, height = 20, readonly = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZZAL' AND a2.mapping_name = 'tekst3';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SR01POZZAL', 'ToolButton', 'Zaliczki kontrahenta', 'OpenSpec', 'SR01POZZALD|SR01POZZAL'),
    ('M1SR01POZZALPOZ', 'ToolButton', 'Pozycje zaliczki', 'OpenSpec', 'SR01POZZALPOZD|SR01POZZALPOZ');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSR01', NULL, 'M1SR01POZZAL', 48), ('SR01POZZALD', NULL, 'SR01POZZAL', 1),
    ('TBSR01POZZAL', NULL, 'M1SR01POZZALPOZ', 1), ('SR01POZZALPOZD', NULL, 'SR01POZZALPOZ', 1);
