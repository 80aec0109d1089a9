-- Part 006 (Algor.F1), after 128_f1_finance_purchase_panels.sql: the purchase invoices register ZR01
-- (AvZakup/ZR01: the scan count drawn at row change, an edit refused on a posted invoice, after save
-- the advance's amount, the lines' description and the register's automatic opening of the lines)
-- with its lines ZAR01SPEC (AvZakup/ZAR01SPEC: no line added to a cancelled or posted invoice, none
-- edited on a posted one, the gross amount and the document kind worked out on save; the analytic
-- columns sub1-sub8 and rodz_p through their column scripts and B1's COMBOSUB) and the register's
-- document folder, on the purchase menu. Below: the budget reports' delete and line copy (FR08), the
-- transfers' own rules and purchase-side commands (ZR05), the settlement documents FR01 and the
-- settlements' archive, the interest lines FP13 and the cancel of an own order (OR01A).

-- What ZR01, ZAR01SPEC and COMBOSUB read of the invoice and its register.
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS lp_rej integer, ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS mc integer,
    ADD COLUMN IF NOT EXISTS id_wpx_umowy bigint, ADD COLUMN IF NOT EXISTS data_zaplaty date, ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint,
    ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint;
ALTER TABLE ks_rejestry ADD COLUMN IF NOT EXISTS auto_open_spec boolean, ADD COLUMN IF NOT EXISTS i_dni_platnosci integer, ADD COLUMN IF NOT EXISTS walutowe boolean,
    ADD COLUMN IF NOT EXISTS i8dks integer, ADD COLUMN IF NOT EXISTS data_licz integer, ADD COLUMN IF NOT EXISTS sd text;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS ksiegi integer, ADD COLUMN IF NOT EXISTS rodz_p text,
    ADD COLUMN IF NOT EXISTS ldekr text, ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text,
    ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text,
    ADD COLUMN IF NOT EXISTS sub8 text, ADD COLUMN IF NOT EXISTS kwota numeric(14,2), ADD COLUMN IF NOT EXISTS id_ks_waluta bigint,
    ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS nr_tabeli text, ADD COLUMN IF NOT EXISTS k_vatw numeric(14,2),
    ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint, ADD COLUMN IF NOT EXISTS roz_pz boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS netto_pz numeric(14,2), ADD COLUMN IF NOT EXISTS id_st_stewi bigint;
-- The register's line kinds (ZAR01SPEC's save: a currency account asks for the currency) and the
-- postings' document kinds by line kind (ZAR01SPEC A10: the invoice's journal from its line).
CREATE TABLE IF NOT EXISTS ks_rejestry_opis (id bigserial PRIMARY KEY, modul text, tdekr text, ldekr text, waluta boolean,
    sl_1 text, sl_2 text, show_sl_1 boolean, show_sl_2 boolean);
CREATE TABLE IF NOT EXISTS dekre (id bigserial PRIMARY KEY, modul text, tdekr text, ldekr text, sd text);

-- faz_daty(kind, register, receipt, document, payment term, sale, VAT date as the panel's texts): the
-- date a new invoice's field takes by its register (ZR01_d_dowodu, _term_p, _d_sprzedazy replace a
-- field still at today's date with it). The payment term 'T' counts the register's payment days from
-- the date its data_licz names (1 the receipt, 2 the document: ZR01_term_p's A06); the sale 'S' and VAT
-- 'V' dates are the document's; the receipt 'W' and document 'F' dates stay as typed.
CREATE OR REPLACE FUNCTION iksys.faz_daty(_kind varchar, _id_rej bigint, _d_wplywu text, _d_dowodu text, _term_p text, _d_sprzedazy text, _d_vat text)
RETURNS date LANGUAGE sql STABLE AS $$
    SELECT CASE _kind
        WHEN 'T' THEN CASE WHEN r.data_licz = 1 THEN nullif(_d_wplywu, '')::date ELSE nullif(_d_dowodu, '')::date END + coalesce(r.i_dni_platnosci, 0)
        WHEN 'W' THEN nullif(_d_wplywu, '')::date
        ELSE nullif(_d_dowodu, '')::date END
    FROM (SELECT 1) one LEFT JOIN ks_rejestry r ON r.id = _id_rej
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR01', 'Faktury zakupu', 'id, lp_fak, rok_fak, id_ks_rejestry, lp_rej, nr_dowodu, d_dowodu, d_wplywu, term_p, d_sprzedazy, d_vat, ' ||
        'id_kontr_perso, zlepr, opis, k_netto, k_vat, kwota, kwota_zal, id_wpx_umowy, bloka_dekr, d_ksieg, anul, rok, mc, rok_kal, mc_kal, ksiegi, ' ||
        'wariant, splitpayment, data_zaplaty, id_mg_sprzedaz, id_ks_kasa_poz', 'ks_faz', NULL, 'rok_fak, lp_fak, id', true, true, true, true, 'TBSTD,TBZR01'),
    ('ZAR01SPEC', 'Pozycje faktury zakupu', 'id, id_ks_faz, opis, rodz_p, ldekr, konto_wn, konto_ma, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, ' ||
        'id_sl_vat, k_netto, k_vat, kwota, id_ks_waluta, kurs, data_kurs, nr_tabeli, kwotaw, k_vatw, ilosc, id_na_zlec_naprawy, id_zallelor_slurz, ' ||
        'id_mg_magazyny, id_mg_dowody, id_mg_velsavik, roz_pz, netto_pz, name_table, id_table, id_st_stewi, id_wp_ewidencja, rok, ksiegi',
        'ks_faz_poz', 'id_ks_faz = :MASTER.id', 'id', true, true, true, true, 'TBSTD,TBZAR01SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', (a.object_name = 'ZAR01SPEC' AND c.name IN ('rodz_p', 'sub1', 'sub2', 'sub3', 'sub4', 'sub5', 'sub6', 'sub7', 'sub8'))
    OR (a.object_name = 'ZR01' AND c.name IN ('d_dowodu', 'term_p', 'd_sprzedazy'))
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('ZR01', 'ZAR01SPEC');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_faz' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZAR01SPEC');

-- The lines open as ZR01's save opens them (OpenSpec "ZAR01SPEC|ZAR01SPEC").
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1ZR01', 'MenuItem', 'Faktury zakupu', 'OpenTab', 'TABZR01|', ''),
    ('F1ZR01POZ', 'ToolButton', 'Pozycje faktury', 'OpenSpec', 'ZAR01SPEC|ZAR01SPEC', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZR01', 60), ('TABZR01', NULL, 'ZR01', 1), ('ZAR01SPEC', NULL, 'ZAR01SPEC', 1),
    ('TBZR01', NULL, 'F1ZR01POZ', 1);

-- copy_record(table, id, columns, values): a copy of the table's row under a new id (the id
-- column's default), the named columns taking the given values as text ('' for none), the other
-- columns the row's own; its new id. BFR08SCOPY (a report line) and BZR05K (transfers) copy so.
CREATE SCHEMA IF NOT EXISTS replic;
CREATE OR REPLACE FUNCTION replic.copy_record(_table varchar, _id bigint, _cols varchar[], _vals varchar[]) RETURNS bigint
LANGUAGE plpgsql AS $$
DECLARE _names text; _values text; _new bigint;
BEGIN
    SELECT string_agg(quote_ident(a.attname), ', ' ORDER BY a.attnum),
           string_agg(CASE WHEN k.i IS NULL THEN quote_ident(a.attname)
               ELSE format('CAST(nullif(%L, %L) AS %s)', _vals[k.i], '', format_type(a.atttypid, a.atttypmod)) END, ', ' ORDER BY a.attnum)
    INTO _names, _values
    FROM pg_attribute a LEFT JOIN LATERAL (SELECT i FROM generate_subscripts(_cols, 1) i WHERE _cols[i] = a.attname LIMIT 1) k ON true
    WHERE a.attrelid = _table::regclass AND a.attnum > 0 AND NOT a.attisdropped AND a.attname <> 'id';
    EXECUTE format('INSERT INTO %s (%s) SELECT %s FROM %s WHERE id = $1 RETURNING id', _table::regclass, _names, _values, _table::regclass)
        INTO _new USING _id;
    RETURN _new;
END $$;

-- The budget reports FR08: delete a report (BFR08F A01, refused for an approved one; A02, the RB
-- category fill, says it is being prepared) and copy a line (BFR08SCOPY, the next order number).
ALTER TABLE rb_spec ADD COLUMN IF NOT EXISTS lporz integer;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR08KASUJ', 'ToolButton', 'Skasuj sprawozdanie', 'RunAlgor', 'BFR08F|1', ''),
    ('F1FR08KATEGORIA', 'ToolButton', 'Uzupełnij kategorię RB', 'RunAlgor', 'BFR08F|2', ''),
    ('F1FR08SCOPY', 'ToolButton', 'Kopiuj pozycję', 'RunAlgor', 'BFR08SCOPY|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBFR08', NULL, 'F1FR08KASUJ', 2), ('TBFR08', NULL, 'F1FR08KATEGORIA', 3), ('TBFR08S', NULL, 'F1FR08SCOPY', 2);

-- The transfers ZR05 (the bank files' panel) with its own rules (AvZakup/ZR05: no transfer to a
-- blocked contractor, a split-payment transfer needs its VAT amount, a deleted transfer frees its
-- invoice) and the purchase side's commands: join the chosen transfers under one number (BZR05P),
-- copy them (BZR05K), split one (BZR05X), set their mark, bank and date (BZR05U).
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS id_ks_faz bigint, ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint,
    ADD COLUMN IF NOT EXISTS icolor integer, ADD COLUMN IF NOT EXISTS biala_lista_data date, ADD COLUMN IF NOT EXISTS biala_lista_status text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS blokada boolean;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS przelew boolean;
UPDATE iksys.a1 SET av_algor = true, _select = _select || ', id_kontr_perso, id_rach_bank, term_p, splitpayment, przelew_vat, id_ks_faz, id_ks_velsavik'
WHERE object_name = 'ZR05' AND _select NOT LIKE '%przelew_vat%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 20 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['id_kontr_perso', 'id_rach_bank', 'term_p', 'splitpayment', 'przelew_vat', 'id_ks_faz', 'id_ks_velsavik']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZR05' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);

-- przelew_podziel(transfer, amount, VAT amount): the amount (and VAT) split off into a new transfer
-- of the same payee, the rest left on the transfer.
CREATE OR REPLACE FUNCTION iksys.przelew_podziel(_id bigint, _kwota numeric, _przelew_vat numeric) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE _new bigint;
BEGIN
    _new := replic.copy_record('ks_przelew', _id, ARRAY['kwota', 'przelew_vat']::varchar[], ARRAY[_kwota::text, _przelew_vat::text]::varchar[]);
    UPDATE ks_przelew SET kwota = kwota - _kwota, przelew_vat = coalesce(przelew_vat, 0) - _przelew_vat WHERE id = _id;
    RETURN _new;
END $$;
-- przelew_uzupelnij(ids, mark, bank, change the date, date): the chosen transfers (a comma list) get
-- the mark and the bank picked (none picked: kept) and, when asked, the new transfer date.
CREATE OR REPLACE FUNCTION iksys.przelew_uzupelnij(_st text, _status text, _id_sl_bank bigint, _zmien boolean, _d_przelewu date) RETURNS integer
LANGUAGE sql AS $$
    WITH u AS (UPDATE ks_przelew SET status = coalesce(nullif(_status, ''), status), id_sl_bank = coalesce(_id_sl_bank, id_sl_bank),
        d_przelewu = CASE WHEN _zmien THEN _d_przelewu ELSE d_przelewu END
        WHERE id = ANY (string_to_array(_st, ',')::bigint[]) RETURNING 1)
    SELECT count(*)::integer FROM u
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR05POLACZ', 'ToolButton', 'Połącz przelewy', 'RunAlgor', 'BZR05P|0', ''),
    ('F1ZR05KOPIUJ', 'ToolButton', 'Kopiuj przelewy', 'RunAlgor', 'BZR05K|0', ''),
    ('F1ZR05PODZIEL', 'ToolButton', 'Podziel przelew', 'RunAlgor', 'BZR05X|0', ''),
    ('F1ZR05UZUPELNIJ', 'ToolButton', 'Znacznik, bank i data przelewu', 'RunAlgor', 'BZR05U|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZR05', NULL, 'F1ZR05POLACZ', 11), ('TBZR05', NULL, 'F1ZR05KOPIUJ', 12), ('TBZR05', NULL, 'F1ZR05PODZIEL', 13), ('TBZR05', NULL, 'F1ZR05UZUPELNIJ', 14);

-- The settlement documents FR01 (AvFinanse/FR01: the transaction columns shown for WPK and KRA only,
-- the filter kept for the next opening) on the settlements' menu, with the new account and the
-- amount its commands read from the tool strip: re-posting of the chosen entries (BFR01K), splitting
-- an entry's amount (BFR01PZ) or currency amount (BFR01PW), a new payment term (BFR01TP), the
-- transaction columns shown or hidden (BFR01TR) and an entry's invoice and transaction numbers
-- (BFR01DSV2). Entries are not edited on the panel (its save's status rules, iksys.stan_transakcji2/3,
-- are shown nowhere).
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS wyrpar text, ADD COLUMN IF NOT EXISTS nr_dowodu00 text, ADD COLUMN IF NOT EXISTS d_dowodu00 date,
    ADD COLUMN IF NOT EXISTS term_p00 date, ADD COLUMN IF NOT EXISTS konto_wn text, ADD COLUMN IF NOT EXISTS konto_ma text, ADD COLUMN IF NOT EXISTS symbw text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FR01', 'Dokumenty rozrachunkowe', 'id, konto, nal_zob, kontr_prac, id_kontr_perso, nr_dowodu, d_dowodu, term_p, opera, kwota, symbw, kwotaw, ' ||
        'wyrpar, nr_dowodu00, d_dowodu00, term_p00, konto_wn, konto_ma', 'ks_rozrachunki', 'rok_arch IS NULL', 'konto, nr_dowodu, id',
        false, false, false, true, 'TBFR01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'FR01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES
    ('MMF1FR01', 'MenuItem', 'Dokumenty rozrachunkowe', 'OpenTab', 'TABFR01|', '', NULL),
    ('FR01_bkonto', 'ToolText', '', '', '', '', 'Nowe konto'),
    ('FR01_bkwota', 'ToolText', '', '', '', '', 'Kwota'),
    ('F1FR01K', 'ToolButton', 'Przeksięgowanie', 'RunAlgor', 'BFR01K|0', '', NULL),
    ('F1FR01PZ', 'ToolButton', 'Podział kwoty', 'RunAlgor', 'BFR01PZ|0', '', NULL),
    ('F1FR01PW', 'ToolButton', 'Podział kwoty w walucie', 'RunAlgor', 'BFR01PW|0', '', NULL),
    ('F1FR01TP', 'ToolButton', 'Termin płatności', 'RunAlgor', 'BFR01TP|0', '', NULL),
    ('F1FR01TR', 'ToolButton', 'Transakcje', 'RunAlgor', 'BFR01TR|0', '', NULL),
    ('F1FR01DSV2', 'ToolButton', 'Numer transakcji', 'RunAlgor', 'BFR01DSV2|0', '', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1FR01', 40), ('TABFR01', NULL, 'FR01', 1),
    ('TBFR01', NULL, 'FR01_bkonto', 1), ('TBFR01', NULL, 'FR01_bkwota', 2), ('TBFR01', NULL, 'F1FR01K', 3), ('TBFR01', NULL, 'F1FR01PZ', 4),
    ('TBFR01', NULL, 'F1FR01PW', 5), ('TBFR01', NULL, 'F1FR01TP', 6), ('TBFR01', NULL, 'F1FR01TR', 7), ('TBFR01', NULL, 'F1FR01DSV2', 8);

-- roz_przeksiegowanie_seria(entries, account, user's month): the chosen entries (a comma list) moved
-- to the account; '0' when done.
CREATE OR REPLACE FUNCTION iksys.roz_przeksiegowanie_seria(_st text, _konto varchar, _id_users_mc int8) RETURNS text LANGUAGE sql AS $$
    UPDATE ks_rozrachunki SET konto = _konto WHERE id = ANY (string_to_array(_st, ',')::bigint[]);
    SELECT '0'::text
$$;
-- roz_podzial_kwoty(entry, amount): the amount split off the entry into a new entry of the same
-- document ('id=' and its id); an amount not within the entry's refused with the reason.
CREATE OR REPLACE FUNCTION iksys.roz_podzial_kwoty(_id int8, _kwota numeric) RETURNS text LANGUAGE plpgsql AS $$
DECLARE _new bigint;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ks_rozrachunki WHERE id = _id AND _kwota > 0 AND _kwota < kwota) THEN
        RETURN 'Kwota podziału musi być większa od zera i mniejsza od kwoty rozrachunku.';
    END IF;
    _new := replic.copy_record('ks_rozrachunki', _id, ARRAY['kwota', 'kwotaw']::varchar[], ARRAY[_kwota::text, '']::varchar[]);
    UPDATE ks_rozrachunki SET kwota = kwota - _kwota WHERE id = _id;
    RETURN 'id=' || _new;
END $$;
-- roz_podzial_kwoty_wal(entry, currency amount): as roz_podzial_kwoty for the currency amount, the
-- zloty amount split in the same proportion.
CREATE OR REPLACE FUNCTION iksys.roz_podzial_kwoty_wal(_id int8, _kwota numeric) RETURNS text LANGUAGE plpgsql AS $$
DECLARE _new bigint; _zl numeric;
BEGIN
    SELECT round(kwota * _kwota / kwotaw, 2) INTO _zl FROM ks_rozrachunki WHERE id = _id AND _kwota > 0 AND _kwota < kwotaw;
    IF _zl IS NULL THEN
        RETURN 'Kwota podziału musi być większa od zera i mniejsza od kwoty rozrachunku w walucie.';
    END IF;
    _new := replic.copy_record('ks_rozrachunki', _id, ARRAY['kwota', 'kwotaw']::varchar[], ARRAY[_zl::text, _kwota::text]::varchar[]);
    UPDATE ks_rozrachunki SET kwota = kwota - _zl, kwotaw = kwotaw - _kwota WHERE id = _id;
    RETURN 'id=' || _new;
END $$;
-- roz_przeksiegowanie_tp(entries, payment term, user's month): the chosen entries' new payment term
-- ('id=' and the first one's id).
CREATE OR REPLACE FUNCTION iksys.roz_przeksiegowanie_tp(_st text, _term_plat date, _id_users_mc int8) RETURNS text LANGUAGE sql AS $$
    UPDATE ks_rozrachunki SET term_p = _term_plat WHERE id = ANY (string_to_array(_st, ',')::bigint[]);
    SELECT 'id=' || min(x)::text FROM unnest(string_to_array(_st, ',')::bigint[]) x
$$;
-- roz_numer_transakcji_wstaw_wpk(entries, mode, invoice number, transaction number, term, transaction
-- term): mode '1' sets one entry's invoice and transaction numbers and terms, mode '2' the chosen
-- entries' transaction number and term ('id=' and the first one's id).
CREATE OR REPLACE FUNCTION iksys.roz_numer_transakcji_wstaw_wpk(_st text, _tryb text, _nr text, _nr00 text, _term text, _term00 text) RETURNS text
LANGUAGE sql AS $$
    UPDATE ks_rozrachunki SET nr_dowodu = CASE WHEN _tryb = '1' THEN _nr ELSE nr_dowodu END,
        term_p = CASE WHEN _tryb = '1' THEN nullif(_term, '')::date ELSE term_p END,
        nr_dowodu00 = nullif(_nr00, ''), term_p00 = nullif(_term00, '')::date
    WHERE id = ANY (string_to_array(_st, ',')::bigint[]);
    SELECT 'id=' || min(x)::text FROM unnest(string_to_array(_st, ',')::bigint[]) x
$$;

-- The settlements' archive (BFF02 moves the settled transactions into it, BFF03 brings back those
-- archived in the F1 module's year; both refused in an archived month), from the settlements' menu.
-- roz_przep_arch: the entries of each transaction (account and document number, the transaction
-- number where given) whose debits (opera 1, 3) and credits (2, 4) balance get the module's year as
-- rok_arch, which takes them off FR01; roz_powrot_arch clears it for that year.
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS ksiegi integer;
CREATE OR REPLACE FUNCTION iksys.roz_przep_arch() RETURNS integer LANGUAGE sql AS $$
    WITH t AS (SELECT konto, coalesce(nr_dowodu00, nr_dowodu) AS nr FROM ks_rozrachunki WHERE rok_arch IS NULL
               GROUP BY 1, 2 HAVING sum(CASE WHEN opera IN (1, 3) THEN kwota ELSE -kwota END) = 0),
         u AS (UPDATE ks_rozrachunki r SET rok_arch = (SELECT rok_kal FROM iksys.moduly WHERE modul = 'F1' ORDER BY id LIMIT 1)
               FROM t WHERE r.rok_arch IS NULL AND r.konto = t.konto AND coalesce(r.nr_dowodu00, r.nr_dowodu) = t.nr RETURNING 1)
    SELECT count(*)::integer FROM u
$$;
CREATE OR REPLACE FUNCTION iksys.roz_powrot_arch() RETURNS integer LANGUAGE sql AS $$
    WITH u AS (UPDATE ks_rozrachunki SET rok_arch = NULL WHERE rok_arch = (SELECT rok_kal FROM iksys.moduly WHERE modul = 'F1' ORDER BY id LIMIT 1) RETURNING 1)
    SELECT count(*)::integer FROM u
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FF02', 'MenuItem', 'Przepisanie rozrachunków do archiwum', 'RunAlgor', 'BFF02|0', ''),
    ('MMF1FF03', 'MenuItem', 'Powrót rozrachunków z archiwum', 'RunAlgor', 'BFF03|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1ROZ', 'MMF1FF02', 47), ('MMF1', 'MMF1ROZ', 'MMF1FF03', 48);

-- The interest lines FP13 (the lines of interest notes, those not in a note yet first) on the
-- settlements' menu: generated from the receivables paid late (BFP13B), a line blocked or freed
-- (BFP13N: a blocked line, status true, stays out of the notes and their prints), the chosen lines
-- made into interest notes FR04, one a contractor, at least the minimum interest (BFP13A).
ALTER TABLE ks_notaods_poz ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_ks_rozrachunki bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FP13', 'Pozycje odsetkowe', 'id, id_ks_notaods, id_kontr_perso, konto, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, procent, k_odsetek, status',
        'ks_notaods_poz', NULL, 'id_ks_notaods NULLS FIRST, id_kontr_perso, id', false, false, false, false, 'TBFP13');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'FP13';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FP13', 'MenuItem', 'Pozycje odsetkowe', 'OpenTab', 'TABFP13|', ''),
    ('F1FP13B', 'ToolButton', 'Generuj pozycje odsetkowe', 'RunAlgor', 'BFP13B|0', ''),
    ('F1FP13N', 'ToolButton', 'Blokada pozycji', 'RunAlgor', 'BFP13N|0', ''),
    ('F1FP13A', 'ToolButton', 'Utwórz noty odsetkowe', 'RunAlgor', 'BFP13A|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1FP13', 49), ('TABFP13', NULL, 'FP13', 1),
    ('TBFP13', NULL, 'F1FP13B', 1), ('TBFP13', NULL, 'F1FP13N', 2), ('TBFP13', NULL, 'F1FP13A', 3);

-- notaods_poz_gener(): a line for each payment (a credit, opera 2 or 4) of a receivable (a debit,
-- opera 1 or 3, of the same account and document) made after the receivable's payment term and not
-- taken yet: the days of delay, the statutory rate in force on the term (ks_ods_ust), the interest
-- on the payment for those days; the number of lines made.
CREATE OR REPLACE FUNCTION public.notaods_poz_gener() RETURNS text LANGUAGE sql AS $$
    WITH n AS (
        INSERT INTO ks_notaods_poz (id_ks_rozrachunki, id_kontr_perso, konto, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, procent, k_odsetek, status, auto)
        SELECT z.id, coalesce(n.id_kontr_perso, z.id_kontr_perso), n.konto, n.nr_dowodu, n.d_dowodu, n.term_p, z.d_dowodu, z.kwota, z.d_dowodu - n.term_p, u.procent,
            round(z.kwota * u.procent / 100 * (z.d_dowodu - n.term_p) / 365, 2), false, true
        FROM ks_rozrachunki n
        JOIN ks_rozrachunki z ON z.konto = n.konto AND z.nr_dowodu = n.nr_dowodu AND z.opera IN (2, 4) AND z.d_dowodu > n.term_p
        JOIN LATERAL (SELECT procent FROM ks_ods_ust WHERE data <= n.term_p ORDER BY data DESC LIMIT 1) u ON true
        WHERE n.opera IN (1, 3) AND n.rok_arch IS NULL AND NOT EXISTS (SELECT 1 FROM ks_notaods_poz p WHERE p.id_ks_rozrachunki = z.id)
        RETURNING 1)
    SELECT 'Wygenerowano pozycji odsetkowych: ' || count(*) FROM n
$$;
-- notaods_utworz(lines, year, month, minimum, date): the chosen lines (a comma list) not blocked and
-- in no note yet, by contractor, made into notes of that date and month (numbered on from the
-- month's notes: number/month/year) where their interest reaches the minimum; the number of notes.
CREATE OR REPLACE FUNCTION public.notaods_utworz(_st text, _rok int, _mc int, _min_kwota numeric, _data date) RETURNS text LANGUAGE plpgsql AS $$
DECLARE _k record; _n integer := 0; _nota bigint;
BEGIN
    FOR _k IN SELECT id_kontr_perso, array_agg(id) AS ids, min(term_p) AS term FROM ks_notaods_poz
              WHERE id = ANY (string_to_array(_st, ',')::bigint[]) AND id_ks_notaods IS NULL AND NOT coalesce(status, false)
              GROUP BY id_kontr_perso HAVING sum(k_odsetek) >= coalesce(_min_kwota, 0) ORDER BY id_kontr_perso LOOP
        INSERT INTO ks_notaods (numer, data, d_dowodu, id_kontr_perso, rok_kal, mc_kal)
        VALUES ((SELECT count(*) + 1 FROM ks_notaods WHERE rok_kal = _rok AND mc_kal = _mc) || '/' || _mc || '/' || _rok, _data, _data,
            _k.id_kontr_perso, _rok, _mc) RETURNING id INTO _nota;
        UPDATE ks_notaods_poz SET id_ks_notaods = _nota WHERE id = ANY (_k.ids);
        _n := _n + 1;
    END LOOP;
    RETURN 'Utworzono not odsetkowych: ' || _n;
END $$;

-- An own order cancelled (OR01A, on M1's own orders OR01): zam_wlasne_anuluj gives it status -1,
-- which OR01's rules keep from editing and deleting; its id.
CREATE OR REPLACE FUNCTION zam.zam_wlasne_anuluj(_id bigint) RETURNS bigint LANGUAGE sql AS $$
    UPDATE mg_zam_wlasne SET status = -1 WHERE id = _id RETURNING id
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OR01ANULUJ', 'ToolButton', 'Anuluj zamówienie', 'RunAlgor', 'OR01A|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR01', NULL, 'F1OR01ANULUJ', 20);
