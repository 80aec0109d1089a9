-- Part 008's warehouse, stocktaking, sales, galvanizing and production panels (folders LantaRex, LorriNix,
-- MelvaRia, MgFunkcje, NorvoMex, OcFunkcje, PrilaTro, Produkcja, QualaTro, SprzFunkcje, TorneVex,
-- ZallelorFunkcje): their own scripts run at the host's events (av_algor), their field rules from their
-- columns (cv_algor), their buttons from their tool strips.

-- Panels shipped earlier whose class runs their rules: stocktaking groups, sheets, priced sheets and their
-- lines, differences (archived year, posted differences); Intrastat lines; galvanizing hangings, unloadings
-- and traverses to send; material draws, cutting lists; the shop's
-- and the sales document lines.
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('MI01', 'MI02', 'MI03', 'MI03SPEC', 'MI04', 'MF09P', 'OCR03', 'OCR04', 'OCR06',
    'OCR05SPEC', 'PRO14PM', 'PRO18L', 'SR02POZ', 'SR03POZ');

-- MI01 (stocktaking groups): adding, editing and deleting refused in an archived year (the year on the tool
-- strip) and, once the group's differences are posted, editing and deleting; MI01_d_spisu_od checks the
-- count's start against its end and the differences' posting date. MI03SPEC reads the same flag.
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS roznice_dopisano boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS d_dopisania date;
UPDATE iksys.a1 SET _select = _select || ', roznice_dopisano, d_spisu_od, d_spisu_do, d_dopisania', enable_update = true, enable_delete = true,
    "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'MI01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 4 + c.lp, c.name, c.name, 'TextBox', c.name = 'd_spisu_od' FROM iksys.a1 a,
    unnest(ARRAY['roznice_dopisano', 'd_spisu_od', 'd_spisu_do', 'd_dopisania']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MI01';

-- OCR03 (hangings): deleting one whose hanging has started asks first.
UPDATE iksys.a1 SET enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'OCR03';

-- PRO14PM (material draws): a cancelled draw is not edited.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'PRO14PM';

-- PRO18L (cutting lists): the priority and machines are edited only by the production planners and service logins.
ALTER TABLE produkcja.urzadzenia_listy ADD COLUMN IF NOT EXISTS maszyny text;
UPDATE iksys.a1 SET _select = _select || ', maszyny' WHERE object_name = 'PRO18L';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 4, 'maszyny', 'maszyny', 'TextBox' FROM iksys.a1 WHERE object_name = 'PRO18L';

-- OCR05SPEC (release note lines): the item fills its name and unit; the quantity to deduct is not over the
-- quantity, the rest is the weight in kg.
ALTER TABLE ocynk.oc_wydanie_spec ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS ilosc numeric(14,3), ADD COLUMN IF NOT EXISTS odliczyc numeric(14,3), ADD COLUMN IF NOT EXISTS ilosc_kg numeric(14,3);
UPDATE iksys.a1 SET _select = _select || ', id_mg_slin, id_mg_jmiar, ilosc, odliczyc, ilosc_kg', enable_update = true,
    "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'OCR05SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 3 + c.lp, c.name, c.name, 'TextBox', c.name IN ('id_mg_slin', 'ilosc', 'odliczyc') FROM iksys.a1 a,
    unnest(ARRAY['id_mg_slin', 'id_mg_jmiar', 'ilosc', 'odliczyc', 'ilosc_kg']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCR05SPEC';

-- MI02SPEC, MI04SPEC: the lines of a count sheet and of a group's differences, opened below their master's row;
-- in an archived year, once the differences are posted or (count lines) once differences or priced sheets are
-- made, their lines are not added, edited or deleted.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MI02SPEC', 'Pozycje arkusza spisowego', 'id, id_mg_asn_bc, lporz, id_mg_slin, ilosc', 'mg_asn_bc_poz', 'id_mg_asn_bc = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD'),
    ('MI04SPEC', 'Pozycje różnic inwentaryzacyjnych', 'id, id_mg_roznice_inw, lporz, id_mg_slin, i_spisana, i_kartotek, i_roznic, cena, cena3', 'mg_rinw_poz',
        'id_mg_roznice_inw = :MASTER.id', 'lporz', false, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('MI02SPEC', 'MI04SPEC');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MI02SPEC', 'ToolButton', 'Pozycje arkusza', 'OpenSpec', 'MI02D|MI02SPEC'),
    ('M1MI04SPEC', 'ToolButton', 'Pozycje różnic', 'OpenSpec', 'MI04D|MI04SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MI02D', NULL, 'MI02SPEC', 1), ('MI04D', NULL, 'MI04SPEC', 1), ('TBMI02', NULL, 'M1MI02SPEC', 5), ('TBMI04', NULL, 'M1MI04SPEC', 5);

-- Galvanizing dictionaries: the hanging points (OCA02) are not edited or deleted once a hanging or an
-- unloading used them, the recipes (OCA03) not deleted once a hanging used them.
CREATE TABLE IF NOT EXISTS ocynk.sl_punkty (id bigserial PRIMARY KEY, nazwa text);
CREATE TABLE IF NOT EXISTS ocynk.sl_receptura (id bigserial PRIMARY KEY, nazwa text);
ALTER TABLE ocynk.oc_podwieszanie ADD COLUMN IF NOT EXISTS id_sl_punkty bigint, ADD COLUMN IF NOT EXISTS id_sl_receptura bigint;
ALTER TABLE ocynk.oc_odwieszanie ADD COLUMN IF NOT EXISTS id_sl_punkty bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCA02', 'Punkty', 'id, nazwa', 'ocynk.sl_punkty', 'nazwa', true, true, true, true, 'TBSTD'),
    ('OCA03', 'Receptury', 'id, nazwa', 'ocynk.sl_receptura', 'nazwa', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OCA02', 'OCA03');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|' FROM iksys.a1 WHERE object_name IN ('OCA02', 'OCA03');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1OCR', 'MMOCA02', 90), ('MMM1', 'MMM1OCR', 'MMOCA03', 91), ('TABOCA02', NULL, 'OCA02', 1), ('TABOCA03', NULL, 'OCA03', 1);

-- Buttons of shipped panels: the receipt date of the chosen warehouse documents (MR01), the CN goods code of the
-- chosen Intrastat lines (MF09P), the start of an unloading (OCR04).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS data_odb date;
ALTER TABLE intrastat_poz ADD COLUMN IF NOT EXISTS kod_towaru_cn text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMR01DATAODB', 'ToolButton', 'Data odbioru dokumentu', 'RunAlgor', 'BMR01DATAODB|0'),
    ('M1BMF09P2', 'ToolButton', 'Kod towaru CN', 'RunAlgor', 'BMF09P2|0'),
    ('M1BOCR04START', 'ToolButton', 'Start odwieszania', 'RunAlgor', 'BOCR04START|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR01', NULL, 'M1BMR01DATAODB', 30), ('TBMF09P', NULL, 'M1BMF09P2', 30), ('TBOCR04', NULL, 'M1BOCR04START', 30);

-- MR02S: the lines of a cost estimate, opened below it; a locked line keeps its item, name, quantity and price
-- at save. BMR02SK copies another estimate's lines into it as added lines.
ALTER TABLE mg_kosztorys ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS symbol text, ADD COLUMN IF NOT EXISTS id_sl_zlece bigint;
ALTER TABLE sl_zlece ADD COLUMN IF NOT EXISTS kon_zlece text;
ALTER TABLE mg_kosztorys_poz ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS indek_obcy text, ADD COLUMN IF NOT EXISTS konto text,
    ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_kosztorys_grupy bigint,
    ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS id_sl_vat bigint, ADD COLUMN IF NOT EXISTS pkwiu text,
    ADD COLUMN IF NOT EXISTS ilosc numeric(14,3), ADD COLUMN IF NOT EXISTS cena0 numeric(14,2), ADD COLUMN IF NOT EXISTS opis text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR02S', 'Pozycje kosztorysu', 'id, id_mg_kosztorys, lporz, blokada, poz_dodana, indek_obcy, id_mg_slin, nazwa, ilosc, cena0', 'mg_kosztorys_poz',
        'id_mg_kosztorys = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD,TBMR02S');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MR02S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR02S', 'ToolButton', 'Pozycje kosztorysu', 'OpenSpec', 'MR02D|MR02S'),
    ('M1BMR02SK', 'ToolButton', 'Kopiuj pozycje z kosztorysu', 'RunAlgor', 'BMR02SK|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MR02D', NULL, 'MR02S', 1), ('TBMR02', NULL, 'M1MR02S', 5), ('TBMR02S', NULL, 'M1BMR02SK', 1);

-- SR06SPEC: the cash boxes of a month's parking meter takings, opened below it; once the takings are approved
-- (status) none is added, edited or deleted.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR06SPEC', 'Wpłaty z parkometrów - pozycje', 'id, id_mg_wpl_park, lporz, id_mg_parkomaty, numer, kwota, kwota_b, roznica', 'mg_wpl_park_spec',
        'id_mg_wpl_park = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD');
-- SR04: the orders to issue a parking subscription (polecenie wydania abonamentu), not edited or deleted once
-- invoiced; the dates' order checked at save.
CREATE TABLE IF NOT EXISTS mg_rej_ab (id bigserial PRIMARY KEY, numer integer, rok integer, mc integer, data date, d_od date, d_do date,
    id_mg_slin bigint, ilosc numeric(14,3), opis text, nr_rejestracyjne text, id_kontr_perso bigint, id_mg_sprzedaz bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR04', 'Polecenia wydania abonamentów', 'id, numer, rok, mc, data, d_od, d_do, id_mg_slin, ilosc, opis, nr_rejestracyjne, id_kontr_perso, id_mg_sprzedaz',
        'mg_rej_ab', 'rok, numer', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('SR06SPEC', 'SR04');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SR06SPEC', 'ToolButton', 'Pozycje wpłat', 'OpenSpec', 'SR06D|SR06SPEC'),
    ('MMSR04', 'MenuItem', 'Polecenia wydania abonamentów', 'OpenTab', 'TABSR04|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('SR06D', NULL, 'SR06SPEC', 1), ('TBSR06', NULL, 'M1SR06SPEC', 5), ('MMM1', 'MMM1SPRZ', 'MMSR04', 90), ('TABSR04', NULL, 'SR04', 1);

-- MR02SB: a cost estimate's warehouse documents, not deleted once locked (status); MR02SA: a document's lines,
-- not edited or deleted in a locked document; MR02SGR: the estimate's groups, a group with subgroups not deleted.
CREATE TABLE IF NOT EXISTS mg_kosztorys_velsavik (id bigserial PRIMARY KEY, id_mg_kosztorys bigint, typdo text, numer integer, data date,
    status boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS mg_kosztorys_velsavik_poz (id bigserial PRIMARY KEY, id_mg_kosztorys_velsavik bigint, id_mg_kosztorys_poz bigint, ilosc numeric(14,3));
CREATE TABLE IF NOT EXISTS mg_kosztorys_grupy (id bigserial PRIMARY KEY, id_mg_kosztorys bigint, id_mg_kosztorys_grupy bigint, nazwa text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR02SB', 'Dokumenty kosztorysu', 'id, id_mg_kosztorys, typdo, numer, data, status', 'mg_kosztorys_velsavik', 'id_mg_kosztorys = :MASTER.id', 'data, numer',
        true, true, true, true, 'TBSTD,TBMR02SB'),
    ('MR02SA', 'Pozycje dokumentu kosztorysu', 'id, id_mg_kosztorys_velsavik, id_mg_kosztorys_poz, ilosc', 'mg_kosztorys_velsavik_poz',
        'id_mg_kosztorys_velsavik = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('MR02SGR', 'Grupy kosztorysu', 'id, id_mg_kosztorys, id_mg_kosztorys_grupy, nazwa', 'mg_kosztorys_grupy', 'id_mg_kosztorys = :MASTER.id', 'nazwa',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('MR02SB', 'MR02SA', 'MR02SGR');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR02SB', 'ToolButton', 'Dokumenty kosztorysu', 'OpenSpec', 'MR02BD|MR02SB'),
    ('M1MR02SA', 'ToolButton', 'Pozycje dokumentu', 'OpenSpec', 'MR02AD|MR02SA'),
    ('M1MR02SGR', 'ToolButton', 'Grupy kosztorysu', 'OpenSpec', 'MR02GD|MR02SGR');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MR02BD', NULL, 'MR02SB', 1), ('MR02AD', NULL, 'MR02SA', 1), ('MR02GD', NULL, 'MR02SGR', 1),
    ('TBMR02', NULL, 'M1MR02SB', 6), ('TBMR02', NULL, 'M1MR02SGR', 7), ('TBMR02SB', NULL, 'M1MR02SA', 1);

-- SR07SPEC: the pickups of a waste collection run (B1's SR07), opened below it; none added, edited or deleted once
-- the run is approved (status).
ALTER TABLE zallelor_wywoz ADD COLUMN IF NOT EXISTS status boolean NOT NULL DEFAULT false;
UPDATE iksys.a1 SET _select = _select || ', status' WHERE object_name = 'SR07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 20, 'status', 'status', 'TextBox' FROM iksys.a1 WHERE object_name = 'SR07';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR07SPEC', 'Odbiory wywozu', 'id, id_zallelor_wywoz, lporz, id_kontr_perso, ulica_odb, ilosc1, ilosc2, ilosc3', 'zallelor_wywoz_spec',
        'id_zallelor_wywoz = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR07SPEC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1SR07SPEC', 'ToolButton', 'Odbiory', 'OpenSpec', 'SR07D|SR07SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('SR07D', NULL, 'SR07SPEC', 1), ('TBSR07', NULL, 'M1SR07SPEC', 20);

-- written from its callers: 008_QualaTroAlgorM1/src/MgInwentaryzacja/INWSKRESLENIE.cs (with mg.inw_dopisanie,
-- 113_m1_stocktaking.sql, which it undoes)
-- Undoes the posting of the differences _id: the RI+/RI- documents posted for their group (id_mg_grupy_inw) and
-- their lines are deleted, the group is no longer posted; 0 when done.
CREATE OR REPLACE FUNCTION mg.inw_skreslenie(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g bigint := (SELECT id_mg_grupy_inw FROM mg_roznice_inw WHERE id = _id);
BEGIN
    DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_grupy_inw = g);
    DELETE FROM mg_velsavik WHERE id_mg_grupy_inw = g;
    UPDATE mg_grupy_inw SET roznice_dopisano = false WHERE id = g;
    RETURN 0;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1INWSKRESLENIE', 'ToolButton', 'Skreśl dopisane różnice', 'RunAlgor', 'INWSKRESLENIE|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMI04', NULL, 'M1INWSKRESLENIE', 6);
