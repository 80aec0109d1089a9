-- Part 006 (Algor.F1), after 111_f1_panels.sql: the contracts register ZS08 (AvZakup/ZS08: the
-- contract type's currency columns and field lists, the add refused without a contract type, edit
-- and delete of a posted contract) with its amount rules (CvZakup/ZS08_*), its annexes ZS08S
-- (AvZakup/ZS08S, CvZakup/ZS08S_*) opened from the contract, and both registers' document folders.
-- Also the interest note lines FR04S, the demand lines FR05S, the compensations FR03 and the budget
-- reports FR08 (below).

-- The contract types (ks_umowy_rej: currency kept or not, the fields each type hides and shows),
-- the contracts (ks_umowy) and their annexes (ks_umowy_poz), as ZS08, ZS08S and bZS08DRU read them.
CREATE TABLE IF NOT EXISTS ks_umowy_rej (id bigserial PRIMARY KEY, nazwa text, waluta boolean, hide_column text, show_column text);
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS id_ks_umowy_rej bigint, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint,
    ADD COLUMN IF NOT EXISTS kwota_umo_n numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_umo_v numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_umo numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_umo_w_n numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_umo_w_v numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_umo_w numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_aneksow_w numeric(14,2), ADD COLUMN IF NOT EXISTS f_kwota_razem_w numeric(14,2),
    ADD COLUMN IF NOT EXISTS kwota_fak_n numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_fak_v numeric(14,2), ADD COLUMN IF NOT EXISTS kwota_fak numeric(14,2),
    ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;
CREATE TABLE IF NOT EXISTS ks_umowy_poz (id bigserial PRIMARY KEY, id_ks_umowy bigint, nr_aneksu text, d_umowy date, opis text,
    kwota_an_n numeric(14,2), kwota_an_v numeric(14,2), kwota_an numeric(14,2),
    kwota_an_w_n numeric(14,2), kwota_an_w_v numeric(14,2), kwota_an_w numeric(14,2), id_ks_velsavik bigint);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZS08', 'Umowy', 'id, nr_umowy, id_ks_umowy_rej, id_ks_waluta, kwota_umo_n, kwota_umo_v, kwota_umo, kwota_umo_w_n, kwota_umo_w_v, kwota_umo_w, ' ||
        'kwota_aneksow_w, f_kwota_razem_w, kwota_fak_n, kwota_fak_v, kwota_fak, id_ks_velsavik', 'ks_umowy', NULL, 'id', true, true, true, true, 'TBSTD,TBZS08'),
    ('ZS08S', 'Aneksy umowy', 'id, id_ks_umowy, nr_aneksu, d_umowy, opis, kwota_an_n, kwota_an_v, kwota_an, kwota_an_w_n, kwota_an_w_v, kwota_an_w, id_ks_velsavik',
        'ks_umowy_poz', 'id_ks_umowy = :MASTER.id', 'd_umowy, id', true, true, true, true, 'TBSTD,TBZS08S');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('ZS08', 'ZS08S');
-- The amounts' gross rules run from their columns.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND (
    (a.object_name = 'ZS08' AND a2.mapping_name IN ('kwota_umo_n', 'kwota_umo_v', 'kwota_umo_w_n', 'kwota_umo_w_v', 'kwota_fak_v')) OR
    (a.object_name = 'ZS08S' AND a2.mapping_name IN ('kwota_an_n', 'kwota_an_v', 'kwota_an_w_n')));
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_umowy' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZS08S');

-- ZS08's tool strip: the contract type (ZS08_id_ks_umowy_rej, read at open, add and change), the
-- annexes of the current contract, the folders.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, cb_select, hint) VALUES
    ('ZS08_id_ks_umowy_rej', 'ToolCombo', '', '', '', '', 'SELECT id AS v, nazwa AS k FROM ks_umowy_rej ORDER BY nazwa, id', 'Rodzaj umowy'),
    ('F1ZS08ANEKSY', 'ToolButton', 'Aneksy umowy', 'OpenSpec', 'ZS08D|ZS08S', '', NULL, NULL),
    ('F1ZS08FOLDER', 'ToolButton', 'Folder', 'RunAlgor', 'ZS08_FOLDER|0', '', NULL, NULL),
    ('F1ZS08SFOLDER', 'ToolButton', 'Folder', 'RunAlgor', 'ZS08S_FOLDER|0', '', NULL, NULL),
    ('MMF1ZS08', 'MenuItem', 'Umowy', 'OpenTab', 'TABZS08|', '', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZS08', NULL, 'ZS08_id_ks_umowy_rej', 1), ('TBZS08', NULL, 'F1ZS08ANEKSY', 2), ('TBZS08', NULL, 'F1ZS08FOLDER', 3),
    ('TBZS08S', NULL, 'F1ZS08SFOLDER', 1),
    ('ZS08D', NULL, 'ZS08S', 1),
    ('TABZS08', NULL, 'ZS08', 1),
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZS08', 64);

-- The interest note's lines FR04S (AvFinanse/FR04S: no line added, edited or deleted on a posted
-- note, a line the note attached itself deleted only by detaching it, the rate worked out from the
-- interest on edit; CvFinanse/FR04S_dni_zwloki: days of delay from the due date, moved to the first
-- working day, to the payment, and the interest at the account's rounding), opened from the note FR04.
ALTER TABLE ks_notaods ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;
ALTER TABLE ks_notaods_poz ADD COLUMN IF NOT EXISTS auto boolean;
CREATE TABLE IF NOT EXISTS ks_ods_konto (id bigserial PRIMARY KEY, konto text, zaokr integer);
-- termin_czarny: the first working day (Monday to Friday) on or after the date.
CREATE OR REPLACE FUNCTION public.termin_czarny(d date) RETURNS date LANGUAGE sql IMMUTABLE AS
$$ SELECT d + CASE extract(isodow FROM d) WHEN 6 THEN 2 WHEN 7 THEN 1 ELSE 0 END $$;

UPDATE iksys.a1 SET _select = _select || ', id_ks_velsavik' WHERE object_name = 'FR04' AND _select NOT LIKE '%id_ks_velsavik%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 50, 'id_ks_velsavik', 'id_ks_velsavik', 'TextBox', 'G' FROM iksys.a1 a
WHERE a.object_name = 'FR04' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'id_ks_velsavik');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FR04S', 'Pozycje noty odsetkowej', 'id, id_ks_notaods, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, procent, k_odsetek, konto, auto',
        'ks_notaods_poz', 'id_ks_notaods = :MASTER.id', 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', c.name = 'dni_zwloki'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'FR04S';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_notaods' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'FR04S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR04POZ', 'ToolButton', 'Pozycje noty', 'OpenSpec', 'FR04D|FR04S', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR04', NULL, 'F1FR04POZ', 2), ('FR04D', NULL, 'FR04S', 1);

-- The demand's lines FR05S (AvFinanse/FR05S: a posted demand's lines kept as they are, a line the
-- demand attached itself deleted only by detaching it, which BFR05SO does: an attached line
-- detached, another deleted), opened from the demand FR05.
ALTER TABLE ks_wezwanie ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;
ALTER TABLE ks_wezwanie_poz ADD COLUMN IF NOT EXISTS auto boolean;
UPDATE iksys.a1 SET _select = _select || ', id_ks_velsavik' WHERE object_name = 'FR05' AND _select NOT LIKE '%id_ks_velsavik%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 50, 'id_ks_velsavik', 'id_ks_velsavik', 'TextBox', 'G' FROM iksys.a1 a
WHERE a.object_name = 'FR05' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'id_ks_velsavik');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FR05S', 'Pozycje wezwania', 'id, id_ks_wezwanie, nr_dowodu, d_dowodu, term_p, opis, kwota, dni_zwloki, k_odsetek, konto, auto',
        'ks_wezwanie_poz', 'id_ks_wezwanie = :MASTER.id', 'id', true, true, true, true, 'TBSTD,TBFR05S');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'FR05S';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_wezwanie' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'FR05S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR05POZ', 'ToolButton', 'Pozycje wezwania', 'OpenSpec', 'FR05D|FR05S', ''),
    ('F1FR05SO', 'ToolButton', 'Odłącz pozycję od noty', 'RunAlgor', 'BFR05SO|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR05', NULL, 'F1FR05POZ', 2), ('FR05D', NULL, 'FR05S', 1),
    ('TBFR05S', NULL, 'F1FR05SO', 1);

-- The compensations FR03 (AvFinanse/FR03: a posted one neither edited nor deleted) with their
-- lines FR03S (AvFinanse/FR03S: the receivables' and liabilities' sums kept on the compensation, a
-- posted one's lines kept as they are) and BFR03O (the sums taken anew and the amount to offset
-- shown), on the settlements' menu.
CREATE TABLE IF NOT EXISTS ks_kompensata (id bigserial PRIMARY KEY, numer text, data date, id_kontr_perso1 bigint, id_kontr_perso2 bigint,
    kwotn numeric(14,2), kwotz numeric(14,2), ksi boolean NOT NULL DEFAULT false, id_ks_velsavik bigint, opis_alg text, uwagi text);
CREATE TABLE IF NOT EXISTS ks_kompensata_poz (id bigserial PRIMARY KEY, id_ks_kompensata bigint, nal_zob char(1), nr_dowodu text, d_dowodu date,
    term_p date, kwota numeric(14,2), id_kontr_perso bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FR03', 'Kompensaty', 'id, numer, data, id_kontr_perso1, id_kontr_perso2, kwotn, kwotz, ksi, id_ks_velsavik', 'ks_kompensata', NULL, 'id',
        true, true, true, true, 'TBSTD,TBFR03'),
    ('FR03S', 'Pozycje kompensaty', 'id, id_ks_kompensata, nal_zob, nr_dowodu, d_dowodu, term_p, kwota', 'ks_kompensata_poz', 'id_ks_kompensata = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('FR03', 'FR03S');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_kompensata' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'FR03S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FR03', 'MenuItem', 'Kompensaty', 'OpenTab', 'TABFR03|', ''),
    ('F1FR03POZ', 'ToolButton', 'Pozycje kompensaty', 'OpenSpec', 'FR03D|FR03S', ''),
    ('F1FR03O', 'ToolButton', 'Kwota do kompensaty', 'RunAlgor', 'BFR03O|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1FR03', 46), ('TABFR03', NULL, 'FR03', 1), ('FR03D', NULL, 'FR03S', 1),
    ('TBFR03', NULL, 'F1FR03POZ', 1), ('TBFR03', NULL, 'F1FR03O', 2);

-- The budget reports FR08 (rb: type, year, quarter, correction, approved) with their lines FR08S
-- (AvFinanse/FR08S: an approved report's lines and a line kept in it neither added, edited nor
-- deleted) and BFR08SBLOKADA (a line excluded from the report with its reason, or taken back).
CREATE TABLE IF NOT EXISTS rb (id bigserial PRIMARY KEY, typ text, rok smallint, kwartal smallint, korekta smallint NOT NULL DEFAULT 0,
    status boolean NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS rb_spec (id bigserial PRIMARY KEY, id_rb bigint, oddz text, status boolean NOT NULL DEFAULT true,
    bloka boolean NOT NULL DEFAULT false, icolor smallint, uwagi text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FR08', 'Sprawozdania', 'id, typ, rok, kwartal, korekta, status', 'rb', NULL, 'rok, kwartal, id', false, false, false, false, 'TBFR08'),
    ('FR08S', 'Pozycje sprawozdania', 'id, id_rb, oddz, status, bloka, uwagi', 'rb_spec', 'id_rb = :MASTER.id', 'id', true, true, true, true, 'TBSTD,TBFR08S');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('FR08', 'FR08S');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_rb' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'FR08S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FR08', 'MenuItem', 'Sprawozdania', 'OpenTab', 'TABFR08|', ''),
    ('F1FR08POZ', 'ToolButton', 'Pozycje sprawozdania', 'OpenSpec', 'FR08D|FR08S', ''),
    ('BFR08SBLOKADA', 'ToolButton', 'Wyklucz pozycję', 'RunAlgor', 'BFR08SBLOKADA|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1INNE', 'MMF1FR08', 73), ('TABFR08', NULL, 'FR08', 1), ('FR08D', NULL, 'FR08S', 1),
    ('TBFR08', NULL, 'F1FR08POZ', 1), ('TBFR08S', NULL, 'BFR08SBLOKADA', 1);
