-- Part 008's stocktaking and document numbering, written from their callers.

-- ASNBEZCEN ("arkusze bez cen", on MI01's strip): the stocktake group's count sheets to be filled in, made anew (the
-- earlier ones deleted, as its question asks): a sheet with a line per item the group's warehouse holds on its stock
-- cards of the group's year to the month of its stocktaking date (as mg.inw_asn_z_cenami, 113, reads them), by index,
-- the counted quantity left empty. 0 made, 1 when the warehouse holds no item ("Brak pozycji").
-- written from its caller: 008 MgInwentaryzacja/ASNBEZCEN.cs
CREATE OR REPLACE FUNCTION mg.inw_asn_bez_cen(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g mg_grupy_inw; _ark bigint;
BEGIN
    SELECT * INTO g FROM mg_grupy_inw WHERE id = _id;
    DELETE FROM mg_asn_bc_poz WHERE id_mg_asn_bc IN (SELECT id FROM mg_asn_bc WHERE id_mg_grupy_inw = _id);
    DELETE FROM mg_asn_bc WHERE id_mg_grupy_inw = _id;
    IF NOT EXISTS (SELECT 1 FROM mg_kmg k JOIN mg_kmg_mc m ON m.id_mg_kmg = k.id AND m.mc <= coalesce(extract(month FROM g.d_inw), 12)
                   WHERE k.id_mg_magazyny = g.id_mg_magazyny AND k.rok = g.rok GROUP BY k.id
                   HAVING sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc) <> 0) THEN
        RETURN 1;
    END IF;
    INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (_id, 1) RETURNING id INTO _ark;
    INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, id_mg_slin, lporz)
    SELECT _ark, s.id, row_number() OVER (ORDER BY s.indek, s.id)
    FROM mg_slin s WHERE s.id IN (
        SELECT k.id_mg_slin FROM mg_kmg k JOIN mg_kmg_mc m ON m.id_mg_kmg = k.id AND m.mc <= coalesce(extract(month FROM g.d_inw), 12)
        WHERE k.id_mg_magazyny = g.id_mg_magazyny AND k.rok = g.rok GROUP BY k.id, k.id_mg_slin
        HAVING sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc) <> 0);
    RETURN 0;
END $$;

-- SR01VELSAVIK_id_mg_dowody, _id_mg_magazyny: a new warehouse document's number, the next of its document type and
-- year (the key MR01_numer's mg.mg_velsavik_nr_valid, 130, keeps a number unique in); the warehouse and month
-- given narrow nothing that key does not.
CREATE OR REPLACE FUNCTION mg.mg_velsavik_nr(_id_m bigint, _id_d bigint, _r smallint, _m smallint) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT coalesce(max(numer), 0) + 1 FROM mg_velsavik WHERE id_mg_dowody IS NOT DISTINCT FROM _id_d AND rok_kal IS NOT DISTINCT FROM _r
$$;
