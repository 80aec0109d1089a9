-- Gratings (part 008, CalleMex's PRR01 with LanraVan's field rules): the offers (PRR01,
-- kraty.kro_zlec) edited on their panel. Editing an offer (A06) shows what kraty.of_valid says of it
-- and, on a locked offer (status 1), makes read-only the columns its parameter row lists; saving
-- (A09) checks the prices (kraty.cena_valid) and the dates; the field rules set the validity date,
-- the delivery terms and clear the customer kind.

-- The offer's fields its rules read and write: status (1 locked), dates, numbers, transport and
-- delivery terms, the address, the currency and the three calculations (type, amount).
ALTER TABLE kraty.kro_zlec ADD COLUMN IF NOT EXISTS status smallint NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS data_zlec date, ADD COLUMN IF NOT EXISTS data_waznosci date,
    ADD COLUMN IF NOT EXISTS data_zadana date, ADD COLUMN IF NOT EXISTS data_potwierdzenia date,
    ADD COLUMN IF NOT EXISTS rok_kal integer, ADD COLUMN IF NOT EXISTS id_kr_rejestry_ofert bigint,
    ADD COLUMN IF NOT EXISTS nr_oferty integer, ADD COLUMN IF NOT EXISTS nr_podoferty text,
    ADD COLUMN IF NOT EXISTS nr_zlec integer, ADD COLUMN IF NOT EXISTS nr_podzlec integer,
    ADD COLUMN IF NOT EXISTS nr_zlec_obcy text, ADD COLUMN IF NOT EXISTS zlepr char(1),
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_kro_zlec bigint,
    ADD COLUMN IF NOT EXISTS transport_nasz boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS transport_wlasny boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS warunki_dostawy text,
    ADD COLUMN IF NOT EXISTS ulica text, ADD COLUMN IF NOT EXISTS transport_osoba text, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS sort_cena smallint,
    ADD COLUMN IF NOT EXISTS typ_kalk smallint, ADD COLUMN IF NOT EXISTS kwota numeric(14,2),
    ADD COLUMN IF NOT EXISTS typ_kalk_k smallint, ADD COLUMN IF NOT EXISTS kwota_k numeric(14,2),
    ADD COLUMN IF NOT EXISTS typ_kalk_s smallint, ADD COLUMN IF NOT EXISTS kwota_s numeric(14,2);
-- The offers' registers (PRR01's save names an offer by number/sub-number/register/year).
CREATE TABLE IF NOT EXISTS kraty.kr_rejestry_ofert (id bigserial PRIMARY KEY, rejestr text);
-- The calculation's parameters: for a field (nazwa_pola) of a kind (typ, e.g. 'CC') and group, a
-- value and what is shown (display). A panel's row (nazwa_pola = the panel's name) lists in display
-- the columns ('$col$,$col$') a locked row keeps read-only (PRR01.A06, PRR01D, PRR01SPEC, PRR06).
CREATE TABLE IF NOT EXISTS kraty.parametry_kalkulacji_spec (
    id bigserial PRIMARY KEY, nazwa_pola text NOT NULL, typ text, grupa text, wartosc text, display text, lporz integer);

-- What editing an offer says of it (PRR01.A06 shows a non-empty text): an offer whose validity date
-- has passed; empty otherwise.
CREATE OR REPLACE FUNCTION kraty.of_valid(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Oferta nieważna od ' || to_char(data_waznosci + 1, 'YYYY-MM-DD')
        FROM kraty.kro_zlec WHERE id = _id AND data_waznosci < current_date), '')
$$;

-- The price settings' check at an offer's save (PRR01.A09, PRR01SPECWYC.A09): calculation types 1
-- and 3 are the ones with an amount (PRR01_typ_kalk_s shows and focuses it for them), so each of the
-- three calculations (the grating, k, s) of such a type needs its amount; empty when all are set.
CREATE OR REPLACE FUNCTION kraty.cena_valid(_sort_cena integer, _typ_cennik integer, _typ_kalk integer, _kwota numeric,
    _typ_kalk_k integer, _kwota_k numeric, _typ_kalk_s integer, _kwota_s numeric) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT coalesce(string_agg('Uzupełnij kwotę kalkulacji ' || k.nazwa, E'\n' ORDER BY k.lp), '')
    FROM (VALUES (1, 'kwota', _typ_kalk, _kwota), (2, 'kwota_k', _typ_kalk_k, _kwota_k), (3, 'kwota_s', _typ_kalk_s, _kwota_s)) k (lp, nazwa, typ, kwota)
    WHERE k.typ IN (1, 3) AND k.kwota IS NULL
$$;

-- The panels' columns their rules read (cv: the column's rule PANEL_column runs when it changes).
CREATE TEMP TABLE m1_cols (panel text, name text, cv boolean, ord serial);
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('PRR01', 'status', false), ('PRR01', 'rok_kal', false), ('PRR01', 'id_kr_rejestry_ofert', false),
    ('PRR01', 'nr_oferty', true), ('PRR01', 'nr_podoferty', false), ('PRR01', 'zlepr', false), ('PRR01', 'id_kontr_perso', false),
    ('PRR01', 'id_kro_zlec', false), ('PRR01', 'nr_zlec_obcy', false), ('PRR01', 'nr_zlec', false), ('PRR01', 'nr_podzlec', false),
    ('PRR01', 'data_zlec', true), ('PRR01', 'data_waznosci', false), ('PRR01', 'data_zadana', false),
    ('PRR01', 'data_potwierdzenia', false), ('PRR01', 'transport_nasz', true), ('PRR01', 'transport_wlasny', true),
    ('PRR01', 'warunki_dostawy', false), ('PRR01', 'ulica', false), ('PRR01', 'transport_osoba', true), ('PRR01', 'id_ks_waluta', true), ('PRR01', 'sort_cena', false),
    ('PRR01', 'typ_kalk', false), ('PRR01', 'kwota', false), ('PRR01', 'typ_kalk_k', false), ('PRR01', 'kwota_k', false),
    ('PRR01', 'typ_kalk_s', false), ('PRR01', 'kwota_s', false);
-- Already shipped columns whose rule now runs.
INSERT INTO m1_cols (panel, name, cv) VALUES ('PRR01', 'typ_cennik', true);
SELECT m1_kolumny_paneli();

-- The offers are edited (not added: adding asks for the year on a tool strip; deleting is refused
-- by A11) with the standard tool strip.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD' WHERE object_name = 'PRR01';
-- The offer's and the order's side buttons (B<script>), built beside the grid and moved by the panel's
-- open (PRR01.A00, PRR02.A00) next to the edit fields transport_telefon and kwota_d_s: the transport
-- surcharge, marking and unmarking; what BPRR01KONTR, BPRR01KONTRW and BPRR02KONTR start is not in the code.
-- (A panel with edit fields builds its tabs as they are first shown, captioned from the panel named as the
-- tab's definition: PRR01's and PRR02's tab definitions are named after their panels, 113 and 156.)
UPDATE iksys.a2 SET grid_edit = 'E', x = 130, y = f.y, width = f.width, height = 22 FROM iksys.a1 a,
    (VALUES ('PRR01', 'transport_telefon', 10, 150), ('PRR01', 'kwota_d_s', 40, 100), ('PRR02', 'transport_telefon', 10, 150)) f (panel, name, y, width)
WHERE a.id = a2.id_a1 AND a.object_name = f.panel AND a2.mapping_name = f.name;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, x, y, width, height) VALUES
    ('BPRR01KONTR', 'Button', NULL, NULL, NULL, 290, 10, 30, 22),
    ('BPRR01KONTRW', 'Button', NULL, NULL, NULL, 325, 10, 30, 22),
    ('BPRR01DODT', 'Button', 'Dodatek dla transportu', 'RunAlgor', 'PRR01DODT|0', 360, 10, 160, 22),
    ('BPRR01BLOK', 'Button', 'Zaznacz', 'RunAlgor', 'PRR01BLOK|0', 240, 40, 120, 22),
    ('BPRR01BLOKA', 'Button', 'Usuń zaznaczenie', 'RunAlgor', 'PRR01BLOKA|0', 365, 40, 140, 22),
    ('BPRR02KONTR', 'Button', NULL, NULL, NULL, 290, 10, 30, 22);
-- Beside the grid, each narrows it to the panel's width less its own; the panels get a form's width.
UPDATE iksys.a1 SET width = 1000 WHERE object_name IN ('PRR01', 'PRR02');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TABPRR01', 'PRR01', 'BPRR01KONTR', 2), ('TABPRR01', 'PRR01', 'BPRR01KONTRW', 3), ('TABPRR01', 'PRR01', 'BPRR01DODT', 4),
    ('TABPRR01', 'PRR01', 'BPRR01BLOK', 5), ('TABPRR01', 'PRR01', 'BPRR01BLOKA', 6), ('TABPRR02', 'PRR02', 'BPRR02KONTR', 2);

-- The gratings' price lists (kraty.sl_cennik, PRS07SZUKAJ): the standard list (PRS07Z), the
-- contractors' (PRS07K), in currency (PRS07W), the contractors' in currency (PRS07KW) and the
-- warehouse's (PRS07M), each searched by its tool strip's fields (kind, length, width, mesh x and y,
-- connecting and bearing bar index), whose text change (PANEL_a...: A05) runs the search into the grid.
CREATE TABLE IF NOT EXISTS kraty.sl_cennik (
    id bigserial PRIMARY KEY, rodzaj text, oczkox integer, oczkoy integer, dlugosc numeric(14,2), szerokosc numeric(14,2),
    dlugl numeric(14,2), id_mg_slin_nosny bigint, serratednosny boolean, id_mg_slin_laczacy bigint, id_kontr_perso bigint,
    id_ks_waluta bigint, magazyn boolean, cennik_kontr_rodzaj text);
-- The text as an integer or numeric, the default (itself a text) where it is not one.
CREATE OR REPLACE FUNCTION public.valid_integer(_v text, _def text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE WHEN trim(_v) ~ '^[-+]?[0-9]+$' THEN trim(_v) ELSE _def END)::integer
$$;
CREATE OR REPLACE FUNCTION public.valid_numeric(_v text, _def text) RETURNS numeric LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE WHEN replace(trim(_v), ',', '.') ~ '^[-+]?[0-9]+(\.[0-9]*)?$' THEN replace(trim(_v), ',', '.') ELSE _def END)::numeric
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, av_algor) VALUES
    ('PRS07Z', 'Cennik krat', '*, id_kontr_perso AS f_id_kontr_perso', 'kraty.sl_cennik', 'id_kontr_perso IS NULL AND id_ks_waluta IS NULL AND NOT coalesce(magazyn, false)', 'rodzaj, oczkox, oczkoy', false, false, false),
    ('PRS07K', 'Cennik krat kontrahentów', '*, id_kontr_perso AS f_id_kontr_perso', 'kraty.sl_cennik', 'id_kontr_perso IS NOT NULL AND id_ks_waluta IS NULL AND NOT coalesce(magazyn, false)', 'rodzaj, oczkox, oczkoy', false, false, false),
    ('PRS07W', 'Cennik krat walutowy', '*, id_kontr_perso AS f_id_kontr_perso', 'kraty.sl_cennik', 'id_kontr_perso IS NULL AND id_ks_waluta IS NOT NULL AND NOT coalesce(magazyn, false)', 'rodzaj, oczkox, oczkoy', false, false, false),
    ('PRS07KW', 'Cennik krat kontrahentów walutowy', '*, id_kontr_perso AS f_id_kontr_perso', 'kraty.sl_cennik', 'id_kontr_perso IS NOT NULL AND id_ks_waluta IS NOT NULL AND NOT coalesce(magazyn, false)', 'rodzaj, oczkox, oczkoy', false, false, false),
    ('PRS07M', 'Cennik krat magazynowych', '*, id_kontr_perso AS f_id_kontr_perso', 'kraty.sl_cennik', 'id_kontr_perso IS NULL AND id_ks_waluta IS NULL AND coalesce(magazyn, false)', 'rodzaj, oczkox, oczkoy', false, false, false);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit FROM iksys.a1 a, (VALUES
    (1, 'id', 'id', NULL), (2, 'rodzaj', 'Rodzaj', 'G'), (3, 'oczkox', 'Oczko X', 'G'), (4, 'oczkoy', 'Oczko Y', 'G'),
    (5, 'dlugosc', 'Długość', 'G'), (6, 'szerokosc', 'Szerokość', 'G'), (7, 'dlugl', 'dlugl', 'G'), (8, 'id_mg_slin_nosny', 'id_mg_slin_nosny', NULL),
    (9, 'serratednosny', 'serratednosny', 'G'), (10, 'id_mg_slin_laczacy', 'id_mg_slin_laczacy', NULL), (11, 'id_kontr_perso', 'id_kontr_perso', NULL),
    (12, 'f_id_kontr_perso', 'f_id_kontr_perso', NULL), (13, 'id_ks_waluta', 'id_ks_waluta', NULL), (14, 'magazyn', 'magazyn', NULL),
    (15, 'cennik_kontr_rodzaj', 'cennik_kontr_rodzaj', 'G')) c (lp, name, tekst, edit)
WHERE a.object_name IN ('PRS07Z', 'PRS07K', 'PRS07W', 'PRS07KW', 'PRS07M');
-- The search fields on each list's tool strip (TBPANEL: PANEL_<field>); the standard and warehouse
-- lists name the length and width of a mat (adlugl, aszerb).
UPDATE iksys.a1 SET "ToolStrips" = 'TB' || object_name WHERE object_name IN ('PRS07Z', 'PRS07K', 'PRS07W', 'PRS07KW', 'PRS07M');
WITH t (strip, item, hint, lp) AS (
    SELECT 'TB' || p.panel, p.panel || '_' || CASE WHEN p.panel IN ('PRS07Z', 'PRS07M') AND f.name = 'adlugosc' THEN 'adlugl'
        WHEN p.panel IN ('PRS07Z', 'PRS07M') AND f.name = 'aszerokosc' THEN 'aszerb' ELSE f.name END, f.hint, f.lp
    FROM (VALUES ('PRS07Z'), ('PRS07K'), ('PRS07W'), ('PRS07KW'), ('PRS07M')) p (panel),
        (VALUES (1, 'arodzaj', 'Rodzaj'), (2, 'adlugosc', 'Długość'), (3, 'aszerokosc', 'Szerokość'), (4, 'aoczkox', 'Oczko X'),
        (5, 'aoczkoy', 'Oczko Y'), (6, 'alaczacy', 'Łączący'), (7, 'anosny', 'Nośny')) f (lp, name, hint)),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) SELECT item, 'ToolText', '', hint FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT strip, NULL, item, lp FROM t;
-- On the module form's menu in the gratings' sub-menu (a sub-menu's items come after it in lpfor).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMM1KRATY', 'MenuItem', 'Kraty', NULL, NULL),
    ('MMPRS07Z', 'MenuItem', 'Cennik krat', 'OpenTab', 'TABPRS07Z|'),
    ('MMPRS07K', 'MenuItem', 'Cennik krat kontrahentów', 'OpenTab', 'TABPRS07K|'),
    ('MMPRS07W', 'MenuItem', 'Cennik krat walutowy', 'OpenTab', 'TABPRS07W|'),
    ('MMPRS07KW', 'MenuItem', 'Cennik krat kontrahentów walutowy', 'OpenTab', 'TABPRS07KW|'),
    ('MMPRS07M', 'MenuItem', 'Cennik krat magazynowych', 'OpenTab', 'TABPRS07M|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', NULL, 'MMM1KRATY', 7), ('MMM1', 'MMM1KRATY', 'MMPRS07Z', 81), ('MMM1', 'MMM1KRATY', 'MMPRS07K', 82),
    ('MMM1', 'MMM1KRATY', 'MMPRS07W', 83), ('MMM1', 'MMM1KRATY', 'MMPRS07KW', 84), ('MMM1', 'MMM1KRATY', 'MMPRS07M', 85),
    ('TABPRS07Z', NULL, 'PRS07Z', 1), ('TABPRS07K', NULL, 'PRS07K', 1), ('TABPRS07W', NULL, 'PRS07W', 1),
    ('TABPRS07KW', NULL, 'PRS07KW', 1), ('TABPRS07M', NULL, 'PRS07M', 1);

-- The shipments to the galvanizing plant (PRR06) and their returns (PRR08) found by an order's
-- number on their tool strips (PRR06_find, PRR08_find: A05 at a text change), within the year
-- chosen there (PRR06_rok_kal; PRR08's own field).
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS datautw date, ADD COLUMN IF NOT EXISTS datawyk date,
    ADD COLUMN IF NOT EXISTS nr_rejestracyjny text, ADD COLUMN IF NOT EXISTS id_kontr_odbiorcy bigint,
    ADD COLUMN IF NOT EXISTS id_kontroler bigint, ADD COLUMN IF NOT EXISTS id_kurier bigint, ADD COLUMN IF NOT EXISTS nr_przesylki text;
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS datautw date, ADD COLUMN IF NOT EXISTS nr_rejestracyjny text,
    ADD COLUMN IF NOT EXISTS id_kontroler bigint, ADD COLUMN IF NOT EXISTS wyjazd date, ADD COLUMN IF NOT EXISTS id_kurier bigint,
    ADD COLUMN IF NOT EXISTS nr_przesylki text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, hint) VALUES
    ('PRR06_find', 'ToolText', '', 'Szukaj'), ('PRR08_rok_kal', 'ToolText', '', 'Rok'), ('PRR08_find', 'ToolText', '', 'Szukaj');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR06', NULL, 'PRR06_find', 2), ('TBPRR08', NULL, 'PRR08_rok_kal', -2), ('TBPRR08', NULL, 'PRR08_find', -1);

-- The gratings' contractors (KONTRKRA) searched by short name, tax number and contractor number on
-- the tool strip (KONTRKRA_askrot, _anip, _anumer: A05 at a text change), in the gratings' sub-menu.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS i_dnizaplaty integer,
    ADD COLUMN IF NOT EXISTS k_zadluzenia numeric(14,2), ADD COLUMN IF NOT EXISTS p_rabatu numeric(6,2),
    ADD COLUMN IF NOT EXISTS id_mg_cennik bigint, ADD COLUMN IF NOT EXISTS d_koncesji date, ADD COLUMN IF NOT EXISTS jmiar_przel boolean;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, av_algor) VALUES
    ('KONTRKRA', 'Kontrahenci krat', 'id, prefix, nip, nr_kontr, skrot, nazwa1, ulica, kod, poczta, miejsce, kraj', 'kontr', NULL, 'nip', false, false, false);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.edit FROM iksys.a1 a, (VALUES
    (1, 'id', 'id', NULL), (2, 'prefix', 'Prefiks', 'G'), (3, 'nip', 'NIP', 'G'), (4, 'nr_kontr', 'Numer', 'G'), (5, 'skrot', 'Skrót', 'G'),
    (6, 'nazwa1', 'Nazwa', 'G'), (7, 'ulica', 'Ulica', 'G'), (8, 'kod', 'Kod', 'G'), (9, 'poczta', 'Poczta', 'G'), (10, 'miejsce', 'Miejscowość', 'G'),
    (11, 'kraj', 'Kraj', 'G')) c (lp, name, tekst, edit)
WHERE a.object_name = 'KONTRKRA';
UPDATE iksys.a1 SET "ToolStrips" = 'TBKONTRKRA' WHERE object_name = 'KONTRKRA';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMKONTRKRA', 'MenuItem', 'Kontrahenci krat', 'OpenTab', 'TABKONTRKRA|', NULL),
    ('KONTRKRA_askrot', 'ToolText', '', NULL, NULL, 'Skrót'), ('KONTRKRA_anip', 'ToolText', '', NULL, NULL, 'NIP'),
    ('KONTRKRA_anumer', 'ToolText', '', NULL, NULL, 'Numer');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1KRATY', 'MMKONTRKRA', 86), ('TABKONTRKRA', NULL, 'KONTRKRA', 1),
    ('TBKONTRKRA', NULL, 'KONTRKRA_askrot', 1), ('TBKONTRKRA', NULL, 'KONTRKRA_anip', 2), ('TBKONTRKRA', NULL, 'KONTRKRA_anumer', 3);
