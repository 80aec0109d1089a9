-- Two more tabs below the payroll list entries PN01S (the entry contract's tax relief codes PN01SP1 and its engagements
-- PN01SU2) and the payroll list lookup LISTYKROPKIA on PN06's list cell.
-- Part 010 (P1), written from its callers GalroNix/PN01SP1 ("Kody ulg", a payroll list entry's tax relief
-- codes) and AvKadry/HR11P1 (the same contract's tax settings, pl_podatki: pd_ulga1/pd_ulga2 the basic and
-- additional relief, pd_kuz1/pd_kuz2 the basic and additional costs, from d_od).
-- PN01SP1 is a tab below the list entries PN01S (Płace > Listy płac > PN01 > PN01S), beside the payout editor
-- PN01SF2: the tax settings of the entry's contract (:MASTER.id_ka_umowy); a new row is the entry's contract's.
-- Its own script: A01 on opening (AnyUserPanel), A09 on save refuses an additional relief without the basic
-- one, and additional costs without the basic ones.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN01SP1', 'Kody ulg', 'id, id_ka_umowy, d_od, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2', 'pl_podatki', 'id_ka_umowy = :MASTER.id_ka_umowy', 'd_od, id',
     true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_ka_umowy' THEN 'Master' END, CASE s.name WHEN 'id_ka_umowy' THEN 'id_ka_umowy' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN01SP1';
UPDATE iksys.a1 SET tabs = tabs || '|PN01SP1D,PN01SP1' WHERE object_name = 'PN01S';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('PN01SP1D', NULL, 'PN01SP1', 1);

-- PN01SU2 (GalroNix/PN01SU2, "U2" as the engagements HR11U2 under the employments HR11): a third tab below the
-- list entries, the engagements (ka_angaze) of the entry's contract, read only. Its A00 (as the panel is built)
-- hides the pay columns (wynmc, stawg, funmc, brygad, ds0mc-ds9mc, proc1-proc3) and those of the engagements'
-- pay components (pl_skladniki of t_root 'ka_angaze' not switched off) under the components' names.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN01SU2', 'Angaże', 'id, id_ka_umowy, d_podpis, d_angazu, etatc, etatn, kategoria, id_ka_stanowiska, wynmc, stawg, funmc, brygad, '
        || 'ds0mc, ds1mc, ds2mc, ds3mc, ds4mc, ds5mc, ds6mc, ds7mc, ds8mc, ds9mc, proc1, proc2, proc3', 'ka_angaze', 'id_ka_umowy = :MASTER.id_ka_umowy', 'd_angazu, id',
     false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN01SU2';
UPDATE iksys.a1 SET tabs = tabs || '|PN01SU2D,PN01SU2' WHERE object_name = 'PN01S';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('PN01SU2D', NULL, 'PN01SU2', 1);

-- LISTYKROPKIA (GalroNix/HR14OSKROPKI.cs, "listy" with the lookups' "KROPKI"): the payroll lists (pl_listy) offered
-- by the list cell of the payroll list places PN06 (id_pl_listy); its A01 refreshes the list as it opens.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('LISTYKROPKIA', 'Listy płac', 'id, nr_listy, nazwa_listy, rok, mc, rodzaj_wypl, status', 'pl_listy', 'rok, mc, nr_listy, id', true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'LISTYKROPKIA';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('LISTYKROPKIA', NULL, 'LISTYKROPKIA', 1);
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'LISTYKROPKIA'
FROM iksys.a1 a WHERE a.object_name = 'PN06' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = 'id_pl_listy';
