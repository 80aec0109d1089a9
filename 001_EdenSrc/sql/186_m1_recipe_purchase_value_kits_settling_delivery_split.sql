-- Part 008's folders LantaRex, LorriNix, MelvaRia, MgFunkcje, MgInwentaryzacja, MgReplikacja, NorvoMex, continued.

-- OCR06RECEPTURA ("Receptura", below the traverses to send, OCR06, by its button): the recipe of the traverse's hanging
-- (ocynk.oc_podwieszanie_receptura), its own script on: its heading "Numer trawersy" and the traverse's number
-- (ocynk.sl_trawersa, by the master's id_sl_trawersa) drawn above the lines. Not a tab: a tab's A01 runs as OCR06 opens,
-- and with no traverse listed its number's query gives no row to draw.
-- written from its caller: 008 LantaRex/OCR06RECEPTURA.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, av_algor, "ToolStrips") VALUES
    ('OCR06RECEPTURA', 'Receptura', 'id, id_oc_podwieszanie, numer, nazwa, t_odtluszczanie, t_odtluszczanie_ociek, t_trawienie, t_trawienie_ociek, ' ||
        't_odcynkowania, t_odcynkowania_ociek, t_topik, t_topik_ociek, v_zanurzania, v_wyciagania, nachylenie, pompowanie, odcynkowanie, ' ||
        'odcynkowanie_cynkowanie', 'ocynk.oc_podwieszanie_receptura', 'id_oc_podwieszanie = :MASTER.id', 'id', true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'OCR06RECEPTURA';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1OCR06RECEPTURA', 'ToolButton', 'Receptura', 'OpenSpec', 'OCR06RECEPTURAD|OCR06RECEPTURA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('OCR06RECEPTURAD', NULL, 'OCR06RECEPTURA', 1), ('TBOCR06', NULL, 'M1OCR06RECEPTURA', 3);

-- BMS01SKUP on MS01 (items): the average purchase value of the quantity typed (in the item's unit) of the chosen item,
-- at the average price of its receipts (opera '1') in the module's year, month and books: sum(quantity x price) /
-- sum(quantity) x the quantity, rounded to grosze; 0 where the month has none.
-- written from its caller: 008 MgFunkcje/BMS01SKUP.cs ("Średnia wartość skupu wynosi: ")
-- The unit's name, which the quantity's question shows.
ALTER TABLE mg_jmiar ADD COLUMN IF NOT EXISTS nazwa text;
CREATE OR REPLACE FUNCTION mg.skup_srednia_cena(_rok smallint, _mc smallint, _ksiegi smallint, _id_mg_slin bigint, _ilosc numeric)
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(round(sum(p.ilosc * p.cena0) / nullif(sum(p.ilosc), 0) * _ilosc, 2), 0)
    FROM mg_velsavik_pozycje p JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
    WHERE p.id_mg_slin = _id_mg_slin AND d.opera = '1' AND d.rok_kal = _rok AND d.mc_kal = _mc AND d.ksiegi = _ksiegi
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01SKUP', 'ToolButton', 'Średnia wartość skupu', 'RunAlgor', 'BMS01SKUP|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01SKUP', 13);

-- MS01KOMPL ("Składniki kompletu", below MS01 by its button): the components of a kit, an item of the dictionary (mg_slin_kompl:
-- the component id_mg_slin_b, its name and unit, which MS01KOMPL_id_mg_slin_b fills from the item chosen, and its quantity in one
-- kit), its own script on: adding, editing and deleting refused once the kit has assembly documents (types RWKOM, PWKOM).
-- BMS01KOMPL1 assembles, BMS01KOMPL2 disassembles the number of kits asked for in the warehouse chosen (mg.mg_pwrw_kompl).
-- written from their callers: 008 NorvoMex/MS01KOMPL.cs, CvMagazyn/MS01KOMPL_id_mg_slin_b.cs, MgFunkcje/BMS01KOMPL1.cs, BMS01KOMPL2.cs
CREATE TABLE IF NOT EXISTS mg_slin_kompl (id bigserial PRIMARY KEY, id_mg_slin bigint, id_mg_slin_b bigint, nazwa_b text, id_mg_jmiar_b bigint,
    ilosc numeric(14,4));
-- The assembly documents' types, reference rows as RI+/RI-: RWKOM issues, PWKOM receives.
INSERT INTO mg_dowody (typdo, opera, nazwa) SELECT t, o, n FROM (VALUES ('RWKOM', '2', 'Rozchód kompletacyjny'), ('PWKOM', '1', 'Przychód kompletacyjny')) v (t, o, n)
WHERE NOT EXISTS (SELECT 1 FROM mg_dowody d WHERE d.typdo = v.t);
-- mg.mg_pwrw_kompl: _ilosc kits of item _id in warehouse _idm, assembled (_kompletacja) or disassembled, today: an RWKOM issues the
-- components (assembly) or the kits (disassembly), a PWKOM receives the kits or the components; a component is priced at the average
-- price of its batches received in the warehouse (v_kpr), a kit at its components' sum. '' when done, else why nothing was written.
CREATE OR REPLACE FUNCTION mg.mg_pwrw_kompl(_id bigint, _idm bigint, _ilosc numeric, _kompletacja boolean) RETURNS text LANGUAGE plpgsql AS $$
DECLARE rw bigint; pw bigint; doc bigint; k_cena numeric;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM mg_slin_kompl WHERE id_mg_slin = _id AND id_mg_slin_b IS NOT NULL) THEN
        RETURN 'Indeks nie ma składników kompletu';
    END IF;
    CREATE TEMP TABLE IF NOT EXISTS temp_kompl (lp integer, id_mg_slin bigint, id_mg_jmiar bigint, nazwa text, ilosc numeric, cena numeric, komplet boolean);
    DELETE FROM temp_kompl;
    INSERT INTO temp_kompl
    SELECT row_number() OVER (ORDER BY k.id), k.id_mg_slin_b, coalesce(k.id_mg_jmiar_b, s.id_mg_jmiar), coalesce(k.nazwa_b, s.nazwa), k.ilosc * _ilosc,
        coalesce((SELECT round(sum(v.ilosc * v.cena0) / nullif(sum(v.ilosc), 0), 2) FROM v_kpr v
                  WHERE v.opera = '1' AND v.id_mg_slin = k.id_mg_slin_b AND v.id_mg_magazyny = _idm), 0), false
    FROM mg_slin_kompl k LEFT JOIN mg_slin s ON s.id = k.id_mg_slin_b WHERE k.id_mg_slin = _id AND k.id_mg_slin_b IS NOT NULL;
    k_cena := (SELECT sum(t.ilosc * t.cena) / _ilosc FROM temp_kompl t);
    INSERT INTO temp_kompl SELECT 1, s.id, s.id_mg_jmiar, s.nazwa, _ilosc, round(k_cena, 2), true FROM mg_slin s WHERE s.id = _id;
    FOREACH doc IN ARRAY ARRAY[(SELECT id FROM mg_dowody WHERE typdo = 'RWKOM' ORDER BY id LIMIT 1), (SELECT id FROM mg_dowody WHERE typdo = 'PWKOM' ORDER BY id LIMIT 1)] LOOP
        INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, data, rok_kal, mc_kal, numer, opis)
        SELECT _idm, d.id, d.opera, current_date, extract(year FROM current_date), extract(month FROM current_date),
            (SELECT coalesce(max(x.numer), 0) + 1 FROM mg_velsavik x WHERE x.id_mg_magazyny = _idm AND x.id_mg_dowody = d.id
                AND x.rok_kal = extract(year FROM current_date)),
            CASE WHEN _kompletacja THEN 'Kompletacja ' ELSE 'Dekompletacja ' END || (SELECT indek FROM mg_slin WHERE id = _id)
        FROM mg_dowody d WHERE d.id = doc RETURNING id INTO pw;
        IF rw IS NULL THEN rw := pw; END IF;
        -- The issue takes the components in an assembly, the kits in a disassembly; the receipt the others.
        INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, nazwa, ilosc, cena0, opera)
        SELECT pw, t.lp, t.id_mg_slin, t.id_mg_jmiar, t.nazwa, t.ilosc, t.cena, (SELECT opera FROM mg_dowody WHERE id = doc)
        FROM temp_kompl t WHERE t.komplet = ((pw = rw) <> _kompletacja) ORDER BY t.lp;
    END LOOP;
    RETURN '';
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MS01KOMPL', 'Składniki kompletu', 'id, id_mg_slin, id_mg_slin_b, nazwa_b, id_mg_jmiar_b, ilosc', 'mg_slin_kompl', 'id_mg_slin = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD,TBMS01KOMPL');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.lp > 2 THEN 'G' END, c.name = 'id_mg_slin_b' FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MS01KOMPL';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MS01KOMPL' AND a2.mapping_name = 'id_mg_slin';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'mg_slin_kompl_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MS01KOMPL' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MS01KOMPL', 'ToolButton', 'Składniki kompletu', 'OpenSpec', 'MS01KOMPLD|MS01KOMPL'),
    ('M1BMS01KOMPL1', 'ToolButton', 'Kompletacja', 'RunAlgor', 'BMS01KOMPL1|0'),
    ('M1BMS01KOMPL2', 'ToolButton', 'Dekompletacja', 'RunAlgor', 'BMS01KOMPL2|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1MS01KOMPL', 14), ('MS01KOMPLD', NULL, 'MS01KOMPL', 1),
    ('TBMS01KOMPL', NULL, 'M1BMS01KOMPL1', 1), ('TBMS01KOMPL', NULL, 'M1BMS01KOMPL2', 2);

-- MR01ROZL on MR01 ("Czy wygenerować dokumenty rozliczające?"): the document's settling receipt, of the receipt type its type declares
-- (id_mg_dowody_mm), in its warehouse with its lines, linked as id_mg_velsavik_mm (so made once): 0; 1 where no receipt type is declared.
-- written from its caller: 008 MgFunkcje/MR01ROZL.cs (the document counterpart as mg.mg_auto_dokument writes it)
CREATE OR REPLACE FUNCTION mg.mg_rozliczenie(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE d bigint := (SELECT t.id_mg_dowody_mm FROM mg_velsavik v JOIN mg_dowody t ON t.id = v.id_mg_dowody JOIN mg_dowody p ON p.id = t.id_mg_dowody_mm
    WHERE v.id = _id AND p.opera = '1');
BEGIN
    IF d IS NULL THEN RETURN 1; END IF;
    PERFORM mg.mg_auto_dokument(_id, d, (SELECT id_mg_magazyny FROM mg_velsavik WHERE id = _id), false);
    RETURN 0;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR01ROZL', 'ToolButton', 'Dokumenty rozliczające', 'RunAlgor', 'MR01ROZL|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'M1MR01ROZL', 34);

-- MP04 ("Dostawy", sub-menu Magazyn): the received batches of the stock card (v_kpr), those with stock or all (the combo CBMP04STAN), its
-- own script on; below it MP04R ("Ruchy dostawy", a tab), the batch's lines (v_kpr_przegladanie, 185: the document lines that take from it;
-- its own script stays off: its total of the issues, A03, runs as the tab first loads, before A01 sets up the mask it formats with). "Podział dostawy" opens MP04PODZIAL1 (the batch) with MP04PODZIAL2 (its
-- two parts, temppz_podziel, as mg.pz_podziel(id, 0) prepares them: all of the stock in part 1; saving a part's quantity gives the other
-- the rest); MP04PODZIALB ("Czy chcesz zapisać podział ?") splits the batch so: its receipt line and batch keep part 1, a copy of the line
-- with a batch of its own takes part 2 (mg.pz_podziel(0, 1): '' done, else why not).
-- written from their callers: 008 NorvoMex/MP04.cs, MP04R.cs, MP04PODZIAL1.cs, MP04PODZIAL2.cs, MgFunkcje/MP04PODZIALB.cs
CREATE OR REPLACE FUNCTION mg.pz_podziel(_id bigint, _zapis integer) RETURNS text LANGUAGE plpgsql AS $$
DECLARE k mg_kpr; q1 numeric; q2 numeric; nowa bigint;
BEGIN
    CREATE TEMP TABLE IF NOT EXISTS temppz_podziel (id bigserial PRIMARY KEY, id_mg_kpr bigint, lporz integer, ilosc numeric(14,4));
    IF _zapis = 0 THEN
        DELETE FROM temppz_podziel;
        INSERT INTO temppz_podziel (id_mg_kpr, lporz, ilosc) SELECT id, n, CASE n WHEN 1 THEN stan ELSE 0 END FROM mg_kpr, generate_series(1, 2) n WHERE id = _id;
        RETURN '';
    END IF;
    SELECT * INTO k FROM mg_kpr WHERE id = (SELECT id_mg_kpr FROM temppz_podziel ORDER BY lporz LIMIT 1);
    IF k.id IS NULL THEN RETURN 'Brak dostawy do podziału'; END IF;
    q1 := (SELECT ilosc FROM temppz_podziel WHERE lporz = 1);
    q2 := (SELECT ilosc FROM temppz_podziel WHERE lporz = 2);
    IF NOT (q1 > 0 AND q2 > 0 AND q1 + q2 = k.stan) THEN
        RETURN 'Obie części muszą mieć ilość, razem stan dostawy ' || k.stan;
    END IF;
    INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, opera, nazwa, nazwa2, ilosc, cena0, cena0w, cena1, cena1w,
        cena3, nr_seryjny, d_waznosci, pkwiu, konto)
    SELECT id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, opera, nazwa, nazwa2, q2, cena0, cena0w, cena1, cena1w, cena3, nr_seryjny,
        d_waznosci, pkwiu, konto
    FROM mg_velsavik_pozycje WHERE id = k.id_mg_velsavik_pozycje RETURNING id INTO nowa;
    UPDATE mg_velsavik_pozycje SET ilosc = ilosc - q2 WHERE id = k.id_mg_velsavik_pozycje;
    INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (nowa, k.opera, q2);
    UPDATE mg_kpr SET stan = q1 WHERE id = k.id;
    DELETE FROM temppz_podziel;
    RETURN '';
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('MP04', 'Dostawy', 'id, magazyn, indek, nazwa, data, ilosc, stan, cena0, nr_seryjny, jmiar, id_mg_slin, id_mg_magazyny', 'v_kpr',
        'opera = ''1'' AND (:CBMP04STAN = ''W'' OR stan > 0)', 'magazyn, indek, data, id', false, false, false, true, 'TBMP04,TBSTD', 'MP04R,MP04R'),
    ('MP04R', 'Ruchy dostawy', 'id, id_mg_kpr, data, typdo, numer, magazyn, opera, ilosc, cena0', 'v_kpr_przegladanie', 'id_mg_kpr = :MASTER.id', 'data, id',
        false, false, false, false, 'TBSTD', NULL),
    ('MP04PODZIAL1', 'Dostawa', 'id, magazyn, indek, nazwa, data, ilosc, stan, cena0', 'v_kpr', 'id = :MASTER.id', 'id', false, false, false, true, NULL, NULL),
    ('MP04PODZIAL2', 'Części dostawy', 'id, lporz, ilosc', 'temppz_podziel', NULL, 'lporz', false, true, false, true, 'TBSTD,TBMP04PODZIAL2', NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN a.object_name <> 'MP04PODZIAL2' OR c.name = 'ilosc' THEN 'G' END FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MP04', 'MP04R', 'MP04PODZIAL1', 'MP04PODZIAL2');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMMP04', 'MenuItem', 'Dostawy', 'OpenTab', 'TABMP04|', NULL, NULL),
    ('CBMP04STAN', 'ToolCombo', '', NULL, NULL, 'SELECT ''S'' AS v, ''Ze stanem'' AS k UNION ALL SELECT ''W'', ''Wszystkie''', 'Stan'),
    ('M1MP04PODZIAL', 'ToolButton', 'Podział dostawy', 'OpenSpec', 'MP04PODZIAL1|MP04PODZIAL1', NULL, NULL),
    ('M1MP04PODZIALB', 'ToolButton', 'Zapisz podział', 'RunAlgor', 'MP04PODZIALB|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1MAG', 'MMMP04', 68), ('TABMP04', NULL, 'MP04', 1), ('MP04R', NULL, 'MP04R', 1),
    ('TBMP04', NULL, 'CBMP04STAN', 1), ('TBMP04', NULL, 'M1MP04PODZIAL', 2),
    ('MP04PODZIAL1', NULL, 'MP04PODZIAL1', 1), ('MP04PODZIAL1', NULL, 'MP04PODZIAL2', 2), ('TBMP04PODZIAL2', NULL, 'M1MP04PODZIALB', 1);

-- PRO10 (Karta pracy) with its own script on: the card lists a day of the year and month chosen on its tool strip (PRO10_rok,
-- PRO10_mc, the current ones first; the day combo CBDZIEN, '.*' all the month's days); a row is added only on a day chosen that the month has (dated so,
-- the description taken from the row above), and a closed project's rows are neither saved nor deleted
-- (produkcja.uprawnienia_karty: false for a project of status 100, as mg.valid_insert2; the card's date changes nothing).
-- written from its caller: 008 MelvaRia/PRO10.cs (DP03 reads the same day combo CBDZIEN)
CREATE OR REPLACE FUNCTION produkcja.uprawnienia_karty(_d text, _id text) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT NOT EXISTS (SELECT 1 FROM produkcja.projekt WHERE id = valid_bigint(_id, NULL) AND status = 100)
$$;
UPDATE iksys.a1 SET av_algor = true, enable_insert = true, enable_delete = true, "ToolStrips" = 'TBPRO10,TBSTD',
    _where = 'extract(year FROM data) = :PRO10_rok AND extract(month FROM data) = :PRO10_mc AND to_char(data, ''DD'') ~ (''^'' || :CBDZIEN || ''$'')'
WHERE object_name = 'PRO10';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'produkcja.projekt_praca_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRO10' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('PRO10_rok', 'ToolCombo', '', NULL, NULL,
        'SELECT y AS v, y::text AS k FROM generate_series(extract(year FROM current_date)::int + 1, extract(year FROM current_date)::int - 5, -1) y ORDER BY y <> extract(year FROM current_date), y DESC', 'Rok'),
    ('PRO10_mc', 'ToolCombo', '', NULL, NULL, 'SELECT m AS v, lpad(m::text, 2, ''0'') AS k FROM generate_series(1, 12) m ORDER BY m <> extract(month FROM current_date), m', 'Miesiąc'),
    ('CBDZIEN', 'ToolCombo', '', NULL, NULL, 'SELECT ''.*'' AS v, ''Wszystkie'' AS k UNION ALL SELECT lpad(d::text, 2, ''0''), lpad(d::text, 2, ''0'') FROM generate_series(1, 31) d', 'Dzień');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRO10', NULL, 'PRO10_rok', 1), ('TBPRO10', NULL, 'PRO10_mc', 2), ('TBPRO10', NULL, 'CBDZIEN', 3);
