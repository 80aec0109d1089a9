-- Part 012 (W1), stocktaking of equipment (WpInwentaryzacja), written from their callers: the count
-- sheets WPGENASN makes for a group (WI01) and their settlement WPASNROZL makes (WI02), with the
-- differences that the panel WI03 (CvWyposazenie/WI03_szukaj) and 020's WPROZNICE read.
CREATE SCHEMA IF NOT EXISTS wyp;
CREATE TABLE IF NOT EXISTS wp_roznice_inw (id bigserial PRIMARY KEY, id_wp_grupy_inw bigint REFERENCES wp_grupy_inw (id),
    id_wp_osoby bigint, id_wp_miejsca bigint);
CREATE TABLE IF NOT EXISTS wp_roznice_inw_poz (id bigserial PRIMARY KEY, id_wp_roznice_inw bigint REFERENCES wp_roznice_inw (id),
    id_wp_ewidencja bigint REFERENCES wp_ewidencja (id), nazwa text, cena numeric, i_spisana numeric, i_kartotek numeric);
CREATE OR REPLACE VIEW wyp.v_wp_roznice_inw AS
SELECT r.id, r.id_wp_grupy_inw, g.grupa, g.id_wp_rejestry, g.d_inw, g.rok, coalesce(r.id_wp_miejsca, g.id_wp_miejsca) AS id_wp_miejsca,
       coalesce(r.id_wp_osoby, g.id_wp_osoby) AS id_wp_osoby
FROM wp_roznice_inw r JOIN wp_grupy_inw g ON g.id = r.id_wp_grupy_inw;

-- written from its callers: 012 WpInwentaryzacja/WPGENASN.cs (with 020 WPASNDRU, WPASNDRUROZ, WPWYCENA)
-- The count sheets of group _id, made anew (earlier ones deleted): the equipment of the group's register
-- held by the group's person and place (either, where the group names none, any) as its documents give it
-- to the month of the stocktaking date (the group's year's end without one): received ('1', '5') less
-- given out ('2'-'4'), where some is held, as WPWYCENA counts the book stock. A sheet per person and
-- place holding some, numbered in place and person order; a line per item in inventory-number order with
-- its name, its unit value (price plus its price changes '7' to that month) and its book stock, the
-- count left to fill in. Returns the message WPGENASN shows.
CREATE OR REPLACE FUNCTION wyp.wp_asn(_id bigint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE g wp_grupy_inw; r int; m int; il_ark int; il_poz int;
BEGIN
    SELECT * INTO g FROM wp_grupy_inw WHERE id = _id;
    r := coalesce(extract(year FROM g.d_inw)::int, g.rok);
    m := coalesce(extract(month FROM g.d_inw)::int, 12);
    DELETE FROM wp_arkusze_inw_poz WHERE id_wp_arkusze_inw IN (SELECT id FROM wp_arkusze_inw WHERE id_wp_grupy_inw = _id);
    DELETE FROM wp_arkusze_inw WHERE id_wp_grupy_inw = _id;
    CREATE TEMP TABLE IF NOT EXISTS wp_stan (id_wp_ewidencja bigint, id_wp_osoby bigint, id_wp_miejsca bigint, stan numeric) ON COMMIT DROP;
    DELETE FROM wp_stan;
    INSERT INTO wp_stan
    SELECT d.id_wp_ewidencja, d.id_wp_osoby, d.id_wp_miejsca, sum(CASE WHEN d.opera IN ('1', '5') THEN d.ilosc ELSE -d.ilosc END)
    FROM wp_dokumenty d JOIN wp_ewidencja e ON e.id = d.id_wp_ewidencja
    WHERE (d.rok, d.mc) <= (r, m) AND d.opera IN ('1', '2', '3', '4', '5') AND e.id_wp_rejestry IS NOT DISTINCT FROM g.id_wp_rejestry
      AND (g.id_wp_osoby IS NULL OR d.id_wp_osoby = g.id_wp_osoby) AND (g.id_wp_miejsca IS NULL OR d.id_wp_miejsca = g.id_wp_miejsca)
    GROUP BY 1, 2, 3 HAVING sum(CASE WHEN d.opera IN ('1', '5') THEN d.ilosc ELSE -d.ilosc END) > 0;
    INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer, id_wp_osoby, id_wp_miejsca, id_wp_rejestry)
    SELECT _id, row_number() OVER (ORDER BY mi.miejsce, o.osoba, s.id_wp_miejsca, s.id_wp_osoby), s.id_wp_osoby, s.id_wp_miejsca, g.id_wp_rejestry
    FROM (SELECT DISTINCT id_wp_osoby, id_wp_miejsca FROM wp_stan) s LEFT JOIN wp_osoby o ON o.id = s.id_wp_osoby LEFT JOIN wp_miejsca mi ON mi.id = s.id_wp_miejsca;
    GET DIAGNOSTICS il_ark = ROW_COUNT;
    INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, cena, ilosc_stan)
    SELECT a.id, row_number() OVER (PARTITION BY a.id ORDER BY e.nr_inw, e.id), e.id, e.nazwa,
           coalesce(e.cena, 0) + coalesce((SELECT sum(z.cena) FROM wp_dokumenty z WHERE z.id_wp_ewidencja = e.id AND z.opera = '7' AND (z.rok, z.mc) <= (r, m)), 0), s.stan
    FROM wp_stan s JOIN wp_ewidencja e ON e.id = s.id_wp_ewidencja
    JOIN wp_arkusze_inw a ON a.id_wp_grupy_inw = _id AND a.id_wp_osoby IS NOT DISTINCT FROM s.id_wp_osoby AND a.id_wp_miejsca IS NOT DISTINCT FROM s.id_wp_miejsca;
    GET DIAGNOSTICS il_poz = ROW_COUNT;
    IF il_ark = 0 THEN
        RETURN 'Brak wyposażenia do spisu w grupie ' || g.grupa;
    END IF;
    RETURN 'Wygenerowano arkuszy spisowych: ' || il_ark || ', pozycji: ' || il_poz;
END $$;

-- written from its callers: 012 WpInwentaryzacja/WPASNROZL.cs (with CvWyposazenie/WI03_szukaj, 020 WPROZNICE)
-- Settles the count sheets of the groups of that name and stocktaking date: each group's differences
-- (wp_roznice_inw, one per group, made anew) with a line per item of its sheets (summed over them) whose
-- count differs from its book stock; an item not counted (no count entered) counts as found, as
-- WPROZNICE values it. Returns the message WPASNROZL shows.
CREATE OR REPLACE FUNCTION wyp.wp_asn_rozliczenie(_gr varchar, _d date) RETURNS text LANGUAGE plpgsql AS $$
DECLARE g wp_grupy_inw; rid bigint; il int; il_poz int := 0;
BEGIN
    FOR g IN SELECT * FROM wp_grupy_inw WHERE grupa = _gr AND d_inw IS NOT DISTINCT FROM _d LOOP
        DELETE FROM wp_roznice_inw_poz WHERE id_wp_roznice_inw IN (SELECT id FROM wp_roznice_inw WHERE id_wp_grupy_inw = g.id);
        DELETE FROM wp_roznice_inw WHERE id_wp_grupy_inw = g.id;
        INSERT INTO wp_roznice_inw (id_wp_grupy_inw, id_wp_osoby, id_wp_miejsca) VALUES (g.id, g.id_wp_osoby, g.id_wp_miejsca) RETURNING id INTO rid;
        INSERT INTO wp_roznice_inw_poz (id_wp_roznice_inw, id_wp_ewidencja, nazwa, cena, i_spisana, i_kartotek)
        SELECT rid, p.id_wp_ewidencja, max(p.nazwa), max(p.cena), sum(p.ilosc_spisana), sum(p.ilosc_stan)
        FROM wp_arkusze_inw_poz p JOIN wp_arkusze_inw a ON a.id = p.id_wp_arkusze_inw WHERE a.id_wp_grupy_inw = g.id
        GROUP BY p.id_wp_ewidencja, CASE WHEN p.id_wp_ewidencja IS NULL THEN p.nazwa END
        HAVING coalesce(sum(p.ilosc_spisana), sum(p.ilosc_stan), 0) <> coalesce(sum(p.ilosc_stan), 0);
        GET DIAGNOSTICS il = ROW_COUNT;
        il_poz := il_poz + il;
    END LOOP;
    IF rid IS NULL THEN
        RETURN 'Brak arkuszy spisowych grupy ' || _gr;
    END IF;
    RETURN 'Rozliczono arkusze spisowe grupy ' || _gr || ', pozycji z różnicami: ' || il_poz;
END $$;
