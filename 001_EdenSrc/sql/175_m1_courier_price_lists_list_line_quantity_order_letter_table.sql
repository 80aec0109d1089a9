-- M1 (008 KrFunkcje, LanraVan): the gratings' courier price lists PRS05 with their copy, a production list line's
-- quantity from its package line, and an order letter's table PRR02OFERT.

-- The courier price lists (PRS05, sub-menu Kraty): a list valid from data_od, blocked or not (bloka), with the
-- driver's surcharge in per cent (pr_dodatku) and its rates per distance and weight (kraty.sl_kurier_cennik_poz);
-- the offers take the newest list not blocked (CalleMex PRR01CENNIK, F1 BPRR01CENNIKO). PRS05COPY, on its tool
-- strip, copies the chosen list with its rates as a new list valid from the date asked.
-- written from its callers: 008 KrFunkcje/PRS05COPY.cs, CalleMex/PRR01CENNIK.cs, 006 KratyFunkcje/BPRR01CENNIKO.cs
CREATE SCHEMA IF NOT EXISTS kraty;
CREATE TABLE IF NOT EXISTS kraty.sl_kurier_cennik (id bigserial PRIMARY KEY);
ALTER TABLE kraty.sl_kurier_cennik ADD COLUMN IF NOT EXISTS data_od date, ADD COLUMN IF NOT EXISTS bloka boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS pr_dodatku numeric(14,2);
CREATE TABLE IF NOT EXISTS kraty.sl_kurier_cennik_poz (id bigserial PRIMARY KEY);
ALTER TABLE kraty.sl_kurier_cennik_poz ADD COLUMN IF NOT EXISTS id_sl_kurier_cennik bigint, ADD COLUMN IF NOT EXISTS il_km numeric(14,2),
    ADD COLUMN IF NOT EXISTS waga numeric(14,3), ADD COLUMN IF NOT EXISTS cena numeric(14,2);

-- The list _id copied as a new list valid from _data (not blocked, the same surcharge), with all its rates; returns the new list's id.
CREATE OR REPLACE FUNCTION kraty.sl_kurier_cennik_copy(_id bigint, _data date) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
    _nowy bigint;
BEGIN
    INSERT INTO kraty.sl_kurier_cennik (data_od, bloka, pr_dodatku)
    SELECT _data, false, pr_dodatku FROM kraty.sl_kurier_cennik WHERE id = _id RETURNING id INTO _nowy;
    INSERT INTO kraty.sl_kurier_cennik_poz (id_sl_kurier_cennik, il_km, waga, cena)
    SELECT _nowy, il_km, waga, cena FROM kraty.sl_kurier_cennik_poz WHERE id_sl_kurier_cennik = _id ORDER BY id;
    RETURN _nowy;
END $$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRS05', 'Cenniki kurierskie', 'id, data_od, pr_dodatku, bloka', 'kraty.sl_kurier_cennik', NULL, 'data_od, id', true, true, true, false, 'TBSTD,TBPRS05');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRS05';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'kraty.sl_kurier_cennik_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRS05' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRS05', 'MenuItem', 'Cenniki kurierskie', 'OpenTab', 'TABPRS05|'),
    ('M1PRS05COPY', 'ToolButton', 'Kopiuj cennik', 'RunAlgor', 'PRS05COPY|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1KRATY', 'MMPRS05', 96), ('TABPRS05', NULL, 'PRS05', 1), ('TBPRS05', NULL, 'M1PRS05COPY', 1);

-- A production list's line (PRR03POZ) takes, as its package line is chosen (LanraVan's PRR03POZ_id_kr_paczki_spec, as the
-- column is left), that package line's quantity while its own is still zero.
-- written from its callers: 008 LanraVan/PRR03POZ_id_kr_paczki_spec.cs
ALTER TABLE kraty.kr_paczki_spec ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
ALTER TABLE kraty.kr_listyproduk_spec ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
UPDATE iksys.a1 SET _select = _select || ', ilosc' WHERE object_name = 'PRR03POZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 4, 'ilosc', 'ilosc', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'PRR03POZ';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR03POZ' AND a2.mapping_name = 'id_kr_paczki_spec';

-- An order letter's table (PRR02OFERT, on the tab below the letter on PRR02P, as PRR01OFERT below PRR01P; the host toggles its
-- lines' druk in kraty.kr_zlec_ofer_t, the letter's print reads them by id_kr_zlec_ofer) is edited: an item chosen on a
-- line gives its name and unit (LanraVan's PRR02OFERT_id_mg_slin, as the column is left).
-- written from its callers: 008 LanraVan/PRR02OFERT_id_mg_slin.cs; 001 MyGridDataBoundGrid.ProcessCmdKey.cs; 017 TelnoLin/PRR01OFERDRU.cs
CREATE TABLE IF NOT EXISTS kraty.kr_zlec_ofer_t (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_zlec_ofer_t ADD COLUMN IF NOT EXISTS id_kr_zlec_ofer bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS poz_kontrah text, ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS id_mg_slin bigint,
    ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS jmiar_lang text, ADD COLUMN IF NOT EXISTS ilosc numeric(14,3),
    ADD COLUMN IF NOT EXISTS cena numeric(14,2), ADD COLUMN IF NOT EXISTS wartosc numeric(14,2), ADD COLUMN IF NOT EXISTS druk boolean NOT NULL DEFAULT true;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR02OFERT', 'Tabela pisma', 'id, id_kr_zlec_ofer, lporz, poz_kontrah, nazwa, id_mg_slin, id_mg_jmiar, jmiar_lang, ilosc, cena, wartosc, druk',
        'kraty.kr_zlec_ofer_t', 'id_kr_zlec_ofer = :MASTER.id', 'lporz, id', false, true, false, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name = 'id_mg_slin'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR02OFERT';
UPDATE iksys.a1 SET tabs = 'PRR02OFERTD,PRR02OFERT|' || tabs WHERE object_name = 'PRR02P';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('PRR02OFERTD', NULL, 'PRR02OFERT', 1);

-- The order's map (PRR02_MAPA, on the tab below PRR02): "Przepisz dystans" (KrFunkcje's PRR01_MAPA_KM) writes the route's
-- distance (distance_v, the legs' metres MyMapsApi sums) as the order's shipping kilometres (il_km_wysylka, which the
-- offers compare with the courier rates' il_km), in whole kilometres as the map's distance_t shows them; refused for an
-- order that has them already. (On PRR01_MAPA the script reads the distance from a tool-strip control PRR01 has not.)
-- written from its callers: 008 KrFunkcje/PRR01_MAPA_KM.cs, CalleMex/PRR01CENNIK.cs; 001 MyMapsApi.cs
ALTER TABLE kraty.kr_zlec ADD COLUMN IF NOT EXISTS il_km_wysylka numeric(14,2);
ALTER TABLE kraty.kro_zlec ADD COLUMN IF NOT EXISTS il_km_wysylka numeric(14,2);
-- The order or offer _id of the table _tabela (kraty.kr_zlec, kraty.kro_zlec) takes the distance _dis (metres) as its
-- shipping kilometres.
CREATE OR REPLACE FUNCTION kraty.kopiujdystans(_id bigint, _dis bigint, _tabela text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %s SET il_km_wysylka = $1 WHERE id = $2', _tabela::regclass) USING _dis / 1000, _id;
END $$;
UPDATE iksys.a1 SET _select = _select || ', il_km_wysylka' WHERE object_name = 'PRR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 100, 'il_km_wysylka', 'il_km_wysylka', 'TextBox' FROM iksys.a1 WHERE object_name = 'PRR02';
UPDATE iksys.a1 SET _select = _select || ', distance_v' WHERE object_name = 'PRR02_MAPA';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 10, 'distance_v', 'distance_v', 'TextBox' FROM iksys.a1 WHERE object_name = 'PRR02_MAPA';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1PRR02MAPAKM', 'ToolButton', 'Przepisz dystans', 'RunAlgor', 'PRR01_MAPA_KM|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR02_MAPA', NULL, 'M1PRR02MAPAKM', 3);
