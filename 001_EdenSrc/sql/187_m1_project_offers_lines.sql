-- Part 008's project offers and work card jobs (folders TorneVex and Produkcja, on MelvaRia's panels): a project's offers PRO00P below the project
-- list PRO00 (button "Oferty") and an offer's lines PRO00PT below PRO00P (button "Pozycje oferty"), over the
-- tables the offer prints PRO00ZAM and BPRO00PTDRU read (produkcja.projekt_oferty, projekt_oferty_spec).
-- PRO00PT's own script is on (a closed project's lines are not added, edited or deleted; a line with a
-- warehouse document is not deleted) with its column rules: quantity, price, discount and VAT give the net
-- and gross value, a net or gross value typed gives the price back, the item fills name, unit, VAT (0E for an
-- offer in a currency) and its last purchase price (v_kpr), a name typed fills the unit and VAT of a free line,
-- the unit of an item's line is kept. The offers in a currency PRO00PWAL (button "Oferty walutowe", own script
-- on) over the same offers: a currency or rate date changed drops the rate, a table number takes the day's rate
-- (or none); saving a currency without a rate refuses and clears it, with one asks to set the lines' VAT to 0E.
CREATE TABLE IF NOT EXISTS produkcja.projekt_oferty (id bigserial PRIMARY KEY, id_projekt bigint, data date, rodzaj text,
    id_ks_waluta bigint, data_kurs date, nr_tabeli smallint, kurs numeric, opis text);
CREATE TABLE IF NOT EXISTS produkcja.projekt_oferty_spec (id bigserial PRIMARY KEY, id_projekt_oferty bigint, lporz integer,
    tow_usl text, id_mg_magazyny bigint, id_mg_slin bigint, nazwa text, id_mg_jmiar bigint, ilosc numeric(14,4),
    cena numeric(14,2), rabat numeric(6,2) DEFAULT 0, netto numeric(14,2), id_sl_vat bigint, brutto numeric(14,2),
    druk boolean DEFAULT true, pw boolean DEFAULT false);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS name_table text, ADD COLUMN IF NOT EXISTS id_table bigint;

-- The project's rights as the production panels ask them (produkcja.uprawnienia) are in 270_m1_project_rights.sql.

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO00P', 'Oferty projektu', 'id, id_projekt, data, rodzaj, id_ks_waluta, data_kurs, nr_tabeli, kurs, opis',
        'produkcja.projekt_oferty', 'id_projekt = :MASTER.id', 'data, id', true, true, true, false, 'TBSTD,TBPRO00P'),
    ('PRO00PWAL', 'Oferty walutowe projektu', 'id, id_projekt, data, rodzaj, id_ks_waluta, data_kurs, nr_tabeli, kurs, opis',
        'produkcja.projekt_oferty', 'id_projekt = :MASTER.id', 'data, id', true, true, true, true, 'TBSTD,TBPRO00PWAL'),
    ('PRO00PT', 'Pozycje oferty', 'id, id_projekt_oferty, lporz, tow_usl, id_mg_slin, nazwa, id_mg_jmiar, ilosc, cena, rabat, netto, id_sl_vat, brutto, druk, pw, id_mg_magazyny',
        'produkcja.projekt_oferty_spec', 'id_projekt_oferty = :MASTER.id', 'lporz, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox',
    (a.object_name = 'PRO00PT' AND c.name IN ('id_mg_slin', 'nazwa', 'id_mg_jmiar', 'ilosc', 'cena', 'rabat', 'netto', 'id_sl_vat', 'brutto'))
    OR (a.object_name = 'PRO00PWAL' AND c.name IN ('id_ks_waluta', 'data_kurs', 'nr_tabeli'))
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRO00P', 'PRO00PT', 'PRO00PWAL');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PRO00P', 'ToolButton', 'Oferty', 'OpenSpec', 'PRO00PD|PRO00P'),
    ('M1PRO00PWAL', 'ToolButton', 'Oferty walutowe', 'OpenSpec', 'PRO00PWALD|PRO00PWAL'),
    ('M1PRO00PT', 'ToolButton', 'Pozycje oferty', 'OpenSpec', 'PRO00PTD|PRO00PT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRO00', NULL, 'M1PRO00P', 40), ('PRO00PD', NULL, 'PRO00P', 1),
    ('TBPRO00', NULL, 'M1PRO00PWAL', 41), ('PRO00PWALD', NULL, 'PRO00PWAL', 1),
    ('TBPRO00P', NULL, 'M1PRO00PT', 1), ('TBPRO00PWAL', NULL, 'M1PRO00PT', 1), ('PRO00PTD', NULL, 'PRO00PT', 1);

-- BPRO10Z ("Wybierz nowy projekt"): the work cards chosen on PRO10 (the marked rows, else the current one) move
-- to the project chosen (an open project of register K); what the function returns, when not empty, is shown.
-- written from its caller: 008_QualaTroAlgorM1/src/Produkcja/BPRO10Z.cs
-- PRO10's own tool strip TBPRO10 (its year, month and day combos) ships with PRO10's own script (MelvaRia's).
UPDATE iksys.a1 SET "ToolStrips" = 'TBPRO10,TBSTD' WHERE object_name = 'PRO10';
CREATE OR REPLACE FUNCTION produkcja.karty_pracy_przepisz_projekt(_id_projekt text, _st text) RETURNS text
    LANGUAGE sql AS $$
    UPDATE produkcja.projekt_praca SET id_projekt = _id_projekt::bigint WHERE id = ANY (string_to_array(_st, ',')::bigint[]);
    SELECT ''::text
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BPRO10Z', 'ToolButton', 'Zmień projekt kart pracy', 'RunAlgor', 'BPRO10Z|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO10', NULL, 'M1BPRO10Z', 4);

-- BPRO00PCOPY on PRO00P ("Wybierz rodzaj:", the PROPISMA kinds the offer prints name): the current offer is
-- copied, every column as it is, as an offer of the kind chosen, with its lines; refused for a closed project.
-- written from its caller: 008_QualaTroAlgorM1/src/Produkcja/BPRO00PCOPY.cs
CREATE OR REPLACE FUNCTION produkcja.kopiowanie_oferty(_id bigint, _rodzaj text) RETURNS bigint
    LANGUAGE plpgsql AS $$
DECLARE
    _new bigint;
BEGIN
    INSERT INTO produkcja.projekt_oferty (id_projekt, data, rodzaj, id_ks_waluta, data_kurs, nr_tabeli, kurs, opis)
    SELECT id_projekt, data, _rodzaj, id_ks_waluta, data_kurs, nr_tabeli, kurs, opis FROM produkcja.projekt_oferty WHERE id = _id
    RETURNING id INTO _new;
    INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, tow_usl, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, ilosc,
        cena, rabat, netto, id_sl_vat, brutto, druk, pw)
    SELECT _new, lporz, tow_usl, id_mg_magazyny, id_mg_slin, nazwa, id_mg_jmiar, ilosc, cena, rabat, netto, id_sl_vat, brutto, druk, pw
    FROM produkcja.projekt_oferty_spec WHERE id_projekt_oferty = _id ORDER BY lporz, id;
    RETURN _new;
END
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BPRO00PCOPY', 'ToolButton', 'Kopiuj ofertę', 'RunAlgor', 'BPRO00PCOPY|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO00P', NULL, 'M1BPRO00PCOPY', 2);
