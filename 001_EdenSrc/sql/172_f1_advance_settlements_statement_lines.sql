-- Part 006 (Algor.F1), after 171: an advance's settlement below a cash line (ZALICZKI_CR, opened
-- from KR04RAP: no settlement added to a line of a taken advance (its rodz_zal), the cash line
-- numbered after its advance when the panel closes) and below a posting (ZALICZKI_KS, opened from
-- KR01DEK: the posting numbered after its advance when the panel closes); the imported statement's
-- lines below the bank module's BF01 (BF01WYC: the columns by the bank's currency and posting
-- codes, a copied line's fields, the line's place in its document on save) with the line's bank
-- account added to its contractor's accounts (BBF01WYCDOP, public.dopisz_rach_bank).

-- The settlements of an advance (ks_zaliczka_roz) name the cash line or the posting they settle.
ALTER TABLE ks_zaliczka_roz ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint, ADD COLUMN IF NOT EXISTS id_ks_dekret bigint;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZALICZKI_CR', 'Rozliczenie zaliczki', 'id, id_ks_kasa_poz, id_ks_zaliczka, nr_dowodu, d_dowodu, kwota', 'ks_zaliczka_roz',
        'id_ks_kasa_poz = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('ZALICZKI_KS', 'Rozliczenie zaliczki', 'id, id_ks_dekret, id_ks_zaliczka, nr_dowodu, d_dowodu, kwota', 'ks_zaliczka_roz',
        'id_ks_dekret = :MASTER.id', 'id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('ZALICZKI_CR', 'ZALICZKI_KS');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND ((a.object_name = 'ZALICZKI_CR' AND a2.mapping_name = 'id_ks_kasa_poz') OR (a.object_name = 'ZALICZKI_KS' AND a2.mapping_name = 'id_ks_dekret'));

-- The statement's lines keep the posting code and the counterparty's bank account.
ALTER TABLE ks_bank_poz_temp ADD COLUMN IF NOT EXISTS ldekr text, ADD COLUMN IF NOT EXISTS nr_rach_b text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('BF01WYC', 'Pozycje wyciągu', 'id, id_ks_bank_temp, pozrap, pozyc, dz_op, id_sl_sd, ndowo, ldekr, zlepr, id_kontr_perso, nr_rach_b, kwota, koszty, konto, '
        || 'nr_dowodu, opis, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw, kwota AS f_kwota', 'ks_bank_poz_temp', 'id_ks_bank_temp = :MASTER.id', 'pozrap, id',
        true, true, true, true, 'TBSTD,TBBF01WYC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G',
    CASE c.name WHEN 'ldekr' THEN 'SELECT ldekr AS v, ldekr || '' '' || coalesce(opis, '''') AS k FROM ks_rejestry_opis WHERE ldekr IS NOT NULL ORDER BY ldekr' END
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, 'kwota AS f_kwota', 'f_kwota'), ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'BF01WYC';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'BF01WYC' AND a2.mapping_name = 'id_ks_bank_temp';
UPDATE iksys.a2 SET readonly = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'BF01WYC' AND a2.mapping_name = 'f_kwota';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR04RAPZAL', 'ToolButton', 'Rozliczenie zaliczki', 'OpenSpec', 'ZALICZKI_CRD|ZALICZKI_CR', ''),
    ('F1KR01DEKZAL', 'ToolButton', 'Rozliczenie zaliczki', 'OpenSpec', 'ZALICZKI_KSD|ZALICZKI_KS', ''),
    ('F1BF01WYC', 'ToolButton', 'Pozycje wyciągu', 'OpenSpec', 'BF01WYCD|BF01WYC', ''),
    ('F1BF01WYCDOP', 'ToolButton', 'Dopisz rachunek bankowy', 'RunAlgor', 'BBF01WYCDOP|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKR04RAP', NULL, 'F1KR04RAPZAL', 20), ('ZALICZKI_CRD', NULL, 'ZALICZKI_CR', 1),
    ('TBKR01DEK', NULL, 'F1KR01DEKZAL', 20), ('ZALICZKI_KSD', NULL, 'ZALICZKI_KS', 1),
    ('TBBF01', NULL, 'F1BF01WYC', 20), ('BF01WYCD', NULL, 'BF01WYC', 1), ('TBBF01WYC', NULL, 'F1BF01WYCDOP', 1);

-- dopisz_rach_bank: a Polish account (26 digits: check digits, bank, number) added to the
-- contractor's bank accounts unless he holds it already; the account's id.
CREATE OR REPLACE FUNCTION public.dopisz_rach_bank(_id_kontr bigint, _rach_bank text) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
    _nr text := replace(_rach_bank, ' ', '');
    _id bigint;
BEGIN
    SELECT id INTO _id FROM ks_rach_bank
    WHERE id_kontr = _id_kontr AND coalesce(bank1, '') || coalesce(bank2, '') || coalesce(bank3, '') = _nr;
    IF _id IS NULL THEN
        INSERT INTO ks_rach_bank (id_kontr, prefix, bank1, bank2, bank3)
        VALUES (_id_kontr, 'PL', substr(_nr, 1, 2), substr(_nr, 3, 8), substr(_nr, 11)) RETURNING id INTO _id;
    END IF;
    RETURN _id;
END $$;

-- The cash reports' exchange file (Sql2sqlExport/SQL2SQLKASAEXP: one desk's reports of a month
-- written as KASA<year><month>.edn) on the cash reports' tool strip, with the columns it reads.
ALTER TABLE sl_kasa ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS nr_tabeli int2;
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS pozrap integer, ADD COLUMN IF NOT EXISTS status int2;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS dz_op int2, ADD COLUMN IF NOT EXISTS d_sprzedazy date,
    ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text,
    ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text,
    ADD COLUMN IF NOT EXISTS zlepr char(1);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR04KASAEXP', 'ToolButton', 'Eksport raportów kasowych', 'RunAlgor', 'SQL2SQLKASAEXP|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKR04', NULL, 'F1KR04KASAEXP', 60);

-- The projects KA36 and topics KA37 of a calendar year (wpx_proj, as B1's BUDZETWP1 reads it, and
-- wpx_temat), the year chosen on their tool strips, under Słowniki; their copy to the next year
-- (BKA36P, BKA37P: the selected rows, else the current one).
CREATE TABLE IF NOT EXISTS wpx_proj (id bigserial PRIMARY KEY, proj text, proj_nazwa text, rokkal int2);
CREATE TABLE IF NOT EXISTS wpx_temat (id bigserial PRIMARY KEY, temat text, rokkal int2);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA36', 'Projekty', 'id, proj, proj_nazwa, rokkal', 'wpx_proj', 'rokkal = :KA36_rokkal', 'proj, id', true, true, true, false, 'TBSTD,TBKA36'),
    ('KA37', 'Tematy', 'id, temat, rokkal', 'wpx_temat', 'rokkal = :KA37_rokkal', 'temat, id', true, true, true, false, 'TBSTD,TBKA37');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('KA36', 'KA37');
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':' || a.object_name || '_rokkal' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name IN ('KA36', 'KA37') AND a2.mapping_name = 'rokkal';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMF1KA36', 'MenuItem', 'Projekty', 'OpenTab', 'TABKA36|', NULL, NULL),
    ('MMF1KA37', 'MenuItem', 'Tematy', 'OpenTab', 'TABKA37|', NULL, NULL),
    ('KA36_rokkal', 'ToolCombo', '', NULL, NULL,
        'SELECT y AS v, y::text AS k FROM (SELECT rokkal::int AS y FROM wpx_proj UNION SELECT extract(year FROM now())::int) z WHERE y IS NOT NULL ORDER BY y', 'Rok'),
    ('KA37_rokkal', 'ToolCombo', '', NULL, NULL,
        'SELECT y AS v, y::text AS k FROM (SELECT rokkal::int AS y FROM wpx_temat UNION SELECT extract(year FROM now())::int) z WHERE y IS NOT NULL ORDER BY y', 'Rok'),
    ('F1KA36P', 'ToolButton', 'Przepisanie na następny rok', 'RunAlgor', 'BKA36P|0', NULL, NULL),
    ('F1KA37P', 'ToolButton', 'Przepisanie na następny rok', 'RunAlgor', 'BKA37P|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KA36', 91), ('MMF1', 'MMF1SLOWNIKI', 'MMF1KA37', 92),
    ('TABKA36', NULL, 'KA36', 1), ('TABKA37', NULL, 'KA37', 1),
    ('TBKA36', NULL, 'KA36_rokkal', 1), ('TBKA36', NULL, 'F1KA36P', 2), ('TBKA37', NULL, 'KA37_rokkal', 1), ('TBKA37', NULL, 'F1KA37P', 2);

-- wpx_proj_przepisz / wpx_temat_przepisz: the rows of the given ids (the grid's selection) copied
-- to the year after their own, where that year has no project (topic) of the code yet; '' (no
-- message to show).
CREATE OR REPLACE FUNCTION public.wpx_proj_przepisz(_st text) RETURNS text LANGUAGE sql AS $$
    INSERT INTO wpx_proj (proj, proj_nazwa, rokkal)
    SELECT p.proj, p.proj_nazwa, p.rokkal + 1 FROM wpx_proj p
    WHERE p.id IN (SELECT x::bigint FROM regexp_split_to_table(_st, '[^0-9]+') x WHERE x <> '')
      AND NOT EXISTS (SELECT 1 FROM wpx_proj n WHERE n.proj = p.proj AND n.rokkal = p.rokkal + 1);
    SELECT ''::text;
$$;
CREATE OR REPLACE FUNCTION public.wpx_temat_przepisz(_st text) RETURNS text LANGUAGE sql AS $$
    INSERT INTO wpx_temat (temat, rokkal)
    SELECT t.temat, t.rokkal + 1 FROM wpx_temat t
    WHERE t.id IN (SELECT x::bigint FROM regexp_split_to_table(_st, '[^0-9]+') x WHERE x <> '')
      AND NOT EXISTS (SELECT 1 FROM wpx_temat n WHERE n.temat = t.temat AND n.rokkal = t.rokkal + 1);
    SELECT ''::text;
$$;
