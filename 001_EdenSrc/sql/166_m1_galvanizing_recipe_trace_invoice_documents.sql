-- Part 008's jobs of folders OcFunkcje, PrilaTro and SprzFunkcje: a hanging's recipe file (BOCR03G on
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
-- written from its callers: 008_QualaTroAlgorM1/src/SprzFunkcje/DODANIEWZ.cs, 017 FaktRtfy/GFAKTURARTF.A90.cs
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

-- The other time clocks, as PRO12 (the login's row of produkcja.temp_kody_kreskowe, codes scanned into kodkreskowy,
-- barcode status 4; the worker '$' and the contract's time-clock number; the work a work card row):
-- PRO14 (Czas pracy montażyści): the worker and the project ('.' and its id; a closed project refused); with both the
-- scan starts the assembly work on the project or ends the started one (BPRO14START, BPRO14STOP with remarks:
-- produkcja.czas_montazysci), on the station's device (the machine whose vin the login matches, as PRO14P lists).
-- Beside it PRO14P (Zapisy czasu pracy stanowiska): the station's work started or of today (produkcja.v_panele), narrowed by a worker's or a project's
-- code typed in PRO14P_akod (Enter).
-- PRO16 (Czas cięcia): the worker and the cutting list ('/' and the outside order's id); the scan starts the cutting or
-- ends it (BPRO16STOP: the material cut, from the MATERIAL dictionary, the quantity done, over the list's asked again,
-- and remarks: produkcja.czas_ciecie); the list's lines then open below (PRO16M over the view ZAMOBCE it sets).
-- PRO19 (Obróbka cieplna): the worker and the outside order's line (its id; a closed project refused); with both the
-- scan asks the number of elements and records them as the worker's heat treatment of the line
-- (produkcja.obrobka_cieplna: a work card row of the moment with that quantity).
-- written from their callers: 008 TorneVex/PRO14_kodkreskowy.cs, PRO14_pracownik.cs, PRO14P_akod.cs, PRO16_kodkreskowy.cs,
-- PRO19_kodkreskowy.cs, PRO19_pracownik.cs, PRO16_pracownik.cs, Produkcja/BPRO14START.cs, BPRO14STOP.cs, BPRO16START.cs,
-- BPRO16STOP.cs, MelvaRia/PRO14.cs, PRO16.cs, PRO19.cs
ALTER TABLE produkcja.temp_kody_kreskowe ADD COLUMN IF NOT EXISTS ciecie bigint, ADD COLUMN IF NOT EXISTS ciecie_t text;
ALTER TABLE produkcja.projekt_praca ADD COLUMN IF NOT EXISTS id_mg_zam_obce bigint, ADD COLUMN IF NOT EXISTS material text;
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS vin text;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS nazwa text;
-- The station's device: the machine whose vin the login's name matches (as PRO14P_akod filters).
CREATE OR REPLACE FUNCTION produkcja.urzadzenie_stanowiska() RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT min(id) FROM zallelor_slurz WHERE vin IS NOT NULL AND trim(vin) <> '' AND upper(current_user) ~ trim(upper(vin))
$$;
-- A work of a worker ended now: its time from its start (past midnight adding 24 hours).
CREATE OR REPLACE FUNCTION produkcja.praca_zakoncz(_id bigint, _ilosc integer, _uwagi text, _material text) RETURNS text LANGUAGE sql AS $$
    UPDATE produkcja.projekt_praca SET perso_godz_min_do = localtime(0), ilosc = _ilosc, opis = _uwagi, material = _material,
        perso_godz_min = localtime(0) - perso_godz_min_od + CASE WHEN localtime(0) < perso_godz_min_od THEN interval '24 hours' ELSE interval '0' END
    WHERE id = _id;
    SELECT ''::text
$$;
-- Assembly work on a project: 'B' starts it now (refused while started), 'E' ends the started one with remarks.
CREATE OR REPLACE FUNCTION produkcja.czas_montazysci(_id_ka_perso bigint, _id_projekt bigint, _uwagi text, _tryb text) RETURNS text
    LANGUAGE plpgsql AS $$
DECLARE
    _open bigint;
BEGIN
    SELECT max(id) INTO _open FROM produkcja.projekt_praca WHERE id_ka_perso = _id_ka_perso AND id_projekt = _id_projekt AND id_mg_zam_obce_poz IS NULL
        AND id_mg_zam_obce IS NULL AND perso_godz_min_od IS NOT NULL AND perso_godz_min_do IS NULL AND osoba IS NULL;
    IF _tryb = 'B' THEN
        IF _open IS NOT NULL THEN
            RETURN 'Praca na tym projekcie jest już rozpoczęta';
        END IF;
        INSERT INTO produkcja.projekt_praca (id_projekt, id_ka_perso, id_zallelor_slurz, data, perso_godz_min_od)
        VALUES (_id_projekt, _id_ka_perso, produkcja.urzadzenie_stanowiska(), current_date, localtime(0));
        RETURN '';
    END IF;
    IF _open IS NULL THEN
        RETURN 'Brak rozpoczętej pracy do zakończenia';
    END IF;
    RETURN produkcja.praca_zakoncz(_open, NULL, _uwagi, NULL);
END
$$;
-- Cutting by a cutting list (an outside order, its project's): 'B' starts it now (refused while started), 'E' ends the
-- started one with the material, the quantity and remarks.
CREATE OR REPLACE FUNCTION produkcja.czas_ciecie(_id_ka_perso bigint, _id_zam bigint, _material text, _ilosc integer, _uwagi text, _tryb text)
    RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _open bigint;
BEGIN
    SELECT max(id) INTO _open FROM produkcja.projekt_praca WHERE id_ka_perso = _id_ka_perso AND id_mg_zam_obce = _id_zam AND id_mg_zam_obce_poz IS NULL
        AND perso_godz_min_od IS NOT NULL AND perso_godz_min_do IS NULL AND osoba IS NULL;
    IF _tryb = 'B' THEN
        IF _open IS NOT NULL THEN
            RETURN 'Cięcie tej listy jest już rozpoczęte';
        END IF;
        INSERT INTO produkcja.projekt_praca (id_projekt, id_ka_perso, id_zallelor_slurz, id_mg_zam_obce, data, perso_godz_min_od)
        SELECT o.id_projekt, _id_ka_perso, produkcja.urzadzenie_stanowiska(), o.id, current_date, localtime(0) FROM mg_zam_obce o WHERE o.id = _id_zam;
        RETURN '';
    END IF;
    IF _open IS NULL THEN
        RETURN 'Brak rozpoczętego cięcia do zakończenia';
    END IF;
    RETURN produkcja.praca_zakoncz(_open, _ilosc, _uwagi, _material);
END
$$;
-- Heat treatment of an outside order's line: the worker's work card row of the moment with the elements' number.
CREATE OR REPLACE FUNCTION produkcja.obrobka_cieplna(_id_ka_perso bigint, _id_projekt bigint, _id_zam_poz bigint, _ilosc integer) RETURNS text
    LANGUAGE sql AS $$
    INSERT INTO produkcja.projekt_praca (id_projekt, id_ka_perso, id_zallelor_slurz, id_mg_zam_obce_poz, data, perso_godz_min_od, perso_godz_min_do,
        perso_godz_min, ilosc, opis)
    VALUES (_id_projekt, _id_ka_perso, produkcja.urzadzenie_stanowiska(), _id_zam_poz, current_date, localtime(0), localtime(0), interval '0', _ilosc,
        'Obróbka cieplna');
    SELECT ''::text
$$;
CREATE OR REPLACE VIEW produkcja.v_panele AS
    SELECT w.id, w.id_ka_perso, trim(coalesce(p.nazwisko, '') || ' ' || coalesce(p.imie, '')) AS pracownik, w.data, w.id_projekt,
        pr.nr_projekt || '.' || coalesce(pr.nr_projekt2::text, '') || '/' || coalesce(r.rejestr, '') || '/' || pr.rok_kal AS projekt,
        w.perso_godz_min_od, w.perso_godz_min_do, w.perso_godz_min, w.id_zallelor_slurz, m.nr_rejestracyjny AS urzadzenie, w.opis AS uwagi,
        CASE WHEN w.perso_godz_min_do IS NULL THEN 8 END AS icolor
    FROM produkcja.projekt_praca w
    LEFT JOIN ka_perso p ON p.id = w.id_ka_perso
    LEFT JOIN produkcja.projekt pr ON pr.id = w.id_projekt
    LEFT JOIN produkcja.projekt_rejestr r ON r.id = pr.id_projekt_rejestr
    LEFT JOIN zallelor_slurz m ON m.id = w.id_zallelor_slurz;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO14', 'Czas pracy montażyści', 'id, pracownik, projekt, projekt_t, kodkreskowy', 'produkcja.temp_kody_kreskowe', 'user_name = current_user', 'id',
        true, true, false, true, 'TBSTD,TBPRO14'),
    ('PRO16', 'Czas cięcia', 'id, pracownik, ciecie, ciecie_t, projekt, kodkreskowy', 'produkcja.temp_kody_kreskowe', 'user_name = current_user', 'id',
        true, true, false, true, 'TBSTD,TBPRO16'),
    ('PRO19', 'Obróbka cieplna', 'id, pracownik, projekt, projekt_t, zamowienie, zamowienie_t, ilosc, kodkreskowy', 'produkcja.temp_kody_kreskowe',
        'user_name = current_user', 'id', true, true, false, true, 'TBSTD'),
    ('PRO14P', 'Zapisy czasu pracy stanowiska', 'id, id_ka_perso, pracownik, data, id_projekt, projekt, perso_godz_min_od, perso_godz_min_do, perso_godz_min, '
        || 'id_zallelor_slurz, urzadzenie, uwagi, icolor', 'produkcja.v_panele',
        '(perso_godz_min_do is null or data = current_date) and id_zallelor_slurz in ( select id from zallelor_slurz where upper(current_user) ~ trim(upper(vin)) )',
        'data, perso_godz_min_od', false, false, false, false, 'TBPRO14P');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, other, cv_algor, x, y, width)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name IN ('id', 'kodkreskowy') THEN 'G' ELSE 'E' END, CASE WHEN c.name = 'kodkreskowy' THEN '4' END,
    c.name IN ('kodkreskowy', 'pracownik'), CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 20 END, CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 80 + c.lp * 30 END,
    CASE WHEN c.name NOT IN ('id', 'kodkreskowy') THEN 400 END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('PRO14', 'PRO16', 'PRO19');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name = 'akod' FROM iksys.a1 a, unnest(string_to_array(a._select || ', akod', ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO14P';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRO14', 'MenuItem', 'Czas pracy montażyści', 'OpenTab', 'TABPRO14|', NULL),
    ('MMPRO16', 'MenuItem', 'Czas cięcia', 'OpenTab', 'TABPRO16|', NULL),
    ('MMPRO19', 'MenuItem', 'Obróbka cieplna', 'OpenTab', 'TABPRO19|', NULL),
    ('MMPRO14P', 'MenuItem', 'Zapisy czasu pracy stanowiska', 'OpenTab', 'TABPRO14P|', NULL),
    ('M1BPRO14START', 'ToolButton', 'Start pracy', 'RunAlgor', 'BPRO14START|0', NULL),
    ('M1BPRO14STOP', 'ToolButton', 'Koniec pracy', 'RunAlgor', 'BPRO14STOP|0', NULL),
    ('M1BPRO16START', 'ToolButton', 'Start cięcia', 'RunAlgor', 'BPRO16START|0', NULL),
    ('M1BPRO16STOP', 'ToolButton', 'Koniec cięcia', 'RunAlgor', 'BPRO16STOP|0', NULL),
    ('PRO14P_akod', 'ToolText', '', NULL, NULL, 'Kod pracownika lub projektu');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1PROD', 'MMPRO14', 70), ('MMM1', 'MMM1PROD', 'MMPRO16', 71), ('MMM1', 'MMM1PROD', 'MMPRO19', 72), ('MMM1', 'MMM1PROD', 'MMPRO14P', 73),
    ('TABPRO14', NULL, 'PRO14', 1), ('TABPRO16', NULL, 'PRO16', 1), ('TABPRO19', NULL, 'PRO19', 1), ('TABPRO14P', NULL, 'PRO14P', 1), ('PRO16M', NULL, 'PRO16M', 1),
    ('TBPRO14', NULL, 'M1BPRO14START', 1), ('TBPRO14', NULL, 'M1BPRO14STOP', 2), ('TBPRO16', NULL, 'M1BPRO16START', 1), ('TBPRO16', NULL, 'M1BPRO16STOP', 2),
    ('TBPRO14P', NULL, 'PRO14P_akod', 1);

-- PRO18 (Grupy maszyn: the machine groups of the PKPGRUPA dictionary with their load, the cutting time of their lists
-- not finished) on the Produkcja menu, its own script on, with the cutting lists (PRO18L) on the tab below: after the
-- groups load (routine 3) the lists of the current group whose number or project card matches what is typed on the
-- tool strip are listed. A list's number (PRO18_nrlisty) or a project card's number (PRO18_nrkarty) typed there (Enter)
-- keeps the groups whose machines cut such lists; BPRO18PL / BPRO18PK (on PRO18L) search by the current list's number or
-- card, or clear the search; not on marked lists. A list's groups are the machines of its outside order (maszyna,
-- maszyna2); its card is its project's number.
-- written from its callers: 008 MelvaRia/PRO18.cs, TorneVex/PRO18_nrlisty.cs, PRO18_nrkarty.cs, Produkcja/BPRO18PL.cs, BPRO18PK.cs
ALTER TABLE produkcja.urzadzenia_listy ADD COLUMN IF NOT EXISTS id_mg_zam_obce bigint, ADD COLUMN IF NOT EXISTS czas_ciecia numeric,
    ADD COLUMN IF NOT EXISTS czas_pozostaly numeric, ADD COLUMN IF NOT EXISTS id_users bigint, ADD COLUMN IF NOT EXISTS time_add timestamp,
    ADD COLUMN IF NOT EXISTS icolor integer;
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS maszyna text, ADD COLUMN IF NOT EXISTS maszyna2 text;
CREATE OR REPLACE VIEW produkcja.maszyny_zadania AS
    SELECT ul.id, zo.maszyna AS grupa, zo.maszyna2 AS grupa2, ul.id_mg_zam_obce, ul.numer_listy,
        p.nr_projekt || '/' || p.nr_projekt2 || '/' || p.rok_kal AS numer_karty, ul.id_users, ul.czas_ciecia, ul.czas_pozostaly, ul.status, ul.priorytet,
        ul.material, ul.maszyny, u.real_name, ul.time_add, ul.icolor
    FROM produkcja.urzadzenia_listy ul
    LEFT JOIN mg_zam_obce zo ON zo.id = ul.id_mg_zam_obce
    LEFT JOIN produkcja.projekt p ON p.id = zo.id_projekt
    LEFT JOIN iksys.users u ON u.id = ul.id_users;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, tabs, "ToolStrips") VALUES
    ('PRO18', 'Grupy maszyn', 'id, kods, opis, f_obciazenie',
        '(select p.id, p.kods, p.opis FROM firma_slownik_poz p left join firma_slownik s on s.id = p.id_firma_slownik WHERE s.kods = ''PKPGRUPA'') p '
        || 'left join (select sum(czas_ciecia) as f_obciazenie, coalesce(grupa, grupa2) as gr from produkcja.maszyny_zadania where status <> 3 '
        || 'group by coalesce(grupa, grupa2)) g on g.gr = p.kods', NULL, 'p.kods', false, false, false, true, 'PRO18L,PRO18L', 'TBPRO18');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', c.name IN ('nrlisty', 'nrkarty') FROM iksys.a1 a,
    (VALUES (1, 'id', 'id'), (2, 'kods', 'Grupa'), (3, 'opis', 'Opis'), (4, 'f_obciazenie', 'Obciążenie'), (5, 'nrlisty', 'nrlisty'), (6, 'nrkarty', 'nrkarty')) c (lp, name, tekst)
WHERE a.object_name = 'PRO18';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRO18', 'MenuItem', 'Grupy maszyn', 'OpenTab', 'TABPRO18|', NULL),
    ('PRO18_nrlisty', 'ToolText', '', NULL, NULL, 'Numer listy'),
    ('PRO18_nrkarty', 'ToolText', '', NULL, NULL, 'Numer karty'),
    ('M1BPRO18PL', 'ToolButton', 'Szukaj listy', 'RunAlgor', 'BPRO18PL|0', NULL),
    ('M1BPRO18PK', 'ToolButton', 'Szukaj karty', 'RunAlgor', 'BPRO18PK|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO18', 74), ('TABPRO18', NULL, 'PRO18', 1),
    ('PRO18L', NULL, 'PRO18L', 1), ('TBPRO18', NULL, 'PRO18_nrlisty', 1), ('TBPRO18', NULL, 'PRO18_nrkarty', 2),
    ('TBPRO18L', NULL, 'M1BPRO18PL', 10), ('TBPRO18L', NULL, 'M1BPRO18PK', 11);
