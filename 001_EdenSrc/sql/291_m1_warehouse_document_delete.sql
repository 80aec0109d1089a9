-- Warehouse documents (MR01) deleted from their tab (TBSTDDELETE), and edited only in an open month. 250 shipped MR01
-- adding and editing, deleting off until mg.valid_insert was written: this file turns deleting on.
-- written from its callers: 008 NorvoMex/MR01.A06.cs (A06), MR01.A11.cs (A11), MR01SPEC.A09.cs (A09), MR01SPEC.A11.cs (A11),
-- LorriNix/SR01.A12_A13_A16.cs, ZallelorFunkcje/PKPREJ3KASUJF.cs (documents deleted with no word of their lines)

-- mg.valid_insert(document): why the warehouse document is not open for entry, '' where it is (or is unknown):
-- its calendar month archived in the warehouse module (rmkal_archiw_dop, 001).
CREATE OR REPLACE FUNCTION mg.valid_insert(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Miesiąc archiwalny w magazynie!' FROM mg_velsavik v WHERE v.id = _id
        AND rmkal_archiw_dop('M1', v.rok_kal::smallint, v.mc_kal::smallint, NULL::smallint, NULL::varchar)), '')
$$;

-- A document's lines go with it: the scripts delete documents and never their lines first.
ALTER TABLE mg_velsavik_pozycje DROP CONSTRAINT IF EXISTS mg_velsavik_pozycje_id_mg_velsavik_fkey,
    ADD CONSTRAINT mg_velsavik_pozycje_id_mg_velsavik_fkey FOREIGN KEY (id_mg_velsavik) REFERENCES mg_velsavik (id) ON DELETE CASCADE;

-- MR01 shows what A06 and A11 read of the document: its receipt, cash payment and sale.
UPDATE iksys.a1 SET enable_delete = true, _select = _select || (SELECT string_agg(', ' || c, '' ORDER BY o)
    FROM unnest(ARRAY['nr_paragonu', 'id_ks_kasa_poz', 'id_mg_sprzedaz']) WITH ORDINALITY u (c, o) WHERE NOT c = ANY (string_to_array(a1._select, ', ')))
WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 460 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['nr_paragonu', 'id_ks_kasa_poz', 'id_mg_sprzedaz']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR01' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
