-- Part 006's gratings buttons (KratyFunkcje) on M1's gratings panels: copy an offer to a new number
-- (BPRR01COPY, on PRR01), copy an order to its next sub-order (BPRR02COPY, on PRR02), copy an offer's
-- letter with its table (PRR01PCOPY, on PRR01P: as it is, or as an offer, routine 80).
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
