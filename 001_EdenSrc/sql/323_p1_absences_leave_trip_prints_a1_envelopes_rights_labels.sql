-- The trip prints (BHR20CSDRU "Polecenie wyjazdu służbowego", BHR20CSDRU1 "Rozliczenie delegacji") read the trip's date,
-- destination, purpose, planned dates, advances and project, the advances paid in cash for the trip (ks_kasa_poz) and an
-- item's description: those columns, as the prints read them; the trip's own ones are entered on Delegacje (HR20C).
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS data_delegacji date;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS miejsce_podrozy text;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS cel_podrozy text;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS wyjazd_data_plan date;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS przyjazd_data_plan date;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS zaliczka_pln numeric(14,2);
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS zaliczka_wal numeric(14,2);
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS id_projekt bigint;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS id_delegacje bigint;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS opis text;
UPDATE iksys.a1 SET _select = _select || ', data_delegacji, miejsce_podrozy, cel_podrozy, wyjazd_data_plan, przyjazd_data_plan, zaliczka_pln, zaliczka_wal'
WHERE object_name = 'HR20C';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 40 + c.n, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['data_delegacji', 'miejsce_podrozy', 'cel_podrozy', 'wyjazd_data_plan', 'przyjazd_data_plan', 'zaliczka_pln', 'zaliczka_wal']) WITH ORDINALITY c (name, n)
WHERE a.object_name = 'HR20C';

-- AE31 (Uprawnienia do modułów): each right's label beside its field (a field's caption takes length_label to its left).
UPDATE iksys.a2 SET x = 220 + (lp - 10) % 4 * 285, width = 60, length_label = 210
WHERE id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'AE31') AND mapping_name LIKE 'val%';

-- The envelope kinds (se_slownik kod 'KOPERTASE': its name and "x,y,dx,dy,orientation", which the envelope print
-- KOPERTASE offers) entered on Rodzaje kopert under A1's Sekretariat, beside its other dictionaries.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('A1KOPERTY', 'Rodzaje kopert', 'id, kod, display, value', 'se_slownik', 'kod = ''KOPERTASE''', 'display', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G', c.f, c.p FROM iksys.a1 a, (VALUES (1, 'id', 'id', 'NextVal', 'se_slownik_id_seq'),
    (2, 'kod', 'Słownik', 'Select', 'SELECT ''KOPERTASE'''), (3, 'display', 'Rodzaj koperty', NULL, NULL), (4, 'value', 'x,y,dx,dy,orientacja', NULL, NULL)) c (lp, name, tekst, f, p)
WHERE a.object_name = 'A1KOPERTY';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES ('MMA1KOPERTY', 'MenuItem', 'Rodzaje kopert', 'OpenTab', 'TABA1KOPERTY|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMA1', 'MMA1SEKRETARIAT', 'MMA1KOPERTY', 30), ('TABA1KOPERTY', NULL, 'A1KOPERTY', 1);

-- An absence on Kadry > Nieobecności (PR14C, ka_kurchb) belongs to an employee's agreement and has its kind, as its
-- sibling HR14C ("Chorobowe" under Umowy o pracę) takes them (id_ka_umowa, kuide): the agreement picked from the
-- agreements by the employee's name, the kind from the absence codes (ka_kcslow), which are entered on Kody
-- nieobecności under Słowniki (the code, its names, the ZUS code and percentage HR14C_kuide takes, blocked).
UPDATE iksys.a1 SET _select = _select || ', id_ka_umowa, kuide' WHERE object_name = 'PR14C';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, 10 + c.n, c.name, c.tekst, 'ComboBox', 'G', c.cb FROM iksys.a1 a, (VALUES
    (1, 'id_ka_umowa', 'Umowa', 'SELECT u.id AS v, p.nazwisko || '' '' || p.imie || '' '' || coalesce(u.rodzaj_um, '''') || '' '' || coalesce(u.numer, '''') AS k FROM ka_umowa u JOIN ka_perso p ON p.id = u.id_ka_perso ORDER BY 2'),
    (2, 'kuide', 'Rodzaj nieobecności', 'SELECT kuide AS v, kuide || '' '' || coalesce(kuop2, '''') AS k FROM ka_kcslow WHERE coalesce(status, false) = false ORDER BY kuide')) c (n, name, tekst, cb)
WHERE a.object_name = 'PR14C';
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kuop1 text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('KSKCSLOW', 'Kody nieobecności', 'id, kuide, kuop1, kuop2, kodswz, procz, status', 'ka_kcslow', 'kuide', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.n, c.name, c.tekst, CASE c.name WHEN 'status' THEN 'CheckBox' ELSE 'TextBox' END, 'G', c.f, c.p FROM iksys.a1 a, (VALUES
    (1, 'id', 'id', 'NextVal', 'ka_kcslow_id_seq'), (2, 'kuide', 'Kod', NULL, NULL), (3, 'kuop1', 'Nazwa skrócona', NULL, NULL),
    (4, 'kuop2', 'Nazwa', NULL, NULL), (5, 'kodswz', 'Kod ZUS', NULL, NULL), (6, 'procz', 'Procent', NULL, NULL),
    (7, 'status', 'Zablokowany', 'Select', 'SELECT false')) c (n, name, tekst, f, p)
WHERE a.object_name = 'KSKCSLOW';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES ('MMP1KSKCSLOW', 'MenuItem', 'Kody nieobecności', 'OpenTab', 'TABKSKCSLOW|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1SLOWNIKI', 'MMP1KSKCSLOW', 90), ('TABKSKCSLOW', NULL, 'KSKCSLOW', 1);

-- An employment's leave entitlement (ka_urlopy, as kadry.bourlopow reads it: the year, its kind 'N' due, 'Z' carried,
-- 'W' used, 'K' given back, the absence code (Kody nieobecności), days, hours and minutes) entered on Urlopy under Zatrudnienie (HR11, button "Urlopy"); the
-- year's opening balance (Kadry > Bilans otwarcia urlopów, BHF01) carries it on to the next year.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('HR11URL', 'Urlopy', 'id, id_ka_umowy, rok_w, rodzaj, kuide, dni_robocz, godz_robocz, min_robocz, uwagi', 'ka_urlopy', 'id_ka_umowy = :MASTER.id',
        'rok_w, rodzaj, id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par, cb_select)
SELECT a.id, c.n, c.name, c.tekst, CASE WHEN c.cb IS NULL THEN 'TextBox' ELSE 'ComboBox' END, 'G', c.f, c.p, c.cb FROM iksys.a1 a, (VALUES
    (1, 'id', 'id', 'NextVal', 'ka_urlopy_id_seq', NULL), (2, 'id_ka_umowy', 'id_ka_umowy', 'Master', 'id', NULL), (3, 'rok_w', 'Rok', NULL, NULL, NULL),
    (4, 'rodzaj', 'Rodzaj (N, Z, W, K)', NULL, NULL, NULL),
    (5, 'kuide', 'Kod nieobecności', NULL, NULL, NULL), (6, 'dni_robocz', 'Dni', NULL, NULL, NULL), (7, 'godz_robocz', 'Godziny', NULL, NULL, NULL),
    (8, 'min_robocz', 'Minuty', NULL, NULL, NULL), (9, 'uwagi', 'Uwagi', NULL, NULL, NULL)) c (n, name, tekst, f, p, cb)
WHERE a.object_name = 'HR11URL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHR11URLOPY', 'ToolButton', 'Urlopy', 'OpenSpec', 'HR11URLD|HR11URL');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR11', NULL, 'TBHR11URLOPY', 20), ('HR11URLD', NULL, 'HR11URL', 1);
