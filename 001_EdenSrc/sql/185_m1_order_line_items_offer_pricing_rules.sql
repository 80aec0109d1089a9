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
-- supplier in info1/info2.
UPDATE iksys.a1 SET _select = _select || ', info1, info2' WHERE object_name = 'OR01SPEC';
UPDATE iksys.a1 SET _select = _select || ', nrkatalog_1, producent_1' WHERE object_name = 'OR02SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + c.lp, c.name, c.tekst, 'TextBox', 'G'
FROM iksys.a1 a JOIN (VALUES ('OR01SPEC', 1, 'info1', 'Indeks własny'), ('OR01SPEC', 2, 'info2', 'Dostawca'),
    ('OR02SPEC', 1, 'nrkatalog_1', 'Nr katalogowy'), ('OR02SPEC', 2, 'producent_1', 'Producent')) c (panel, lp, name, tekst) ON c.panel = a.object_name;
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OR01SPEC', 'OR02SPEC', 'OR02NAPSPEC') AND a2.mapping_name = 'id_mg_slin';

-- The offer's pricing PRR01SPECWYC (174): the contractor's price list kind shown, and the rules of the price list
-- version (a change clears the kind, which only versions 2 and 4 show) and of the currency (version 4 asks for
-- one; a change clears the kind) run from their columns.
UPDATE iksys.a1 SET _select = _select || ', cennik_kontr_rodzaj' WHERE object_name = 'PRR01SPECWYC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + 1, 'cennik_kontr_rodzaj', 'cennik_kontr_rodzaj', 'TextBox', 'G'
FROM iksys.a1 a WHERE a.object_name = 'PRR01SPECWYC';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR01SPECWYC' AND a2.mapping_name IN ('typ_cennik', 'id_ks_waluta');
