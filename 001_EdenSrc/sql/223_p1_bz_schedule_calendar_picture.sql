-- Part 010 (P1): the month calendar picture of the BZ schedules of an employment period (HR05V2BZ,
-- shipped by 178), written from the host's MyGraphHarm (layout 111) and MyPictureBox. The picture
-- stands on the panel's edit side once it holds its per-day boxes, each bound to its column: pdz1-31
-- (the day's code, checked by HR05V2BZ_pdz1-31), ndz1-31, odz1-31, ddz1-31 and premia1/premia2, which
-- it lays on the day cells of the month chosen in HR05V2's period combo HR05V2_okr_zatr; a save keys
-- the row by the contract and that month (HarmUpdate) before HR05V2BZ's A10 recounts the used leave.
-- The host's recount of the month after a save (place.harmbza_update2) is not shipped: its work is not shown.
DO $$ BEGIN
    FOR d IN 1..31 LOOP
        EXECUTE format('ALTER TABLE ka_harmbza ADD COLUMN IF NOT EXISTS ndz%s smallint, ADD COLUMN IF NOT EXISTS odz%s smallint, ADD COLUMN IF NOT EXISTS ddz%s smallint', d, d, d);
    END LOOP;
END $$;
ALTER TABLE ka_harmbza ADD COLUMN IF NOT EXISTS premia1 numeric, ADD COLUMN IF NOT EXISTS premia2 numeric;

UPDATE iksys.a1 SET _select = _select || ', ' || (SELECT string_agg(k || d, ', ' ORDER BY k, d) FROM unnest(ARRAY['ndz', 'odz', 'ddz']) k, generate_series(1, 31) d) || ', premia1, premia2'
WHERE object_name = 'HR05V2BZ';
UPDATE iksys.a2 SET grid_edit = 'E', x = 0, y = 0, width = 30, height = 20
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR05V2BZ' AND a2.mapping_name ~ '^pdz[0-9]+$';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, x, y, width, height)
SELECT a.id, 100 + row_number() OVER (ORDER BY b.k, d), b.k || d, '', 'TextBox', 'E', 0, 0, 30, 20
FROM iksys.a1 a, unnest(ARRAY['ndz', 'odz', 'ddz']) b (k), generate_series(1, 31) d WHERE a.object_name = 'HR05V2BZ'
UNION ALL SELECT a.id, 200 + p, 'premia' || p, '', 'TextBox', 'E', 0, 0, 85, 20 FROM iksys.a1 a, generate_series(1, 2) p WHERE a.object_name = 'HR05V2BZ';
