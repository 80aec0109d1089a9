-- Part 006 (F1), ledger folders, after 134_f1_ledger_documents_statements.sql and
-- 136_report_f1_cash_balance_ledger_document_panels.sql: the turnover views KP01V2, KP02V2 (KP01's
-- and KP02's second versions: their sums without the off-balance row) and KP06 (Obroty PLN), in a
-- sub-menu Obroty of Księgowość; the bank accounts (KS11, KSRACHBANK below a bank statement's line,
-- KSRACHBANKKONTR below a contractor) with their checks before and after a save and the server
-- functions those call.

-- The turnover views: the postings of a month (KP01V2, KP06) or a range of months (KP02V2), with
-- their period combos on the tool strip, as KP01 and KP02 show them; their own scripts draw the
-- turnover and the balances of what the grid holds (A15 as a viewer panel's rows load, with
-- ViewerSum over its query).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", viewer)
SELECT n.name, n.tekst, a._select, a._from, replace(a._where, ':' || a.object_name || '_', ':' || n.name || '_'), a._order_by, false, false, false, true, NULL, true
FROM iksys.a1 a JOIN (VALUES ('KP01', 'KP01V2', 'Przeglądanie obrotów (wersja 2)'), ('KP02', 'KP02V2', 'Przeglądanie obrotów (okres, wersja 2)'),
    ('KP01', 'KP06', 'Obroty PLN')) n (src, name, tekst) ON n.src = a.object_name;
INSERT INTO iksys.a2
SELECT (jsonb_populate_record(NULL::iksys.a2, to_jsonb(r) || jsonb_build_object('id', nextval('iksys.a2_id_seq'), 'id_a1', n.id))).*
FROM iksys.a2 r JOIN iksys.a1 s ON s.id = r.id_a1
JOIN (VALUES ('KP01', 'KP01V2'), ('KP02', 'KP02V2'), ('KP01', 'KP06')) m (src, name) ON m.src = s.object_name
JOIN iksys.a1 n ON n.object_name = m.name;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1OBROTY', 'MenuItem', 'Obroty', NULL, NULL, ''),
    ('MMF1KP01V2', 'MenuItem', 'Przeglądanie obrotów (wersja 2)', 'OpenTab', 'TABKP01V2|', ''),
    ('MMF1KP02V2', 'MenuItem', 'Przeglądanie obrotów (okres, wersja 2)', 'OpenTab', 'TABKP02V2|', ''),
    ('MMF1KP06', 'MenuItem', 'Obroty PLN', 'OpenTab', 'TABKP06|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1OBROTY', 26),
    ('MMF1', 'MMF1OBROTY', 'MMF1KP01V2', 201), ('MMF1', 'MMF1OBROTY', 'MMF1KP02V2', 202), ('MMF1', 'MMF1OBROTY', 'MMF1KP06', 203),
    ('TABKP01V2', NULL, 'KP01V2', 1), ('TABKP02V2', NULL, 'KP02V2', 1), ('TABKP06', NULL, 'KP06', 1);

-- The bank accounts: the account's currency and SWIFT address make it foreign; icolor marks one
-- whose number failed the check (11) or passed it (0).
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS icolor smallint;

-- The checks' functions. validate_iban: the account (check digits, bank, number) with its
-- country prefix checked as an IBAN (mod 97 of the number, the prefix's letters as 10..35 and the
-- check digits moved to the end, is 1; a Polish one has 26 digits); NULL where it is right, else
-- what is wrong.
CREATE OR REPLACE FUNCTION iksys.validate_iban(_bank1 varchar, _bank2 varchar, _bank3 varchar, _prefix text)
RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    _nr text := coalesce(_bank1, '') || coalesce(_bank2, '') || coalesce(_bank3, '');
    _p text := upper(coalesce(_prefix, 'PL'));
    _s text;
    _r integer := 0;
    _c text;
BEGIN
    IF _nr !~ '^[0-9]+$' THEN
        RETURN 'Rachunek bankowy może zawierać tylko cyfry';
    END IF;
    IF _p = 'PL' AND length(_nr) <> 26 THEN
        RETURN 'Rachunek bankowy musi mieć 26 cyfr';
    END IF;
    IF _p !~ '^[A-Z]{2}$' THEN
        RETURN 'Niepoprawny prefix kraju: ' || _p;
    END IF;
    _s := substr(_nr, 3) || (ascii(substr(_p, 1, 1)) - 55)::text || (ascii(substr(_p, 2, 1)) - 55)::text || substr(_nr, 1, 2);
    FOREACH _c IN ARRAY regexp_split_to_array(_s, '') LOOP
        _r := (_r * 10 + _c::integer) % 97;
    END LOOP;
    IF _r <> 1 THEN
        RETURN 'Niepoprawna suma kontrolna rachunku bankowego';
    END IF;
    RETURN NULL;
END $$;

-- powtorzone_rach_bank: the contractors (number and short name) who hold the same account
-- under another record, one a line; '' where none does.
CREATE OR REPLACE FUNCTION iksys.powtorzone_rach_bank(_id bigint, _bank1 varchar, _bank2 varchar, _bank3 varchar)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce(string_agg(DISTINCT coalesce(k.nr_kontr, '') || ' ' || coalesce(k.skrot, ''), E'\n'), '')
    FROM ks_rach_bank b
    LEFT JOIN kontr_perso kp ON kp.id = b.id_kontr_perso
    LEFT JOIN kontr k ON k.id = coalesce(kp.id_kontr, b.id_kontr)
    WHERE b.bank1 = _bank1 AND b.bank2 = _bank2 AND b.bank3 = _bank3 AND b.id IS DISTINCT FROM _id;
$$;

-- KS11: all the accounts (A09 before a save: the duplicate, the IBAN and a foreign account's
-- prefix, currency and SWIFT address; A10 after it: an active duplicate's contractor);
-- KSRACHBANK: the accounts of a bank statement line's contractor, below the line (no new one
-- where the line names none, A04); KSRACHBANKKONTR: a contractor's accounts below KS01.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS11', 'Rachunki bankowe', 'id, id_kontr_perso, prefix, bank1, bank2, bank3, id_ks_waluta, adresswitf, nazwa, aktyw, icolor',
        'ks_rach_bank', NULL, 'id', true, true, false, true, 'TBSTD'),
    ('KSRACHBANK', 'Rachunki bankowe kontrahenta', 'id, id_kontr_perso, prefix, bank1, bank2, bank3, id_ks_waluta, adresswitf, nazwa, aktyw, icolor',
        'ks_rach_bank', 'id_kontr_perso = :MASTER.id_kontr_perso', 'id', true, true, false, true, 'TBSTD'),
    ('KSRACHBANKKONTR', 'Rachunki bankowe kontrahenta', 'id, id_kontr, prefix, bank1, bank2, bank3, id_ks_waluta, adresswitf, nazwa, aktyw, icolor',
        'ks_rach_bank', 'id_kontr = :MASTER.id', 'id', true, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'ks_rach_bank_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KS11', 'KSRACHBANK', 'KSRACHBANKKONTR');

UPDATE iksys.a1 SET "ToolStrips" = 'TBKR05RAP' WHERE object_name = 'KR05RAP' AND "ToolStrips" IS NULL;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KS11', 'MenuItem', 'Rachunki bankowe', 'OpenTab', 'TABKS11|', ''),
    ('F1KR05RAPRB', 'ToolButton', 'Rachunki bankowe kontrahenta', 'OpenSpec', 'KR05RAPD|KSRACHBANK', ''),
    ('F1KS01RB', 'ToolButton', 'Rachunki bankowe', 'OpenSpec', 'KS01RBD|KSRACHBANKKONTR', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1BANK', 'MMF1KS11', 20), ('TABKS11', NULL, 'KS11', 1),
    ('KR05RAPD', NULL, 'KSRACHBANK', 1), ('TBKR05RAP', NULL, 'F1KR05RAPRB', 1),
    ('KS01RBD', NULL, 'KSRACHBANKKONTR', 1), ('TBKS01', NULL, 'F1KS01RB', 2);

-- KA01 (the chart of accounts) and KA05 (the document symbols): their runtimes on, so that the
-- year combos' scripts (KA01_rok, KA05_rok: the year's books reloaded) run.
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('KA01', 'KA05');

-- The cash report's and the statement's lines: the document symbol's column script (KR04RAP_id_sl_sd,
-- KR05RAP_id_sl_sd: a changed symbol gives the line the symbol's next document number, its
-- cost flag and its place in the document) and the cash line's posting code (KR04RAP_ldekr: an
-- empty account from the desk's register template of that code, the contractor's number and
-- priority or the employee's number put in).
-- The lines are edited in place (their own A06 and A09 guard the edit and the save).
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS ldekr text;
UPDATE iksys.a1 SET enable_update = true WHERE object_name IN ('KR04RAP', 'KR05RAP');
ALTER TABLE ks_rejestry_opis ADD COLUMN IF NOT EXISTS kontokb_p text, ADD COLUMN IF NOT EXISTS kontokb_w text, ADD COLUMN IF NOT EXISTS opis text;
UPDATE iksys.a1 SET _select = _select || ', id_ks_kasa, id_sl_sd, ndowo, koszty, ldekr, id_kontr_perso' WHERE object_name = 'KR04RAP';
UPDATE iksys.a1 SET _select = _select || ', id_ks_bank, koszty' WHERE object_name = 'KR05RAP';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 300 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a JOIN (VALUES ('KR04RAP', 1, 'id_ks_kasa'), ('KR04RAP', 2, 'id_sl_sd'), ('KR04RAP', 3, 'ndowo'), ('KR04RAP', 4, 'koszty'),
    ('KR04RAP', 5, 'ldekr'), ('KR04RAP', 6, 'id_kontr_perso'), ('KR05RAP', 1, 'id_ks_bank'), ('KR05RAP', 2, 'koszty')) c (panel, lp, name)
    ON c.panel = a.object_name
WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET cv_algor = true
WHERE (mapping_name IN ('id_sl_sd', 'ldekr') AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KR04RAP'))
   OR (mapping_name = 'id_sl_sd' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'KR05RAP'));

-- The F1 module form keeps its user's period (iksys.users_mc, the form's :id_users_mc that
-- KR04RAP_id_sl_sd and KR05RAP_id_sl_sd pass on) as the other modules' forms do: it is module F1.
UPDATE iksys.a7 SET click_par = 'F1 Finanse i księgowość|:modul;F1;:nrFormatki;5|1|MMF1' WHERE click_par = 'F1 Finanse i księgowość|:nrFormatki;5|1|MMF1';

-- The next document number of symbol _id_sl_sd among the cash desk's (_kb 'K') or the bank's
-- ('B') lines other than line _id: within the year of the symbol (sl_sd is the year's), or within
-- the month of the report or statement _id_dok (the user's month where it has none) where the
-- symbol numbers by month (numrm 'M').
CREATE OR REPLACE FUNCTION iksys.ks_ndowo(_id_sl_sd bigint, _id_dok bigint, _id_users_mc bigint, _kb varchar, _id bigint)
RETURNS integer LANGUAGE sql STABLE AS $$
    WITH n (ndowo, mc) AS (
        SELECT p.ndowo, k.mc FROM ks_kasa_poz p LEFT JOIN ks_kasa k ON k.id = p.id_ks_kasa
        WHERE _kb = 'K' AND p.id_sl_sd = _id_sl_sd AND p.id IS DISTINCT FROM _id
        UNION ALL
        SELECT p.ndowo, b.mc FROM ks_bank_poz p LEFT JOIN ks_bank b ON b.id = p.id_ks_bank
        WHERE _kb = 'B' AND p.id_sl_sd = _id_sl_sd AND p.id IS DISTINCT FROM _id),
    m (mc) AS (
        SELECT coalesce(CASE _kb WHEN 'K' THEN (SELECT mc FROM ks_kasa WHERE id = _id_dok) ELSE (SELECT mc FROM ks_bank WHERE id = _id_dok) END,
            (SELECT mc FROM iksys.users_mc WHERE id = _id_users_mc)))
    SELECT coalesce(max(n.ndowo), 0) + 1 FROM n, m
    WHERE coalesce((SELECT numrm FROM sl_sd WHERE id = _id_sl_sd), 'R') <> 'M' OR n.mc = m.mc;
$$;

-- KP05: the accounts' turnover and balances of a year and books (ks_zsz, its months ks_zsz_m:
-- rodz 'B' balance, 'M' turnover), the year's combo script reloading the books (KP05_rok); KP05S
-- below it (its item): the chosen account's months, its own script drawing the year's opening
-- balance, its correction and the month's turnover of the balance accounts (A00).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KP05', 'Obroty i salda kont', 'id, rok, ksiegi, konto, nazwa', 'ks_zsz', 'rok = :KP05_rok AND ksiegi = :KP05_ksiegi', 'konto',
        false, false, false, true, 'TBKP05'),
    ('KP05S', 'Bilans otwarcia, korekta bilansu, obroty miesiąca', 'id, rodz, rok_kal, mc_kal, mc, wn, ma', 'ks_zsz_m', 'id_ks_zsz = :MASTER.id', 'mc, rodz, id',
        false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KP05', 'KP05S') AND NOT (a.object_name = 'KP05' AND c.name IN ('rok', 'ksiegi'));
-- KP05's year and books as its combos (one column of a name: the combo's).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'C', c.var_ctrl, c.cv_algor, 'smallint', c.cb_select
FROM iksys.a1 a JOIN (VALUES
    (50, 'rok', 'Rok', 2, true, 'SELECT DISTINCT rok AS v, rok::text AS k FROM ks_zsz WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    (51, 'ksiegi', 'Księgi', 0, false, 'SELECT DISTINCT ksiegi AS v, ksiegi::text AS k FROM ks_zsz WHERE rok = :KP05_rok AND ksiegi IS NOT NULL ORDER BY 1'))
    c (lp, name, tekst, var_ctrl, cv_algor, cb_select) ON a.object_name = 'KP05';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KP05', 'MenuItem', 'Obroty i salda kont', 'OpenTab', 'TABKP05|', ''),
    ('F1KP05S', 'ToolButton', 'Bilans otwarcia i obroty miesiąca', 'OpenSpec', 'KP05SD|KP05S', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1OBROTY', 'MMF1KP05', 204), ('TABKP05', NULL, 'KP05', 1), ('KP05SD', NULL, 'KP05S', 1), ('TBKP05', NULL, 'F1KP05S', 1);

-- The result reports' definitions (ks_rap_def, the cost reports' list of ident and title) and
-- their lines (ks_rap_poz; nrkop NULL the working lines, a number a saved copy's): KK04 refuses
-- to delete a definition with working lines (A11); KK04S, its lines below it, marks a saved line
-- updated (A09); KK04KOP the saved copies, whose item saves the working lines as the next copy
-- (BKK04KOPIA, iksys.rap_wyn_kop).
CREATE TABLE IF NOT EXISTS ks_rap_def (id bigserial PRIMARY KEY, ident text, tytul text);
CREATE TABLE IF NOT EXISTS ks_rap_poz (id bigserial PRIMARY KEY, ident text, nrkop integer, kont_synt text, opis2 text, up_date boolean);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KK04', 'Definicje raportów wynikowych', 'id, ident, tytul', 'ks_rap_def', NULL, 'ident', true, true, true, true, 'TBSTD,TBKK04'),
    ('KK04S', 'Pozycje raportu wynikowego', 'id, ident, kont_synt, opis2, up_date', 'ks_rap_poz', 'ident = :MASTER.ident AND nrkop IS NULL', 'id',
        false, true, false, true, 'TBSTD'),
    ('KK04KOP', 'Kopie raportów wynikowych', 'id, nrkop, ident, kont_synt, opis2', 'ks_rap_poz', 'nrkop IS NOT NULL', 'nrkop DESC, ident, id',
        false, false, false, false, 'TBKK04KOP');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
       CASE WHEN c.name = 'id' AND a.object_name = 'KK04' THEN 'NextVal' END, CASE WHEN c.name = 'id' AND a.object_name = 'KK04' THEN 'ks_rap_def_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KK04', 'KK04S', 'KK04KOP');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KK04', 'MenuItem', 'Definicje raportów wynikowych', 'OpenTab', 'TABKK04|', ''),
    ('MMF1KK04KOP', 'MenuItem', 'Kopie raportów wynikowych', 'OpenTab', 'TABKK04KOP|', ''),
    ('F1KK04S', 'ToolButton', 'Pozycje raportu', 'OpenSpec', 'KK04SD|KK04S', ''),
    ('F1KK04KOPIA', 'ToolButton', 'Zapisz kopię', 'RunAlgor', 'BKK04KOPIA|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KK04', 27), ('MMF1', 'MMF1KSIEGI', 'MMF1KK04KOP', 28),
    ('TABKK04', NULL, 'KK04', 1), ('TABKK04KOP', NULL, 'KK04KOP', 1), ('KK04SD', NULL, 'KK04S', 1),
    ('TBKK04', NULL, 'F1KK04S', 1), ('TBKK04KOP', NULL, 'F1KK04KOPIA', 1);

-- BKK04KOPIA: the working lines of every definition saved as the next copy; gives its number.
CREATE OR REPLACE FUNCTION iksys.rap_wyn_kop()
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    _nr integer;
BEGIN
    SELECT coalesce(max(nrkop), 0) + 1 INTO _nr FROM ks_rap_poz;
    INSERT INTO ks_rap_poz (ident, nrkop, kont_synt, opis2, up_date)
    SELECT ident, _nr, kont_synt, opis2, up_date FROM ks_rap_poz WHERE nrkop IS NULL ORDER BY id;
    RETURN _nr;
END $$;

-- KP05D: the accounts of a year and books as KP05 (its year combo's script reloading the books,
-- KP05D_rok), whose own script keeps the chosen account's year and books as :KP05DROK and
-- :KP05DKSIEGI before its item opens KP05DO below it (A16): the account's months within the
-- range of calendar months its combos choose, reloaded as it opens (A01).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KP05D', 'Obroty i salda kont (okres)', 'id, rok, ksiegi, konto, nazwa', 'ks_zsz', 'rok = :KP05D_rok AND ksiegi = :KP05D_ksiegi', 'konto',
        false, false, false, true, 'TBKP05D'),
    ('KP05DO', 'Obroty konta w okresie', 'id, rodz, rok_kal, mc_kal, mc, wn, ma', 'ks_zsz_m',
        'id_ks_zsz = :MASTER.id AND mc_kal BETWEEN :KP05DO_mc_kal1 AND :KP05DO_mc_kal2', 'rok_kal, mc_kal, rodz, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KP05D', 'KP05DO') AND NOT (a.object_name = 'KP05D' AND c.name IN ('rok', 'ksiegi'));
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'C', c.var_ctrl, c.cv_algor, 'smallint', c.cb_select
FROM iksys.a1 a JOIN (VALUES
    ('KP05D', 50, 'rok', 'Rok', 2, true, 'SELECT DISTINCT rok AS v, rok::text AS k FROM ks_zsz WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    ('KP05D', 51, 'ksiegi', 'Księgi', 0, false, 'SELECT DISTINCT ksiegi AS v, ksiegi::text AS k FROM ks_zsz WHERE rok = :KP05D_rok AND ksiegi IS NOT NULL ORDER BY 1'),
    ('KP05DO', 50, 'mc_kal1', 'Od', 0, false, 'SELECT DISTINCT m.mc_kal AS v, m.mc_kal::text AS k FROM ks_zsz_m m JOIN ks_zsz z ON z.id = m.id_ks_zsz ' ||
        'WHERE z.rok = :KP05DROK AND z.ksiegi = :KP05DKSIEGI AND m.mc_kal IS NOT NULL ORDER BY 1'),
    ('KP05DO', 51, 'mc_kal2', 'Do', 0, false, 'SELECT DISTINCT m.mc_kal AS v, m.mc_kal::text AS k FROM ks_zsz_m m JOIN ks_zsz z ON z.id = m.id_ks_zsz ' ||
        'WHERE z.rok = :KP05DROK AND z.ksiegi = :KP05DKSIEGI AND m.mc_kal IS NOT NULL ORDER BY 1 DESC'))
    c (panel, lp, name, tekst, var_ctrl, cv_algor, cb_select) ON a.object_name = c.panel;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KP05D', 'MenuItem', 'Obroty i salda kont (okres)', 'OpenTab', 'TABKP05D|', ''),
    ('F1KP05DO', 'ToolButton', 'Obroty konta w okresie', 'OpenSpec', 'KP05DOD|KP05DO', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1OBROTY', 'MMF1KP05D', 205), ('TABKP05D', NULL, 'KP05D', 1), ('KP05DOD', NULL, 'KP05DO', 1), ('TBKP05D', NULL, 'F1KP05DO', 1);

-- The balance statements' definitions (ks_aktpas_def: the names of their text and number
-- columns) and lines (ks_aktpas: each number column's definition, macro and value): KK03 the
-- definitions; KK03S a definition's lines below it, showing only the columns the definition
-- names, under its names (A01); KK03H the macros' legend below it (A01).
CREATE TABLE IF NOT EXISTS ks_aktpas_def (id bigserial PRIMARY KEY, ident text, kolc1 text, kolc2 text, koln1 text, koln2 text, koln3 text);
CREATE TABLE IF NOT EXISTS ks_aktpas (id bigserial PRIMARY KEY, ident text, kolc1 text, kolc2 text,
    koln1_text text, koln2_text text, koln3_text text, koln1_macro text, koln2_macro text, koln3_macro text,
    koln1_num numeric(15,2), koln2_num numeric(15,2), koln3_num numeric(15,2));
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KK03', 'Definicje bilansu', 'id, ident, kolc1, kolc2, koln1, koln2, koln3', 'ks_aktpas_def', NULL, 'ident', false, false, false, false, 'TBKK03'),
    ('KK03S', 'Pozycje bilansu', 'id, kolc1, kolc2, koln1_text, koln1_macro, koln1_num, koln2_text, koln2_macro, koln2_num, koln3_text, koln3_macro, koln3_num',
        'ks_aktpas', 'ident = :MASTER.ident', 'id', false, false, false, true, NULL),
    ('KK03H', 'Legenda', 'id, ident', 'ks_aktpas_def', 'id = :MASTER.id', 'id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KK03', 'KK03S', 'KK03H');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KK03', 'MenuItem', 'Definicje bilansu', 'OpenTab', 'TABKK03|', ''),
    ('F1KK03S', 'ToolButton', 'Pozycje bilansu', 'OpenSpec', 'KK03SD|KK03S', ''),
    ('F1KK03H', 'ToolButton', 'Legenda', 'OpenSpec', 'KK03HD|KK03H', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KK03', 29), ('TABKK03', NULL, 'KK03', 1), ('KK03SD', NULL, 'KK03S', 1), ('KK03HD', NULL, 'KK03H', 1),
    ('TBKK03', NULL, 'F1KK03S', 1), ('TBKK03', NULL, 'F1KK03H', 2);

-- KK06C: the coefficients of a month (ks_tabwsp_smg, as BKK06CINSERT copies them), the year and
-- month on its tool strip; its own script refreshes the counters.
CREATE TABLE IF NOT EXISTS ks_tabwsp_smg (id bigserial PRIMARY KEY, rok smallint, mc smallint, ksiegi smallint, analit text, wspol numeric,
    wspol_do_rozl numeric, wspol3 numeric, wspol4 numeric, wspol5 numeric, osiedle text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KK06C', 'Współczynniki', 'id, ksiegi, analit, wspol, wspol_do_rozl, wspol3, wspol4, wspol5, osiedle', 'ks_tabwsp_smg',
        'rok = :KK06C_rok AND mc = :KK06C_mc', 'analit, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KK06C';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'C', 0, 'smallint', c.cb_select
FROM iksys.a1 a JOIN (VALUES
    (50, 'rok', 'Rok', 'SELECT DISTINCT rok AS v, rok::text AS k FROM ks_tabwsp_smg WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    (51, 'mc', 'Miesiąc', 'SELECT DISTINCT mc AS v, mc::text AS k FROM ks_tabwsp_smg WHERE rok = :KK06C_rok AND mc IS NOT NULL ORDER BY 1 DESC'))
    c (lp, name, tekst, cb_select) ON a.object_name = 'KK06C';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KK06C', 'MenuItem', 'Współczynniki', 'OpenTab', 'TABKK06C|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1KK06C', 30), ('TABKK06C', NULL, 'KK06C', 1);

-- KA09POZ: the VAT-7 declaration's lines below it (KA09's item), edited in place; its own script
-- refuses to edit the lines of a sent declaration (status 'W', A06).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA09POZ', 'Pozycje deklaracji', 'id, pozyc, wartosc, wartosc_pop', 'ks_vat7_poz', 'id_ks_vat7 = :MASTER.id', 'pozyc, id', false, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KA09POZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KA09POZ', 'ToolButton', 'Pozycje deklaracji', 'OpenSpec', 'KA09POZD|KA09POZ', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KA09POZD', NULL, 'KA09POZ', 1), ('TBKA09', NULL, 'F1KA09POZ', 52);

-- BKF06 (Numerowanie dowodów, behind the user's second password): the calendar month's
-- documents without a journal number numbered on in date order (the firms' variant without a
-- reference date), as BKR01LPD numbers one.
CREATE OR REPLACE FUNCTION modulf1.dziennik_velsavik_nr(_rok smallint, _mc smallint, _b boolean, _x text, _ksiegi smallint)
RETURNS integer LANGUAGE sql AS $$
    SELECT modulf1.dziennik_velsavik_nr0(_rok, _mc, _b, _x, _ksiegi, 'all', NULL);
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KF06', 'MenuItem', 'Numerowanie dowodów', 'RunAlgor', 'BKF06|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1KF06', 20);
