-- HR01 lists the employees of the status its strip's combo HR01_prac gives ('P' active, 'A' archived, '.' any), and a
-- new employee takes that status ('P' under '.'), so that BHR01S moves him and the lists of active employees
-- (ka_perso.prac = 'P') show him.
UPDATE iksys.a1 SET _select = _select || ', prac', _where = '(:HR01_prac = ''.'' OR prac = :HR01_prac)' WHERE object_name = 'HR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT id, 24, 'prac', 'Status', 'TextBox', 'G', 'Select', 'SELECT CASE WHEN :HR01_prac = ''A'' THEN ''A'' ELSE ''P'' END' FROM iksys.a1 WHERE object_name = 'HR01';

-- The HR dictionaries' own rows, which the positions entered on Działy, Grupy stanowisk and Kody uprawnień
-- (KSDZIAL, KSGRUPA, KSUPRAWNIENIA) take and by which those panels list them.
INSERT INTO ka_slownik (kods, opis) VALUES ('DZIAŁ', 'Działy'), ('GRUPSTAN', 'Grupy stanowisk'), ('KOD-UPRAW', 'Kody uprawnień');

-- HR01D2C: the tax office and health fund code are edit fields of the panel's picture box, and the two copy
-- buttons stand on it, where its scripts (A01, HR01D2C_rodzaj's A07) show, hide and caption them.
UPDATE iksys.a2 SET grid_edit = 'E', x = 120 + 270 * (mapping_name = 'kod_nfz')::int, y = 8, width = 150 - 50 * (mapping_name = 'kod_nfz')::int, height = 22,
    length_label = 110 - 40 * (mapping_name = 'kod_nfz')::int,
    tekst = CASE mapping_name WHEN 'kod_nfz' THEN 'Kod NFZ' ELSE 'Urząd skarbowy' END
WHERE mapping_name IN ('id_ka_urzedy_skarb', 'kod_nfz') AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'HR01D2C');
UPDATE iksys.a7 SET x = 500 + 150 * (object_name = 'BHR01D2C2')::int, y = 7, width = 140, height = 24 WHERE object_name IN ('BHR01D2C1', 'BHR01D2C2');
UPDATE iksys.a6 SET dalvofen = 'HR01D2CD', parent = 'HR01D2C', panel = 1 WHERE dalvofen = 'TBHR01D2C' AND object_name IN ('BHR01D2C1', 'BHR01D2C2');
