-- M1 orders and gratings (part 008, CyvoDor, LanraVan): the item rules of the own and outside orders' lines, and the
-- gratings offer's pricing tab's price list rules.
-- written from their callers: 008 CyvoDor/OR01SPEC.id_mg_slin.cs, OR02SPEC_id_mg_slin.cs, OR02NAPSPEC_id_mg_slin.cs;
-- LanraVan/PRR01SPECWYC_typ_cennik.cs, PRR01SPECWYC_id_ks_waluta.cs.

-- The margin bands: the lowest band whose threshold is at or above a line's cost price gives its margin
-- (OR02SPEC_id_mg_slin, OR02NAPSPEC_id_mg_slin; a band of status true is withdrawn).
CREATE TABLE IF NOT EXISTS sl_marza (id bigserial PRIMARY KEY, prog_marzy numeric(14,2), pr_marzy numeric(14,2), status boolean DEFAULT false);
-- An item's index at a supplier (OR01SPEC_id_mg_slin: the order's contractor's index goes before the name).
ALTER TABLE mg_slin_obcy ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
-- An outside order line's catalogue number and producer, from the item's own index and supplier (OR02SPEC_id_mg_slin).
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS nrkatalog_1 text, ADD COLUMN IF NOT EXISTS producent_1 text;

-- The lines' item rules run from their item column: the name, unit and VAT rate of the item chosen, the last
-- receipt's price (`v_kpr`, opera '1'; gross by the order register's sales register), the margin band, the
-- order's price list price at its delivery date (OR02SPEC, OR02NAPSPEC); OR01SPEC also the item's own index and
-- supplier in info1/info2, OR02SPEC the catalogue number and producer; OR02NAPSPEC's unit and VAT rate shown.
CREATE TEMP TABLE m1_cols (panel text, name text, cv boolean, ord serial);
INSERT INTO m1_cols (panel, name, cv) VALUES ('OR01SPEC', 'info1', false), ('OR01SPEC', 'info2', false), ('OR01SPEC', 'id_mg_slin', true),
    ('OR02SPEC', 'nrkatalog_1', false), ('OR02SPEC', 'producent_1', false), ('OR02SPEC', 'id_mg_slin', true),
    ('OR02NAPSPEC', 'id_mg_jmiar', false), ('OR02NAPSPEC', 'id_sl_vat', false), ('OR02NAPSPEC', 'id_mg_slin', true);

-- The offer's pricing PRR01SPECWYC (174): the contractor's price list kind shown, and the rules of the price list
-- version (a change clears the kind, which only versions 2 and 4 show) and of the currency (version 4 asks for
-- one; a change clears the kind) run from their columns.
INSERT INTO m1_cols (panel, name, cv) VALUES ('PRR01SPECWYC', 'cennik_kontr_rodzaj', false), ('PRR01SPECWYC', 'typ_cennik', true),
    ('PRR01SPECWYC', 'id_ks_waluta', true);
SELECT m1_kolumny_paneli();

-- The warehouse's gratings for an offer, PRR01SPECMAG (CalleMex's panel, LanraVan's searches), opened below the offer
-- on PRR01 (button "Pozycje magazynowe"): the batches in stock of the warehouse chosen on its tool strip, searched by the
-- grating's index as its kind, bearing bar, length (L=) and width (B=) typed there (PRR01SPECMAG_arodzaj/_anosny/
-- _adlugl/_aszerb at a text change run PRR01SPECMAGSZUKAJ). Its own script on (under PRR01 it hides the copy button
-- BPRR01SPECMAGP, which serves the offer's lines PRR01SPEC, not shipped).
-- written from its callers: 008 LanraVan/PRR01SPECMAGSZUKAJ.cs, PRR01SPECMAG_arodzaj.cs, _anosny.cs, _adlugl.cs, _aszerb.cs;
-- CalleMex/PRR01SPECMAG.cs; KrFunkcje/PRR01SPECMAGP.cs, PRR01SPECMAGDEL.cs; NorvoMex/MP04R.cs
-- v_kpr_przegladanie: the warehouse documents' lines (id, id_poz: the line) with the batch an issue or reservation takes
-- from (id_mg_kpr), document, type, warehouse, item, and a receipt's own batch stock (stan); NorvoMex's MP04R lists a
-- batch's lines by id_mg_kpr (its columns come first, as 186 writes them; its lines without a batch are
-- the receipts PRR01SPECMAG searches).
CREATE OR REPLACE VIEW v_kpr_przegladanie AS
SELECT p.id, p.id_mg_kpr, coalesce(p.opera, d.opera) AS opera, d.data, t.typdo, d.numer, m.magazyn, p.ilosc, p.cena0,
       p.id AS id_poz, k.stan, d.id_mg_magazyny, p.id_mg_slin, s.indek, s.nazwa, j.jmiar
FROM mg_velsavik_pozycje p
JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
LEFT JOIN mg_dowody t ON t.id = d.id_mg_dowody
LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN mg_kpr k ON k.id_mg_velsavik_pozycje = p.id
LEFT JOIN mg_slin s ON s.id = p.id_mg_slin
LEFT JOIN mg_jmiar j ON j.id = p.id_mg_jmiar;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR01SPECMAG', 'Pozycje magazynowe', 'id, magazyn, indek, nazwa, stan, jmiar, cena0, data, opera, id_poz, id_mg_magazyny', 'v_kpr_przegladanie',
        '(opera = ''1'' OR opera = ''7'' OR opera = ''4'') AND stan <> 0', 'magazyn, indek, id', false, false, false, true, 'TBPRR01SPECMAG');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRR01SPECMAG';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('M1PRR01SPECMAG', 'ToolButton', 'Pozycje magazynowe', 'OpenSpec', 'PRR01SPECMAGD|PRR01SPECMAG', NULL, NULL),
    ('PRR01SPECMAG_id_mg_magazyny', 'ToolCombo', '', NULL, NULL, 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id', 'Magazyn'),
    ('PRR01SPECMAG_arodzaj', 'ToolText', '', NULL, NULL, NULL, 'Rodzaj'),
    ('PRR01SPECMAG_anosny', 'ToolText', '', NULL, NULL, NULL, 'Nośny'),
    ('PRR01SPECMAG_adlugl', 'ToolText', '', NULL, NULL, NULL, 'Długość L'),
    ('PRR01SPECMAG_aszerb', 'ToolText', '', NULL, NULL, NULL, 'Szerokość B');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR01', NULL, 'M1PRR01SPECMAG', 2), ('PRR01SPECMAGD', NULL, 'PRR01SPECMAG', 1),
    ('TBPRR01SPECMAG', NULL, 'PRR01SPECMAG_id_mg_magazyny', 1), ('TBPRR01SPECMAG', NULL, 'PRR01SPECMAG_arodzaj', 2),
    ('TBPRR01SPECMAG', NULL, 'PRR01SPECMAG_anosny', 3), ('TBPRR01SPECMAG', NULL, 'PRR01SPECMAG_adlugl', 4), ('TBPRR01SPECMAG', NULL, 'PRR01SPECMAG_aszerb', 5);
