-- The maps job of part 008 (MyMapsApi through MapsHelper): the offers PRR01 and the orders PRR02 of
-- gratings, each with its map panel (PRR01_MAPA, PRR02_MAPA, on a tab below it, reloaded as its row moves): the route's
-- addresses A-D, the map's zoom and size combos (PANEL_mapazoom, _mapasizex, _mapasizey), and the
-- items that compute the route (PRR02MAPAOBL: geocoding, distances, the static map, kept in
-- kraty.kr_mapy) and print its map (PRR02MAPADRUK). The services' addresses are eden.cfg's Maps*Uri.

CREATE SCHEMA IF NOT EXISTS kraty;
-- An offer (PRR01 reads its price-list type) and an order (PRR02 checks its dates, transport and address).
CREATE TABLE IF NOT EXISTS kraty.kro_zlec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kro_zlec ADD COLUMN IF NOT EXISTS typ_cennik smallint, ADD COLUMN IF NOT EXISTS cennik_kontr_rodzaj text,
    ADD COLUMN IF NOT EXISTS transport_telefon text, ADD COLUMN IF NOT EXISTS kwota_d_s numeric;
CREATE TABLE IF NOT EXISTS kraty.kr_zlec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_zlec ADD COLUMN IF NOT EXISTS data_zlec date, ADD COLUMN IF NOT EXISTS data_zadana date,
    ADD COLUMN IF NOT EXISTS data_potwierdzenia date, ADD COLUMN IF NOT EXISTS data_wykonania date,
    ADD COLUMN IF NOT EXISTS transport_nasz boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS ulica text,
    ADD COLUMN IF NOT EXISTS transport_telefon text;
-- An offer's or order's route as MyMapsApi keeps it: the addresses asked (..._adr0), the services'
-- statuses, the addresses found, the sums of the legs' seconds and metres with their texts, the map
-- image (JPEG), each point's coordinates ("lat" x "lng") and its address found.
CREATE TABLE IF NOT EXISTS kraty.kr_mapy (
    id bigserial PRIMARY KEY, id_kr_zlec bigint, id_kro_zlec bigint, data timestamp,
    origin_adr0 text, destin_adr0 text, destin1_adr0 text, destin2_adr0 text, status_ask text,
    origin_adr text, destin_adr text, destin1_adr text, destin2_adr text, status_res text,
    duration_v text, duration_t text, distance_v text, distance_t text, dane bytea,
    origin_wspg text, destin_wspg text, destin1_wspg text, destin2_wspg text,
    origin_adrg text, destin_adrg text, destin1_adrg text, destin2_adrg text
);
-- Panels' change notices (ControlPanelNotifyController; PRR02MAPAOBL after a route): who changed which
-- row of which panel, when, the users who have refreshed since (refresher, cb_refresher), the operation.
CREATE TABLE IF NOT EXISTS iksys.refresh_panel (
    id bigserial PRIMARY KEY, user_name text NOT NULL DEFAULT session_user, panel_name text NOT NULL, row_id bigint,
    time_stamp timestamp NOT NULL DEFAULT now(), refresher text NOT NULL DEFAULT '', op text, cb_refresher text
);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, av_algor, tabs, "ToolStrips") VALUES
    ('PRR01', 'Oferty krat', 'id, typ_cennik, cennik_kontr_rodzaj, transport_telefon, kwota_d_s', 'kraty.kro_zlec', NULL, 'id', false, false, true, 'PRR01_MAPA,PRR01_MAPA', NULL),
    ('PRR02', 'Zlecenia krat', 'id, data_zlec, data_zadana, data_potwierdzenia, data_wykonania, transport_nasz, ulica, transport_telefon', 'kraty.kr_zlec', NULL, 'id', false, false, true, 'PRR02_MAPA,PRR02_MAPA', NULL),
    ('PRR01_MAPA', 'Mapa oferty', 'id, id_kro_zlec, origin_adr0, destin_adr0, destin1_adr0, destin2_adr0', 'kraty.kr_mapy', 'id_kro_zlec = :MASTER.id', 'id', true, true, true, NULL, 'TBSTD,TBPRR01_MAPA'),
    ('PRR02_MAPA', 'Mapa zlecenia', 'id, id_kr_zlec, origin_adr0, destin_adr0, destin1_adr0, destin2_adr0', 'kraty.kr_mapy', 'id_kr_zlec = :MASTER.id', 'id', true, true, true, NULL, 'TBSTD,TBPRR02_MAPA');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRR01', 'PRR02');
-- The map panels: the master's id kept in a new row, the addresses edited on the panel, the combos on
-- its tool strip (their first value is the one set).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, x, y, width, height, cb_select, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit, c.x, c.y, c.width, c.height, c.cb_select, c.def_fun, c.def_fun_par
FROM iksys.a1 a, (VALUES
    (1, 'id', 'id', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (2, 'id_kr_zlec', 'id_kr_zlec', NULL, NULL, NULL, NULL, NULL, NULL, 'Master', 'id'),
    (3, 'origin_adr0', 'Adres A', 'E', 100, 20, 320, 22, NULL, NULL, NULL),
    (4, 'destin_adr0', 'Adres B', 'E', 100, 45, 320, 22, NULL, NULL, NULL),
    (5, 'destin1_adr0', 'Adres C', 'E', 100, 70, 320, 22, NULL, NULL, NULL),
    (6, 'destin2_adr0', 'Adres D', 'E', 100, 95, 320, 22, NULL, NULL, NULL),
    (7, 'mapazoom', 'Powiększenie', 'C', NULL, NULL, 60, NULL, 'SELECT v, v AS k FROM (VALUES (''10''), (''12''), (''14'')) t (v)', NULL, NULL),
    (8, 'mapasizex', 'Szerokość', 'C', NULL, NULL, 70, NULL, 'SELECT v, v AS k FROM (VALUES (''640''), (''800''), (''1000'')) t (v)', NULL, NULL),
    (9, 'mapasizey', 'Wysokość', 'C', NULL, NULL, 70, NULL, 'SELECT v, v AS k FROM (VALUES (''640''), (''800''), (''1000'')) t (v)', NULL, NULL))
    c (lp, name, tekst, edit, x, y, width, height, cb_select, def_fun, def_fun_par)
WHERE a.object_name = 'PRR02_MAPA' OR a.object_name = 'PRR01_MAPA' AND c.name <> 'id_kr_zlec';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT id, 2, 'id_kro_zlec', 'id_kro_zlec', 'TextBox', 'Master', 'id' FROM iksys.a1 WHERE object_name = 'PRR01_MAPA';

-- The menu items under the module form's orders, the tabs holding the panels, the map panels on the
-- tab below them (a1.tabs), following the current row.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRR01', 'MenuItem', 'Oferty krat', 'OpenTab', 'TABPRR01|'),
    ('MMPRR02', 'MenuItem', 'Zlecenia krat', 'OpenTab', 'TABPRR02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1ZAM', 'MMPRR01', 90), ('MMM1', 'MMM1ZAM', 'MMPRR02', 91),
    ('TABPRR01', NULL, 'PRR01', 1), ('TABPRR02', NULL, 'PRR02', 1),
    ('PRR01_MAPA', NULL, 'PRR01_MAPA', 1), ('PRR02_MAPA', NULL, 'PRR02_MAPA', 1);
WITH t (strip, item, tekst, click, par) AS (VALUES
    ('TBPRR01_MAPA', 'M1PRR01MAPAOBL', 'Oblicz trasę', 'RunAlgor', 'PRR02MAPAOBL|0'),
    ('TBPRR01_MAPA', 'M1PRR01MAPADRUK', 'Drukuj mapę', 'RunAlgor', 'PRR02MAPADRUK|0'),
    ('TBPRR02_MAPA', 'M1PRR02MAPAOBL', 'Oblicz trasę', 'RunAlgor', 'PRR02MAPAOBL|0'),
    ('TBPRR02_MAPA', 'M1PRR02MAPADRUK', 'Drukuj mapę', 'RunAlgor', 'PRR02MAPADRUK|0')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, 'ToolButton', tekst, click, par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, row_number() OVER (PARTITION BY strip) FROM t;
