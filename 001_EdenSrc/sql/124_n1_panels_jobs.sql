-- N1 Narzędziownia, more of what the module form MMN1 offers (parts 009 and 018): the stocktake
-- groups (NI01: sheets without prices NARZGENASN), their sheets (NI02: priced sheets ARKZCENAMI,
-- lines NI02SPEC), the priced sheets' lines (NI03SPEC, prints NI03DRU01/NI03DRU02), the
-- differences' lines (NI04SPEC); the repair orders' own rules (NN01 with its register combo, the
-- vehicle filled from an earlier order, NN01_nr_rejestracyjny), their parts and hours (NN01CZESCI,
-- NN01CZAS), the invoice's deletion (NAPRAWAZLECKASUJF) and the two-copy work card (NN01DRU3);
-- the tool store's stock reports (NASTAN, NASTANMIE, NASTANUZ) and its registers (NA01, NA01DRU).

-- Stocktaking: a group's place and settling person (the sheet's print), the sheets without prices
-- (na_arkusze_inw) and their lines, the priced sheets with their group (narz.v_na_asn_zc).
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS id_na_miejsca bigint;
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS os_rozliczajaca text;
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS b_cena boolean;
CREATE TABLE IF NOT EXISTS na_arkusze_inw (id bigserial PRIMARY KEY, id_na_grupy_inw bigint, nr_arkusza integer);
CREATE TABLE IF NOT EXISTS na_arkusze_inw_poz (id bigserial PRIMARY KEY, id_na_arkusze_inw bigint, id_na_slin bigint,
    lporz integer, kod_kreskowy text, i_spisana_n numeric, i_spisana_u numeric);
CREATE OR REPLACE VIEW narz.v_na_asn_zc AS
    SELECT a.id, a.id_na_grupy_inw, a.nr_arkusza, g.rok, g.grupa, g.d_inw, g.id_na_rejestry, g.id_na_miejsca,
           g.przewodniczacy, g.czlonek1, g.czlonek2, g.czlonek3, g.os_materialna, g.os_rozliczajaca, g.d_spisu_od, g.d_spisu_do
    FROM na_asn_zc a JOIN na_grupy_inw g ON g.id = a.id_na_grupy_inw;

-- Repair orders: the register's sales register variant (COMBOSUB 22), its segmentation and margins,
-- the order's contact, the customers' vehicles (NN01 A10), the parts used.
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS wariant text;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS segmentacja boolean;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS marza_material numeric;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS marza_prog numeric;
ALTER TABLE na_zlec_rejestry ADD COLUMN IF NOT EXISTS marza_material2 numeric;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS kontakt text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS nr_faktury text;
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS icolor integer;
CREATE TABLE IF NOT EXISTS kontr_auta (id bigserial PRIMARY KEY, nr_rejestracyjny text, marka text, id_kontr bigint, id_kontr_perso bigint);
-- written from its callers: 009 NaFunkcje/NAPRAWAZLECKASUJF.cs (the invoice of repair order _id
-- removed as NAPRAWAKASUJF removes it: its warehouse documents, the order's link keeping the
-- invoice's number, the invoice).
CREATE OR REPLACE FUNCTION zam.zam_obce_realizacja_faktura_naprawa_kas(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE s bigint := (SELECT id_mg_sprzedaz FROM na_zlec_naprawy WHERE id = _id);
BEGIN
    DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = s;
    UPDATE na_zlec_naprawy SET id_mg_sprzedaz = NULL, nr_faktury = (SELECT nr_faktury FROM mg_sprzedaz WHERE id = s), icolor = NULL WHERE id = _id;
    DELETE FROM mg_sprzedaz WHERE id = s;
    RETURN 0;
END $$;
CREATE TABLE IF NOT EXISTS na_zlec_materialy (id bigserial PRIMARY KEY, id_na_zlec_naprawy bigint, id_mg_slin bigint, nazwa text,
    rodzaj text, ilosc numeric, cena_fak numeric, marza numeric);

-- Tool store stock: each line's quantity held (stan_m), lent (stan_o) and available (stan_d).
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS stan_m numeric;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS stan_o numeric;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS stan_d numeric;
-- The registers' index kind (wyróżnik) and price list (NA01DRU).
CREATE TABLE IF NOT EXISTS na_aslin (id bigserial PRIMARY KEY, aslin text);
CREATE TABLE IF NOT EXISTS na_cennik (id bigserial PRIMARY KEY, nazwa text);
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS id_na_aslin bigint;
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS id_mg_rejestry bigint;
ALTER TABLE na_rejestry ADD COLUMN IF NOT EXISTS id_na_cennik bigint;

-- Panels. NI03 and NI04 give their lines the register and year they read; NN01 runs its own rules.
UPDATE iksys.a1 SET _select = 'a.id, g.grupa, a.nr_arkusza, g.id_na_rejestry, g.rok' WHERE object_name = 'NI03';
UPDATE iksys.a1 SET _select = 'r.id, g.rok, g.grupa, g.id_na_rejestry' WHERE object_name = 'NI04';
UPDATE iksys.a1 SET _select = 'z.id, z.numer, z.id_mg_sprzedaz, z.d_do, z.id_mg_spzap, z.dni_termp, z.id_kontr_perso, z.id_na_zlec_rejestry, z.data, z.d_od, '
    || 'z.nr_rejestracyjny, z.marka, z.zlepr, z.kierowca, z.vin, z.pojemnosc, z.ladownosc, z.rok_produkcji, z.moc, z.kontakt',
    enable_insert = true, enable_update = true, enable_delete = true, av_algor = true, "ToolStrips" = 'TBSTD,TBNN01'
WHERE object_name = 'NN01';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('NI01', 'Grupy inwentaryzacyjne', 'id, rok, grupa, d_inw, id_na_rejestry, roznice_dopisano', 'na_grupy_inw', NULL, 'id', true, true, true, true, 'TBSTD,TBNI01'),
    ('NI02', 'Arkusze spisowe bez cen', 'a.id, g.grupa, a.nr_arkusza, g.id_na_rejestry, g.rok', 'na_arkusze_inw a JOIN na_grupy_inw g ON g.id = a.id_na_grupy_inw', NULL, 'id', false, false, false, false, 'TBNI02'),
    ('NI02SPEC', 'Pozycje arkusza', 'id, id_na_arkusze_inw, lporz, kod_kreskowy, i_spisana_n, i_spisana_u', 'na_arkusze_inw_poz', 'id_na_arkusze_inw = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD'),
    ('NI03SPEC', 'Pozycje arkusza z cenami', 'id, id_na_asn_zc, lporz, kod_kreskowy, cena, i_spisana_n, i_narzedziowni, i_spisana_u, i_uzytkowaniu', 'na_asn_zc_poz', 'id_na_asn_zc = :MASTER.id', 'lporz', false, true, true, true, 'TBSTD'),
    ('NI04SPEC', 'Pozycje różnic', 'id, id_na_roznice_inw, lporz, kod_kreskowy, cena, i_roznic_n, i_roznic_u', 'na_roznice_inw_poz', 'id_na_roznice_inw = :MASTER.id', 'lporz', false, false, false, true, NULL),
    ('NN01CZESCI', 'Części', 'id, id_na_zlec_naprawy, nazwa, rodzaj, ilosc, cena_fak, id_mg_slin, marza', 'na_zlec_materialy', 'id_na_zlec_naprawy = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('NN01CZAS', 'Czas pracy', 'id, id_na_zlec_naprawy, id_na_mechanicy', 'na_zlec_czas', 'id_na_zlec_naprawy = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('NA01', 'Rejestry narzędziowni', 'id, rejestr, nazwa, id_na_aslin, b_cena, b_kody, id_mg_rejestry, id_na_cennik', 'na_rejestry', NULL, 'rejestr', false, false, false, false, 'TBNA01');

-- Columns: those the scripts read; the register combo on NN01's tool strip (its change runs
-- NN01_id_na_zlec_rejestry, then reloads), the vehicle's number filling from an earlier order,
-- the parts' invoiced price giving the margin.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '[a-z_]+\.|\s', '', 'g'), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('NI01', 'NI02', 'NI02SPEC', 'NI03SPEC', 'NI04SPEC', 'NN01CZESCI', 'NN01CZAS', 'NA01')
    OR a.object_name IN ('NI03', 'NI04', 'NN01') AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET grid_edit = 'C', var_ctrl = 2, cv_algor = true, tekst = 'Rejestr',
    cb_select = 'SELECT id AS v, rejestr || '' '' || coalesce(nazwa, '''') AS k FROM na_zlec_rejestry ORDER BY rejestr'
WHERE mapping_name = 'id_na_zlec_rejestry' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'NN01');
UPDATE iksys.a2 SET cv_algor = true
WHERE (id_a1, mapping_name) IN (SELECT a.id, c FROM iksys.a1 a, (VALUES ('NN01', 'nr_rejestracyjny'), ('NN01CZESCI', 'cena_fak')) v (p, c) WHERE a.object_name = v.p);

-- Menu: the stocktake groups and sheets beside the priced sheets; the registers.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES
    ('MMN1NI01', 'MenuItem', 'Grupy inwentaryzacyjne', 'OpenTab', 'TABNI01|', '', NULL),
    ('MMN1NI02', 'MenuItem', 'Arkusze spisowe bez cen', 'OpenTab', 'TABNI02|', '', NULL),
    ('MMN1NA01', 'MenuItem', 'Rejestry narzędziowni', 'OpenTab', 'TABNA01|', '', NULL),
    ('NI01_rok', 'ToolText', '', NULL, NULL, '', 'Rok'),
    ('TBNI01NARZGENASN', 'ToolButton', 'Generuj arkusze spisowe', 'RunAlgor', 'NARZGENASN|0', '', NULL),
    ('TBNI02ARKZCENAMI', 'ToolButton', 'Generuj arkusze z cenami', 'RunAlgor', 'ARKZCENAMI|0', '', NULL),
    ('TBNI02NI02SPEC', 'ToolButton', 'Pozycje arkusza', 'OpenSpec', 'NI02D|NI02SPEC', '', NULL),
    ('TBNI03NI03SPEC', 'ToolButton', 'Pozycje arkusza', 'OpenSpec', 'NI03D|NI03SPEC', '', NULL),
    ('TBNI03NI03DRU01', 'ToolButton', 'Arkusz spisu', 'RapGrid', 'NI03DRU01', '', NULL),
    ('TBNI03NI03DRU02', 'ToolButton', 'Arkusz spisu z kartoteką', 'RapGrid', 'NI03DRU02', '', NULL),
    ('TBNI04NI04SPEC', 'ToolButton', 'Pozycje różnic', 'OpenSpec', 'NI04D|NI04SPEC', '', NULL),
    ('TBNN01NN01CZESCI', 'ToolButton', 'Części', 'OpenSpec', 'NN01CZESCID|NN01CZESCI', '', NULL),
    ('TBNN01NN01CZAS', 'ToolButton', 'Czas pracy', 'OpenSpec', 'NN01CZASD|NN01CZAS', '', NULL),
    ('TBNN01KASUJF', 'ToolButton', 'Usuń fakturę', 'RunAlgor', 'NAPRAWAZLECKASUJF|0', '', NULL),
    ('TBNN01NN01DRU3', 'ToolButton', 'Karta zlecenia (2 egz.)', 'RapGrid', 'NN01DRU3', '', NULL),
    ('TBNR01NASTAN', 'ToolButton', 'Stan narzędziowni', 'RapGrid', 'NASTAN', '', NULL),
    ('TBNR01NASTANMIE', 'ToolButton', 'Stan wg miejsc', 'RapGrid', 'NASTANMIE', '', NULL),
    ('TBNR01NASTANUZ', 'ToolButton', 'Stan wg użytkowników', 'RapGrid', 'NASTANUZ', '', NULL),
    ('TBNA01NA01DRU', 'ToolButton', 'Deklaracja dokumentów', 'RapGrid', 'NA01DRU', '', NULL);

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1NI01', 7), ('MMN1', NULL, 'MMN1NI02', 8), ('MMN1', NULL, 'MMN1NA01', 9),
    ('TABNI01', NULL, 'NI01', 1), ('TABNI02', NULL, 'NI02', 1), ('TABNA01', NULL, 'NA01', 1),
    ('NI02D', NULL, 'NI02SPEC', 1), ('NI03D', NULL, 'NI03SPEC', 1), ('NI04D', NULL, 'NI04SPEC', 1),
    ('NN01CZESCID', NULL, 'NN01CZESCI', 1), ('NN01CZASD', NULL, 'NN01CZAS', 1),
    ('TBNI01', NULL, 'NI01_rok', 1), ('TBNI01', NULL, 'TBNI01NARZGENASN', 2),
    ('TBNI02', NULL, 'TBNI02ARKZCENAMI', 1), ('TBNI02', NULL, 'TBNI02NI02SPEC', 2),
    ('TBNI03', NULL, 'TBNI03NI03SPEC', 2), ('TBNI03', NULL, 'TBNI03NI03DRU01', 3), ('TBNI03', NULL, 'TBNI03NI03DRU02', 4),
    ('TBNI04', NULL, 'TBNI04NI04SPEC', 3),
    ('TBNN01', NULL, 'TBNN01NN01CZESCI', 3), ('TBNN01', NULL, 'TBNN01NN01CZAS', 4), ('TBNN01', NULL, 'TBNN01KASUJF', 5),
    ('TBNN01', NULL, 'TBNN01NN01DRU3', 6),
    ('TBNR01', NULL, 'TBNR01NASTAN', 3), ('TBNR01', NULL, 'TBNR01NASTANMIE', 4), ('TBNR01', NULL, 'TBNR01NASTANUZ', 5),
    ('TBNA01', NULL, 'TBNA01NA01DRU', 1);

-- The documents (NR01) follow the register and document kind picked on their tool strip: the
-- kind's operation and kit flag show the columns that kind fills (NR01 at open, NR01_id_na_dowody
-- on a change, after NR01_id_na_rejestry reloads the kinds); a document's date is checked against
-- the computed month (NR01_data).
ALTER TABLE na_dowody ADD COLUMN IF NOT EXISTS b_zestaw boolean;
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS b_remont boolean;
UPDATE iksys.a1 SET _select = 'id, numer, id_na_rejestry, id_na_dowody, data, zlepr, id_kontr_perso, id_na_miejsca, id_ks_faz, b_remont', av_algor = true,
    enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,TBNR01'
WHERE object_name = 'NR01';
-- The repair orders' analytic codes (sub1-sub8), shown by the register's sales variant (COMBOSUB).
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text,
    ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text,
    ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text;
UPDATE iksys.a1 SET _select = _select || ', z.sub1, z.sub2, z.sub3, z.sub4, z.sub5, z.sub6, z.sub7, z.sub8' WHERE object_name = 'NN01';
-- A kit's items take the name, unit, group and type of the tool picked (NS01ZESTAW_id_na_slin_z).
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS id_na_typy bigint;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS statu boolean;
ALTER TABLE na_slin_zestaw ADD COLUMN IF NOT EXISTS id_na_slin_z bigint, ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS id_na_jmiar bigint,
    ADD COLUMN IF NOT EXISTS id_na_grupy bigint, ADD COLUMN IF NOT EXISTS id_na_typy bigint;
UPDATE iksys.a1 SET _select = 'z.id, z.id_na_velsavik_pozycje, z.ilosc, z.id_na_slin_z, z.nazwa, z.id_na_jmiar, z.id_na_grupy, z.id_na_typy', enable_update = true
WHERE object_name = 'NS01ZESTAW';
-- The archived indexes (NS01A), returned to the dictionary by BNS01ARCHRETURN.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, av_algor, "ToolStrips") VALUES
    ('NS01A', 'Słownik indeksów archiwalnych', 'id, indek, nazwa', 'na_slin', 'coalesce(statu, false)', 'indek', false, 'TBNS01A');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '[a-z_]+\.|\s', '', 'g'), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'NS01A'
    OR a.object_name IN ('NR01', 'NN01', 'NS01ZESTAW') AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET grid_edit = 'C', var_ctrl = 2, cv_algor = true, tekst = v.tekst, cb_select = v.cb
FROM iksys.a1 a, (VALUES
    ('id_na_rejestry', 'Rejestr', 'SELECT id AS v, rejestr || '' '' || coalesce(nazwa, '''') AS k FROM na_rejestry ORDER BY rejestr'),
    ('id_na_dowody', 'Dokument', 'SELECT id AS v, coalesce(typdo, '''') || '' '' || coalesce(nazwa, '''') AS k FROM na_dowody ORDER BY typdo'))
    v (name, tekst, cb)
WHERE a.object_name = 'NR01' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.name;
UPDATE iksys.a2 SET cv_algor = true
WHERE (id_a1, mapping_name) IN (SELECT a.id, c FROM iksys.a1 a, (VALUES ('NR01', 'data'), ('NS01ZESTAW', 'id_na_slin_z'), ('NN01', 'sub1'), ('NN01', 'sub2'),
    ('NN01', 'sub3'), ('NN01', 'sub4'), ('NN01', 'sub5'), ('NN01', 'sub6'), ('NN01', 'sub7'), ('NN01', 'sub8')) v (p, c) WHERE a.object_name = v.p);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMN1NS01A', 'MenuItem', 'Słownik indeksów archiwalnych', 'OpenTab', 'TABNS01A|', ''),
    ('TBNS01ARCHRETURN', 'ToolButton', 'Przywróć do słownika', 'RunAlgor', 'BNS01ARCHRETURN|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1NS01A', 10), ('TABNS01A', NULL, 'NS01A', 1), ('TBNS01A', NULL, 'TBNS01ARCHRETURN', 1);
-- The module form reads the N1 module's period (its month for the archive checks of NI01, NI02SPEC,
-- NI03SPEC, NARZGENASN).
UPDATE iksys.a7 SET click_par = 'N1 Narzędziownia|:modul;N1;:nrFormatki;14|1|MMN1' WHERE object_name = 'MMN1' OR object_name = 'MMMODN1';

-- A document's lines (NR01SPEC) open below it (OpenSpec): the document's kind (its operation) and
-- register show the columns the kind fills and the line and document values; a line takes its
-- tool from the scanned code, the receipt line picked (NKPRKROPKI, the oldest batch with stock when
-- the one picked has none) or the lending line returned (NKPRKROPKIZ, with the price list's
-- settlement), the tool picked from the register's dictionary (NSLINKROPKI).
ALTER TABLE na_velsavik ADD COLUMN IF NOT EXISTS id_na_cennik bigint;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_slin_z bigint, ADD COLUMN IF NOT EXISTS id_na_slin_zestaw bigint,
    ADD COLUMN IF NOT EXISTS b_auto_lu boolean, ADD COLUMN IF NOT EXISTS rodz_roz text, ADD COLUMN IF NOT EXISTS roz_cena numeric,
    ADD COLUMN IF NOT EXISTS roz_cena_obsl numeric, ADD COLUMN IF NOT EXISTS roz_cena_post numeric, ADD COLUMN IF NOT EXISTS roz_cena_pracy numeric;
ALTER TABLE na_slin_zestaw ADD COLUMN IF NOT EXISTS id_na_slin bigint, ADD COLUMN IF NOT EXISTS cena numeric;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS zestaw boolean NOT NULL DEFAULT false;
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS id_na_aslin bigint;
CREATE TABLE IF NOT EXISTS na_typy (id bigserial PRIMARY KEY, typ text);
CREATE TABLE IF NOT EXISTS na_cennik_poz (id bigserial PRIMARY KEY, id_na_cennik bigint, id_na_slin bigint, d_od date, rodz_roz text,
    cena numeric, cena_obsl numeric, cena_post numeric, cena_pracy numeric);
-- The tool store's lines with their document, tool, group and type (the lookups' rows).
CREATE OR REPLACE VIEW v_na_kpr AS
    SELECT p.id, p.id_na_velsavik, p.opera, p.id_na_slin, p.id_na_slin_z, p.nazwa, p.id_na_jmiar, p.cena, p.kod_kreskowy,
           p.ilosc, p.stan_m, p.stan_o, p.stan_d, v.id_na_rejestry, v.id_kontr_perso, v.id_na_miejsca, v.data, s.indek, g.grupa, t.typ
    FROM na_velsavik_pozycje p JOIN na_velsavik v ON v.id = p.id_na_velsavik LEFT JOIN na_slin s ON s.id = p.id_na_slin
    LEFT JOIN na_grupy g ON g.id = s.id_na_grupy LEFT JOIN na_typy t ON t.id = s.id_na_typy;

UPDATE iksys.a1 SET _select = 'v.id, v.numer, v.id_na_rejestry, v.id_na_dowody, v.data, v.zlepr, v.id_kontr_perso, v.id_na_miejsca, v.id_ks_faz, v.b_remont, d.opera, v.id_na_cennik',
    _from = 'na_velsavik v LEFT JOIN na_dowody d ON d.id = v.id_na_dowody', _order_by = 'v.id'
WHERE object_name = 'NR01';
UPDATE iksys.a1 SET _select = 'p.id, p.kod_kreskowy, p.id_na_velsavik_pozycje, p.id_na_velsavik_pozycje_z, p.id_na_velsavik, p.opera, p.id_na_slin, p.nazwa, p.id_na_jmiar, '
    || 'p.ilosc, p.cena, p.id_na_slin_z, p.id_na_slin_zestaw, p.b_auto_lu, p.rodz_roz, p.roz_cena, p.roz_cena_obsl, p.roz_cena_post, p.roz_cena_pracy',
    _where = 'p.id_na_velsavik = :MASTER.id', enable_insert = true, enable_delete = true, av_algor = true, "ToolStrips" = 'TBSTD'
WHERE object_name = 'NR01SPEC';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('NKPRKROPKI', 'Pozycje przyjęć', 'id, indek, nazwa, kod_kreskowy, cena, stan_d', 'v_na_kpr', 'indek', false, 'TBNKPRKROPKI'),
    ('NKPRKROPKIZ', 'Pozycje wypożyczeń', 'id, indek, nazwa, kod_kreskowy, cena, stan_o', 'v_na_kpr', 'indek', false, 'TBNKPRKROPKIZ'),
    ('NSLINKROPKI', 'Słownik indeksów', 'id, indek, nazwa, kod_kreskowy', 'na_slin', 'indek', false, 'TBNSLINKROPKI');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '[a-z_]+\.|\s', '', 'g'), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('NKPRKROPKI', 'NKPRKROPKIZ', 'NSLINKROPKI')
    OR a.object_name IN ('NR01', 'NR01SPEC') AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = v.kropki, cv_algor = v.cv
FROM iksys.a1 a, (VALUES ('id_na_velsavik_pozycje', 'NKPRKROPKI', true), ('id_na_velsavik_pozycje_z', 'NKPRKROPKIZ', true), ('id_na_slin', 'NSLINKROPKI', false))
    v (name, kropki, cv)
WHERE a.object_name = 'NR01SPEC' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.name;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES
    ('TBNR01NR01SPEC', 'ToolButton', 'Pozycje dokumentu', 'OpenSpec', 'NR01D|NR01SPEC', '', NULL),
    ('NKPRKROPKI_ind', 'ToolText', '', NULL, NULL, '', 'Indeks'), ('NKPRKROPKI_naz', 'ToolText', '', NULL, NULL, '', 'Nazwa'),
    ('NKPRKROPKIZ_ind', 'ToolText', '', NULL, NULL, '', 'Indeks'), ('NKPRKROPKIZ_naz', 'ToolText', '', NULL, NULL, '', 'Nazwa'),
    ('NSLINKROPKI_ind', 'ToolText', '', NULL, NULL, '', 'Indeks'), ('NSLINKROPKI_naz', 'ToolText', '', NULL, NULL, '', 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('NR01D', NULL, 'NR01SPEC', 1), ('TBNR01', NULL, 'TBNR01NR01SPEC', 6),
    ('NKPRKROPKI', NULL, 'NKPRKROPKI', 1), ('NKPRKROPKIZ', NULL, 'NKPRKROPKIZ', 1), ('NSLINKROPKI', NULL, 'NSLINKROPKI', 1),
    ('TBNKPRKROPKI', NULL, 'NKPRKROPKI_ind', 1), ('TBNKPRKROPKI', NULL, 'NKPRKROPKI_naz', 2),
    ('TBNKPRKROPKIZ', NULL, 'NKPRKROPKIZ_ind', 1), ('TBNKPRKROPKIZ', NULL, 'NKPRKROPKIZ_naz', 2),
    ('TBNSLINKROPKI', NULL, 'NSLINKROPKI_ind', 1), ('TBNSLINKROPKI', NULL, 'NSLINKROPKI_naz', 2);

-- The index dictionary (NS01): its own rules (a kit flag kept while the kit has items, an index
-- added only under a picked kind, for firms DEM and WELBELOR the user, place and value of the
-- current kit drawn below); its kind combo (NS01_id_na_aslin, '.+' for every kind).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('NS01', 'Słownik indeksów', 'id, indek, nazwa, zestaw, id_na_aslin, id_na_grupy, id_na_jmiar, kod_kreskowy', 'na_slin', 'NOT coalesce(statu, false)', 'indek', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, c.lp, c.name, CASE WHEN c.name = 'id_na_aslin' THEN 'Wyróżnik' ELSE c.name END, 'TextBox', CASE WHEN c.name = 'id_na_aslin' THEN 'C' ELSE 'G' END,
    CASE WHEN c.name = 'id_na_aslin' THEN 'SELECT v, k FROM (SELECT 0 AS o, ''.+'' AS v, ''.+'' AS k UNION ALL SELECT 1, id::text, aslin FROM na_aslin) x ORDER BY o, k' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'NS01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMN1NS01', 'MenuItem', 'Słownik indeksów', 'OpenTab', 'TABNS01|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMN1', NULL, 'MMN1NS01', 2), ('TABNS01', NULL, 'NS01', 1);
-- Jobs whose server functions are shown nowhere (they stop at the call): a dictionary index's new
-- number (BNS01NUMER, narz.numer_welbelor) and the phone numbers of the repair orders to a
-- spreadsheet (NATELEFON, iksys.extract_string).
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBNS01' WHERE object_name = 'NS01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('TBNS01NUMER', 'ToolButton', 'Zmień numer', 'RunAlgor', 'BNS01NUMER|0', ''),
    ('TBNN01NATELEFON', 'ToolButton', 'Eksport telefonów', 'RunAlgor', 'NATELEFON|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBNS01', NULL, 'TBNS01NUMER', 1), ('TBNN01', NULL, 'TBNN01NATELEFON', 7);

-- The repair orders as NN04 lists them (its register combo runs NN04_id_na_zlec_rejestry and
-- COMBOSUB 26, the vehicle's number fills the order from its latest one, NN04_nr_rejestracyjny;
-- the analytic codes NN04_sub1-8; the invoice's removal NAPRAWAZLECKASUJF refreshes it).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('NN04', 'Zlecenia napraw (NN04)', 'id, numer, id_mg_sprzedaz, id_na_zlec_rejestry, data, d_od, d_do, nr_rejestracyjny, marka, zlepr, id_kontr_perso, kierowca, '
        || 'id_mg_spzap, dni_termp, vin, pojemnosc, ladownosc, rok_produkcji, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8', 'na_zlec_naprawy', 'id',
        true, true, true, true, 'TBSTD,TBNN04');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, cb_select)
SELECT a.id, c.lp, c.name, CASE WHEN c.name = 'id_na_zlec_rejestry' THEN 'Rejestr' ELSE c.name END, 'TextBox',
    CASE WHEN c.name = 'id_na_zlec_rejestry' THEN 'C' ELSE 'G' END, CASE WHEN c.name = 'id_na_zlec_rejestry' THEN 2 ELSE 0 END,
    c.name IN ('id_na_zlec_rejestry', 'nr_rejestracyjny') OR c.name LIKE 'sub_',
    CASE WHEN c.name = 'id_na_zlec_rejestry' THEN 'SELECT id AS v, rejestr || '' '' || coalesce(nazwa, '''') AS k FROM na_zlec_rejestry ORDER BY rejestr' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'NN04';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMN1NN04', 'MenuItem', 'Zlecenia napraw (NN04)', 'OpenTab', 'TABNN04|', ''),
    ('TBNN04KASUJF', 'ToolButton', 'Usuń fakturę', 'RunAlgor', 'NAPRAWAZLECKASUJF|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1NN04', 5), ('TABNN04', NULL, 'NN04', 1), ('TBNN04', NULL, 'TBNN04KASUJF', 1);

-- The module form's menu, grouped so that it fits: the tool store, the repair orders, stocktaking.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMN1NARZ', 'MenuItem', 'Narzędziownia', NULL, NULL, ''),
    ('MMN1NAPRAWY', 'MenuItem', 'Zlecenia napraw', NULL, NULL, ''),
    ('MMN1INW', 'MenuItem', 'Inwentaryzacja', NULL, NULL, '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMN1', NULL, 'MMN1NARZ', 1), ('MMN1', NULL, 'MMN1NAPRAWY', 2), ('MMN1', NULL, 'MMN1INW', 3);
-- (a group's items come after it: the builder places an item under a parent it has already made)
UPDATE iksys.a6 SET lpfor = lpfor + 10, parent = CASE WHEN object_name IN ('MMN1NN01', 'MMN1NN04') THEN 'MMN1NAPRAWY'
        WHEN object_name IN ('MMN1NI01', 'MMN1NI02', 'MMN1NI03', 'MMN1NI04') THEN 'MMN1INW' ELSE 'MMN1NARZ' END
WHERE dalvofen = 'MMN1' AND parent IS NULL AND object_name IN ('MMN1NR01', 'MMN1NS01', 'MMN1NS01ZESTAW', 'MMN1NS01A', 'MMN1NA01',
    'MMN1NN01', 'MMN1NN04', 'MMN1NI01', 'MMN1NI02', 'MMN1NI03', 'MMN1NI04');

-- written from their callers: 009 NaInwentaryzacja/NARZGENASN.cs and ARKZCENAMI.cs (with NI02SPEC, NI03SPEC
-- and OBLIROZNARZ's narz.na_inw_roznice). A group's book stock: the lines of the documents of its register
-- (and place, where it names one), held in the store (stan_m) and lent (stan_o).
-- The count sheet of group _id, made anew (earlier ones deleted): a line per tool the group holds or has lent,
-- in index order, with its bar code, the counts left to fill in. 0 made.
CREATE OR REPLACE FUNCTION narz.na_asn(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE a bigint;
BEGIN
    DELETE FROM na_arkusze_inw_poz WHERE id_na_arkusze_inw IN (SELECT id FROM na_arkusze_inw WHERE id_na_grupy_inw = _id);
    DELETE FROM na_arkusze_inw WHERE id_na_grupy_inw = _id;
    INSERT INTO na_arkusze_inw (id_na_grupy_inw, nr_arkusza) VALUES (_id, 1) RETURNING id INTO a;
    INSERT INTO na_arkusze_inw_poz (id_na_arkusze_inw, id_na_slin, lporz, kod_kreskowy)
    SELECT a, s.id, row_number() OVER (ORDER BY s.indek, s.id), s.kod_kreskowy
    FROM na_slin s WHERE s.id IN (
        SELECT p.id_na_slin FROM na_grupy_inw g JOIN na_velsavik v ON v.id_na_rejestry IS NOT DISTINCT FROM g.id_na_rejestry
            AND (g.id_na_miejsca IS NULL OR v.id_na_miejsca = g.id_na_miejsca) JOIN na_velsavik_pozycje p ON p.id_na_velsavik = v.id
        WHERE g.id = _id GROUP BY p.id_na_slin HAVING sum(coalesce(p.stan_m, 0)) <> 0 OR sum(coalesce(p.stan_o, 0)) <> 0);
    RETURN 0;
END $$;
-- The priced sheets of the group of count sheet _id, made anew: one per count sheet, a line per counted line
-- with its tool's latest receipt price (opera '1'), the counts and the book stock in the store and lent. 0 made.
CREATE OR REPLACE FUNCTION narz.na_asn_c(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g bigint := (SELECT id_na_grupy_inw FROM na_arkusze_inw WHERE id = _id);
BEGIN
    DELETE FROM na_asn_zc_poz WHERE id_na_asn_zc IN (SELECT id FROM na_asn_zc WHERE id_na_grupy_inw = g);
    DELETE FROM na_asn_zc WHERE id_na_grupy_inw = g;
    INSERT INTO na_asn_zc (id_na_grupy_inw, nr_arkusza) SELECT g, nr_arkusza FROM na_arkusze_inw WHERE id_na_grupy_inw = g ORDER BY nr_arkusza;
    INSERT INTO na_asn_zc_poz (id_na_asn_zc, id_na_slin, lporz, kod_kreskowy, cena, i_spisana_n, i_narzedziowni, i_spisana_u, i_uzytkowaniu)
    SELECT zc.id, p.id_na_slin, p.lporz, p.kod_kreskowy,
           (SELECT r.cena FROM na_velsavik_pozycje r WHERE r.id_na_slin = p.id_na_slin AND r.opera = '1' ORDER BY r.id DESC LIMIT 1),
           p.i_spisana_n, coalesce(b.stan_m, 0), p.i_spisana_u, coalesce(b.stan_o, 0)
    FROM na_arkusze_inw a JOIN na_arkusze_inw_poz p ON p.id_na_arkusze_inw = a.id
    JOIN na_asn_zc zc ON zc.id_na_grupy_inw = g AND zc.nr_arkusza = a.nr_arkusza
    LEFT JOIN (SELECT q.id_na_slin, sum(coalesce(q.stan_m, 0)) stan_m, sum(coalesce(q.stan_o, 0)) stan_o
               FROM na_grupy_inw gr JOIN na_velsavik v ON v.id_na_rejestry IS NOT DISTINCT FROM gr.id_na_rejestry
                   AND (gr.id_na_miejsca IS NULL OR v.id_na_miejsca = gr.id_na_miejsca) JOIN na_velsavik_pozycje q ON q.id_na_velsavik = v.id
               WHERE gr.id = g GROUP BY q.id_na_slin) b ON b.id_na_slin = p.id_na_slin
    WHERE a.id_na_grupy_inw = g;
    RETURN 0;
END $$;
-- written from its caller: 009 NaFunkcje/NATELEFON.cs (the phone numbers in the repair orders' notes and
-- contacts): the strings of kind rodzaj found in tekst; 'telefon': nine or more digits, an optional leading +,
-- grouped by spaces or dashes.
CREATE OR REPLACE FUNCTION iksys.extract_string(tekst text, rodzaj text) RETURNS text[] LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE rodzaj WHEN 'telefon' THEN ARRAY(SELECT m[1] FROM regexp_matches(tekst, '(\+?\d(?:[ -]?\d){8,})', 'g') m) END
$$;
