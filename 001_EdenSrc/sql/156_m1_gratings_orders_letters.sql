-- Gratings (part 008, CalleMex): the letters PRR07P of the order register PRR07 (157_m1_grating_orders_routing_cards.sql)
-- (kraty.kro_zamowienia_ofer) and their text sections PRR07OFERA..H; the offers' letters PRR01P
-- (kraty.kro_zlec_ofer) with their table PRR01OFERT and sections PRR01OFERA..H; the orders' letters PRR02P
-- (kraty.kr_zlec_ofer) with their sections PRR02OFERA..H.
-- written from its callers: 008 CalleMex/PRR07.cs, PRR07P.cs, PRR07OFER*.cs, PRR01P.cs, PRR01OFER.cs, PRR01OFERT.cs,
-- PRR02MMO.cs, KrFunkcje/PRR01LMZ.*.cs; 017 TelnoLin/PRR07OFERDRU*.cs, PRR01OFERDRU.cs

-- A letter (of an order, an offer, a grating order): its kind, its table's kind, its template and its texts A..H.
CREATE TABLE IF NOT EXISTS kraty.kro_zamowienia_ofer (
    id bigserial PRIMARY KEY, id_kro_zamowienia bigint, rodzaj text, tabela smallint, id_kr_szablony_teksty bigint,
    tekst_a text, tekst_b text, tekst_c text, tekst_d text, tekst_e text, tekst_f text, tekst_g text, tekst_h text);
CREATE TABLE IF NOT EXISTS kraty.kro_zlec_ofer (
    id bigserial PRIMARY KEY, id_kro_zlec bigint, rodzaj text, tabela smallint, id_kr_szablony_teksty bigint, id_mg_sprzedaz bigint,
    tekst_a text, tekst_b text, tekst_c text, tekst_d text, tekst_e text, tekst_f text, tekst_g text, tekst_h text);
CREATE TABLE IF NOT EXISTS kraty.kr_zlec_ofer (
    id bigserial PRIMARY KEY, id_kr_zlec bigint, rodzaj text, tabela smallint, id_kr_szablony_teksty bigint, id_mg_sprzedaz bigint,
    tekst_a text, tekst_b text, tekst_c text, tekst_d text, tekst_e text, tekst_f text, tekst_g text, tekst_h text);
-- An offer letter's table (the lines printed where druk is set).
CREATE TABLE IF NOT EXISTS kraty.kro_zlec_ofer_t (
    id bigserial PRIMARY KEY, id_kro_zlec_ofer bigint, lporz integer, poz_kontrah text, nazwa text, id_mg_slin bigint,
    id_mg_jmiar bigint, jmiar_lang text, ilosc numeric(14,3), cena numeric(14,2), wartosc numeric(14,2), druk boolean NOT NULL DEFAULT true);

-- The panels: the order's letters on the tab below PRR07; the offers' and orders' letters on tabs below PRR01 and PRR02 (after
-- their maps); each letter's table and text sections on the tabs below the letter (a section's panel opens
-- the rich-text editor, A00).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('PRR07P', 'Pisma zamówienia', 'id, id_kro_zamowienia, rodzaj, tabela, id_kr_szablony_teksty', 'kraty.kro_zamowienia_ofer',
        'id_kro_zamowienia = :MASTER.id', 'id', false, false, false, true, NULL,
        'PRR07OFERAD,PRR07OFERA|PRR07OFERBD,PRR07OFERB|PRR07OFERCD,PRR07OFERC|PRR07OFERDD,PRR07OFERD|PRR07OFERED,PRR07OFERE|PRR07OFERFD,PRR07OFERF|PRR07OFERGD,PRR07OFERG|PRR07OFERHD,PRR07OFERH'),
    ('PRR01P', 'Pisma oferty', 'id, id_kro_zlec, rodzaj, tabela, id_kr_szablony_teksty, id_mg_sprzedaz', 'kraty.kro_zlec_ofer',
        'id_kro_zlec = :MASTER.id', 'id', false, false, true, true, 'TBSTD',
        'PRR01OFERTD,PRR01OFERT|PRR01OFERAD,PRR01OFERA|PRR01OFERBD,PRR01OFERB|PRR01OFERCD,PRR01OFERC|PRR01OFERDD,PRR01OFERD|PRR01OFERED,PRR01OFERE|PRR01OFERFD,PRR01OFERF|PRR01OFERGD,PRR01OFERG|PRR01OFERHD,PRR01OFERH'),
    ('PRR01OFERT', 'Tabela pisma', 'id, id_kro_zlec_ofer, lporz, poz_kontrah, nazwa, id_mg_slin, id_mg_jmiar, jmiar_lang, ilosc, cena, wartosc, druk',
        'kraty.kro_zlec_ofer_t', 'id_kro_zlec_ofer = :MASTER.id', 'lporz, id', false, false, false, true, NULL, NULL),
    ('PRR02P', 'Pisma zlecenia', 'id, id_kr_zlec, rodzaj, tabela, id_kr_szablony_teksty, id_mg_sprzedaz', 'kraty.kr_zlec_ofer',
        'id_kr_zlec = :MASTER.id', 'id', false, false, false, false, NULL,
        'PRR02OFERAD,PRR02OFERA|PRR02OFERBD,PRR02OFERB|PRR02OFERCD,PRR02OFERC|PRR02OFERDD,PRR02OFERD|PRR02OFERED,PRR02OFERE|PRR02OFERFD,PRR02OFERF|PRR02OFERGD,PRR02OFERG|PRR02OFERHD,PRR02OFERH');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, av_algor)
SELECT p.panel || 'OFER' || upper(s.k), 'Tekst ' || upper(s.k), 'id, tekst_' || s.k, p.tab, 'id = :MASTER.id', 'id', true
FROM (VALUES ('PRR07', 'kraty.kro_zamowienia_ofer'), ('PRR01', 'kraty.kro_zlec_ofer'), ('PRR02', 'kraty.kr_zlec_ofer')) p (panel, tab),
    unnest(ARRAY['a', 'b', 'c', 'd', 'e', 'f', 'g', 'h']) s (k);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name ~ '^(PRR07P|PRR01P|PRR01OFERT|PRR02P|PRR0[127]OFER[A-H])$';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('PRR07P', 'id_kro_zamowienia'), ('PRR01P', 'id_kro_zlec'), ('PRR02P', 'id_kr_zlec'));
UPDATE iksys.a1 SET tabs = tabs || '|PRR01P,PRR01P' WHERE object_name = 'PRR01';
UPDATE iksys.a1 SET tabs = tabs || '|PRR02P,PRR02P' WHERE object_name = 'PRR02';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('PRR07PD', NULL, 'PRR07P', 1), ('PRR01P', NULL, 'PRR01P', 1), ('PRR02P', NULL, 'PRR02P', 1), ('PRR01OFERTD', NULL, 'PRR01OFERT', 1);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT p || 'OFER' || s || 'D', NULL, p || 'OFER' || s, 1 FROM unnest(ARRAY['PRR07', 'PRR01', 'PRR02']) p, unnest(ARRAY['A', 'B', 'C', 'D', 'E', 'F', 'G', 'H']) s;


-- Column rules of the cost estimates' lines (MR02S: an item found by another firm's index, mg.kosztorys_indek,
-- brings its name, unit, VAT rate and PKWiU), their warehouse documents (MR02SB: a type gives the next number in
-- the estimate and year) and the stocktaking sheets' lines (MI02SPEC: an item shows its name and unit).
-- written from its callers: 008 CvMagazyn/MR02S_id_mg_slin.cs, MR02S_indek_obcy.cs, MR02SB_typdo.cs, MI02SPEC_id_mg_slin.cs
-- The item another firm's index names (mg_slin_obcy, the current item first where it is one of them); 0 if none.
CREATE OR REPLACE FUNCTION mg.kosztorys_indek(_indek_obcy text, _id_mg_slin bigint) RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT id_mg_slin FROM mg_slin_obcy WHERE indek_obcy = _indek_obcy AND NOT statu
        ORDER BY id_mg_slin IS NOT DISTINCT FROM _id_mg_slin DESC, id LIMIT 1), 0)
$$;
UPDATE iksys.a1 SET _select = _select || ', id_mg_jmiar, id_sl_vat, pkwiu' WHERE object_name = 'MR02S';
UPDATE iksys.a1 SET _select = _select || ', (SELECT s.nazwa FROM mg_slin s WHERE s.id = mg_asn_bc_poz.id_mg_slin) AS f_nazwa, '
    || '(SELECT j.jmiar FROM mg_slin s JOIN mg_jmiar j ON j.id = s.id_mg_jmiar WHERE s.id = mg_asn_bc_poz.id_mg_slin) AS f_jmiar' WHERE object_name = 'MI02SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, (VALUES ('MR02S', 1, 'id_mg_jmiar'), ('MR02S', 2, 'id_sl_vat'), ('MR02S', 3, 'pkwiu'),
    ('MI02SPEC', 1, 'f_nazwa'), ('MI02SPEC', 2, 'f_jmiar')) c (panel, lp, name) WHERE a.object_name = c.panel;
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('MR02S', 'id_mg_slin'), ('MR02S', 'indek_obcy'), ('MR02SB', 'typdo'), ('MI02SPEC', 'id_mg_slin'));

-- The receipts' (SR02) and the parking meters' incomes' (SR06) date warns when outside the calculation month
-- (SR02_data, SR06_data: routine 2 as the field is left).
UPDATE iksys.a1 SET _select = _select || ', data' WHERE object_name = 'SR06';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 100, 'data', 'data', 'TextBox' FROM iksys.a1 WHERE object_name = 'SR06';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('SR02', 'SR06') AND a2.mapping_name = 'data';

-- The letters' text templates (PRS08: a version names the texts A..H a new letter takes, PRR0xP_id_kr_szablony_teksty),
-- on the gratings' sub-menu, with the rich-text editor on the tab below (PRS08ED, opened at A00).
CREATE TABLE IF NOT EXISTS kraty.kr_szablony_teksty (
    id bigserial PRIMARY KEY, wersja text, id_kr_teksty_a bigint, id_kr_teksty_b bigint, id_kr_teksty_c bigint, id_kr_teksty_d bigint,
    id_kr_teksty_e bigint, id_kr_teksty_f bigint, id_kr_teksty_g bigint, id_kr_teksty_h bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('PRS08', 'Szablony tekstów', 'id, wersja, id_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_c, id_kr_teksty_d, id_kr_teksty_e, id_kr_teksty_f, id_kr_teksty_g, id_kr_teksty_h',
        'kraty.kr_szablony_teksty', NULL, 'wersja, id', true, true, true, true, 'TBSTD', 'PRS08EDD,PRS08ED'),
    ('PRS08ED', 'Tekst szablonu', 'id', 'kraty.kr_szablony_teksty', 'id = :MASTER.id', 'id', false, false, false, true, NULL, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRS08', 'PRS08ED');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMPRS08', 'MenuItem', 'Szablony tekstów', 'OpenTab', 'TABPRS08|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1KRATY', 'MMPRS08', 88), ('TABPRS08', NULL, 'PRS08', 1), ('PRS08EDD', NULL, 'PRS08ED', 1);

-- The cost estimate line's item column opens the estimate's item lookup MSLINKROPKIKOSZT (the line's warehouse's
-- item set, searched by index and name: MSLINKROPKIKOSZT_ind, _naz at a text change, A05).
UPDATE iksys.a1 SET _select = _select || ', id_mg_magazyny' WHERE object_name = 'MR02S';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 104, 'id_mg_magazyny', 'id_mg_magazyny', 'TextBox' FROM iksys.a1 WHERE object_name = 'MR02S';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('MSLINKROPKIKOSZT', 'Kartoteka towarów', 'id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy', 'mg_slin', 'indek', false, 'TBMSLINKROPKIKOSZT');
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS id_mg_grupy bigint;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MSLINKROPKIKOSZT';
UPDATE iksys.a2 SET class_name = 'Kropki', grid_edit = 'G', kropki_dalvofen = 'MSLINKROPKIKOSZT' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'MR02S' AND a2.mapping_name = 'id_mg_slin';
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES
    ('MSLINKROPKIKOSZT_ind', 'ToolText', '', 'Indeks'), ('MSLINKROPKIKOSZT_naz', 'ToolText', '', 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MSLINKROPKIKOSZT', NULL, 'MSLINKROPKIKOSZT', 1), ('TBMSLINKROPKIKOSZT', NULL, 'MSLINKROPKIKOSZT_ind', 1), ('TBMSLINKROPKIKOSZT', NULL, 'MSLINKROPKIKOSZT_naz', 2);

-- The shipments to the galvanizing plant (PRR06) edited with the standard tool strip: adding asks for the year on
-- the tool strip (A04), a sent shipment (status 11, 21) takes only its galvanizing amount, a sent or returned one
-- (1, 2) is not deleted (A11); the creation date fills an empty shipping date (PRR06_datautw).
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,TBPRR06', _select = _select || ', datautw'
WHERE object_name = 'PRR06';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor) SELECT id, 100, 'datautw', 'datautw', 'TextBox', true FROM iksys.a1 WHERE object_name = 'PRR06';

-- The warehouse documents not yet on an invoice (SR01DODWZ), below an invoice on SR01 (DODANIEWZ adds the one chosen):
-- the warehouse and document type chosen in the combos on its tool strip (a warehouse's change runs its rule,
-- SR01DODWZ_id_mg_magazyny, A07), found by the document's or receipt's number typed beside them (SR01DODWZ_szuk_dok,
-- _szuk_par: A05 at a text change).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, av_algor, "ToolStrips") VALUES
    ('SR01DODWZ', 'Dokumenty magazynowe do faktury', 'id, numer, data, nr_paragonu, id_mg_magazyny, id_mg_dowody, id_mg_sprzedaz', 'mg_velsavik',
        'id_mg_sprzedaz IS NULL', 'numer', false, 'TBSR01DODWZ');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select, var_ctrl, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name IN ('id_mg_magazyny', 'id_mg_dowody') THEN 'C' ELSE 'G' END,
    CASE c.name WHEN 'id_mg_magazyny' THEN 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'
        WHEN 'id_mg_dowody' THEN 'SELECT id AS v, typdo AS k FROM mg_dowody ORDER BY typdo, id' END,
    CASE c.name WHEN 'id_mg_magazyny' THEN 2 ELSE 0 END, c.name = 'id_mg_magazyny'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01DODWZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('M1SR01DODWZ', 'ToolButton', 'Dokumenty magazynowe do faktury', 'OpenSpec', 'SR01DODWZD|SR01DODWZ', NULL),
    ('SR01DODWZ_szuk_dok', 'ToolText', '', NULL, NULL, 'Numer dokumentu'), ('SR01DODWZ_szuk_par', 'ToolText', '', NULL, NULL, 'Numer paragonu');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('SR01DODWZD', NULL, 'SR01DODWZ', 1), ('TBSR01', NULL, 'M1SR01DODWZ', 40),
    ('TBSR01DODWZ', NULL, 'SR01DODWZ_szuk_dok', 1), ('TBSR01DODWZ', NULL, 'SR01DODWZ_szuk_par', 2);

-- An invoice's imprints (SR01NAD, mg_sprzedaz_opis: the text printed at a position, its margin and font), below
-- an invoice on SR01; a position entered gives the next number within it (SR01NAD_pozycja).
-- written from its callers: 008 CvSprzedaz/SR01NAD_pozycja.cs, LorriNix/sr01jpk.cs
CREATE TABLE IF NOT EXISTS mg_sprzedaz_opis (
    id bigserial PRIMARY KEY, id_mg_sprzedaz bigint, pozycja text, lporz integer, margines integer, font integer, bold boolean, nadruk text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR01NAD', 'Nadruki faktury', 'id, id_mg_sprzedaz, pozycja, lporz, margines, font, bold, nadruk', 'mg_sprzedaz_opis', 'id_mg_sprzedaz = :MASTER.id',
        'pozycja, lporz', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'pozycja', CASE WHEN c.name = 'id_mg_sprzedaz' THEN 'Master' END,
    CASE WHEN c.name = 'id_mg_sprzedaz' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01NAD';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1SR01NAD', 'ToolButton', 'Nadruki faktury', 'OpenSpec', 'SR01NADD|SR01NAD');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('SR01NADD', NULL, 'SR01NAD', 1), ('TBSR01', NULL, 'M1SR01NAD', 41);

-- A document line's serial numbers (mg_serie: from, pieces, to, registration number), on the tab below the line
-- of a warehouse document (MR01PSER under MR01SPEC) and of a sales line (SR03SER under SR03POZ): the first number
-- and the pieces give the last one (MR01PSER_sztuk, SR03SER_sztuk: mg.valid_number).
-- written from its callers: 008 CvMagazyn/MR01PSER_sztuk.cs, CvSprzedaz/SR03SER_sztuk.cs, Cooler/ZAPISZSERIE.cs; 015 SR03KP.cs
ALTER TABLE mg_serie ADD COLUMN IF NOT EXISTS nr_seryjny_od text, ADD COLUMN IF NOT EXISTS sztuk smallint, ADD COLUMN IF NOT EXISTS nr_seryjny_do text;
-- The last of _sztuk serial numbers from _od: its trailing digits counted on, at least as wide as they were (the number
-- itself where it ends in no digits or no count is given).
CREATE OR REPLACE FUNCTION mg.valid_number(_od varchar, _sztuk integer) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN d IS NULL OR _sztuk IS NULL OR _sztuk < 1 THEN _od
        ELSE left(_od, length(_od) - length(d)) || lpad(n, greatest(length(d), length(n)), '0') END
    FROM (SELECT d, (d::numeric + _sztuk - 1)::text n FROM (SELECT substring(_od FROM '([0-9]+)$') d) y) x
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, 'Numery seryjne', 'id, id_mg_velsavik_pozycje, nr_seryjny_od, sztuk, nr_seryjny_do, nr_rejestracyjny', 'mg_serie',
    'id_mg_velsavik_pozycje = :MASTER.id', 'id', true, true, true, false, 'TBSTD' FROM unnest(ARRAY['MR01PSER', 'SR03SER']) p;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'sztuk', CASE WHEN c.name = 'id_mg_velsavik_pozycje' THEN 'Master' END,
    CASE WHEN c.name = 'id_mg_velsavik_pozycje' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MR01PSER', 'SR03SER');
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'MR01PSERD,MR01PSER' WHERE object_name = 'MR01SPEC';
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'SR03SERD,SR03SER' WHERE object_name = 'SR03POZ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MR01PSERD', NULL, 'MR01PSER', 1), ('SR03SERD', NULL, 'SR03SER', 1);

-- The cost estimates (MR02) and the weighings (MR07) edited with the standard tool strip, for their field rules: an
-- estimate's order brings the manager its contract names, if it names one (MR02_id_sl_zlece); a weighing's
-- contractor is shown (MR07_id_kontr_perso).
-- written from its callers: 008 CvMagazyn/MR02_id_sl_zlece.cs, MR07_id_kontr_perso.cs
ALTER TABLE mg_kosztorys ADD COLUMN IF NOT EXISTS kierownik text;
ALTER TABLE sl_zlece ADD COLUMN IF NOT EXISTS id_ks_umowy bigint;
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS osoba text;
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,' || "ToolStrips", _select = _select || ', id_sl_zlece, kierownik' WHERE object_name = 'MR02';
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,' || "ToolStrips", _select = _select || ', id_kontr_perso AS f_id_kontr_perso' WHERE object_name = 'MR07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', c.cv FROM iksys.a1 a, (VALUES ('MR02', 1, 'id_sl_zlece', true), ('MR02', 2, 'kierownik', false),
    ('MR07', 1, 'f_id_kontr_perso', false)) c (panel, lp, name, cv)
WHERE a.object_name = c.panel AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = c.name);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR07' AND a2.mapping_name = 'id_kontr_perso';

-- A cost estimate group's lines (MR02SGR1, the estimate's lines in the group, refreshed by MR02SGR's A12), on the tab
-- below the group: an item brings its name, unit and VAT rate (MR02SGR1_id_mg_slin).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor) VALUES
    ('MR02SGR1', 'Pozycje grupy', 'id, id_mg_kosztorys_grupy, lporz, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, ilosc, cena0', 'mg_kosztorys_poz',
        'id_mg_kosztorys_grupy = :MASTER.id', 'lporz, id', true, false);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'id_mg_slin'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MR02SGR1';
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'MR02SGR1D,MR02SGR1' WHERE object_name = 'MR02SGR';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MR02SGR1D', NULL, 'MR02SGR1', 1);

-- An invoice's warehouse document taken off the invoice (ODLACZWZ, on the tool strip of the invoice's documents
-- SR01VELSAVIK, which shows the document's invoice): refused in an archived month and on a locked invoice, asked before.
UPDATE iksys.a1 SET _select = _select || ', id_mg_sprzedaz' WHERE object_name = 'SR01VELSAVIK' AND _select !~ 'id_mg_sprzedaz';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT a.id, 100, 'id_mg_sprzedaz', 'id_mg_sprzedaz', 'TextBox' FROM iksys.a1 a
WHERE a.object_name = 'SR01VELSAVIK' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'id_mg_sprzedaz');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1ODLACZWZ', 'ToolButton', 'Odłącz dokument magazynowy od faktury', 'RunAlgor', 'ODLACZWZ|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01VELSAVIK', NULL, 'M1ODLACZWZ', 10);
