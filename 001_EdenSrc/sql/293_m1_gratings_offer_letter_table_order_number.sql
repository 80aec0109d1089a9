-- Gratings (part 008, CalleMex): an offer's letters (PRR01P, on the tab below PRR01, 156) are edited and saved with the
-- strip's TBSTD: A09 keeps the table of a letter with an invoice, A10 after a save builds the letter's table (PRR01OFERT)
-- when it has no lines and gives a confirmation (kind 'P') of an offer without an order number its number.
-- written from its callers: 008 CalleMex/PRR01P.cs, PRR01OFERT.cs, PRR01CENNIK.cs, PRR01SPECZC.A01.cs, PRR01.A09.cs,
-- LanraVan/PRR01OFERT_id_mg_slin.cs; 017 TelnoLin/PRR01OFERDRU.cs; 162's kraty.kopiujoferpotw, oferta_kopiuj

-- The offer's lines' count of gratings and their prices (computed, agreed) as PRR01CENNIK and PRR01SPECZC read them.
ALTER TABLE kraty.kro_zlec_spec ADD COLUMN IF NOT EXISTS ilosckrat numeric(14,3), ADD COLUMN IF NOT EXISTS cena_wyl numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_umowa numeric(14,2);

-- kraty.utworztabele_oz: the table of an offer's ('O') letter _id, one line a line of its offer in the offer's order
-- (lpkmk): its number, name, count of gratings, the agreed price else the computed one, their value; each printed.
-- The template's table kind (_tabela) and the letter's kind (_rodzaj) pick nothing the code shows (README).
CREATE OR REPLACE FUNCTION kraty.utworztabele_oz(_id bigint, _oz text, _tabela smallint, _rodzaj text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO kraty.kro_zlec_ofer_t (id_kro_zlec_ofer, lporz, nazwa, ilosc, cena, wartosc)
    SELECT o.id, s.lpkmk, s.nazwa, s.ilosckrat, coalesce(s.cena_umowa, s.cena_wyl), round(s.ilosckrat * coalesce(s.cena_umowa, s.cena_wyl), 2)
    FROM kraty.kro_zlec_ofer o JOIN kraty.kro_zlec_spec s ON s.id_kro_zlec = o.id_kro_zlec
    WHERE _oz = 'O' AND o.id = _id ORDER BY s.lpkmk, s.id
$$;

-- kraty.of_nr_zlec: an offer still without an order number takes the next in its register and year (as its offer
-- number, kraty.oferta_kopiuj) and sub-number 1 (the print's '01'; PRR01's save asks for a sub-number beside a number).
CREATE OR REPLACE FUNCTION kraty.of_nr_zlec(_id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE kraty.kro_zlec z SET nr_zlec = (SELECT coalesce(max(o.nr_zlec), 0) + 1 FROM kraty.kro_zlec o
            WHERE o.id_kr_rejestry_ofert IS NOT DISTINCT FROM z.id_kr_rejestry_ofert AND o.rok_kal IS NOT DISTINCT FROM z.rok_kal),
        nr_podzlec = 1
    WHERE z.id = _id AND z.nr_zlec IS NULL
$$;

UPDATE iksys.a1 SET enable_update = true WHERE object_name = 'PRR01P';
