-- Part 006's finance and gratings jobs: M1's production lists' states (Kraty), the interest notes, demands and
-- balance confirmations' own rules (FR04, FR05, FR06), the fees' demands and interest notes (OPL35, OPL25).

-- Part 006's gratings jobs on M1's production lists PRR03 (163): a list sent to production (PRR03FP),
-- finished (PRR03FZ) or cancelled (PRR03FA), as buttons on PRR03's tool strip, each on the list chosen.
-- The list's status as PRR03's own rules read it: -1 cancelled, 1 sent to production, 3 finished.
-- written from its callers: 006 KratyFunkcje/PRR03FA.cs, PRR03FP.cs, PRR03FZ.cs; 008 CalleMex/PRR03.cs

-- kraty.lp_produkcja: the list sent to production.
CREATE OR REPLACE FUNCTION kraty.lp_produkcja(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = 1 WHERE id = _id;
$$;

-- kraty.lp_finish: the list finished.
CREATE OR REPLACE FUNCTION kraty.lp_finish(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = 3 WHERE id = _id;
$$;

-- kraty.lp_anuluj: the list cancelled.
CREATE OR REPLACE FUNCTION kraty.lp_anuluj(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kr_listyproduk SET status = -1 WHERE id = _id;
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1PRR03FP', 'ToolButton', 'Prześlij do produkcji', 'RunAlgor', 'PRR03FP|0', ''),
    ('F1PRR03FZ', 'ToolButton', 'Zakończ listę', 'RunAlgor', 'PRR03FZ|0', ''),
    ('F1PRR03FA', 'ToolButton', 'Anuluj listę', 'RunAlgor', 'PRR03FA|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR03', NULL, 'F1PRR03FP', 10), ('TBPRR03', NULL, 'F1PRR03FZ', 11), ('TBPRR03', NULL, 'F1PRR03FA', 12);

-- The interest notes FR04, the demands for payment FR05 and the balance confirmations FR06 (111) with their own
-- rules on: added and edited on the period chosen on their tool strip's combo CBROKMCF1 ("YYYY-MM", as the
-- scripts cut it: the year and month a new row takes; none is added in an archived month), a note also on the
-- kind of interest chosen on CBRODZODS (Z from payments, S from balances, as FR04DEK, BOPL25STAT and NOTAODSET
-- name them; "." none chosen: no note is added); the number built at save from the row's numer_lp and the
-- period; a posted note or demand (id_ks_velsavik) is not edited, a confirmed balance (potwierdzenie) not deleted.
-- ReadCombo reads the panel's first tool strip: the combos go on TBFR04/TBFR05/TBFR06, before TBSTD.
-- written from its callers: 006 AvFinanse/FR04.cs, FR04.A09.cs, FR05.cs, FR06.cs, Finanse/FR04DEK.cs, BOPL25STAT.cs
ALTER TABLE ks_notaods ADD COLUMN IF NOT EXISTS numer_lp integer;
ALTER TABLE ks_wezwanie ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS mc_kal smallint, ADD COLUMN IF NOT EXISTS numer_lp integer;
ALTER TABLE ks_salda ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS mc_kal smallint, ADD COLUMN IF NOT EXISTS potwierdzenie text;
UPDATE iksys.a1 SET _select = _select || c.cols, av_algor = true, enable_insert = true, enable_update = true, enable_delete = c.del,
    "ToolStrips" = "ToolStrips" || ',TBSTD'
FROM (VALUES ('FR04', ', numer_lp, rok_kal, mc_kal, rodz_faktur', false), ('FR05', ', numer_lp, rok_kal, mc_kal', true),
    ('FR06', ', rok_kal, mc_kal, potwierdzenie', true)) c (panel, cols, del)
WHERE object_name = c.panel;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['numer_lp', 'rok_kal', 'mc_kal', 'rodz_faktur', 'potwierdzenie']) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('FR04', 'FR05', 'FR06') AND a._select LIKE '%' || c.name || '%'
    AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
-- A new row's id (its sequence's next value) is kept by the row, not by a grid column: the id is hidden,
-- as on the module's other editable panels (the grid's empty cell is read first while editing).
UPDATE iksys.a2 SET grid_edit = NULL, def_fun = 'NextVal', def_fun_par = c.seq FROM iksys.a1 a, (VALUES ('FR04', 'ks_notaods_id_seq'), ('FR05', 'ks_wezwanie_id_seq'),
    ('FR06', 'ks_salda_id_seq')) c (panel, seq) WHERE a.id = a2.id_a1 AND a.object_name = c.panel AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint)
SELECT p || 'CBROKMCF1', 'ToolCombo', '', NULL, NULL,
    'SELECT to_char(d, ''YYYY-MM'') AS v, to_char(d, ''YYYY-MM'') AS k FROM (SELECT coalesce((SELECT make_date(rok_kal, mc_kal, 1) FROM iksys.moduly WHERE modul = ''F1'' ORDER BY id LIMIT 1), date_trunc(''month'', now())::date) AS m) w, '
    || 'generate_series(w.m - interval ''2 years'', w.m + interval ''1 year'', interval ''1 month'') d ORDER BY d = w.m DESC, d DESC', 'Rok i miesiąc'
FROM unnest(ARRAY['FR04', 'FR05', 'FR06']) p
UNION ALL SELECT 'FR04CBRODZODS', 'ToolCombo', '', NULL, NULL,
    'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT ''Z'', ''Odsetki od zapłat'' UNION ALL SELECT ''S'', ''Odsetki od sald''', 'Rodzaj odsetek';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBFR04', NULL, 'FR04CBROKMCF1', -2), ('TBFR04', NULL, 'FR04CBRODZODS', -1), ('TBFR05', NULL, 'FR05CBROKMCF1', -1), ('TBFR06', NULL, 'FR06CBROKMCF1', -1);

-- The fees' demands for payment OPL35 (wpx_oplaty_wezwanie) and their lines OPL35S (wpx_oplaty_wezwanie_poz:
-- the fee, its date of notice, due date, amount, interest rate, days late and interest; status true a line
-- left off the letter, auto a line the demand took itself), with their own rules on: a demand takes the period
-- of its tool strip's CBROKMCF1 and at save its number (branch, WEZ, sewer, numer_lp, month, year); a posted
-- demand (id_ks_velsavik) is not edited or deleted, nor are its lines added, edited or deleted; an auto line
-- is not deleted by hand.
-- written from its callers: 006 AvFinanse/OPL35.cs, OPL35S.cs; 001 DocHelper.cs (OPL35, CreateTableOPL35)
CREATE TABLE IF NOT EXISTS wpx_oplaty_wezwanie (id bigserial PRIMARY KEY, numer text, numer_lp integer, zlew text, rok_kal smallint,
    mc_kal smallint, id_ks_velsavik bigint, id_ks_opisy_druk bigint);
CREATE TABLE IF NOT EXISTS wpx_oplaty_wezwanie_poz (id bigserial PRIMARY KEY, id_wpx_oplaty_wezwanie bigint, typ_oplaty text,
    rodz_oplaty text, znak_sprawy text, data_info date, termp date, kwota numeric(14,2), procent numeric(6,2), dni_zwloki integer,
    k_odsetek numeric(14,2), status boolean NOT NULL DEFAULT false, auto boolean NOT NULL DEFAULT false);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OPL35', 'Wezwania do zapłaty opłat', 'id, numer, numer_lp, zlew, rok_kal, mc_kal, id_ks_velsavik', 'wpx_oplaty_wezwanie', NULL, 'rok_kal, mc_kal, numer_lp, id',
        true, true, true, true, 'TBOPL35,TBSTD'),
    ('OPL35S', 'Pozycje wezwania', 'id, id_wpx_oplaty_wezwanie, typ_oplaty, rodz_oplaty, znak_sprawy, data_info, termp, kwota, procent, dni_zwloki, k_odsetek, status, auto',
        'wpx_oplaty_wezwanie_poz', 'id_wpx_oplaty_wezwanie = :MASTER.id', 'termp, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('OPL35', 'OPL35S');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OPL35', 'OPL35S') AND a2.mapping_name = 'id';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OPL35S' AND a2.mapping_name = 'id_wpx_oplaty_wezwanie';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint)
SELECT 'OPL35CBROKMCF1', 'ToolCombo', '', NULL, NULL, cb_select, hint FROM iksys.a7 WHERE object_name = 'FR05CBROKMCF1'
UNION ALL SELECT 'F1OPL35S', 'ToolButton', 'Pozycje wezwania', 'OpenSpec', 'OPL35SD|OPL35S', NULL, NULL
UNION ALL SELECT 'MMF1OPL35', 'MenuItem', 'Wezwania do zapłaty opłat', 'OpenTab', 'TABOPL35|', NULL, NULL;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOPL35', NULL, 'OPL35CBROKMCF1', 1), ('TBOPL35', NULL, 'F1OPL35S', 2), ('OPL35SD', NULL, 'OPL35S', 1),
    ('TABOPL35', NULL, 'OPL35', 1), ('MMF1', 'MMF1INNE', 'MMF1OPL35', 166);

-- The fees' interest notes OPL25 (wpx_oplaty_notaods) and their lines OPL25S (wpx_oplaty_notaods_poz: as a
-- demand's lines, with the payment date), with their own rules on: a note is added on the period and kind of
-- interest of its tool strip's combos (not in a closed month of the module O1 its rule names, not with no kind
-- chosen), takes them as it is added and at save its number (branch, O, kind, sewer, numer_lp, month, year); a
-- posted note is not edited or deleted, nor are its lines added, edited or deleted; an auto line is not deleted by
-- hand; a line opened for editing with no rate gets the rate its interest, amount and days late give (within a
-- tenth of 6, 7, 8, 9, 10 or within 0.1 of 9.5 that rate).
-- written from its callers: 006 AvFinanse/OPL25.cs, OPL25S.cs; 001 DocHelper.cs (OPL25, CreateTableOPL25)
CREATE TABLE IF NOT EXISTS wpx_oplaty_notaods (id bigserial PRIMARY KEY, numer text, numer_lp integer, zlew text, rok_kal smallint,
    mc_kal smallint, rodz_odsetek text, id_ks_velsavik bigint, id_ks_opisy_druk bigint);
CREATE TABLE IF NOT EXISTS wpx_oplaty_notaods_poz (id bigserial PRIMARY KEY, id_wpx_oplaty_notaods bigint, typ_oplaty text,
    rodz_oplaty text, znak_sprawy text, data_info date, termp date, d_zaplaty date, kwota numeric(14,2), procent numeric(6,2),
    dni_zwloki integer, k_odsetek numeric(14,2), status boolean NOT NULL DEFAULT false, auto boolean NOT NULL DEFAULT false);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OPL25', 'Noty odsetkowe opłat', 'id, numer, numer_lp, zlew, rok_kal, mc_kal, rodz_odsetek, id_ks_velsavik', 'wpx_oplaty_notaods', NULL,
        'rok_kal, mc_kal, numer_lp, id', true, true, true, true, 'TBOPL25,TBSTD'),
    ('OPL25S', 'Pozycje noty', 'id, id_wpx_oplaty_notaods, typ_oplaty, rodz_oplaty, znak_sprawy, data_info, termp, d_zaplaty, kwota, procent, dni_zwloki, k_odsetek, status, auto',
        'wpx_oplaty_notaods_poz', 'id_wpx_oplaty_notaods = :MASTER.id', 'termp, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('OPL25', 'OPL25S');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OPL25', 'OPL25S') AND a2.mapping_name = 'id';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OPL25S' AND a2.mapping_name = 'id_wpx_oplaty_notaods';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint)
SELECT 'OPL25' || substr(object_name, 5), 'ToolCombo', '', NULL, NULL, cb_select, hint FROM iksys.a7 WHERE object_name IN ('FR04CBROKMCF1', 'FR04CBRODZODS')
UNION ALL SELECT 'F1OPL25S', 'ToolButton', 'Pozycje noty', 'OpenSpec', 'OPL25SD|OPL25S', NULL, NULL
UNION ALL SELECT 'MMF1OPL25', 'MenuItem', 'Noty odsetkowe opłat', 'OpenTab', 'TABOPL25|', NULL, NULL;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOPL25', NULL, 'OPL25CBROKMCF1', 1), ('TBOPL25', NULL, 'OPL25CBRODZODS', 2), ('TBOPL25', NULL, 'F1OPL25S', 3), ('OPL25SD', NULL, 'OPL25S', 1),
    ('TABOPL25', NULL, 'OPL25', 1), ('MMF1', 'MMF1INNE', 'MMF1OPL25', 167);

-- The copies of a fee note's and a fee demand's letter (BOPL25DRU3: routine 0 on OPL25, 1 on OPL35), as FR04's:
-- the letter's file stored anew as its next copy, the print date and copy number on the note or demand.
-- written from its callers: 006 Finanse/BOPL25DRU3.cs; 001 LargeObject.cs (LargeObjectSave)
ALTER TABLE wpx_oplaty_notaods ADD COLUMN IF NOT EXISTS data_druk date, ADD COLUMN IF NOT EXISTS nr_kopii integer;
ALTER TABLE wpx_oplaty_wezwanie ADD COLUMN IF NOT EXISTS data_druk date, ADD COLUMN IF NOT EXISTS nr_kopii integer;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OPL25KOPIAZ', 'ToolButton', 'Zapisz kopię pisma', 'RunAlgor', 'BOPL25DRU3|0', ''),
    ('F1OPL35KOPIAZ', 'ToolButton', 'Zapisz kopię pisma', 'RunAlgor', 'BOPL25DRU3|1', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOPL25', NULL, 'F1OPL25KOPIAZ', 4), ('TBOPL35', NULL, 'F1OPL35KOPIAZ', 3);
