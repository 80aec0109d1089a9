-- Part 008 (M1): the production requisitions (MR06, its lines MR06SPEC, the buttons BMR06FG/BMR06FC and
-- their functions mg.mg_zapotrzebowanie/_cofnij, the print BMR06DRU1 of 017) and the warehouses' document
-- types (MA02, its detail MA02DOK on mg_dowody_combo, which MGDOWZI, MGDOWMM and MR01SPEC read).

-- written from its callers: 008 NorvoMex/MR06.cs, MR06SPEC.cs, CvMagazyn/MR06_id_projekt.cs, MR06SPEC_id_mg_slin.cs,
-- MgFunkcje/BMR06FG.cs, BMR06FC.cs, 017 ZenriVia/BMR06DRU1.cs
-- A requisition's status: 0 entered, 1 approved, 2 completed (made ready), 3 issued on a warehouse document,
-- 9 cancelled; the panel's rules lock it once the status is not 0.
CREATE TABLE IF NOT EXISTS mg_zapotrzebowanie (id bigserial PRIMARY KEY, rok_kal integer, numer integer, status integer NOT NULL DEFAULT 0,
    id_projekt bigint, id_mg_magazyny bigint, osoba_odb text, id_ka_perso bigint, uwagi_z text, uwagi_m text,
    d_utworzenia timestamp DEFAULT now(), osoba_dod text DEFAULT session_user, d_zatwierdzenia timestamp, d_przygotowanie timestamp,
    d_odbioru timestamp, id_mg_velsavik bigint);
CREATE TABLE IF NOT EXISTS mg_zapotrzebowanie_spec (id bigserial PRIMARY KEY, id_mg_zapotrzebowanie bigint, lporz integer, id_mg_slin bigint,
    nazwa text, id_mg_jmiar bigint, ilosc numeric(14,3), ilosc_w numeric(14,3));

-- The requisition's forward steps (_akcja): 1 approve an entered one with lines, 2 mark an approved one completed
-- (the issued quantity is the one asked where none is typed), 3 issue a completed one on an RW document of its
-- warehouse, 4 restore a cancelled one, 5 copy it into a new entered requisition of its year. '' when done,
-- else the reason.
CREATE OR REPLACE FUNCTION mg.mg_zapotrzebowanie(_id bigint, _akcja integer) RETURNS text LANGUAGE plpgsql AS $$
DECLARE z mg_zapotrzebowanie;
    d bigint;
    v bigint;
BEGIN
    SELECT * INTO z FROM mg_zapotrzebowanie WHERE id = _id;
    IF _akcja = 1 THEN
        IF z.status <> 0 THEN RETURN 'Zapotrzebowanie jest już zatwierdzone'; END IF;
        IF NOT EXISTS (SELECT 1 FROM mg_zapotrzebowanie_spec WHERE id_mg_zapotrzebowanie = _id) THEN RETURN 'Zapotrzebowanie nie ma pozycji'; END IF;
        UPDATE mg_zapotrzebowanie SET status = 1, d_zatwierdzenia = now() WHERE id = _id;
    ELSIF _akcja = 2 THEN
        IF z.status <> 1 THEN RETURN 'Zapotrzebowanie nie jest zatwierdzone'; END IF;
        UPDATE mg_zapotrzebowanie_spec SET ilosc_w = ilosc WHERE id_mg_zapotrzebowanie = _id AND ilosc_w IS NULL;
        UPDATE mg_zapotrzebowanie SET status = 2, d_przygotowanie = now() WHERE id = _id;
    ELSIF _akcja = 3 THEN
        IF z.status <> 2 THEN RETURN 'Zapotrzebowanie nie jest skompletowane'; END IF;
        SELECT id INTO d FROM mg_dowody WHERE typdo = 'RW' ORDER BY id LIMIT 1;
        IF d IS NULL OR z.id_mg_magazyny IS NULL THEN RETURN 'Brak magazynu lub deklaracji dokumentu RW'; END IF;
        INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, data, rok_kal, mc_kal, numer, osoba_odb, opis)
        SELECT z.id_mg_magazyny, d, opera, current_date, extract(year FROM current_date), extract(month FROM current_date),
            (SELECT coalesce(max(numer), 0) + 1 FROM mg_velsavik WHERE id_mg_magazyny = z.id_mg_magazyny AND id_mg_dowody = d
                AND rok_kal = extract(year FROM current_date)), z.osoba_odb, 'Zapotrzebowanie nr ' || coalesce(z.numer::text, '')
        FROM mg_dowody WHERE id = d RETURNING id INTO v;
        INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, nazwa, ilosc)
        SELECT v, lporz, id_mg_slin, id_mg_jmiar, nazwa, ilosc_w FROM mg_zapotrzebowanie_spec WHERE id_mg_zapotrzebowanie = _id AND ilosc_w <> 0;
        UPDATE mg_zapotrzebowanie SET status = 3, d_odbioru = now(), id_mg_velsavik = v WHERE id = _id;
    ELSIF _akcja = 4 THEN
        IF z.status <> 9 THEN RETURN 'Zapotrzebowanie nie jest anulowane'; END IF;
        UPDATE mg_zapotrzebowanie SET status = 0 WHERE id = _id;
    ELSIF _akcja = 5 THEN
        INSERT INTO mg_zapotrzebowanie (rok_kal, numer, id_projekt, id_mg_magazyny, osoba_odb, id_ka_perso, uwagi_z)
        SELECT z.rok_kal, (SELECT coalesce(max(numer), 0) + 1 FROM mg_zapotrzebowanie WHERE rok_kal = z.rok_kal), z.id_projekt,
            z.id_mg_magazyny, z.osoba_odb, z.id_ka_perso, z.uwagi_z RETURNING id INTO v;
        INSERT INTO mg_zapotrzebowanie_spec (id_mg_zapotrzebowanie, lporz, id_mg_slin, nazwa, id_mg_jmiar, ilosc)
        SELECT v, lporz, id_mg_slin, nazwa, id_mg_jmiar, ilosc FROM mg_zapotrzebowanie_spec WHERE id_mg_zapotrzebowanie = _id;
    END IF;
    RETURN '';
END $$;

-- Its steps back (_akcja): 1 withdraw the approval, 2 the completion, 3 delete the issued warehouse document (back to
-- completed), 4 cancel a requisition not yet issued. '' when done, else the reason.
CREATE OR REPLACE FUNCTION mg.mg_zapotrzebowanie_cofnij(_id bigint, _akcja integer) RETURNS text LANGUAGE plpgsql AS $$
DECLARE z mg_zapotrzebowanie;
BEGIN
    SELECT * INTO z FROM mg_zapotrzebowanie WHERE id = _id;
    IF _akcja = 1 THEN
        IF z.status <> 1 THEN RETURN 'Zapotrzebowanie nie jest zatwierdzone'; END IF;
        UPDATE mg_zapotrzebowanie SET status = 0, d_zatwierdzenia = NULL WHERE id = _id;
    ELSIF _akcja = 2 THEN
        IF z.status <> 2 THEN RETURN 'Zapotrzebowanie nie jest skompletowane'; END IF;
        UPDATE mg_zapotrzebowanie SET status = 1, d_przygotowanie = NULL WHERE id = _id;
    ELSIF _akcja = 3 THEN
        IF z.status <> 3 THEN RETURN 'Do zapotrzebowania nie wystawiono dokumentu magazynowego'; END IF;
        DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = z.id_mg_velsavik;
        DELETE FROM mg_velsavik WHERE id = z.id_mg_velsavik;
        UPDATE mg_zapotrzebowanie SET status = 2, d_odbioru = NULL, id_mg_velsavik = NULL WHERE id = _id;
    ELSIF _akcja = 4 THEN
        IF z.status IN (3, 9) THEN RETURN 'Zapotrzebowanie jest wydane lub już anulowane'; END IF;
        UPDATE mg_zapotrzebowanie SET status = 9 WHERE id = _id;
    END IF;
    RETURN '';
END $$;

-- MR06: the requisitions of the year chosen on the tool strip ('.' : none chosen, adding refused), their buttons named
-- as A00 shows or hides them (BMR06FG<n>/BMR06FC<n> start routine n), the print, the lines below.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR06', 'Zapotrzebowania', 'id, rok_kal, numer, status, id_projekt, id_mg_magazyny, osoba_odb, id_ka_perso, uwagi_z, uwagi_m, d_utworzenia, osoba_dod, d_zatwierdzenia, d_przygotowanie, d_odbioru',
        'mg_zapotrzebowanie', NULL, 'rok_kal, numer', true, true, true, true, 'TBSTD,TBMR06'),
    ('MR06SPEC', 'Pozycje zapotrzebowania', 'id, id_mg_zapotrzebowanie, lporz, id_mg_slin, nazwa, id_mg_jmiar, ilosc, ilosc_w', 'mg_zapotrzebowanie_spec',
        'id_mg_zapotrzebowanie = :MASTER.id', 'lporz', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', (a.object_name, c.name) = ('MR06SPEC', 'id_mg_slin')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MR06', 'MR06SPEC');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR06SPEC' AND a2.mapping_name = 'id_mg_zapotrzebowanie';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MR06_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok'),
    ('BMR06FG1', 'ToolButton', 'Zatwierdź', 'RunAlgor', 'BMR06FG|1', NULL, NULL),
    ('BMR06FG2', 'ToolButton', 'Skompletowane', 'RunAlgor', 'BMR06FG|2', NULL, NULL),
    ('BMR06FG3', 'ToolButton', 'Wystaw dokument magazynowy', 'RunAlgor', 'BMR06FG|3', NULL, NULL),
    ('BMR06FG4', 'ToolButton', 'Przywróć anulowane', 'RunAlgor', 'BMR06FG|4', NULL, NULL),
    ('BMR06FG5', 'ToolButton', 'Kopiuj zapotrzebowanie', 'RunAlgor', 'BMR06FG|5', NULL, NULL),
    ('BMR06FC1', 'ToolButton', 'Cofnij zatwierdzenie', 'RunAlgor', 'BMR06FC|1', NULL, NULL),
    ('BMR06FC2', 'ToolButton', 'Cofnij skompletowanie', 'RunAlgor', 'BMR06FC|2', NULL, NULL),
    ('BMR06FC3', 'ToolButton', 'Skasuj dokument magazynowy', 'RunAlgor', 'BMR06FC|3', NULL, NULL),
    ('BMR06FC4', 'ToolButton', 'Anuluj zapotrzebowanie', 'RunAlgor', 'BMR06FC|4', NULL, NULL),
    ('M1BMR06DRU1', 'ToolButton', 'Wydruk zapotrzebowania', 'RapGrid', 'BMR06DRU1', NULL, NULL),
    ('M1MR06SPEC', 'ToolButton', 'Pozycje zapotrzebowania', 'OpenSpec', 'MR06D|MR06SPEC', NULL, NULL),
    ('MMMR06', 'MenuItem', 'Zapotrzebowania', 'OpenTab', 'TABMR06|', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR06', NULL, 'MR06_rok_kal', 0), ('TBMR06', NULL, 'M1MR06SPEC', 1), ('TBMR06', NULL, 'BMR06FG1', 2), ('TBMR06', NULL, 'BMR06FG2', 3),
    ('TBMR06', NULL, 'BMR06FG3', 4), ('TBMR06', NULL, 'BMR06FG4', 5), ('TBMR06', NULL, 'BMR06FG5', 6), ('TBMR06', NULL, 'BMR06FC1', 7),
    ('TBMR06', NULL, 'BMR06FC2', 8), ('TBMR06', NULL, 'BMR06FC3', 9), ('TBMR06', NULL, 'BMR06FC4', 10), ('TBMR06', NULL, 'M1BMR06DRU1', 11),
    ('MR06D', NULL, 'MR06SPEC', 1), ('TABMR06', NULL, 'MR06', 1), ('MMM1', 'MMM1PROD', 'MMMR06', 95);

-- written from its callers: 008 NorvoMex/MA02.cs, MA02DOK.cs, MgFunkcje/MGDOWZI.cs, MGDOWMM.cs, NorvoMex/MR01SPEC.A10.cs
-- MA02: the warehouses, with the legend of the document number's format drawn at opening; MA02DOK below a warehouse:
-- the document types declared for it (b_cennik: the receipt keeps the price list id_mg_cennik), a type used on a
-- document of the warehouse not changed or deleted.
CREATE TABLE IF NOT EXISTS mg_dowody_combo (id bigserial PRIMARY KEY, id_mg_magazyny bigint, id_mg_dowody bigint, b_cennik boolean NOT NULL DEFAULT false,
    id_mg_cennik bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MA02', 'Deklaracja magazynów', 'id, magazyn, nazwa', 'mg_magazyny', NULL, 'magazyn', true, true, false, true, 'TBSTD,TBMA02'),
    ('MA02DOK', 'Dowody magazynu', 'id, id_mg_magazyny, id_mg_dowody, b_cennik, id_mg_cennik', 'mg_dowody_combo', 'id_mg_magazyny = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MA02', 'MA02DOK');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MA02DOK' AND a2.mapping_name = 'id_mg_magazyny';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MA02DOK', 'ToolButton', 'Dowody magazynu', 'OpenSpec', 'MA02D|MA02DOK'),
    ('MMMA02', 'MenuItem', 'Deklaracja magazynów', 'OpenTab', 'TABMA02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMA02', NULL, 'M1MA02DOK', 1), ('MA02D', NULL, 'MA02DOK', 1), ('TABMA02', NULL, 'MA02', 1), ('MMM1', 'MMM1MAG', 'MMMA02', 64);

-- New requisitions, their lines, warehouses and their document types take their id from the table's sequence.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = c.seq FROM iksys.a1 a, (VALUES ('MR06', 'mg_zapotrzebowanie_id_seq'),
    ('MR06SPEC', 'mg_zapotrzebowanie_spec_id_seq'), ('MA02', 'mg_magazyny_id_seq'), ('MA02DOK', 'mg_dowody_combo_id_seq')) c (panel, seq)
WHERE a.id = a2.id_a1 AND a.object_name = c.panel AND a2.mapping_name = 'id';

-- The stocktaking panels MI02 (count sheets), MI03 (priced sheets), MI04 (differences) refuse adding, editing and
-- deleting in an archived year (the year on their tool strip, MI04_rok shipped here): they read their own table
-- through a view that adds the group's name and year (and MI04 the warehouse and count date) as columns that are
-- shown, not written (var_ctrl 3), so that the host can add, save and delete their rows.
CREATE OR REPLACE VIEW mg.v_asn_bc AS SELECT a.id, a.id_mg_grupy_inw, a.nr_arkusza, (SELECT g.grupa FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS grupa,
    (SELECT g.rok FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS rok FROM mg_asn_bc a;
CREATE OR REPLACE VIEW mg.v_asn_zc AS SELECT a.id, a.id_mg_grupy_inw, a.nr_arkusza, (SELECT g.grupa FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS grupa,
    (SELECT g.rok FROM mg_grupy_inw g WHERE g.id = a.id_mg_grupy_inw) AS rok FROM mg_asn_zc a;
CREATE OR REPLACE VIEW mg.v_roznice_inw AS SELECT r.id, r.id_mg_grupy_inw, (SELECT g.grupa FROM mg_grupy_inw g WHERE g.id = r.id_mg_grupy_inw) AS grupa,
    (SELECT g.rok FROM mg_grupy_inw g WHERE g.id = r.id_mg_grupy_inw) AS rok,
    (SELECT m.magazyn FROM mg_grupy_inw g JOIN mg_magazyny m ON m.id = g.id_mg_magazyny WHERE g.id = r.id_mg_grupy_inw) AS magazyn,
    (SELECT g.d_inw FROM mg_grupy_inw g WHERE g.id = r.id_mg_grupy_inw) AS d_inw FROM mg_roznice_inw r;
UPDATE iksys.a1 SET _select = c.sel, _from = c.v, enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
FROM (VALUES ('MI02', 'id, nr_arkusza, grupa, rok, id_mg_grupy_inw', 'mg.v_asn_bc'), ('MI03', 'id, grupa, rok, id_mg_grupy_inw, nr_arkusza', 'mg.v_asn_zc'),
    ('MI04', 'id, grupa, rok, magazyn, d_inw, id_mg_grupy_inw', 'mg.v_roznice_inw')) c (panel, sel, v) WHERE a1.object_name = c.panel;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, 300 + c.lp, c.name, c.name, 'TextBox', NULL, NULL FROM iksys.a1 a, (VALUES (1, 'id_mg_grupy_inw'), (2, 'nr_arkusza')) c (lp, name)
WHERE a.object_name IN ('MI02', 'MI03', 'MI04') AND c.name = ANY (string_to_array(a._select, ', '))
    AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('MI02', 'MI03', 'MI04') AND a2.mapping_name IN ('grupa', 'rok', 'magazyn', 'd_inw');
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = c.seq FROM iksys.a1 a, (VALUES ('MI02', 'mg_asn_bc_id_seq'), ('MI03', 'mg_asn_zc_id_seq'),
    ('MI04', 'mg_roznice_inw_id_seq')) c (panel, seq) WHERE a.id = a2.id_a1 AND a.object_name = c.panel AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES ('MI04_rok', 'ToolText', '', NULL, NULL, 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMI04', NULL, 'MI04_rok', 0);

-- written from their callers: 008 MgFunkcje/BMR02RP.cs, BMR02SA.cs, MR02SD.cs, MR02SP.cs, BMR02SB1G.cs (with 017 MgKosztorys/BMR02DRU2,
-- which reads the lines' realized quantity ilosc_stan and the estimate's status_realizacji: 0 none, 1 partly, 2 wholly realized)
ALTER TABLE mg_kosztorys ADD COLUMN IF NOT EXISTS status_realizacji integer;
ALTER TABLE mg_kosztorys_poz ADD COLUMN IF NOT EXISTS ilosc_stan numeric(14,3), ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE mg_kosztorys_velsavik_poz ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint;

-- A new group _nazwa of the estimate of the lines _st (ids as the grid lists them, "1,2,"), the lines moved under it; its id.
CREATE OR REPLACE FUNCTION mg.kosztorys_dopisz_grupe(_nazwa text, _st text) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE ids bigint[] := (SELECT array_agg(x::bigint) FROM unnest(string_to_array(_st, ',')) x WHERE trim(x) <> '');
    g bigint;
BEGIN
    INSERT INTO mg_kosztorys_grupy (id_mg_kosztorys, nazwa) SELECT id_mg_kosztorys, _nazwa FROM mg_kosztorys_poz WHERE id = ids[1] RETURNING id INTO g;
    UPDATE mg_kosztorys_poz SET id_mg_kosztorys_grupy = g WHERE id = ANY (ids);
    RETURN g;
END $$;

-- The realized quantity of each line of estimate _id (the quantities on the estimate's documents) and the estimate's
-- status: 2 when every line is realized, 1 when some quantity is, else 0; the status.
CREATE OR REPLACE FUNCTION mg.kosztorys_aktualizuj(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE s integer;
BEGIN
    UPDATE mg_kosztorys_poz p SET ilosc_stan = (SELECT coalesce(sum(v.ilosc), 0) FROM mg_kosztorys_velsavik_poz v WHERE v.id_mg_kosztorys_poz = p.id)
    WHERE p.id_mg_kosztorys = _id;
    SELECT CASE WHEN bool_and(coalesce(ilosc_stan, 0) >= coalesce(ilosc, 0)) THEN 2 WHEN sum(coalesce(ilosc_stan, 0)) > 0 THEN 1 ELSE 0 END INTO s
    FROM mg_kosztorys_poz WHERE id_mg_kosztorys = _id;
    UPDATE mg_kosztorys SET status_realizacji = coalesce(s, 0) WHERE id = _id;
    RETURN coalesce(s, 0);
END $$;

-- Splits line _id: a new line like it takes the quantity _ilosc (less than the line's), the line keeps the rest; the new
-- line's id (the line's own when nothing is split).
CREATE OR REPLACE FUNCTION mg.kosztorys_podziel(_id bigint, _ilosc numeric) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE n bigint;
BEGIN
    IF coalesce(_ilosc, 0) <= 0 OR _ilosc >= (SELECT ilosc FROM mg_kosztorys_poz WHERE id = _id) THEN RETURN _id; END IF;
    INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, nazwa, lporz, indek_obcy, konto, id_mg_magazyny, id_mg_slin, id_mg_kosztorys_grupy, id_mg_jmiar,
        id_sl_vat, pkwiu, ilosc, cena0, opis, data)
    SELECT id_mg_kosztorys, nazwa, lporz, indek_obcy, konto, id_mg_magazyny, id_mg_slin, id_mg_kosztorys_grupy, id_mg_jmiar, id_sl_vat, pkwiu,
        _ilosc, cena0, opis, data FROM mg_kosztorys_poz WHERE id = _id RETURNING id INTO n;
    UPDATE mg_kosztorys_poz SET ilosc = ilosc - _ilosc WHERE id = _id;
    RETURN n;
END $$;

-- Adds the estimate lines _st to the estimate's document _id with their warehouse and the quantity not yet on its documents
-- (a line already on _id is not added again); the last added line's id.
CREATE OR REPLACE FUNCTION mg.kosztorys_velsavik(_st text, _id bigint) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE n bigint;
BEGIN
    INSERT INTO mg_kosztorys_velsavik_poz (id_mg_kosztorys_velsavik, id_mg_kosztorys_poz, id_mg_magazyny, ilosc)
    SELECT _id, p.id, p.id_mg_magazyny, coalesce(p.ilosc, 0) - (SELECT coalesce(sum(v.ilosc), 0) FROM mg_kosztorys_velsavik_poz v WHERE v.id_mg_kosztorys_poz = p.id)
    FROM mg_kosztorys_poz p WHERE p.id IN (SELECT x::bigint FROM unnest(string_to_array(_st, ',')) x WHERE trim(x) <> '')
        AND NOT EXISTS (SELECT 1 FROM mg_kosztorys_velsavik_poz v WHERE v.id_mg_kosztorys_velsavik = _id AND v.id_mg_kosztorys_poz = p.id)
    ORDER BY p.id;
    SELECT max(id) INTO n FROM mg_kosztorys_velsavik_poz WHERE id_mg_kosztorys_velsavik = _id;
    RETURN n;
END $$;

-- The warehouse document of type _typdo dated _data made from the estimate's document _id: one per warehouse of its lines,
-- (as the document's lines name it) with their items, names, quantities and prices; the estimate's document is then marked generated (status). The message shown.
CREATE OR REPLACE FUNCTION mg.kosztorys_velsavik_mag(_id bigint, _typdo text, _data date) RETURNS text LANGUAGE plpgsql AS $$
DECLARE d mg_dowody;
    m bigint;
    v bigint;
    nr text := '';
BEGIN
    SELECT * INTO d FROM mg_dowody WHERE typdo = _typdo ORDER BY id LIMIT 1;
    IF NOT EXISTS (SELECT 1 FROM mg_kosztorys_velsavik_poz WHERE id_mg_kosztorys_velsavik = _id) THEN RETURN 'Dokument kosztorysu nie ma pozycji'; END IF;
    FOR m IN SELECT DISTINCT id_mg_magazyny FROM mg_kosztorys_velsavik_poz WHERE id_mg_kosztorys_velsavik = _id LOOP
        INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, data, rok_kal, mc_kal, numer)
        VALUES (m, d.id, d.opera, _data, extract(year FROM _data), extract(month FROM _data),
            (SELECT coalesce(max(numer), 0) + 1 FROM mg_velsavik WHERE id_mg_magazyny IS NOT DISTINCT FROM m AND id_mg_dowody = d.id
                AND rok_kal = extract(year FROM _data))) RETURNING id INTO v;
        INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, nazwa, ilosc, cena0)
        SELECT v, row_number() OVER (ORDER BY p.lporz, p.id), p.id_mg_slin, p.id_mg_jmiar, p.nazwa, s.ilosc, p.cena0
        FROM mg_kosztorys_velsavik_poz s JOIN mg_kosztorys_poz p ON p.id = s.id_mg_kosztorys_poz
        WHERE s.id_mg_kosztorys_velsavik = _id AND s.id_mg_magazyny IS NOT DISTINCT FROM m;
        nr := nr || ' ' || _typdo || ' ' || (SELECT numer FROM mg_velsavik WHERE id = v);
    END LOOP;
    UPDATE mg_kosztorys_velsavik SET status = true WHERE id = _id;
    RETURN 'Wygenerowano dokumenty:' || nr;
END $$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('M1BMR02RP', 'ToolButton', 'Przepisz pozycje pod nową grupę', 'RunAlgor', 'BMR02RP|0', NULL),
    ('M1BMR02SA', 'ToolButton', 'Aktualizuj stan realizacji kosztorysów', 'RunAlgor', 'BMR02SA|0', NULL),
    ('MR02S_bilosc', 'ToolText', '', NULL, NULL, 'Ilość'),
    ('M1MR02SD', 'ToolButton', 'Podziel pozycję', 'RunAlgor', 'MR02SD|0', NULL),
    ('M1MR02SP', 'ToolButton', 'Dopisz pozycje do dokumentu', 'RunAlgor', 'MR02SP|0', NULL),
    ('M1BMR02SB1G', 'ToolButton', 'Generuj dokument magazynowy', 'RunAlgor', 'BMR02SB1G|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR02S', NULL, 'M1BMR02RP', 2), ('TBMR02S', NULL, 'M1BMR02SA', 3), ('TBMR02S', NULL, 'MR02S_bilosc', 4), ('TBMR02S', NULL, 'M1MR02SD', 5),
    ('TBMR02S', NULL, 'M1MR02SP', 6), ('TBMR02SB', NULL, 'M1BMR02SB1G', 2);

-- written from its callers: 008 NorvoMex/KONTRSPR.cs, CvMagazyn/KONTRSPR_anip.cs, _anumer.cs, _askrot.cs
-- KONTRSPR: the contractors as sales and the warehouse see them, searched by number, tax id or name typed on the tool
-- strip (KONTRSPR_askrot lists the columns below); a new contractor with no account number gets the next one
-- (iksys.numer_kontr), its length checked against the firm's (firma.nrkontr_dl) at save.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS i_dnizaplaty integer, ADD COLUMN IF NOT EXISTS k_zadluzenia numeric(14,2),
    ADD COLUMN IF NOT EXISTS p_rabatu numeric(6,2), ADD COLUMN IF NOT EXISTS id_mg_cennik bigint, ADD COLUMN IF NOT EXISTS d_koncesji date,
    ADD COLUMN IF NOT EXISTS jmiar_przel boolean, ADD COLUMN IF NOT EXISTS id_kontr_rodzaj bigint, ADD COLUMN IF NOT EXISTS icolor integer,
    ADD COLUMN IF NOT EXISTS kpid text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KONTRSPR', 'Kontrahenci', 'id, nr_kontr, skrot, nip, nazwa1, nazwa2, nazwa3, ulica, kod, poczta, miejsce, kraj, kat_priorytet', 'kontr', NULL, 'skrot, id',
        true, true, false, true, 'TBSTD,TBKONTRSPR');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'kontr_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KONTRSPR';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('KONTRSPR_anumer', 'ToolText', '', NULL, NULL, 'Numer'), ('KONTRSPR_anip', 'ToolText', '', NULL, NULL, 'NIP'),
    ('KONTRSPR_askrot', 'ToolText', '', NULL, NULL, 'Skrót, nazwa'), ('MMKONTRSPR', 'MenuItem', 'Kontrahenci', 'OpenTab', 'TABKONTRSPR|', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKONTRSPR', NULL, 'KONTRSPR_anumer', 1), ('TBKONTRSPR', NULL, 'KONTRSPR_anip', 2), ('TBKONTRSPR', NULL, 'KONTRSPR_askrot', 3),
    ('TABKONTRSPR', NULL, 'KONTRSPR', 1), ('MMM1', 'MMM1SPRZ', 'MMKONTRSPR', 96);

-- written from their callers: 008 MgFunkcje/MGDOWMM.cs, MGDOWZI.cs (on MR01, beside mg_dowody_combo above)
-- A document type names the type of its counterpart (id_mg_dowody_mm): an MM- issue's MM+ receipt in the other warehouse
-- (id_mg_magazyny2), a ZI- issue's ZI+ receipt of the new indexes (id_mg_slin_new) in the same one. mg.mg_auto_mm and
-- mg.mg_auto_zi write that counterpart of document _id as type _id_dowody in warehouse _id_magazyny, with its lines, and
-- link it (id_mg_velsavik_mm, id_mg_velsavik_zi), so that it is made once; its id.
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS id_mg_dowody_mm bigint;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_velsavik_zi bigint;
CREATE OR REPLACE FUNCTION mg.mg_auto_dokument(_id bigint, _id_dowody bigint, _id_magazyny bigint, _nowe_indeksy boolean) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE n bigint;
BEGIN
    INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_magazyny2, id_mg_dowody, opera, rok_kal, mc_kal, rok, mc, data, numer, id_kontr_perso, osoba_odb, opis,
        id_mg_velsavik_mm)
    SELECT _id_magazyny, v.id_mg_magazyny, _id_dowody, d.opera, v.rok_kal, v.mc_kal, v.rok, v.mc, v.data,
        (SELECT coalesce(max(x.numer), 0) + 1 FROM mg_velsavik x WHERE x.id_mg_magazyny = _id_magazyny AND x.id_mg_dowody = _id_dowody
            AND x.rok_kal IS NOT DISTINCT FROM v.rok_kal), v.id_kontr_perso, v.osoba_odb, v.opis, CASE WHEN NOT _nowe_indeksy THEN v.id END
    FROM mg_velsavik v, mg_dowody d WHERE v.id = _id AND d.id = _id_dowody RETURNING id INTO n;
    INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa, ilosc, cena0, cena1, cena3, opera)
    SELECT n, p.lporz, CASE WHEN _nowe_indeksy THEN p.id_mg_slin_new ELSE p.id_mg_slin END, p.id_mg_jmiar, p.id_sl_vat, p.nazwa, p.ilosc, p.cena0,
        p.cena1, p.cena3, (SELECT opera FROM mg_dowody WHERE id = _id_dowody)
    FROM mg_velsavik_pozycje p WHERE p.id_mg_velsavik = _id ORDER BY p.lporz, p.id;
    IF _nowe_indeksy THEN
        UPDATE mg_velsavik SET id_mg_velsavik_zi = n WHERE id = _id;
    ELSE
        UPDATE mg_velsavik SET id_mg_velsavik_mm = n WHERE id = _id;
    END IF;
    RETURN n;
END $$;
CREATE OR REPLACE FUNCTION mg.mg_auto_mm(_id bigint, _id_dowody bigint, _id_magazyny bigint) RETURNS bigint LANGUAGE sql AS $$
    SELECT mg.mg_auto_dokument(_id, _id_dowody, _id_magazyny, false) $$;
CREATE OR REPLACE FUNCTION mg.mg_auto_zi(_id bigint, _id_dowody bigint, _id_magazyny bigint) RETURNS bigint LANGUAGE sql AS $$
    SELECT mg.mg_auto_dokument(_id, _id_dowody, _id_magazyny, true) $$;
-- MR01 shows the fields both read.
UPDATE iksys.a1 SET _select = _select || (SELECT string_agg(', ' || c, '' ORDER BY o) FROM unnest(ARRAY['id_mg_magazyny', 'id_mg_magazyny2', 'opera', 'id_mg_dowody',
    'rok', 'mc', 'rok_kal', 'mc_kal', 'id_mg_velsavik_zi']) WITH ORDINALITY u (c, o) WHERE NOT c = ANY (string_to_array(a1._select, ', '))) WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 400 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR01' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MGDOWMM', 'ToolButton', 'Dopisz dokument MM+', 'RunAlgor', 'MGDOWMM|0'),
    ('M1MGDOWZI', 'ToolButton', 'Dopisz dokument ZI+', 'RunAlgor', 'MGDOWZI|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'M1MGDOWMM', 31), ('TBMR01', NULL, 'M1MGDOWZI', 32);

-- written from its caller: 008 MgFunkcje/MGDOWZE.cs (on MR01)
-- mg.mg_auto_ze writes, in the month after document _id, the issue document of the type its type declares
-- (id_mg_dowody_mm) with its lines, linked as id_mg_velsavik_mm: 0, or 1 when no type is declared.
-- mg.mg_auto_return_ze deletes that document again and the link: 0.
CREATE OR REPLACE FUNCTION mg.mg_auto_ze(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE d bigint := (SELECT t.id_mg_dowody_mm FROM mg_velsavik v JOIN mg_dowody t ON t.id = v.id_mg_dowody WHERE v.id = _id);
    n bigint;
BEGIN
    IF d IS NULL THEN RETURN 1; END IF;
    INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, data, rok_kal, mc_kal, numer, id_kontr_perso, osoba_odb, opis, id_mg_velsavik_mm)
    SELECT v.id_mg_magazyny, d, t.opera, m, extract(year FROM m), extract(month FROM m),
        (SELECT coalesce(max(x.numer), 0) + 1 FROM mg_velsavik x WHERE x.id_mg_magazyny = v.id_mg_magazyny AND x.id_mg_dowody = d AND x.rok_kal = extract(year FROM m)),
        v.id_kontr_perso, v.osoba_odb, v.opis, v.id
    FROM mg_velsavik v, mg_dowody t, (SELECT (date_trunc('month', coalesce(data, current_date)) + interval '1 month')::date AS m FROM mg_velsavik WHERE id = _id) s
    WHERE v.id = _id AND t.id = d RETURNING id INTO n;
    INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa, ilosc, cena0, cena1, cena3)
    SELECT n, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa, ilosc, cena0, cena1, cena3 FROM mg_velsavik_pozycje WHERE id_mg_velsavik = _id ORDER BY lporz, id;
    UPDATE mg_velsavik SET id_mg_velsavik_mm = n WHERE id = _id;
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION mg.mg_auto_return_ze(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE n bigint := (SELECT id_mg_velsavik_mm FROM mg_velsavik WHERE id = _id);
BEGIN
    UPDATE mg_velsavik SET id_mg_velsavik_mm = NULL WHERE id = _id;
    DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = n;
    DELETE FROM mg_velsavik WHERE id = n;
    RETURN 0;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MGDOWZE', 'ToolButton', 'Dokument rozchodowy w następnym miesiącu', 'RunAlgor', 'MGDOWZE|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01', NULL, 'M1MGDOWZE', 33);

-- written from their callers: 008 MgFunkcje/MR01NAP.cs, MR01NAPU.cs, MR01NAPWSZ.cs
-- MR01NAP below a warehouse document: the repair orders (N1's na_zlec_naprawy) of the register chosen on its tool strip
-- (MR01NAPWSZ lists them), MR01NAP assigns the document to the chosen one; MR01NAPU (on MR01) detaches it.
-- mg.mg_rw_zlec_naprawa: 1 the document is another order's, 2 it is a receipt, 3 the order is invoiced, else assigned: 0.
CREATE OR REPLACE FUNCTION mg.mg_rw_zlec_naprawa(_id bigint, _idz bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE v mg_velsavik;
BEGIN
    SELECT * INTO v FROM mg_velsavik WHERE id = _id;
    IF v.id_na_zlec_naprawy IS NOT NULL AND v.id_na_zlec_naprawy <> _idz THEN RETURN 1; END IF;
    IF v.opera = '1' THEN RETURN 2; END IF;
    IF (SELECT id_mg_sprzedaz FROM na_zlec_naprawy WHERE id = _idz) IS NOT NULL THEN RETURN 3; END IF;
    UPDATE mg_velsavik SET id_na_zlec_naprawy = _idz WHERE id = _id;
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION mg.mg_rw_zlec_naprawa_usun(_id bigint, _idz bigint) RETURNS integer LANGUAGE sql AS $$
    UPDATE mg_velsavik SET id_na_zlec_naprawy = NULL WHERE id = _id AND id_na_zlec_naprawy IS NOT DISTINCT FROM _idz;
    SELECT 0 $$;
UPDATE iksys.a1 SET _select = _select || ', id_na_zlec_naprawy' WHERE object_name = 'MR01' AND NOT 'id_na_zlec_naprawy' = ANY (string_to_array(_select, ', '));
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 450, 'id_na_zlec_naprawy', 'id_na_zlec_naprawy', 'TextBox' FROM iksys.a1 a
WHERE a.object_name = 'MR01' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'id_na_zlec_naprawy');
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR01NAP', 'Zlecenia naprawy', 'id, id_na_zlec_rejestry, numer, data, nr_rejestracyjny, id_mg_sprzedaz', 'na_zlec_naprawy', NULL, 'numer', false, false, false, false,
        'TBMR01NAP');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MR01NAP';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('M1MR01NAPSPEC', 'ToolButton', 'Zlecenia naprawy', 'OpenSpec', 'MR01NAPD|MR01NAP', NULL, NULL),
    ('M1MR01NAPU', 'ToolButton', 'Odłącz od zlecenia naprawy', 'RunAlgor', 'MR01NAPU|0', NULL, NULL),
    ('MR01NAP_id_na_zlec_rejestry', 'ToolCombo', '', NULL, NULL, 'SELECT id AS v, rejestr AS k FROM na_zlec_rejestry ORDER BY rejestr, id', 'Rejestr'),
    ('M1MR01NAPWSZ', 'ToolButton', 'Zlecenia rejestru', 'RunAlgor', 'MR01NAPWSZ|0', NULL, NULL),
    ('M1MR01NAP', 'ToolButton', 'Przypisz dokument do zlecenia', 'RunAlgor', 'MR01NAP|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR01', NULL, 'M1MR01NAPSPEC', 34), ('TBMR01', NULL, 'M1MR01NAPU', 35), ('MR01NAPD', NULL, 'MR01NAP', 1),
    ('TBMR01NAP', NULL, 'MR01NAP_id_na_zlec_rejestry', 1), ('TBMR01NAP', NULL, 'M1MR01NAPWSZ', 2), ('TBMR01NAP', NULL, 'M1MR01NAP', 3);
