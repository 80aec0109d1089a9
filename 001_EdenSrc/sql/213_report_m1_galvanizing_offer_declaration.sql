-- Part 017 (report M1): the declaration of an offer's galvanizing BOCR01DEKLARACJA ("Tworzy dokument: DEKLARACJA") on
-- the galvanizing offers' own tool strip TBOCR01 (it reads OCR01's id): the offer's lines with their item's name and the
-- closing text. Its queries link a goods receipt's line to the offer line it is under (id_oc_oferta_spec) and an issue's
-- line to the receipt line it gives back (id_oc_przyjecie_spec).
-- written from its caller: 017 OCWydruki/BOCR01DEKLARACJA.cs
ALTER TABLE ocynk.oc_przyjecie_spec ADD COLUMN IF NOT EXISTS id_oc_oferta_spec bigint;
ALTER TABLE ocynk.oc_wydanie_spec ADD COLUMN IF NOT EXISTS id_oc_przyjecie_spec bigint;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR01DEKLARACJA', 'ToolButton', 'BOCR01DEKLARACJA', 'RapGrid', 'BOCR01DEKLARACJA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR01', NULL, 'M1BOCR01DEKLARACJA', 4);
