-- Part 006 (F1 ledger): on the document's postings KR01DEK, the postings' import from a spreadsheet BKR01DEKXLS and the
-- contractor column's switch BKR01DEKKONTR (firms ALE and CHM).
-- written from their callers: 006 Ksiegowosc/BKR01DEKXLS.cs (its question names the sheet's columns: "Konto wn | Konto ma |
-- kwota wn | kwota ma", then "opis|numer dowodu|data dowodu|data vat|termin płatności|NIP"; the header row skipped; a
-- row the function refuses only shows its message and the next row goes on), the postings' sides of
-- 134_f1_ledger_documents_statements.sql (1 Wn, 2 Ma; the next lporz of the document, as iksys.storno numbers);
-- 006 Ksiegowosc/BKR01DEKKONTR.cs (only its tool-strip item: it keeps its state in the form's view :KR01DEK_KONTR);
-- B1 AvBudzetowanie/COMBOSUB.A11.cs (routine 11, run as the postings open: sl_sd.wariant).

-- modulf1.dodaj_dekret_excel(document id, panel name, the row's ten cells as text): the row's Wn posting (its account
-- and amount Wn) and Ma posting (its account and amount Ma) added to the ledger document (ks_velsavik) after its last
-- posting; a side with no account or no amount is not written. The description, number, dates and contractor come
-- from the row, else from the document; the contractor is the one of the row's tax number (digits compared). An amount
-- or a date that cannot be read refuses the whole row with a message naming it; otherwise an empty message. The panel
-- name is KR01's (the script refuses any other). A date comes as text of the sheet (day first, or ISO) or as a date
-- cell, which the host hands on in the invariant form month/day/year.
CREATE OR REPLACE FUNCTION modulf1.dodaj_dekret_excel(_id bigint, _panel text, _k text[]) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    v ks_velsavik;
    n integer;
    kp bigint;
    wn numeric;
    ma numeric;
    d date[] := ARRAY[NULL, NULL, NULL]::date[];
    t text;
    i integer;
BEGIN
    SELECT * INTO v FROM ks_velsavik WHERE id = _id;
    BEGIN
        wn := replace(replace(nullif(trim(_k[3]), ''), ' ', ''), ',', '.')::numeric;
        ma := replace(replace(nullif(trim(_k[4]), ''), ' ', ''), ',', '.')::numeric;
        FOR i IN 1..3 LOOP
            t := nullif(trim(_k[6 + i]), '');
            d[i] := CASE WHEN t ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(substring(t from '^\d{1,2}/\d{1,2}/\d{4}'), 'MM/DD/YYYY')
                         WHEN t ~ '^\d{1,2}[.-]\d{1,2}[.-]\d{4}' THEN to_date(substring(t from '^\d{1,2}[.-]\d{1,2}[.-]\d{4}'), 'DD.MM.YYYY')
                         ELSE t::date END;
        END LOOP;
    EXCEPTION WHEN others THEN
        RETURN 'Nie dopisano wiersza: ' || array_to_string(_k, ' | ', '');
    END;
    IF nullif(trim(_k[10]), '') IS NOT NULL THEN
        SELECT p.id INTO kp FROM kontr_perso p JOIN kontr k ON k.id = p.id_kontr
        WHERE p.kp = 'K' AND regexp_replace(k.nip, '\D', '', 'g') = regexp_replace(_k[10], '\D', '', 'g')
        ORDER BY p.id LIMIT 1;
    END IF;
    SELECT coalesce(max(lporz), 0) INTO n FROM ks_dekret WHERE id_ks_velsavik = _id;
    INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, rok, mc, ksiegi, rok_kal, mc_kal, id_sl_sd, ndowo, konto, kwota, opis, nr_dowodu,
        d_dowodu, d_vat, term_p, zlepr, id_kontr_perso, osoba)
    SELECT _id, n + row_number() OVER (ORDER BY s.opera), s.opera, v.rok, v.mc, v.ksiegi, v.rok_kal, v.mc_kal, v.id_sl_sd, v.ndowo,
        s.konto, s.kwota, coalesce(nullif(trim(_k[5]), ''), v.opis), coalesce(nullif(trim(_k[6]), ''), v.nr_dowodu),
        coalesce(d[1], v.d_dowodu), coalesce(d[2], v.d_vat), coalesce(d[3], v.term_p),
        CASE WHEN kp IS NOT NULL THEN 'K' ELSE v.zlepr END, coalesce(kp, v.id_kontr_perso), current_user
    FROM (VALUES (1::smallint, nullif(trim(_k[1]), ''), wn), (2::smallint, nullif(trim(_k[2]), ''), ma)) s (opera, konto, kwota)
    WHERE s.konto IS NOT NULL AND s.kwota IS NOT NULL;
    RETURN '';
END $$;

-- Opening the postings (KR01DEK's A01) ends in B1's COMBOSUB routine 11, which reads the document symbol's posting
-- variant sl_sd.wariant (none: the sub-account columns hidden); without the column every opening showed an error box.
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS wariant text;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR01DEKXLS', 'ToolButton', 'Import z Excela', 'RunAlgor', 'BKR01DEKXLS|0', ''),
    ('F1KR01DEKKONTR', 'ToolButton', 'Kontrahent: pokaż/ukryj', 'RunAlgor', 'BKR01DEKKONTR|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKR01DEK', NULL, 'F1KR01DEKXLS', 50), ('TBKR01DEK', NULL, 'F1KR01DEKKONTR', 51);
