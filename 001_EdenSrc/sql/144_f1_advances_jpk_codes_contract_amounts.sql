-- Part 006 (Algor.F1), after 135_f1_purchase_invoices_settlements.sql: the advances ZR03 (AvZakup/ZR03:
-- an advance taken from the cash desk or bank not edited, only the last advance deleted, and only
-- once cancelled) with their settlements ZR03S opened from the advance; the purchase invoice's JPK
-- codes ZR01JPK (AvZakup/ZR01JPK: a margin code asks for the gross amount) opened from ZR01; the
-- contract amounts PRO05 (AvZakup/PRO05: the contract, amended and invoiced totals worked out on
-- save; CvZakup/PRO05_kwota_umo_w_*: the amended total from its net and VAT) with its folder; the
-- correction notes ZR07 (a return date before the note's date refused, the invoice coloured by the
-- note's return) and a purchase invoice's notes ZAR01NOTA opened from ZR01 (none for a cancelled
-- invoice, none deleted on a posted one, the invoice's colour set on save and cleared on delete);
-- the purchase invoice's warehouse receipts, as tabs of ZR01: the receipts ZR01PZ (AvZakup/ZR01PZ,
-- CvZakup/ZR01PZ_*: the warehouse and document kind on its tool strip) with their lines ZR01PZPOZ and
-- the invoice's links to them ZR01PZFZ, and the receipts shown, joined and recalculated (BZR01PZ*);
-- the invoice's ledger entries ZAR01DEKR_ZAK, a tab of ZR01 too; the settlements of the invoice's
-- contractor ZAR01ROZL, which ZAR01ROZLFAK opens from ZR01.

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

-- The purchase invoice's warehouse receipts. dekret_mg_fz links an invoice to a receipt (mg_velsavik)
-- with the net values that ZR01PZ's totals read: netto_fz the invoiced part, netto_mg and netto_mg3
-- the receipt's value at its purchase and retail prices.
CREATE TABLE IF NOT EXISTS dekret_mg_fz (id bigserial PRIMARY KEY, id_ks_faz bigint, id_mg_velsavik bigint,
    netto_fz numeric(14,2), netto_mg numeric(14,2), netto_mg3 numeric(14,2));
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint;
CREATE SCHEMA IF NOT EXISTS modulf1;

-- faz_pz_dodaj(invoice, receipts): the chosen receipts (a comma list) not linked to the invoice yet
-- are linked to it at their values, and a receipt with no invoice takes this one; '' when done.
CREATE OR REPLACE FUNCTION modulf1.faz_pz_dodaj(_id_ks_faz bigint, _idy text) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO dekret_mg_fz (id_ks_faz, id_mg_velsavik, netto_mg, netto_mg3)
    SELECT _id_ks_faz, v.id, (SELECT sum(round(p.ilosc * p.cena0, 2)) FROM mg_velsavik_pozycje p WHERE p.id_mg_velsavik = v.id),
        (SELECT sum(round(p.ilosc * p.cena3, 2)) FROM mg_velsavik_pozycje p WHERE p.id_mg_velsavik = v.id)
    FROM mg_velsavik v
    WHERE v.id = ANY (string_to_array(_idy, ',')::bigint[])
      AND NOT EXISTS (SELECT 1 FROM dekret_mg_fz d WHERE d.id_ks_faz = _id_ks_faz AND d.id_mg_velsavik = v.id);
    UPDATE mg_velsavik SET id_ks_faz = _id_ks_faz WHERE id = ANY (string_to_array(_idy, ',')::bigint[]) AND id_ks_faz IS NULL;
    RETURN '';
END $$;
-- faz_pz_valid(receipt): '' when the receipt's invoiced net (its links' netto_fz) is its value,
-- else the two values.
CREATE OR REPLACE FUNCTION modulf1.faz_pz_valid(_id_mg_velsavik bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN f.fz IS NULL OR f.fz = coalesce(m.mg, 0) THEN ''
        ELSE 'Wartość faktur ' || f.fz || ' różni się od wartości dokumentu magazynowego ' || coalesce(m.mg, 0) || '.' END
    FROM (SELECT sum(netto_fz) AS fz FROM dekret_mg_fz WHERE id_mg_velsavik = _id_mg_velsavik) f,
         (SELECT sum(round(ilosc * cena0, 2)) AS mg FROM mg_velsavik_pozycje WHERE id_mg_velsavik = _id_mg_velsavik) m
$$;
-- mgdow_walutowy(invoice): the receipts linked to a currency invoice take its currency, rate and
-- rate date, and their lines' currency prices (cena0w) are their prices at that rate; the lines done.
CREATE OR REPLACE FUNCTION public.mgdow_walutowy(_id_ks_faz bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE _n integer;
BEGIN
    UPDATE mg_velsavik v SET id_ks_waluta = f.id_ks_waluta, kurs = f.kurs, data_kurs = f.data_kurs
    FROM ks_faz f WHERE f.id = _id_ks_faz AND coalesce(f.kurs, 0) <> 0
      AND v.id IN (SELECT id_mg_velsavik FROM dekret_mg_fz WHERE id_ks_faz = _id_ks_faz);
    UPDATE mg_velsavik_pozycje p SET id_ks_waluta = f.id_ks_waluta, kurs = f.kurs, cena0w = round(p.cena0 / f.kurs, 4)
    FROM ks_faz f WHERE f.id = _id_ks_faz AND coalesce(f.kurs, 0) <> 0
      AND p.id_mg_velsavik IN (SELECT id_mg_velsavik FROM dekret_mg_fz WHERE id_ks_faz = _id_ks_faz);
    GET DIAGNOSTICS _n = ROW_COUNT;
    RETURN _n;
END $$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, tabs, "ToolStrips") VALUES
    ('ZR01PZ', 'Dokumenty PZ faktury', 'id, id_mg_magazyny, id_mg_dowody, numer, data, zlepr, id_kontr_perso, id_na_zlec_naprawy, id_zallelor_slurz, ' ||
        'rok, mc, rok_kal, mc_kal, opera, id_ks_faz, (select sum(round(ilosc*cena0,2)) from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id) as f_sumpz, ' ||
        'ksiegi, (select magazyn from mg_magazyny where id=id_mg_magazyny) as f_mg', 'mg_velsavik',
        'id IN (SELECT id_mg_velsavik FROM dekret_mg_fz WHERE id_ks_faz = :MASTER.id)', 'rok_kal, mc_kal, numer', false, false, false, true,
        'ZR01PZPOZ,ZR01PZPOZ', 'TBZR01PZ'),
    ('ZR01PZPOZ', 'Pozycje PZ', 'id, id_mg_velsavik, id_mg_slin, id_mg_kpr, nazwa, ilosc, cena0, cena3, id_sl_vat, cena0w, kurs, id_ks_faz_poz',
        'mg_velsavik_pozycje', 'id_mg_velsavik = :MASTER.id', 'lporz, id', true, true, true, true, NULL, 'TBSTD'),
    ('ZAR01DEKR_ZAK', 'Dekretacja faktury', 'id, id_ks_faz, lporz, konto, opera, kwota, id_ks_waluta, kurs, data_kurs, kwotaw, opis', 'ks_dekret',
        'id_ks_faz = :MASTER.id', 'lporz, id', false, false, false, true, NULL, 'TBSTD'),
    ('ZR01PZFZ', 'PZ dołączone do faktury', 'id, id_ks_faz, id_mg_velsavik, netto_fz, netto_mg, netto_mg3', 'dekret_mg_fz', 'id_ks_faz = :MASTER.id', 'id',
        false, true, true, true, NULL, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('ZR01PZPOZ', 'ZR01PZFZ', 'ZAR01DEKR_ZAK');
-- ZR01PZ: the warehouse and the document kind as its tool strip's combos (their change runs the
-- column script and reloads), the rest as grid columns.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, cb_select)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit, c.var_ctrl, c.var_ctrl = 2, c.cb_select
FROM iksys.a1 a, (VALUES (1, 'id', 'id', 'G', 0, NULL),
    (2, 'id_mg_magazyny', 'Magazyn', 'C', 2, 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'),
    (3, 'id_mg_dowody', 'Dowód', 'C', 2, 'SELECT id AS v, typdo AS k FROM mg_dowody WHERE id IN (SELECT id_mg_dowody FROM mg_rejestry ' ||
        'WHERE id_mg_magazyny = :ZR01PZ_id_mg_magazyny) ORDER BY typdo, id'),
    (4, 'numer', 'numer', 'G', 0, NULL), (5, 'data', 'data', 'G', 0, NULL), (6, 'zlepr', 'zlepr', 'G', 0, NULL),
    (7, 'id_kontr_perso', 'id_kontr_perso', 'G', 0, NULL), (8, 'opera', 'opera', 'G', 0, NULL), (9, 'id_ks_faz', 'id_ks_faz', 'G', 0, NULL),
    (10, 'f_sumpz', 'Wartość PZ', 'G', 0, NULL), (11, 'f_mg', 'Magazyn', 'G', 0, NULL), (12, 'rok', 'rok', 'G', 0, NULL), (13, 'mc', 'mc', 'G', 0, NULL))
    c (lp, name, tekst, edit, var_ctrl, cb_select)
WHERE a.object_name = 'ZR01PZ';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id'
WHERE mapping_name = 'id_mg_velsavik' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZR01PZPOZ');
-- ZR01's tabs: the invoice's description on its first tab, the receipts and links on the next ones,
-- built when the user first opens them (a panel with tabs of its own builds the others then).
UPDATE iksys.a1 SET tabs = 'ZR01PZ,ZR01PZ|ZR01PZFZ,ZR01PZFZ|ZAR01DEKR_ZAK,ZAR01DEKR_ZAK' WHERE object_name = 'ZR01';
UPDATE iksys.a2 SET grid_edit = 'E', tabpage = 'Faktura', tekst = 'Opis', x = 100, y = 10, width = 500, height = 22
WHERE mapping_name = 'opis' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'ZR01');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR01PZSHOW', 'ToolButton', 'PZ faktury', 'RunAlgor', 'BZR01PZSHOW|0', ''),
    ('F1ZR01PZSHOWALL', 'ToolButton', 'PZ do dołączenia', 'RunAlgor', 'BZR01PZSHOWALL|0', ''),
    ('F1ZR01PZSHOWALL1', 'ToolButton', 'PZ innych faktur', 'RunAlgor', 'BZR01PZSHOWALL1|0', ''),
    ('F1ZR01PZDOD', 'ToolButton', 'Dodaj zaznaczone PZ do faktury', 'RunAlgor', 'BZR01PZDOD|0', ''),
    ('F1ZR01PZPRZEL', 'ToolButton', 'Przelicz PZ w walucie faktury', 'RunAlgor', 'BZR01PZPRZEL|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('ZR01PZ', NULL, 'ZR01PZ', 1), ('ZR01PZPOZ', NULL, 'ZR01PZPOZ', 1), ('ZR01PZFZ', NULL, 'ZR01PZFZ', 1), ('ZAR01DEKR_ZAK', NULL, 'ZAR01DEKR_ZAK', 1),
    ('TBZR01PZ', NULL, 'F1ZR01PZSHOW', 1), ('TBZR01PZ', NULL, 'F1ZR01PZSHOWALL', 2), ('TBZR01PZ', NULL, 'F1ZR01PZSHOWALL1', 3),
    ('TBZR01PZ', NULL, 'F1ZR01PZDOD', 4), ('TBZR01PZ', NULL, 'F1ZR01PZPRZEL', 5);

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
