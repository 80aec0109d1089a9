-- Columns of their own table that panels' own save rules read and their result lacked (the host handed them back empty).
-- DS06: its save rule A09 gives an object left without its place in its department (sub3) the next one (lporz; firm PEC).
-- WR01DOK: its save rule A09 refuses, in an archived month, a change of the document's price (cena, cena_brutto), of the
-- new register and inventory number an MM- moves the item to (id_wp_rejestry_nowy, nr_inw_nowy, as wyp.pmplus reads
-- them) and of the branch it is passed to or from (przekazanie_oddzial, as its print and the documents' report read it).
UPDATE iksys.a1 SET _select = _select || ', lporz' WHERE object_name = 'DS06';
UPDATE iksys.a1 SET _select = _select || ', cena, cena_brutto, id_wp_rejestry_nowy, nr_inw_nowy, przekazanie_oddzial' WHERE object_name = 'WR01DOK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a JOIN (VALUES ('DS06', 15, 'lporz'), ('WR01DOK', 20, 'cena'),
    ('WR01DOK', 21, 'cena_brutto'), ('WR01DOK', 22, 'id_wp_rejestry_nowy'), ('WR01DOK', 23, 'nr_inw_nowy'), ('WR01DOK', 24, 'przekazanie_oddzial'))
    c (panel, lp, name) ON c.panel = a.object_name;
