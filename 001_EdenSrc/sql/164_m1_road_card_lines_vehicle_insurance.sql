-- The road card's lines and a vehicle's insurance instalments (part 008, DalmeLor, ElnoRix): panels
-- below their masters, their own scripts (av_algor) and field rules (cv_algor); the outside orders'
-- lines' unit conversion rules (CyvoDor); the gratings' order letters' template rule (LanraVan) and
-- calculation parameters' renumbering (KrFunkcje), the contractors' price lists' contractor rule, an
-- offer's postal code and contractor rules, an offer letter's table's item rule.

-- A road card's invoiced lines (PKPREJ2SPEC, zallelor_karty_drogowe_spec) below the card chosen on
-- PKPREJ2: the line's and the card's quantity, net, VAT and gross drawn beside the grid (by the card
-- group's sales register, net or gross prices), a warning when the effective and paid standstill
-- hours differ from the card's; the price of the line's kind (c_ind) from the equipment's price list
-- (zallelor_cennik), the item's unit, PKWiU, VAT rate and name (#REJ, #MAR: the vehicle's
-- registration and description), the plan's sub-analyses.
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_zallelor_slurz2 bigint, ADD COLUMN IF NOT EXISTS rozn_dn smallint;
ALTER TABLE zallelor_karty_grupy ADD COLUMN IF NOT EXISTS id_mg_rejestry bigint;
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS nazwa text,
    ADD COLUMN IF NOT EXISTS pkwiu text, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS id_sl_vat bigint,
    ADD COLUMN IF NOT EXISTS cena2 numeric(14,2), ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_ks_planharm bigint,
    ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text, ADD COLUMN IF NOT EXISTS sub4 text,
    ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text, ADD COLUMN IF NOT EXISTS sub8 text;
-- A cost plan's line and its sub-analyses (PKPREJ2SPEC_id_ks_planharm copies them to the line).
CREATE TABLE IF NOT EXISTS ks_planharm (id bigserial PRIMARY KEY, sub1 text, sub2 text, sub3 text, sub4 text, sub5 text, sub6 text,
    sub7 text, sub8 text);

CREATE TEMP TABLE m1_cols (panel text, name text, cv boolean, ord serial);
INSERT INTO m1_cols (panel, name, cv) VALUES ('PKPREJ2', 'id_zallelor_slurz2', false), ('PKPREJ2', 'rozn_dn', false);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PKPREJ2SPEC', 'Pozycje karty drogowej', 'id', 'zallelor_karty_drogowe_spec', 'id_zallelor_karty_drogowe = :MASTER.id', 'id', false, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1 WHERE object_name = 'PKPREJ2SPEC';
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('PKPREJ2SPEC', 'id_zallelor_karty_drogowe', false), ('PKPREJ2SPEC', 'c_ind', true), ('PKPREJ2SPEC', 'id_mg_slin', true),
    ('PKPREJ2SPEC', 'nazwa', false), ('PKPREJ2SPEC', 'pkwiu', false), ('PKPREJ2SPEC', 'id_mg_jmiar', false), ('PKPREJ2SPEC', 'id_sl_vat', false),
    ('PKPREJ2SPEC', 'ilosc', false), ('PKPREJ2SPEC', 'cena1', false), ('PKPREJ2SPEC', 'cena2', false), ('PKPREJ2SPEC', 'id_kontr_perso', false),
    ('PKPREJ2SPEC', 'id_ks_planharm', true), ('PKPREJ2SPEC', 'sub1', false), ('PKPREJ2SPEC', 'sub2', false), ('PKPREJ2SPEC', 'sub3', false),
    ('PKPREJ2SPEC', 'sub4', false), ('PKPREJ2SPEC', 'sub5', false), ('PKPREJ2SPEC', 'sub6', false), ('PKPREJ2SPEC', 'sub7', false),
    ('PKPREJ2SPEC', 'sub8', false);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1PKPREJ2SPEC', 'ToolButton', 'Pozycje karty', 'OpenSpec', 'PKPREJ2SPECD|PKPREJ2SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPKPREJ2', NULL, 'M1PKPREJ2SPEC', 20), ('PKPREJ2SPECD', NULL, 'PKPREJ2SPEC', 1);

-- A vehicle's insurances (PKPS09UB, zallelor_ubezpieczenia) below the vehicle chosen on PKPS09: the
-- period and amount give the number of monthly instalments, the first (pro-rated by the starting
-- day) and the regular one, and the starting year and month. The dates' and the amount's rules run
-- the routine the panel's tool strip names (PKPS09UB_data_od).
ALTER TABLE zallelor_ubezpieczenia ADD COLUMN IF NOT EXISTS kwota numeric(14,2), ADD COLUMN IF NOT EXISTS ilosc_rat integer,
    ADD COLUMN IF NOT EXISTS rata0 numeric(14,2), ADD COLUMN IF NOT EXISTS rata numeric(14,2), ADD COLUMN IF NOT EXISTS rok_start smallint,
    ADD COLUMN IF NOT EXISTS mc_start smallint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('PKPS09UB', 'Ubezpieczenia pojazdu', 'id', 'zallelor_ubezpieczenia', 'id_zallelor_slurz = :MASTER.id', 'data_od, id', false, true, true, 'TBSTD,TBPKPS09UB');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1 WHERE object_name = 'PKPS09UB';
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('PKPS09UB', 'id_zallelor_slurz', false), ('PKPS09UB', 'rodzaj', false), ('PKPS09UB', 'opis', false), ('PKPS09UB', 'data_od', true),
    ('PKPS09UB', 'data_do', true), ('PKPS09UB', 'kwota', true), ('PKPS09UB', 'ilosc_rat', false), ('PKPS09UB', 'rata0', false),
    ('PKPS09UB', 'rata', false), ('PKPS09UB', 'rok_start', false), ('PKPS09UB', 'mc_start', false);
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint, click, click_par, image_hkey) VALUES
    ('M1PKPS09UB', 'ToolButton', 'Ubezpieczenia', '', 'OpenSpec', 'PKPS09UBD|PKPS09UB', ''),
    ('PKPS09UB_data_od', 'ToolText', '', 'Raty', 'Self', 'PKPS09UB_data_od', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPKPS09', NULL, 'M1PKPS09UB', 30), ('PKPS09UBD', NULL, 'PKPS09UB', 1),
    ('TBPKPS09UB', NULL, 'PKPS09UB_data_od', 1);

-- The outside orders' lines (OR02SPEC) and a repair's orders' lines (OR02NAPSPEC): the unit conversion
-- chosen converts the quantity (OR02SPEC: the quantity from the converted one, OR02NAPSPEC: the
-- converted quantity from the quantity) and takes the price of the item in that unit from the order's
-- price list valid at its delivery date: on OR02SPEC for a contractor who does not convert units, on
-- OR02NAPSPEC for one who does (for any other the conversion is refused and cleared).
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_mg_cennik bigint;
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('OR02NAPSPEC', 'id_mg_slin', false), ('OR02NAPSPEC', 'id_mg_przeliczniki', true), ('OR02NAPSPEC', 'ilosc_przel', false);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OR02SPEC' AND a2.mapping_name = 'id_mg_przeliczniki';

-- The gratings' order letters (PRR07P below PRR07) are edited: a letter's template version fills its
-- sections' texts A-H (a new letter at once, a letter with a version after the user agrees).
ALTER TABLE kraty.kro_zamowienia_ofer ADD COLUMN IF NOT EXISTS id_kr_teksty_a bigint, ADD COLUMN IF NOT EXISTS id_kr_teksty_b bigint,
    ADD COLUMN IF NOT EXISTS id_kr_teksty_c bigint, ADD COLUMN IF NOT EXISTS id_kr_teksty_d bigint, ADD COLUMN IF NOT EXISTS id_kr_teksty_e bigint,
    ADD COLUMN IF NOT EXISTS id_kr_teksty_f bigint, ADD COLUMN IF NOT EXISTS id_kr_teksty_g bigint, ADD COLUMN IF NOT EXISTS id_kr_teksty_h bigint;
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'PRR07P';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR07P' AND a2.mapping_name = 'id_kr_szablony_teksty';
INSERT INTO m1_cols (panel, name, cv) SELECT 'PRR07P', 'id_kr_teksty_' || k, false FROM unnest(ARRAY['a', 'b', 'c', 'd', 'e', 'f', 'g', 'h']) k;

-- The gratings' calculation parameters (PRS04SPEC, kraty.parametry_kalkulacji_spec, sub-menu Kraty):
-- the button renumbers the parameters of the chosen row's calculation (id_parametry_kalkulacji) in
-- their order (kraty.renumeracja_parametrow).
ALTER TABLE kraty.parametry_kalkulacji_spec ADD COLUMN IF NOT EXISTS id_parametry_kalkulacji bigint;
CREATE OR REPLACE FUNCTION kraty.renumeracja_parametrow(_id bigint) RETURNS integer LANGUAGE sql AS $$
    WITH n AS (SELECT id, row_number() OVER (ORDER BY lporz NULLS LAST, id) AS lp FROM kraty.parametry_kalkulacji_spec
        WHERE id_parametry_kalkulacji = _id),
    u AS (UPDATE kraty.parametry_kalkulacji_spec s SET lporz = n.lp FROM n WHERE s.id = n.id RETURNING 1)
    SELECT count(*)::integer FROM u
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_update, "ToolStrips") VALUES
    ('PRS04SPEC', 'Parametry kalkulacji', 'id, id_parametry_kalkulacji, nazwa_pola, typ, grupa, wartosc, display, lporz',
        'kraty.parametry_kalkulacji_spec', 'id_parametry_kalkulacji, lporz, id', true, 'TBSTD,TBPRS04SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRS04SPEC';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRS04SPEC', 'MenuItem', 'Parametry kalkulacji', 'OpenTab', 'TABPRS04SPEC|'),
    ('M1PRS04SPECR', 'ToolButton', 'Renumeracja parametrów', 'RunAlgor', 'PRS04SPECR|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1KRATY', 'MMPRS04SPEC', 95), ('TABPRS04SPEC', NULL, 'PRS04SPEC', 1),
    ('TBPRS04SPEC', NULL, 'M1PRS04SPECR', 1);

-- The contractors' gratings price lists (PRS07K, PRS07KW) are edited: the contractor chosen on a row is
-- shown in its contractor column (f_id_kontr_perso). Adding stays off (a new row's connecting bar
-- rules call kraty.podpowiedz_laczacy, whose choice no caller shows).
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name IN ('PRS07K', 'PRS07KW');
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('PRS07K', 'PRS07KW') AND a2.mapping_name = 'id_kontr_perso';

-- An offer's delivery address (PRR01): a postal code found once in the postal codes fills the empty
-- town and post office with its town and the empty country with Polska (PRR01_kod runs PRR02_kod's
-- rule); a code of several towns opens F1's list KS_KODY_POCZ, which is not shipped.
ALTER TABLE kraty.kro_zlec ADD COLUMN IF NOT EXISTS kod text, ADD COLUMN IF NOT EXISTS miejsce text, ADD COLUMN IF NOT EXISTS poczta text,
    ADD COLUMN IF NOT EXISTS kraj text;
INSERT INTO m1_cols (panel, name, cv) VALUES ('PRR01', 'kod', true), ('PRR01', 'miejsce', false), ('PRR01', 'poczta', false), ('PRR01', 'kraj', false);

-- An offer's contractor (PRR01_id_kontr_perso, then PRR02_id_kontr_perso's check): another contractor
-- drops the offer's contact persons; a client (zlepr K) blocked for bookkeeping is refused; else the
-- offer takes the invoice language version of the client's country (lang_znacznik, D: an invoice's),
-- or the one of the client's latest offer, and for Russia the certificate of origin.
CREATE TABLE IF NOT EXISTS lang_znacznik (id bigserial PRIMARY KEY, lang text, warix text, combo_kraty boolean);
CREATE TABLE IF NOT EXISTS kraty.kro_os_kontakt (id bigserial PRIMARY KEY, id_kro_zlec bigint);
ALTER TABLE kraty.kro_zlec ADD COLUMN IF NOT EXISTS wersja_faktury bigint, ADD COLUMN IF NOT EXISTS sj_swiad_poch boolean;
INSERT INTO m1_cols (panel, name, cv) VALUES ('PRR01', 'wersja_faktury', false), ('PRR01', 'sj_swiad_poch', false);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR01' AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a1 SET _select = _select || ', id_kontr_perso AS f_id_kontr_perso' WHERE object_name = 'PRR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 99, 'f_id_kontr_perso', 'f_id_kontr_perso', 'TextBox' FROM iksys.a1 WHERE object_name = 'PRR01';

-- An offer letter's table (PRR01OFERT, below the letter on PRR01P) is edited: an item chosen on a line
-- gives its name and unit.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'PRR01OFERT';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR01OFERT' AND a2.mapping_name = 'id_mg_slin';

SELECT m1_kolumny_paneli();
