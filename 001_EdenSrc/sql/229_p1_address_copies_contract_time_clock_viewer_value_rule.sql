-- Part 010 (P1 Kadry): items added to panels other files ship, written from their callers.
--
-- BHR01D2C (Kadry/BHR01D2C.cs) on the addresses' tool strip HR01D2C (149): the chosen address copied
-- to another kind through kadry.przepisz_adres(id, kind), one call per target kind. Routine 1 copies
-- kind 1 to 2, 2 to 3, 3 to 1; routine 2 copies 1 to 3, 2 and 3 to 1; routine 3 copies to both other
-- kinds. The function copies as the first version of these buttons does (DOZAMIESZ, DOZAMELD,
-- DOKORESP: the same columns, no copy of an address with no start date or where the target kind
-- already has one of that date) and gives the new row's id (null when nothing was copied).
CREATE OR REPLACE FUNCTION kadry.przepisz_adres(_id bigint, _rodzaj text) RETURNS bigint
    LANGUAGE sql AS $$
    INSERT INTO ka_adresy (rodzaj, d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc, gmina, kod_gus,
        powiat, wojewodztwo, telefon, komorka, email, id_ka_perso, kraj)
    SELECT _rodzaj, a.d_od, a.ulica, a.nr_domu, a.nr_lokalu, a.kod_pocztowy, a.poczta, a.miejscowosc, a.gmina, a.kod_gus,
        a.powiat, a.wojewodztwo, a.telefon, a.komorka, a.email, a.id_ka_perso, a.kraj
    FROM ka_adresy a
    WHERE a.id = _id AND a.d_od IS NOT NULL
      AND NOT EXISTS (SELECT 1 FROM ka_adresy b WHERE b.id_ka_perso = a.id_ka_perso AND b.rodzaj = _rodzaj AND b.d_od = a.d_od)
    RETURNING id;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01D2CPRZ1', 'ToolButton', 'Przepisz do kolejnego rodzaju', 'RunAlgor', 'BHR01D2C|1'),
    ('TBHR01D2CPRZ2', 'ToolButton', 'Przepisz do innego rodzaju', 'RunAlgor', 'BHR01D2C|2'),
    ('TBHR01D2CPRZ3', 'ToolButton', 'Przepisz do obu pozostałych rodzajów', 'RunAlgor', 'BHR01D2C|3');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR01D2C', NULL, 'TBHR01D2CPRZ1', 4), ('TBHR01D2C', NULL, 'TBHR01D2CPRZ2', 5), ('TBHR01D2C', NULL, 'TBHR01D2CPRZ3', 6);

-- HS20_rowne (AvKadry/HS20_rowne.cs) on the viewer HS20 (111): the stored selection's operator and
-- value shown, and on entering the value cell an operator other than "=" or "<>" (empty counts as
-- "=") makes the value column a text box (HS20's own A06 makes it a list for a list field).
UPDATE iksys.a1 SET _select = _select || ', opera, rowne' WHERE object_name = 'HS20';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 10 + x.n, x.c, x.c, 'TextBox', 'G', x.c = 'rowne'
FROM iksys.a1 a, unnest(ARRAY['opera', 'rowne']) WITH ORDINALITY AS x (c, n) WHERE a.object_name = 'HS20';

-- HR11E1A (AvKadry/HR11E1A.cs, IxbeNia/HR11E1A_data.cs): a contract's time-clock records, the
-- records of HR08RCP (141: ka_rcp, "rekord rcp") opened under the contracts HR11 (button "RCP"),
-- with its own script on: the status codes drawn (dictionary 'STATUS'), no record added for a
-- dismissed employee (the contract's d_end_umowy), a new record takes the year of the tool strip's
-- combo (CBROK, as HR08RCP's), an archived month (before the module's month) neither edited, saved
-- nor deleted, a save refused when the record's year is not the combo's; the date's rule (column
-- script on data) refuses a date of another year and gives the year, month and day.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11E1A', 'RCP', 'id, id_ka_umowy, data, rok, mc, dzien, czas, status, nr_czytnika', 'ka_rcp', 'id_ka_umowy = :MASTER.id', 'data, czas',
     true, true, true, true, 'TBHR11E1A,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'data',
    CASE s.name WHEN 'id' THEN 'NextVal' WHEN 'id_ka_umowy' THEN 'Master' END, CASE s.name WHEN 'id' THEN 'ka_rcp_id_seq' WHEN 'id_ka_umowy' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11E1A';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint)
SELECT 'HR11E1ACBROK', 'ToolCombo', '', NULL, NULL, cb_select, hint FROM iksys.a7 WHERE object_name = 'HR08RCPCBROK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR11RCP', 'ToolButton', 'RCP', 'OpenSpec', 'HR11E1AD|HR11E1A');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR11E1A', NULL, 'HR11E1ACBROK', 1), ('HR11E1AD', NULL, 'HR11E1A', 1), ('TBHR11', NULL, 'TBHR11RCP', 8);
