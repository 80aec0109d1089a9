-- Part 006 (F1), ledger folders, after 095_f1_ledger_imports_letters.sql (wpx_oplaty, wpx_oplaty_config),
-- 134_f1_ledger_documents_statements.sql (KR10)
-- and 126_w1_panels_reports.sql (wpx_zlew): the fee registers of Opłaty i kraty; the tax book entry's postings.

-- written from its callers: 006 AvKsiegowosc/OPL41.cs, OPL41T.cs, OPL41Z.cs, OPL62A.cs, OPL62T.cs,
-- CvKsiegowosc/OPL41_oplata_rok.cs, OPL41Z_oplata_rok.cs, OPL01_m3s.cs, OPL01_stawka_zl.cs,
-- OPL01Z_m3s.Macros.cs, OPL01Z_stawka_zl.cs, Ksiegowosc/BOPL41INF.cs, QualaTro/OPL61_szukaj.cs
-- A fee (wpx_oplaty_rejestr: fixed, wpx_oplaty_rejestr_zmienne: variable) of a branch (oddz), sewer
-- (zlew), number (lporz) and person, with its year's amount (oplata_rok) split over four terms
-- (termp1..4, kwota1..4); rok_ksi, once accounting has taken the fee, locks it for all but the service
-- users; reklamacja posts it whatever its amount. The registers (wpx_oplaty_ewidencja and its variable
-- wpx_oplaty_ewidencja_zmienne) hold the kind of fee, its flow and rate.
CREATE TABLE IF NOT EXISTS wpx_oplaty_rejestr (id bigserial PRIMARY KEY, oddz text, zlew text, lporz integer, osoba text,
    rok smallint, oplata_rok numeric(14,2), reklamacja boolean, anuluj boolean, rok_ksi smallint,
    termp1 date, termp2 date, termp3 date, termp4 date, kwota1 numeric(14,2), kwota2 numeric(14,2), kwota3 numeric(14,2), kwota4 numeric(14,2));
CREATE TABLE IF NOT EXISTS wpx_oplaty_ewidencja (id bigserial PRIMARY KEY, id_wpx_oplaty_uzytkownik bigint, oddz text, zlew text,
    nr_decyzji text, rodz_oplaty text, jmiar_pw text, max_ilosc_pw numeric(16,4), m3s numeric(20,10), stawka_zl numeric(14,2));
CREATE TABLE IF NOT EXISTS wpx_oplaty_ewidencja_zmienne (id bigserial PRIMARY KEY, id_wpx_oplaty_uzytkownik bigint, oddz text, zlew text,
    nr_decyzji text, rodz_oplaty text, jmiar_pw text, max_ilosc_pw numeric(16,4), m3s numeric(20,10), stawka_zl numeric(14,2));
CREATE TABLE IF NOT EXISTS wpx_oplaty_rejestr_zmienne (id bigserial PRIMARY KEY, id_wpx_oplaty_ewidencja_zmienne bigint, oddz text,
    zlew text, lporz integer, osoba text, rok smallint, oplata_rok numeric(14,2), reklamacja boolean, anuluj boolean, rok_ksi smallint);
-- OPL62A: the quarter's fee of wpx_oplaty (OPL61's records), with the same lock and claim.
ALTER TABLE wpx_oplaty ADD COLUMN IF NOT EXISTS oplata_kw numeric(14,2), ADD COLUMN IF NOT EXISTS reklamacja boolean,
    ADD COLUMN IF NOT EXISTS rok_ksi smallint;

-- wpx_oplaty_rejestr_termp(id), after OPL41T's save: the terms follow the amounts; a term with no
-- amount has no date, one with an amount and no date takes the quarter's (30.04, 31.07, 31.10, 31.01
-- of the next year), as OPL41T's opening fills them; the fee's id where its terms were set.
CREATE OR REPLACE FUNCTION public.wpx_oplaty_rejestr_termp(_id bigint) RETURNS bigint LANGUAGE sql AS $$
    UPDATE wpx_oplaty_rejestr SET
        termp1 = CASE WHEN coalesce(kwota1, 0) = 0 THEN NULL ELSE coalesce(termp1, make_date(rok, 4, 30)) END,
        termp2 = CASE WHEN coalesce(kwota2, 0) = 0 THEN NULL ELSE coalesce(termp2, make_date(rok, 7, 31)) END,
        termp3 = CASE WHEN coalesce(kwota3, 0) = 0 THEN NULL ELSE coalesce(termp3, make_date(rok, 10, 31)) END,
        termp4 = CASE WHEN coalesce(kwota4, 0) = 0 THEN NULL ELSE coalesce(termp4, make_date(rok + 1, 1, 31)) END
    WHERE id = _id AND (kwota1 IS NOT NULL OR kwota2 IS NOT NULL OR kwota3 IS NOT NULL OR kwota4 IS NOT NULL)
    RETURNING id;
$$;

-- BOPL41INF: the fee's information letter from the branch's and sewer's first template (path_wzor1,
-- path_info1, named by refer1, from 2020 by refer7; pole_int1 the template's version in 2018,
-- pole_int2 after), its markers wpx_oplaty_info_znaczniki5(id, -, first letter): ZNAK the case
-- sign, OSOBA the person, ROK the year, OPLATA the year's fee, RODZAJ which letter.
ALTER TABLE wpx_oplaty_config ADD COLUMN IF NOT EXISTS path_wzor1 text, ADD COLUMN IF NOT EXISTS path_info1 text,
    ADD COLUMN IF NOT EXISTS refer1 text, ADD COLUMN IF NOT EXISTS refer7 text, ADD COLUMN IF NOT EXISTS pole_int1 integer;
CREATE OR REPLACE FUNCTION public.wpx_oplaty_info_znaczniki5(_id bigint, _x boolean, _pierwszy boolean) RETURNS SETOF record
LANGUAGE sql STABLE AS $$
    SELECT 'ZNAK'::text, oddz || '/' || zlew || '/' || lporz FROM wpx_oplaty_rejestr WHERE id = _id
    UNION ALL SELECT 'OSOBA', osoba FROM wpx_oplaty_rejestr WHERE id = _id
    UNION ALL SELECT 'ROK', rok::text FROM wpx_oplaty_rejestr WHERE id = _id
    UNION ALL SELECT 'OPLATA', to_char(oplata_rok, 'FM999999990.00') FROM wpx_oplaty_rejestr WHERE id = _id
    UNION ALL SELECT 'RODZAJ', CASE WHEN _pierwszy THEN 'informacja' ELSE 'zawiadomienie' END
$$;

-- OPL41 (the fixed fees of the sewer chosen on its tool strip: A04 adding refused before one is,
-- A06 a fee accounting took refused to all but the service users, A09 the claim's warning), its
-- terms OPL41T below it (A01 the quarters' dates, A09 the terms' sum against the year's fee, A10
-- wpx_oplaty_rejestr_termp); OPL41Z the variable fees (A06 the lock for everyone, A09 the claim);
-- OPL62A the quarter's fees (as OPL41, with oplata_kw) and OPL62T below it; the registers OPL01 and
-- OPL01Z, whose flow and rate rules (m3s, stawka_zl) fill an empty field.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OPL41', 'Opłaty stałe', 'id, oddz, zlew, lporz, osoba, rok, oplata_rok, reklamacja, anuluj, rok_ksi', 'wpx_oplaty_rejestr',
        'zlew = :OPL41_zlew', 'oddz, lporz, id', true, true, false, true, 'TBSTD,TBOPL41'),
    ('OPL41T', 'Terminy płatności', 'id, rok, oplata_rok, termp1, kwota1, termp2, kwota2, termp3, kwota3, termp4, kwota4', 'wpx_oplaty_rejestr',
        'id = :MASTER.id', 'id', false, true, false, true, 'TBSTD'),
    ('OPL41Z', 'Opłaty zmienne', 'id, oddz, zlew, lporz, osoba, rok, oplata_rok, reklamacja, anuluj, rok_ksi', 'wpx_oplaty_rejestr_zmienne',
        NULL, 'oddz, zlew, lporz, id', true, true, false, true, 'TBSTD'),
    ('OPL62A', 'Opłaty kwartalne', 'id, oddz, zlew, lporz, osoba, rok, nr_kwartal, oplata_kw, reklamacja, anuluj, rok_ksi', 'wpx_oplaty',
        'zlew = :OPL62A_zlew', 'oddz, lporz, nr_kwartal, id', true, true, false, true, 'TBSTD,TBOPL62A'),
    ('OPL62T', 'Opłata kwartału', 'id, rok, nr_kwartal, oplata_kw', 'wpx_oplaty', 'id = :MASTER.id', 'id', false, false, false, true, NULL),
    ('OPL01', 'Ewidencja opłat', 'id, oddz, zlew, nr_decyzji, rodz_oplaty, jmiar_pw, max_ilosc_pw, m3s, stawka_zl', 'wpx_oplaty_ewidencja',
        NULL, 'oddz, zlew, nr_decyzji, id', true, true, false, false, 'TBSTD'),
    ('OPL01Z', 'Ewidencja opłat zmiennych', 'id, oddz, zlew, nr_decyzji, rodz_oplaty, jmiar_pw, max_ilosc_pw, m3s, stawka_zl',
        'wpx_oplaty_ewidencja_zmienne', NULL, 'oddz, zlew, nr_decyzji, id', true, true, false, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END,
    (a.object_name IN ('OPL41', 'OPL41Z') AND c.name = 'oplata_rok') OR (a.object_name IN ('OPL01', 'OPL01Z') AND c.name IN ('m3s', 'stawka_zl'))
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OPL41', 'OPL41T', 'OPL41Z', 'OPL62A', 'OPL62T', 'OPL01', 'OPL01Z');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OPL41', 'OPL41Z', 'OPL62A', 'OPL01', 'OPL01Z') AND a2.mapping_name = 'id';
-- A new fee of OPL41 and OPL62A is of the sewer chosen on the tool strip.
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':' || a.object_name || '_zlew' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OPL41', 'OPL62A') AND a2.mapping_name = 'zlew';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('OPL41_zlew', 'ToolCombo', '', NULL, NULL,
        'SELECT v, k FROM (SELECT 0 AS o, ''.''::text AS v, ''.''::text AS k UNION ALL SELECT DISTINCT 1, zlew, zlew FROM wpx_zlew WHERE zlew IS NOT NULL) z ORDER BY o, k', 'Zlewnia'),
    ('OPL62A_zlew', 'ToolCombo', '', NULL, NULL,
        'SELECT v, k FROM (SELECT 0 AS o, ''.''::text AS v, ''.''::text AS k UNION ALL SELECT DISTINCT 1, zlew, zlew FROM wpx_zlew WHERE zlew IS NOT NULL) z ORDER BY o, k', 'Zlewnia'),
    ('F1OPL41T', 'ToolButton', 'Terminy płatności', 'OpenSpec', 'OPL41TD|OPL41T', NULL, NULL),
    ('F1OPL41INF', 'ToolButton', 'Informacja o opłacie', 'RunAlgor', 'BOPL41INF|0', NULL, NULL),
    ('F1OPL62T', 'ToolButton', 'Opłata kwartału', 'OpenSpec', 'OPL62TD|OPL62T', NULL, NULL),
    ('MMF1OPL41', 'MenuItem', 'Opłaty stałe', 'OpenTab', 'TABOPL41|', NULL, NULL),
    ('MMF1OPL41Z', 'MenuItem', 'Opłaty zmienne', 'OpenTab', 'TABOPL41Z|', NULL, NULL),
    ('MMF1OPL62A', 'MenuItem', 'Opłaty kwartalne', 'OpenTab', 'TABOPL62A|', NULL, NULL),
    ('MMF1OPL01', 'MenuItem', 'Ewidencja opłat', 'OpenTab', 'TABOPL01|', NULL, NULL),
    ('MMF1OPL01Z', 'MenuItem', 'Ewidencja opłat zmiennych', 'OpenTab', 'TABOPL01Z|', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOPL41', NULL, 'OPL41_zlew', 1), ('TBOPL41', NULL, 'F1OPL41T', 2), ('TBOPL41', NULL, 'F1OPL41INF', 3),
    ('TBOPL62A', NULL, 'OPL62A_zlew', 1), ('TBOPL62A', NULL, 'F1OPL62T', 2),
    ('OPL41TD', NULL, 'OPL41T', 1), ('OPL62TD', NULL, 'OPL62T', 1),
    ('TABOPL41', NULL, 'OPL41', 1), ('TABOPL41Z', NULL, 'OPL41Z', 1), ('TABOPL62A', NULL, 'OPL62A', 1),
    ('TABOPL01', NULL, 'OPL01', 1), ('TABOPL01Z', NULL, 'OPL01Z', 1),
    ('MMF1', 'MMF1INNE', 'MMF1OPL41', 161), ('MMF1', 'MMF1INNE', 'MMF1OPL41Z', 162), ('MMF1', 'MMF1INNE', 'MMF1OPL62A', 163),
    ('MMF1', 'MMF1INNE', 'MMF1OPL01', 164), ('MMF1', 'MMF1INNE', 'MMF1OPL01Z', 165);

-- written from its callers: 006 AvKsiegowosc/OPL31.cs (OPL31), OPL80.cs, OPL80A.cs, OPL80T.cs,
-- QualaTro/OPL31_szukaj.cs (the payers' columns), 001 DocHelper.cs (CreateTableOPL51A: the fee registers
-- S wpx_oplaty_rejestr, Z wpx_oplaty_rejestr_zmienne, P wpx_oplaty_rejestr_podwyzszona)
-- The fee payers (wpx_oplaty_uzytkownik) and the raised fees (wpx_oplaty_rejestr_podwyzszona), each tied
-- to one of the payer's variable fees, with the same lock and claim as the others and their terms.
CREATE TABLE IF NOT EXISTS wpx_oplaty_uzytkownik (id bigserial PRIMARY KEY, nr_uzytk text, nazwa1 text, nazwa2 text, nazwa3 text, kodpo text,
    poczta text, adres text, miejsc text, nr_nip text, nr_regon text, mail text, telefon text);
CREATE TABLE IF NOT EXISTS wpx_oplaty_rejestr_podwyzszona (id bigserial PRIMARY KEY, id_wpx_oplaty_uzytkownik bigint,
    id_wpx_oplaty_rejestr_zmienne bigint, oddz text, zlew text, lporz integer, osoba text, rok smallint, oplata_rok numeric(14,2),
    reklamacja boolean, anuluj boolean, rok_ksi smallint, termp1 date, termp2 date, termp3 date, termp4 date,
    kwota1 numeric(14,2), kwota2 numeric(14,2), kwota3 numeric(14,2), kwota4 numeric(14,2));

-- OPL31 (the payers; its own script keeps the chosen payer as :OPL31IDUZYT and reloads OPL80's list of
-- his variable fees), OPL80 the payer's raised fees below it (A06 a fee accounting took refused, A09 the
-- claim's warning), OPL80T their terms below OPL80; OPL80A the raised fees of the sewer chosen on its tool
-- strip (A04, A06 for all but the service users, A09).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OPL31', 'Użytkownicy', 'id, nr_uzytk, nazwa1, nazwa2, nazwa3, kodpo, poczta, adres, miejsc, nr_nip, nr_regon, mail, telefon',
        'wpx_oplaty_uzytkownik', NULL, 'nr_uzytk', true, true, false, true, 'TBSTD,TBOPL31'),
    ('OPL80', 'Opłaty podwyższone użytkownika', 'id, id_wpx_oplaty_uzytkownik, id_wpx_oplaty_rejestr_zmienne, oddz, zlew, lporz, osoba, rok, oplata_rok, '
        || 'reklamacja, anuluj, rok_ksi', 'wpx_oplaty_rejestr_podwyzszona', 'id_wpx_oplaty_uzytkownik = :MASTER.id', 'rok, lporz, id',
        true, true, false, true, 'TBSTD,TBOPL80'),
    ('OPL80T', 'Terminy płatności', 'id, rok, oplata_rok, termp1, kwota1, termp2, kwota2, termp3, kwota3, termp4, kwota4',
        'wpx_oplaty_rejestr_podwyzszona', 'id = :MASTER.id', 'id', false, true, false, true, 'TBSTD'),
    ('OPL80A', 'Opłaty podwyższone', 'id, id_wpx_oplaty_uzytkownik, oddz, zlew, lporz, osoba, rok, oplata_rok, reklamacja, anuluj, rok_ksi',
        'wpx_oplaty_rejestr_podwyzszona', 'zlew = :OPL80A_zlew', 'oddz, lporz, id', true, true, false, true, 'TBSTD,TBOPL80A');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OPL31', 'OPL80', 'OPL80T', 'OPL80A');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('OPL31', 'OPL80', 'OPL80A') AND a2.mapping_name = 'id';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OPL80' AND a2.mapping_name = 'id_wpx_oplaty_uzytkownik';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':OPL80A_zlew' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OPL80A' AND a2.mapping_name = 'zlew';
-- OPL80's variable fee: one of the chosen payer's (his variable registers' fees).
UPDATE iksys.a2 SET cb_select = 'SELECT rz.id AS v, concat_ws(''/'', rz.oddz, rz.zlew, rz.lporz, rz.rok) AS k FROM wpx_oplaty_rejestr_zmienne rz '
    || 'JOIN wpx_oplaty_ewidencja_zmienne e ON e.id = rz.id_wpx_oplaty_ewidencja_zmienne WHERE e.id_wpx_oplaty_uzytkownik = coalesce(:OPL31IDUZYT, 0) ORDER BY 2, 1'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OPL80' AND a2.mapping_name = 'id_wpx_oplaty_rejestr_zmienne';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('OPL80A_zlew', 'ToolCombo', '', NULL, NULL,
        'SELECT v, k FROM (SELECT 0 AS o, ''.''::text AS v, ''.''::text AS k UNION ALL SELECT DISTINCT 1, zlew, zlew FROM wpx_zlew WHERE zlew IS NOT NULL) z ORDER BY o, k', 'Zlewnia'),
    ('F1OPL80', 'ToolButton', 'Opłaty podwyższone', 'OpenSpec', 'OPL80D|OPL80', NULL, NULL),
    ('F1OPL80T', 'ToolButton', 'Terminy płatności', 'OpenSpec', 'OPL80TD|OPL80T', NULL, NULL),
    ('MMF1OPL31', 'MenuItem', 'Użytkownicy', 'OpenTab', 'TABOPL31|', NULL, NULL),
    ('MMF1OPL80A', 'MenuItem', 'Opłaty podwyższone', 'OpenTab', 'TABOPL80A|', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOPL31', NULL, 'F1OPL80', 1), ('TBOPL80', NULL, 'F1OPL80T', 1), ('TBOPL80A', NULL, 'OPL80A_zlew', 1),
    ('OPL80D', NULL, 'OPL80', 1), ('OPL80TD', NULL, 'OPL80T', 1), ('TABOPL31', NULL, 'OPL31', 1), ('TABOPL80A', NULL, 'OPL80A', 1),
    ('MMF1', 'MMF1INNE', 'MMF1OPL31', 160), ('MMF1', 'MMF1INNE', 'MMF1OPL80A', 166);

-- written from its caller: 006 AvKsiegowosc/KR10DEK.cs
-- KR10DEK: the postings (Wn and Ma accounts) of a tax book entry's ledger document, below the entry on
-- KR10 (its item): no posting of an entry copied from a purchase or a sale is edited or deleted (A06,
-- A11); none is saved without an account (A09); the document's turnover taken off as the postings open
-- (A01) and put back (A02). Adding stays off: A09 reloads the panel before a new posting is saved, which
-- drops the new row.
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS konto_wn text, ADD COLUMN IF NOT EXISTS konto_ma text;
UPDATE iksys.a1 SET _select = _select || ', id_ks_velsavik' WHERE object_name = 'KR10';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 200, 'id_ks_velsavik', 'id_ks_velsavik', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'KR10';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR10DEK', 'Dekrety dokumentu', 'id, id_ks_velsavik, lporz, konto_wn, konto_ma, kwota, opis', 'ks_dekret',
        'id_ks_velsavik = :MASTER.id_ks_velsavik', 'lporz, id', false, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN NULL ELSE 'G' END, NULL, NULL
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KR10DEK';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR10DEK', 'ToolButton', 'Dekrety', 'OpenSpec', 'KR10D|KR10DEK', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KR10D', NULL, 'KR10DEK', 1), ('TBF1KSIEGA', NULL, 'F1KR10DEK', 52);
