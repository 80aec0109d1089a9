-- Part 008's folders LorriNix and CvSprzedaz on the sales price lists SS12 (158): a list's prices SS12SPEC below
-- SS12 (button "Ceny cennika"), its own script on: a gross list (netto_brutto 'B') shows the gross price typed and
-- its net value, any other the net price typed and its gross value (SS12SPEC A01, as the spec opens). Its tool
-- strip's text SS12SPEC_szukaj_nazwa lists the prices whose name matches the text typed (all when empty).
-- v_mg_ceny: a list's prices (mg_ceny, in their line numbers lporz within the list, as MR01SPECCEN_id_mg_cennik
-- numbers them), the price typed taken as net or gross by the list's netto_brutto, the other value by the item's VAT.
-- written from its callers: 008_QualaTroAlgorM1/src/LorriNix/SS12SPEC.cs, CvSprzedaz/SS12SPEC_szukaj_nazwa.cs
ALTER TABLE mg_ceny ADD COLUMN IF NOT EXISTS lporz integer;
CREATE OR REPLACE VIEW v_mg_ceny AS
    SELECT c.id, c.id_mg_cennik, c.lporz,
        c.id_mg_slin, c.nazwa, c.id_mg_jmiar, c.d_od,
        CASE WHEN k.netto_brutto = 'B' THEN NULL ELSE c.cena END AS cena_wpr_netto,
        CASE WHEN k.netto_brutto = 'B' THEN NULL ELSE round(c.cena * (1 + coalesce(v.st_vat_n, 0) / 100), 2) END AS cena_netto_z_vat,
        CASE WHEN k.netto_brutto = 'B' THEN c.cena END AS cena_wpr_brutto,
        CASE WHEN k.netto_brutto = 'B' THEN round(c.cena / (1 + coalesce(v.st_vat_n, 0) / 100), 2) END AS cena_brutto_bez_vat
    FROM mg_ceny c JOIN mg_cennik k ON k.id = c.id_mg_cennik
    LEFT JOIN mg_slin s ON s.id = c.id_mg_slin LEFT JOIN sl_vat v ON v.id = s.id_sl_vat;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('SS12SPEC', 'Ceny cennika', 'id, id_mg_cennik, lporz, id_mg_slin, nazwa, id_mg_jmiar, d_od, cena_wpr_netto, cena_netto_z_vat, cena_wpr_brutto, cena_brutto_bez_vat',
        'v_mg_ceny', 'id_mg_cennik = :MASTER.id', 'lporz, id', false, true, 'TBSS12SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SS12SPEC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('M1SS12SPEC', 'ToolButton', 'Ceny cennika', 'OpenSpec', 'SS12SPECD|SS12SPEC', NULL),
    ('SS12SPEC_szukaj_nazwa', 'ToolText', '', NULL, NULL, 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSS12', NULL, 'M1SS12SPEC', 3), ('SS12SPECD', NULL, 'SS12SPEC', 1), ('TBSS12SPEC', NULL, 'SS12SPEC_szukaj_nazwa', 1);

-- An item's gratings parameters MS01KRATY below the items' dictionary MS01 (button "Parametry krat"), over kraty.mg_slin_parametry (one row an item: its mesh item and galvanizing, as the gratings'
-- lines read them), its own script on: for KRA, adding a second parameter row to an item is refused. MS01's A00 hides
-- a tab MS01KRATY but for the firms KRA and DEM; as MS01's only tab, hiding it leaves its tab control with no
-- selected tab (NullReference in MyTabControlAdv_SelectedIndexChanged), so it opens as MS01's detail.
-- written from its callers: 008_QualaTroAlgorM1/src/NorvoMex/MS01KRATY.cs, MS01.cs, LanraVan/PRR02D_id_mg_slin.cs
CREATE SCHEMA IF NOT EXISTS kraty;
CREATE TABLE IF NOT EXISTS kraty.mg_slin_parametry (id bigserial PRIMARY KEY, id_mg_slin bigint, id_mg_slin_mat bigint, ocynk boolean);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MS01KRATY', 'Parametry krat', 'id, id_mg_slin, id_mg_slin_mat, ocynk', 'kraty.mg_slin_parametry', 'id_mg_slin = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE c.name WHEN 'id_mg_slin' THEN 'Master' END, CASE c.name WHEN 'id_mg_slin' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MS01KRATY';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MS01KRATY', 'ToolButton', 'Parametry krat', 'OpenSpec', 'MS01KRATYD|MS01KRATY');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1MS01KRATY', 20), ('MS01KRATYD', NULL, 'MS01KRATY', 1);

-- A warehouse document's lines SR01DODWZA below the documents not yet on an invoice SR01DODWZ (156; button "Pozycje
-- dokumentu"), its own script on: a warehouse chosen on SR01DODWZ's strip that keeps its stock card by the third
-- price (mg_magazyny.b_kmg3) shows the lines' cena3, any other their cena1 (A01, as the lines open and as
-- SR01DODWZ_id_mg_magazyny runs it at the warehouse's change).
-- written from its callers: 008_QualaTroAlgorM1/src/LorriNix/SR01DODWZA.cs, CvSprzedaz/SR01DODWZ_id_mg_magazyny.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('SR01DODWZA', 'Pozycje dokumentu', 'id, id_mg_velsavik, lporz, id_mg_slin, nazwa, ilosc, id_mg_jmiar, cena1, cena3', 'mg_velsavik_pozycje',
        'id_mg_velsavik = :MASTER.id', 'lporz, id', false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01DODWZA';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SR01DODWZA', 'ToolButton', 'Pozycje dokumentu', 'OpenSpec', 'SR01DODWZAD|SR01DODWZA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01DODWZ', NULL, 'M1SR01DODWZA', 11), ('SR01DODWZAD', NULL, 'SR01DODWZA', 1);


-- A document line's item in the price lists MR01SPECCEN below the lines MR01SPEC (button "Ceny w cennikach"; mg_ceny
-- of the line's item), edited, its own script on: it draws the item's average purchase price on the document's
-- warehouse's stock cards of the document's year (v_mg_kmg: a card's year balance, its months' receipts less issues,
-- as DP01's stock counts them), the current price's margin over it and the margin band's rate (sl_marza); a price
-- list chosen gives the price its next line number in that list (MR01SPECCEN_id_mg_cennik).
-- written from its callers: 008_QualaTroAlgorM1/src/NorvoMex/MR01SPECCEN.cs, CvMagazyn/M1SPECd.cs (MR01SPECCEN_id_mg_cennik)
CREATE OR REPLACE VIEW v_mg_kmg AS
    SELECT k.id, k.id_mg_magazyny, k.id_mg_slin, k.cena0, k.rok, k.ksiegi,
        coalesce(sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc), 0) AS rok_saldo_ilosc
    FROM mg_kmg k LEFT JOIN mg_kmg_mc m ON m.id_mg_kmg = k.id
    GROUP BY k.id, k.id_mg_magazyny, k.id_mg_slin, k.cena0, k.rok, k.ksiegi;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR01SPECCEN', 'Ceny w cennikach', 'id, id_mg_cennik, lporz, id_mg_slin, nazwa, id_mg_jmiar, cena, d_od', 'mg_ceny', 'id_mg_slin = :MASTER.id_mg_slin',
        'id_mg_cennik, d_od, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, cb_select, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id_mg_cennik' THEN 'C' ELSE 'G' END, c.name = 'id_mg_cennik',
    CASE WHEN c.name = 'id_mg_cennik' THEN 'SELECT id AS v, nazwa AS k FROM mg_cennik ORDER BY nazwa, id' END,
    CASE WHEN c.name = 'id_mg_slin' THEN 'Master' END, CASE WHEN c.name = 'id_mg_slin' THEN 'id_mg_slin' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MR01SPECCEN';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR01SPECCEN', 'ToolButton', 'Ceny w cennikach', 'OpenSpec', 'MR01SPECCEND|MR01SPECCEN');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01SPEC', NULL, 'M1MR01SPECCEN', 30), ('MR01SPECCEND', NULL, 'MR01SPECCEN', 1);
