-- Part 010 (P1), under Płace: the garnishments (PR03, pl_komornik), the employees' loans (PR04,
-- ka_pozyczki) and the group insurance contributions (PR05, pl_sk_ubez), each with its archive
-- button (BPR03S, BPR04S, BPR05S: a record moved to the archive or back, the tool strip's status
-- combo telling whether the row stays in view) and the field rule that fills the row's names from
-- the chosen person or contract (PR03_id_ka_perso, PR05_id_ka_umowy). PR03's own script (av_algor)
-- refuses, on a new garnishment, the placeholder of the employee or contractor combo. PR04's loan
-- type combo (PR04_rodzaj) shows the contribution column only for a type of the loans' dictionary
-- ('POZYCZKI') that carries a parameter. PR04's and PR05's own scripts stay off: on opening and on
-- each row change they read the row's contract as the form's value :PR04.id_ka_umowy /
-- :PR05.id_ka_umowy, which the host keeps only after its record navigation buttons.

ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS status boolean DEFAULT false;
ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS icolor integer;
CREATE TABLE IF NOT EXISTS pl_sk_ubez (id bigserial PRIMARY KEY, id_ka_umowy bigint REFERENCES ka_umowy (id), kod text,
    d_przyst date, d_wyst date, status boolean DEFAULT false, icolor integer);
-- The rows with their person's names, as BPR03S and BPR04S read them.
CREATE OR REPLACE VIEW place.v_pl_komornik AS
SELECT k.id, k.zlepr, p.nazwisko, p.imie FROM pl_komornik k LEFT JOIN ka_perso p ON p.id = k.id_ka_perso;
CREATE OR REPLACE VIEW place.v_pl_pozyczki AS
SELECT z.id, p.nazwisko, p.imie FROM ka_pozyczki z LEFT JOIN ka_umowy u ON u.id = z.id_ka_umowy LEFT JOIN ka_perso p ON p.id = u.id_ka_perso;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PR03', 'Zajęcia komornicze', 'id, id_ka_perso, zlepr, d_zakon, status, icolor, '
        || '(SELECT nazwisko FROM ka_perso WHERE ka_perso.id = id_ka_perso) AS nazwisko, (SELECT imie FROM ka_perso WHERE ka_perso.id = id_ka_perso) AS imie',
     'pl_komornik', NULL, 'id', true, true, true, true, 'TBSTD,TBPR03'),
    ('PR04', 'Pożyczki', 'id, id_ka_umowy, rodzaj, d_pozyczki, d_zakon, k_pozyczki, k_raty, k_skladka, k_zadluzenia, status',
     'ka_pozyczki', NULL, 'd_pozyczki, id', true, true, true, false, 'TBSTD,TBPR04'),
    ('PR05', 'Ubezpieczenia grupowe', 'id, id_ka_umowy, kod, d_przyst, d_wyst, status, icolor, '
        || '(SELECT p.nazwisko FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE u.id = id_ka_umowy) AS nazwisko, '
        || '(SELECT p.imie FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE u.id = id_ka_umowy) AS imie',
     'pl_sk_ubez', NULL, 'id', true, true, true, false, 'TBSTD,TBPR05');
-- The names are shown, never written (var_ctrl 3); the person's and the contract's field rules fill them.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', CASE WHEN s.name IN ('nazwisko', 'imie') THEN 3 ELSE 0 END,
    (a.object_name, s.name) IN (('PR03', 'id_ka_perso'), ('PR05', 'id_ka_umowy'))
FROM iksys.a1 a, unnest(string_to_array(CASE a.object_name WHEN 'PR04' THEN a._select ELSE
    regexp_replace(a._select, ', \(SELECT .*\) AS nazwisko, \(SELECT .*\) AS imie$', ', nazwisko, imie') END, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('PR03', 'PR04', 'PR05');
-- PR04's loan type: the tool strip's combo of the column (its change runs PR04_rodzaj).
UPDATE iksys.a2 SET grid_edit = 'C', var_ctrl = 2, cv_algor = true, tekst = 'Rodzaj pożyczki',
    cb_select = 'SELECT poz.kods AS v, poz.kods || '' '' || coalesce(poz.opis, '''') AS k FROM ka_slownik_poz poz JOIN ka_slownik sl ON sl.id = poz.id_ka_slownik WHERE sl.kods = ''POZYCZKI'' ORDER BY poz.kods'
WHERE mapping_name = 'rodzaj' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'PR04');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1PR03', 'MenuItem', 'Zajęcia komornicze', 'OpenTab', 'TABPR03|', NULL, NULL),
    ('MMP1PR04', 'MenuItem', 'Pożyczki', 'OpenTab', 'TABPR04|', NULL, NULL),
    ('MMP1PR05', 'MenuItem', 'Ubezpieczenia grupowe', 'OpenTab', 'TABPR05|', NULL, NULL),
    ('PR03_zlepr', 'ToolCombo', '', NULL, NULL, 'SELECT ''P''::text AS v, ''Pracownik'' AS k UNION ALL SELECT ''Z'', ''Zleceniobiorca''', 'Pracownik/Zleceniobiorca'),
    ('PR03_status', 'ToolCombo', '', NULL, NULL, 'SELECT ''status=true or status = false''::text AS v, ''Wszystkie'' AS k', 'Status'),
    ('PR04_status', 'ToolCombo', '', NULL, NULL, 'SELECT ''status=true or status = false''::text AS v, ''Wszystkie'' AS k', 'Status'),
    ('PR05_status', 'ToolCombo', '', NULL, NULL, 'SELECT ''status=true or status = false''::text AS v, ''Wszystkie'' AS k', 'Status'),
    ('TBPR03BPR03S', 'ToolButton', 'Archiwum zajęć komorniczych', 'RunAlgor', 'BPR03S|0', NULL, NULL),
    ('TBPR04BPR04S', 'ToolButton', 'Zmień status pożyczki', 'RunAlgor', 'BPR04S|0', NULL, NULL),
    ('TBPR05BPR05S', 'ToolButton', 'Archiwum ubezpieczeń', 'RunAlgor', 'BPR05S|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1PLACE', 'MMP1PR03', 91), ('MMP1', 'MMP1PLACE', 'MMP1PR04', 92), ('MMP1', 'MMP1PLACE', 'MMP1PR05', 93),
    ('TABPR03', NULL, 'PR03', 1), ('TABPR04', NULL, 'PR04', 1), ('TABPR05', NULL, 'PR05', 1),
    ('TBPR03', NULL, 'PR03_zlepr', 1), ('TBPR03', NULL, 'PR03_status', 2), ('TBPR03', NULL, 'TBPR03BPR03S', 3),
    ('TBPR04', NULL, 'PR04_status', 1), ('TBPR04', NULL, 'TBPR04BPR04S', 2),
    ('TBPR05', NULL, 'PR05_status', 1), ('TBPR05', NULL, 'TBPR05BPR05S', 2);

-- Field rules of the payroll panels shipped before. PR14C (sickness absences, ka_kurchb): the start
-- date gives an empty year and month (iksys.kurch_rok / kurch_mc: the year or month of the date,
-- unless one is given), the end date is refused before the start or in another month.
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS d_od date;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS d_do date;
CREATE OR REPLACE FUNCTION iksys.kurch_rok(d date, r smallint) RETURNS smallint LANGUAGE sql AS $$
    SELECT coalesce(r, extract(year FROM d)::smallint);
$$;
CREATE OR REPLACE FUNCTION iksys.kurch_mc(d date, m smallint) RETURNS smallint LANGUAGE sql AS $$
    SELECT coalesce(m, extract(month FROM d)::smallint);
$$;
UPDATE iksys.a1 SET _select = _select || ', d_od, d_do' WHERE object_name = 'PR14C';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 10 + n, c, c, 'TextBox', 'G', true FROM iksys.a1, unnest(ARRAY['d_od', 'd_do']) WITH ORDINALITY AS x (c, n) WHERE object_name = 'PR14C';

-- PN02 (payroll lists): the payout type fills an empty list name from the type's description in the
-- dictionary 'TYPWYPL'. PN03: a payout date before the working month is warned of.
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS typ_wypl text;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS nazwa_listy text;
UPDATE iksys.a1 SET _select = _select || ', typ_wypl, nazwa_listy' WHERE object_name = 'PN02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 10 + n, c, c, 'TextBox', 'G', c = 'typ_wypl' FROM iksys.a1, unnest(ARRAY['typ_wypl', 'nazwa_listy']) WITH ORDINALITY AS x (c, n) WHERE object_name = 'PN02';
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'd_wyplaty' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'PN03');

-- PA12 (payroll archive corrections): an empty contract kind takes the employee/contractor mark; a
-- changed kind (or none of the two contracts chosen) finds the person's contract of that kind in
-- the row's month (place.find_umowa: an employment contract 'P' in ka_umowy, another kind in
-- ka_umowa; 0 when there is none), set as the one contract of the row.
ALTER TABLE pl_bparch_kor ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE pl_bparch_kor ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE pl_bparch_kor ADD COLUMN IF NOT EXISTS mc smallint;
CREATE OR REPLACE FUNCTION place.find_umowa(rodzaj text, zlepr text, osoba bigint, r smallint, m smallint) RETURNS bigint LANGUAGE sql AS $$
    SELECT coalesce(CASE WHEN upper(rodzaj) = 'P' THEN
        (SELECT u.id FROM ka_umowy u WHERE u.id_ka_perso = osoba AND coalesce(u.d_start, '-infinity') <= (make_date(r, m, 1) + interval '1 month - 1 day')::date
            AND coalesce(u.d_end, 'infinity') >= make_date(r, m, 1) ORDER BY u.d_start DESC NULLS LAST, u.id DESC LIMIT 1)
    ELSE
        (SELECT a.id FROM ka_umowa a WHERE a.id_ka_perso = osoba AND a.rodzaj_um = rodzaj AND coalesce(a.d_od, '-infinity') <= (make_date(r, m, 1) + interval '1 month - 1 day')::date
            AND coalesce(a.d_do, a.d_end_umowy, 'infinity') >= make_date(r, m, 1) ORDER BY a.d_od DESC NULLS LAST, a.id DESC LIMIT 1)
    END, 0);
$$;
UPDATE iksys.a1 SET _select = _select || ', id_ka_perso, zlepr, rodzaj_um, rok, mc' WHERE object_name = 'PA12';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 10 + n, c, c, 'TextBox', 'G', c IN ('zlepr', 'rodzaj_um') FROM iksys.a1, unnest(ARRAY['id_ka_perso', 'zlepr', 'rodzaj_um', 'rok', 'mc']) WITH ORDINALITY AS x (c, n) WHERE object_name = 'PA12';

-- HR01D2C: an employee's addresses (ka_adresy) of the kind chosen on its tool strip (HR01D2C_rodzaj:
-- 1 registered, 2 residence, 3 correspondence, as the copying scripts name them), opened under the
-- employees HR01. Its two buttons (captioned for the first kind) copy the chosen address to another
-- kind (BHR01D2C1, BHR01D2C2 by the kind: DOZAMIESZ to residence, DOZAMELD to registered, DOKORESP
-- to correspondence), refused for an address with no start date or where the target kind has one
-- of that date. Its own script shows the tax office and health fund code only for a residence address.
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS kod_gus text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS wojewodztwo text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS kraj text;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS id_ka_urzedy_skarb bigint;
ALTER TABLE ka_adresy ADD COLUMN IF NOT EXISTS kod_nfz text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D2C', 'Adresy', 'id, id_ka_perso, rodzaj, d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc, gmina, kod_gus, powiat, wojewodztwo, kraj, '
        || 'telefon, komorka, email, id_ka_urzedy_skarb, kod_nfz', 'ka_adresy', 'id_ka_perso = :MASTER.id AND rodzaj = :HR01D2C_rodzaj', 'd_od, id',
     true, true, true, true, 'TBHR01D2C,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_ka_perso' THEN 'Master' WHEN 'rodzaj' THEN 'ComboVal' END,
    CASE s.name WHEN 'id_ka_perso' THEN 'id' WHEN 'rodzaj' THEN 'HR01D2C_rodzaj' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01D2C';
-- The kind is the column's combo on the tool strip (HR01D2C_rodzaj): its change runs the column's
-- rule, which captions the buttons and shows the residence fields, and reloads the addresses.
UPDATE iksys.a2 SET grid_edit = 'C', var_ctrl = 2, cv_algor = true, tekst = 'Rodzaj adresu',
    cb_select = 'SELECT ''1''::text AS v, ''Adres zameldowania'' AS k UNION ALL SELECT ''2'', ''Adres zamieszkania'' UNION ALL SELECT ''3'', ''Adres korespondencyjny'''
WHERE mapping_name = 'rodzaj' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'HR01D2C');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01ADRESY', 'ToolButton', 'Adresy', 'OpenSpec', 'HR01D2CD|HR01D2C'),
    ('BHR01D2C1', 'ToolButton', 'Do zamieszkania', 'RunAlgor', 'BHR01D2C1|0'),
    ('BHR01D2C2', 'ToolButton', 'Do korespondencji', 'RunAlgor', 'BHR01D2C2|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR01', NULL, 'TBHR01ADRESY', 2), ('HR01D2CD', NULL, 'HR01D2C', 1),
    ('TBHR01D2C', NULL, 'BHR01D2C1', 2), ('TBHR01D2C', NULL, 'BHR01D2C2', 3);

-- BHR11S on the contracts' tool strip (HR11): the row's employee moved to the archive (ka_perso.prac
-- 'A', refused while a contract of theirs has no end date; the firm's rorblok, unset meaning on, then
-- also sets their bank accounts' aktyw mark, which the return offers to clear for one chosen account)
-- or back to the active ones.
ALTER TABLE firma ADD COLUMN IF NOT EXISTS rorblok boolean;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHR11BHR11S', 'ToolButton', 'Archiwum pracowników', 'RunAlgor', 'BHR11S|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR11', NULL, 'TBHR11BHR11S', 4);

-- HR11WEDIT on the contract prints' tool strip (HR11WT): the chosen print's Word template opened for editing.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHR11WTHR11WEDIT', 'ToolButton', 'Edycja szablonu', 'RunAlgor', 'HR11WEDIT|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR11WT', NULL, 'TBHR11WTHR11WEDIT', 2);
