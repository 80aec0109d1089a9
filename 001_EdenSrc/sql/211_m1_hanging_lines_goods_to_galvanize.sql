-- The hanging's panes below OCR03 (LantaRex/OCR03SPEC, OCR03SPEC2), tabs on the hanging's row, their own scripts on:
-- OCR03SPEC, the receipt lines waiting for galvanizing (ocynk.do_cynkowania: lines of the client's receipts not yet on
-- a traverse, with the receipt's customer requirements), and OCR03SPEC2, the lines on the current hanging with their
-- weight summed. Both show the current line's requirements in the tool-strip field OCR03SPEC_T00 (SetValue's
-- tool-strip path, `<panel>_T00`).
-- written from its callers: 008 LantaRex/OCR03SPEC.cs, OCR03SPEC2.cs, PrilaTro/OCR03SPEC_kod_paczki.cs,
-- OcFunkcje/BOCR03SPECU.cs, BOCR03SPEC*.cs
ALTER TABLE ocynk.oc_przyjecie ADD COLUMN IF NOT EXISTS wymagania text;
ALTER TABLE ocynk.oc_podwieszanie_spec ADD COLUMN IF NOT EXISTS ilosc_kg numeric(14,3);
CREATE OR REPLACE VIEW ocynk.do_cynkowania AS
SELECT s.id, p.id_kontr_perso, p.numer, p.rok_kal, s.lporz, s.nazwa, s.ilosc, s.ilosc_kg, s.id_kr_paczki, p.wymagania
FROM ocynk.oc_przyjecie_spec s JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie
WHERE NOT EXISTS (SELECT 1 FROM ocynk.oc_podwieszanie_spec ps WHERE ps.id_oc_przyjecie_spec = s.id);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('OCR03SPEC', 'Do cynkowania', 'id, numer, rok_kal, lporz, nazwa, ilosc, ilosc_kg, id_kr_paczki, id_kontr_perso, wymagania',
        'ocynk.do_cynkowania', NULL, 'id', false, true, 'TBOCR03SPEC'),
    ('OCR03SPEC2', 'Na trawersie', 'ps.id, ps.id_oc_podwieszanie, s.nazwa, ps.ilosc_kg, s.id_kr_paczki, p.wymagania',
        'ocynk.oc_podwieszanie_spec ps JOIN ocynk.oc_przyjecie_spec s ON s.id = ps.id_oc_przyjecie_spec JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie',
        'ps.id_oc_podwieszanie = :MASTER.id', 'id', false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, regexp_replace(c.name, '^.*\.', ''), regexp_replace(c.name, '^.*\.', ''), 'TextBox'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('OCR03SPEC', 'OCR03SPEC2');
UPDATE iksys.a1 SET tabs = 'OCR03SPEC,OCR03SPEC|OCR03SPEC2,OCR03SPEC2' WHERE object_name = 'OCR03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES ('OCR03SPEC_T00', 'ToolText', '', 'Wymagania klienta');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('OCR03SPEC', NULL, 'OCR03SPEC', 1), ('OCR03SPEC2', NULL, 'OCR03SPEC2', 1), ('TBOCR03SPEC', NULL, 'OCR03SPEC_T00', 1);
