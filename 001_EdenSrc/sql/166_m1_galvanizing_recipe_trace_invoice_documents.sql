-- Part 008's jobs of folders OcFunkcje, PrilaTro and SprzFunkcje (issue 57): a hanging's recipe file (BOCR03G on
-- OCR03), the galvanizing goods' trace (OCP05 with its tool-strip searches) and a warehouse document added to an
-- invoice (DODANIEWZ on SR01DODWZ), with the server functions they call, written from those callers.

-- BOCR03G ("Czy wygenerować plik CSV z recepturą do Automatyki ?"): the current hanging's recipe, once its traverse
-- is chosen and its hanging finished, written for the line's automation into the DKRECEPTURY folder as
-- '<traverse number>-RCP.csv' (times in seconds, speeds scaled); the hanging is stamped as sent and the send logged.
-- A recipe sent already is sent again only when confirmed.
-- written from its caller: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR03G.cs
ALTER TABLE ocynk.oc_podwieszanie_receptura ADD COLUMN IF NOT EXISTS t_odtluszczanie_ociek numeric, ADD COLUMN IF NOT EXISTS t_trawienie_ociek numeric,
    ADD COLUMN IF NOT EXISTS t_odcynkowania numeric, ADD COLUMN IF NOT EXISTS t_odcynkowania_ociek numeric, ADD COLUMN IF NOT EXISTS t_topik numeric,
    ADD COLUMN IF NOT EXISTS t_topik_ociek numeric, ADD COLUMN IF NOT EXISTS v_zanurzania numeric, ADD COLUMN IF NOT EXISTS v_wyciagania numeric,
    ADD COLUMN IF NOT EXISTS nachylenie numeric, ADD COLUMN IF NOT EXISTS pompowanie boolean, ADD COLUMN IF NOT EXISTS odcynkowanie boolean,
    ADD COLUMN IF NOT EXISTS odcynkowanie_cynkowanie boolean;
UPDATE iksys.a1 SET _select = _select || ', data_send' WHERE object_name = 'OCR03' AND _select NOT LIKE '%data_send%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 50, 'data_send', 'data_send', 'TextBox' FROM iksys.a1 WHERE object_name = 'OCR03';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1BOCR03G', 'ToolButton', 'Wyślij recepturę', 'RunAlgor', 'BOCR03G|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR03', NULL, 'M1BOCR03G', 10);

-- OCP05 (the galvanizing goods traced): each of its tool-strip fields (a receipt's number, a line's number, a tag
-- number, a package's code, a gratings order's number, a package's number), as typed, runs OCP05_szukaj, which lists
-- what ocynk.szukaj finds: for each receipt line matched, its receipt, its hangings on a traverse (start and end)
-- and its unloading, in that order and by date. An empty field does not narrow the search; the tab opens empty.
-- A receipt line's package (id_kr_paczki, the code OCR03SPEC_kod_paczki scans) gives its gratings order and the
-- shipment that took it.
-- written from its callers: 008_QualaTroAlgorM1/src/PrilaTro/OCP05_szukaj.cs, OCP05_*.cs, OCR03SPEC_kod_paczki.cs
ALTER TABLE ocynk.oc_przyjecie_spec ADD COLUMN IF NOT EXISTS id_kr_paczki bigint;
ALTER TABLE ocynk.oc_podwieszanie_spec ADD COLUMN IF NOT EXISTS id_oc_przyjecie_spec bigint;
ALTER TABLE kraty.kr_wysylki_spec ADD COLUMN IF NOT EXISTS id_kr_wysylki bigint;
CREATE OR REPLACE FUNCTION ocynk.szukaj(_pz text, _pp text, _blaszka text, _kod text, _zlecenie text, _paczka text) RETURNS SETOF record
    LANGUAGE sql STABLE AS $$
    WITH l AS (
        SELECT s.id, p.numer AS nr_pz, s.lporz AS nr_pp, p.data,
            CASE WHEN coalesce(s.blaszka_do, s.blaszka_od) = s.blaszka_od THEN s.blaszka_od::text ELSE s.blaszka_od || '-' || s.blaszka_do END AS blaszka,
            (SELECT w.lporz || '/' || w.rok_kal FROM kraty.kr_wysylki_spec ws JOIN kraty.kr_wysylki w ON w.id = ws.id_kr_wysylki
             WHERE ws.id_kr_paczki = s.id_kr_paczki ORDER BY w.datawys DESC NULLS LAST, w.id DESC LIMIT 1) AS wysylka,
            z.nr_zlec || '/' || z.rok_kal AS nr_zlecenie, k.paczkanr AS nr_paczka
        FROM ocynk.oc_przyjecie_spec s
        JOIN ocynk.oc_przyjecie p ON p.id = s.id_oc_przyjecie
        LEFT JOIN kraty.kr_paczki k ON k.id = s.id_kr_paczki
        LEFT JOIN kraty.kr_zlec z ON z.id = k.id_kr_zlec
        WHERE (_pz = '' OR p.numer::text = _pz) AND (_pp = '' OR s.lporz::text = _pp)
            AND (_blaszka = '' OR (_blaszka ~ '^[0-9]+$' AND _blaszka::integer BETWEEN s.blaszka_od AND coalesce(s.blaszka_do, s.blaszka_od)))
            AND (_kod = '' OR s.id_kr_paczki::text = _kod) AND (_paczka = '' OR k.paczkanr::text = _paczka)
            AND (_zlecenie = '' OR z.nr_zlec::text = _zlecenie OR z.nr_zlec || '/' || z.rok_kal = _zlecenie))
    SELECT 1, 'Przyjęcie'::text, to_char(l.data, 'YYYY-MM-DD'), l.nr_pz, l.nr_pp, l.blaszka, l.wysylka, l.nr_zlecenie, l.nr_paczka, NULL::integer
    FROM l
    UNION ALL
    SELECT 2, 'Podwieszenie', to_char(h.data_start, 'YYYY-MM-DD HH24:MI:SS'), l.nr_pz, l.nr_pp, l.blaszka, l.wysylka, l.nr_zlecenie, l.nr_paczka, t.numer
    FROM l JOIN ocynk.oc_podwieszanie_spec ps ON ps.id_oc_przyjecie_spec = l.id JOIN ocynk.oc_podwieszanie h ON h.id = ps.id_oc_podwieszanie
    LEFT JOIN ocynk.sl_trawersa t ON t.id = h.id_sl_trawersa WHERE h.data_start IS NOT NULL
    UNION ALL
    SELECT 3, 'Koniec podwieszania', to_char(h.data_koniec, 'YYYY-MM-DD HH24:MI:SS'), l.nr_pz, l.nr_pp, l.blaszka, l.wysylka, l.nr_zlecenie, l.nr_paczka, t.numer
    FROM l JOIN ocynk.oc_podwieszanie_spec ps ON ps.id_oc_przyjecie_spec = l.id JOIN ocynk.oc_podwieszanie h ON h.id = ps.id_oc_podwieszanie
    LEFT JOIN ocynk.sl_trawersa t ON t.id = h.id_sl_trawersa WHERE h.data_koniec IS NOT NULL
    UNION ALL
    SELECT 4, 'Odwieszenie', to_char(o.data_koniec, 'YYYY-MM-DD HH24:MI:SS'), l.nr_pz, l.nr_pp, l.blaszka, l.wysylka, l.nr_zlecenie, l.nr_paczka, t.numer
    FROM l JOIN ocynk.oc_podwieszanie_spec ps ON ps.id_oc_przyjecie_spec = l.id JOIN ocynk.oc_podwieszanie h ON h.id = ps.id_oc_podwieszanie
    JOIN ocynk.oc_odwieszanie o ON o.id_oc_podwieszanie = h.id LEFT JOIN ocynk.sl_trawersa t ON t.id = h.id_sl_trawersa WHERE o.data_koniec IS NOT NULL
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OCP05', 'Wyszukiwanie towaru', 'sort, opis, data, nr_pz, nr_pp, blaszka, wysylka, nr_zlecenie, nr_paczka, trawersa',
        'ocynk.szukaj('''', '''', '''', '''', '''', '''') x (sort integer, opis text, data text, nr_pz integer, nr_pp integer, blaszka text, '
        || 'wysylka text, nr_zlecenie text, nr_paczka integer, trawersa integer)', 'false', 'sort, data', false, false, false, false, 'TBOCP05');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCP05';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMOCP05', 'MenuItem', 'Wyszukiwanie towaru', 'OpenTab', 'TABOCP05|', NULL),
    ('OCP05_pz', 'ToolText', '', NULL, NULL, 'Nr PZ'),
    ('OCP05_pp', 'ToolText', '', NULL, NULL, 'Nr pozycji'),
    ('OCP05_blaszk', 'ToolText', '', NULL, NULL, 'Nr blaszki'),
    ('OCP05_kod_paczki', 'ToolText', '', NULL, NULL, 'Kod paczki'),
    ('OCP05_zlecenie', 'ToolText', '', NULL, NULL, 'Zlecenie'),
    ('OCP05_paczka', 'ToolText', '', NULL, NULL, 'Paczka');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1OCR', 'MMOCP05', 97), ('TABOCP05', NULL, 'OCP05', 1),
    ('TBOCP05', NULL, 'OCP05_pz', 1), ('TBOCP05', NULL, 'OCP05_pp', 2), ('TBOCP05', NULL, 'OCP05_blaszk', 3), ('TBOCP05', NULL, 'OCP05_kod_paczki', 4),
    ('TBOCP05', NULL, 'OCP05_zlecenie', 5), ('TBOCP05', NULL, 'OCP05_paczka', 6);

-- DODANIEWZ ("Czy dodać dokument magazynowy do faktury?"), on the tool strip of SR01DODWZ below an invoice: the chosen
-- warehouse document joins the invoice (its customer and zlepr taken from the invoice; one posted already, id_ks_faz,
-- stays off), its lines' prices reset (the warehouse's b_kmg3: both prices cena3, else cena1; no discount), the
-- invoice's line numbers added and its posting cancelled. Refused in an archived month, on a locked invoice or one
-- with a journal number (lp_dz).
-- mg.mg_fas_lp_add: the invoice's printed line numbers (mg_lp_fas) for the lines of its documents that have none:
-- each such line gets the next number of its invoice, in document and line order, and points at it (id_mg_lp_fas).
-- written from its callers: 008_QualaTroAlgorM1/src/SprzFunkcje/DODANIEWZ.cs, 017 FaktRtfy/GFAKTURARTF.2.cs
CREATE OR REPLACE FUNCTION mg.mg_fas_lp_add(_id bigint) RETURNS void
    LANGUAGE plpgsql AS $$
DECLARE
    _lp integer;
    _poz record;
    _new bigint;
BEGIN
    SELECT coalesce(max(lporz), 0) INTO _lp FROM mg_lp_fas WHERE id_mg_sprzedaz = _id;
    FOR _poz IN SELECT p.id, p.id_mg_velsavik FROM mg_velsavik_pozycje p JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
                WHERE d.id_mg_sprzedaz = _id AND p.id_mg_lp_fas IS NULL ORDER BY d.numer, d.id, p.lporz, p.id LOOP
        _lp := _lp + 1;
        INSERT INTO mg_lp_fas (id_mg_sprzedaz, id_mg_velsavik, id_mg_velsavik_pozycje, lporz) VALUES (_id, _poz.id_mg_velsavik, _poz.id, _lp)
            RETURNING id INTO _new;
        UPDATE mg_velsavik_pozycje SET id_mg_lp_fas = _new WHERE id = _poz.id;
    END LOOP;
END
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1DODANIEWZ', 'ToolButton', 'Dodaj dokument do faktury', 'RunAlgor', 'DODANIEWZ|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01DODWZ', NULL, 'M1DODANIEWZ', 10);

-- PRO12 (Czas pracy na maszynach: the machine time clock of a scanning station) on the Produkcja menu, its own script
-- on (the station's fields read-only, its title drawn): the station's current choices are the login's row of
-- produkcja.temp_kody_kreskowe (user_name; a station adds its row on the tab, the code creates none). A code scanned
-- (the column kodkreskowy, barcode status 4: PRO12_kodkreskowy's routine 4) chooses the worker ('$' and the contract's
-- time-clock number; the worker's other open work asked about), the machine ('%' and its id) or the outside order's
-- line (its id; a closed project refused); with all three chosen the scan starts the work (BPRO12START) or, when it is
-- started, ends it (BPRO12STOP: the quantity done, over the ordered one asked again, and remarks). The buttons start
-- and end the work and a machine's service (PRO12START2/PRO12STOP2: worker and machine only). A worker chosen by hand
-- is stored for the station (PRO12_pracownik). The work is the project's work card row (produkcja.projekt_praca, as
-- PRO10 lists it), the machine's time the worker's.
-- written from its callers: 008 TorneVex/PRO12_kodkreskowy.cs, PRO12_pracownik.cs, Produkcja/BPRO12START.cs,
-- BPRO12STOP.cs, PRO12START2.cs, PRO12STOP2.cs, MelvaRia/PRO12.cs
CREATE TABLE IF NOT EXISTS produkcja.temp_kody_kreskowe (id bigserial PRIMARY KEY, user_name text NOT NULL DEFAULT current_user UNIQUE,
    pracownik bigint, maszyna bigint, maszyna_t text, projekt bigint, projekt_t text, zamowienie bigint, zamowienie_t text, ilosc numeric(14,3),
    kodkreskowy text);
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS id_mg_zam_obce_poz bigint, ADD COLUMN IF NOT EXISTS ilosc integer,
    ADD COLUMN IF NOT EXISTS osoba text;
-- The text's whole number, else _def (as valid_integer).
CREATE OR REPLACE FUNCTION public.valid_bigint(_v text, _def text) RETURNS bigint LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE WHEN trim(_v) ~ '^[-+]?[0-9]{1,18}$' THEN trim(_v) ELSE _def END)::bigint
$$;
-- Not empty for a closed project (status 100), which takes no more work or issues.
-- written from its callers: 008 TorneVex/PRO12_kodkreskowy.cs, PRO14_kodkreskowy.cs, PRO16_kodkreskowy.cs, CvMagazyn/MR01_id_projekt.cs
CREATE OR REPLACE FUNCTION mg.valid_insert2(_id_projekt bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Projekt zamknięty' FROM produkcja.projekt WHERE id = _id_projekt AND status = 100), '')
$$;
-- The worker's work started and not ended (one line each, empty when none).
CREATE OR REPLACE FUNCTION produkcja.aktywnosc_pracownik(_id_ka_perso bigint, _rodzaj text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce(string_agg('Rozpoczęta praca ' || to_char(w.data, 'YYYY-MM-DD') || ' ' || to_char(w.perso_godz_min_od, 'HH24:MI')
        || coalesce(' na maszynie ' || m.nr_rejestracyjny, '') || E'\n', '' ORDER BY w.data, w.perso_godz_min_od, w.id), '')
    FROM produkcja.projekt_praca w LEFT JOIN zallelor_slurz m ON m.id = w.id_zallelor_slurz
    WHERE w.id_ka_perso = _id_ka_perso AND w.perso_godz_min_od IS NOT NULL AND w.perso_godz_min_do IS NULL AND w.osoba IS NULL
$$;
-- A worker's work on a machine (for an outside order's line and its project, none for a service): 'B' starts it now,
-- refused while that work is started; 'E' ends the started one now with the quantity done and remarks, the worker's
-- and the machine's time counted from its start (past midnight adding 24 hours). Returns the refusal, else ''.
CREATE OR REPLACE FUNCTION produkcja.czas_maszyny(_id_ka_perso bigint, _id_maszyna bigint, _id_projekt bigint, _id_zam_poz bigint,
    _ilosc integer, _uwagi text, _tryb text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _open bigint;
BEGIN
    SELECT max(id) INTO _open FROM produkcja.projekt_praca
    WHERE id_ka_perso = _id_ka_perso AND id_zallelor_slurz = _id_maszyna AND id_mg_zam_obce_poz IS NOT DISTINCT FROM _id_zam_poz
        AND perso_godz_min_od IS NOT NULL AND perso_godz_min_do IS NULL AND osoba IS NULL;
    IF _tryb = 'B' THEN
        IF _open IS NOT NULL THEN
            RETURN 'Praca na tej maszynie jest już rozpoczęta';
        END IF;
        INSERT INTO produkcja.projekt_praca (id_projekt, id_ka_perso, id_zallelor_slurz, id_mg_zam_obce_poz, data, perso_godz_min_od)
        VALUES (_id_projekt, _id_ka_perso, _id_maszyna, _id_zam_poz, current_date, localtime(0));
        RETURN '';
    END IF;
    IF _open IS NULL THEN
        RETURN 'Brak rozpoczętej pracy do zakończenia';
    END IF;
    UPDATE produkcja.projekt_praca SET perso_godz_min_do = localtime(0), ilosc = _ilosc, opis = _uwagi,
        perso_godz_min = localtime(0) - perso_godz_min_od + CASE WHEN localtime(0) < perso_godz_min_od THEN interval '24 hours' ELSE interval '0' END,
        slurz_godz_min = localtime(0) - perso_godz_min_od + CASE WHEN localtime(0) < perso_godz_min_od THEN interval '24 hours' ELSE interval '0' END
    WHERE id = _open;
    RETURN '';
END
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO12', 'Czas pracy na maszynach', 'id, pracownik, maszyna, maszyna_t, projekt, projekt_t, zamowienie, zamowienie_t, ilosc, kodkreskowy',
        'produkcja.temp_kody_kreskowe', 'user_name = current_user', 'id', true, true, false, true, 'TBSTD,TBPRO12');
-- The station's fields below the title (the scripts write them by name), the scanned code in the grid.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, other, cv_algor, x, y, width)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name IN ('id', 'kodkreskowy') THEN 'G' ELSE 'E' END, CASE WHEN c.name = 'kodkreskowy' THEN '4' END,
    c.name IN ('kodkreskowy', 'pracownik'), CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 20 END, CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 80 + c.lp * 30 END,
    CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 400 END
FROM iksys.a1 a, (VALUES (1, 'id', 'id'), (2, 'pracownik', 'Pracownik'), (3, 'maszyna', 'Maszyna'), (4, 'maszyna_t', 'Maszyna'), (5, 'projekt', 'Projekt'),
    (6, 'projekt_t', 'Projekt'), (7, 'zamowienie', 'Zamówienie'), (8, 'zamowienie_t', 'Zamówienie'), (9, 'ilosc', 'Ilość'), (10, 'kodkreskowy', 'Kod kreskowy')) c (lp, name, tekst)
WHERE a.object_name = 'PRO12';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRO12', 'MenuItem', 'Czas pracy na maszynach', 'OpenTab', 'TABPRO12|'),
    ('M1BPRO12START', 'ToolButton', 'Start pracy', 'RunAlgor', 'BPRO12START|0'),
    ('M1BPRO12STOP', 'ToolButton', 'Koniec pracy', 'RunAlgor', 'BPRO12STOP|0'),
    ('M1PRO12START2', 'ToolButton', 'Start serwisu maszyny', 'RunAlgor', 'PRO12START2|0'),
    ('M1PRO12STOP2', 'ToolButton', 'Koniec serwisu maszyny', 'RunAlgor', 'PRO12STOP2|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO12', 69), ('TABPRO12', NULL, 'PRO12', 1),
    ('TBPRO12', NULL, 'M1BPRO12START', 1), ('TBPRO12', NULL, 'M1BPRO12STOP', 2), ('TBPRO12', NULL, 'M1PRO12START2', 3), ('TBPRO12', NULL, 'M1PRO12STOP2', 4);
