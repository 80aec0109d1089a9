-- The galvanizing offers' buttons on OCR01's tool strip TBOCR01 (211 ships the panel) and the rules of its lines' columns.
-- An offer's status: approved 1 (BOCR01Z), taken back to open 0 (BOCR01C, "Cofnij złożenie oferty"), cancelled -1
-- (BOCR01A), as the plant's receipts and releases (ocynk.pz_zatwierdz, pz_cofnij) and the own orders (zam.zam_wlasne_anuluj) go.
-- written from their callers: 008 OcFunkcje/BOCR01Z.cs, BOCR01C.cs, BOCR01A.cs
CREATE OR REPLACE FUNCTION ocynk.oferta_zatwierdz(_id_oc_oferta bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_oferta SET status = 1 WHERE id = _id_oc_oferta RETURNING id $$;
CREATE OR REPLACE FUNCTION ocynk.oferta_cofnij(_id_oc_oferta bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_oferta SET status = 0 WHERE id = _id_oc_oferta RETURNING id $$;
CREATE OR REPLACE FUNCTION ocynk.oferta_anuluj(_id_oc_oferta bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_oferta SET status = -1 WHERE id = _id_oc_oferta RETURNING id $$;

-- BOCR01COPY: the offer copied, with its lines, as a new open offer of the year chosen (the years of the dictionary 'ROK'
-- up to one past M1's year) in the same register, numbered next in that register and year, dated today and valid a
-- week on (as OCR01_data sets it); its answer is the message and the new number, split on "|".
-- written from its caller: 008 OcFunkcje/BOCR01COPY.cs (with CvMagazyn/OCR01_data.cs)
CREATE OR REPLACE FUNCTION ocynk.oc_oferta_copy(_id_oc_oferta bigint, _rok_kal smallint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE _nowa bigint; _numer integer;
BEGIN
    SELECT coalesce(max(n.numer), 0) + 1 INTO _numer FROM ocynk.oc_oferta o
        JOIN ocynk.oc_oferta n ON n.rok_kal = _rok_kal AND n.id_oc_rejestry IS NOT DISTINCT FROM o.id_oc_rejestry
        WHERE o.id = _id_oc_oferta;
    INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer, data, data_waznosci, id_kontr_perso, f_id_kontr_perso, zlepr,
            id_ks_waluta, status, data_wykonania, transport, id_users, id_mg_spzap)
        SELECT _rok_kal, id_oc_rejestry, coalesce(_numer, 1), current_date, current_date + 7, id_kontr_perso, f_id_kontr_perso, zlepr,
            id_ks_waluta, 0, data_wykonania, transport, id_users, id_mg_spzap
        FROM ocynk.oc_oferta WHERE id = _id_oc_oferta RETURNING id INTO _nowa;
    INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, id_mg_slin, nazwa, ilosc, cena, cena_w, ilosc_kg, pobor_cynk, id_mg_jmiar)
        SELECT _nowa, lporz, id_mg_slin, nazwa, ilosc, cena, cena_w, ilosc_kg, pobor_cynk, id_mg_jmiar
        FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = _id_oc_oferta ORDER BY lporz, id;
    RETURN 'Utworzono ofertę ' || _numer || '/' || coalesce((SELECT r.rejestr FROM ocynk.oc_oferta o JOIN ocynk.oc_rejestry r
        ON r.id = o.id_oc_rejestry WHERE o.id = _nowa), '') || '/' || _rok_kal || '|' || _numer;
END $$;

-- BOCR01DEL: the offer deleted with its lines, their calculations and its contact persons; its answer is the message shown.
-- written from its caller: 008 OcFunkcje/BOCR01DEL.cs (with LantaRex/OCR01SPEC.cs, 017 OCWydruki/BOCR01ZLECENIE.cs)
CREATE OR REPLACE FUNCTION ocynk.oc_oferta_del(_id_oc_oferta bigint) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM ocynk.oc_oferta_spec_kalkulacja k USING ocynk.oc_oferta_spec s
        WHERE s.id = k.id_oc_oferta_spec AND s.id_oc_oferta = _id_oc_oferta;
    DELETE FROM ocynk.oc_oferta_spec WHERE id_oc_oferta = _id_oc_oferta;
    DELETE FROM ocynk.oc_kontakt WHERE id_oc_oferta = _id_oc_oferta;
    DELETE FROM ocynk.oc_oferta WHERE id = _id_oc_oferta;
    RETURN 'Oferta usunięta';
END $$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BOCR01Z', 'ToolButton', 'Zatwierdź ofertę', 'RunAlgor', 'BOCR01Z|0'),
    ('M1BOCR01C', 'ToolButton', 'Cofnij złożenie oferty', 'RunAlgor', 'BOCR01C|0'),
    ('M1BOCR01A', 'ToolButton', 'Anuluj ofertę', 'RunAlgor', 'BOCR01A|0'),
    ('M1BOCR01COPY', 'ToolButton', 'Kopiuj ofertę', 'RunAlgor', 'BOCR01COPY|0'),
    ('M1BOCR01DEL', 'ToolButton', 'Usuń ofertę', 'RunAlgor', 'BOCR01DEL|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOCR01', NULL, 'M1BOCR01Z', 6), ('TBOCR01', NULL, 'M1BOCR01C', 7), ('TBOCR01', NULL, 'M1BOCR01A', 8),
    ('TBOCR01', NULL, 'M1BOCR01COPY', 9), ('TBOCR01', NULL, 'M1BOCR01DEL', 10);

-- The offer lines' rules OCR01SPEC_id_mg_slin (the item gives the line its name and unit) and OCR01SPEC_ilosc (the
-- quantity is the notified weight in kg, ilosc_kg, which BOCR01ZLECENIE prints), run from their columns.
-- written from their callers: 008 PrilaTro/OCR01SPEC_id_mg_slin.cs, OCR01SPEC_ilosc.cs
ALTER TABLE ocynk.oc_oferta_spec ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint;
UPDATE iksys.a1 SET _select = _select || ', id_mg_jmiar, ilosc_kg' WHERE object_name = 'OCR01SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', false FROM iksys.a1 a, (VALUES (9, 'id_mg_jmiar'), (10, 'ilosc_kg')) c (lp, name)
WHERE a.object_name = 'OCR01SPEC';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR01SPEC' AND a2.mapping_name IN ('id_mg_slin', 'ilosc');
