-- Part 008's jobs of folders SprzFunkcje, TorneVex, Produkcja and OcFunkcje: the invoices' cancel and imprints (SR01,
-- SR01NAD, SR01NADS), the wiring harnesses' panels and searches (PRO11A/B/F), a galvanizing release's lines from its
-- receipts (OCR05SPECO); their buttons on the panels' tool strips and the server functions they call, from those callers.

-- BSR01PF03A ("Czy wykonać anulowanie faktury LABO numer ... ?"): the chosen invoice cancelled (anul, colour 14),
-- its warehouse documents' lines zeroed, its entries other than on accounts 20* deleted and the rest zeroed, the
-- turnover statement taken down before (-1) and brought up after (+1) the change.
-- modulf1.zsz_mg_sprzedaz_dok(invoice, sign): as modulf1.zsz_ks_velsavik for a ledger document, the invoice's
-- entries (ks_dekret.id_mg_sprzedaz) added to (+1) or taken from (-1) the turnover statement, per year, books and
-- account (ks_zsz), in the entry's month (ks_zsz_m, rodz 'M', with its calendar month), Wn for opera 1/3, Ma 2/4.
-- written from its callers: 008 SprzFunkcje/BSR01PF03A.cs, SprzFunkcje/BSR11PANUL.cs, LorriNix/SR01.A09.cs
CREATE OR REPLACE FUNCTION modulf1.zsz_mg_sprzedaz_dok(bigint, smallint) RETURNS void LANGUAGE sql AS $f$
    SELECT modulf1.zsz_dodaj(x.konto, x.r_rok, x.r_ksiegi, x.r_mc, x.r_rok_kal, x.r_mc_kal, x.r_wn, x.r_ma) FROM (
        SELECT d.konto, d.rok r_rok, d.ksiegi r_ksiegi, d.mc r_mc, d.rok_kal::smallint r_rok_kal, d.mc_kal::smallint r_mc_kal,
            $2 * sum(CASE WHEN d.opera IN (1, 3) THEN d.kwota ELSE 0 END) r_wn, $2 * sum(CASE WHEN d.opera IN (2, 4) THEN d.kwota ELSE 0 END) r_ma
        FROM ks_dekret d WHERE d.id_mg_sprzedaz = $1 GROUP BY 1, 2, 3, 4, 5, 6) x
$f$;

-- FASDOPNAPIS ("Dopisz standard napisów do faktury"): a standard of imprints chosen from mg_nadruki (id, code kods,
-- statu) and its texts (mg_nadruki_opis: position, number, margin, font, bold, text, as an invoice's imprints
-- mg_sprzedaz_opis hold them) written to the chosen invoice's imprints (SR01NAD), which it then refreshes.
-- written from its callers: 008 SprzFunkcje/FASDOPNAPIS.cs, LorriNix/sr01jpk.cs (mg_nadruki_opis.id_mg_nadruki, nadruk)
CREATE TABLE IF NOT EXISTS mg_nadruki (id bigserial PRIMARY KEY, kods text, statu text);
CREATE TABLE IF NOT EXISTS mg_nadruki_opis (
    id bigserial PRIMARY KEY, id_mg_nadruki bigint, pozycja text, lporz integer, margines integer, font integer, bold boolean, nadruk text);
CREATE SCHEMA IF NOT EXISTS mg;
CREATE OR REPLACE FUNCTION mg.fasdopnapis(_id_mg_sprzedaz bigint, _id_mg_nadruki bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO mg_sprzedaz_opis (id_mg_sprzedaz, pozycja, lporz, margines, font, bold, nadruk)
    SELECT _id_mg_sprzedaz, pozycja, lporz, margines, font, bold, nadruk FROM mg_nadruki_opis WHERE id_mg_nadruki = _id_mg_nadruki ORDER BY pozycja, lporz, id
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BSR01PF03A', 'ToolButton', 'Anulowanie faktury LABO', 'RunAlgor', 'BSR01PF03A|0'),
    ('M1FASDOPNAPIS', 'ToolButton', 'Dopisz standard napisów do faktury', 'RunAlgor', 'FASDOPNAPIS|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01', NULL, 'M1BSR01PF03A', 42), ('TBSR01', NULL, 'M1FASDOPNAPIS', 43);

-- BSR01NADS on the invoice's imprints SR01NAD opens the standards of imprints SR01NADS (mg_nadruki) for the invoice
-- chosen on SR01 ("Brak rekordu faktury." without one); there BSR01NADSW writes the chosen standard's texts to that
-- invoice's imprints (sprz_nadruki_opisy_wstaw(standard, invoice), which tells by a notice "ALGOR|..." that it wrote
-- some, kept by the host as :NOTICE2, which sr01jpk reads) and refreshes SR01NAD.
-- written from its callers: 008 SprzFunkcje/BSR01NADS.cs, BSR01NADSW.cs, LorriNix/sr01jpk.cs
CREATE OR REPLACE FUNCTION sprz_nadruki_opisy_wstaw(_id_mg_nadruki bigint, _id_mg_sprzedaz bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    INSERT INTO mg_sprzedaz_opis (id_mg_sprzedaz, pozycja, lporz, margines, font, bold, nadruk)
    SELECT _id_mg_sprzedaz, pozycja, lporz, margines, font, bold, nadruk FROM mg_nadruki_opis WHERE id_mg_nadruki = _id_mg_nadruki ORDER BY pozycja, lporz, id;
    GET DIAGNOSTICS n = ROW_COUNT;
    IF n > 0 THEN
        RAISE NOTICE 'ALGOR|Wstawiono nadruki: %', n;
    END IF;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('SR01NADS', 'Standardy nadruków', 'id, kods, statu', 'mg_nadruki', NULL, 'kods', false, false, 'TBSR01NADS');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SR01NADS';
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBSR01NAD' WHERE object_name = 'SR01NAD';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BSR01NADS', 'ToolButton', 'Standardy nadruków', 'RunAlgor', 'BSR01NADS|0'),
    ('M1BSR01NADSW', 'ToolButton', 'Wstaw nadruki standardu', 'RunAlgor', 'BSR01NADSW|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01NAD', NULL, 'M1BSR01NADS', 1), ('TBSR01NADS', NULL, 'M1BSR01NADSW', 1);

-- Wiring harnesses (Produkcja menu, beside PRO11B): the clients' parts PRO11A (produkcja.wiazki_klient; its own
-- script stays off: its row routine needs produkcja.wiazki_opis, not shown) and the drawings PRO11F
-- (produkcja.wiazki_rysunki: client number, file name, project name, folder), each searched from its tool strip
-- as PRO11B is: Enter in PANEL_find lists the rows whose numbers (PRO11A: client, producer, other; PRO11B:
-- project, client, description; PRO11F: client, file, project) match the text as a pattern, with the rest of a
-- matching row's set (komplet, coloured 3). BPRO11F1 opens the chosen drawing's file (folder\file); BPRO11AKOM
-- numbers PRO11A's marked rows as a set, as on PRO11B.
-- written from their callers: 008 TorneVex/PRO11A_find.cs, PRO11B_find.cs, PRO11F_find.cs, Produkcja/BPRO11F1.cs,
-- Produkcja/BPRO11AKOM.cs
CREATE TABLE IF NOT EXISTS produkcja.wiazki_rysunki (id bigserial PRIMARY KEY, nr_klient text, nazwa_pliku text, nazwa_projektu text, path_folder text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRO11A', 'Wiązki: klient', 'id, nr_klient, klient, nr_producent, nr_inne, producent, komponent, nazwa_projektu, opis, komplet',
        'produkcja.wiazki_klient', NULL, 'id', false, false, 'TBPRO11A'),
    ('PRO11F', 'Wiązki: rysunki', 'id, nr_klient, nazwa_pliku, nazwa_projektu, path_folder', 'produkcja.wiazki_rysunki', NULL, 'id', false, false, 'TBPRO11F');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRO11A', 'PRO11F');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 100, 'find', 'find', 'TextBox', true FROM iksys.a1 a WHERE a.object_name IN ('PRO11A', 'PRO11B', 'PRO11F');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRO11A', 'MenuItem', 'Wiązki: klient', 'OpenTab', 'TABPRO11A|', NULL),
    ('MMPRO11F', 'MenuItem', 'Wiązki: rysunki', 'OpenTab', 'TABPRO11F|', NULL),
    ('PRO11A_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('PRO11B_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('PRO11F_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('M1BPRO11AKOM', 'ToolButton', 'Nadaj numer kompletu', 'RunAlgor', 'BPRO11AKOM|0', NULL),
    ('M1BPRO11F1', 'ToolButton', 'Otwórz rysunek', 'RunAlgor', 'BPRO11F1|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1PROD', 'MMPRO11A', 78), ('MMM1', 'MMM1PROD', 'MMPRO11F', 79), ('TABPRO11A', NULL, 'PRO11A', 1), ('TABPRO11F', NULL, 'PRO11F', 1),
    ('TBPRO11A', NULL, 'PRO11A_find', 1), ('TBPRO11A', NULL, 'M1BPRO11AKOM', 2), ('TBPRO11B', NULL, 'PRO11B_find', 0),
    ('TBPRO11F', NULL, 'PRO11F_find', 1), ('TBPRO11F', NULL, 'M1BPRO11F1', 2);

-- A galvanizing release's receipt lines OCR05SPECO ("Pozycje przyjęć", below the release on OCR05, button beside its
-- lines): the lines of the release's client's goods receipts. BOCR05SPECOP ("Czy chcesz utworzyć wydanie z
-- zaznaczonych pozycji przyjęcia ?") writes the marked ones (else the current one) to the release's lines, numbered
-- on after its last (ocynk.oc_wydanie_from_przyjecie: their name, item, unit, quantities; the message tells how many);
-- an approved release (status 1) is refused.
-- written from its callers: 008 OcFunkcje/BOCR05SPECOP.cs
CREATE OR REPLACE FUNCTION ocynk.oc_wydanie_from_przyjecie(_id_oc_wydanie bigint, _id_oc_przyjecie_spec text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE n integer;
BEGIN
    INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, id_mg_slin, id_mg_jmiar, ilosc, odliczyc, ilosc_kg)
    SELECT _id_oc_wydanie, (SELECT coalesce(max(lporz), 0) FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = _id_oc_wydanie) + row_number() OVER (ORDER BY s.id_oc_przyjecie, s.lporz, s.id),
        s.nazwa, s.id_mg_slin, s.id_mg_jmiar, s.ilosc, s.odliczyc, s.ilosc_kg
    FROM ocynk.oc_przyjecie_spec s WHERE s.id = ANY (string_to_array(_id_oc_przyjecie_spec, ',')::bigint[]);
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN 'Dopisano pozycji wydania: ' || n;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('OCR05SPECO', 'Pozycje przyjęć', 's.id, p.numer, s.lporz, s.nazwa, s.ilosc, s.ilosc_kg',
        'ocynk.oc_przyjecie_spec s JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie', 'p.id_kontr_perso = :MASTER.id_kontr_perso',
        'p.numer, s.lporz, s.id', false, false, 'TBOCR05SPECO');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['id', 'numer', 'lporz', 'nazwa', 'ilosc', 'ilosc_kg']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'OCR05SPECO';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1OCR05SPECO', 'ToolButton', 'Pozycje przyjęć', 'OpenSpec', 'OCR05SPECOD|OCR05SPECO'),
    ('M1BOCR05SPECOP', 'ToolButton', 'Utwórz wydanie z zaznaczonych pozycji', 'RunAlgor', 'BOCR05SPECOP|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('OCR05SPECOD', NULL, 'OCR05SPECO', 1), ('TBOCR05', NULL, 'M1OCR05SPECO', 30), ('TBOCR05SPECO', NULL, 'M1BOCR05SPECOP', 1);
