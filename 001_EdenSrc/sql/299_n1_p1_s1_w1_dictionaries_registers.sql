-- Parts 009 (N1), 010 (P1), 011 (S1), 012 (W1): the dictionaries and registers their jobs read, kept by the
-- user. A dictionary no panel showed gets the plainest panel (its table's columns, TBSTD, a new row's id from
-- its sequence) under its module's Słowniki menu (W1: beside its other dictionaries under Ewidencja); the
-- shipped panels that show one allow adding, editing and deleting.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips")
SELECT upper(p.tab), p.tekst, (SELECT string_agg(c.column_name, ', ' ORDER BY c.ordinal_position) FROM information_schema.columns c
        WHERE c.table_schema = 'public' AND c.table_name = p.tab), p.tab, 'id', true, true, true, 'TBSTD'
FROM (VALUES
    ('na_aslin', 'Wyróżniki indeksów'), ('na_jmiar', 'Jednostki miary'), ('na_grupy', 'Grupy narzędzi'), ('na_typy', 'Typy narzędzi'),
    ('na_miejsca', 'Miejsca'), ('na_zlec_rejestry', 'Rejestry zleceń napraw'), ('na_mechanicy', 'Mechanicy'), ('na_cennik', 'Cenniki'),
    ('na_dowody', 'Rodzaje dokumentów'),
    ('ka_miejsce_prac', 'Miejsca pracy'), ('ka_zus_kod_poz', 'Kody ZUS'), ('ka_rozwiazanie', 'Sposoby rozwiązania umów'),
    ('ka_brygady', 'Słownik brygad'), ('ka_wyposazenie_rodzaj', 'Rodzaje wyposażenia'), ('delegacje_kraj', 'Kraje delegacji'),
    ('delegacje_combo', 'Pozycje delegacji'), ('e_deklaracje_typ', 'Typy e-deklaracji'), ('e_deklaracje_conf_spec', 'Pola formularzy e-deklaracji'),
    ('e_deklaracje_typy_danych', 'Typy danych e-deklaracji'),
    ('st_dysponent', 'Dysponenci'), ('st_pokoj', 'Pokoje'), ('st_dzial', 'Działy'), ('st_miejsce', 'Miejsca użytkowania'),
    ('st_osoba', 'Osoby odpowiedzialne'), ('st_rodzs', 'Rodzaje środków'), ('st_wlas', 'Własność'), ('st_zrodla', 'Źródła finansowania'),
    ('st_rodzf', 'Rodzaje finansowania'), ('st_dostawca', 'Dostawcy'), ('st_kraj', 'Kraje'), ('st_odbiorca', 'Odbiorcy'),
    ('st_sldow', 'Dowody'), ('st_typdow', 'Typy dokumentów'),
    ('wp_jmiar', 'Jednostki miary')) p (tab, tekst);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT m.modul || a.object_name, 'MenuItem', a.tekst, 'OpenTab', 'TAB' || a.object_name || '|', ''
FROM iksys.a1 a JOIN (VALUES ('na', 'MMN1'), ('ka', 'MMP1'), ('delegacje', 'MMP1'), ('e', 'MMP1'), ('st', 'MMS1'), ('wp', 'MMW1')) m (prefix, modul)
    ON split_part(a._from, '_', 1) = m.prefix
WHERE a.object_name = upper(a._from) AND a._from ~ '^(na|ka|st|wp|delegacje|e_deklaracje)_' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id)
UNION ALL SELECT 'MMN1SLOWNIKI', 'MenuItem', 'Słowniki', NULL, NULL, ''
UNION ALL SELECT 'MMP1SLOWNIKI', 'MenuItem', 'Słowniki', NULL, NULL, ''
UNION ALL SELECT 'MMS1SLOWNIKI', 'MenuItem', 'Słowniki', NULL, NULL, '';
-- (their menu items and tabs made while they have no columns yet, which tells them from panels shipped before;
-- a group before its items: the builder places an item under a parent it has already made)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1SLOWNIKI', 4), ('MMP1', NULL, 'MMP1SLOWNIKI', 6), ('MMS1', NULL, 'MMS1SLOWNIKI', 23);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT left(i.object_name, 4), CASE WHEN i.object_name LIKE 'MMW1%' THEN 'MMW1EWIDENCJA' ELSE left(i.object_name, 4) || 'SLOWNIKI' END,
       i.object_name, 200 + row_number() OVER (ORDER BY i.tekst)
FROM iksys.a7 i JOIN iksys.a1 a ON i.object_name = left(i.object_name, 4) || a.object_name AND i.click_par = 'TAB' || a.object_name || '|'
WHERE a.object_name = upper(a._from) AND a._from ~ '^(na|ka|st|wp|delegacje|e_deklaracje)_' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id)
UNION ALL
SELECT 'TAB' || object_name, NULL, object_name, 1
FROM iksys.a1 a WHERE object_name = upper(_from) AND _from ~ '^(na|ka|st|wp|delegacje|e_deklaracje)_' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id);

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.ordinal_position, c.column_name, c.column_name, 'TextBox', CASE WHEN c.column_name <> 'id' THEN 'G' END,
       CASE WHEN c.column_name = 'id' THEN 'NextVal' END, CASE WHEN c.column_name = 'id' THEN pg_get_serial_sequence(a._from, 'id') END
FROM iksys.a1 a JOIN information_schema.columns c ON c.table_schema = 'public' AND c.table_name = a._from
WHERE a.object_name = upper(a._from) AND a._from ~ '^(na|ka|st|wp|delegacje|e_deklaracje)_' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id);

-- The shipped panels that show a register or dictionary: the tool store's registers (NA01), the positions
-- (WPPRZYDZIAL), the stocktaking groups of fixed assets (TI01) and of equipment (WI01, with the register,
-- person, place, year and date that its sheets' generation and rules read).
UPDATE iksys.a1 SET _select = _select || ', rok, d_inw, id_wp_rejestry, id_wp_osoby, id_wp_miejsca' WHERE object_name = 'WI01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 2 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['rok', 'd_inw', 'id_wp_rejestry', 'id_wp_osoby', 'id_wp_miejsca']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'WI01';
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name IN ('NA01', 'WPPRZYDZIAL', 'TI01', 'WI01');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = pg_get_serial_sequence(a._from, 'id')
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('NA01', 'WPPRZYDZIAL', 'TI01', 'WI01') AND a2.mapping_name = 'id';

-- Picked from their dictionaries (the lookup opened from the cell, its row's id put in): a contract's site on HS32
-- (its save asks for one, "Uzupełnij pole kontrakty") and a count sheet's group on WI02 (its column's routine then
-- takes the group's register, person and place).
UPDATE iksys.a1 SET wstaw_kropki = 'id' WHERE object_name IN ('KA_MIEJSCE_PRAC', 'WI01');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KA_MIEJSCE_PRAC', NULL, 'KA_MIEJSCE_PRAC', 1), ('WI01', NULL, 'WI01', 1);
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = a.k
FROM (SELECT id, CASE object_name WHEN 'HS32' THEN 'KA_MIEJSCE_PRAC' ELSE 'WI01' END AS k,
        CASE object_name WHEN 'HS32' THEN 'id_ka_miejsce_prac' ELSE 'id_wp_grupy_inw' END AS col
      FROM iksys.a1 WHERE object_name IN ('HS32', 'WI02')) a
WHERE a.id = a2.id_a1 AND a2.mapping_name = a.col;

-- An index added on NS01 takes the kind picked in its Wyróżnik combo (its routine 4 refuses one before a kind
-- is picked); its id comes from its sequence.
UPDATE iksys.a2 SET def_fun = CASE a2.mapping_name WHEN 'id' THEN 'NextVal' ELSE 'ComboVal' END,
    def_fun_par = CASE a2.mapping_name WHEN 'id' THEN 'na_slin_id_seq' ELSE 'NS01_id_na_aslin' END
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'NS01' AND a2.mapping_name IN ('id', 'id_na_aslin');
-- (a new index is no kit until marked: `zestaw` is required and its kit items come after it)
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT false'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'NS01' AND a2.mapping_name = 'zestaw';
