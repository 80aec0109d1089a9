-- A1 Administracja: the shipped administrator (the service login postgres, 001) may add users: "Nowy użytkownik"
-- (AddNewUser), HASLO and BLOKADAKONTA ask can_add_users of the session user. Whether a user added may
-- then work stays with the licence's user count (iksys.nf_cnf.workstation_count, not set here).
UPDATE iksys.users SET can_add_users = true WHERE user_name = 'postgres';

-- The literal lists (iksys.sl_literalny by kods: ROK, MC, WOJEWODZTWO, RODZFAKT, RODZFAKTSP, KATEGORIA, ...) and
-- the settings (iksys.parametry by kod: DKRECEPTURY, ANNEXBAZA, SIKM01DOK, ...) that jobs read, kept on two
-- tabs under Administracja. The host's save, edit and delete key on a numeric id: the settings get one.
ALTER TABLE iksys.parametry ADD COLUMN IF NOT EXISTS id bigserial UNIQUE;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('SLLITERALNY', 'Słowniki literalne', 'id, kods, wartosc, opis', 'iksys.sl_literalny', 'kods, id', true, true, true, 'TBSTD'),
    ('PARAMETRY', 'Parametry', 'id, kod, wartosc', 'iksys.parametry', 'kod', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END, c.fun, c.par FROM iksys.a1 a,
    (VALUES ('SLLITERALNY', 1, 'id', 'id', 'NextVal', 'iksys.sl_literalny_id_seq'), ('SLLITERALNY', 2, 'kods', 'Słownik', NULL, NULL),
        ('SLLITERALNY', 3, 'wartosc', 'Wartość', NULL, NULL), ('SLLITERALNY', 4, 'opis', 'Opis', NULL, NULL),
        ('PARAMETRY', 1, 'id', 'id', 'NextVal', 'iksys.parametry_id_seq'), ('PARAMETRY', 2, 'kod', 'Kod', NULL, NULL),
        ('PARAMETRY', 3, 'wartosc', 'Wartość', NULL, NULL)) c (panel, lp, name, tekst, fun, par)
WHERE a.object_name = c.panel;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMA1SLLITERALNY', 'MenuItem', 'Słowniki literalne', 'OpenTab', 'TABSLLITERALNY|', ''),
    ('MMA1PARAMETRY', 'MenuItem', 'Parametry', 'OpenTab', 'TABPARAMETRY|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1SLLITERALNY', 25), ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1PARAMETRY', 26),
    ('TABSLLITERALNY', NULL, 'SLLITERALNY', 1), ('TABPARAMETRY', NULL, 'PARAMETRY', 1);

-- The modules' current periods (iksys.moduly by modul: F1, M1, P1, ...), which a module's form and its jobs read (the
-- host's defaults, today's month, where a module has no row), kept on a tab of their own under Administracja.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('MODULY', 'Moduły', 'id, modul, nazwa, rok_kal, mc_kal, rok, mc, mc_startowy, ksiegi', 'iksys.moduly', 'modul, id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END, c.fun, c.par FROM iksys.a1 a,
    (VALUES (1, 'id', 'id', 'NextVal', 'iksys.moduly_id_seq'), (2, 'modul', 'Moduł', NULL, NULL), (3, 'nazwa', 'Nazwa', NULL, NULL),
        (4, 'rok_kal', 'Rok kalendarzowy', NULL, NULL), (5, 'mc_kal', 'Miesiąc kalendarzowy', NULL, NULL), (6, 'rok', 'Rok', NULL, NULL),
        (7, 'mc', 'Miesiąc', NULL, NULL), (8, 'mc_startowy', 'Pierwszy miesiąc roku', NULL, NULL),
        (9, 'ksiegi', 'Księgi', NULL, NULL)) c (lp, name, tekst, fun, par)
WHERE a.object_name = 'MODULY';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMA1MODULY', 'MenuItem', 'Moduły', 'OpenTab', 'TABMODULY|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1MODULY', 27), ('TABMODULY', NULL, 'MODULY', 1);

-- The months of MC (1..12 with their names, as the jobs' month combos show opis), which no user would type.
INSERT INTO iksys.sl_literalny (kods, wartosc, opis)
SELECT 'MC', m::text, n FROM unnest(ARRAY['styczeń', 'luty', 'marzec', 'kwiecień', 'maj', 'czerwiec', 'lipiec', 'sierpień', 'wrzesień',
    'październik', 'listopad', 'grudzień']) WITH ORDINALITY AS t (n, m);
