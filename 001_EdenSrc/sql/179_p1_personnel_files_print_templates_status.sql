-- Part 010 (P1), folders Kadry and AvKadry: an employee's electronic personnel folder HR01ETECZKA
-- (e_teczka: the file's bytes, its folder and document type from the dictionaries ETECZKA and
-- ETECZKADOK) under the employees HR01; the printout templates HR11WORD (ka_wydruki rows marked
-- osoba '.', numbered per kind and contract kind: 'O' under the employments HR11, 'B' under the
-- agreements HR14) with its date (myData, made by HR11WORD's A00 on the tool strip HR11WORDTS2);
-- a contractor's status change BHR14S on the agreements HR14.

CREATE TABLE IF NOT EXISTS e_teczka (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), path text,
    data_utworzenia timestamp, plik bytea, opis text, teczka text, typ_dok text, plik_nazwa text);

ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS rodzaj text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS lp integer;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS umowa text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS opis1 text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS opis2 text;
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS opis3 text;

-- BHR14S: the firm-wide mark whether a contractor's bank accounts follow the contractor's status.
ALTER TABLE firma ADD COLUMN IF NOT EXISTS rorblok boolean;

-- The template marks (v) and their values (k) for an employment (HR11, ka_umowy) or an agreement
-- (HR14, ka_umowa): the person's surname and first name, the marks BHR11WORDDRU's A80 shows.
CREATE OR REPLACE FUNCTION kadry.panel_znaczniki(_panel text, _id bigint, _par text[]) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT x.v, x.k, NULL::text
    FROM ka_perso p
    CROSS JOIN LATERAL (VALUES ('<<Nazwisko>>', p.nazwisko), ('<<Imie>>', p.imie)) AS x (v, k)
    WHERE p.id = CASE _panel WHEN 'HR11' THEN (SELECT u.id_ka_perso FROM ka_umowy u WHERE u.id = _id)
                             WHEN 'HR14' THEN (SELECT u.id_ka_perso FROM ka_umowa u WHERE u.id = _id) END;
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01ETECZKA', 'E-teczka', 'id, id_ka_perso, teczka, typ_dok, opis, plik_nazwa, data_utworzenia', 'e_teczka', 'id_ka_perso = :MASTER.id', 'data_utworzenia, id',
        false, true, true, false, 'TBHR01ETECZKA'),
    ('HR11WORD', 'Szablony wydruków', 'id, rodzaj, lp, nazwa, sciezka, umowa, opis1, opis2, opis3', 'ka_wydruki', 'osoba = ''.''', 'rodzaj, lp, id',
        false, true, true, true, 'TBHR11WORD,HR11WORDTS2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE WHEN s.name NOT IN ('id', 'id_ka_perso', 'plik_nazwa', 'data_utworzenia') THEN 'G' END, false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HR01ETECZKA', 'HR11WORD');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('TBHR01ETECZKA', 'ToolButton', 'E-teczka', 'OpenSpec', 'HR01ETECZKAD|HR01ETECZKA', NULL),
    ('TBHR01ETECZKAADD', 'ToolButton', 'Dołącz plik', 'RunAlgor', 'BHR01ETECZKAADD|0', NULL),
    ('TBHR01ETECZKASHOW', 'ToolButton', 'Pokaż plik', 'RunAlgor', 'BHR01ETECZKASHOW|0', NULL),
    ('TBHR11WORD', 'ToolButton', 'Szablony wydruków', 'OpenSpec', 'HR11WORDD|HR11WORD', NULL),
    ('TBHR14WORD', 'ToolButton', 'Szablony wydruków', 'OpenSpec', 'HR11WORDD|HR11WORD', NULL),
    ('HR11WORD_rodzaj', 'ToolText', NULL, NULL, NULL, 'Rodzaj'),
    ('TBHR11WORDBHR11WORD1', 'ToolButton', 'Dodaj szablon', 'RunAlgor', 'BHR11WORD1|0', NULL),
    ('TBHR11WORDBHR11WORD3', 'ToolButton', 'Nowy plik z szablonu', 'RunAlgor', 'BHR11WORD3|0', NULL),
    ('TBHR11WORDDRU', 'ToolButton', 'Wydruk', 'RunAlgor', 'BHR11WORDDRU|0', NULL),
    ('TBHR11WORDDRUSER', 'ToolButton', 'Wydruk zaznaczonych', 'RunAlgor', 'BHR11WORDDRUSER|0', NULL),
    ('TBHR14BHR14S', 'ToolButton', 'Zmiana statusu', 'RunAlgor', 'BHR14S|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR01ETECZKAD', NULL, 'HR01ETECZKA', 1), ('HR11WORDD', NULL, 'HR11WORD', 1),
    ('TBHR01', NULL, 'TBHR01ETECZKA', 13), ('TBHR01ETECZKA', NULL, 'TBHR01ETECZKAADD', 1), ('TBHR01ETECZKA', NULL, 'TBHR01ETECZKASHOW', 2),
    ('TBHR11', NULL, 'TBHR11WORD', 6), ('TBHR14', NULL, 'TBHR14WORD', 3), ('TBHR14', NULL, 'TBHR14BHR14S', 4),
    ('TBHR11WORD', NULL, 'HR11WORD_rodzaj', 1), ('TBHR11WORD', NULL, 'TBHR11WORDBHR11WORD1', 2), ('TBHR11WORD', NULL, 'TBHR11WORDBHR11WORD3', 3),
    ('TBHR11WORD', NULL, 'TBHR11WORDDRU', 4), ('TBHR11WORD', NULL, 'TBHR11WORDDRUSER', 5);

-- The employment contracts PN02SK3 (place.v_umowy) opened under a payroll list PN02, whose
-- BPN02SK3A adds the chosen ones (or the current one) to the list for the working month, with the
-- list's brigade, cost and relief marks; a contract already on the list is not added twice.
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS is_bryg boolean;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS is_kuzysk boolean;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS is_pdulga boolean;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN02SK3', 'Umowy do listy płac', 'id, nr_prac, nazwisko, imie, dzial, d_start, d_end', 'place.v_umowy', NULL, 'nazwisko, imie, id', false, false, false, false, 'TBPN02SK3');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', NULL, false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN02SK3';
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBPN02' WHERE object_name = 'PN02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN02UMOWY', 'ToolButton', 'Umowy do listy płac', 'OpenSpec', 'PN02SK3D|PN02SK3'),
    ('TBPN02SK3BPN02SK3A', 'ToolButton', 'Dodaj do listy', 'RunAlgor', 'BPN02SK3A|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('PN02SK3D', NULL, 'PN02SK3', 1), ('TBPN02', NULL, 'TBPN02UMOWY', 1), ('TBPN02SK3', NULL, 'TBPN02SK3BPN02SK3A', 1);

-- KS15EDIT on the print descriptions KS15 (shipped by 155): the chosen description's Word template
-- (its path's folder token pathEports taken from the settings) opened for editing.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBKS15KS15EDIT', 'ToolButton', 'Edycja szablonu', 'RunAlgor', 'KS15EDIT|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKS15', NULL, 'TBKS15KS15EDIT', 3);
