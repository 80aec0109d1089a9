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
