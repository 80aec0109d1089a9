-- Part 008 (M1), stocktaking (MgInwentaryzacja), written from their callers beside mg.inw_roznice and
-- mg.inw_podziel_ri (101_m1_stocktaking_replication.sql): the priced sheets ASNZCENAMI makes from the count sheets (MI02)
-- and the posting of the differences INWDOPISANIE makes (MI04).

-- ASNZCENAMI runs on the count sheets' panel MI02: it reads the sheet's group and year and the year
-- typed into the panel's toolbar field MI02_rok, as ASNBEZCEN does on MI01.
UPDATE iksys.a1 SET _select = 'a.id, a.nr_arkusza, g.grupa, g.rok', _from = 'mg_asn_bc a JOIN mg_grupy_inw g ON g.id = a.id_mg_grupy_inw'
WHERE object_name = 'MI02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, (VALUES (3, 'grupa'), (4, 'rok')) c (lp, name) WHERE a.object_name = 'MI02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MI02_rok', 'ToolText', '', NULL, NULL, 'Rok'),
    ('M1ASNZCENAMI', 'ToolButton', 'Arkusze z cenami', 'RunAlgor', 'ASNZCENAMI|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMI02', NULL, 'MI02_rok', 0), ('TBMI02', NULL, 'M1ASNZCENAMI', 2);

-- written from its callers: 008 MgInwentaryzacja/ASNZCENAMI.cs (with MI02SPEC/MI03SPEC, 017 MI03DRU02)
-- The priced sheets (mg_asn_zc) of the group of count sheet _id, made anew (earlier ones deleted): the
-- stock cards of the group's warehouse (mg_kmg, one per item and price) with their stock on the group's
-- year to the month of its stocktaking date (mg_kmg_mc, the year's end without a date). Each counted item
-- (mg_asn_bc_poz, summed over the group's sheets) goes on the priced sheet of the count sheet it was
-- first counted on, a line per card (price and stock on the card), its counted quantity filling the
-- cards in their order and what exceeds their stock on the last; counted with no card, one line without
-- a price. Items on the cards not counted go on one more sheet. 0 made, 1 made with lines without a price.
CREATE OR REPLACE FUNCTION mg.inw_asn_z_cenami(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g mg_grupy_inw; nr_max int;
BEGIN
    SELECT gr.* INTO g FROM mg_grupy_inw gr JOIN mg_asn_bc b ON b.id_mg_grupy_inw = gr.id WHERE b.id = _id;
    DELETE FROM mg_asn_zc_poz WHERE id_mg_asn_zc IN (SELECT id FROM mg_asn_zc WHERE id_mg_grupy_inw = g.id);
    DELETE FROM mg_asn_zc WHERE id_mg_grupy_inw = g.id;
    SELECT coalesce(max(nr_arkusza), 0) INTO nr_max FROM mg_asn_bc WHERE id_mg_grupy_inw = g.id;
    CREATE TEMP TABLE IF NOT EXISTS inw_linie (nr int, lp int, id_mg_slin bigint, karta bigint, cena numeric, i_kartotek numeric, i_spisana numeric) ON COMMIT DROP;
    DELETE FROM inw_linie;
    INSERT INTO inw_linie
    WITH s AS (SELECT p.id_mg_slin, (array_agg(b.nr_arkusza ORDER BY b.nr_arkusza, p.lporz))[1] nr, (array_agg(p.lporz ORDER BY b.nr_arkusza, p.lporz))[1] lp,
                      sum(coalesce(p.ilosc, 0)) q
               FROM mg_asn_bc b JOIN mg_asn_bc_poz p ON p.id_mg_asn_bc = b.id WHERE b.id_mg_grupy_inw = g.id GROUP BY p.id_mg_slin),
         k AS (SELECT k.id, k.id_mg_slin, k.cena0, sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc) stan
               FROM mg_kmg k JOIN mg_kmg_mc m ON m.id_mg_kmg = k.id AND m.mc <= coalesce(extract(month FROM g.d_inw), 12)
               WHERE k.id_mg_magazyny = g.id_mg_magazyny AND k.rok = g.rok GROUP BY k.id HAVING sum(m.mc_przychody_ilosc + m.zam_przychody_ilosc - m.mc_rozchody_ilosc - m.zam_rozchody_ilosc) <> 0),
         kk AS (SELECT k.*, coalesce(sum(stan) OVER (PARTITION BY id_mg_slin ORDER BY id ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) przed,
                       sum(stan) OVER (PARTITION BY id_mg_slin) razem, row_number() OVER (PARTITION BY id_mg_slin ORDER BY id DESC) = 1 ostatnia FROM k)
    SELECT coalesce(s.nr, nr_max + 1), s.lp, coalesce(s.id_mg_slin, kk.id_mg_slin), kk.id, kk.cena0, coalesce(kk.stan, 0),
           CASE WHEN kk.id IS NULL THEN s.q ELSE greatest(least(kk.stan, coalesce(s.q, 0) - kk.przed), 0)
                + CASE WHEN kk.ostatnia THEN greatest(coalesce(s.q, 0) - kk.razem, 0) ELSE 0 END END
    FROM s FULL JOIN kk ON kk.id_mg_slin = s.id_mg_slin;
    INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza, nr_zrodlowy)
    SELECT g.id, l.nr, (SELECT b.nr_zrodlowy FROM mg_asn_bc b WHERE b.id_mg_grupy_inw = g.id AND b.nr_arkusza = l.nr LIMIT 1) FROM (SELECT DISTINCT nr FROM inw_linie) l ORDER BY l.nr;
    INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena)
    SELECT a.id, l.id_mg_slin, row_number() OVER (PARTITION BY a.id ORDER BY l.lp, s.indek, l.karta), l.i_spisana, l.i_kartotek, l.cena
    FROM inw_linie l JOIN mg_asn_zc a ON a.id_mg_grupy_inw = g.id AND a.nr_arkusza = l.nr LEFT JOIN mg_slin s ON s.id = l.id_mg_slin;
    RETURN CASE WHEN EXISTS (SELECT 1 FROM inw_linie WHERE coalesce(cena, 0) = 0) THEN 1 ELSE 0 END;
END $$;

-- written from its callers: 008 MgInwentaryzacja/INWDOPISANIE.cs (with INWSKRESLENIE, MI04SPEC)
-- Posts the differences _id of a group as warehouse documents of the group's warehouse dated its posting
-- date (d_dopisania, which gives the document's year and month): the surpluses on one document of the
-- kind declared 'RI+', the shortages on one of the kind 'RI-' (mg_dowody.typdo), each numbered on in
-- its warehouse, kind and year, a line per difference at its price; the group is then marked posted
-- (roznice_dopisano). 0 posted, 1 a kind not declared, 2 no differences (nothing posted).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_grupy_inw bigint;
CREATE OR REPLACE FUNCTION mg.inw_dopisanie(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g mg_grupy_inw; dw mg_dowody; znak int; d bigint;
BEGIN
    SELECT gr.* INTO g FROM mg_grupy_inw gr JOIN mg_roznice_inw r ON r.id_mg_grupy_inw = gr.id WHERE r.id = _id;
    IF (SELECT count(DISTINCT typdo) FROM mg_dowody WHERE typdo IN ('RI+', 'RI-')) < 2 THEN
        RETURN 1;
    END IF;
    IF NOT EXISTS (SELECT 1 FROM mg_rinw_poz WHERE id_mg_roznice_inw = _id AND coalesce(i_roznic, 0) <> 0) THEN
        RETURN 2;
    END IF;
    FOR znak IN VALUES (1), (-1) LOOP
        SELECT * INTO dw FROM mg_dowody WHERE typdo = CASE znak WHEN 1 THEN 'RI+' ELSE 'RI-' END ORDER BY id LIMIT 1;
        CONTINUE WHEN NOT EXISTS (SELECT 1 FROM mg_rinw_poz WHERE id_mg_roznice_inw = _id AND sign(i_roznic) = znak);
        INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, rok_kal, mc_kal, opis, id_mg_grupy_inw)
        SELECT g.id_mg_magazyny, dw.id, dw.opera, coalesce(max(v.numer), 0) + 1, g.d_dopisania, y, m, y, m, 'Różnice inwentaryzacyjne grupy ' || g.grupa, g.id
        FROM (SELECT extract(year FROM g.d_dopisania)::int y, extract(month FROM g.d_dopisania)::int m) t
        LEFT JOIN mg_velsavik v ON v.id_mg_magazyny = g.id_mg_magazyny AND v.id_mg_dowody = dw.id AND v.rok = t.y GROUP BY t.y, t.m
        RETURNING id INTO d;
        INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, opera, ilosc, cena0)
        SELECT d, row_number() OVER (ORDER BY p.lporz), p.id_mg_slin, s.id_mg_jmiar, dw.opera, abs(p.i_roznic), p.cena
        FROM mg_rinw_poz p LEFT JOIN mg_slin s ON s.id = p.id_mg_slin WHERE p.id_mg_roznice_inw = _id AND sign(p.i_roznic) = znak;
    END LOOP;
    UPDATE mg_grupy_inw SET roznice_dopisano = true WHERE id = g.id;
    RETURN 0;
END $$;
-- The document types the posting above asks to be declared (INWDOPISANIE: 'RI+' and 'RI-' in the
-- declaration of documents), surpluses received (opera 1) and shortages issued (opera 2). They are the
-- types the warehouse documents' tool strip offers on a new database (MR01_id_mg_dowody), which no
-- shipped panel yet declares.
INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RI+', '1', 'Różnice inwentaryzacyjne'), ('RI-', '2', 'Różnice inwentaryzacyjne');
