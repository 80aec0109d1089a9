-- S1: an asset document's calculation (st.st_obl_dok_nar, run by TR01DS's A02 as a document's
-- lines are closed and by TR01D's A10 on a partial liquidation LTC) posts its lines to the asset's
-- accounts of the year (st_stam, book 'B' and tax 'P', at the asset's rates b_staww/p_staww, linear)
-- in the month it counts in (st_stdow.rok/mc, which TR01D_d_dowodu sets: an acceptance OT the month
-- after its date; an opening balance BO month 0): a value's increase (OT, BO, PK, PKS, DO, RAT) in
-- wzw_da and its depreciation in uzw, a liquidation (LT, LTA, LTC) in wzm_da, with the depreciation of
-- the share liquidated in uzm (the line's, or the account's to the month before by the share of the
-- value). A liquidation that leaves no value sets the asset's liquidation date. A transfer (MT, MO)
-- has no lines: its place, person and department are the asset's through the document itself.
-- Each month's rows (st_stam_k by months, st_stam_m the month's record that the plan reports read)
-- are made anew from all the asset's documents of that month, so a document closed again counts once;
-- the month's depreciation (rata) that BTF01 computed stays.
CREATE OR REPLACE FUNCTION st.st_obl_dok_nar(_id int8) RETURNS text LANGUAGE plpgsql AS $$
DECLARE d record; s record; t text; stam bigint; bw numeric; bu numeric;
BEGIN
    SELECT dw.id_st_stewi, dw.d_dowodu, coalesce(dw.rok, extract(year FROM dw.d_dowodu))::int AS rok,
           CASE WHEN ty.opera ~ '^BO' THEN 0 ELSE coalesce(dw.mc, extract(month FROM dw.d_dowodu))::int END AS mc
    INTO d FROM st_stdow dw LEFT JOIN st_typdow ty ON ty.id = dw.id_st_typdow WHERE dw.id = _id;
    IF d.id_st_stewi IS NULL OR d.rok IS NULL THEN
        RETURN '';
    END IF;
    FOREACH t IN ARRAY ARRAY['B', 'P'] LOOP
        SELECT id INTO stam FROM st_stam WHERE id_st_stewi = d.id_st_stewi AND typam = t AND rok = d.rok ORDER BY id LIMIT 1;
        IF stam IS NULL THEN
            INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld)
            SELECT e.id, t, d.rok, CASE t WHEN 'B' THEN e.b_staww ELSE e.p_staww END, 'L' FROM st_stewi e WHERE e.id = d.id_st_stewi
            RETURNING id INTO stam;
        END IF;
        -- The account's value and depreciation before the month (a liquidation's share of it).
        SELECT coalesce(sum(coalesce(wzw_da, 0) - coalesce(wzm_da, 0)), 0), coalesce(sum(coalesce(uzw, 0) - coalesce(uzm, 0) + coalesce(rata, 0)), 0)
        INTO bw, bu FROM st_stam_k WHERE id_st_stam = stam AND mc < d.mc;
        SELECT coalesce(sum(CASE WHEN l THEN 0 ELSE w END), 0) AS wzw, coalesce(sum(CASE WHEN l THEN w ELSE 0 END), 0) AS wzm,
               coalesce(sum(CASE WHEN l THEN 0 ELSE u END), 0) AS uzw,
               coalesce(sum(CASE WHEN NOT l THEN 0 WHEN u <> 0 THEN u WHEN bw <> 0 THEN round(bu * w / bw, 2) ELSE 0 END), 0) AS uzm,
               max(z) AS zrodla, bool_or(l) AS likw
        INTO s
        FROM (SELECT ty.opera ~ '^LT' AS l, p.id_st_zrodla AS z,
                     coalesce(CASE t WHEN 'B' THEN p.b_wartosc ELSE p.p_wartosc END, 0) AS w,
                     coalesce(CASE t WHEN 'B' THEN p.b_umorzenie ELSE p.p_umorzenie END, 0) AS u
              FROM st_stdow dw JOIN st_typdow ty ON ty.id = dw.id_st_typdow JOIN st_stdow_poz p ON p.id_st_stdow = dw.id
              WHERE dw.id_st_stewi = d.id_st_stewi AND ty.opera ~ '^(OT|BO|PK|DO|RAT|LT)'
                AND coalesce(dw.rok, extract(year FROM dw.d_dowodu)) = d.rok
                AND CASE WHEN ty.opera ~ '^BO' THEN 0 ELSE coalesce(dw.mc, extract(month FROM dw.d_dowodu)) END = d.mc) x;
        UPDATE st_stam_k SET wzw_da = s.wzw, wzm_da = s.wzm, uzw = s.uzw, uzm = s.uzm, id_st_zrodla = coalesce(s.zrodla, id_st_zrodla)
        WHERE id_st_stam = stam AND mc = d.mc;
        IF NOT FOUND THEN
            INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm, id_st_zrodla) VALUES (stam, d.mc, s.wzw, s.wzm, 0, s.uzw, s.uzm, s.zrodla);
        END IF;
        UPDATE st_stam_m SET wzw_da = s.wzw, wzm_da = s.wzm, uzw = s.uzw, uzm = s.uzm WHERE id_st_stam = stam AND mc = d.mc;
        IF NOT FOUND THEN
            INSERT INTO st_stam_m (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (stam, d.mc, s.wzw, s.wzm, 0, s.uzw, s.uzm);
        END IF;
        IF s.likw AND bw + s.wzw - s.wzm <= 0 THEN
            IF t = 'B' THEN
                UPDATE st_stewi SET b_datli = d.d_dowodu WHERE id = d.id_st_stewi;
            ELSE
                UPDATE st_stewi SET p_datli = d.d_dowodu WHERE id = d.id_st_stewi;
            END IF;
        END IF;
    END LOOP;
    RETURN '';
END $$;

-- W1: a new document of an item (WR01DOK) takes the module's period of the form it is entered in, as
-- its write-off (WPLIKWIDACJA) and the reports reading (rok, mc) and (rok_kal, mc_kal) expect.
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = v.par
FROM iksys.a1 a1, (VALUES ('rok', ':rok'), ('mc', ':mc'), ('rok_kal', ':rokKal'), ('mc_kal', ':mcKal')) v (col, par)
WHERE a1.object_name = 'WR01DOK' AND iksys.a2.id_a1 = a1.id AND iksys.a2.mapping_name = v.col AND iksys.a2.def_fun IS NULL;
