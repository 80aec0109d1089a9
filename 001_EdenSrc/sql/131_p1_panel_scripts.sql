-- Part 010 (P1): the panels' own scripts of the module form MMP1 run at their panel's events
-- (open, row change, add, edit, save, delete; ControlPanelController): av_algor on for the panels
-- 111_p1_panels.sql shipped whose class of the same name is built.
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('HR01', 'PN01', 'PR14C');

-- The payroll's own views of employees (PR01: ka_perso), their employment contracts (PR11A: ka_umowy)
-- and their other agreements (PR14A: ka_umowa), under Płace: their scripts draw an open garnishment
-- (pl_komornik) of the row's person on opening and on each row change.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PR01', 'Pracownicy', 'id, nr_prac, nazwisko, imie', 'ka_perso', NULL, 'nr_prac', false, false, false, true, NULL),
    ('PR11A', 'Umowy', 'id, id_ka_perso', 'ka_umowy', NULL, 'id', false, false, false, true, NULL),
    ('PR14A', 'Umowy zlecenia', 'id, id_ka_perso, d_od, d_do', 'ka_umowa', NULL, 'id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('PR01', 'PR11A', 'PR14A');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1PR01', 'MenuItem', 'Pracownicy', 'OpenTab', 'TABPR01|'),
    ('MMP1PR11A', 'MenuItem', 'Umowy', 'OpenTab', 'TABPR11A|'),
    ('MMP1PR14A', 'MenuItem', 'Umowy zlecenia', 'OpenTab', 'TABPR14A|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1PLACE', 'MMP1PR01', 28), ('MMP1', 'MMP1PLACE', 'MMP1PR11A', 29), ('MMP1', 'MMP1PLACE', 'MMP1PR14A', 30),
    ('TABPR01', NULL, 'PR01', 1), ('TABPR11A', NULL, 'PR11A', 1), ('TABPR14A', NULL, 'PR14A', 1);

-- The payroll lists' payout date (d_wyplaty), correction flag (storno) and who recalculated them and when
-- (PN01-PN05 A09/A10), the user's name as iksys.v_users.osoba, a list specification's period.
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS d_wyplaty date;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS storno boolean;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS d_naliczenia date;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS g_naliczenia time;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS mc smallint;
CREATE OR REPLACE VIEW iksys.v_users AS SELECT user_name, osoba FROM iksys.users;
UPDATE iksys.a1 SET _select = _select || ', d_wyplaty' WHERE object_name = 'PN01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 4, 'd_wyplaty', 'd_wyplaty', 'TextBox', 'G', false FROM iksys.a1 WHERE object_name = 'PN01';

-- The payroll lists' other panels (PN02-PN05, each with its own locks on edit and delete and payout
-- date rules), under Płace.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, 'Listy płac ' || p, 'id, nr_listy, status, d_wyplaty, storno', 'pl_listy', NULL, 'nr_listy', true, true, true, true, 'TBSTD'
FROM unnest(ARRAY['PN02', 'PN03', 'PN04', 'PN05']) p;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('PN02', 'PN03', 'PN04', 'PN05');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MMP1' || p, 'MenuItem', 'Listy płac ' || p, 'OpenTab', 'TAB' || p || '|' FROM unnest(ARRAY['PN02', 'PN03', 'PN04', 'PN05']) p;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMP1', 'MMP1PLACE', 'MMP1' || p, 34 + n FROM unnest(ARRAY['PN02', 'PN03', 'PN04', 'PN05']) WITH ORDINALITY AS x (p, n)
UNION ALL SELECT 'TAB' || p, NULL, p, 1 FROM unnest(ARRAY['PN02', 'PN03', 'PN04', 'PN05']) p;

-- The HR dictionaries whose codes the contracts and entitlements use: departments (KSDZIAL, 'DZIAŁ':
-- ka_umowy.dzial), staff groups (KSGRUPA, 'GRUPSTAN': ka_umowy.grupa_st) and entitlement codes
-- (KSUPRAWNIENIA, 'KOD-UPRAW': ka_uprawnienia.kod), each the positions (ka_slownik_poz) of its
-- dictionary; their scripts refuse to delete or recode a code in use. A new position takes its dictionary.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, t, 'id, id_ka_slownik, kods, opis', 'ka_slownik_poz', 'id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods = ''' || k || ''')', 'kods', true, true, true, true, 'TBSTD'
FROM (VALUES ('KSDZIAL', 'Działy', 'DZIAŁ'), ('KSGRUPA', 'Grupy stanowisk', 'GRUPSTAN'), ('KSUPRAWNIENIA', 'Kody uprawnień', 'KOD-UPRAW')) d (p, t, k);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_ka_slownik' THEN 'Select' END,
    CASE s.name WHEN 'id_ka_slownik' THEN 'SELECT min(id) FROM ka_slownik WHERE kods = ''' || substring(a._where from '''(.*)''') || '''' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('KSDZIAL', 'KSGRUPA', 'KSUPRAWNIENIA');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1KSDZIAL', 'MenuItem', 'Działy', 'OpenTab', 'TABKSDZIAL|'),
    ('MMP1KSGRUPA', 'MenuItem', 'Grupy stanowisk', 'OpenTab', 'TABKSGRUPA|'),
    ('MMP1KSUPRAWNIENIA', 'MenuItem', 'Kody uprawnień', 'OpenTab', 'TABKSUPRAWNIENIA|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1KSDZIAL', 61), ('MMP1', 'MMP1KADRY', 'MMP1KSGRUPA', 62), ('MMP1', 'MMP1KADRY', 'MMP1KSUPRAWNIENIA', 63),
    ('TABKSDZIAL', NULL, 'KSDZIAL', 1), ('TABKSGRUPA', NULL, 'KSGRUPA', 1), ('TABKSUPRAWNIENIA', NULL, 'KSUPRAWNIENIA', 1);

-- An employee's disability records (HR01D3C: ka_niepelnosprawnosc) with the shortened working-time norm;
-- the start date's field rule (HR01D3C_d_od) refuses an end before the start.
ALTER TABLE ka_niepelnosprawnosc ADD COLUMN IF NOT EXISTS skr_norma boolean;
ALTER TABLE ka_niepelnosprawnosc ADD COLUMN IF NOT EXISTS d_skr_norma date;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D3C', 'Niepełnosprawność', 'id, id_ka_perso, rodzaj, stopien, d_od, d_do, skr_norma, d_skr_norma', 'ka_niepelnosprawnosc', NULL, 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name = 'd_od'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01D3C';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HR01D3C', 'MenuItem', 'Niepełnosprawność', 'OpenTab', 'TABHR01D3C|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1KADRY', 'MMP1HR01D3C', 64), ('TABHR01D3C', NULL, 'HR01D3C', 1);
