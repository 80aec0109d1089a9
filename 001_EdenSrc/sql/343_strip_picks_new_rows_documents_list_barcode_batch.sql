-- A new row takes what its panel's add rule demands be picked on its strip (the column's def_fun, as MR01 takes its
-- warehouse and type): W1's item (WR01) the register of WR01_id_wp_rejestry (A04 refuses an add while none, '.', is
-- picked); M1's project (PRO00) the year of PRO00_rok_kal (A04 refuses '.') and the register of
-- PRO00_id_projekt_rejestr (PROJEKTUPRAW.A01 asks the right on it, BPRO00SZUKAJ lists the projects of it), a column
-- PRO00 now selects, hidden.
UPDATE iksys.a1 SET _select = _select || ', id_projekt_rejestr' WHERE object_name = 'PRO00' AND _select !~ '\mid_projekt_rejestr\M';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 91, 'id_projekt_rejestr', 'id_projekt_rejestr', 'TextBox', '' FROM iksys.a1 a
WHERE a.object_name = 'PRO00' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = 'id_projekt_rejestr');
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':' || a.object_name || '_' || a2.mapping_name
FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('WR01', 'id_wp_rejestry'), ('PRO00', 'rok_kal'), ('PRO00', 'id_projekt_rejestr'));

-- MR01's warehouse and document type on its strip are the combos of its columns (grid_edit 'C', var_ctrl 2, as NR01's
-- register and Dokument): a pick runs the column's script A07 (MR01_id_mg_magazyny: the warehouse's templates and
-- targets; MR01_id_mg_dowody: the type's MM and posting fields) and reloads MR01, which lists the documents of the
-- warehouse and type picked (as NR01 its kind's). The strip's own combos of those names (111, 222) give way to them.
UPDATE iksys.a2 SET grid_edit = 'C', var_ctrl = 2, cv_algor = true, tekst = x.hint, cb_select = x.cb_select
FROM iksys.a1 a, iksys.a7 x
WHERE a.id = a2.id_a1 AND a.object_name = 'MR01' AND x.object_name = 'MR01_' || a2.mapping_name AND a2.mapping_name IN ('id_mg_magazyny', 'id_mg_dowody');
DELETE FROM iksys.a6 WHERE dalvofen = 'TBMR01' AND object_name IN ('MR01_id_mg_magazyny', 'MR01_id_mg_dowody');
DELETE FROM iksys.a7 WHERE object_name IN ('MR01_id_mg_magazyny', 'MR01_id_mg_dowody');
UPDATE iksys.a1 SET _where = 'id_mg_magazyny = :MR01_id_mg_magazyny AND id_mg_dowody = :MR01_id_mg_dowody' WHERE object_name = 'MR01';

-- mg.mg_kpr_sklep(code, batch, document): the batch a line's bar code gives (MR01SPEC_kod_kreskowy, SR01POZ_ and
-- SR02POZ_kod_kreskowy A03 save it as the line's id_mg_kpr): with no code the line's own batch (0, as an empty one is
-- read, none); else a batch in stock in the document's warehouse of the item carrying the code (mg_kody_kreskowe),
-- the line's own first, then the oldest.
CREATE OR REPLACE FUNCTION mg.mg_kpr_sklep(_kod varchar, _id_kpr bigint, _id_velsavik bigint) RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN coalesce(_kod, '') = '' THEN nullif(_id_kpr, 0) ELSE (
        SELECT v.id FROM v_kpr v JOIN mg_kody_kreskowe k ON k.id_mg_slin = v.id_mg_slin
        WHERE k.kod_kreskowy = _kod AND v.stan > 0 AND v.id_mg_magazyny = (SELECT id_mg_magazyny FROM mg_velsavik WHERE id = _id_velsavik)
        ORDER BY v.id IS NOT DISTINCT FROM _id_kpr DESC, v.data, v.id LIMIT 1) END
$$;
