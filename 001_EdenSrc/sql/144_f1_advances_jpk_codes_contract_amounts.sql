-- Part 006 (Algor.F1), after 135_f1_purchase_invoices_settlements.sql: the advances ZR03 (AvZakup/ZR03:
-- an advance taken from the cash desk or bank not edited, only the last advance deleted, and only
-- once cancelled) with their settlements ZR03S opened from the advance; the purchase invoice's JPK
-- codes ZR01JPK (AvZakup/ZR01JPK: a margin code asks for the gross amount) opened from ZR01; the
-- contract amounts PRO05 (AvZakup/PRO05: the contract, amended and invoiced totals worked out on
-- save; CvZakup/PRO05_kwota_umo_w_*: the amended total from its net and VAT) with its folder; the
-- correction notes ZR07 (a return date before the note's date refused, the invoice coloured by the
-- note's return) and a purchase invoice's notes ZAR01NOTA opened from ZR01 (none for a cancelled
-- invoice, none deleted on a posted one, the invoice's colour set on save and cleared on delete).

-- The advances (ks_zaliczka, as ZR03 and the advances' report read them) and their settlements
-- (ks_zaliczka_roz, by id_ks_zaliczka).
CREATE TABLE IF NOT EXISTS ks_zaliczka (id bigserial PRIMARY KEY);
ALTER TABLE ks_zaliczka ADD COLUMN IF NOT EXISTS nr_zal integer, ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS ksiegi integer,
    ADD COLUMN IF NOT EXISTS rodz text, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS d_pobrania date,
    ADD COLUMN IF NOT EXISTS kwota numeric(14,2), ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2),
    ADD COLUMN IF NOT EXISTS anul boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS stala boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS kods text, ADD COLUMN IF NOT EXISTS nr_rap integer, ADD COLUMN IF NOT EXISTS sd text, ADD COLUMN IF NOT EXISTS ndowo integer;
CREATE TABLE IF NOT EXISTS ks_zaliczka_roz (id bigserial PRIMARY KEY);
ALTER TABLE ks_zaliczka_roz ADD COLUMN IF NOT EXISTS id_ks_zaliczka bigint, ADD COLUMN IF NOT EXISTS nr_dowodu text,
    ADD COLUMN IF NOT EXISTS d_dowodu date, ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
-- The purchase invoice's JPK codes (ks_faz_jpk, as ZR01JPK and BZAR01PLATPRZSP read them).
CREATE TABLE IF NOT EXISTS ks_faz_jpk (id bigserial PRIMARY KEY, id_ks_faz bigint, jpk_kod text, jpk_bool boolean, jpk_numeric numeric(14,2));

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR03', 'Zaliczki', 'id, nr_zal, rok, ksiegi, rodz, id_kontr_perso, d_pobrania, kwota, id_ks_waluta, kwotaw, anul, stala, kods, nr_rap, sd, ndowo',
        'ks_zaliczka', NULL, 'rok, nr_zal, id', true, true, true, true, 'TBSTD,TBZR03'),
    ('ZR03S', 'Rozliczenie zaliczki', 'id, id_ks_zaliczka, nr_dowodu, d_dowodu, kwota', 'ks_zaliczka_roz', 'id_ks_zaliczka = :MASTER.id', 'd_dowodu, id',
        true, true, true, true, 'TBSTD'),
    ('ZR01JPK', 'Kody JPK faktury', 'id, id_ks_faz, jpk_kod, jpk_bool, jpk_numeric', 'ks_faz_jpk', 'id_ks_faz = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD'),
    ('PRO05', 'Kwoty umów', 'id, nr_umowy, kwota_umo_n, kwota_umo_v, kwota_umo, kwota_umo_w_n, kwota_umo_w_v, kwota_umo_w, kwota_fak_n, kwota_fak_v, kwota_fak',
        'ks_umowy', NULL, 'id', true, true, true, true, 'TBSTD,TBPRO05');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', a.object_name = 'PRO05' AND c.name IN ('kwota_umo_w_n', 'kwota_umo_w_v')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('ZR03', 'ZR03S', 'ZR01JPK', 'PRO05');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND ((a.object_name = 'ZR03S' AND a2.mapping_name = 'id_ks_zaliczka') OR (a.object_name = 'ZR01JPK' AND a2.mapping_name = 'id_ks_faz'));

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1ZR03', 'MenuItem', 'Zaliczki', 'OpenTab', 'TABZR03|', ''),
    ('F1ZR03ROZ', 'ToolButton', 'Rozliczenie zaliczki', 'OpenSpec', 'ZR03D|ZR03S', ''),
    ('F1ZR01JPK', 'ToolButton', 'Kody JPK', 'OpenSpec', 'ZR01JPKD|ZR01JPK', ''),
    ('MMF1PRO05', 'MenuItem', 'Kwoty umów', 'OpenTab', 'TABPRO05|', ''),
    ('F1PRO05FOLDER', 'ToolButton', 'Folder', 'RunAlgor', 'PRO05_FOLDER|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZR03', 65), ('TABZR03', NULL, 'ZR03', 1), ('TBZR03', NULL, 'F1ZR03ROZ', 1), ('ZR03D', NULL, 'ZR03S', 1),
    ('TBZR01', NULL, 'F1ZR01JPK', 3), ('ZR01JPKD', NULL, 'ZR01JPK', 1),
    ('MMF1', 'MMF1ZAKUP', 'MMF1PRO05', 66), ('TABPRO05', NULL, 'PRO05', 1), ('TBPRO05', NULL, 'F1PRO05FOLDER', 1);

-- The correction notes (ks_nota_kor, as ZR07, ZAR01NOTA and the notes' prints read them) and the
-- invoice's colour by its note's return (ks_faz.icolor2: 3 not returned, 4 returned).
CREATE TABLE IF NOT EXISTS ks_nota_kor (id bigserial PRIMARY KEY);
ALTER TABLE ks_nota_kor ADD COLUMN IF NOT EXISTS nr_noty integer, ADD COLUMN IF NOT EXISTS id_ks_faz bigint, ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint,
    ADD COLUMN IF NOT EXISTS d_noty date, ADD COLUMN IF NOT EXISTS d_powr date, ADD COLUMN IF NOT EXISTS dotyczy text,
    ADD COLUMN IF NOT EXISTS bylo text, ADD COLUMN IF NOT EXISTS mabyc text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS icolor2 smallint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR07', 'Noty korygujące', 'id, nr_noty, id_ks_faz, d_noty, d_powr, dotyczy, bylo, mabyc', 'ks_nota_kor', NULL, 'd_noty, nr_noty, id',
        true, true, true, true, 'TBSTD'),
    ('ZAR01NOTA', 'Noty korygujące faktury', 'id, nr_noty, id_ks_faz, d_noty, d_powr, dotyczy, bylo, mabyc', 'ks_nota_kor', 'id_ks_faz = :MASTER.id',
        'd_noty, nr_noty, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('ZR07', 'ZAR01NOTA');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_ks_faz' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZAR01NOTA');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1ZR07', 'MenuItem', 'Noty korygujące', 'OpenTab', 'TABZR07|', ''),
    ('F1ZR01NOTA', 'ToolButton', 'Noty korygujące', 'OpenSpec', 'ZAR01NOTAD|ZAR01NOTA', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZR07', 67), ('TABZR07', NULL, 'ZR07', 1), ('TBZR01', NULL, 'F1ZR01NOTA', 4), ('ZAR01NOTAD', NULL, 'ZAR01NOTA', 1);
