-- Part 008's project, production and sales jobs (folders Produkcja, TorneVex, SprzFunkcje): the project list
-- PRO00's buttons and column rules, PRO01ZAM2's line rules, SR01's delivery/due date change, PRO18L's finish, the
-- panels SS12 (price lists), PRO10 (work card), DP01 (item stock), PRO20 (cutting list priorities), PRO02
-- (templates) with their buttons and rules, and the server functions they call, written from those callers.

-- PRO00 (Projekty): the project's sub-number (nr_projekt2, the full number rok_kal/rejestr/nr_projekt.nr_projekt2
-- as SIKP04 prints it), its status (a PROSTATUS dictionary code, numeric: SIKP03/SIKP04, BPRO00ZS sort and
-- compare it as a number), its completion date, the client's order number and date and the requested date
-- (PRO00_nr_zlec_obcy, PRO00_data_zadana). The list is edited; the two column rules run.
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS status integer, ADD COLUMN IF NOT EXISTS data_zlecenie_obca date,
    ADD COLUMN IF NOT EXISTS data_zadana date;
UPDATE iksys.a1 SET enable_update = true,
    _select = _select || ', nr_projekt2, status, data_wykonania, nr_zlec_obcy, data_zlecenie_obca, data_zadana'
WHERE object_name = 'PRO00' AND _select NOT LIKE '%nr_projekt2%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox', c.name IN ('nr_zlec_obcy', 'data_zadana') FROM iksys.a1 a,
    unnest(ARRAY['nr_projekt2', 'status', 'data_wykonania', 'nr_zlec_obcy', 'data_zlecenie_obca', 'data_zadana']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO00' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);

-- BPRO00NN ("Czy nadać numer projektu aktualnej ofercie ?"): the offer gets the next project number of its
-- year (the current year where it has none) and register; one numbered already keeps its number. What the
-- function returns, when not empty, is shown.
-- written from its caller: 008_QualaTroAlgorM1/src/Produkcja/BPRO00NN.cs
CREATE OR REPLACE FUNCTION produkcja.numer_nadaj(_id bigint) RETURNS text
    LANGUAGE sql AS $$
    UPDATE produkcja.projekt p SET rok_kal = coalesce(p.rok_kal, extract(year FROM now())::integer),
        nr_projekt = (SELECT coalesce(max(x.nr_projekt), 0) + 1 FROM produkcja.projekt x
                      WHERE x.rok_kal = coalesce(p.rok_kal, extract(year FROM now())::integer)
                        AND x.id_projekt_rejestr IS NOT DISTINCT FROM p.id_projekt_rejestr)
    WHERE p.id = _id AND p.nr_projekt IS NULL;
    SELECT ''::text
$$;

-- BPRO00KO ("Czy przekopiować aktualny projekt ?"): the project is copied, every column as it is, under its
-- number with the next sub-number (nr_projekt2) of that number; the list is refreshed to show the copy.
-- written from its caller: 008_QualaTroAlgorM1/src/Produkcja/BPRO00KO.cs
CREATE OR REPLACE FUNCTION produkcja.przepisz_projekt(_id bigint) RETURNS bigint
    LANGUAGE plpgsql AS $$
DECLARE
    _cols text;
    _new bigint;
BEGIN
    SELECT string_agg(quote_ident(column_name), ', ' ORDER BY ordinal_position) INTO _cols
    FROM information_schema.columns
    WHERE table_schema = 'produkcja' AND table_name = 'projekt' AND column_name NOT IN ('id', 'nr_projekt2');
    EXECUTE format('INSERT INTO produkcja.projekt (%s, nr_projekt2) SELECT %s, '
        || '(SELECT coalesce(max(x.nr_projekt2), 0) + 1 FROM produkcja.projekt x WHERE x.rok_kal IS NOT DISTINCT FROM p.rok_kal '
        || 'AND x.id_projekt_rejestr IS NOT DISTINCT FROM p.id_projekt_rejestr AND x.nr_projekt IS NOT DISTINCT FROM p.nr_projekt) '
        || 'FROM produkcja.projekt p WHERE p.id = $1 RETURNING id', _cols, _cols) INTO _new USING _id;
    RETURN _new;
END
$$;

-- BPRO00ZS ("Wybierz nowy status"): the project takes the chosen status (a PROSTATUS code); the statuses
-- 100 and 20, which ask for a completion date ("Wprowadź datę zakończenia"), also take that date.
-- written from its caller: 008_QualaTroAlgorM1/src/Produkcja/BPRO00ZS.cs
CREATE OR REPLACE FUNCTION produkcja.status(_id bigint, _status text, _data date) RETURNS text
    LANGUAGE sql AS $$
    UPDATE produkcja.projekt SET status = _status::integer,
        data_wykonania = CASE WHEN _status IN ('100', '20') THEN _data ELSE data_wykonania END
    WHERE id = _id;
    SELECT ''::text
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BPRO00NN', 'ToolButton', 'Nadaj numer projektu', 'RunAlgor', 'BPRO00NN|0'),
    ('M1BPRO00KO', 'ToolButton', 'Kopiuj projekt', 'RunAlgor', 'BPRO00KO|0'),
    ('M1BPRO00ZS', 'ToolButton', 'Zmień status', 'RunAlgor', 'BPRO00ZS|0'),
    ('M1BPRO00F1', 'ToolButton', 'Prezentacja projektu', 'RunAlgor', 'BPRO00F1|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRO00', NULL, 'M1BPRO00NN', 3), ('TBPRO00', NULL, 'M1BPRO00KO', 4), ('TBPRO00', NULL, 'M1BPRO00ZS', 5), ('TBPRO00', NULL, 'M1BPRO00F1', 6);

-- BSR01DZWR ("Zmień datę": 'Data dostarczenia' or 'Termin płatności'): the chosen invoices (the marked rows of
-- SR01, else the current one) take the date as their delivery date (S1: d_zwrotki; a due date counted in days
-- from delivery, dni_zwrotki, follows it as SR01_d_zwrotki counts it: the first working day on or after
-- delivery plus the days, none without a delivery date) or as their due date (S2: term_p).
-- written from its caller: 008_QualaTroAlgorM1/src/SprzFunkcje/BSR01DZWR.cs (with CvSprzedaz/sr01_d_zwrotki.cs)
CREATE OR REPLACE FUNCTION modulf1.data_zwrotki(_typ text, _ids text, _data date) RETURNS text
    LANGUAGE sql AS $$
    UPDATE mg_sprzedaz SET d_zwrotki = _data,
        term_p = CASE WHEN coalesce(dni_zwrotki, 0) > 0 THEN
                          CASE WHEN _data IS NULL THEN NULL ELSE public.termin_czarny(_data + dni_zwrotki) END
                      ELSE term_p END
    WHERE _typ = 'S1' AND id = ANY (string_to_array(_ids, ',')::bigint[]);
    UPDATE mg_sprzedaz SET term_p = _data WHERE _typ = 'S2' AND id = ANY (string_to_array(_ids, ',')::bigint[]);
    SELECT ''::text
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BSR01DZWR', 'ToolButton', 'Zmień datę', 'RunAlgor', 'BSR01DZWR|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01', NULL, 'M1BSR01DZWR', 8);

-- PRO01ZAM2 (the project's material order lines): the item's unit stays as the item gives it
-- (PRO01ZAM2_id_mg_jmiar), the quantity follows the alternative quantity or the conversion chosen, times the
-- conversion's factor (PRO01ZAM2_ilosc_przel, PRO01ZAM2_id_mg_przeliczniki), as PRO01ZAM2_ilosc counts back.
UPDATE iksys.a1 SET _select = _select || ', id_mg_slin, id_mg_jmiar' WHERE object_name = 'PRO01ZAM2' AND _select NOT LIKE '%id_mg_jmiar%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['id_mg_slin', 'id_mg_jmiar']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO01ZAM2' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRO01ZAM2' AND a2.mapping_name IN ('id_mg_jmiar', 'id_mg_przeliczniki', 'ilosc_przel');

-- BPRO18LZ ("Czy chcesz zakończyć listę ... ?"): the current cutting list is finished (status 3) with the time
-- and the person of the login; not on marked lists, not on one finished already.
ALTER TABLE produkcja.urzadzenia_listy ADD COLUMN IF NOT EXISTS numer_listy text, ADD COLUMN IF NOT EXISTS status integer,
    ADD COLUMN IF NOT EXISTS time_finish timestamp, ADD COLUMN IF NOT EXISTS osoba_finish text;
UPDATE iksys.a1 SET _select = _select || ', numer_listy, status' WHERE object_name = 'PRO18L' AND _select NOT LIKE '%numer_listy%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['numer_listy', 'status']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO18L' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BPRO18LZ', 'ToolButton', 'Zakończ listę', 'RunAlgor', 'BPRO18LZ|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO18L', NULL, 'M1BPRO18LZ', 3);

-- SS12 (Cenniki: the sales price lists, mg_cennik, their prices mg_ceny by item, unit and start date as the
-- invoice lines' rules read them) on the Sprzedaż menu. SS12KOP copies the chosen list with its prices under a
-- new name (mg.kopiuj_cennik: '0' copied, '1' a list of that name exists); SS12DOP asks for the new prices'
-- start date and prepares the query of the priced items.
CREATE TABLE IF NOT EXISTS mg_cennik (id bigserial PRIMARY KEY);
ALTER TABLE mg_cennik ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS netto_brutto text,
    ADD COLUMN IF NOT EXISTS marza numeric(14,2);
CREATE TABLE IF NOT EXISTS mg_ceny (id bigserial PRIMARY KEY);
ALTER TABLE mg_ceny ADD COLUMN IF NOT EXISTS id_mg_cennik bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint,
    ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS cena numeric(14,4), ADD COLUMN IF NOT EXISTS d_od date;
-- written from its caller: 008_QualaTroAlgorM1/src/SprzFunkcje/SS12KOP.cs
CREATE OR REPLACE FUNCTION mg.kopiuj_cennik(_id bigint, _nazwa text) RETURNS text
    LANGUAGE plpgsql AS $$
DECLARE
    _cols text;
    _new bigint;
BEGIN
    IF EXISTS (SELECT 1 FROM mg_cennik WHERE nazwa = _nazwa) THEN
        RETURN '1';
    END IF;
    SELECT string_agg(quote_ident(column_name), ', ' ORDER BY ordinal_position) INTO _cols FROM information_schema.columns
    WHERE table_schema = 'public' AND table_name = 'mg_cennik' AND column_name NOT IN ('id', 'nazwa');
    EXECUTE format('INSERT INTO mg_cennik (%s, nazwa) SELECT %s, $2 FROM mg_cennik WHERE id = $1 RETURNING id', _cols, _cols) INTO _new USING _id, _nazwa;
    SELECT string_agg(quote_ident(column_name), ', ' ORDER BY ordinal_position) INTO _cols FROM information_schema.columns
    WHERE table_schema = 'public' AND table_name = 'mg_ceny' AND column_name NOT IN ('id', 'id_mg_cennik');
    EXECUTE format('INSERT INTO mg_ceny (%s, id_mg_cennik) SELECT %s, $2 FROM mg_ceny WHERE id_mg_cennik = $1', _cols, _cols) USING _id, _new;
    RETURN '0';
END
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('SS12', 'Cenniki', 'id, nazwa, opis, netto_brutto', 'mg_cennik', NULL, 'nazwa', false, false, 'TBSS12');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'SS12';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMSS12', 'MenuItem', 'Cenniki', 'OpenTab', 'TABSS12|'),
    ('M1SS12KOP', 'ToolButton', 'Kopiuj cennik', 'RunAlgor', 'SS12KOP|0'),
    ('M1SS12DOP', 'ToolButton', 'Dopisz nowe pozycje', 'RunAlgor', 'SS12DOP|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1SPRZ', 'MMSS12', 64), ('TABSS12', NULL, 'SS12', 1), ('TBSS12', NULL, 'M1SS12KOP', 1), ('TBSS12', NULL, 'M1SS12DOP', 2);

-- PRO10 (Karta pracy: the work hours of the projects, produkcja.projekt_praca) on the Produkcja menu, edited
-- with its column rules: an employee no longer employed (ka_perso.prac other than 'P') is refused
-- ("Pracownik zwolniony"), the hours from .. to give the person's time (past midnight adding 24 hours), a
-- machine takes the person's time as its own (none without a machine). Its own script and day combo: 186.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRO10', 'Karta pracy', 'id, id_projekt, data, id_ka_perso, perso_godz_min_od, perso_godz_min_do, perso_godz_min, id_zallelor_slurz, slurz_godz_min, zmiana, opis',
        'produkcja.projekt_praca', NULL, 'data, id', true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name IN ('id_ka_perso', 'perso_godz_min_od', 'perso_godz_min_do', 'id_zallelor_slurz')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO10';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMPRO10', 'MenuItem', 'Karta pracy', 'OpenTab', 'TABPRO10|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO10', 65), ('TABPRO10', NULL, 'PRO10', 1);

-- DP01 (Stan indeksów: the items with their stock, produkcja.indeksy_stan, as the production lookups
-- MSLINKROPKIPROD also read it) on the Produkcja menu, searched from its tool strip: Enter in a field runs its
-- column's routine 3 (DP01_find: index, catalogue index, name or description; DP01_eto: catalogue index;
-- DP01_ind / DP01_naz: index from its start and name), within the item group chosen in DP01_id_mg_aslin (-1:
-- all); blocked items (statu) are not found. An item's stock is what its stock cards of its latest year hold
-- (the months' receipts less issues, as the stocktaking counts them), its price that of its newest card.
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS pkwiu text, ADD COLUMN IF NOT EXISTS zlepr text, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint,
    ADD COLUMN IF NOT EXISTS opis text;
CREATE OR REPLACE VIEW produkcja.indeksy_stan AS
    SELECT s.id, s.indek, s.nazwa, s.id_mg_jmiar, s.id_sl_vat, s.pkwiu, s.id_mg_aslin, coalesce(s.statu, false) AS statu, s.id_mg_grupy, s.zlepr,
        s.id_kontr_perso, s.indek_eto, s.opis, coalesce(k.stan, 0) AS stan, k.cena0, s.id_mg_lokalizacja
    FROM mg_slin s
    LEFT JOIN LATERAL (
        SELECT sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc) AS stan,
            (array_agg(c.cena0 ORDER BY c.id DESC))[1] AS cena0
        FROM mg_kmg c LEFT JOIN mg_kmg_mc m ON m.id_mg_kmg = c.id
        WHERE c.id_mg_slin = s.id AND c.rok = (SELECT max(x.rok) FROM mg_kmg x WHERE x.id_mg_slin = s.id)) k ON true;
-- The same rows, as the searches by pattern read them.
CREATE OR REPLACE VIEW produkcja.indeksy_stan_lateral AS SELECT * FROM produkcja.indeksy_stan;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('DP01', 'Stan indeksów', 'id, indek, nazwa, id_mg_jmiar, indek_eto, opis, stan, cena0, id_mg_aslin, statu', 'produkcja.indeksy_stan', NULL, 'indek', false, false, 'TBDP01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', c.name IN ('find', 'eto', 'ind', 'naz') FROM iksys.a1 a,
    unnest(string_to_array(a._select || ', find, eto, ind, naz', ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'DP01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMDP01', 'MenuItem', 'Stan indeksów', 'OpenTab', 'TABDP01|', NULL, NULL),
    ('DP01_id_mg_aslin', 'ToolCombo', '', NULL, NULL, 'SELECT -1::bigint AS v, ''Wszystkie'' AS k UNION ALL SELECT id, aslin FROM mg_aslin ORDER BY 1', 'Grupa'),
    ('DP01_find', 'ToolText', '', NULL, NULL, NULL, 'Szukaj'),
    ('DP01_eto', 'ToolText', '', NULL, NULL, NULL, 'Indeks katalogowy'),
    ('DP01_ind', 'ToolText', '', NULL, NULL, NULL, 'Indeks'),
    ('DP01_naz', 'ToolText', '', NULL, NULL, NULL, 'Nazwa');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMDP01', 66), ('TABDP01', NULL, 'DP01', 1),
    ('TBDP01', NULL, 'DP01_id_mg_aslin', 1), ('TBDP01', NULL, 'DP01_find', 2), ('TBDP01', NULL, 'DP01_eto', 3), ('TBDP01', NULL, 'DP01_ind', 4),
    ('TBDP01', NULL, 'DP01_naz', 5);

-- PRO20 (the outside production orders' cutting lists, mg_zam_obce, with their list number as PRO18_nrlisty
-- builds it: register/number/year) on the Produkcja menu, its own script on (it goes to the first row): BPRO20P
-- raises (routine 0) or lowers (routine 1) the current list's cutting priority by one, BPRO20S sets its print
-- status (a DRUKLISTST code, numeric); neither on marked lists.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_mg_zam_rejestry bigint, ADD COLUMN IF NOT EXISTS priorytet_d integer,
    ADD COLUMN IF NOT EXISTS status_d integer;
CREATE OR REPLACE VIEW produkcja.v_listy_ciec_priorytet AS
    SELECT o.id, r.rejestr || '/' || o.numer || '/' || o.rok_kal AS numer_listy, o.numer, o.rok_kal, o.priorytet_d, o.status_d
    FROM mg_zam_obce o LEFT JOIN mg_zam_rejestry r ON r.id = o.id_mg_zam_rejestry;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRO20', 'Priorytety list cięć', 'id, numer_listy, numer, rok_kal, priorytet_d, status_d', 'produkcja.v_listy_ciec_priorytet', NULL,
        'priorytet_d DESC NULLS LAST, rok_kal, numer', false, true, 'TBPRO20');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO20';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRO20', 'MenuItem', 'Priorytety list cięć', 'OpenTab', 'TABPRO20|'),
    ('M1BPRO20P', 'ToolButton', 'Podnieś priorytet', 'RunAlgor', 'BPRO20P|0'),
    ('M1BPRO20P1', 'ToolButton', 'Obniż priorytet', 'RunAlgor', 'BPRO20P|1'),
    ('M1BPRO20S', 'ToolButton', 'Zmień status', 'RunAlgor', 'BPRO20S|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO20', 67), ('TABPRO20', NULL, 'PRO20', 1),
    ('TBPRO20', NULL, 'M1BPRO20P', 1), ('TBPRO20', NULL, 'M1BPRO20P1', 2), ('TBPRO20', NULL, 'M1BPRO20S', 3);

-- PRO02 (Szablony: the project documents' templates, produkcja.szablony, whose path the project prints read)
-- on the Produkcja menu: BPRO02D adds a template from a file chosen in the open dialog under the name asked,
-- BPRO02O opens the current template's file.
CREATE TABLE IF NOT EXISTS produkcja.szablony (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.szablony ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS path text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRO02', 'Szablony', 'id, nazwa, opis, path', 'produkcja.szablony', NULL, 'nazwa', false, false, 'TBPRO02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRO02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPRO02', 'MenuItem', 'Szablony', 'OpenTab', 'TABPRO02|'),
    ('M1BPRO02D', 'ToolButton', 'Dodaj szablon', 'RunAlgor', 'BPRO02D|0'),
    ('M1BPRO02O', 'ToolButton', 'Otwórz szablon', 'RunAlgor', 'BPRO02O|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1PROD', 'MMPRO02', 68), ('TABPRO02', NULL, 'PRO02', 1),
    ('TBPRO02', NULL, 'M1BPRO02D', 1), ('TBPRO02', NULL, 'M1BPRO02O', 2);
