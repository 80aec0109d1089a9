-- Part 008's jobs of folders OcFunkcje and PrilaTro: a hanging's goods (OCR03, "Podwieszanie"). Two tabs below
-- the hanging: the goods waiting for galvanizing (OCR03SPEC, the view ocynk.do_cynkowania) and the goods hung on the
-- hanging's traverse (OCR03SPEC2, ocynk.oc_podwieszanie_spec); ocynk.towar_trawersa moves goods between them.
-- written from its callers: 008 OcFunkcje/BOCR03SPEC*.cs, BOCR03SPECU.cs, PrilaTro/OCR03SPEC_kod_paczki.cs,
-- LantaRex/OCR03SPEC.cs, OCR03SPEC2.cs (the hung weight, sum(ilosc_kg) of the hanging's lines)
ALTER TABLE ocynk.oc_podwieszanie_spec ADD COLUMN IF NOT EXISTS ilosc numeric(14,3), ADD COLUMN IF NOT EXISTS ilosc_kg numeric(14,3);

-- A receipt line waits for galvanizing while some of its pieces (or, without pieces, its weight) are hung on no traverse.
CREATE OR REPLACE VIEW ocynk.do_cynkowania AS
    SELECT s.id, p.numer, s.lporz, s.nazwa, s.ilosc - coalesce(h.ilosc, 0) AS ilosc, s.ilosc_kg - coalesce(h.ilosc_kg, 0) AS ilosc_kg,
        s.id_kr_paczki, p.id_kontr_perso, s.id_oc_przyjecie
    FROM ocynk.oc_przyjecie_spec s JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie
    LEFT JOIN (SELECT id_oc_przyjecie_spec, sum(ilosc) AS ilosc, sum(ilosc_kg) AS ilosc_kg FROM ocynk.oc_podwieszanie_spec GROUP BY 1) h
        ON h.id_oc_przyjecie_spec = s.id
    WHERE coalesce(s.ilosc - coalesce(h.ilosc, 0), s.ilosc_kg - coalesce(h.ilosc_kg, 0)) > 0;

-- ocynk.towar_trawersa(operation, hanging, receipt lines, hung lines, quantity, percent), the lines as comma lists:
-- 'insert' hangs the receipt lines' waiting goods on the hanging (all, or the pieces or percent given), added to their
-- line there; 'delete' takes the hung lines off (all, or the pieces or percent given); 'update' leaves on a hung line
-- the kilograms (quantity) or pieces (percent's place) given, the rest waiting again. Weight follows the pieces.
CREATE OR REPLACE FUNCTION ocynk.towar_trawersa(_op text, _id_oc_podwieszanie bigint, _id_oc_przyjecie_spec text,
    _id_oc_podwieszanie_spec text, _ilosc text, _procent text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    r record;
    n numeric := nullif(replace(trim(coalesce(_ilosc, '')), ',', '.'), '')::numeric;
    pr numeric := nullif(replace(trim(coalesce(_procent, '')), ',', '.'), '')::numeric;
    k numeric;
BEGIN
    IF _op = 'insert' THEN
        FOR r IN SELECT * FROM ocynk.do_cynkowania WHERE id = ANY (string_to_array(_id_oc_przyjecie_spec, ',')::bigint[]) LOOP
            k := least(1, coalesce(n / nullif(r.ilosc, 0), pr / 100, 1));
            UPDATE ocynk.oc_podwieszanie_spec SET ilosc = ilosc + r.ilosc * k, ilosc_kg = ilosc_kg + r.ilosc_kg * k
            WHERE id_oc_podwieszanie = _id_oc_podwieszanie AND id_oc_przyjecie_spec = r.id;
            IF NOT FOUND THEN
                INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc, ilosc_kg)
                VALUES (_id_oc_podwieszanie, r.id, r.ilosc * k, r.ilosc_kg * k);
            END IF;
        END LOOP;
    ELSE
        FOR r IN SELECT * FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = _id_oc_podwieszanie
            AND id = ANY (string_to_array(_id_oc_podwieszanie_spec, ',')::bigint[]) LOOP
            IF _op = 'update' THEN
                k := coalesce(n / nullif(r.ilosc_kg, 0), pr / nullif(r.ilosc, 0));
            ELSE
                k := 1 - coalesce(n / nullif(r.ilosc, 0), pr / 100, 1);
            END IF;
            k := greatest(0, least(1, k));
            IF k = 0 THEN
                DELETE FROM ocynk.oc_podwieszanie_spec WHERE id = r.id;
            ELSE
                UPDATE ocynk.oc_podwieszanie_spec SET ilosc = ilosc * k, ilosc_kg = ilosc_kg * k WHERE id = r.id;
            END IF;
        END LOOP;
    END IF;
END $$;

-- Two tabs below OCR03 (the hanging their master; OCR03SPEC2 reloads each time it is shown, as the host lists it; own scripts off: OCR03SPEC's and OCR03SPEC2's routines paint the requirements and the weight
-- into a picture box the tabs lack). OCR03SPEC's strip: the scanned package code (OCR03SPEC_kod_paczki, at Enter),
-- "Podwieś" (BOCR03SPEC 1), "Podwieś część" (2), the list without or with the own goods (BOCR03SPECU 0/1, each
-- hiding itself); OCR03SPEC2's: "Zdejmij" (4), "Zdejmij część" (3), "Podział trawersa" (5).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCR03SPEC', 'Towar do podwieszenia', 'id, numer, lporz, nazwa, ilosc, ilosc_kg, id_kr_paczki, id_kontr_perso', 'ocynk.do_cynkowania', NULL,
        'numer, lporz, id', false, false, false, false, 'TBOCR03SPEC'),
    ('OCR03SPEC2', 'Towar na trawersie', 'id, id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc, ilosc_kg', 'ocynk.oc_podwieszanie_spec',
        'id_oc_podwieszanie = :MASTER.id', 'id', false, false, false, false, 'TBOCR03SPEC2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OCR03SPEC', 'OCR03SPEC2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, -1, 'kod_paczki', 'Kod paczki', 'TextBox', 'T', true FROM iksys.a1 a WHERE a.object_name = 'OCR03SPEC';
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'OCR03SPEC,OCR03SPEC|OCR03SPEC2,OCR03SPEC2' WHERE object_name = 'OCR03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR03SPEC1', 'ToolButton', 'Podwieś', 'RunAlgor', 'BOCR03SPEC|1'),
    ('M1BOCR03SPEC2', 'ToolButton', 'Podwieś część', 'RunAlgor', 'BOCR03SPEC|2'),
    ('BOCR03SPECU', 'ToolButton', 'Bez towaru własnego', 'RunAlgor', 'BOCR03SPECU|0'),
    ('BOCR03SPECP', 'ToolButton', 'Cały towar', 'RunAlgor', 'BOCR03SPECU|1'),
    ('M1BOCR03SPEC4', 'ToolButton', 'Zdejmij', 'RunAlgor', 'BOCR03SPEC|4'),
    ('M1BOCR03SPEC3', 'ToolButton', 'Zdejmij część', 'RunAlgor', 'BOCR03SPEC|3'),
    ('M1BOCR03SPEC5', 'ToolButton', 'Podział trawersa', 'RunAlgor', 'BOCR03SPEC|5');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('OCR03SPEC', NULL, 'OCR03SPEC', 1), ('OCR03SPEC2', NULL, 'OCR03SPEC2', 1),
    ('TBOCR03SPEC', NULL, 'M1BOCR03SPEC1', 1), ('TBOCR03SPEC', NULL, 'M1BOCR03SPEC2', 2), ('TBOCR03SPEC', NULL, 'BOCR03SPECU', 3),
    ('TBOCR03SPEC', NULL, 'BOCR03SPECP', 4), ('TBOCR03SPEC2', NULL, 'M1BOCR03SPEC4', 1), ('TBOCR03SPEC2', NULL, 'M1BOCR03SPEC3', 2),
    ('TBOCR03SPEC2', NULL, 'M1BOCR03SPEC5', 3);

-- An unloading's goods (OCR04, "Odwieszanie"), two tabs below it as OCR03's: the goods of its hanging still on the traverse
-- (OCR04SPEC) and the goods unloaded (OCR04SPEC2, ocynk.oc_odwieszanie_spec); ocynk.towar_odwieszanie moves them, as
-- towar_trawersa does, all or the pieces or percent given. A finished unloading (status over 1) is not changed (BOCR04SPEC
-- reads the master's status, which OCR04 now lists).
-- written from its callers: 008 OcFunkcje/BOCR04SPEC.cs, LantaRex/OCR04SPEC.cs
CREATE TABLE IF NOT EXISTS ocynk.oc_odwieszanie_spec (id bigserial PRIMARY KEY, id_oc_odwieszanie bigint, id_oc_podwieszanie_spec bigint,
    ilosc numeric(14,3), ilosc_kg numeric(14,3));
CREATE OR REPLACE VIEW ocynk.oc_podwieszanie_spec_na_trawersie AS
    SELECT s.id, s.id_oc_podwieszanie, s.id_oc_przyjecie_spec, p.nazwa, s.ilosc - coalesce(o.ilosc, 0) AS ilosc,
        s.ilosc_kg - coalesce(o.ilosc_kg, 0) AS ilosc_kg, p.id_kr_paczki
    FROM ocynk.oc_podwieszanie_spec s LEFT JOIN ocynk.oc_przyjecie_spec p ON p.id = s.id_oc_przyjecie_spec
    LEFT JOIN (SELECT id_oc_podwieszanie_spec, sum(ilosc) AS ilosc, sum(ilosc_kg) AS ilosc_kg FROM ocynk.oc_odwieszanie_spec GROUP BY 1) o
        ON o.id_oc_podwieszanie_spec = s.id
    WHERE coalesce(s.ilosc - coalesce(o.ilosc, 0), s.ilosc_kg - coalesce(o.ilosc_kg, 0)) > 0;
CREATE OR REPLACE FUNCTION ocynk.towar_odwieszanie(_op text, _id_oc_odwieszanie bigint, _ids text, _ilosc text, _procent text)
    RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    r record;
    n numeric := nullif(replace(trim(coalesce(_ilosc, '')), ',', '.'), '')::numeric;
    pr numeric := nullif(replace(trim(coalesce(_procent, '')), ',', '.'), '')::numeric;
    k numeric;
BEGIN
    IF _op = 'insert' THEN
        FOR r IN SELECT * FROM ocynk.oc_podwieszanie_spec_na_trawersie WHERE id = ANY (string_to_array(_ids, ',')::bigint[]) LOOP
            k := least(1, coalesce(n / nullif(r.ilosc, 0), pr / 100, 1));
            UPDATE ocynk.oc_odwieszanie_spec SET ilosc = ilosc + r.ilosc * k, ilosc_kg = ilosc_kg + r.ilosc_kg * k
            WHERE id_oc_odwieszanie = _id_oc_odwieszanie AND id_oc_podwieszanie_spec = r.id;
            IF NOT FOUND THEN
                INSERT INTO ocynk.oc_odwieszanie_spec (id_oc_odwieszanie, id_oc_podwieszanie_spec, ilosc, ilosc_kg)
                VALUES (_id_oc_odwieszanie, r.id, r.ilosc * k, r.ilosc_kg * k);
            END IF;
        END LOOP;
    ELSE
        FOR r IN SELECT * FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = _id_oc_odwieszanie
            AND id = ANY (string_to_array(_ids, ',')::bigint[]) LOOP
            k := greatest(0, least(1, 1 - coalesce(n / nullif(r.ilosc, 0), pr / 100, 1)));
            IF k = 0 THEN
                DELETE FROM ocynk.oc_odwieszanie_spec WHERE id = r.id;
            ELSE
                UPDATE ocynk.oc_odwieszanie_spec SET ilosc = ilosc * k, ilosc_kg = ilosc_kg * k WHERE id = r.id;
            END IF;
        END LOOP;
    END IF;
END $$;
UPDATE iksys.a1 SET _select = _select || ', status' WHERE object_name = 'OCR04' AND _select NOT LIKE '%status%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 5, 'status', 'status', 'TextBox' FROM iksys.a1 WHERE object_name = 'OCR04';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCR04SPEC', 'Towar na trawersie', 'id, id_oc_podwieszanie, id_oc_przyjecie_spec, nazwa, ilosc, ilosc_kg, id_kr_paczki',
        'ocynk.oc_podwieszanie_spec_na_trawersie', 'id_oc_podwieszanie = :MASTER.id_oc_podwieszanie', 'id', false, false, false, false, 'TBOCR04SPEC'),
    ('OCR04SPEC2', 'Towar odwieszony', 'id, id_oc_odwieszanie, id_oc_podwieszanie_spec, ilosc, ilosc_kg', 'ocynk.oc_odwieszanie_spec',
        'id_oc_odwieszanie = :MASTER.id', 'id', false, false, false, false, 'TBOCR04SPEC2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OCR04SPEC', 'OCR04SPEC2');
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'OCR04SPEC,OCR04SPEC|OCR04SPEC2,OCR04SPEC2' WHERE object_name = 'OCR04';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR04SPEC1', 'ToolButton', 'Odwieś', 'RunAlgor', 'BOCR04SPEC|1'),
    ('M1BOCR04SPEC2', 'ToolButton', 'Odwieś część', 'RunAlgor', 'BOCR04SPEC|2'),
    ('M1BOCR04SPEC4', 'ToolButton', 'Cofnij', 'RunAlgor', 'BOCR04SPEC|4'),
    ('M1BOCR04SPEC3', 'ToolButton', 'Cofnij część', 'RunAlgor', 'BOCR04SPEC|3');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('OCR04SPEC', NULL, 'OCR04SPEC', 1), ('OCR04SPEC2', NULL, 'OCR04SPEC2', 1),
    ('TBOCR04SPEC', NULL, 'M1BOCR04SPEC1', 1), ('TBOCR04SPEC', NULL, 'M1BOCR04SPEC2', 2),
    ('TBOCR04SPEC2', NULL, 'M1BOCR04SPEC4', 1), ('TBOCR04SPEC2', NULL, 'M1BOCR04SPEC3', 2);

-- PRO00KONTR on PRO00's strip: "Kopiuj adres kontrahenta" (BPRO00KONTR, as MelvaRia's PRO00 names it; routine 0, run
-- in edit mode as its third par asks), while the project is edited, fills its delivery address
-- from its contractor (produkcja.kopiujkontr_sel: the contractor's street, post code, post office, town and country;
-- the caller names the record it fills, `produkcja.projekt`, and its kind `zlepr`); a closed project (uprawnienia 'Z')
-- is refused. "Wyczyść adres" (1) clears the project's delivery address and transport contact.
-- written from its caller: 008 Produkcja/PRO00KONTR.cs
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS ulica varchar, ADD COLUMN IF NOT EXISTS kod varchar, ADD COLUMN IF NOT EXISTS poczta varchar,
    ADD COLUMN IF NOT EXISTS miejsce varchar, ADD COLUMN IF NOT EXISTS kraj varchar, ADD COLUMN IF NOT EXISTS transport_osoba varchar,
    ADD COLUMN IF NOT EXISTS transport_telefon varchar;
CREATE OR REPLACE FUNCTION produkcja.kopiujkontr_sel(_tabela text, _id bigint, _zlepr text, _id_kontr_perso bigint) RETURNS SETOF record
    LANGUAGE sql STABLE AS $$
    SELECT k.ulica::varchar, k.kod::varchar, k.poczta::varchar, k.miejsce::varchar, k.kraj::varchar
    FROM kontr_perso kp JOIN kontr k ON k.id = kp.id_kontr WHERE kp.id = _id_kontr_perso
$$;
UPDATE iksys.a1 SET _select = _select || ', zlepr, id_kontr_perso, ulica, kod, poczta, miejsce, kraj, transport_osoba, transport_telefon'
WHERE object_name = 'PRO00' AND _select NOT LIKE '%ulica%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 30 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a,
    unnest(ARRAY['zlepr', 'id_kontr_perso', 'ulica', 'kod', 'poczta', 'miejsce', 'kraj', 'transport_osoba', 'transport_telefon']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO00' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('BPRO00KONTR', 'ToolButton', 'Kopiuj adres kontrahenta', 'RunAlgor', 'PRO00KONTR|0|true'),
    ('M1PRO00KONTR1', 'ToolButton', 'Wyczyść adres', 'RunAlgor', 'PRO00KONTR|1');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO00', NULL, 'BPRO00KONTR', 20), ('TBPRO00', NULL, 'M1PRO00KONTR1', 21);
