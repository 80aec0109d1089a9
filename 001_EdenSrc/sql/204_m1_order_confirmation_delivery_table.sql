-- An outside order's confirmation (part 008, CyvoDor's OR02_potwierdzone on OR02, shipped with av_algor on by
-- 130): ticking `potwierdzone` asks produkcja.potwierdzenie_zamowienia about the order's project; a text back
-- refuses (the tick is taken back and the text shown), an empty one lets it through, and the first confirmation
-- keeps its date and the user who gave it.
-- written from its callers: 008 CyvoDor/OR02_potwierdzone.cs, TorneVex/PRO01ZAMN1_potwierdzone.cs
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS potwierdzone boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS d_potwierdzenia date;
UPDATE iksys.a1 SET _select = _select || ', id_projekt, potwierdzone, d_potwierdzenia, os_potwierdzajaca' WHERE object_name = 'OR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, c.cls, c.name = 'potwierdzone' FROM iksys.a1 a,
    (VALUES (30, 'id_projekt', 'Projekt', 'TextBox'), (31, 'potwierdzone', 'Potwierdzone', 'CheckBox'),
            (32, 'd_potwierdzenia', 'Data potwierdzenia', 'TextBox'), (33, 'os_potwierdzajaca', 'Potwierdził', 'TextBox')) c (lp, name, tekst, cls)
WHERE a.object_name = 'OR02';
-- The order's project may be confirmed while it is open: a closed project (status 100, as mg.valid_insert2 and
-- produkcja.uprawnienia treat it) gives the refusal's text; an order without a project passes.
CREATE OR REPLACE FUNCTION produkcja.potwierdzenie_zamowienia(_id_projekt bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Projekt zamknięty' FROM produkcja.projekt WHERE id = _id_projekt AND status = 100), '')
$$;

-- A shipment's table of orders for the customer (part 008, KrFunkcje's BPRR06KSPECDRUK5 "Tabelka WZ" on the deliveries
-- PRR06KSPEC below the shipments PRR06, which ships them in 139): a spreadsheet `<year>_WZ_<number>.xls` in the user's
-- folder, one row an order whose packages the shipment carries: the order's number and sub-number, the outside order's
-- number, the pieces in those packages, the pallets they lie on, their weight (the shipment line's), remarks (left for
-- the customer), the packages' numbers, and of the order's packages those not on any shipment of the kind yet and all.
-- The button reads the shipment's year and number (`lporz`) from PRR06.
-- written from its caller: 008 KrFunkcje/BPRR06KSPECDRUK5.cs (the result's columns); the joins as 017's BPRR06KSPECDRUK4
ALTER TABLE kraty.kr_zlec ADD COLUMN IF NOT EXISTS nr_zlec_obcy text;
UPDATE iksys.a1 SET _select = _select || ', lporz' WHERE object_name = 'PRR06';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a1.id), 'lporz', 'Numer', 'TextBox' FROM iksys.a1 WHERE object_name = 'PRR06';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BPRR06KSPECDRUK5', 'ToolButton', 'Tabelka WZ', 'RunAlgor', 'BPRR06KSPECDRUK5|1');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR06KSPEC', NULL, 'M1BPRR06KSPECDRUK5', 210);
CREATE OR REPLACE FUNCTION kraty.wys_klient_tabelka(_id bigint) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    WITH s AS (
        SELECT DISTINCT p.id, p.paczkanr, p.id_kr_zlec, wp.id AS paleta, ws.waga1
        FROM kraty.kr_wysylki w
        JOIN kraty.kr_wysylki_kontr wk ON wk.id_kr_wysylki = w.id
        JOIN kraty.kr_wysylki_palety wp ON wp.id_kr_wysylki_kontr = wk.id
        JOIN kraty.kr_wysylki_spec ws ON ws.id_kr_wysylki_palety = wp.id
        JOIN kraty.kr_paczki p ON p.id = ws.id_kr_paczki
        WHERE w.id = _id)
    SELECT z.rok_kal || '/' || coalesce(r.rejestr, '') || '/' || lpad(z.nr_zlec::text, 5, '0'), z.nr_podzlec::text, z.nr_zlec_obcy,
        (SELECT coalesce(sum(ps.ilosc), 0)::integer FROM kraty.kr_paczki_spec ps WHERE ps.id_kr_paczki IN (SELECT id FROM s WHERE s.id_kr_zlec = z.id)),
        count(DISTINCT s.paleta)::integer, coalesce(sum(s.waga1), 0)::numeric, ''::text,
        string_agg(DISTINCT s.paczkanr::text, ', '),
        (SELECT count(*) FROM kraty.kr_paczki p2 WHERE p2.id_kr_zlec = z.id AND NOT EXISTS (
            SELECT 1 FROM kraty.kr_wysylki_spec ws2 JOIN kraty.kr_wysylki_palety wp2 ON wp2.id = ws2.id_kr_wysylki_palety
            JOIN kraty.kr_wysylki_kontr wk2 ON wk2.id = wp2.id_kr_wysylki_kontr JOIN kraty.kr_wysylki w2 ON w2.id = wk2.id_kr_wysylki
            WHERE ws2.id_kr_paczki = p2.id AND w2.ocynkownia IS NOT DISTINCT FROM (SELECT ocynkownia FROM kraty.kr_wysylki WHERE id = _id)))::text,
        (SELECT count(*) FROM kraty.kr_paczki p2 WHERE p2.id_kr_zlec = z.id)::text
    FROM s JOIN kraty.kr_zlec z ON z.id = s.id_kr_zlec LEFT JOIN kraty.kr_rejestry_zlec r ON r.id = z.id_kr_rejestry_zlec
    GROUP BY z.id, r.rejestr
    ORDER BY z.rok_kal, r.rejestr, z.nr_zlec, z.nr_podzlec
$$;

-- The offer's map (PRR01_MAPA, on the tab below PRR01, shipped by 113): its route's addresses copied in by KrFunkcje's
-- PRR01_MAPA_S "Adres siedziby" (the firm's own address, iksys.nf_cnf's latest row, as the route's start),
-- PRR01_MAPA_K "Adres kontrahenta" (the offer's contractor's address) and PRR01_MAPA_W "Adres wysyłki" (the offer's own
-- delivery address; refused without a contractor or street), each as the route's destination. kraty.kopiujadres writes
-- the order's map row (made when it has none) and returns its id, which the map's grid is positioned on. The order's
-- map PRR02_MAPA does not take them: the orders' table kraty.kr_zlec holds no contractor or town.
-- written from its callers: 008 KrFunkcje/PRR01_MAPA_K.cs, PRR01_MAPA_S.cs, PRR01_MAPA_W.cs; 001 MyMapsApi.cs
CREATE OR REPLACE FUNCTION kraty.kopiujadres(_id bigint, _rodzaj text, _tabela text) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
    _adres text;
    _mapa bigint;
BEGIN
    IF _rodzaj = 'S' THEN
        SELECT concat_ws(', ', nullif(trim(concat_ws(' ', ulica, numer)), ''), nullif(trim(concat_ws(' ', kodpo, coalesce(miejscowosc, poczta))), ''), kraj)
        INTO _adres FROM iksys.nf_cnf ORDER BY id DESC LIMIT 1;
    ELSIF _rodzaj = 'K' THEN
        EXECUTE format('SELECT concat_ws('', '', k.ulica, nullif(trim(concat_ws('' '', k.kod, k.miejsce)), ''''), k.kraj)
            FROM %s z JOIN kontr_perso kp ON kp.id = z.id_kontr_perso JOIN kontr k ON k.id = kp.id_kontr WHERE z.id = $1', _tabela::regclass)
        INTO _adres USING _id;
    ELSE
        EXECUTE format('SELECT concat_ws('', '', z.ulica, nullif(trim(concat_ws('' '', z.kod, z.miejsce)), ''''), z.kraj) FROM %s z WHERE z.id = $1', _tabela::regclass)
        INTO _adres USING _id;
    END IF;
    IF _tabela = 'kraty.kro_zlec' THEN
        SELECT id INTO _mapa FROM kraty.kr_mapy WHERE id_kro_zlec = _id ORDER BY id LIMIT 1;
        IF _mapa IS NULL THEN
            INSERT INTO kraty.kr_mapy (id_kro_zlec) VALUES (_id) RETURNING id INTO _mapa;
        END IF;
    ELSE
        SELECT id INTO _mapa FROM kraty.kr_mapy WHERE id_kr_zlec = _id ORDER BY id LIMIT 1;
        IF _mapa IS NULL THEN
            INSERT INTO kraty.kr_mapy (id_kr_zlec) VALUES (_id) RETURNING id INTO _mapa;
        END IF;
    END IF;
    IF _rodzaj = 'S' THEN
        UPDATE kraty.kr_mapy SET origin_adr0 = _adres WHERE id = _mapa;
    ELSE
        UPDATE kraty.kr_mapy SET destin_adr0 = _adres WHERE id = _mapa;
    END IF;
    RETURN _mapa;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PRR01MAPAS', 'ToolButton', 'Adres siedziby', 'RunAlgor', 'PRR01_MAPA_S|0'),
    ('M1PRR01MAPAK', 'ToolButton', 'Adres kontrahenta', 'RunAlgor', 'PRR01_MAPA_K|0'),
    ('M1PRR01MAPAW', 'ToolButton', 'Adres wysyłki', 'RunAlgor', 'PRR01_MAPA_W|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR01_MAPA', NULL, 'M1PRR01MAPAS', 4), ('TBPRR01_MAPA', NULL, 'M1PRR01MAPAK', 5), ('TBPRR01_MAPA', NULL, 'M1PRR01MAPAW', 6);

-- The shipments to customers (PRR06K, sub-menu Kraty; CalleMex's PRR06K with av_algor on): the shipments that do not go
-- to the galvanizing plant, of the year typed on the tool strip; adding is refused while the year is "." (A04), a
-- shipment sent to the customer (status 1) is neither edited (A06) nor deleted (A11); LanraVan's PRR06K_find (A05 at a
-- text change) lists the year's shipments carrying a package or an extra of the order number typed (number_sub-number,
-- from its start). A new row is not one to the galvanizing plant. A shipping date typed (PRR06K_datawys, A02) is checked
-- by kraty.validacja against the gratings' month lock (F1's BKF33 keeps it, kraty.blokmc): a date in a month up to
-- the locked one is refused with the lock's month named; an empty date or no lock passes.
-- written from its callers: 008 CalleMex/PRR06K.cs, LanraVan/PRR06K_find.cs, LanraVan/PRR06K_datawys.cs; 006 Ksiegowosc/BKF33.cs
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki_dodatki (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki_dodatki ADD COLUMN IF NOT EXISTS id_kr_wysylki_kontr bigint, ADD COLUMN IF NOT EXISTS id_kr_zlec bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR06K', 'Wysyłki do klienta', 'id, status, rok_kal, lporz, datautw, datawys, nr_rejestracyjny, id_kontroler, k_transport, opis, id_kurier, nr_przesylki, ocynkownia',
        'kraty.kr_wysylki', 'NOT ocynkownia', 'rok_kal, lporz', true, true, true, true, 'TBSTD,TBPRR06K');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE c.name WHEN 'ocynkownia' THEN 'Select' END, CASE c.name WHEN 'ocynkownia' THEN 'SELECT false' END,
    c.name = 'datawys'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR06K';
CREATE OR REPLACE FUNCTION kraty.validacja(_id bigint, _data text, _pole text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Blokada ustawiona jest do miesiąca ' || p.parametr || ' - ' || _pole || ' ' || _data::date || ' niedozwolona'
        FROM firma_slownik f JOIN firma_slownik_poz p ON p.id_firma_slownik = f.id
        WHERE f.kods = 'KRATYBLOKM' AND p.parametr IS NOT NULL AND to_char(_data::date, 'YYYY-MM') <= p.parametr LIMIT 1), '')
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRR06K', 'MenuItem', 'Wysyłki do klienta', 'OpenTab', 'TABPRR06K|', NULL),
    ('PRR06K_rok_kal', 'ToolText', '', NULL, NULL, 'Rok'), ('PRR06K_find', 'ToolText', '', NULL, NULL, 'Szukaj');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1KRATY', 'MMPRR06K', 97), ('TABPRR06K', NULL, 'PRR06K', 1),
    ('TBPRR06K', NULL, 'PRR06K_rok_kal', 0), ('TBPRR06K', NULL, 'PRR06K_find', 1);
