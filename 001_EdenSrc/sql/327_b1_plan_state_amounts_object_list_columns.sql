-- B1 (issue 126): the plan's amounts reach the state; the object list's columns; the branches' select of BUDZETWP2Z.

-- "Przepisz do zbioru stanów" (BDR01DZ): the state's plan is its lines' plan, kw_plan0 where a line has one, else the
-- amount DR01BS shows on the line (kw_plan_zycz: kw_plan0 is on no panel); the wished plan and sales as before.
CREATE OR REPLACE FUNCTION budzet.update_zsz_plan(_rok smallint, _mc smallint, _ksiegi smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE s record;
BEGIN
    UPDATE ks_planzsz SET kw_plan = 0, kw_plan_zycz = 0, kw_plan_sprz0 = 0 WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi);
    FOR s IN SELECT d.wersja::integer AS wersja, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8,
                    sum(coalesce(p.kw_plan0, p.kw_plan_zycz, 0)) AS kw_plan, sum(coalesce(p.kw_plan_zycz, 0)) AS kw_plan_zycz,
                    sum(coalesce(p.kw_plan_sprz0, 0)) AS kw_plan_sprz0
             FROM ks_plandow_poz p JOIN budzet.plan_dok d ON d.id = p.id_ks_plandow
             WHERE d.rok = _rok AND d.mc <= _mc AND d.ksiegi = _ksiegi
             GROUP BY d.wersja, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8 LOOP
        UPDATE ks_planzsz z SET kw_plan = s.kw_plan, kw_plan_zycz = s.kw_plan_zycz, kw_plan_sprz0 = s.kw_plan_sprz0
        WHERE (z.rok, z.mc, z.ksiegi) = (_rok, _mc, _ksiegi)
          AND (z.wersja, z.id_sl_obiekt, z.konto, z.sub1, z.sub2, z.sub3, z.sub4, z.sub5, z.sub6, z.sub7, z.sub8)
              IS NOT DISTINCT FROM (s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8);
        IF NOT FOUND THEN
            INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan, kw_plan_zycz, kw_plan_sprz0, kw_wyk)
            VALUES (_rok, _mc, _ksiegi, s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8, s.kw_plan, s.kw_plan_zycz, s.kw_plan_sprz0, 0);
        END IF;
    END LOOP;
END $$;

-- BUDZETOBIEKT1 ("Lista obiektów") and BUDZETOBIEKT7: an object's fixed asset, place, quarter, term and scope of works,
-- its number in the list (lporz) and whether it is cancelled (anul).
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS id_st_stewi bigint, ADD COLUMN IF NOT EXISTS lokalizacja text,
    ADD COLUMN IF NOT EXISTS kwartal smallint, ADD COLUMN IF NOT EXISTS lporz integer, ADD COLUMN IF NOT EXISTS anul boolean;

-- iksys.select_do_baz(query, branches): the query in the chosen branches' databases ('' all); the firm's one database is
-- this one (as the one-argument form of 181).
CREATE OR REPLACE FUNCTION iksys.select_do_baz(_sql text, _oddz text) RETURNS SETOF record LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY EXECUTE 'SELECT current_database()::text, q.* FROM (' || _sql || ') q';
END $$;
