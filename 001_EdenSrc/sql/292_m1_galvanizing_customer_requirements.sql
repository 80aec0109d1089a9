-- The galvanizing customers' requirements and the commands of the receipts (OCR02) and unloadings (OCR04) that show them.
-- written from its callers: 008 LantaRex/OCR02.cs (A04, A06, A10), OCR04.cs (A06, A09, A10), OcFunkcje/BOC_WYMAGANIA.cs,
-- LantaRex/OCR03SPEC.cs, OCR03SPEC2.cs (A34: the field `wymagania` of the goods waiting for and hung on a hanging)

-- A customer's requirements: a text kept on the contractor (kontr.wymagania), as plain as the goods' panels show it,
-- entered in its column on M1's contractors (KONTRSPR). ocynk.pz_monit(customer) gives them as HTML ('' where none): after a receipt's
-- save OCR02 shows it in the window "Monit"; ocynk.trawersa_monit(hanging) gives those of the customers whose goods hang
-- on the hanging, which an unloading's save (OCR04) and the button BOC_WYMAGANIA show as "Wymagania klienta".
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS wymagania text;
UPDATE iksys.a1 SET _select = _select || ', wymagania' WHERE object_name = 'KONTRSPR';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 14, 'wymagania', 'Wymagania klienta', 'TextBox' FROM iksys.a1 WHERE object_name = 'KONTRSPR';
CREATE OR REPLACE FUNCTION ocynk.pz_monit(_id_kontr_perso bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT '<h3>' || coalesce(k.skrot, k.nazwa1, '') || '</h3><p>' || replace(k.wymagania, E'\n', '<br>') || '</p>'
        FROM kontr_perso kp JOIN kontr k ON k.id = kp.id_kontr WHERE kp.id = _id_kontr_perso AND trim(k.wymagania) <> ''), '')
$$;
CREATE OR REPLACE FUNCTION ocynk.trawersa_monit(_id_oc_podwieszanie bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce(string_agg(ocynk.pz_monit(c.id_kontr_perso), '' ORDER BY c.id_kontr_perso), '') FROM (SELECT DISTINCT p.id_kontr_perso
        FROM ocynk.oc_podwieszanie_spec s JOIN ocynk.oc_przyjecie_spec ps ON ps.id = s.id_oc_przyjecie_spec
        JOIN ocynk.oc_przyjecie p ON p.id = ps.id_oc_przyjecie WHERE s.id_oc_podwieszanie = _id_oc_podwieszanie) c
$$;

-- The goods waiting for galvanizing (OCR03SPEC) and hung on a hanging (OCR03SPEC2) list their customer's requirements.
CREATE OR REPLACE FUNCTION ocynk.wymagania_pozycji(_id_oc_przyjecie_spec bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT k.wymagania FROM ocynk.oc_przyjecie_spec s JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie
    JOIN kontr_perso kp ON kp.id = p.id_kontr_perso JOIN kontr k ON k.id = kp.id_kontr WHERE s.id = _id_oc_przyjecie_spec
$$;
CREATE OR REPLACE VIEW ocynk.do_cynkowania AS
    SELECT s.id, p.numer, s.lporz, s.nazwa, s.ilosc - coalesce(h.ilosc, 0) AS ilosc, s.ilosc_kg - coalesce(h.ilosc_kg, 0) AS ilosc_kg,
        s.id_kr_paczki, p.id_kontr_perso, s.id_oc_przyjecie, ocynk.wymagania_pozycji(s.id) AS wymagania
    FROM ocynk.oc_przyjecie_spec s JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie
    LEFT JOIN (SELECT id_oc_przyjecie_spec, sum(ilosc) AS ilosc, sum(ilosc_kg) AS ilosc_kg FROM ocynk.oc_podwieszanie_spec GROUP BY 1) h
        ON h.id_oc_przyjecie_spec = s.id
    WHERE coalesce(s.ilosc - coalesce(h.ilosc, 0), s.ilosc_kg - coalesce(h.ilosc_kg, 0)) > 0;
UPDATE iksys.a1 SET _select = _select || CASE object_name WHEN 'OCR03SPEC' THEN ', wymagania' ELSE ', ocynk.wymagania_pozycji(id_oc_przyjecie_spec) AS wymagania' END
WHERE object_name IN ('OCR03SPEC', 'OCR03SPEC2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 20, 'wymagania', 'Wymagania klienta', 'TextBox', 'G' FROM iksys.a1 WHERE object_name IN ('OCR03SPEC', 'OCR03SPEC2');
-- On the hung goods' strip, "Wymagania klienta" (BOC_WYMAGANIA) shows those of the customers whose goods hang on the
-- hanging of the line chosen.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1BOC_WYMAGANIA', 'ToolButton', 'Wymagania klienta', 'RunAlgor', 'BOC_WYMAGANIA|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR03SPEC2', NULL, 'M1BOC_WYMAGANIA', 4);

-- Receipts (OCR02) added and edited through TBSTD's items on their own strip: adding needs a year chosen on the strip's
-- combo OCR02_rok_kal ('.' is none: A04 refuses); a new receipt takes its id from its sequence, that year, the next
-- number in the year, today's date, and is open (status 0, coloured 8, as BOCR02C leaves one); an approved receipt
-- (empty icolor) is not edited (A06).
-- The receipt's customer is picked in its cell as other contractors' cells are (KontrPerso, by its kind `zlepr`).
UPDATE iksys.a1 SET _select = _select || ', rok_kal, numer, data, zlepr', enable_insert = true, enable_update = true WHERE object_name = 'OCR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 4 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['rok_kal', 'numer', 'data', 'zlepr']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'OCR02';
UPDATE iksys.a2 SET class_name = 'KontrPerso', grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR02' AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id', 'NextVal', 'ocynk.oc_przyjecie_id_seq'), ('rok_kal', 'Select', 'SELECT :OCR02_rok_kal::int'), ('data', 'Now', NULL),
        ('numer', 'Select', 'SELECT coalesce(max(numer), 0) + 1 FROM ocynk.oc_przyjecie WHERE rok_kal = :OCR02_rok_kal::int'),
        ('status', 'Select', 'SELECT 0'), ('icolor', 'Select', 'SELECT 8')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR02' AND a2.mapping_name = v.c;
INSERT INTO iksys.a7 (object_name, class_name, tekst, cb_select, hint) VALUES
    ('OCR02_rok_kal', 'ToolCombo', '', 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');

-- Unloadings (OCR04) edited, saved and cancelled through TBSTD's items on their own strip (A06 tells of an approved one,
-- its icolor empty, now listed).
UPDATE iksys.a1 SET _select = _select || ', icolor', enable_update = true WHERE object_name = 'OCR04';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 6, 'icolor', 'icolor', 'TextBox' FROM iksys.a1 WHERE object_name = 'OCR04';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR02', NULL, 'OCR02_rok_kal', 0), ('TBOCR02', NULL, 'TBSTDADD', 0),
    ('TBOCR02', NULL, 'TBSTDSAVE', 0), ('TBOCR02', NULL, 'TBSTDCANCEL', 0), ('TBOCR04', NULL, 'TBSTDSAVE', 0), ('TBOCR04', NULL, 'TBSTDCANCEL', 0);
