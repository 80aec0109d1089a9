-- Part 010 (P1), folder AvKadry: the trips HR20C (shipped by 111) with their own script on: a posted
-- trip (id_ks_velsavik names a ledger document) refuses editing and deleting (A06, A11); its save is
-- refused with kadry.delegacje_valid's message when the departure, border and arrival dates and times
-- are wrong (A09); after the save kadry.delegacje_czas counts the trip's time at home and abroad
-- (A10), as the trip's prints show it ("Czas trwania: Dni, godzin, minut").

-- The departure, border crossings and arrival: a date and its time of day (typed as hh:mi; the
-- script hands both to the check as text).
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS wyjazd_data date, ADD COLUMN IF NOT EXISTS wyjazd_czas text,
    ADD COLUMN IF NOT EXISTS wyjazd_granica_data date, ADD COLUMN IF NOT EXISTS wyjazd_granica_czas text,
    ADD COLUMN IF NOT EXISTS przyjazd_granica_data date, ADD COLUMN IF NOT EXISTS przyjazd_granica_czas text,
    ADD COLUMN IF NOT EXISTS przyjazd_data date, ADD COLUMN IF NOT EXISTS przyjazd_czas text,
    ADD COLUMN IF NOT EXISTS kraj_d integer, ADD COLUMN IF NOT EXISTS kraj_g integer, ADD COLUMN IF NOT EXISTS kraj_m integer,
    ADD COLUMN IF NOT EXISTS zagranica_d integer, ADD COLUMN IF NOT EXISTS zagranica_g integer, ADD COLUMN IF NOT EXISTS zagranica_m integer;

-- One moment of the trip from its date and time texts: null when the date is empty; an error when
-- either cannot be read.
CREATE OR REPLACE FUNCTION kadry.delegacje_moment(d text, c text) RETURNS timestamp
LANGUAGE plpgsql STABLE AS $$
BEGIN
    IF nullif(trim(d), '') IS NULL THEN
        IF nullif(trim(c), '') IS NOT NULL THEN RAISE EXCEPTION 'time without date'; END IF;
        RETURN NULL;
    END IF;
    IF nullif(trim(c), '') IS NOT NULL AND trim(c) !~ '^([01]?[0-9]|2[0-3]):[0-5][0-9]$' THEN
        RAISE EXCEPTION 'bad time';
    END IF;
    RETURN trim(d)::timestamp::date + coalesce(nullif(trim(c), ''), '00:00')::time;
END $$;

-- The trip's dates and times checked in their order: an empty text when all hold, else the message.
CREATE OR REPLACE FUNCTION kadry.delegacje_valid(d1 text, c1 text, d2 text, c2 text, d3 text, c3 text, d4 text, c4 text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    nazwy text[] := ARRAY['wyjazdu', 'przekroczenia granicy przy wyjeździe', 'przekroczenia granicy przy powrocie', 'przyjazdu'];
    d text[] := ARRAY[d1, d2, d3, d4];
    c text[] := ARRAY[c1, c2, c3, c4];
    t timestamp[] := ARRAY[NULL, NULL, NULL, NULL]::timestamp[];
    i int;
    poprz int;
BEGIN
    FOR i IN 1..4 LOOP
        BEGIN
            t[i] := kadry.delegacje_moment(d[i], c[i]);
        EXCEPTION WHEN others THEN
            RETURN 'Błędna data lub godzina ' || nazwy[i];
        END;
    END LOOP;
    IF t[1] IS NULL OR t[4] IS NULL THEN
        RETURN 'Podaj datę wyjazdu i przyjazdu';
    END IF;
    IF (t[2] IS NULL) <> (t[3] IS NULL) THEN
        RETURN 'Podaj obie daty przekroczenia granicy';
    END IF;
    poprz := 1;
    FOR i IN 2..4 LOOP
        IF t[i] IS NOT NULL THEN
            IF t[i] < t[poprz] THEN
                RETURN 'Data ' || nazwy[i] || ' jest wcześniejsza od daty ' || nazwy[poprz];
            END IF;
            poprz := i;
        END IF;
    END LOOP;
    RETURN '';
END $$;

-- The trip's time at home (departure to the border and back from it, or the whole trip when it
-- crossed no border) and abroad (between the crossings), each in days, hours and minutes.
CREATE OR REPLACE FUNCTION kadry.delegacje_czas(p_id bigint) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    r delegacje%ROWTYPE;
    t1 timestamp; t2 timestamp; t3 timestamp; t4 timestamp;
    kraj bigint; zagr bigint;
BEGIN
    SELECT * INTO r FROM delegacje WHERE id = p_id;
    t1 := kadry.delegacje_moment(r.wyjazd_data::text, r.wyjazd_czas);
    t2 := kadry.delegacje_moment(r.wyjazd_granica_data::text, r.wyjazd_granica_czas);
    t3 := kadry.delegacje_moment(r.przyjazd_granica_data::text, r.przyjazd_granica_czas);
    t4 := kadry.delegacje_moment(r.przyjazd_data::text, r.przyjazd_czas);
    IF t2 IS NULL OR t3 IS NULL THEN
        kraj := extract(epoch FROM t4 - t1) / 60;
        zagr := 0;
    ELSE
        kraj := extract(epoch FROM (t2 - t1) + (t4 - t3)) / 60;
        zagr := extract(epoch FROM t3 - t2) / 60;
    END IF;
    UPDATE delegacje SET kraj_d = kraj / 1440, kraj_g = kraj % 1440 / 60, kraj_m = kraj % 60,
        zagranica_d = zagr / 1440, zagranica_g = zagr % 1440 / 60, zagranica_m = zagr % 60
    WHERE id = p_id;
END $$;

-- The panel shows the dates and times and the counted durations.
UPDATE iksys.a1 SET _select = _select || ', ' || c
FROM (SELECT string_agg(c, ', ') c FROM unnest(ARRAY['wyjazd_data', 'wyjazd_czas', 'wyjazd_granica_data', 'wyjazd_granica_czas',
    'przyjazd_granica_data', 'przyjazd_granica_czas', 'przyjazd_data', 'przyjazd_czas', 'kraj_d', 'kraj_g', 'kraj_m',
    'zagranica_d', 'zagranica_g', 'zagranica_m']) c
    WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 JOIN iksys.a1 p ON p.id = a2.id_a1 WHERE p.object_name = 'HR20C' AND a2.mapping_name = c)) x
WHERE object_name = 'HR20C' AND c IS NOT NULL;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, readonly)
SELECT a.id, 60 + s.lp, s.name, s.name, 'TextBox', 'G', s.lp > 8
FROM iksys.a1 a, unnest(ARRAY['wyjazd_data', 'wyjazd_czas', 'wyjazd_granica_data', 'wyjazd_granica_czas',
    'przyjazd_granica_data', 'przyjazd_granica_czas', 'przyjazd_data', 'przyjazd_czas', 'kraj_d', 'kraj_g', 'kraj_m',
    'zagranica_d', 'zagranica_g', 'zagranica_m']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'HR20C' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = s.name);
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'HR20C';

-- A trip's settlement HR20DR (delegacje_roz, "Rozliczenie delegacji" on HR20C's tool strip): one
-- row a country of the trip's items, in the items' currency at the rate the user gives; its own
-- script counts the amount in PLN on save. An item's bills HR20D03RACH (delegacje_rach, "Rachunki"
-- on the items HR20D): saved, the bills' sum may become the item's value (once, quantity 1), and
-- kadry.delegacje_roz brings the settlement up to the items: a country with no items left goes,
-- a new one comes with its items' currency, each country's row takes the sum of its items.
ALTER TABLE delegacje_roz ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint,
    ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS wartosc numeric(14,2),
    ADD COLUMN IF NOT EXISTS wartosc_pln numeric(14,2), ADD COLUMN IF NOT EXISTS typ text;
CREATE OR REPLACE FUNCTION kadry.delegacje_roz(p_id bigint) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM delegacje_roz r WHERE r.id_delegacje = p_id AND coalesce(r.typ, 'K') = 'K'
        AND NOT EXISTS (SELECT 1 FROM delegacje_poz p WHERE p.id_delegacje = p_id AND p.id_delegacje_kraj IS NOT DISTINCT FROM r.id_delegacje_kraj);
    INSERT INTO delegacje_roz (id_delegacje, id_delegacje_kraj, id_ks_waluta, typ)
    SELECT p_id, p.id_delegacje_kraj, max(p.id_ks_waluta), 'K' FROM delegacje_poz p
    WHERE p.id_delegacje = p_id
        AND NOT EXISTS (SELECT 1 FROM delegacje_roz r WHERE r.id_delegacje = p_id AND r.id_delegacje_kraj IS NOT DISTINCT FROM p.id_delegacje_kraj)
    GROUP BY p.id_delegacje_kraj;
    UPDATE delegacje_roz r SET wartosc = s.wartosc,
        wartosc_pln = CASE WHEN r.id_ks_waluta IS NULL THEN s.wartosc ELSE round(s.wartosc * coalesce(r.kurs, 0), 2) END
    FROM (SELECT id_delegacje_kraj, sum(coalesce(wartosc, 0)) AS wartosc FROM delegacje_poz WHERE id_delegacje = p_id GROUP BY id_delegacje_kraj) s
    WHERE r.id_delegacje = p_id AND r.id_delegacje_kraj IS NOT DISTINCT FROM s.id_delegacje_kraj;
END $$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR20DR', 'Rozliczenie delegacji', 'id, id_delegacje, id_delegacje_kraj, opis, id_ks_waluta, kurs, data_kurs, wartosc, wartosc_pln, typ',
     'delegacje_roz', 'id_delegacje = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('HR20D03RACH', 'Rachunki', 'id, id_delegacje_poz, data, numer, opis, id_ks_waluta, kwota_w_wal, kurs, kwota',
     'delegacje_rach', 'id_delegacje_poz = :MASTER.id', 'data, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', CASE WHEN s.name = 'id' THEN 'NextVal' WHEN s.name IN ('id_delegacje', 'id_delegacje_poz') THEN 'Master' END,
    CASE WHEN s.name = 'id' THEN a._from || '_id_seq' WHEN s.name IN ('id_delegacje', 'id_delegacje_poz') THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HR20DR', 'HR20D03RACH');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR20CROZLICZENIE', 'ToolButton', 'Rozliczenie delegacji', 'OpenSpec', 'HR20DRD|HR20DR'),
    ('TBHR20DRACHUNKI', 'ToolButton', 'Rachunki', 'OpenSpec', 'HR20D03RACHD|HR20D03RACH');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR20DRD', NULL, 'HR20DR', 1), ('TBHR20CDRU', NULL, 'TBHR20CROZLICZENIE', 11),
    ('HR20D03RACHD', NULL, 'HR20D03RACH', 1), ('TBHR20D', NULL, 'TBHR20DRACHUNKI', 2);
