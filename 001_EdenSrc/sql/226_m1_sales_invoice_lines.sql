-- An invoice's lines SR01POZ below its warehouse documents SR01VELSAVIK (button "Pozycje dokumentu" on
-- SR01VELSAVIK's strip; SR01POZ reads SR01VELSAVIK as its master and SR01 as its master's master), own script on:
-- the line's, the document's and the invoice's quantity and net/VAT/gross drawn beside the grid, before and
-- after the discount (A40-A42; the invoice's totals by mg.faktura_sumy), the customer's credit limit and open
-- advances warned of at opening; no line added or deleted on a locked invoice, one with a receipt printed, paid to
-- the cash desk or with a journal number; the price after discount cena2 from cena1 and pr_rabatu at save; after a
-- delete the document's lines are renumbered (Lporz_renum) and the invoice's entries cancelled. Column rules:
-- SR01POZ_cena1w (the currency price converted at the document's rate, iksys.kurs_walut_kwota), SR01POZ_cena2w,
-- SR01POZ_id_mg_slin (a service or cost line without an item opens the item lookup MSLINKROPKI, F4 on its cell),
-- SR01POZ_ilosc (the conversion quantity; a fuel register asks the gross value when the quantity is 0),
-- SR01POZ_pr_rabatu (no discount on an item whose price on the invoice's price list forbids it; cena2/cena2w after
-- the discount), SR01POZ_id_mg_przeliczniki (the quantity in the chosen unit; for a sale, the invoice's price list
-- price of that unit at the date of sale; refused for a customer without unit conversions), SR01POZ_id_mg_kpr (a
-- batch fills the line from v_kpr: a batch out of stock gives way to the oldest batch of the index in stock in its
-- warehouse; the price from the invoice's price list, else the list's margin on the purchase price; the customer's
-- discount on the item, kontr_rabat; a batch already on the document is warned of), SR01POZ_sub1..8. A line's
-- serial numbers SR01PSER below it (button "Numery seryjne", mg_serie as MR01PSER/SR03SER; no class of its name, so
-- its own script is off) with SR01PSER_sztuk (the first number and the pieces give the last one, mg.valid_number).
-- written from its callers: 008 LorriNix/SR01POZ*.cs, CvSprzedaz/SR01POZ_cena1w.cs, SR01POZ_cena2w.cs, SR01POZ_ilosc.cs,
-- SR01POZ_id_mg_kpr.cs, SR01POZ_id_mg_kpr.A03.cs, SR01POZ_pr_rabatu.cs, SR01POZ_id_mg_przeliczniki.cs, SR01POZ_id_mg_slin.cs,
-- SPRZEDAZ_REAL_brivenix.cs (SR01POZ_sub1..8, SR01PSER_sztuk), NorvoMex/MR01SPEC.A28_A12_A16.cs (Lporz_renum).
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS b_kod_kreskowy boolean, ADD COLUMN IF NOT EXISTS marza_info boolean;
-- A price on a price list may forbid a discount (SR01POZ_pr_rabatu). A customer's discount on an item, for one way
-- of payment or any (SR01POZ_id_mg_kpr); a line keeps its batch's GTU code.
ALTER TABLE mg_ceny ADD COLUMN IF NOT EXISTS rabat_blokada boolean;
CREATE TABLE IF NOT EXISTS kontr_rabat (id bigserial PRIMARY KEY, id_kontr_perso bigint, id_mg_slin bigint, id_mg_spzap bigint, p_rabatu numeric(6,2));
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS kod_gtu text;
-- Lporz_renum(key column, id): after a delete, the lines of that warehouse document numbered 1.. again in their
-- order (lines of a correction's original, lporz below zero, are left as they are); true when a number changed.
CREATE OR REPLACE FUNCTION lporz_renum(_kolumna text, _id bigint) RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    IF _kolumna <> 'id_mg_velsavik' THEN RETURN false; END IF;
    UPDATE mg_velsavik_pozycje p SET lporz = r.nowy
    FROM (SELECT id, row_number() OVER (ORDER BY lporz, id) AS nowy FROM mg_velsavik_pozycje
          WHERE id_mg_velsavik = _id AND coalesce(lporz, 0) >= 0) r
    WHERE p.id = r.id AND p.lporz IS DISTINCT FROM r.nowy;
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN n > 0;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('SR01POZ', 'Pozycje dokumentu faktury', 'id, id_mg_velsavik, lporz, opera, id_mg_slin, id_mg_kpr, kod_kreskowy, nazwa, nazwa2, id_mg_jmiar, ' ||
        'ilosc, id_mg_przeliczniki, ilosc_przel, cena0, cena1, pr_rabatu, cena2, cena1w, cena2w, id_sl_vat, poza_vat, ldekr, konto, ' ||
        'sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, d_od, d_do, id_mg_lp_fas, nr_rejestracyjny, pkwiu, nr_seryjny, d_waznosci, kod_gtu',
        'mg_velsavik_pozycje', 'id_mg_velsavik = :MASTER.id', 'lporz, id', true, true, true, true, 'TBSTD,TBSR01POZ', NULL),
    ('SR01PSER', 'Numery seryjne', 'id, id_mg_velsavik_pozycje, nr_seryjny_od, sztuk, nr_seryjny_do, nr_rejestracyjny', 'mg_serie',
        'id_mg_velsavik_pozycje = :MASTER.id', 'id', true, true, true, false, 'TBSTD', NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'sztuk', CASE WHEN c.name = 'id_mg_velsavik_pozycje' THEN 'Master' END,
    CASE WHEN c.name = 'id_mg_velsavik_pozycje' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01PSER';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, kropki_dalvofen)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN c.name = 'id_mg_slin' THEN 'Kropki' ELSE 'TextBox' END, 'G',
    c.name ~ '^(id_mg_slin|id_mg_kpr|cena1w|cena2w|ilosc|pr_rabatu|id_mg_przeliczniki|sub[1-8])$', CASE WHEN c.name = 'id_mg_slin' THEN 'MSLINKROPKI' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01POZ';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZ' AND a2.mapping_name = 'id_mg_velsavik';
-- The posting description ldekr stays off the grid: A01's list for it reads the register chosen on SR01's strip
-- (:SR01_id_mg_rejestry, a tool-strip combo not shipped); GridSetComboSelect fills only a grid or field column, and an
-- empty grid_edit is a hidden column.
UPDATE iksys.a2 SET grid_edit = '' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZ' AND a2.mapping_name = 'ldekr';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SR01POZ', 'ToolButton', 'Pozycje dokumentu', 'OpenSpec', 'SR01POZD|SR01POZ'),
    ('M1SR01PSER', 'ToolButton', 'Numery seryjne', 'OpenSpec', 'SR01PSERD|SR01PSER');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBSR01VELSAVIK', NULL, 'M1SR01POZ', 30), ('SR01POZD', NULL, 'SR01POZ', 1), ('TBSR01POZ', NULL, 'M1SR01PSER', 1), ('SR01PSERD', NULL, 'SR01PSER', 1);
-- SR01POZ reads its document's warehouse, kind, currency, rate and receipt number from SR01VELSAVIK.
UPDATE iksys.a1 SET _select = _select || coalesce((SELECT string_agg(', ' || c.name, '' ORDER BY c.lp)
    FROM unnest(ARRAY['id_mg_dowody', 'id_mg_magazyny', 'opera', 'id_ks_waluta', 'kurs', 'nr_tabeli', 'data_kurs', 'nr_paragonu']) WITH ORDINALITY c (name, lp)
    WHERE a1._select !~ ('\m' || c.name || '\M')), '')
WHERE a1.object_name = 'SR01VELSAVIK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['id_mg_dowody', 'id_mg_magazyny', 'opera', 'id_ks_waluta', 'kurs', 'nr_tabeli', 'data_kurs', 'nr_paragonu']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SR01VELSAVIK' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = c.name);
