-- Part 008's galvanizing, transport and production jobs (folders OcFunkcje, ZallelorFunkcje, Produkcja,
-- TorneVex): their buttons on the tool strips of the panels they read, and the server functions they call,
-- written from those callers.

-- PKPREJ3OBL / PKPREJ4OBL ("Wartość sprzedaży zaznaczonych raportów ... zł"): the sales value of the daily
-- work reports / wagon hires marked on the grid (GridSelRow: their ids joined by commas). A daily report
-- sells each kind of hours (an interval) (effective work, driving, standing, convoy, surveying and the three extra
-- kinds) at its price (PKPREJ3_cena_*); a wagon hire its days (ilosc) at the discounted day price
-- (PKPREJ4_ilosc, PKPREJ4_pr_rabatu: cena_dzien_rabat).
CREATE SCHEMA IF NOT EXISTS mg;
-- written from its caller: 008_QualaTroAlgorM1/src/ZallelorFunkcje/PKPREJ3OBL.cs
CREATE OR REPLACE FUNCTION mg.zallelor_dzienne_sprzedaz_zaznaczonych(_ids text) RETURNS numeric
    LANGUAGE sql AS $$
    SELECT coalesce(sum(round((SELECT sum(coalesce(extract(epoch FROM h.godz) / 3600 * h.cena, 0)) FROM (VALUES (godz_efekt, cena_efekt),
        (godz_przejazd, cena_przejazd), (godz_postoj, cena_postoj), (godz_konwoj, cena_konwoj), (godz_geodezja, cena_geodezja),
        (godz_dod_1, cena_dod_1), (godz_dod_2, cena_dod_2), (godz_dod_3, cena_dod_3)) h (godz, cena)), 2)), 0)
    FROM zallelor_raporty_dzienne WHERE id = ANY (string_to_array(_ids, ',')::bigint[])
$$;
-- written from its caller: 008_QualaTroAlgorM1/src/ZallelorFunkcje/PKPREJ4OBL.cs
CREATE OR REPLACE FUNCTION mg.zallelor_wagony_sprzedaz_zaznaczonych(_ids text) RETURNS numeric
    LANGUAGE sql AS $$
    SELECT coalesce(sum(round(ilosc * cena_dzien_rabat, 2)), 0)
    FROM zallelor_wagony WHERE id = ANY (string_to_array(_ids, ',')::bigint[])
$$;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBPKPREJ4' WHERE object_name = 'PKPREJ4';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PKPREJ3OBL', 'ToolButton', 'Wartość zaznaczonych raportów', 'RunAlgor', 'PKPREJ3OBL|0'),
    ('M1PKPREJ4OBL', 'ToolButton', 'Wartość zaznaczonych raportów', 'RunAlgor', 'PKPREJ4OBL|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPKPREJ3', NULL, 'M1PKPREJ3OBL', 2), ('TBPKPREJ4', NULL, 'M1PKPREJ4OBL', 1);

-- BOCR02C / BOCR05C: a goods receipt / release note of the galvanizing plant taken back from approved to
-- open (status 0, which BOCR02Z/BOCR05Z approve; a coloured row, which OCR02/OCR05 let edit and delete,
-- as the plant's started documents are coloured by BOCR03START/BOCR04START). BOCR05C refuses a release
-- already invoiced.
-- written from its callers: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR02C.cs (with BOCR02Z.cs, LantaRex/OCR02.cs)
CREATE OR REPLACE FUNCTION ocynk.pz_cofnij(_id_oc_przyjecie bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_przyjecie SET status = 0, icolor = 8 WHERE id = _id_oc_przyjecie RETURNING id $$;
-- written from its callers: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR05C.cs (with BOCR05Z.cs, LantaRex/OCR05.cs)
CREATE OR REPLACE FUNCTION ocynk.wz_cofnij(_id_oc_wydanie bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_wydanie SET status = 0, icolor = 8 WHERE id = _id_oc_wydanie RETURNING id $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR02C', 'ToolButton', 'Cofnij zatwierdzenie', 'RunAlgor', 'BOCR02C|0'),
    ('M1BOCR05C', 'ToolButton', 'Cofnij zatwierdzenie', 'RunAlgor', 'BOCR05C|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR02', NULL, 'M1BOCR02C', 2), ('TBOCR05', NULL, 'M1BOCR05C', 5);

-- OCR02SPEC (the goods receipt's lines, LantaRex/OCR02SPEC: the receipt side of the lines OCR05SPEC shows for
-- a release), opened below the receipt on OCR02: adding, editing and deleting refused once the receipt is
-- approved; the item fills its name and unit, the quantity to deduct is not over the quantity and the rest is
-- the weight in kg, the tag range ('Blaszka od' .. 'Blaszka do') runs forward.
CREATE TABLE IF NOT EXISTS ocynk.oc_przyjecie_spec (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_przyjecie_spec ADD COLUMN IF NOT EXISTS id_oc_przyjecie bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS ilosc numeric(14,3), ADD COLUMN IF NOT EXISTS odliczyc numeric(14,3), ADD COLUMN IF NOT EXISTS ilosc_kg numeric(14,3),
    ADD COLUMN IF NOT EXISTS blaszka_od integer, ADD COLUMN IF NOT EXISTS blaszka_do integer;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCR02SPEC', 'Pozycje przyjęcia', 'id, lporz, nazwa, id_mg_slin, id_mg_jmiar, ilosc, odliczyc, ilosc_kg, blaszka_od, blaszka_do',
        'ocynk.oc_przyjecie_spec', 'id_oc_przyjecie = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name IN ('id_mg_slin', 'ilosc', 'odliczyc', 'blaszka_od', 'blaszka_do') FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCR02SPEC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1OCR02SPEC', 'ToolButton', 'Pozycje przyjęcia', 'OpenSpec', 'OCR02D|OCR02SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR02', NULL, 'M1OCR02SPEC', 3), ('OCR02D', NULL, 'OCR02SPEC', 1);

-- OCR03_id_sl_trawersa: the traverse chosen for a hanging is checked; what the check returns, when not empty,
-- is shown. A traverse is taken while a hanging of it has started and no unhanging of that hanging has ended
-- (BOCR03START, BOCR04STOP). OCR03's hangings are added and edited (its A04, A06 let them).
-- written from its caller: 008_QualaTroAlgorM1/src/PrilaTro/OCR03_id_sl_trawersa.cs
CREATE OR REPLACE FUNCTION ocynk.trawersa_status(_id_sl_trawersa bigint) RETURNS text
    LANGUAGE sql AS $$
    SELECT coalesce(string_agg('Trawersa ' || t.numer || ' jest podwieszona od ' || to_char(p.data_start, 'YYYY-MM-DD HH24:MI') || ' i nie została odwieszona.',
        E'\n' ORDER BY p.data_start), '')
    FROM ocynk.oc_podwieszanie p JOIN ocynk.sl_trawersa t ON t.id = p.id_sl_trawersa
    WHERE p.id_sl_trawersa = _id_sl_trawersa AND p.data_start IS NOT NULL
        AND NOT EXISTS (SELECT 1 FROM ocynk.oc_odwieszanie o WHERE o.id_oc_podwieszanie = p.id AND o.data_koniec IS NOT NULL)
$$;
UPDATE iksys.a1 SET enable_insert = true, enable_update = true WHERE object_name = 'OCR03';
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'id_sl_trawersa' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'OCR03');

-- PRO13 (the cutting lists: the lines of the outside production orders, by list number and year): found by
-- the project's full number (PRO13_projektw), by the list's number/year (PRO13_nrlisty) or by a scanned code
-- (PRO13_kodkreskowy: '/order' or a line id), each run by Enter in its tool-strip field as its column's
-- routine 3; BPRO13Z marks the chosen (or marked) lines done or not done. The line's name, quantity and the
-- order's project and number as PRO12_kodkreskowy reads them.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS numer integer, ADD COLUMN IF NOT EXISTS rok_kal integer,
    ADD COLUMN IF NOT EXISTS id_projekt bigint;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS nazwa_1 text, ADD COLUMN IF NOT EXISTS ilosc_1 numeric(14,3),
    ADD COLUMN IF NOT EXISTS realizacja boolean;
CREATE OR REPLACE VIEW produkcja.v_lista_ciec AS
    SELECT p.id, p.id AS id_mg_zam_obce_poz, p.id_mg_zam_obce, o.id_projekt, o.numer, o.rok_kal, p.lporz, p.nazwa_1, p.ilosc_1,
        p.realizacja
    FROM mg_zam_obce_poz p JOIN mg_zam_obce o ON o.id = p.id_mg_zam_obce;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO13', 'Listy cięć', 'id, numer, rok_kal, lporz, nazwa_1, ilosc_1, realizacja', 'produkcja.v_lista_ciec', 'false',
        'numer, lporz', false, false, false, false, 'TBPRO13');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name IN ('projektw', 'nrlisty', 'kodkreskowy') FROM iksys.a1 a,
    unnest(string_to_array(a._select || ', projektw, nrlisty, kodkreskowy', ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO13';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRO13', 'MenuItem', 'Listy cięć', 'OpenTab', 'TABPRO13|', NULL),
    ('PRO13_projektw', 'ToolText', '', NULL, NULL, 'Projekt'),
    ('PRO13_nrlisty', 'ToolText', '', NULL, NULL, 'Nr listy'),
    ('PRO13_kodkreskowy', 'ToolText', '', NULL, NULL, 'Kod kreskowy'),
    ('M1BPRO13Z', 'ToolButton', 'Realizacja', 'RunAlgor', 'BPRO13Z|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO13', 81), ('TABPRO13', NULL, 'PRO13', 1),
    ('TBPRO13', NULL, 'PRO13_projektw', 1), ('TBPRO13', NULL, 'PRO13_nrlisty', 2), ('TBPRO13', NULL, 'PRO13_kodkreskowy', 3), ('TBPRO13', NULL, 'M1BPRO13Z', 4);

-- PRO14PM_kod_kreskowy: a material draw's item found by the barcode typed or scanned into the draw (among the
-- items of the item list 'M1'); with one such item it is set on the draw and the cursor goes to the quantity.
ALTER TABLE produkcja.pobor_materialu ADD COLUMN IF NOT EXISTS kod_kreskowy text, ADD COLUMN IF NOT EXISTS id_mg_slin bigint;
UPDATE iksys.a1 SET _select = _select || ', kod_kreskowy, id_mg_slin' WHERE object_name = 'PRO14PM';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 3 + c.lp, c.name, c.name, 'TextBox', c.name = 'kod_kreskowy' FROM iksys.a1 a,
    unnest(ARRAY['kod_kreskowy', 'id_mg_slin']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO14PM';

-- OCR09 (the galvanizing goods receipts searched): each of its tool-strip fields (the client's name, the
-- receipt's number, a line's number, a tag number), as typed, runs OCR09_szukaj, which lists the receipts
-- ocynk.szukaj_pz finds. An empty field does not narrow the search; with all of them empty nothing is listed.
ALTER TABLE ocynk.oc_przyjecie ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS numer integer,
    ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS godzina text, ADD COLUMN IF NOT EXISTS zlepr varchar(1),
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
-- written from its caller: 008_QualaTroAlgorM1/src/PrilaTro/OCR09_szukaj.cs (the client's name matched in the
-- contractor's names, the receipt by its number, a line by its number (lporz), a tag within a line's range)
CREATE OR REPLACE FUNCTION ocynk.szukaj_pz(_klient text, _pz text, _pp text, _blaszka text) RETURNS SETOF record
    LANGUAGE sql STABLE AS $$
    SELECT p.id, p.rok_kal, p.numer, p.data, p.godzina, p.zlepr, p.id_kontr_perso
    FROM ocynk.oc_przyjecie p
    LEFT JOIN kontr_perso kp ON kp.id = p.id_kontr_perso LEFT JOIN kontr k ON k.id = kp.id_kontr
    WHERE (_klient = '' OR concat_ws(' ', k.skrot, k.nazwa1, k.nazwa2, k.nazwa3) ILIKE '%' || _klient || '%')
        AND (_pz = '' OR p.numer::text = _pz)
        AND (_pp = '' OR EXISTS (SELECT 1 FROM ocynk.oc_przyjecie_spec s WHERE s.id_oc_przyjecie = p.id AND s.lporz::text = _pp))
        AND (_blaszka = '' OR EXISTS (SELECT 1 FROM ocynk.oc_przyjecie_spec s WHERE s.id_oc_przyjecie = p.id
            AND _blaszka ~ '^[0-9]+$' AND _blaszka::integer BETWEEN s.blaszka_od AND coalesce(s.blaszka_do, s.blaszka_od)))
    ORDER BY p.rok_kal, p.numer
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCR09', 'Wyszukiwanie przyjęć', 'id, rok_kal, numer, data, godzina, zlepr, id_kontr_perso',
        'ocynk.szukaj_pz('''', '''', '''', '''') x (id bigint, rok_kal smallint, numer integer, data date, godzina text, zlepr character varying(1), id_kontr_perso bigint)',
        'false', 'id', false, false, false, false, 'TBOCR09');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCR09';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMOCR09', 'MenuItem', 'Wyszukiwanie przyjęć', 'OpenTab', 'TABOCR09|', NULL),
    ('OCR09_klient', 'ToolText', '', NULL, NULL, 'Klient'),
    ('OCR09_pz', 'ToolText', '', NULL, NULL, 'Nr PZ'),
    ('OCR09_pp', 'ToolText', '', NULL, NULL, 'Nr pozycji'),
    ('OCR09_blaszk', 'ToolText', '', NULL, NULL, 'Nr blaszki');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1OCR', 'MMOCR09', 95), ('TABOCR09', NULL, 'OCR09', 1),
    ('TBOCR09', NULL, 'OCR09_klient', 1), ('TBOCR09', NULL, 'OCR09_pz', 2), ('TBOCR09', NULL, 'OCR09_pp', 3), ('TBOCR09', NULL, 'OCR09_blaszk', 4);

-- OCP08 (the galvanizing plant's clients: the contractors it has taken goods in from), searched as the
-- client's short name, name or number is typed (OCP08_klient).
CREATE OR REPLACE VIEW ocynk.klienci AS
    SELECT k.id, k.nr_kontr, k.skrot, k.nazwa1, k.ulica, k.kod, k.miejsce, k.nip FROM kontr k
    WHERE EXISTS (SELECT 1 FROM ocynk.oc_przyjecie p JOIN kontr_perso kp ON kp.id = p.id_kontr_perso WHERE kp.id_kontr = k.id);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCP08', 'Klienci ocynkowni', 'id, nr_kontr, skrot, nazwa1, ulica, kod, miejsce, nip', 'ocynk.klienci', NULL, 'nr_kontr', false, false, false, false, 'TBOCP08');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCP08';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMOCP08', 'MenuItem', 'Klienci ocynkowni', 'OpenTab', 'TABOCP08|', NULL),
    ('OCP08_klient', 'ToolText', '', NULL, NULL, 'Klient');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1OCR', 'MMOCP08', 96), ('TABOCP08', NULL, 'OCP08', 1),
    ('TBOCP08', NULL, 'OCP08_klient', 1);
