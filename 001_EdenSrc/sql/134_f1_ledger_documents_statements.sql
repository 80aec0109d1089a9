-- Part 006 (F1), ledger folders, after 127_f1_ledger_panels.sql and 129_report_f1_panel_reports.sql:
-- the purchase invoices' and sales' ledger panels KR02 and KR03 (twins of KR01: lock mark, edit
-- lock, postings follow the document's changes), the statements' own script
-- (KR05: adding stays off, as its A04 compares the tool strip combo with bigint ids), the
-- statements' merge (BKR05S), a new VAT-7 declaration (KA09DOD) and the journal number of the
-- chosen documents (BKR01LPD), with the server functions they call.

-- The lock and journal number KR02/KR03 read, the sale's VAT date, the journal number BKR01LPD sets.
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS lp_dz integer, ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS lp_dz integer,
    ADD COLUMN IF NOT EXISTS d_vat date;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS lp_dz integer;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS lp_dz integer;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR02', 'Dokumenty zakupu', 'id, d_dowodu, opis, nr_dowodu, d_vat, term_p, zlepr, id_kontr_perso, rok, rok_kal, mc_kal, ksiegi, id_sl_sd, bloka, lp_dz',
        'ks_faz', 'id', false, true, false, true, 'TBSTD,TBKR02'),
    ('KR03', 'Dokumenty sprzedaży', 'id, d_dowodu, nr_faktury, d_vat, term_p, koszty, id_kontr_perso, rok, rok_kal, mc_kal, ksiegi, id_sl_sd, bloka, lp_dz',
        'mg_sprzedaz', 'id', false, true, false, true, 'TBSTD,TBKR03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KR02', 'KR03');

UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'KR05';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KR02', 'MenuItem', 'Dokumenty zakupu', 'OpenTab', 'TABKR02|', ''),
    ('MMF1KR03', 'MenuItem', 'Dokumenty sprzedaży', 'OpenTab', 'TABKR03|', ''),
    ('F1KR01LPD', 'ToolButton', 'Nadaj numer dziennika', 'RunAlgor', 'BKR01LPD|0', ''),
    ('F1KR02LPD', 'ToolButton', 'Nadaj numer dziennika', 'RunAlgor', 'BKR01LPD|0', ''),
    ('F1KR03LPD', 'ToolButton', 'Nadaj numer dziennika', 'RunAlgor', 'BKR01LPD|0', ''),
    ('F1KR05S', 'ToolButton', 'Scalenie wyciągów', 'RunAlgor', 'BKR05S|0', ''),
    ('F1KA09DOD', 'ToolButton', 'Nowa deklaracja VAT-7', 'RunAlgor', 'KA09DOD|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KR02', 111), ('MMF1', 'MMF1KSIEGI', 'MMF1KR03', 112),
    ('TABKR02', NULL, 'KR02', 1), ('TABKR03', NULL, 'KR03', 1),
    ('TBKR01', NULL, 'F1KR01LPD', 51), ('TBKR02', NULL, 'F1KR02LPD', 1), ('TBKR03', NULL, 'F1KR03LPD', 1),
    ('TBKR05', NULL, 'F1KR05S', 51), ('TBKA09', NULL, 'F1KA09DOD', 51);

-- BKR01LPD (and BKF06 for a whole month, 'all'): the next journal number of the calendar year and
-- ledger goes to the document (tab: its table, _id: its row) and its postings; a numbered document
-- keeps its number. Gives the number.
CREATE OR REPLACE FUNCTION modulf1.dziennik_velsavik_nr0(_rok smallint, _mc smallint, _b boolean, _x text, _ksiegi smallint, _tab text, _id bigint)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    _nr integer;
    _d record;
BEGIN
    IF _tab = 'all' THEN
        FOR _d IN SELECT t.tab, t.id FROM (
                SELECT 'ks_velsavik' AS tab, id, d_dowodu FROM ks_velsavik WHERE rok_kal = _rok AND mc_kal = _mc AND ksiegi = _ksiegi AND lp_dz IS NULL
                UNION ALL SELECT 'ks_faz', id, d_dowodu FROM ks_faz WHERE rok_kal = _rok AND mc_kal = _mc AND ksiegi = _ksiegi AND lp_dz IS NULL
                UNION ALL SELECT 'mg_sprzedaz', id, d_dowodu FROM mg_sprzedaz WHERE rok_kal = _rok AND mc_kal = _mc AND ksiegi = _ksiegi AND lp_dz IS NULL
                UNION ALL SELECT 'ks_bank_poz', id, d_dowodu FROM ks_bank_poz WHERE rok_kal = _rok AND mc_kal = _mc AND ksiegi = _ksiegi AND lp_dz IS NULL) t
            ORDER BY t.d_dowodu, t.tab, t.id LOOP
            _nr := modulf1.dziennik_velsavik_nr0(_rok, _mc, _b, _x, _ksiegi, _d.tab, _d.id);
        END LOOP;
        RETURN _nr;
    END IF;
    EXECUTE format('SELECT lp_dz FROM %I WHERE id = $1', _tab) INTO _nr USING _id;
    IF _nr IS NOT NULL THEN
        RETURN _nr;
    END IF;
    SELECT coalesce(max(lp_dz), 0) + 1 INTO _nr FROM ks_dekret WHERE rok_kal = _rok AND ksiegi = _ksiegi;
    EXECUTE format('UPDATE %I SET lp_dz = $1 WHERE id = $2', _tab) USING _nr, _id;
    EXECUTE format('UPDATE ks_dekret SET lp_dz = $1 WHERE %I = $2', 'id_' || _tab) USING _nr, _id;
    RETURN _nr;
END $$;

-- BKR05S: the statements _idy (a comma list, the current one among them) become the statement _id:
-- their rows move to it, numbered on after its own, and the emptied statements go.
CREATE OR REPLACE FUNCTION modulf1.bank_scalenie(_id bigint, _nr integer, _idy text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _ids bigint[] := array_remove(string_to_array(replace(_idy, ' ', ''), ',')::bigint[], _id);
    _n integer;
BEGIN
    UPDATE ks_bank_poz p SET id_ks_bank = _id,
        pozrap = (SELECT coalesce(max(pozrap), 0) FROM ks_bank_poz WHERE id_ks_bank = _id) + o.lp
    FROM (SELECT q.id, row_number() OVER (ORDER BY array_position(_ids, q.id_ks_bank), q.pozrap, q.id) AS lp
          FROM ks_bank_poz q WHERE q.id_ks_bank = ANY (_ids)) o
    WHERE p.id = o.id;
    DELETE FROM ks_bank WHERE id = ANY (_ids);
    GET DIAGNOSTICS _n = ROW_COUNT;
    RETURN 'Scalono wyciągów: ' || _n;
END $$;

-- KA09DOD: a new, active ('W') declaration of the year and month, in the latest declaration version.
CREATE OR REPLACE FUNCTION modulf1.vat7(_rok smallint, _mc smallint)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_vat7 (wersja, rok, mc, status) SELECT max(wersja), _rok, _mc, 'W' FROM ks_vat7_dek;
$$;

-- KR01: the calendar period and ledger of the document, which BKR01LPD reads.
UPDATE iksys.a1 SET _select = _select || ', rok_kal, mc_kal, ksiegi, lp_dz' WHERE object_name = 'KR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['rok_kal', 'mc_kal', 'ksiegi', 'lp_dz']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR01' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);

-- KR01DEK: the document's postings below it (KR01's OpenSpec), with its own scripts; their side
-- swap (BKR01DEKZ) and reversal (BKR01DEKS) on its tool strip.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR01DEK', 'Dekrety dokumentu', 'id, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, id_kontr_perso, lp_dz', 'ks_dekret',
        'id_ks_velsavik = :MASTER.id', 'lporz, id', false, false, false, true, 'TBKR01DEK');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR01DEK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR01DEK', 'ToolButton', 'Dekrety', 'OpenSpec', 'KR01D|KR01DEK', ''),
    ('F1KR01DEKZ', 'ToolButton', 'Zmiana stron', 'RunAlgor', 'BKR01DEKZ|0', ''),
    ('F1KR01DEKS', 'ToolButton', 'Storno', 'RunAlgor', 'BKR01DEKS|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('KR01D', NULL, 'KR01DEK', 1), ('TBKR01', NULL, 'F1KR01DEK', 52),
    ('TBKR01DEK', NULL, 'F1KR01DEKZ', 1), ('TBKR01DEK', NULL, 'F1KR01DEKS', 2);

-- The posting's sides: 1 Wn, 2 Ma, 3 and 4 their reversals (read as minus Wn, minus Ma).
-- BKR01DEKZ: the posting (_tab 'D': ks_dekret) goes to the other side.
CREATE OR REPLACE FUNCTION iksys.zmiana_stron(_id bigint, _opera smallint, _tab varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE ks_dekret SET opera = CASE _opera WHEN 1 THEN 2 WHEN 2 THEN 1 WHEN 3 THEN 4 WHEN 4 THEN 3 END
    WHERE id = _id AND _tab = 'D';
$$;
-- BKR01DEKS: a reversing posting of the same amount on the same side beside it, numbered after the document's last.
CREATE OR REPLACE FUNCTION iksys.storno(_id bigint, _opera smallint, _tab varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_dekret (id_ks_velsavik, id_ks_faz, id_mg_sprzedaz, id_ks_kasa_poz, id_ks_bank_poz, lporz, opera, rok, mc, ksiegi, rok_kal, mc_kal,
        konto, kwota, kwotaw, d_dowodu, nr_dowodu, opis, id_sl_sd, id_kontr_perso, d_vat, term_p, zlepr)
    SELECT d.id_ks_velsavik, d.id_ks_faz, d.id_mg_sprzedaz, d.id_ks_kasa_poz, d.id_ks_bank_poz,
        (SELECT max(x.lporz) FROM ks_dekret x WHERE x.id_ks_velsavik IS NOT DISTINCT FROM d.id_ks_velsavik AND x.id_ks_faz IS NOT DISTINCT FROM d.id_ks_faz
            AND x.id_ks_kasa_poz IS NOT DISTINCT FROM d.id_ks_kasa_poz AND x.id_ks_bank_poz IS NOT DISTINCT FROM d.id_ks_bank_poz
            AND x.id_mg_sprzedaz IS NOT DISTINCT FROM d.id_mg_sprzedaz) + 1,
        CASE _opera WHEN 1 THEN 3 WHEN 2 THEN 4 WHEN 3 THEN 1 WHEN 4 THEN 2 END, d.rok, d.mc, d.ksiegi, d.rok_kal, d.mc_kal,
        d.konto, d.kwota, d.kwotaw, d.d_dowodu, d.nr_dowodu, d.opis, d.id_sl_sd, d.id_kontr_perso, d.d_vat, d.term_p, d.zlepr
    FROM ks_dekret d WHERE d.id = _id AND _tab = 'D';
$$;

-- KR05RAP: the statement's lines below it (KR05's OpenSpec), with its own scripts.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR05RAP', 'Pozycje wyciągu', 'id, pozrap, pozyc, id_sl_sd, ndowo, nr_dowodu, d_dowodu, id_kontr_perso, opis, konto, kwota, lp_dz', 'ks_bank_poz',
        'id_ks_bank = :MASTER.id', 'pozrap, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR05RAP';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR05RAP', 'ToolButton', 'Pozycje wyciągu', 'OpenSpec', 'KR05D|KR05RAP', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KR05D', NULL, 'KR05RAP', 1), ('TBKR05', NULL, 'F1KR05RAP', 52);
-- The bank account's currency, FIFO and posting-kind flags KR05RAP's A01 reads.
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS kods text,
    ADD COLUMN IF NOT EXISTS w_fifo boolean, ADD COLUMN IF NOT EXISTS b_ldekr boolean;

-- KR01_d_dowodu (KR01's document date, cv_algor): a date outside the calendar month moves into it
-- on Yes; a new document takes it as due, VAT and sale date where its kind (sl_sd) says 1.
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'd_dowodu' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KR01');
-- KR01DEK_nr_dowodu: the posting's document number (routine 4, a scanned code) shown back.
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'nr_dowodu' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KR01DEK');
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS term_p smallint, ADD COLUMN IF NOT EXISTS d_vat smallint, ADD COLUMN IF NOT EXISTS d_sprzedazy smallint;
-- The date a YYYYMMDD text names, or NULL where there is no such day (31 February).
CREATE OR REPLACE FUNCTION iksys.valid_data(_d text)
RETURNS date LANGUAGE plpgsql IMMUTABLE AS $$
BEGIN
    RETURN CASE WHEN to_char(to_date(_d, 'YYYYMMDD'), 'YYYYMMDD') = _d THEN to_date(_d, 'YYYYMMDD') END;
EXCEPTION WHEN others THEN
    RETURN NULL;
END $$;
-- KR05: the statement's year, ledger and months, and the bank account's posting variant (sl_bank.wariant),
-- which KR05RAP's A01 reads through COMBOSUB's A12.
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS wariant text;
UPDATE iksys.a1 SET _select = _select || ', rok, ksiegi, mc, rok_kal, mc_kal' WHERE object_name = 'KR05';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['rok', 'ksiegi', 'mc', 'rok_kal', 'mc_kal']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR05' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);

-- KS01: the contractors (kontr), with their own script (A09 before a save: a new contractor's
-- number, its length, the NIP); the VAT status check (BKS01CPD) on its tool strip, the bank
-- account's column script (KS01_id_ks_rach_bank: a new contractor saved before its account is picked).
-- The firm's contractor number length, which every contractor's save compares (6 digits as shipped).
ALTER TABLE firma ADD COLUMN IF NOT EXISTS nrkontr_dl smallint DEFAULT 6;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS01', 'Kontrahenci', 'id, nr_kontr, skrot, nip, nazwa1, nazwa2, ulica, kod, miejsce, kraj, kat_priorytet, id_ks_rach_bank', 'kontr', 'skrot, id',
        true, true, false, true, 'TBSTD,TBKS01');
-- A new contractor's id from the table's sequence.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'kontr_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KS01';
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'id_ks_rach_bank' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KS01');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KS01', 'MenuItem', 'Kontrahenci', 'OpenTab', 'TABKS01|', ''),
    ('F1KS01CPD', 'ToolButton', 'Sprawdź status VAT', 'RunAlgor', 'BKS01CPD|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1KS01', 140), ('TABKS01', NULL, 'KS01', 1), ('TBKS01', NULL, 'F1KS01CPD', 1);

-- KS01's number of a new contractor (the key, its short name, as the firm numbers them): the
-- next of the numeric contractor numbers, as long as the firm's nrkontr_dl.
CREATE OR REPLACE FUNCTION iksys.numer_kontr(_skrot varchar)
RETURNS text LANGUAGE sql AS $$
    SELECT lpad(n, greatest(length(n), (SELECT max(nrkontr_dl) FROM firma)), '0')
    FROM (SELECT (coalesce(max(nr_kontr::numeric), 0) + 1)::text AS n FROM kontr WHERE nr_kontr ~ '^[0-9]+$') k;
$$;

-- KR10 (the tax book, shipped as its tab in 111_f1_panels.sql): its own script (A00 hides the R&D
-- columns where the book's settings keep none, A09 refuses an entry copied from a purchase or a
-- sale and one without amounts), the amounts' column scripts (income and expenses summed) and the
-- renumbering from the chosen month (BKR10REN).
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS id_ks_faz bigint, ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint;
UPDATE iksys.a1 SET av_algor = true, enable_update = true, "ToolStrips" = 'TBSTD,TBF1KSIEGA',
    _select = _select || ', towary_uslugi, poz_przychody, zakup, uboczne, wynagrodzenia, poz_wydatki, koszty_badania_rozwoj, koszty_badania_rozwoj_opis, id_ks_faz, id_mg_sprzedaz'
WHERE object_name = 'KR10';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G', c.name IN ('towary_uslugi', 'zakup', 'uboczne', 'wynagrodzenia', 'poz_wydatki')
FROM iksys.a1 a, unnest(ARRAY['towary_uslugi', 'poz_przychody', 'zakup', 'uboczne', 'wynagrodzenia', 'poz_wydatki', 'koszty_badania_rozwoj',
    'koszty_badania_rozwoj_opis', 'id_ks_faz', 'id_mg_sprzedaz']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR10';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR10REN', 'ToolButton', 'Renumeracja', 'RunAlgor', 'BKR10REN|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBF1KSIEGA', NULL, 'F1KR10REN', 51);

-- BKR10REN: the book's entries from month _mc of year _rok on, numbered anew from _lp in the order
-- of month, date and entry; gives what it did.
CREATE OR REPLACE FUNCTION modulf1.ksiega_renum(_rok smallint, _mc smallint, _lp integer)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _n integer;
BEGIN
    UPDATE ksiega k SET pozyc = o.lp
    FROM (SELECT id, _lp - 1 + row_number() OVER (ORDER BY mc, data, pozyc, id) AS lp FROM ksiega WHERE rok = _rok AND mc >= _mc) o
    WHERE k.id = o.id;
    GET DIAGNOSTICS _n = ROW_COUNT;
    RETURN 'Przenumerowano pozycji: ' || _n;
END $$;

-- KR09A/KR09B/KR09C: the VAT posting documents (ledger, purchase, sale), each with its own script
-- (A10 after a save: the header's changes the user accepts go to the document's postings), and
-- KR09DEK the ledger document's postings below it (KR09A's OpenSpec: A09 refuses a posting with
-- no account and an empty VAT date where the document's kind keeps a VAT register).
CREATE TABLE IF NOT EXISTS ks_dekvat_velsavik (id bigserial PRIMARY KEY, rok smallint, id_sl_sd bigint, d_dowodu date, nr_dowodu text, opis text,
    d_vat date, term_p date, zlepr text, id_kontr_perso bigint);
CREATE TABLE IF NOT EXISTS ks_dekvat_faz (id bigserial PRIMARY KEY, rok smallint, id_sl_sd bigint, d_dowodu date, nr_dowodu text, opis text,
    d_vat date, term_p date, zlepr text, id_kontr_perso bigint);
CREATE TABLE IF NOT EXISTS ks_dekvat_sprzedaz (id bigserial PRIMARY KEY, rok smallint, id_sl_sd bigint, d_dowodu date, nr_dowodu text, opis text,
    d_vat date, term_p date, zlepr text, id_kontr_perso bigint);
CREATE TABLE IF NOT EXISTS ks_dekvat_dekret (id bigserial PRIMARY KEY, id_ks_dekvat_velsavik bigint, id_ks_dekvat_faz bigint, id_ks_dekvat_sprzedaz bigint,
    lporz integer, rok smallint, konto_wn text, konto_ma text, kwota numeric(15,2), d_dowodu date, nr_dowodu text, opis text, d_vat date, term_p date,
    zlepr text, id_kontr_perso bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR09A', 'Dokumenty VAT', 'id, rok, id_sl_sd, d_dowodu, nr_dowodu, opis, d_vat, term_p, zlepr, id_kontr_perso', 'ks_dekvat_velsavik', NULL, 'id', false, true, false, true, 'TBSTD,TBKR09A'),
    ('KR09B', 'Dokumenty VAT zakupu', 'id, rok, id_sl_sd, d_dowodu, nr_dowodu, opis, d_vat, term_p, zlepr, id_kontr_perso', 'ks_dekvat_faz', NULL, 'id', false, true, false, true, 'TBSTD'),
    ('KR09C', 'Dokumenty VAT sprzedaży', 'id, rok, id_sl_sd, d_dowodu, nr_dowodu, opis, d_vat, term_p, zlepr, id_kontr_perso', 'ks_dekvat_sprzedaz', NULL, 'id', false, true, false, true, 'TBSTD'),
    ('KR09DEK', 'Dekrety VAT', 'id, lporz, rok, konto_wn, konto_ma, kwota, d_dowodu, nr_dowodu, opis, d_vat', 'ks_dekvat_dekret', 'id_ks_dekvat_velsavik = :MASTER.id',
        'lporz, id', false, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KR09A', 'KR09B', 'KR09C', 'KR09DEK');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KR09A', 'MenuItem', 'Dokumenty VAT', 'OpenTab', 'TABKR09A|', ''),
    ('MMF1KR09B', 'MenuItem', 'Dokumenty VAT zakupu', 'OpenTab', 'TABKR09B|', ''),
    ('MMF1KR09C', 'MenuItem', 'Dokumenty VAT sprzedaży', 'OpenTab', 'TABKR09C|', ''),
    ('F1KR09DEK', 'ToolButton', 'Dekrety VAT', 'OpenSpec', 'KR09AD|KR09DEK', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1VAT', 'MMF1KR09A', 111), ('MMF1', 'MMF1VAT', 'MMF1KR09B', 112), ('MMF1', 'MMF1VAT', 'MMF1KR09C', 113),
    ('TABKR09A', NULL, 'KR09A', 1), ('TABKR09B', NULL, 'KR09B', 1), ('TABKR09C', NULL, 'KR09C', 1),
    ('KR09AD', NULL, 'KR09DEK', 1), ('TBKR09A', NULL, 'F1KR09DEK', 1);

-- KR01RMK: the deferred costs (ks_rozlokres_def, their instalments by month ks_rozlokres_mc) with
-- their own script (A09: the currency amounts in złoty at the rate of their table and day; A11: no
-- delete once an instalment falls in a closed month of F1) and the end month of the marked ones
-- (BKR01RMKEND), from the Księgowość menu.
CREATE TABLE IF NOT EXISTS ks_rozlokres_def (id bigserial PRIMARY KEY, opis text, konto text, id_ks_waluta bigint, data_kurs date, nr_tabeli smallint,
    kurs numeric, kwotaw_start numeric(15,2), kwotaw_rat numeric(15,2), kwota_start numeric(15,2), kwota_rat numeric(15,2), liczba_rat smallint,
    mckal_start smallint, rokkal_start smallint, mckal_end smallint, rokkal_end smallint, tryb_odpisow smallint);
CREATE TABLE IF NOT EXISTS ks_rozlokres_mc (id bigserial PRIMARY KEY, id_ks_rozlokres_def bigint, rok_kal smallint, ksiegi smallint, mc_kal smallint, rata numeric(15,2));
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS ksiegi integer;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR01RMK', 'Rozliczenia międzyokresowe kosztów', 'id, opis, konto, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw_start, kwotaw_rat, kwota_start, kwota_rat, ' ||
        'liczba_rat, mckal_start, rokkal_start, mckal_end, rokkal_end', 'ks_rozlokres_def', 'id', false, true, true, true, 'TBSTD,TBKR01RMK');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR01RMK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KR01RMK', 'MenuItem', 'Rozliczenia międzyokresowe kosztów', 'OpenTab', 'TABKR01RMK|', ''),
    ('F1KR01RMKEND', 'ToolButton', 'Miesiąc i rok blokady', 'RunAlgor', 'BKR01RMKEND|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KR01RMK', 113), ('TABKR01RMK', NULL, 'KR01RMK', 1), ('TBKR01RMK', NULL, 'F1KR01RMKEND', 1);

-- KR01RMK's amount in a currency (_id) in złoty at its rate of table _nr_tab on day _data; NULL
-- where no such rate is kept.
CREATE OR REPLACE FUNCTION iksys.kurs_walut_kwota(_kwotaw numeric, _nr_tab numeric, _data date, _id bigint)
RETURNS numeric LANGUAGE sql AS $$
    SELECT round(_kwotaw * k.kurs, 2) FROM ks_waluta_kurs k
    WHERE k.id_ks_waluta = _id AND k.data_kurs = _data AND (_nr_tab IS NULL OR k.nr_tabeli = _nr_tab)
    ORDER BY k.id DESC LIMIT 1;
$$;

-- KS04S (the rates' tab, shipped in 111_f1_panels.sql under the name its scripts read): its own
-- script (A00: the date range fields on its tool strip KS04STS1) and the copies of table 1's rates
-- to the next day as table 2 or 1 (KS04SCOPY) and of a range of days as table 2 (KS04SCOPY2).
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'KS04S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KS04SCOPY', 'ToolButton', 'Przepisz kursy na dzień następny', 'RunAlgor', 'KS04SCOPY|0', ''),
    ('F1KS04SCOPY2', 'ToolButton', 'Przepisz kursy z zakresu dat', 'RunAlgor', 'KS04SCOPY2|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KS04STS1', NULL, 'F1KS04SCOPY', 3), ('KS04STS1', NULL, 'F1KS04SCOPY2', 4);

-- KS04SCOPY2: table 1's rates of each day from _data1 to _data2 on the next day as table _nr, as
-- KS04SCOPY copies one day's, where that day has none of its own.
CREATE OR REPLACE FUNCTION przepisz_kursy_okres(_data1 date, _data2 date, _nr smallint)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs, nazwa_kursu, poziom_kurs)
    SELECT d0.id_ks_waluta, d0.data_kurs + 1, _nr, d0.kurs, d0.nazwa_kursu, d0.poziom_kurs
    FROM ks_waluta_kurs d0
    WHERE d0.nr_tabeli = 1 AND d0.data_kurs BETWEEN _data1 AND _data2
      AND NOT EXISTS (SELECT 1 FROM ks_waluta_kurs d1 WHERE d1.id_ks_waluta = d0.id_ks_waluta AND d1.data_kurs = d0.data_kurs + 1 AND d1.nr_tabeli = _nr);
$$;

-- KF05 (the chart of accounts' tab, whose button copies the year's tables): its own script draws
-- what each copy does (A00).
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'KF05';

-- KR04RAP: the cash report's lines below it (KR04's OpenSpec), as its own script reads its master's
-- cash desk (A01: the currency columns, FIFO tab and buttons by the desk's currency), with that
-- script on; the desk's posting variant (sl_kasa.wariant) COMBOSUB's A13 reads from it.
ALTER TABLE sl_kasa ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS w_fifo boolean, ADD COLUMN IF NOT EXISTS wariant text;
-- The line's currency amount, rate and its table, which A01 shows for a foreign-currency desk.
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2), ADD COLUMN IF NOT EXISTS kurs numeric(12,4),
    ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS nr_tabeli smallint;
UPDATE iksys.a1 SET _where = 'id_ks_kasa = :MASTER.id', av_algor = true, _select = _select || ', data_kurs, nr_tabeli, kurs, kwotaw' WHERE object_name = 'KR04RAP';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 200 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['data_kurs', 'nr_tabeli', 'kurs', 'kwotaw']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR04RAP';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR04RAP', 'ToolButton', 'Raport kasowy', 'OpenSpec', 'KR04D|KR04RAP', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KR04D', NULL, 'KR04RAP', 1), ('TBKR04', NULL, 'F1KR04RAP', 51);
