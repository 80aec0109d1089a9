-- Part 017 (report M1): the prints of a galvanizing offer on its own tool strip TBOCR01 (they read OCR01's id). The
-- declaration BOCR01DEKLARACJA ("Tworzy dokument: DEKLARACJA"): the offer's lines with their item's name and the closing
-- text. Its queries link a goods receipt's line to the offer line it is under (id_oc_oferta_spec) and an issue's line to
-- the receipt line it gives back (id_oc_przyjecie_spec).
-- written from its caller: 017 OCWydruki/BOCR01DEKLARACJA.cs
ALTER TABLE ocynk.oc_przyjecie_spec ADD COLUMN IF NOT EXISTS id_oc_oferta_spec bigint;
ALTER TABLE ocynk.oc_wydanie_spec ADD COLUMN IF NOT EXISTS id_oc_przyjecie_spec bigint;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR01DEKLARACJA', 'ToolButton', 'Deklaracja', 'RapGrid', 'BOCR01DEKLARACJA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR01', NULL, 'M1BOCR01DEKLARACJA', 4);

-- BOCR01ZLECENIE ("Zlecenie nr", the offer's order letter) on the same tool strip (it reads OCR01's id): the offer's
-- production date, transport (N our own, W collected, K courier), payment method and the user who made it; its contact
-- persons (ocynk.oc_kontakt: the customer's contacts named for the offer); its lines' notified weight and zinc uptake.
-- written from its caller: 017 OCWydruki/BOCR01ZLECENIE.cs, BOCR01ZLECENIE.A15.cs
ALTER TABLE ocynk.oc_oferta ADD COLUMN IF NOT EXISTS data_wykonania date, ADD COLUMN IF NOT EXISTS transport char(1),
    ADD COLUMN IF NOT EXISTS id_users bigint, ADD COLUMN IF NOT EXISTS id_mg_spzap bigint;
ALTER TABLE ocynk.oc_oferta_spec ADD COLUMN IF NOT EXISTS ilosc_kg numeric(14,3), ADD COLUMN IF NOT EXISTS pobor_cynk numeric(14,2);
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS tel_kom text;
CREATE TABLE IF NOT EXISTS ocynk.oc_kontakt (id bigserial PRIMARY KEY, id_oc_oferta bigint, id_kontr_os_kontakt bigint);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR01ZLECENIE', 'ToolButton', 'Zlecenie', 'RapGrid', 'BOCR01ZLECENIE');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR01', NULL, 'M1BOCR01ZLECENIE', 5);
