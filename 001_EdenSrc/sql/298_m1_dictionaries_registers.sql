-- M1's dictionaries and registers that its jobs read, kept by the user: the shipped panels that show them allow adding,
-- editing and deleting (TBSTD, a new row's id from its table's sequence); those no panel showed get the plainest panel
-- (the table's columns) under M1's new menu Słowniki.
-- written from their callers: 008 CvSprzedaz/SR01_id_mg_rejestry.cs, LorriNix/SR01*.cs (the register chosen on TBSR01),
-- NorvoMex/MS01.cs (the item kind chosen on TBMS01: its index format), AvZamowienia/OR02.cs (A04: the year on
-- OR02_rok_kal), OR02SPEC.A04.cs, CalleMex/PRR01P.cs, LorriNix/SR06.cs, MelvaRia/PRO11B.cs

-- Sales registers (SA01), price lists (SS12), the gratings' order letters (PRR02P), wiring projects (PRO11B): no rules of
-- their own; added, edited and deleted from TBSTD.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name IN ('SA01', 'SS12', 'PRO11B');
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'PRR02P';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('SA01', 'SS12') AND a2.grid_edit IS NULL;
-- Cost estimates (MR02) and parking takings (SR06, dated today in the session's period, not approved) are added and
-- deleted (SR06's A11: not an approved one); the offers' letters (PRR01P) added under their offer; an outside order's
-- lines (OR02SPEC, A04) under their order.
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'MR02';
UPDATE iksys.a1 SET enable_insert = true WHERE object_name IN ('SR06', 'PRR01P', 'OR02SPEC');
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('SR06', 'data', 'Now', NULL), ('SR06', 'rok', 'Select', 'SELECT :rok'), ('SR06', 'mc', 'Select', 'SELECT :mc'),
        ('SR06', 'status', 'Select', 'SELECT false')) v (o, c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = v.c;
UPDATE iksys.a1 SET _select = _select || ', id_mg_zam_obce' WHERE object_name = 'OR02SPEC' AND _select !~ 'id_mg_zam_obce';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 90, 'id_mg_zam_obce', 'id_mg_zam_obce', 'TextBox' FROM iksys.a1 a
WHERE a.object_name = 'OR02SPEC' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'id_mg_zam_obce');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR02SPEC' AND a2.mapping_name = 'id_mg_zam_obce';

-- Outside orders (OR02): added for the year chosen on TBOR02's combo OR02_rok_kal ('.' is none: A04 refuses), as own
-- orders (OR01) are.
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'OR02';
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT :OR02_rok_kal::int' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OR02' AND a2.mapping_name = 'rok_kal';
INSERT INTO iksys.a7 (object_name, class_name, tekst, cb_select, hint) VALUES
    ('OR02_rok_kal', 'ToolCombo', '', 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR02', NULL, 'OR02_rok_kal', 0);

-- The dictionaries no panel showed: a panel each of its table's columns (a flag a check box; a column kept NOT NULL
-- with a default takes it), under M1's menu Słowniki.
CREATE TEMP TABLE m1_slowniki (tabela text, tekst text, lp integer);
INSERT INTO m1_slowniki VALUES
    ('mg_aslin', 'Wyróżniki indeksów', 1), ('mg_grupy', 'Grupy indeksów', 2), ('mg_jmiar', 'Jednostki miary', 3),
    ('sl_vat', 'Stawki VAT', 4), ('mg_lokalizacja', 'Lokalizacje', 5), ('mg_spzap', 'Sposoby zapłaty', 6),
    ('mg_zam_rejestry', 'Rejestry zamówień', 7), ('kontr_odbiorcy', 'Odbiorcy kontrahentów', 8),
    ('kontr_os_kontakt', 'Osoby kontaktowe kontrahentów', 9), ('mg_pojazdy', 'Pojazdy', 10),
    ('mg_wzornik', 'Wzorniki dokumentów', 11), ('mg_parkomaty', 'Parkomaty', 12), ('sl_trasa', 'Trasy', 13),
    ('ks_planharm', 'Harmonogram planu', 14), ('zallelor_sl_dodatki', 'Dodatki kart drogowych', 15),
    ('zallelor_slkatsprz', 'Kategorie sprzętu', 16), ('zallelor_slgrsprz', 'Grupy sprzętu', 17),
    ('zallelor_slsprz', 'Sprzęt', 18), ('zallelor_karty_grupy', 'Grupy kart drogowych', 19),
    ('zallelor_dzienne_grupy', 'Grupy raportów dziennych', 20), ('kraty.kr_rejestry_ofert', 'Rejestry ofert', 21),
    ('kraty.kr_rejestry_zamowien', 'Rejestry zamówień krat', 22), ('kraty.kr_rejestry_zlec', 'Rejestry zleceń', 23),
    ('ocynk.oc_rejestry', 'Rejestry ocynkowni', 24), ('ocynk.sl_trawersa', 'Trawersy', 25),
    ('produkcja.projekt_rejestr', 'Rejestry projektów', 26);
CREATE TEMP VIEW m1_slowniki_kol AS
SELECT 'M1SL' || upper(replace(s.tabela, '.', '_')) AS panel, s.tabela, c.column_name::text AS kol, c.ordinal_position::int AS lp,
       c.data_type = 'boolean' AS flaga, CASE WHEN c.is_nullable = 'NO' AND c.column_name <> 'id' THEN c.column_default END AS domyslna
FROM m1_slowniki s JOIN information_schema.columns c
    ON c.table_schema = CASE WHEN s.tabela LIKE '%.%' THEN split_part(s.tabela, '.', 1) ELSE 'public' END
   AND c.table_name = CASE WHEN s.tabela LIKE '%.%' THEN split_part(s.tabela, '.', 2) ELSE s.tabela END;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT k.panel, s.tekst, string_agg(k.kol, ', ' ORDER BY k.lp), s.tabela, 'id', true, true, true, false, 'TBSTD'
FROM m1_slowniki s JOIN m1_slowniki_kol k ON k.tabela = s.tabela GROUP BY k.panel, s.tekst, s.tabela;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, k.lp, k.kol, k.kol, CASE WHEN k.flaga THEN 'CheckBox' ELSE 'TextBox' END, 'G',
       CASE WHEN k.kol = 'id' THEN 'NextVal' WHEN k.domyslna IS NOT NULL THEN 'Select' END,
       CASE WHEN k.kol = 'id' THEN replace(k.tabela, 'public.', '') || '_id_seq' WHEN k.domyslna IS NOT NULL THEN 'SELECT ' || k.domyslna END
FROM m1_slowniki_kol k JOIN iksys.a1 a ON a.object_name = k.panel;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMM1SLOW', 'MenuItem', 'Słowniki', NULL, NULL);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MMM1SL' || upper(replace(tabela, '.', '_')), 'MenuItem', tekst, 'OpenTab', 'TABM1SL' || upper(replace(tabela, '.', '_')) || '|' FROM m1_slowniki;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', NULL, 'MMM1SLOW', 8);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMM1', 'MMM1SLOW', 'MMM1SL' || upper(replace(tabela, '.', '_')), 100 + lp FROM m1_slowniki
UNION ALL SELECT 'TABM1SL' || upper(replace(tabela, '.', '_')), NULL, 'M1SL' || upper(replace(tabela, '.', '_')), 1 FROM m1_slowniki;
DROP VIEW m1_slowniki_kol;
DROP TABLE m1_slowniki;

-- A new record of each panel that now adds takes its id from its table's sequence (the host's save keys the row by it).
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = v.s FROM iksys.a1 a,
    (VALUES ('SA01', 'mg_rejestry_id_seq'), ('SS12', 'mg_cennik_id_seq'), ('PRO11B', 'produkcja.wiazki_projekt_id_seq'),
        ('PRR02P', 'kraty.kr_zlec_ofer_id_seq'), ('PRR01P', 'kraty.kro_zlec_ofer_id_seq'), ('MR02', 'mg_kosztorys_id_seq'),
        ('SR06', 'mg_wpl_park_id_seq'), ('OR02SPEC', 'mg_zam_obce_poz_id_seq'), ('OR02', 'mg_zam_obce_id_seq')) v (o, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = 'id';
