-- Part 006's gratings jobs. KratyFunkcje's buttons on M1's gratings panels: copy an offer to a new number
-- (BPRR01COPY, on PRR01), copy an order to its next sub-order (BPRR02COPY, on PRR02), copy an offer's
-- letter with its table (PRR01PCOPY, on PRR01P: as it is, or as an offer, routine 80), archive order
-- lines (PRR07A on PRR07). KratyDekret's work in progress on KK06 and KK06B (below).
-- written from its callers: 006 KratyFunkcje/BPRR01COPY.cs, BPRR02COPY.cs, PRR01PCOPY.cs; 008's
-- PRR01/PRR02 scripts (kro_zlec_spec.id_kro_zlec, kr_zlec_spec.id_kr_zlec, lpkmk)

-- The offers' and orders' specifications (a line each, under its offer or order).
CREATE TABLE IF NOT EXISTS kraty.kro_zlec_spec (id bigserial PRIMARY KEY, id_kro_zlec bigint, lpkmk integer, nazwa text);
ALTER TABLE kraty.kr_zlec_spec ADD COLUMN IF NOT EXISTS id_kr_zlec bigint, ADD COLUMN IF NOT EXISTS lpkmk integer;
ALTER TABLE kraty.kr_rejestry_ofert ADD COLUMN IF NOT EXISTS nazwa text;

-- kraty.oferta_kopiuj: the offer copied as the next offer number of the chosen register and year
-- (sub-number 00, status 0), with its specification when asked; 'message|new id'.
CREATE OR REPLACE FUNCTION kraty.oferta_kopiuj(_id bigint, _spec boolean, _id_rej bigint, _rok smallint) RETURNS text
LANGUAGE plpgsql AS $$
DECLARE _nr integer; _new bigint; _s bigint;
BEGIN
    SELECT coalesce(max(nr_oferty), 0) + 1 INTO _nr FROM kraty.kro_zlec WHERE id_kr_rejestry_ofert = _id_rej AND rok_kal = _rok;
    _new := replic.copy_record('kraty.kro_zlec', _id, ARRAY['id_kr_rejestry_ofert', 'rok_kal', 'nr_oferty', 'nr_podoferty', 'status'],
        ARRAY[_id_rej::text, _rok::text, _nr::text, '00', '0']);
    IF _spec THEN
        FOR _s IN SELECT id FROM kraty.kro_zlec_spec WHERE id_kro_zlec = _id ORDER BY id LOOP
            PERFORM replic.copy_record('kraty.kro_zlec_spec', _s, ARRAY['id_kro_zlec'], ARRAY[_new::text]);
        END LOOP;
    END IF;
    RETURN 'Utworzono ofertę ' || _nr || '.00/' || coalesce((SELECT rejestr FROM kraty.kr_rejestry_ofert WHERE id = _id_rej), '') || '/' || _rok || '|' || _new;
END $$;

-- kraty.zlecenie_kopiuj: the order copied as the next sub-order of its number, register and year,
-- with its specification when asked; 'message|new id'.
CREATE OR REPLACE FUNCTION kraty.zlecenie_kopiuj(_id bigint, _spec boolean, _id_rej bigint) RETURNS text
LANGUAGE plpgsql AS $$
DECLARE _z kraty.kr_zlec; _pod integer; _new bigint; _s bigint;
BEGIN
    SELECT * INTO _z FROM kraty.kr_zlec WHERE id = _id;
    SELECT coalesce(max(nr_podzlec), 0) + 1 INTO _pod FROM kraty.kr_zlec
    WHERE id_kr_rejestry_zlec = _id_rej AND rok_kal = _z.rok_kal AND nr_zlec = _z.nr_zlec;
    _new := replic.copy_record('kraty.kr_zlec', _id, ARRAY['id_kr_rejestry_zlec', 'nr_podzlec'], ARRAY[_id_rej::text, _pod::text]);
    IF _spec THEN
        FOR _s IN SELECT id FROM kraty.kr_zlec_spec WHERE id_kr_zlec = _id ORDER BY id LOOP
            PERFORM replic.copy_record('kraty.kr_zlec_spec', _s, ARRAY['id_kr_zlec'], ARRAY[_new::text]);
        END LOOP;
    END IF;
    RETURN 'Utworzono zlecenie ' || _z.nr_zlec || '/' || _pod || '/' || _z.rok_kal || '|' || _new;
END $$;

-- kraty.kopiujoferpotw: a letter of the table named copied with its table lines (<table>_t), of the
-- kind given.
CREATE OR REPLACE FUNCTION kraty.kopiujoferpotw(_tab text, _id bigint, _rodzaj text) RETURNS bigint
LANGUAGE plpgsql AS $$
DECLARE _new bigint; _fk text := 'id_' || split_part(_tab, '.', 2); _t bigint;
BEGIN
    _new := replic.copy_record(_tab, _id, ARRAY['rodzaj'], ARRAY[_rodzaj]);
    FOR _t IN EXECUTE format('SELECT id FROM %s_t WHERE %I = $1 ORDER BY id', _tab, _fk) USING _id LOOP
        PERFORM replic.copy_record(_tab || '_t', _t, ARRAY[_fk], ARRAY[_new::text]);
    END LOOP;
    RETURN _new;
END $$;

-- The order's number fields BPRR02COPY reads on PRR02.
UPDATE iksys.a1 SET _select = _select || ', id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec' WHERE object_name = 'PRR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 50 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(ARRAY['id_kr_rejestry_zlec', 'rok_kal', 'nr_zlec', 'nr_podzlec']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRR02';

UPDATE iksys.a1 SET "ToolStrips" = coalesce("ToolStrips" || ',', '') || 'TBPRR02' WHERE object_name = 'PRR02';
UPDATE iksys.a1 SET "ToolStrips" = coalesce("ToolStrips" || ',', '') || 'TBPRR01P' WHERE object_name = 'PRR01P';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1PRR01COPY', 'ToolButton', 'Kopiuj ofertę', 'RunAlgor', 'BPRR01COPY|0', ''),
    ('F1PRR02COPY', 'ToolButton', 'Kopiuj zlecenie', 'RunAlgor', 'BPRR02COPY|0', ''),
    ('F1PRR01PCOPY', 'ToolButton', 'Kopiuj pismo', 'RunAlgor', 'PRR01PCOPY|0', ''),
    ('F1PRR01PCOPYO', 'ToolButton', 'Kopiuj jako ofertę', 'RunAlgor', 'PRR01PCOPY|80', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR01', NULL, 'F1PRR01COPY', 10), ('TBPRR02', NULL, 'F1PRR02COPY', 1),
    ('TBPRR01P', NULL, 'F1PRR01PCOPY', 1), ('TBPRR01P', NULL, 'F1PRR01PCOPYO', 2);

-- The grating order lines' archive (PRR07A, as the button BPRR07A that PRR07's own A00 hides on an
-- archived line, status A): the chosen lines (ids joined by commas) marked archived.
-- written from its callers: 006 KratyFunkcje/PRR07A.cs; 008 CalleMex/PRR07.cs (A00)
CREATE OR REPLACE FUNCTION kraty.zamowienia_arch(_st text) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kro_zamowienia SET status = 'A' WHERE id = ANY (string_to_array(_st, ',')::bigint[])
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('BPRR07A', 'ToolButton', 'Przenieś do archiwum', 'RunAlgor', 'PRR07A|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPRR07', NULL, 'BPRR07A', 10);

-- The gratings' work in progress (KratyDekret) on KK06 and on its RW variant KK06B, each for the
-- working month typed on its tool strip (refused for another month or an archived year):
-- KRATYMAT adds the month's material accounts to KK06 (kraty.kraty_mat, as KRATYMATB does for
-- KK06B from the RW amounts kraty_mata), KRATYRTOK writes the accounts of work in progress (ks_rtoki)
-- from the turnover (kraty.roboty_w_toku: the statement its caller builds), and on KK06B: KRATYMATB,
-- KRATYROZLB (the share of completion), KRATYRTOKB.
-- written from its callers: 006 KratyDekret/KRATYMAT.cs, KRATYMATB.cs, KRATYROZLB.cs, KRATYRTOK.cs,
-- KRATYRTOKB.cs
ALTER TABLE kraty_mat ADD COLUMN IF NOT EXISTS konto text;
CREATE TABLE IF NOT EXISTS kraty_mata (id bigserial PRIMARY KEY, rok smallint, mc smallint, konto text, kw_bm numeric(14,2));
CREATE TABLE IF NOT EXISTS kraty_matb (id bigserial PRIMARY KEY, rok smallint, mc smallint, konto text, kw_pm numeric(14,2),
    kw_bm numeric(14,2), wsp numeric(7,2), kw_rk numeric(14,2));
CREATE TABLE IF NOT EXISTS ks_rtoki (id bigserial PRIMARY KEY, konto text, kwota numeric(15,2), opis text, rok_kal smallint,
    mc_kal smallint, rok smallint, ksiegi integer);

CREATE OR REPLACE FUNCTION kraty.kraty_mat(_rok smallint, _mc smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE _r_pop smallint := CASE WHEN _mc = 1 THEN _rok - 1 ELSE _rok END;
        _m_pop smallint := CASE WHEN _mc = 1 THEN 12 ELSE _mc - 1 END;
BEGIN
    DELETE FROM kraty_mat WHERE (rok, mc) = (_rok, _mc);
    INSERT INTO kraty_mat (rok, mc, konto, kw_pm, kw_bm, wsp)
    SELECT rok, mc, konto, max(kw_pm), max(kw_bm), max(wsp)
    FROM (SELECT ma.rok, ma.mc, substring(ma.konto, 1, 10) AS konto,
                 max(coalesce(mat.kw_bm, 0.0)) - max(coalesce(mat.kw_rk, 0.0)) AS kw_pm,
                 sum(CASE WHEN ma.mc = _mc THEN ma.kw_bm ELSE 0.0 END) AS kw_bm, 100.00::numeric AS wsp
          FROM kraty_mata ma
          LEFT JOIN kraty_mat mat ON (mat.rok, mat.mc, mat.konto) = (_r_pop, _m_pop, substring(ma.konto, 1, 10)) AND mat.wsp < 100
          WHERE ((ma.rok, ma.mc) = (_rok, _mc) OR (ma.rok, ma.mc) = (_r_pop, _m_pop)) AND ma.konto ~ '^501|^503'
          GROUP BY ma.rok, ma.mc, substring(ma.konto, 1, 10)
          UNION ALL
          SELECT _rok, _mc, konto, kw_pm + kw_bm - kw_rk, 0.00, 100.00
          FROM kraty_mat WHERE (rok, mc) = (_r_pop, _m_pop) AND wsp < 100) x
    WHERE (x.rok, x.mc) = (_rok, _mc) AND (kw_pm <> 0 OR kw_bm <> 0)
    GROUP BY rok, mc, konto;
END $$;

CREATE OR REPLACE FUNCTION kraty.roboty_w_toku(_rok smallint, _mc smallint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_rtoki (konto, kwota, opis, rok_kal, mc_kal, rok, ksiegi)
    SELECT substring(z.konto, 1, 10) || '999', sum(m.wn - m.ma), max(coalesce(mat.wsp, 00))::text, z.rok, m.mc, z.rok, 0
    FROM ks_zsz z
    LEFT JOIN ks_zsz_m m ON m.id_ks_zsz = z.id
    JOIN kraty_mat mat ON (mat.rok, mat.mc, mat.konto) = (z.rok, m.mc, substring(z.konto, 1, 10)) AND mat.wsp <> 100.00
    WHERE (z.rok, m.mc) = (_rok, _mc) AND z.konto ~ '^501|^503'
    GROUP BY z.rok, m.mc, substring(z.konto, 1, 10)
$$;

UPDATE iksys.a1 SET _select = _select || ', konto' WHERE object_name = 'KK06';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 8, 'konto', 'konto', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KK06';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KK06B', 'Tabela % zaawansowania RW', 'id, rok, mc, konto, kw_pm, kw_bm, wsp, kw_rk', 'kraty_matb', 'rok, mc, konto', false, false, false, false, 'KK06BTS');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KK06B';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KK06B', 'MenuItem', 'Tabela % zaawansowania RW', 'OpenTab', 'TABKK06B|', ''),
    ('F1KRATYMAT', 'ToolButton', 'Dopisz konta materiałowe', 'RunAlgor', 'KRATYMAT|0', ''),
    ('F1KRATYRTOK', 'ToolButton', 'Dopisz do robót w toku', 'RunAlgor', 'KRATYRTOK|0', ''),
    ('F1KRATYMATB', 'ToolButton', 'Dopisz RW', 'RunAlgor', 'KRATYMATB|0', ''),
    ('F1KRATYROZLB', 'ToolButton', 'Oblicz zaawansowanie', 'RunAlgor', 'KRATYROZLB|0', ''),
    ('F1KRATYRTOKB', 'ToolButton', 'Dopisz do robót w toku', 'RunAlgor', 'KRATYRTOKB|0', '');
INSERT INTO iksys.a7 (object_name, class_name, hint, image_hkey) VALUES ('KK06B_rok', 'ToolText', 'Rok', ''), ('KK06B_mc', 'ToolText', 'Miesiąc', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1INNE', 'MMF1KK06B', 72), ('TABKK06B', NULL, 'KK06B', 1),
    ('KK06TS', NULL, 'F1KRATYMAT', 4), ('KK06TS', NULL, 'F1KRATYRTOK', 5),
    ('KK06BTS', NULL, 'KK06B_rok', 1), ('KK06BTS', NULL, 'KK06B_mc', 2), ('KK06BTS', NULL, 'F1KRATYMATB', 3),
    ('KK06BTS', NULL, 'F1KRATYROZLB', 4), ('KK06BTS', NULL, 'F1KRATYRTOKB', 5);

-- The budget report's lines entered by hand (rb_spec.bloka false, as BFR08F names them) copied from
-- the previous report of its type (BFR08SCOPY2 on FR08S's tool strip, refused for an approved report).
-- written from its callers: 006 Finanse/BFR08SCOPY2.cs, BFR08F.cs
CREATE OR REPLACE FUNCTION modulf1.rb_przepisz(_id_rb bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE _s bigint;
BEGIN
    FOR _s IN SELECT s.id FROM rb_spec s
        WHERE s.bloka = false AND s.id_rb = (SELECT p.id FROM rb p JOIN rb c ON c.id = _id_rb AND p.typ = c.typ
            AND (p.rok, p.kwartal, coalesce(p.korekta, 0)) < (c.rok, c.kwartal, coalesce(c.korekta, 0))
            ORDER BY p.rok DESC, p.kwartal DESC, coalesce(p.korekta, 0) DESC LIMIT 1)
        ORDER BY s.lporz, s.id LOOP
        PERFORM replic.copy_record('rb_spec', _s, ARRAY['id_rb'], ARRAY[_id_rb::text]);
    END LOOP;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR08SCOPY2', 'ToolButton', 'Przepisz pozycje ręczne z poprzedniego sprawozdania', 'RunAlgor', 'BFR08SCOPY2|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR08S', NULL, 'F1FR08SCOPY2', 3);
