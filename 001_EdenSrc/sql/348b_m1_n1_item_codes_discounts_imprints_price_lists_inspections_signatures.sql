-- M1's and N1's tables that reached scripts read and nothing filled, kept by the user: the shipped panels
-- that show them now add, edit and delete (TBSTD, a new row's id from its table's sequence, a detail's key its
-- master's), and those no panel showed get the plainest panel (their readers' columns): under M1's Słowniki, below an
-- item, a sales invoice and its lines, a vehicle's inspection, and under N1's Słowniki and price lists. A flag starts
-- false. The tables still unfilled are named in README.md under "M1: tables nothing fills".
-- written from their callers: 008 NorvoMex/MS01KK.cs, CvMagazyn/MS01KK_kod_kreskowy.cs, MS01_indek_obcy.cs,
-- CyvoDor/OR01SPEC.id_mg_slin.cs, OR02SPEC_id_mg_slin.cs, CvSprzedaz/SR01POZ_id_mg_kpr.A03.cs, SprzFunkcje/FASDOPNAPIS.cs,
-- BSR01NADS.cs, LorriNix/sr01jpk.cs, ElnoRix/PKPREJ5A_data.cs, DalmeLor/PKPREJ2SPEC*.cs, PKPREJ2SPEC_c_ind.cs;
-- 011 AvSrodki/TR01.A11_A13_A37.cs; 012 W1/AvWyposazenie/WR01.cs; 004 SitLanvemex/KPRZEGMASZ.cs; 009 NR01SPEC_id_na_velsavik_pozycje_z.cs;
-- 017 MgButtony/MS01KKDRU.cs, SR08DRU.cs, MgFasnotaks/FASNOTAKS.cs, MgDokumenty/WZFAKTURA*.cs, SprzetTransport2/SITHARMUP.cs,
-- PKPS07DRU.cs; 018 NaButtony/NR01A.cs

-- Shipped panels that now add: an item's bar codes (MS01KK below MS01), the standards of invoice imprints (SR01NADS,
-- opened from an invoice's imprints), the equipment's price list (PKPS07), a road card's lines (PKPREJ2SPEC below the
-- card, its own delete rules A11/A12) and a vehicle's insurances and inspections (PKPS09UB below the vehicle).
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true,
    "ToolStrips" = CASE WHEN "ToolStrips" ~ 'TBSTD' THEN "ToolStrips" ELSE 'TBSTD,' || "ToolStrips" END
WHERE object_name IN ('MS01KK', 'SR01NADS', 'PKPS07', 'PKPREJ2SPEC', 'PKPS09UB');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = v.s FROM iksys.a1 a,
    (VALUES ('MS01KK', 'mg_kody_kreskowe_id_seq'), ('SR01NADS', 'mg_nadruki_id_seq'), ('PKPS07', 'zallelor_cennik_id_seq'),
        ('PKPREJ2SPEC', 'zallelor_karty_drogowe_spec_id_seq'), ('PKPS09UB', 'zallelor_ubezpieczenia_id_seq')) v (o, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = 'id';
-- (the master's key hidden, as a detail's is: PKPS09UB's grid combo of the vehicles kept no value given it)
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id', grid_edit = NULL FROM iksys.a1 a,
    (VALUES ('MS01KK', 'id_mg_slin'), ('PKPREJ2SPEC', 'id_zallelor_karty_drogowe'), ('PKPS09UB', 'id_zallelor_slurz')) v (o, c)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = v.c;
-- The price list's contractor, machine and second machine (PKPREJ2SPEC_c_ind matches a line by them; empty: any).
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PKPS07' AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = 'SELECT id AS v, nr_rejestracyjny AS k FROM zallelor_slurz ORDER BY nr_rejestracyjny, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PKPS07' AND a2.mapping_name IN ('id_zallelor_slurz', 'id_zallelor_slurz2');

-- New panels, each of its table's columns: M1's Słowniki (label printers and their label layout per script and user,
-- the cars' rates per km from a date, the margin bands), details opened by a button below their master (an item's
-- index at a supplier, a customer's index of it in a unit, a contractor's discount on it for a payment method; a
-- standard's imprint texts; a sales invoice line's extra descriptions; the waste transfer card (KPO) of a sale's waste
-- code; an inspection's checks; a tool store price list's prices), N1's Słowniki (a register's signers of a kind).
CREATE TEMP TABLE panele_137 (modul text, panel text, tekst text, tabela text, kolumny text, gdzie text, klucz text, pasek text, lp integer);
INSERT INTO panele_137 VALUES
    ('M1', 'M1SLKODY_KRESKOWE', 'Drukarki etykiet', 'kody_kreskowe',
        'id, algorytm, user_name, drukarka, dx, dy, szerokosc, wysokosc, napis1, napis_dy, napis2, napis2_dy', NULL, NULL, NULL, 150),
    ('M1', 'M1SLSAM_STAWKI', 'Stawki za kilometr', 'sam_stawki', 'id, nazwa, d_od, stawka', NULL, NULL, NULL, 151),
    ('M1', 'M1SLSL_MARZA', 'Progi marży', 'sl_marza', 'id, prog_marzy, pr_marzy, status', NULL, NULL, NULL, 152),
    ('M1', 'MS01OBCY', 'Indeksy u dostawców', 'mg_slin_obcy', 'id, id_mg_slin, id_kontr_perso, indek_obcy, statu', 'id_mg_slin', 'id_mg_slin', 'TBMS01', 30),
    ('M1', 'MS01SLINO', 'Indeksy odbiorców', 'mg_slino', 'id, id_mg_slin, id_kontr_perso, id_mg_jmiar, indeks', 'id_mg_slin', 'id_mg_slin', 'TBMS01', 31),
    ('M1', 'MS01RABAT', 'Rabaty kontrahentów', 'kontr_rabat', 'id, id_mg_slin, id_kontr_perso, id_mg_spzap, p_rabatu', 'id_mg_slin', 'id_mg_slin', 'TBMS01', 32),
    ('M1', 'SR01NADSOPIS', 'Teksty standardu', 'mg_nadruki_opis', 'id, id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk', 'id_mg_nadruki', 'id_mg_nadruki', 'TBSR01NADS', 2),
    ('M1', 'SR01POZOPISK', 'Opisy pozycji', 'mg_opisk', 'id, id_mg_velsavik_pozycje, lporz, opisk', 'id_mg_velsavik_pozycje', 'id_mg_velsavik_pozycje', 'TBSR01POZ', 2),
    ('M1', 'SR01KPO', 'Karty przekazania odpadów', 'powiazania', 'id, typ, id1, pole1, wartosc', 'typ = ''kpo'' AND id1', 'id1', 'TBSR01', 115),
    ('M1', 'PKPS09UBSPEC', 'Czynności przeglądu', 'zallelor_ubezpieczenia_spec', 'id, id_zallelor_ubezpieczenia, lporz, parametry, opis, data_b, osoba_b',
        'id_zallelor_ubezpieczenia', 'id_zallelor_ubezpieczenia', 'TBPKPS09UB', 2),
    ('N1', 'NA_CENNIK_POZ', 'Pozycje cennika', 'na_cennik_poz', 'id, id_na_cennik, id_na_slin, d_od, rodz_roz, cena, cena_obsl, cena_post, cena_pracy',
        'id_na_cennik', 'id_na_cennik', 'TBNA_CENNIK', 1),
    ('N1', 'NA_PODPISY', 'Podpisy dokumentów', 'na_podpisy', 'id, id_na_rejestry, id_na_dowody, podpis1, podpis2, podpis3, podpis4', NULL, NULL, NULL, 300);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT panel, tekst, kolumny, tabela, gdzie || ' = :MASTER.id', 'id', true, true, true, false, 'TBSTD' FROM panele_137;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN t.data_type = 'boolean' THEN 'CheckBox' ELSE 'TextBox' END,
    CASE WHEN c.name NOT IN ('id', 'typ') AND c.name IS DISTINCT FROM p.klucz THEN 'G' END,
    CASE WHEN c.name = 'id' THEN 'NextVal' WHEN c.name = p.klucz THEN 'Master' WHEN t.data_type = 'boolean' OR c.name IN ('typ', 'lporz') THEN 'Select' END,
    CASE WHEN c.name = 'id' THEN p.tabela || '_id_seq' WHEN c.name = p.klucz THEN 'id' WHEN t.data_type = 'boolean' THEN 'SELECT false'
        WHEN c.name = 'typ' THEN 'SELECT ''kpo''::text'
        WHEN c.name = 'lporz' THEN 'SELECT coalesce(max(lporz), 0) + 1 FROM ' || p.tabela || ' WHERE ' || p.klucz || ' = :' || p.panel || '.' || p.klucz END
FROM panele_137 p JOIN iksys.a1 a ON a.object_name = p.panel CROSS JOIN LATERAL unnest(string_to_array(p.kolumny, ', ')) WITH ORDINALITY c (name, lp)
JOIN information_schema.columns t ON t.table_schema = 'public' AND t.table_name = p.tabela AND t.column_name = c.name;
UPDATE iksys.a2 SET class_name = 'ComboBox', cb_select = v.s FROM iksys.a1 a,
    (VALUES ('MS01SLINO', 'id_mg_jmiar', 'SELECT id AS v, jmiar AS k FROM mg_jmiar ORDER BY jmiar, id'),
        ('MS01RABAT', 'id_mg_spzap', 'SELECT id AS v, spzap AS k FROM mg_spzap ORDER BY spzap, id'),
        ('NA_PODPISY', 'id_na_rejestry', 'SELECT id AS v, rejestr AS k FROM na_rejestry ORDER BY rejestr, id'),
        ('NA_PODPISY', 'id_na_dowody', 'SELECT id AS v, typdo AS k FROM na_dowody ORDER BY typdo, id')) v (o, c, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = v.c;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBNA_CENNIK' WHERE object_name = 'NA_CENNIK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT CASE WHEN p.pasek IS NOT NULL THEN p.modul || p.panel WHEN p.modul = 'M1' THEN 'MM' || p.panel ELSE 'MMN1' || p.panel END,
    CASE WHEN p.pasek IS NOT NULL THEN 'ToolButton' ELSE 'MenuItem' END, p.tekst, CASE WHEN p.pasek IS NOT NULL THEN 'OpenSpec' ELSE 'OpenTab' END,
    CASE WHEN p.pasek IS NOT NULL THEN p.panel || 'D|' || p.panel ELSE 'TAB' || p.panel || '|' END
FROM panele_137 p;
-- (M1's menu items under Słowniki; N1's after its other dictionaries)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT coalesce(p.pasek, 'MM' || p.modul), CASE WHEN p.pasek IS NOT NULL THEN NULL WHEN p.modul = 'M1' THEN 'MMM1SLOW' ELSE 'MMN1SLOWNIKI' END,
    CASE WHEN p.pasek IS NOT NULL THEN p.modul || p.panel WHEN p.modul = 'M1' THEN 'MM' || p.panel ELSE 'MMN1' || p.panel END, p.lp
FROM panele_137 p
UNION ALL SELECT CASE WHEN p.pasek IS NOT NULL THEN p.panel || 'D' ELSE 'TAB' || p.panel END, NULL, p.panel, 1 FROM panele_137 p;
DROP TABLE panele_137;
