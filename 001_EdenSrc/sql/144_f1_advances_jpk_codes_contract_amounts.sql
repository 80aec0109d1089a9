-- Part 006 (Algor.F1), after 135_f1_purchase_invoices_settlements.sql: the advances ZR03 (AvZakup/ZR03:
-- an advance taken from the cash desk or bank not edited, only the last advance deleted, and only
-- once cancelled) with their settlements ZR03S opened from the advance; the purchase invoice's JPK
-- codes ZR01JPK (AvZakup/ZR01JPK: a margin code asks for the gross amount) opened from ZR01; the
-- contract amounts PRO05 (AvZakup/PRO05: the contract, amended and invoiced totals worked out on
-- save; CvZakup/PRO05_kwota_umo_w_*: the amended total from its net and VAT) with its folder; the
-- correction notes ZR07 (a return date before the note's date refused, the invoice coloured by the
-- note's return) and a purchase invoice's notes ZAR01NOTA opened from ZR01 (none for a cancelled
-- invoice, none deleted on a posted one, the invoice's colour set on save and cleared on delete);
-- as tabs of ZR01, the invoice's links to warehouse receipts ZR01PZFZ (none changed on a posted
-- invoice, a link checked against its receipt on save) and its ledger entries ZAR01DEKR_ZAK; the
-- settlements of the invoice's contractor ZAR01ROZL, which ZAR01ROZLFAK opens from ZR01; the posting
-- variants SA07 (AvZakup/SA07: a variant's posting scheme drawn, checked after save) and their copy
-- to another register (BSA07COPY).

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

-- The purchase invoice's links to warehouse receipts (dekret_mg_fz: the invoice, the receipt
-- mg_velsavik, netto_fz the invoiced part, netto_mg and netto_mg3 the receipt's value at its purchase
-- and retail prices).
CREATE TABLE IF NOT EXISTS dekret_mg_fz (id bigserial PRIMARY KEY, id_ks_faz bigint, id_mg_velsavik bigint,
    netto_fz numeric(14,2), netto_mg numeric(14,2), netto_mg3 numeric(14,2));
CREATE SCHEMA IF NOT EXISTS modulf1;
-- faz_pz_valid(receipt): '' when the receipt's invoiced net (its links' netto_fz) is its value,
-- else the two values.
CREATE OR REPLACE FUNCTION modulf1.faz_pz_valid(_id_mg_velsavik bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN f.fz IS NULL OR f.fz = coalesce(m.mg, 0) THEN ''
        ELSE 'Wartość faktur ' || f.fz || ' różni się od wartości dokumentu magazynowego ' || coalesce(m.mg, 0) || '.' END
    FROM (SELECT sum(netto_fz) AS fz FROM dekret_mg_fz WHERE id_mg_velsavik = _id_mg_velsavik) f,
         (SELECT sum(round(ilosc * cena0, 2)) AS mg FROM mg_velsavik_pozycje WHERE id_mg_velsavik = _id_mg_velsavik) m
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, tabs, "ToolStrips") VALUES
    ('ZAR01DEKR_ZAK', 'Dekretacja faktury', 'id, id_ks_faz, lporz, konto, opera, kwota, id_ks_waluta, kurs, data_kurs, kwotaw, opis', 'ks_dekret',
        'id_ks_faz = :MASTER.id', 'lporz, id', false, false, false, true, NULL, 'TBSTD'),
    ('ZR01PZFZ', 'PZ dołączone do faktury', 'id, id_ks_faz, id_mg_velsavik, netto_fz, netto_mg, netto_mg3', 'dekret_mg_fz', 'id_ks_faz = :MASTER.id', 'id',
        false, true, true, true, NULL, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('ZR01PZFZ', 'ZAR01DEKR_ZAK');
UPDATE iksys.a1 SET tabs = 'ZR01PZFZ,ZR01PZFZ|ZAR01DEKR_ZAK,ZAR01DEKR_ZAK' WHERE object_name = 'ZR01';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('ZR01PZFZ', NULL, 'ZR01PZFZ', 1), ('ZAR01DEKR_ZAK', NULL, 'ZAR01DEKR_ZAK', 1);

-- The settlements of the invoice's contractor (ZAR01ROZLFAK opens them as "ZAR01ROZL|ZAR01ROZL").
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZAR01ROZL', 'Rozrachunki kontrahenta', 'id, konto, nal_zob, id_kontr_perso, nr_dowodu, d_dowodu, term_p, opera, kwota, kwotaw', 'ks_rozrachunki',
        'id_kontr_perso = :MASTER.id_kontr_perso AND rok_arch IS NULL', 'konto, nr_dowodu, id', false, false, false, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'ZAR01ROZL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR01ROZLFAK', 'ToolButton', 'Rozrachunki kontrahenta', 'RunAlgor', 'ZAR01ROZLFAK|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBZR01', NULL, 'F1ZR01ROZLFAK', 5), ('ZAR01ROZL', NULL, 'ZAR01ROZL', 1);

-- The posting variants (dekre: a register's (tdekr) line kind (ldekr) posted by variant and type, its
-- scheme sklad with the macros mx, my, mz) on the purchase menu.
ALTER TABLE dekre ADD COLUMN IF NOT EXISTS wariant text, ADD COLUMN IF NOT EXISTS typam text, ADD COLUMN IF NOT EXISTS id_dekre_wariant bigint,
    ADD COLUMN IF NOT EXISTS netto_brutto text, ADD COLUMN IF NOT EXISTS sklad text, ADD COLUMN IF NOT EXISTS mx text, ADD COLUMN IF NOT EXISTS my text,
    ADD COLUMN IF NOT EXISTS mz text, ADD COLUMN IF NOT EXISTS r_start integer, ADD COLUMN IF NOT EXISTS ksiegi_start integer, ADD COLUMN IF NOT EXISTS m_start integer,
    ADD COLUMN IF NOT EXISTS r_end integer, ADD COLUMN IF NOT EXISTS ksiegi_end integer, ADD COLUMN IF NOT EXISTS m_end integer;
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS typ_velsavik text;
CREATE SCHEMA IF NOT EXISTS mg;
-- macro_cc(names, values, macro): the macro with each name replaced by its value (dekre_valid, which
-- SA07 creates, checks a scheme by expanding its macros so).
CREATE OR REPLACE FUNCTION mg.macro_cc(_names text[], _values text[], _macro text) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE _i integer;
BEGIN
    FOR _i IN 1 .. coalesce(array_length(_names, 1), 0) LOOP
        _macro := replace(_macro, _names[_i], coalesce(_values[_i], ''));
    END LOOP;
    RETURN _macro;
END $$;
-- ks_dekre_wizual_sp(register, line kind, module, net or gross): the scheme of the register's line
-- kind, a line per variant and type, as SA07 draws it.
CREATE OR REPLACE FUNCTION iksys.ks_dekre_wizual_sp(_tdekr text, _ldekr text, _modul text, _nb text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce(string_agg(concat_ws(' ', wariant, typam, sklad), E'\n' ORDER BY wariant, typam, id), '')
    FROM dekre WHERE tdekr = _tdekr AND ldekr = _ldekr AND modul = _modul AND (_nb IS NULL OR netto_brutto IS NULL OR netto_brutto = _nb)
$$;
-- przepisz_wariant(register, symbol, register, line kind, variant, type, variant id): the variant's
-- rows copied to the register with the document symbol; 1 when no such register is in the purchase
-- or sales registers, 2 when no such symbol is in the ledger's symbols, else 0.
CREATE OR REPLACE FUNCTION public.przepisz_wariant(_rejestr text, _sd text, _tdekr text, _ldekr text, _wariant text, _typam text, _id_dekre_wariant int8)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE _id bigint;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ks_rejestry WHERE rejestr = _rejestr) AND NOT EXISTS (SELECT 1 FROM mg_rejestry WHERE rejestr = _rejestr) THEN
        RETURN 1;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM sl_sd WHERE sd = _sd) THEN
        RETURN 2;
    END IF;
    FOR _id IN SELECT id FROM dekre WHERE tdekr = _tdekr AND ldekr IS NOT DISTINCT FROM _ldekr AND wariant IS NOT DISTINCT FROM _wariant
               AND typam IS NOT DISTINCT FROM _typam ORDER BY id LOOP
        PERFORM replic.copy_record('dekre', _id, ARRAY['tdekr', 'sd']::varchar[], ARRAY[_rejestr, _sd]::varchar[]);
    END LOOP;
    RETURN 0;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SA07', 'Warianty księgowania', 'id, modul, tdekr, ldekr, wariant, typam, id_dekre_wariant, netto_brutto, sd, sklad, mx, my, mz, ' ||
        'r_start, ksiegi_start, m_start, r_end, ksiegi_end, m_end', 'dekre', NULL, 'modul, tdekr, ldekr, wariant, typam, id', true, true, true, true, 'TBSTD,TBSA07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'SA07';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1SA07', 'MenuItem', 'Warianty księgowania', 'OpenTab', 'TABSA07|', ''),
    ('F1SA07COPY', 'ToolButton', 'Kopiuj wariant do rejestru', 'RunAlgor', 'BSA07COPY|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ZAKUP', 'MMF1SA07', 68), ('TABSA07', NULL, 'SA07', 1), ('TBSA07', NULL, 'F1SA07COPY', 1);
