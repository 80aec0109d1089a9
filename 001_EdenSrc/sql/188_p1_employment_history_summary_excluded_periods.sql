-- Part 010 (P1), folder IxbeNia and the panels its field rules run on: the employment history
-- HR01D1A (shipped by 111, its field rules by 150) with its own script on, its summary of the years,
-- months and days of service drawn from kadry.przebieg_pracy_zawodowej, and the periods excluded
-- from a history entry HR01D1A_S (ka_przebieg_pracy_wyl) opened under it.

-- HR01D1A's save (A09) reads the entry's marks: counted for seniority, severance pay, jubilee award.
ALTER TABLE ka_przebieg_pracy ADD COLUMN IF NOT EXISTS staz boolean;
ALTER TABLE ka_przebieg_pracy ADD COLUMN IF NOT EXISTS nagroda boolean;
ALTER TABLE ka_przebieg_pracy ADD COLUMN IF NOT EXISTS odprawa boolean;

-- A history entry's excluded periods, their years, months and days as HR01D1A_S_d_od/_d_do give them.
CREATE TABLE IF NOT EXISTS ka_przebieg_pracy_wyl (
    id bigserial PRIMARY KEY,
    id_ka_przebieg_pracy bigint REFERENCES ka_przebieg_pracy (id) ON DELETE CASCADE,
    d_od date,
    d_do date,
    lata int,
    miesiace int,
    dni int
);

-- kadry.przebieg_pracy_zawodowej(person, date): the rows HR01D1A draws under its header, in its
-- order: all employment ('Razem', the row the leave reports pick), then the entries counted for
-- seniority, for severance pay and for the jubilee award. p_: the earlier employers' entries (their
-- years, months and days less their excluded periods); b_: the current employment, the person's
-- contracts (ka_umowy) from their start to their end or the date (today when none is given);
-- r_: both. Days carry into months by 30 and months into years by 12, as the history printout adds
-- them. No caller shows the date the next step is reached or the education credit: they stay empty.
CREATE OR REPLACE FUNCTION kadry.przebieg_pracy_zawodowej(_id bigint, _data date) RETURNS SETOF record
LANGUAGE sql STABLE AS $$
WITH k (lp, nazwa) AS (VALUES (1, 'Razem'), (2, 'Wliczane do stażu'), (3, 'Wliczane do odprawy'), (4, 'Wliczane do nagrody')),
p AS (
    SELECT k.lp, k.nazwa,
           coalesce(sum(coalesce(h.lata, 0) * 12 + coalesce(h.miesiace, 0) - coalesce(w.m, 0)), 0)::int AS m,
           coalesce(sum(coalesce(h.dni, 0) - coalesce(w.d, 0)), 0)::int AS d
    FROM k
    LEFT JOIN ka_przebieg_pracy h ON h.id_ka_perso = _id
        AND (k.lp = 1 OR (k.lp = 2 AND h.staz) OR (k.lp = 3 AND h.odprawa) OR (k.lp = 4 AND h.nagroda))
    LEFT JOIN LATERAL (SELECT sum(coalesce(lata, 0) * 12 + coalesce(miesiace, 0)) AS m, sum(coalesce(dni, 0)) AS d
                       FROM ka_przebieg_pracy_wyl WHERE id_ka_przebieg_pracy = h.id) w ON true
    GROUP BY k.lp, k.nazwa),
b AS (
    SELECT coalesce(sum(extract(year FROM a) * 12 + extract(month FROM a)), 0)::int AS m, coalesce(sum(extract(day FROM a)), 0)::int AS d
    FROM (SELECT age(least(coalesce(u.d_end, coalesce(_data, current_date)), coalesce(_data, current_date)), u.d_start) AS a
          FROM ka_umowy u WHERE u.id_ka_perso = _id AND u.d_start <= coalesce(_data, current_date)) x),
s AS (SELECT p.lp, p.nazwa, p.m * 30 + p.d AS pt, b.m * 30 + b.d AS bt FROM p, b)
SELECT nazwa::text, pt / 360, pt / 30 % 12, pt % 30, bt / 360, bt / 30 % 12, bt % 30,
       (pt + bt) / 360, (pt + bt) / 30 % 12, (pt + bt) % 30, NULL::date, NULL::integer, NULL::text
FROM s ORDER BY lp
$$;

-- HR01D1A: its own script on (the header at open, the summary as a row is chosen, saved or deleted,
-- the overlap warnings before a save), the marks its save reads.
UPDATE iksys.a1 SET av_algor = true, _select = _select || ', staz, odprawa, nagroda'
WHERE object_name = 'HR01D1A' AND _select NOT LIKE '%staz%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 50 + s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(ARRAY['staz', 'odprawa', 'nagroda']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'HR01D1A' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = s.name);

-- HR01D1A_S under HR01D1A (the grid its routines refresh): an entry's excluded periods, its own
-- script (an overlap warning, the summary redrawn) and its dates' rules (inside the entry's period).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D1A_S', 'Okresy wyłączone', 'id, id_ka_przebieg_pracy, d_od, d_do, lata, miesiace, dni', 'ka_przebieg_pracy_wyl',
        'id_ka_przebieg_pracy = :MASTER.id', 'd_od, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE WHEN s.name IN ('d_od', 'd_do') THEN 'G' END, s.name IN ('d_od', 'd_do'),
       CASE WHEN s.name = 'id_ka_przebieg_pracy' THEN 'Master' END, CASE WHEN s.name = 'id_ka_przebieg_pracy' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01D1A_S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('TBHR01D1AWYL', 'ToolButton', 'Okresy wyłączone', 'OpenSpec', 'HR01D1A_SD|HR01D1A_S', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR01D1A_SD', NULL, 'HR01D1A_S', 1), ('TBHR01D1A', NULL, 'TBHR01D1AWYL', 2);

-- The equipment handed to an employee HR01D3F (ka_wyposazenie) opened under an employment HR11 (its
-- master: the contract, its end d_end_umowy and its post's name nazwa, the post of the latest
-- engagement): its own script (the kinds offered for the post, no changes for a dismissed employee
-- or to a line a stock document issued) and the dates' rules HR01D3F_d_przyzn/_d_wydania, which
-- fill an empty expiry from the post's or the kind's validity days, counted by
-- kadry.termin_waznosci_zima for a kind marked okres_zima. The kind is an edit field: the list the
-- script sets as the panel opens (A01) stops OpenSpec with a null reference when set on a grid column.
ALTER TABLE ka_wyposazenie ADD COLUMN IF NOT EXISTS d_przyzn date;
ALTER TABLE ka_wyposazenie ADD COLUMN IF NOT EXISTS id_mg_velsavik_pozycje bigint;
ALTER TABLE ka_wyposazenie_rodzaj ADD COLUMN IF NOT EXISTS okres_zima boolean;
ALTER TABLE ka_wyposazenie_rodzaj ADD COLUMN IF NOT EXISTS wszystkie_stanowiska boolean;

-- kadry.termin_waznosci_zima(date, days, from, to): the calendar days from the date until the given
-- number of days outside the season from-to (its month and day, in any year) have passed; the
-- season's days do not count.
CREATE OR REPLACE FUNCTION kadry.termin_waznosci_zima(_data date, _dni integer, _od date, _do date) RETURNS integer
LANGUAGE sql STABLE AS $$
SELECT CASE WHEN _dni IS NULL OR _data IS NULL THEN NULL WHEN _dni <= 0 THEN 0 ELSE (
    SELECT n FROM (
        SELECT n, count(*) FILTER (WHERE to_char(_data + n, 'MM-DD') NOT BETWEEN to_char(_od, 'MM-DD') AND to_char(_do, 'MM-DD'))
                  OVER (ORDER BY n) AS c
        FROM generate_series(1, _dni * 3 + 366) n) x
    WHERE c >= _dni ORDER BY n LIMIT 1) END
$$;

UPDATE iksys.a1 SET _select = _select || ', (SELECT s.nazwa FROM ka_angaze a JOIN ka_stanowiska s ON s.id = a.id_ka_stanowiska '
    || 'WHERE a.id_ka_umowy = ka_umowy.id ORDER BY a.d_angazu DESC, a.id DESC LIMIT 1) AS nazwa'
WHERE object_name = 'HR11' AND _select NOT LIKE '% AS nazwa%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 60, 'nazwa', 'nazwa', 'TextBox', NULL, false FROM iksys.a1 a
WHERE a.object_name = 'HR11' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'nazwa');

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D3F', 'Wyposażenie', 'id, id_ka_umowy, rodzaj, parametr1, d_przyzn, d_wydania, d_do, id_mg_velsavik_pozycje', 'ka_wyposazenie',
        'id_ka_umowy = :MASTER.id', 'd_wydania, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE WHEN s.name = 'rodzaj' THEN 'E' WHEN s.name IN ('parametr1', 'd_przyzn', 'd_wydania', 'd_do') THEN 'G' END,
       s.name IN ('d_przyzn', 'd_wydania'), CASE WHEN s.name = 'id_ka_umowy' THEN 'Master' END, CASE WHEN s.name = 'id_ka_umowy' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01D3F';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('TBHR11WYPOSAZENIE', 'ToolButton', 'Wyposażenie', 'OpenSpec', 'HR01D3FD|HR01D3F', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR01D3FD', NULL, 'HR01D3F', 1), ('TBHR11', NULL, 'TBHR11WYPOSAZENIE', 7);
