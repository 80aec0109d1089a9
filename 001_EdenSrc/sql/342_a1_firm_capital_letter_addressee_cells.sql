-- The firm's share capital, KRS number and its court, and whether the letters print them in their footer (Administracja >
-- Dane firmy, NF_CNF: iksys.nf_cnf's kapital, krs, opis, druk_stop, which FR04, FR05, FR06 and the other letters read
-- through iksys.v_firma1 and print as "KRS: ..." and "Kapitał zakładowy: ..." where the capital is above 0 and the
-- footer is on).
UPDATE iksys.a1 SET _select = _select || ', kapital, krs, opis, druk_stop' WHERE object_name = 'NF_CNF';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, c.cls, 'G', false FROM iksys.a1 a, (VALUES
    (16, 'kapital', 'TextBox'), (17, 'krs', 'TextBox'), (18, 'opis', 'TextBox'), (19, 'druk_stop', 'CheckBox')) c (lp, name, cls)
WHERE a.object_name = 'NF_CNF';

-- A letter's addressee, subject and address on its register's letters (SEK01P, se_korespondencja_poz), as the envelope
-- KOPERTASE and the register's print read them for a letter to no contractor.
UPDATE iksys.a1 SET _select = _select || ', ulica, nr_domu, nr_lokalu, kod, poczta' WHERE object_name = 'SEK01P';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', NULL FROM iksys.a1 a, (VALUES
    (10, 'adresat', 'Adresat'), (11, 'temat', 'Temat'), (12, 'ulica', 'Ulica'), (13, 'nr_domu', 'Nr domu'), (14, 'nr_lokalu', 'Nr lokalu'),
    (15, 'kod', 'Kod pocztowy'), (16, 'poczta', 'Poczta')) c (lp, name, tekst)
WHERE a.object_name = 'SEK01P';
