-- Part 010 (P1): the payroll components a user enters, the list lines' period, the payroll documents' columns, the
-- e-declarations' store, PIT-11's export folder and the firm's data the declarations read.

-- Składniki płacowe (PA07): a component's table (t_root: 'ka_angaze' makes it a column of the engagements HR11U2 and
-- PN01SU2, its code the column's name, e.g. wynmc), whether it is entered by hand (bpedit: offered on the payout
-- editor PN01SF2 and "Składnik seryjnie") and its place on the editor's tab (lporz); the editor's tabs
-- (pl_bpedit_cbox, which "Przypisanie zakładki" and the editor's combo list) on Zakładki edycji składników (PA07Z).
UPDATE iksys.a1 SET _select = _select || ', t_root, bpedit, lporz' WHERE object_name = 'PA07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, 4 + s.lp, s.name, s.name, CASE s.name WHEN 'bpedit' THEN 'CheckBox' ELSE 'TextBox' END, 'G', false,
    CASE s.name WHEN 'bpedit' THEN 'Self' END, CASE s.name WHEN 'bpedit' THEN 'false' END
FROM iksys.a1 a, unnest(ARRAY['t_root', 'bpedit', 'lporz']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PA07';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PA07Z', 'Zakładki edycji składników', 'id, kod_formatka, opis, lporz', 'pl_bpedit_cbox', 'lporz, id', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.tekst, 'TextBox', 'G', false, CASE s.name WHEN 'id' THEN 'NextVal' END, CASE s.name WHEN 'id' THEN 'pl_bpedit_cbox_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', '), ARRAY['id', 'Kod zakładki', 'Opis', 'Kolejność']) WITH ORDINALITY AS s (name, tekst, lp)
WHERE a.object_name = 'PA07Z';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1PA07Z', 'MenuItem', 'Zakładki edycji składników', 'OpenTab', 'TABPA07Z|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1PLACE', 'MMP1PA07Z', 101), ('TABPA07Z', NULL, 'PA07Z', 1);

-- "Składnik seryjnie" (PN02SK2, 284): its component and amount laid out one under the other with their captions (both
-- stood at the panel's corner, the amount under the component), in a window of their size, as variables no query
-- holds (var_ctrl 101: editable once entered, the window's own record never edited).
UPDATE iksys.a2 SET x = 100, y = 20 + 30 * (lp - 1), width = CASE mapping_name WHEN '_skladnik' THEN 300 ELSE 150 END, height = 22, length_label = 90,
    var_ctrl = 101
FROM iksys.a1 a WHERE a.object_name = 'PN02SK2' AND iksys.a2.id_a1 = a.id;
UPDATE iksys.a1 SET x = 120, y = 120, width = 460, height = 160 WHERE object_name = 'PN02SK2';
-- Its strip ships, so the host adds no close button to the window, as it does to a window without one: it ships there.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBPN02SK2ZAMKNIJ', 'ToolButton', 'Zamknij', 'CloseSpec', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPN02SK2', NULL, 'TBPN02SK2ZAMKNIJ', 2);

-- Dokumenty płacowe (PlaceDokum 1-3): the columns its queries read: the person's address for payroll mail
-- (email_pit, Kadry > Pracownicy), a line's or payout's person (osoba) and the archive's person and payout date.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS email_pit text;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS id_ka_perso bigint, ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS id_ka_perso bigint, ADD COLUMN IF NOT EXISTS d_wyplaty date, ADD COLUMN IF NOT EXISTS osoba text;
UPDATE iksys.a1 SET _select = _select || ', email_pit' WHERE object_name = 'HR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 90, 'email_pit', 'E-mail (płace)', 'TextBox', 'G', false FROM iksys.a1 a WHERE a.object_name = 'HR01';

-- E-deklaracje: the form's name and version, shown from its configuration, are not written into the view.
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a
WHERE a.object_name = 'E_DEKLARACJE' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name IN ('nazwa', 'wersja');

-- PIT-11's export folder (PIT11EXPXML): a setting, beside the program unless changed.
INSERT INTO pl_pit11_export (sciezka) VALUES ('PIT11');

-- The firm's data (Administracja > Dane firmy, iksys.nf_cnf): the name, address, tax numbers and the payer's
-- kind the declarations (iksys.v_firma1) and prints read. Its id is read as a bigint, as the host's save reads a panel's id.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('NF_CNF', 'Dane firmy', 'id::bigint AS id, nazwa_linia_1, nazwa_linia_2, nip, regon, kraj, wojewodztwo, powiat, gmina, miejscowosc, ulica, numer, kodpo, poczta, plfizycz',
     'iksys.nf_cnf', 'id', false, true, false, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, CASE s.name WHEN 'plfizycz' THEN 'CheckBox' ELSE 'TextBox' END, 'G', false
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, 'id::bigint AS id', 'id'), ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'NF_CNF';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMA1NF_CNF', 'MenuItem', 'Dane firmy', 'OpenTab', 'TABNF_CNF|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1NF_CNF', 19), ('TABNF_CNF', NULL, 'NF_CNF', 1);

-- PIT-11 (2011, pl_pit11_2013): the form's fields PIT11XML2011 reads (p_1-p_23 and p_72-p_77 the payer's, the person's
-- and the address' texts, p_24-p_71 the amounts), the person's tax office and country.
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS kod_us text, ADD COLUMN IF NOT EXISTS kod_kraj text;
DO $$ BEGIN
    FOR i IN 1..77 LOOP
        EXECUTE format('ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS p_%s %s', i, CASE WHEN i BETWEEN 24 AND 71 THEN 'numeric' ELSE 'text' END);
    END LOOP;
END $$;
