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
