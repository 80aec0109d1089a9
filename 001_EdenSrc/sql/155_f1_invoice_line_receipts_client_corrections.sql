-- Part 006 (Algor.F1), after 144_f1_advances_jpk_codes_contract_amounts.sql: a purchase invoice line's
-- warehouse receipt, on the tool strip of the invoice's lines ZAR01SPEC. ZAR01DODPZ (AvZakup) opens
-- from the line and lists, for a line marked for a receipt (roz_pz) with none yet, the receipts of the
-- line's warehouse and document type in an open M1 month that are not fully invoiced; its button
-- ZARPZDODAJ2 (ZaFunkcje) links the chosen receipt to the line (the line's net at purchase and
-- retail prices of the receipt's items at the line's VAT rate, the items and the receipt pointed at
-- the line and the invoice). ZARPZODLACZ detaches the line's receipt, ZARPZKASUJ deletes it (both
-- refused on a cancelled or posted invoice). Each ends with mg.mg_faz_pz_dodaj, which keeps the
-- invoice's links to its receipts (dekret_mg_fz, shown in ZR01's tab ZR01PZFZ) in step. Also the
-- correction of the broker's clients (XTBKONTRPOPRAWA) on the ledger menu, and the cancellation of an
-- external order (OR02A) on M1's OR02, the compensations' transactions and pairing (BFR03D, BFR03P),
-- the transfers' white-list queue (ZR05BL); the line's receipt drawn (ZAR01PZ) on the invoice lines' tab
-- and the items of an offered receipt (ZAR01DODPZPOZ); the print descriptions KS15 and their templates;
-- the copies of the interest notes' and demands' letters (BFP13Z, BFP13D, BFR05D5); invoices passed for
-- confirmation (KSUZYTP, KSUZYTN, KSUZYT2).

-- The columns the link writes: the line's net at retail prices, the order and vehicle on the receipt
-- and its items.
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS netto_pz3 numeric(14,2);
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_na_zlec_naprawy bigint, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint;

-- mg_faz_pz_dodaj(line, receipt, direction): the invoice's link to the receipt (dekret_mg_fz) made
-- anew from the invoice's lines that point at the receipt: netto_fz their netto_pz, netto_mg and
-- netto_mg3 the receipt's value at purchase and retail prices (items of opera '2' negative). After
-- a detach or a delete (-1) the line no longer points at the receipt, so the link goes when no other
-- line of the invoice does.
CREATE OR REPLACE FUNCTION mg.mg_faz_pz_dodaj(_id_ks_faz_poz bigint, _id_mg_velsavik bigint, _kier smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE _faz bigint := (SELECT id_ks_faz FROM ks_faz_poz WHERE id = _id_ks_faz_poz);
    _fz numeric(14,2) := (SELECT sum(coalesce(netto_pz, 0)) FROM ks_faz_poz WHERE id_ks_faz = _faz AND id_mg_velsavik = _id_mg_velsavik);
BEGIN
    DELETE FROM dekret_mg_fz WHERE id_ks_faz = _faz AND id_mg_velsavik = _id_mg_velsavik;
    IF _fz IS NOT NULL THEN
        INSERT INTO dekret_mg_fz (id_ks_faz, id_mg_velsavik, netto_fz, netto_mg, netto_mg3)
        SELECT _faz, _id_mg_velsavik, _fz,
            coalesce(sum(round((CASE WHEN opera = '2' THEN -1 ELSE 1 END) * coalesce(ilosc, 0) * coalesce(cena0, 0), 2)), 0),
            coalesce(sum(round((CASE WHEN opera = '2' THEN -1 ELSE 1 END) * coalesce(ilosc, 0) * coalesce(cena3, 0), 2)), 0)
        FROM mg_velsavik_pozycje WHERE id_mg_velsavik = _id_mg_velsavik;
    END IF;
END $$;

-- The receipts for a line (ZAR01DODPZ: until its A01 lists the candidates, the line's own receipt).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZAR01DODPZ', 'Dokumenty magazynowe do pozycji faktury', 'id, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, numer, data, opis, id_kontr_perso, ' ||
        'id_ks_faz, id_na_zlec_naprawy, id_zallelor_slurz', 'mg_velsavik', 'id = :MASTER.id_mg_velsavik', 'rok_kal, mc_kal, numer', false, false, false, true,
        'TBZAR01DODPZ');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZAR01DODPZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZAR01DODPZ', 'ToolButton', 'Dołącz dokument magazynowy', 'OpenSpec', 'ZAR01DODPZ|ZAR01DODPZ', ''),
    ('F1ZARPZODLACZ', 'ToolButton', 'Odłącz dokument magazynowy', 'RunAlgor', 'ZARPZODLACZ|0', ''),
    ('F1ZARPZKASUJ', 'ToolButton', 'Usuń dokument magazynowy', 'RunAlgor', 'ZARPZKASUJ|0', ''),
    ('F1ZARPZDODAJ2', 'ToolButton', 'Dołącz', 'RunAlgor', 'ZARPZDODAJ2|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZAR01SPEC', NULL, 'F1ZAR01DODPZ', 11), ('TBZAR01SPEC', NULL, 'F1ZARPZODLACZ', 12), ('TBZAR01SPEC', NULL, 'F1ZARPZKASUJ', 13),
    ('ZAR01DODPZ', NULL, 'ZAR01DODPZ', 1), ('TBZAR01DODPZ', NULL, 'F1ZARPZDODAJ2', 1);

-- XTBKONTRPOPRAWA (ExcelLorrorix): the broker's client list read again, each known client's name and
-- country (kontr_inform.kraj) corrected; beside the clients' import on the ledger menu.
ALTER TABLE kontr_inform ADD COLUMN IF NOT EXISTS kraj text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1XTBKONTRPOPRAWA', 'MenuItem', 'Poprawa klientów (XTB)', 'RunAlgor', 'XTBKONTRPOPRAWA|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1XTBKONTRPOPRAWA', 17);

-- The items of the line's receipt (ZAR01SPECMG_PZ, AvZakup: none added to a line with no receipt, none
-- edited in a month M1 has closed; the line's net at the receipt's prices taken anew as an item is
-- kept; the receipt's quantity, net, VAT and gross drawn).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZAR01SPECMG_PZ', 'Pozycje dokumentu magazynowego', 'id, id_mg_velsavik, id_mg_slin, id_mg_kpr, nazwa, opera, ilosc, cena0, cena3, id_sl_vat, id_ks_faz_poz',
        'mg_velsavik_pozycje', 'id_mg_velsavik = :MASTER.id_mg_velsavik', 'lporz, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZAR01SPECMG_PZ';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id_mg_velsavik'
WHERE mapping_name = 'id_mg_velsavik' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZAR01SPECMG_PZ');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZAR01SPECMG_PZ', 'ToolButton', 'Pozycje dokumentu magazynowego', 'OpenSpec', 'ZAR01SPECMG_PZ|ZAR01SPECMG_PZ', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZAR01SPEC', NULL, 'F1ZAR01SPECMG_PZ', 14), ('ZAR01SPECMG_PZ', NULL, 'ZAR01SPECMG_PZ', 1);

-- An external order cancelled (OR02A, ZmFunkcje, on M1's external orders OR02: refused in a month M1 or
-- the ledger has closed): zam_obce_anuluj gives it status -1, as zam_wlasne_anuluj an own order; its id.
-- OR02A reads the order's month.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS mc_kal integer;
UPDATE iksys.a1 SET _select = _select || ', rok_kal, mc_kal' WHERE object_name = 'OR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 90 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['rok_kal', 'mc_kal']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OR02';
CREATE OR REPLACE FUNCTION zam.zam_obce_anuluj(_id bigint) RETURNS bigint LANGUAGE sql AS $$
    UPDATE mg_zam_obce SET status = -1 WHERE id = _id RETURNING id
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OR02ANULUJ', 'ToolButton', 'Anuluj zamówienie', 'RunAlgor', 'OR02A|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR02', NULL, 'F1OR02ANULUJ', 20);

-- The compensation's transactions (BFR03D, Finanse, on FR03's tool strip: refused on a posted one):
-- ks_kompensaty_add(compensation, party, second party or 0) adds as its lines the parties' open
-- settlements not on it yet: by party, account, receivable or payable (nal_zob N/Z) and document
-- number, of the entries not archived, a receivable's debit less its credit, a payable's credit less
-- its debit (opera 1 debit, 2 credit, 3 and 4 their reversals), where that is above zero; the date and
-- payment term the document's first.
CREATE OR REPLACE FUNCTION iksys.ks_kompensaty_add(_id bigint, _kp1 bigint, _kp2 bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_kompensata_poz (id_ks_kompensata, nal_zob, nr_dowodu, d_dowodu, term_p, kwota, id_kontr_perso)
    SELECT _id, r.nal_zob, r.nr_dowodu, r.d_dowodu, r.term_p, r.saldo, r.id_kontr_perso
    FROM (SELECT id_kontr_perso, konto, nal_zob, nr_dowodu, min(d_dowodu) AS d_dowodu, min(term_p) AS term_p,
              sum(CASE WHEN opera IN (1, 4) THEN kwota ELSE -kwota END * CASE WHEN nal_zob = 'N' THEN 1 ELSE -1 END) AS saldo
          FROM ks_rozrachunki WHERE rok_arch IS NULL AND id_kontr_perso IN (_kp1, _kp2) AND nal_zob IN ('N', 'Z')
          GROUP BY id_kontr_perso, konto, nal_zob, nr_dowodu) r
    WHERE r.saldo > 0 AND NOT EXISTS (SELECT 1 FROM ks_kompensata_poz p WHERE p.id_ks_kompensata = _id
        AND p.id_kontr_perso = r.id_kontr_perso AND p.nal_zob = r.nal_zob AND p.nr_dowodu = r.nr_dowodu)
$$;
-- ks_kompensaty_par(compensation, amount) (BFR03P, the amount proposed the smaller of the two sides):
-- each side's lines, in the order of their payment terms, kept up to the amount to offset, the line
-- that passes it cut to the rest, those after it removed.
CREATE OR REPLACE FUNCTION iksys.ks_kompensaty_par(_id bigint, _kw numeric) RETURNS void LANGUAGE sql AS $$
    WITH s AS (SELECT id, kwota, coalesce(sum(kwota) OVER (PARTITION BY nal_zob ORDER BY term_p NULLS LAST, d_dowodu NULLS LAST, id
                                                 ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS przed
               FROM ks_kompensata_poz WHERE id_ks_kompensata = _id),
        d AS (DELETE FROM ks_kompensata_poz p USING s WHERE p.id = s.id AND s.przed >= _kw)
    UPDATE ks_kompensata_poz p SET kwota = least(s.kwota, _kw - s.przed) FROM s WHERE p.id = s.id AND s.przed < _kw
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR03D', 'ToolButton', 'Dopisz transakcje', 'RunAlgor', 'BFR03D|0', ''),
    ('F1FR03P', 'ToolButton', 'Parowanie kompensaty', 'RunAlgor', 'BFR03P|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR03', NULL, 'F1FR03D', 3), ('TBFR03', NULL, 'F1FR03P', 4);

-- The white-list queue (ZR05BL, AvZakup: opened at its first row) opened from the transfers ZR05, whose
-- A16 first puts the chosen transfers on it (biala_lista_add).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR05BL', 'Biała lista', 'id, id_ks_przelew, konto, data', 'biala_lista', NULL, 'data, id', false, false, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZR05BL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR05BL', 'ToolButton', 'Biała lista', 'OpenSpec', 'ZR05BL|ZR05BL', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBZR05', NULL, 'F1ZR05BL', 15), ('ZR05BL', NULL, 'ZR05BL', 1);

-- The invoice line's receipt (ZAR01PZ, AvZakup: its quantity and values at purchase and retail prices
-- drawn) as a tab of the invoice lines ZAR01POZ.
UPDATE iksys.a1 SET _select = _select || ', id_mg_velsavik', tabs = 'ZAR01PZ,ZAR01PZ' WHERE object_name = 'ZAR01POZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 90, 'id_mg_velsavik', 'id_mg_velsavik', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'ZAR01POZ';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZAR01PZ', 'Dokument magazynowy', 'id, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, numer, data, opis', 'mg_velsavik', 'id = :MASTER.id_mg_velsavik', 'id',
        false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZAR01PZ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('ZAR01PZ', NULL, 'ZAR01PZ', 1);

-- The items of a receipt offered for the line (ZAR01DODPZPOZ, AvZakup: none edited in a month M1 has
-- closed) as the tab of ZAR01DODPZ.
UPDATE iksys.a1 SET tabs = 'ZAR01DODPZPOZ,ZAR01DODPZPOZ' WHERE object_name = 'ZAR01DODPZ';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZAR01DODPZPOZ', 'Pozycje dokumentu magazynowego', 'id, id_mg_velsavik, id_mg_slin, nazwa, opera, ilosc, cena0, cena3, id_sl_vat', 'mg_velsavik_pozycje',
        'id_mg_velsavik = :MASTER.id', 'lporz, id', false, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZAR01DODPZPOZ';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('ZAR01DODPZPOZ', NULL, 'ZAR01DODPZPOZ', 1);

-- The print descriptions (ks_opisy_druk: kind, version, the template's file pattern sciezka, as the
-- host's letters read them, and path_wzor, the template file or files, "|"-separated) on the
-- dictionaries' menu (KS15): BKS15A stores the template files in the host's large-object table
-- (largeobject, as its LargeObject helper writes and reads it: one file under the description's id,
-- several under the kind and version numbered), BKS15C.
ALTER TABLE ks_opisy_druk ADD COLUMN IF NOT EXISTS sciezka text, ADD COLUMN IF NOT EXISTS path_wzor text;
CREATE TABLE IF NOT EXISTS largeobject (id bigserial PRIMARY KEY, oddz text, username text, panel_name text, name_table text, id_table bigint,
    pathname text, filename text, extension text, datefile timestamp, lengthfile bigint, kompresja boolean, opis text, kopia integer,
    datesave timestamp, oid oid);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS15', 'Opisy druków', 'id, rodz, wersja, sciezka, path_wzor', 'ks_opisy_druk', NULL, 'rodz, wersja, id', true, true, true, false, 'TBSTD,TBKS15');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KS15';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KS15', 'MenuItem', 'Opisy druków', 'OpenTab', 'TABKS15|', ''),
    ('F1KS15A', 'ToolButton', 'Zapisz wzór', 'RunAlgor', 'BKS15A|0', ''),
    ('F1KS15C', 'ToolButton', 'Funkcja 3', 'RunAlgor', 'BKS15C|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS15', 90), ('TABKS15', NULL, 'KS15', 1), ('TBKS15', NULL, 'F1KS15A', 1), ('TBKS15', NULL, 'F1KS15C', 2);

-- The copies of an interest note's letter (FR04: BFP13Z stores the letter's file anew as the next copy,
-- BFP13D shows a chosen copy, both on the large objects FR04 stored) and of a demand's letter (FR05:
-- BFR05D5); the letter's print date and copy number on the note or demand, as the host's LargeObjectSave
-- writes them.
ALTER TABLE ks_notaods ADD COLUMN IF NOT EXISTS data_druk date, ADD COLUMN IF NOT EXISTS nr_kopii integer;
ALTER TABLE ks_wezwanie ADD COLUMN IF NOT EXISTS data_druk date, ADD COLUMN IF NOT EXISTS nr_kopii integer;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR04KOPIAZ', 'ToolButton', 'Zapisz kopię pisma', 'RunAlgor', 'BFP13Z|0', ''),
    ('F1FR04KOPIAD', 'ToolButton', 'Zapisana kopia pisma', 'RunAlgor', 'BFP13D|0', ''),
    ('F1FR05KOPIAZ', 'ToolButton', 'Zapisz kopię pisma', 'RunAlgor', 'BFR05D5|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBFR04', NULL, 'F1FR04KOPIAZ', 3), ('TBFR04', NULL, 'F1FR04KOPIAD', 4), ('TBFR05', NULL, 'F1FR05KOPIAZ', 3);

-- Invoices passed for confirmation: from the purchase invoices ZR01 (KSUZYTP on the users' panel KSUZYT)
-- and passed on from the invoices to confirm ZR02 (KSUZYTN on the users' panel KSUZYT2, which refreshes
-- ZR02 as it closes). faz_faktury_przekazanie(kind, passing person, person, invoices) gives the chosen
-- invoices (a comma list) the person to confirm them (osoba_potw) and the time they were passed
-- (d_przekaz, which ZR02 announces to that person); the invoices' ids. No caller shows what the kind or
-- the passing person change, nor who may not pass invoices (the callers' '0').
CREATE OR REPLACE FUNCTION iksys.faz_faktury_przekazanie(_rodz integer, _od text, _do text, _ids text) RETURNS text LANGUAGE sql AS $$
    WITH p AS (UPDATE ks_faz SET osoba_potw = _do, d_przekaz = now() WHERE id = ANY (string_to_array(_ids, ',')::bigint[]) RETURNING id)
    SELECT string_agg(id::text, ',' ORDER BY id) FROM p
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KSUZYT', 'Przekaż faktury do potwierdzenia', 'id, user_name, real_name, osoba', 'iksys.users', 'osoba IS NOT NULL', 'real_name, id',
        false, false, false, false, 'TBKSUZYT'),
    ('KSUZYT2', 'Przekaż faktury dalej', 'id, user_name, real_name, osoba', 'iksys.users', 'osoba IS NOT NULL', 'real_name, id',
        false, false, false, true, 'TBKSUZYT2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KSUZYT', 'KSUZYT2');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR01KSUZYT', 'ToolButton', 'Przekaż do potwierdzenia', 'OpenSpec', 'KSUZYT|KSUZYT', ''),
    ('F1KSUZYTP', 'ToolButton', 'Przekaż', 'RunAlgor', 'KSUZYTP|0', ''),
    ('F1ZR02KSUZYT2', 'ToolButton', 'Przekaż dalej', 'OpenSpec', 'KSUZYT2|KSUZYT2', ''),
    ('F1KSUZYTN', 'ToolButton', 'Przekaż', 'RunAlgor', 'KSUZYTN|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZR01', NULL, 'F1ZR01KSUZYT', 6), ('KSUZYT', NULL, 'KSUZYT', 1), ('TBKSUZYT', NULL, 'F1KSUZYTP', 1),
    ('TBZR02', NULL, 'F1ZR02KSUZYT2', 2), ('KSUZYT2', NULL, 'KSUZYT2', 1), ('TBKSUZYT2', NULL, 'F1KSUZYTN', 1);
