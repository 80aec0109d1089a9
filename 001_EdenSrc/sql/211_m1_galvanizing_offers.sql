-- The galvanizing offers OCR01 (ocynk.oc_oferta, menu Ocynkownia), own script on: adding asks for a year chosen on
-- the tool strip (OCR01_rok_kal; '.' is none); a new offer takes the year and the register chosen there
-- (OCR01_id_oc_rejestry: the registers, ocynk.oc_rejestry, the first by default, an empty one while there is none); the date sets the validity a week
-- on, a contractor blocked from posting is dropped (OCR01_data, OCR01_id_kontr_perso). Its lines OCR01SPEC below it
-- (button "Pozycje oferty"; as a tab they would load before a register is chosen), own script on: the price column is labelled net or gross by the register's netto_brutto, the currency
-- price shown instead for an offer in a currency, and the line's last calculation drawn beside the grid.
-- written from its callers: 008 LantaRex/OCR01.cs, OCR01SPEC.cs, CvMagazyn/OCR01_data.cs, OCR01_id_kontr_perso.cs,
-- OcFunkcje/BOCR01COPY.cs, BOCR01DEL.cs, 017 OCWydruki/BOCR01SPECK.A00.cs
CREATE TABLE IF NOT EXISTS ocynk.oc_rejestry (id bigserial PRIMARY KEY, rejestr text, netto_brutto char(1));
CREATE TABLE IF NOT EXISTS ocynk.oc_oferta (id bigserial PRIMARY KEY, rok_kal smallint, id_oc_rejestry bigint, numer integer, data date,
    data_waznosci date, id_kontr_perso bigint, f_id_kontr_perso bigint, zlepr varchar(1), id_ks_waluta bigint, status integer);
CREATE TABLE IF NOT EXISTS ocynk.oc_oferta_spec (id bigserial PRIMARY KEY, id_oc_oferta bigint, lporz integer, id_mg_slin bigint, nazwa text,
    ilosc numeric(14,3), cena numeric(14,2), cena_w numeric(14,2));
CREATE TABLE IF NOT EXISTS ocynk.oc_oferta_spec_kalkulacja (id bigserial PRIMARY KEY, id_oc_oferta_spec bigint, osoba text,
    data timestamp DEFAULT now(), cena_min numeric(14,2), cena_z_zyskiem numeric(14,2));
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('OCR01', 'Oferty ocynku', 'id, rok_kal, id_oc_rejestry, numer, data, data_waznosci, zlepr, id_kontr_perso, f_id_kontr_perso, id_ks_waluta, status',
        'ocynk.oc_oferta', NULL, 'rok_kal, numer, id', true, true, true, true, 'TBSTD,TBOCR01', NULL),
    ('OCR01SPEC', 'Pozycje oferty', 'id, id_oc_oferta, lporz, id_mg_slin, nazwa, ilosc, cena, cena_w', 'ocynk.oc_oferta_spec',
        'id_oc_oferta = :MASTER.id', 'lporz, id', true, true, true, true, 'TBSTD', NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', a.object_name = 'OCR01' AND c.name IN ('data', 'id_kontr_perso')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('OCR01', 'OCR01SPEC');
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':OCR01_' || a2.mapping_name FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR01' AND a2.mapping_name IN ('rok_kal', 'id_oc_rejestry');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR01SPEC' AND a2.mapping_name = 'id_oc_oferta';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('OCR01_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok'),
    ('OCR01_id_oc_rejestry', 'ToolCombo', '', NULL, NULL, 'SELECT v, k FROM (SELECT id::text AS v, rejestr AS k FROM ocynk.oc_rejestry UNION ALL SELECT '''', '''' WHERE NOT EXISTS (SELECT 1 FROM ocynk.oc_rejestry)) r ORDER BY k, v', 'Rejestr'),
    ('MMOCR01', 'MenuItem', 'Oferty ocynku', 'OpenTab', 'TABOCR01|', NULL, NULL),
    ('M1OCR01SPEC', 'ToolButton', 'Pozycje oferty', 'OpenSpec', 'OCR01D|OCR01SPEC', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOCR01', NULL, 'OCR01_rok_kal', 1), ('TBOCR01', NULL, 'OCR01_id_oc_rejestry', 2), ('TBOCR01', NULL, 'M1OCR01SPEC', 3),
    ('TABOCR01', NULL, 'OCR01', 1), ('OCR01D', NULL, 'OCR01SPEC', 1), ('MMM1', 'MMM1OCR', 'MMOCR01', 40);
