-- Part 015 (F1 reports), after 129_report_f1_panel_reports.sql: the cash reports' balance
-- (modulf1.saldo_rapkasa, which BKR04DRU1A/1B/2A/2B and KR04RAP run before printing), and the
-- ledger panels their reports read: the purchase invoices KR02 and sales documents KR03 as the
-- ledger posts them (their own 006 scripts on), the analytics KA02 and document symbols KA05 of a
-- year, and the postings browsers KP01 (one month) and KP02 (a range of months), each with its
-- tool strip's fields and its reports as RapGrid items.

-- The cash report's period, balance (kwota, in the desk's currency kwotaw) and its entries'
-- currency amounts and posting date, as the cash reports print them.
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS data_od date, ADD COLUMN IF NOT EXISTS data_do date,
    ADD COLUMN IF NOT EXISTS kwota numeric(14,2), ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2);
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2), ADD COLUMN IF NOT EXISTS d_ksieg date;
ALTER TABLE sl_kasa ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;

-- written from its callers: 015 KsDokKasowe/BKR04DRU1A.A92_A00.cs (and 1B, 2A, 2B), 006 KR04RAP.A02_A04_A05_A06.cs.
-- Brings the balances of the cash desk's reports up to date from the given calendar month on: each
-- report's balance (kwota, kwotaw) is the one before it (by rok_kal, mc_kal, nr_rap) plus its KP
-- entries less its other entries, as the reports sum their two sides (an entry of no symbol counts
-- on neither). Returns the balance of the month's last report.
CREATE OR REPLACE FUNCTION modulf1.saldo_rapkasa(_rok smallint, _mc smallint, _ksiegi smallint, _rok_kal smallint, _mc_kal smallint, _id_sl_kasa bigint)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE
    r record;
    saldo numeric := 0;
    saldow numeric := 0;
    wynik numeric;
BEGIN
    SELECT coalesce(k.kwota, 0), coalesce(k.kwotaw, 0) INTO saldo, saldow FROM ks_kasa k
    WHERE k.id_sl_kasa = _id_sl_kasa AND k.rok_kal * 12 + k.mc_kal < _rok_kal * 12 + _mc_kal
    ORDER BY k.rok_kal DESC, k.mc_kal DESC, k.nr_rap DESC, k.id DESC LIMIT 1;
    saldo := coalesce(saldo, 0);
    saldow := coalesce(saldow, 0);
    FOR r IN SELECT k.id, k.rok_kal, k.mc_kal,
            coalesce((SELECT sum(CASE WHEN sd.sd LIKE 'KP%' THEN p.kwota WHEN sd.sd NOT LIKE 'KP%' THEN -p.kwota ELSE 0 END)
                FROM ks_kasa_poz p LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_kasa = k.id), 0) AS obrot,
            coalesce((SELECT sum(CASE WHEN sd.sd LIKE 'KP%' THEN p.kwotaw WHEN sd.sd NOT LIKE 'KP%' THEN -p.kwotaw ELSE 0 END)
                FROM ks_kasa_poz p LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_kasa = k.id), 0) AS obrotw
        FROM ks_kasa k
        WHERE k.id_sl_kasa = _id_sl_kasa AND k.rok_kal * 12 + k.mc_kal >= _rok_kal * 12 + _mc_kal
        ORDER BY k.rok_kal, k.mc_kal, k.nr_rap, k.id
    LOOP
        saldo := saldo + r.obrot;
        saldow := saldow + r.obrotw;
        UPDATE ks_kasa SET kwota = saldo, kwotaw = saldow WHERE id = r.id;
        IF r.rok_kal = _rok_kal AND r.mc_kal = _mc_kal THEN
            wynik := saldo;
        END IF;
    END LOOP;
    RETURN wynik;
END $$;

-- What the ledger panels and their reports read: the purchase invoice's ledger year, lock and
-- journal number (KR02), the sales document's number, text, VAT and posting dates, lock and
-- journal number (KR03), the document symbols' settings (KA05), a posting's status and cost flag
-- and currency (rate, its date and table), and an order's description (KP01, KP02).
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS lp_dz integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS nr_dowodu text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS d_vat date,
    ADD COLUMN IF NOT EXISTS d_ksieg date, ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS lp_dz integer;
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS typ_velsavik text, ADD COLUMN IF NOT EXISTS numrm text,
    ADD COLUMN IF NOT EXISTS bloka boolean, ADD COLUMN IF NOT EXISTS zm_dat boolean, ADD COLUMN IF NOT EXISTS aut_pk text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS status smallint, ADD COLUMN IF NOT EXISTS koszty boolean, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint,
    ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS nr_tabeli text, ADD COLUMN IF NOT EXISTS kurs numeric(14,4);
ALTER TABLE sl_zlece ADD COLUMN IF NOT EXISTS opis text;

-- written from its caller: 015 LanbeNor/BKP02DRU.cs. The calendar year and month of the module's
-- accounting year and month (books given), the inverse of modulf1.rmkal_rm_r/_m (019_s1_reports.sql):
-- the accounting year starts in the module's mc_startowy.
CREATE OR REPLACE FUNCTION modulf1.rm_rmkal_m(rok smallint, mc smallint, modul varchar, ksiegi smallint) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT ((mc + s - 2) % 12 + 1)::smallint
    FROM (SELECT greatest(coalesce((SELECT mc_startowy FROM iksys.moduly m WHERE m.modul = $3 LIMIT 1), 1), 1) AS s) x
$$;
CREATE OR REPLACE FUNCTION modulf1.rm_rmkal_r(rok smallint, mc smallint, modul varchar, ksiegi smallint) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT (CASE WHEN mc + s - 1 > 12 THEN rok + 1 ELSE rok END)::smallint
    FROM (SELECT greatest(coalesce((SELECT mc_startowy FROM iksys.moduly m WHERE m.modul = $3 LIMIT 1), 1), 1) AS s) x
$$;

-- The panels. KR02 and KR03 run their own scripts (the lock marker, the edit refusal of a locked
-- or journalled document, the save's VAT date rule and its copy into the postings); KP01 and KP02
-- theirs (the turnover totals drawn over the grid). KA02's script holds only the change and delete
-- checks against archived months (modulf1.is_sl_anal, whose rule no caller shows): the panel ships
-- read-only, as F1ANAL does.
-- KR02 and KR03 (tool strips TBKR02, TBKR03) may already ship from the ledger's own file: then
-- they stay as that file has them and only their reports are added below.
WITH n AS (
    INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
        ('KR02', 'Faktury zakupu', 'id, rok, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, d_dowodu, d_vat, term_p, opis, zlepr, id_kontr_perso, koszty, status, bloka, lp_dz',
            'ks_faz', 'id', false, true, false, true, 'TBSTD,TBKR02'),
        ('KR03', 'Faktury sprzedaży', 'id, rok, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, d_dowodu, d_vat, term_p, opis, id_kontr_perso, koszty, status, bloka, lp_dz',
            'mg_sprzedaz', 'id', false, true, false, true, 'TBSTD,TBKR03')
    ON CONFLICT (object_name) DO NOTHING RETURNING id, _select)
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT n.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM n, unnest(string_to_array(replace(n._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KR02', 'MenuItem', 'Faktury zakupu', 'OpenTab', 'TABKR02|', ''),
    ('MMF1KR03', 'MenuItem', 'Faktury sprzedaży', 'OpenTab', 'TABKR03|', '')
ON CONFLICT (object_name) DO NOTHING;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT v.* FROM (VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1KR02', 20), ('MMF1', 'MMF1KSIEGI', 'MMF1KR03', 21), ('TABKR02', NULL, 'KR02', 1), ('TABKR03', NULL, 'KR03', 1))
    v (dalvofen, parent, object_name, lpfor)
WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 x WHERE x.dalvofen = v.dalvofen AND x.object_name = v.object_name);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA02', 'Analityki', 'id, analityka, opis, ilosc', 'sl_anal', 'rok = :KA02_rok AND ksiegi = :KA02_ksiegi', 'analityka',
        false, false, false, true, 'TBKA02'),
    ('KA05', 'Symbole dowodów', 'id, sd, opis, typ_velsavik, koszty, numrm, bloka, rej_vat, zm_dat, aut_pk', 'sl_sd',
        'rok = :KA05_rok AND ksiegi = :KA05_ksiegi', 'sd', false, false, false, false, 'TBKA05'),
    ('KP01', 'Przeglądanie obrotów', 'id, rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, kwotaw, id_ks_waluta, kurs, data_kurs, nr_tabeli, poza_bil, nr_dowodu, zlepr, id_kontr_perso, d_dowodu, d_vat, term_p, opis, id_sl_zlece',
        'ks_dekret', '''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' = :KP01_prrmm', 'kb, sd, ndowo, pozyc, lporz',
        false, false, false, true, 'TBKP01'),
    ('KP02', 'Przeglądanie obrotów (okres)', 'id, rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, kwotaw, id_ks_waluta, kurs, data_kurs, nr_tabeli, poza_bil, nr_dowodu, zlepr, id_kontr_perso, d_dowodu, d_vat, term_p, opis, id_sl_zlece',
        'ks_dekret', '''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' BETWEEN :KP02_prrmm1 AND :KP02_prrmm2',
        'rok_kal, mc_kal, kb, sd, ndowo, pozyc, lporz', false, false, false, true, 'TBKP02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KA02', 'KA05', 'KP01', 'KP02');
-- The year and books combos of KA02 and KA05 (the year's script reloads the books; a choice
-- reloads the grid), and the periods (year, books, month) of KP01 and KP02, on their tool strips.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'C', c.var_ctrl, c.cv_algor, c.mask, c.cb_select
FROM iksys.a1 a JOIN (VALUES
    ('KA02', 50, 'rok', 'Rok', 2, true, 'smallint', 'SELECT DISTINCT rok AS v, rok::text AS k FROM sl_anal WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    ('KA02', 51, 'ksiegi', 'Księgi', 0, false, 'smallint', 'SELECT DISTINCT ksiegi AS v, ksiegi::text AS k FROM sl_anal WHERE rok = :KA02_rok AND ksiegi IS NOT NULL ORDER BY 1'),
    ('KA05', 50, 'rok', 'Rok', 2, true, 'smallint', 'SELECT DISTINCT rok AS v, rok::text AS k FROM sl_sd WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    ('KA05', 51, 'ksiegi', 'Księgi', 0, false, 'smallint', 'SELECT DISTINCT ksiegi AS v, ksiegi::text AS k FROM sl_sd WHERE rok = :KA05_rok AND ksiegi IS NOT NULL ORDER BY 1'),
    ('KP01', 50, 'prrmm', 'Okres', 0, false, 'text', 'SELECT DISTINCT ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS v, ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS k FROM ks_dekret WHERE rok IS NOT NULL AND ksiegi IS NOT NULL AND mc IS NOT NULL ORDER BY 1 DESC'),
    ('KP02', 50, 'prrmm1', 'Od', 0, false, 'text', 'SELECT DISTINCT ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS v, ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS k FROM ks_dekret WHERE rok IS NOT NULL AND ksiegi IS NOT NULL AND mc IS NOT NULL ORDER BY 1'),
    ('KP02', 51, 'prrmm2', 'Do', 0, false, 'text', 'SELECT DISTINCT ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS v, ''('' || rok || '','' || ksiegi || '','' || lpad(mc::text, 2, ''0'') || '')'' AS k FROM ks_dekret WHERE rok IS NOT NULL AND ksiegi IS NOT NULL AND mc IS NOT NULL ORDER BY 1 DESC'))
    c (panel, lp, name, tekst, var_ctrl, cv_algor, mask, cb_select) ON c.panel = a.object_name;

-- The menu: the panels under Księgowość.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KA02', 'MenuItem', 'Analityki roku', 'OpenTab', 'TABKA02|', ''),
    ('MMF1KA05', 'MenuItem', 'Symbole dowodów', 'OpenTab', 'TABKA05|', ''),
    ('MMF1KP01', 'MenuItem', 'Przeglądanie obrotów', 'OpenTab', 'TABKP01|', ''),
    ('MMF1KP02', 'MenuItem', 'Przeglądanie obrotów (okres)', 'OpenTab', 'TABKP02|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KA02', 22),
    ('MMF1', 'MMF1KSIEGI', 'MMF1KA05', 23), ('MMF1', 'MMF1KSIEGI', 'MMF1KP01', 24), ('MMF1', 'MMF1KSIEGI', 'MMF1KP02', 25),
    ('TABKA02', NULL, 'KA02', 1), ('TABKA05', NULL, 'KA05', 1),
    ('TABKP01', NULL, 'KP01', 1), ('TABKP02', NULL, 'KP02', 1);

-- The reports on the panels whose records they print (captions: the reports' titles).
WITH t (strip, item, tekst, par) AS (VALUES
    ('TBKR02', 'F1RBKR02DRU', 'Polecenie księgowania', 'BKR02DRU'),
    ('TBKR02', 'F1RBKR02DRU1', 'Polecenie księgowania (zaznaczone)', 'BKR02DRU1'),
    ('TBKR03', 'F1RBKR03DRU', 'Polecenie księgowania', 'BKR03DRU'),
    ('TBKR03', 'F1RBKR03DRU1', 'Polecenie księgowania (zaznaczone)', 'BKR03DRU1'),
    ('TBKA02', 'F1RBKA02DRU', 'Analityki roku', 'BKA02DRU'),
    ('TBKA05', 'F1RBKA05DRU', 'Symbole dowodów roku', 'BKA05DRU'),
    ('TBKP01', 'F1RBKP01DRU', 'Przeglądanie obrotów', 'BKP01DRU'),
    ('TBKP01', 'F1RBKP01DRUW', 'Przeglądanie obrotów (waluta)', 'BKP01DRUW'),
    ('TBKP02', 'F1RBKP02DRU', 'Przeglądanie obrotów', 'BKP02DRU'),
    ('TBKP02', 'F1RBKP02DRUW', 'Przeglądanie obrotów (waluta)', 'BKP02DRUW')),
a7 AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) SELECT item, 'ToolButton', tekst, 'RapGrid', par, '' FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER () FROM t;

-- The chart of accounts of a year and books (KA01) and its prints BKA01DRU1/2/3/5: an account's
-- flags (currency, assets/liabilities, receivables/payables, party kind, length check) and its
-- analytic structure (ks_struk_kont: which analytic stands at which position, and the prefix
-- BKA01DRU5 prints before its codes).
ALTER TABLE ks_plan_kont ADD COLUMN IF NOT EXISTS walutowe boolean, ADD COLUMN IF NOT EXISTS akt_pas text, ADD COLUMN IF NOT EXISTS nal_zob text,
    ADD COLUMN IF NOT EXISTS kontr_prac text, ADD COLUMN IF NOT EXISTS kontrola integer;
ALTER TABLE ks_struk_kont ADD COLUMN IF NOT EXISTS pop_anal text;

-- written from its callers: 015 KsDokKsiegowe/BKA01DRU1.cs, BKA01DRU3.cs. The panel's accounts
-- joined by a bar, one text that modulf1.konto_plan_sel takes apart.
CREATE OR REPLACE FUNCTION public.kreska_concat_sfunc(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE WHEN $1 IS NULL THEN $2 WHEN $2 IS NULL THEN $1 ELSE $1 || '|' || $2 END $$;
DROP AGGREGATE IF EXISTS public.kreska_concat(text);
CREATE AGGREGATE public.kreska_concat(text) (SFUNC = public.kreska_concat_sfunc, STYPE = text);

-- written from its callers: 015 KsDokKsiegowe/BKA01DRU1.cs, BKA01DRU2.cs, BKA01DRU3.cs (the rows'
-- shape and order), BKA01DRU5.cs (the same plan read straight from ks_struk_kont). The given
-- accounts (joined by a bar) of the year and books: each account's own row (position 0, analytic
-- '=', its number as the code, its description and flags), then for each analytic of its structure
-- a heading row (the analytic's position, no code, its description) and a row per item of the
-- analytic (its code and description).
CREATE OR REPLACE FUNCTION modulf1.konto_plan_sel(_konta text, _rok smallint, _ksiegi smallint) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT p.konto::varchar, 0, '='::text, p.konto::varchar, p.opis::varchar, NULL::text, NULL::text, 0, NULL::text, p.id,
        CASE WHEN p.poza_bil THEN 'T' ELSE 'N' END, CASE WHEN p.walutowe THEN 'T' ELSE 'N' END, p.akt_pas, p.nal_zob, p.kontr_prac, coalesce(p.kontrola, 0)
    FROM ks_plan_kont p
    WHERE p.rok = _rok AND p.ksiegi = _ksiegi AND p.konto = ANY (string_to_array(_konta, '|'))
    UNION ALL
    SELECT p.konto::varchar, s.poz_anal, a.analityka, ''::varchar, a.opis::varchar, a.opis, NULL::text, a.ilosc::int, NULL::text, p.id,
        '', '', '', '', '', 0
    FROM ks_plan_kont p JOIN ks_struk_kont s ON s.id_ks_plan_kont = p.id JOIN sl_anal a ON a.id = s.id_sl_anal
    WHERE p.rok = _rok AND p.ksiegi = _ksiegi AND p.konto = ANY (string_to_array(_konta, '|'))
    UNION ALL
    SELECT p.konto::varchar, s.poz_anal, a.analityka, u.kods::varchar, u.opis::varchar, a.opis, u.opis, a.ilosc::int,
        CASE WHEN u.bloka THEN 'T' ELSE 'N' END, p.id, '', '', '', '', '', 0
    FROM ks_plan_kont p JOIN ks_struk_kont s ON s.id_ks_plan_kont = p.id JOIN sl_anal a ON a.id = s.id_sl_anal JOIN sl_subanal u ON u.id_sl_anal = a.id
    WHERE p.rok = _rok AND p.ksiegi = _ksiegi AND p.konto = ANY (string_to_array(_konta, '|'))
$$;

-- The year, which BKA01DRU5 reads from the panel's rows, is the year combo's column on the strip.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA01', 'Plan kont roku', 'id, konto, opis, poza_bil, walutowe, akt_pas, nal_zob, kontr_prac, kontrola, rok', 'ks_plan_kont',
        'rok = :KA01_rok AND ksiegi = :KA01_ksiegi', 'konto', false, false, false, false, 'TBKA01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KA01' AND c.name <> 'rok';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'C', c.var_ctrl, c.cv_algor, 'smallint', c.cb_select
FROM iksys.a1 a JOIN (VALUES
    (50, 'rok', 'Rok', 2, true, 'SELECT DISTINCT rok AS v, rok::text AS k FROM ks_plan_kont WHERE rok IS NOT NULL ORDER BY 1 DESC'),
    (51, 'ksiegi', 'Księgi', 0, false, 'SELECT DISTINCT ksiegi AS v, ksiegi::text AS k FROM ks_plan_kont WHERE rok = :KA01_rok AND ksiegi IS NOT NULL ORDER BY 1'))
    c (lp, name, tekst, var_ctrl, cv_algor, cb_select) ON a.object_name = 'KA01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KA01', 'MenuItem', 'Plan kont roku', 'OpenTab', 'TABKA01|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1KA01', 26), ('TABKA01', NULL, 'KA01', 1);
WITH t (strip, item, tekst, par) AS (VALUES
    ('TBKA01', 'F1RBKA01DRU1', 'Plan kont roku', 'BKA01DRU1'),
    ('TBKA01', 'F1RBKA01DRU2', 'Plan kont roku (konto)', 'BKA01DRU2'),
    ('TBKA01', 'F1RBKA01DRU3', 'Plan kont roku (analityki)', 'BKA01DRU3'),
    ('TBKA01', 'F1RBKA01DRU5', 'Plan kont roku (struktura)', 'BKA01DRU5')),
a7 AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) SELECT item, 'ToolButton', tekst, 'RapGrid', par, '' FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER () FROM t;

-- The ledger's dictionaries whose lists the LanbeNor reports print, under the module's Słowniki:
-- employees (KS02) and contractors (KS03) with their ledger numbers (ka_perso's nr_pridep /
-- nr_pridez, as pride), works (KS07, sl_robo), orders (KS09, sl_zlece with their contract) and
-- branches (KS10). KS02, KS03 and KS09 run their own scripts; their edit, save and add rules wait
-- for the panels' editing, which their reports do not need.
CREATE TABLE IF NOT EXISTS sl_robo (id bigserial PRIMARY KEY, nr_robo text, opis text, d_zawarcia date, d_zakonczenia date, inf_dodatkowe text);
CREATE TABLE IF NOT EXISTS ks_kontrakt (id bigserial PRIMARY KEY, numer text);
ALTER TABLE sl_zlece ADD COLUMN IF NOT EXISTS id_ks_kontrakt bigint;
ALTER TABLE ks_oddzial ADD COLUMN IF NOT EXISTS kod_oddz text, ADD COLUMN IF NOT EXISTS nazwa text;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS02', 'Pracownicy', 'id, nip, nr_pridep AS pride, nazwisko, imie, pesel', 'ka_perso', 'prac IS NOT NULL', 'nazwisko, imie', false, false, false, true, 'TBKS02'),
    ('KS03', 'Zleceniobiorcy', 'id, nip, nr_pridez AS pride, nazwisko, imie, pesel', 'ka_perso', 'zlec IS NOT NULL', 'nazwisko, imie', false, false, false, true, 'TBKS03'),
    ('KS07', 'Wykaz robót', 'id, nr_robo, opis, d_zawarcia, d_zakonczenia, inf_dodatkowe', 'sl_robo', NULL, 'nr_robo', false, false, false, false, 'TBKS07'),
    ('KS09', 'Zlecenia', 'id, nr_zlece, opis, id_ks_kontrakt', 'sl_zlece', NULL, 'nr_zlece', false, false, false, true, 'TBKS09'),
    ('KS10', 'Wykaz oddziałów', 'id, kod_oddz, nazwa', 'ks_oddzial', NULL, 'kod_oddz', false, false, false, false, 'TBKS10');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, regexp_replace(c.name, '^.* AS ', ''), regexp_replace(c.name, '^.* AS ', ''), 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KS02', 'KS03', 'KS07', 'KS09', 'KS10');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1SLOWNIKI', 'MenuItem', 'Słowniki', NULL, NULL, ''),
    ('MMF1KS02', 'MenuItem', 'Pracownicy', 'OpenTab', 'TABKS02|', ''),
    ('MMF1KS03', 'MenuItem', 'Zleceniobiorcy', 'OpenTab', 'TABKS03|', ''),
    ('MMF1KS07', 'MenuItem', 'Wykaz robót', 'OpenTab', 'TABKS07|', ''),
    ('MMF1KS09', 'MenuItem', 'Zlecenia', 'OpenTab', 'TABKS09|', ''),
    ('MMF1KS10', 'MenuItem', 'Wykaz oddziałów', 'OpenTab', 'TABKS10|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', NULL, 'MMF1SLOWNIKI', 8),
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS02', 81), ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS03', 82), ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS07', 83),
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS09', 84), ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS10', 85),
    ('TABKS02', NULL, 'KS02', 1), ('TABKS03', NULL, 'KS03', 1), ('TABKS07', NULL, 'KS07', 1), ('TABKS09', NULL, 'KS09', 1), ('TABKS10', NULL, 'KS10', 1);
-- The analytics and document symbols of a year belong there too.
UPDATE iksys.a6 SET parent = 'MMF1SLOWNIKI', lpfor = 86 WHERE dalvofen = 'MMF1' AND object_name = 'MMF1KA02';
UPDATE iksys.a6 SET parent = 'MMF1SLOWNIKI', lpfor = 87 WHERE dalvofen = 'MMF1' AND object_name = 'MMF1KA05';
WITH t (strip, item, tekst, par) AS (VALUES
    ('TBKS02', 'F1RKS02S', 'Pracownicy', 'KS02S'),
    ('TBKS03', 'F1RKS03S', 'Zleceniobiorcy', 'KS03S'),
    ('TBKS07', 'F1RKS07S', 'Wykaz robót - pojedyncza pozycja', 'KS07S'),
    ('TBKS09', 'F1RBKS09DRUK', 'Wykaz zleceń', 'BKS09DRUK'),
    ('TBKS09', 'F1RKS09Z', 'Zlecenie produkcyjne', 'KS09Z'),
    ('TBKS10', 'F1RKS10', 'Wykaz oddziałów', 'KS10')),
a7 AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) SELECT item, 'ToolButton', tekst, 'RapGrid', par, '' FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER () FROM t;

-- The advance requests (KAR03, ks_wnioski with their items) under Kasa: the request's print
-- (GVCR03) and the payment order of an employee of the ledger year (ZLECENIE, its employees' ledger
-- numbers in ks_prac_anal, their bank account and address). KAR03's own script moves to its items'
-- panel after a save, which the read-only list does not do.
CREATE TABLE IF NOT EXISTS ks_wnioski (id bigserial PRIMARY KEY, numer integer, rok smallint, data date, skrot text, wyplata text, id_kontr_perso bigint);
CREATE TABLE IF NOT EXISTS ks_wnioski_poz (id bigserial PRIMARY KEY, id_ks_wnioski bigint, opis text, kwota numeric(14,2));
CREATE TABLE IF NOT EXISTS ks_prac_anal (id bigserial PRIMARY KEY, id_ka_perso bigint, pride text, rok smallint, ksiegi smallint);
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS id_ks_rach_bank bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KAR03', 'Wnioski o zaliczkę', 'id, numer, rok, data, skrot, wyplata, id_kontr_perso', 'ks_wnioski', NULL, 'rok, numer', false, false, false, true, 'TBKAR03');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KAR03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KAR03', 'MenuItem', 'Wnioski o zaliczkę', 'OpenTab', 'TABKAR03|', ''),
    ('F1RGVCR03', 'ToolButton', 'Wniosek o zaliczkę', 'RapGrid', 'GVCR03', ''),
    ('F1RZLECENIE', 'ToolButton', 'Zlecenie wypłaty', 'RapGrid', 'ZLECENIE', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KASA', 'MMF1KAR03', 23), ('TABKAR03', NULL, 'KAR03', 1), ('TBKAR03', NULL, 'F1RGVCR03', 1), ('TBKAR03', NULL, 'F1RZLECENIE', 2);

-- The cost calculations (KK02, ks_kalk_dekl: number, name, accounts) with the calculation cards
-- KARTAKALK, KARTAKALK2, KARTAKALK3 and the tool strip they read: the calendar year, month and books
-- (KK02_ROKIMC, "rok-mc-ksiegi"), whether to print the month's column (KK02_drukbm), the level of
-- accumulation (KK02_pkumul) and an order (KK02_zlecenie). The cards are computed by
-- kalkulacje.init into kalkulacje.v_kalk_tmp3, whose rules no caller shows: not shipped.
CREATE TABLE IF NOT EXISTS ks_kalk_dekl (id bigserial PRIMARY KEY, nrkal integer, nazwa text, konta text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KK02', 'Kalkulacje', 'id, nrkal, nazwa, konta', 'ks_kalk_dekl', NULL, 'nrkal', false, false, false, false, 'TBKK02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, mask, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, c.class_name, c.edit, c.mask, c.cb_select
FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id', 'TextBox', 'G', NULL, NULL), (2, 'nrkal', 'nrkal', 'TextBox', 'G', NULL, NULL), (3, 'nazwa', 'nazwa', 'TextBox', 'G', NULL, NULL),
    (4, 'konta', 'konta', 'TextBox', 'G', NULL, NULL),
    (50, 'ROKIMC', 'Okres', 'TextBox', 'C', 'text', 'SELECT DISTINCT rok_kal || ''-'' || mc_kal || ''-'' || ksiegi AS v, rok_kal || ''-'' || mc_kal || ''-'' || ksiegi AS k, rok_kal, mc_kal FROM ks_dekret WHERE rok_kal IS NOT NULL AND mc_kal IS NOT NULL AND ksiegi IS NOT NULL ORDER BY rok_kal DESC, mc_kal DESC'),
    (51, 'drukbm', 'Bieżący miesiąc', 'CheckBox', 'T', NULL, NULL),
    (52, 'pkumul', 'Poziom', 'TextBox', 'T', NULL, NULL),
    (53, 'zlecenie', 'Zlecenie', 'TextBox', 'T', NULL, NULL))
    c (lp, name, tekst, class_name, edit, mask, cb_select) ON a.object_name = 'KK02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KK02', 'MenuItem', 'Kalkulacje', 'OpenTab', 'TABKK02|', ''),
    ('F1RKARTAKALK', 'ToolButton', 'Karta kalkulacyjna', 'RapGrid', 'KARTAKALK', ''),
    ('F1RKARTAKALK2', 'ToolButton', 'Karta kalkulacyjna 2', 'RapGrid', 'KARTAKALK2', ''),
    ('F1RKARTAKALK3', 'ToolButton', 'Karta kalkulacyjna 3', 'RapGrid', 'KARTAKALK3', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KK02', 27), ('TABKK02', NULL, 'KK02', 1),
    ('TBKK02', NULL, 'F1RKARTAKALK', 1), ('TBKK02', NULL, 'F1RKARTAKALK2', 2), ('TBKK02', NULL, 'F1RKARTAKALK3', 3);

-- The account 226 statement (KSZEST226: its own year and month asked for) with the postings it sums.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RKSZEST226', 'ToolButton', 'Zestawienie konta 226', 'RapGrid', 'KsZest226', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBF1DEKRET', NULL, 'F1RKSZEST226', 20);
