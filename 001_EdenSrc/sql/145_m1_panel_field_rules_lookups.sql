-- Part 008 (folders ., AvZamowienia, CvMagazyn, CvSprzedaz): the panels their own, column, tool-strip and button scripts run on.

-- MR04 (contracts, ks_umowy; the contract list print BMR04DRU calls them "Umowy"): the contract's value and its
-- amendments give the total, the twelve monthly invoiced amounts the invoiced sum, both the work still to do
-- (MR04_kwota_umo/_aneksow, MR04_kwota_01.._12); the contractor fills its address (MR04_id_kontr_perso).
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS f_id_kontr_perso bigint,
    ADD COLUMN IF NOT EXISTS adres text, ADD COLUMN IF NOT EXISTS kwota_aneksow numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_razem numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_do_wykonania numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_01 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_02 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_03 numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_04 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_05 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_06 numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_07 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_08 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_09 numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_10 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_11 numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_12 numeric(14,2);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR04', 'Umowy', 'id, nr_umowy, id_kontr_perso, f_id_kontr_perso, adres, kwota_umo, kwota_aneksow, kwota_razem, kwota_fak, kwota_do_wykonania, ' ||
        'kwota_01, kwota_02, kwota_03, kwota_04, kwota_05, kwota_06, kwota_07, kwota_08, kwota_09, kwota_10, kwota_11, kwota_12',
        'ks_umowy', NULL, 'nr_umowy', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name ~ '^(id_kontr_perso|kwota_umo|kwota_aneksow|kwota_[0-9][0-9])$'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MR04';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMMR04', 'MenuItem', 'Umowy', 'OpenTab', 'TABMR04|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1SPRZ', 'MMMR04', 145), ('TABMR04', NULL, 'MR04', 1);

-- MS01 (the item dictionary): the text typed into its tool strip finds items by index, name or description
-- (MS01_find, Enter), by another firm's index (MS01_indek_obcy) or by a bar code (MS01_kodkreskowy, Enter).
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS tara numeric(14,4), ADD COLUMN IF NOT EXISTS pojemnosc numeric(14,4), ADD COLUMN IF NOT EXISTS wymiary text,
    ADD COLUMN IF NOT EXISTS b_mrp boolean, ADD COLUMN IF NOT EXISTS i_minimalna numeric(14,4), ADD COLUMN IF NOT EXISTS i_maksymalna numeric(14,4),
    ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS indek_nowy text, ADD COLUMN IF NOT EXISTS usluga boolean, ADD COLUMN IF NOT EXISTS indek_old text,
    ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text,
    ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text,
    ADD COLUMN IF NOT EXISTS kod_cn text, ADD COLUMN IF NOT EXISTS zastoso text, ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint, ADD COLUMN IF NOT EXISTS gatunek text,
    ADD COLUMN IF NOT EXISTS kraj text, ADD COLUMN IF NOT EXISTS link text, ADD COLUMN IF NOT EXISTS w_id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS id_mg_podgrupy bigint, ADD COLUMN IF NOT EXISTS sort_lp integer, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS material text, ADD COLUMN IF NOT EXISTS kod_gtu text, ADD COLUMN IF NOT EXISTS oddzial text;
CREATE TABLE IF NOT EXISTS mg_slin_obcy (id bigserial PRIMARY KEY, id_mg_slin bigint, indek_obcy text, statu boolean NOT NULL DEFAULT false);
-- The typed search as a pattern: itself where it is a valid regular expression, else with its special
-- characters taken literally.
CREATE OR REPLACE FUNCTION valid_regular(p text) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
BEGIN
    PERFORM '' ~ coalesce(p, '');
    RETURN p;
EXCEPTION WHEN invalid_regular_expression THEN
    RETURN regexp_replace(p, '([.*+?^${}()|\[\]\\])', '\\\1', 'g');
END $$;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', true FROM iksys.a1 a, unnest(ARRAY['find', 'kodkreskowy']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MS01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MS01_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('MS01_indek_obcy', 'ToolText', '', NULL, NULL, 'Indeks obcy'),
    ('MS01_kodkreskowy', 'ToolText', '', NULL, NULL, 'Kod kreskowy');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMS01', NULL, 'MS01_find', 2), ('TBMS01', NULL, 'MS01_indek_obcy', 3), ('TBMS01', NULL, 'MS01_kodkreskowy', 4);

-- PRO16M (outside orders' lines): the marked lines' "done" mark is switched (BPRO13Z); a scanned order code
-- "/<order id>" lists that order's lines (PRO16M_kodkreskowy, Enter).
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS realizacja boolean, ADD COLUMN IF NOT EXISTS status integer;
UPDATE iksys.a1 SET _select = _select || ', id_mg_zam_obce, lporz, realizacja' WHERE object_name = 'PRO16M';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 2 + c.lp, c.name, c.name, 'TextBox', c.name = 'kodkreskowy' FROM iksys.a1 a,
    unnest(ARRAY['id_mg_zam_obce', 'lporz', 'realizacja', 'kodkreskowy']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO16M';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('PRO16M_kodkreskowy', 'ToolText', '', NULL, NULL, 'Kod kreskowy'),
    ('M1PRO16MBPRO13Z', 'ToolButton', 'Zrealizowane', 'RunAlgor', 'BPRO13Z|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO16M', NULL, 'PRO16M_kodkreskowy', 1), ('TBPRO16M', NULL, 'M1PRO16MBPRO13Z', 3);

-- MR01SPEC (a warehouse document's lines, opened below the document on MR01): its own script sets the columns
-- up for the document's kind when it opens (A01: the warehouse's brutto prices and unit conversion, the
-- document type's prices, the bar code column of the type in that warehouse, the own order's lines), sums the
-- line and the document as the row changes (A03) and checks a line before it is saved (A99); the columns'
-- rules (MR01SPEC_<column>) run as a cell changes. Its item column opens the item lookup MSLINKROPKI (the
-- document's warehouse's items, searched by index, name, the firm's own index and use: MSLINKROPKI_ind,
-- _naz, _indeto, _zas).
UPDATE iksys.a1 SET _select = _select || ', opera, id_mg_dowody, id_mg_magazyny, id_mg_zam_wlasne, id_mg_pojazdy, konto'
WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 20 + c.lp, c.name, c.name, 'TextBox', c.name = 'id_mg_pojazdy' FROM iksys.a1 a,
    unnest(ARRAY['opera', 'id_mg_dowody', 'id_mg_magazyny', 'id_mg_zam_wlasne', 'id_mg_pojazdy', 'konto']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR01';
-- MR01_id_mg_pojazdy: a vehicle's account becomes the document's account.
CREATE TABLE IF NOT EXISTS mg_pojazdy (id bigserial PRIMARY KEY, nr_rejestracyjny text, konto text);

ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS b_kmg3 boolean, ADD COLUMN IF NOT EXISTS mg_jmiar_przel boolean;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS b_cena3 boolean, ADD COLUMN IF NOT EXISTS wariant text;
-- The document types declared for a warehouse: created as 147 (MA02DOK) creates it, whichever loads first.
CREATE TABLE IF NOT EXISTS mg_dowody_combo (id bigserial PRIMARY KEY, id_mg_magazyny bigint, id_mg_dowody bigint, b_cennik boolean NOT NULL DEFAULT false,
    id_mg_cennik bigint);
ALTER TABLE mg_dowody_combo ADD COLUMN IF NOT EXISTS b_kod_kreskowy boolean, ADD COLUMN IF NOT EXISTS b_cena1 boolean;
-- A line's earlier versions, with the reason of a change made after the document was printed (A99).
CREATE TABLE IF NOT EXISTS mg_velsavik_pozycje_arch (id bigint, powod text, enddate timestamp);
-- Whether the warehouse keeps its stock at brutto prices (the line then needs its brutto price).
CREATE OR REPLACE FUNCTION mg.kmg3(_id_mg_magazyny bigint, _id_mg_dowody bigint) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT b_kmg3 FROM mg_magazyny WHERE id = _id_mg_magazyny), false)
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR01SPEC', 'Pozycje dokumentu', 'id, id_mg_velsavik, lporz, opera, id_mg_slin, id_mg_kpr, kod_kreskowy, nazwa, ilosc, id_mg_przeliczniki, ilosc_przel, ' ||
        'id_mg_jmiar, id_sl_vat, cena0, cena0w, cena1, cena1w, cena3, cena_zc, konto, id_mg_zam_wlasne_poz, d_od, d_do, d_waznosci, ' ||
        'sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8', 'mg_velsavik_pozycje', 'id_mg_velsavik = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD'),
    ('MSLINKROPKI', 'Kartoteka towarów', 'id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, zastoso, indek_eto', 'mg_slin', NULL, 'indek',
        false, false, false, false, 'TBMSLINKROPKI');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, kropki_dalvofen)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN a.object_name = 'MR01SPEC' AND c.name = 'id_mg_slin' THEN 'Kropki' ELSE 'TextBox' END, 'G',
    a.object_name = 'MR01SPEC' AND c.name ~ '^(id_mg_slin|id_mg_kpr|kod_kreskowy|ilosc|id_mg_przeliczniki|ilosc_przel|cena0|cena0w|cena3|cena_zc|id_mg_zam_wlasne_poz|sub[1-8])$',
    CASE WHEN a.object_name = 'MR01SPEC' AND c.name = 'id_mg_slin' THEN 'MSLINKROPKI' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MR01SPEC', 'MSLINKROPKI');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('M1MR01SPEC', 'ToolButton', 'Pozycje dokumentu', 'OpenSpec', 'MR01D|MR01SPEC', NULL),
    ('MSLINKROPKI_ind', 'ToolText', '', NULL, NULL, 'Indeks'),
    ('MSLINKROPKI_naz', 'ToolText', '', NULL, NULL, 'Nazwa'),
    ('MSLINKROPKI_indeto', 'ToolText', '', NULL, NULL, 'Indeks własny'),
    ('MSLINKROPKI_zas', 'ToolText', '', NULL, NULL, 'Zastosowanie');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MR01D', NULL, 'MR01SPEC', 1), ('TBMR01', NULL, 'M1MR01SPEC', 5), ('MSLINKROPKI', NULL, 'MSLINKROPKI', 1),
    ('TBMSLINKROPKI', NULL, 'MSLINKROPKI_ind', 1), ('TBMSLINKROPKI', NULL, 'MSLINKROPKI_naz', 2), ('TBMSLINKROPKI', NULL, 'MSLINKROPKI_indeto', 3),
    ('TBMSLINKROPKI', NULL, 'MSLINKROPKI_zas', 4);

-- SR01 (sales invoices): its own script runs at the host's events, and the header's field rules from its columns:
-- the issue date against the module's month (SR01_d_dowodu), the sale and VAT dates following the dates the
-- register copies (SR01_d_dowodu, _d_sprzedazy, _term_p), the due date from the delivery date and days
-- (SR01_dni_zwrotki, _d_zwrotki, _term_p), from the contractor's or the payment method's days (SR01_id_mg_spzap),
-- the buyer's payment method, discount and price list (SR01_id_kontr_perso), a change to or from a correction
-- warned of while it has documents (SR01_rodzaj).
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'SR01';
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS dni_zwrotki integer, ADD COLUMN IF NOT EXISTS d_zwrotki date, ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS pr_rabatu numeric(14,2), ADD COLUMN IF NOT EXISTS id_mg_cennik bigint;
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS d_dowodu text, ADD COLUMN IF NOT EXISTS d_termin text, ADD COLUMN IF NOT EXISTS d_sprzedazy text,
    ADD COLUMN IF NOT EXISTS d_vat text, ADD COLUMN IF NOT EXISTS b_uslugowa boolean, ADD COLUMN IF NOT EXISTS data_licz integer,
    ADD COLUMN IF NOT EXISTS i_dni_platnosci integer;
ALTER TABLE mg_spzap ADD COLUMN IF NOT EXISTS b_data boolean, ADD COLUMN IF NOT EXISTS i_dni integer;
-- The buyer's own payment method, days, discount and price list (as 147's KONTRSPR declares them).
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS i_dnizaplaty integer, ADD COLUMN IF NOT EXISTS p_rabatu numeric(6,2),
    ADD COLUMN IF NOT EXISTS id_mg_cennik bigint;
UPDATE iksys.a1 SET _select = _select || ', d_dowodu, d_sprzedazy, d_vat, id_mg_spzap, term_p, dni_zwrotki, d_zwrotki, rodzaj, zlepr, pr_rabatu, id_mg_cennik'
WHERE object_name = 'SR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox', c.name IN ('d_dowodu', 'd_sprzedazy', 'id_mg_spzap', 'term_p', 'dni_zwrotki', 'd_zwrotki', 'rodzaj')
FROM iksys.a1 a, unnest(ARRAY['d_dowodu', 'd_sprzedazy', 'd_vat', 'id_mg_spzap', 'term_p', 'dni_zwrotki', 'd_zwrotki', 'rodzaj', 'zlepr', 'pr_rabatu',
    'id_mg_cennik']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR01' AND a2.mapping_name = 'id_kontr_perso';
-- What SR01's own routines read when an invoice is edited, saved or cancelled (A05/A41, A09, A10): who printed it,
-- why it was cancelled; its totals and its documents' totals (net, VAT, gross, then in the currency) as its
-- panels show them; a saved change to the header withdraws the invoice's posting (ks_dekret of the invoice).
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS osoba_print text, ADD COLUMN IF NOT EXISTS przyczyna text, ADD COLUMN IF NOT EXISTS anul boolean,
    ADD COLUMN IF NOT EXISTS icolor integer, ADD COLUMN IF NOT EXISTS id_ks_bank_poz bigint;
UPDATE iksys.a1 SET _select = _select || ', anul, netto_brutto, status, nr_paragonu, id_ks_kasa_poz, bloka, id_ks_bank_poz, lp_dz' WHERE object_name = 'SR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 30 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a,
    unnest(ARRAY['anul', 'netto_brutto', 'status', 'nr_paragonu', 'id_ks_kasa_poz', 'bloka', 'id_ks_bank_poz', 'lp_dz']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SR01';
CREATE OR REPLACE FUNCTION mg.faktura_velsavik_sumy(_id_mg_velsavik bigint) RETURNS numeric[] LANGUAGE sql STABLE AS $$
    SELECT ARRAY[n, v, n + v, nw, vw, nw + vw] FROM (
        SELECT coalesce(sum(round(coalesce(p.ilosc, 0) * coalesce(p.cena2, 0), 2)), 0) AS n,
               coalesce(sum(round(coalesce(p.ilosc, 0) * coalesce(p.cena2, 0) * coalesce(s.st_vat_n, 0) / 100, 2)), 0) AS v,
               coalesce(sum(round(coalesce(p.ilosc, 0) * coalesce(p.cena2w, 0), 2)), 0) AS nw,
               coalesce(sum(round(coalesce(p.ilosc, 0) * coalesce(p.cena2w, 0) * coalesce(s.st_vat_n, 0) / 100, 2)), 0) AS vw
        FROM mg_velsavik_pozycje p LEFT JOIN sl_vat s ON s.id = p.id_sl_vat WHERE p.id_mg_velsavik = _id_mg_velsavik) t
$$;
CREATE OR REPLACE FUNCTION mg.faktura_sumy(_id_mg_sprzedaz bigint) RETURNS numeric[] LANGUAGE sql STABLE AS $$
    SELECT ARRAY[coalesce(sum(x[1]), 0), coalesce(sum(x[2]), 0), coalesce(sum(x[3]), 0), coalesce(sum(x[4]), 0), coalesce(sum(x[5]), 0), coalesce(sum(x[6]), 0)]
    FROM (SELECT mg.faktura_velsavik_sumy(id) AS x FROM mg_velsavik WHERE id_mg_sprzedaz = _id_mg_sprzedaz) d
$$;
CREATE OR REPLACE FUNCTION mg.faktura_dekretuj_anuluj(_id_mg_sprzedaz bigint) RETURNS void LANGUAGE sql AS $$
    DELETE FROM ks_dekret WHERE id_mg_sprzedaz = _id_mg_sprzedaz
$$;

-- OR01KONTAKT (an own order's contact persons, below the order on OR01): no contact person is added to an order
-- that has no supplier (its own script, A04).
ALTER TABLE mg_zam_wlasne_os_kontakt ADD COLUMN IF NOT EXISTS id_kontr_os_kontakt bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OR01KONTAKT', 'Osoby do kontaktu', 'id, id_mg_zam_wlasne, id_kontr_os_kontakt', 'mg_zam_wlasne_os_kontakt', 'id_mg_zam_wlasne = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OR01KONTAKT';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1OR01KONTAKT', 'ToolButton', 'Osoby do kontaktu', 'OpenSpec', 'OR01K|OR01KONTAKT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR01', NULL, 'M1OR01KONTAKT', 21), ('OR01K', NULL, 'OR01KONTAKT', 1);

-- OCA03 (galvanizing recipes): the chosen recipe's bath times and speeds written for a traverse into the
-- line's recipe file (BOCA03G), its sending logged.
ALTER TABLE ocynk.sl_receptura ADD COLUMN IF NOT EXISTS numer integer, ADD COLUMN IF NOT EXISTS t_odtluszczanie numeric, ADD COLUMN IF NOT EXISTS t_odtluszczanie_ociek numeric,
    ADD COLUMN IF NOT EXISTS t_trawienie numeric, ADD COLUMN IF NOT EXISTS t_trawienie_ociek numeric, ADD COLUMN IF NOT EXISTS t_odcynkowania numeric,
    ADD COLUMN IF NOT EXISTS t_odcynkowania_ociek numeric, ADD COLUMN IF NOT EXISTS t_topik numeric, ADD COLUMN IF NOT EXISTS t_topik_ociek numeric,
    ADD COLUMN IF NOT EXISTS v_zanurzania numeric, ADD COLUMN IF NOT EXISTS v_wyciagania numeric, ADD COLUMN IF NOT EXISTS nachylenie numeric,
    ADD COLUMN IF NOT EXISTS pompowanie boolean, ADD COLUMN IF NOT EXISTS odcynkowanie boolean, ADD COLUMN IF NOT EXISTS odcynkowanie_cynkowanie boolean;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1BOCA03G', 'ToolButton', 'Plik CSV receptury', 'RunAlgor', 'BOCA03G|0');
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBOCA03' WHERE object_name = 'OCA03';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCA03', NULL, 'M1BOCA03G', 1);

-- MI01 (stocktaking groups): the count's end and the differences' posting date are checked against each other
-- and the count's start (MI01_d_spisu_do, MI01_d_dopisania).
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MI01' AND a2.mapping_name IN ('d_spisu_do', 'd_dopisania');
