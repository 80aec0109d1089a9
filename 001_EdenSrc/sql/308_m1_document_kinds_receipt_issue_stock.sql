-- What M1's warehouse documents read, entered from the program: document kinds (MA01, `mg_dowody`) added, edited and deleted
-- (TBSTD); a kind given to a warehouse (MA02DOK, `mg_dowody_combo`), the kind and its price list picked from lookups; an
-- item's unit and VAT rate (MS01) picked so. A document's new line (MR01SPEC) takes the next number and its document's kind
-- (`opera`), which its rules read; its item and batch are picked from their lookups and fill the line. The batch stock
-- (`mg_kpr.stan`, read by v_kpr, the batch lookups and mg.kpr_cbox) follows the lines of documents of a kind: a receipt's
-- (opera 1) line of an item has its batch, holding what it received less what the issues' (opera 2) lines taking from it
-- (id_mg_kpr) issued; an issue of more than the batch holds is refused.
-- written from their callers: 008 NorvoMex/MA02DOK.cs, MS01.cs, MR01SPEC.A01.cs (A01), MR01SPEC.A09.cs (A09),
-- CvMagazyn/MR01SPEC_id_mg_slin.cs, MR01SPEC_id_mg_kpr.A03.cs, MR01SPEC_ilosc.cs; 017 MgStany/MGKPRKMG.cs
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'MA01';
UPDATE iksys.a2 SET class_name = 'ComboBox', grid_edit = 'G', cb_select = v.s FROM iksys.a1 a,
    (VALUES ('MA02DOK', 'id_mg_dowody', 'SELECT id AS v, typdo AS k FROM mg_dowody ORDER BY typdo, id'),
        ('MA02DOK', 'id_mg_cennik', 'SELECT id AS v, nazwa AS k FROM mg_cennik ORDER BY nazwa, id'),
        ('MS01', 'id_mg_jmiar', 'SELECT id AS v, jmiar AS k FROM mg_jmiar ORDER BY jmiar, id'),
        ('MS01', 'id_sl_vat', 'SELECT id AS v, st_vat AS k FROM sl_vat ORDER BY st_vat, id')) v (o, c, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = v.c;
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('MA01', 'id', 'NextVal', 'mg_dowody_id_seq'), ('MA01', 'i_egzemplarzy', 'Select', 'SELECT 1'),
        ('MR01SPEC', 'lporz', 'Select', 'SELECT coalesce(max(lporz), 0) + 1 FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :MR01SPEC.id_mg_velsavik'),
        ('MR01SPEC', 'opera', 'Select', 'SELECT opera FROM mg_velsavik WHERE id = :MR01SPEC.id_mg_velsavik')) v (o, c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = v.c;
UPDATE iksys.a1 SET wstaw_kropki = 'id' WHERE object_name IN ('MSLINKROPKI', 'SKPRKROPKI');
-- The item's and batch's rules (MR01SPEC_id_mg_slin, MR01SPEC_id_mg_kpr) fill these columns of the line too; the item's
-- reads whether the warehouse prices a receipt at its last price. The batch's reads m_kw unqualified beside the item it
-- joins (mg_slin has it): v_kpr (176) gives it no more.
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS m_kw numeric(14,4);
ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS ost_cena_przy boolean;
UPDATE iksys.a1 SET _select = _select || ', nazwa2, pkwiu, kod_gtu, nr_seryjny, m_kw' WHERE object_name = 'MR01SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 40 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(ARRAY['nazwa2', 'pkwiu', 'kod_gtu', 'nr_seryjny', 'm_kw']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR01SPEC';
DROP VIEW v_kpr;
CREATE VIEW v_kpr AS
SELECT k.id, k.opera, k.stan, d.data, d.id_mg_magazyny, m.magazyn, p.id_mg_slin, s.indek, s.nazwa, p.nazwa2, p.id_mg_jmiar, j.jmiar, p.id_sl_vat,
       v.st_vat, p.ilosc, p.cena0, p.cena3, p.nr_seryjny, p.d_waznosci, p.pkwiu, p.konto, d.konto AS konto_velsavik, d.id_kontr_perso, s.id_mg_grupy, s.kod_gtu
FROM mg_kpr k JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
LEFT JOIN mg_magazyny m ON m.id = d.id_mg_magazyny LEFT JOIN mg_slin s ON s.id = p.id_mg_slin LEFT JOIN mg_jmiar j ON j.id = p.id_mg_jmiar
LEFT JOIN sl_vat v ON v.id = p.id_sl_vat;

-- mg.kpr_przelicz(batch, line): a receipt's batch's stock anew, what its line received less what the issues' lines taking
-- from it issued (the line being deleted left out); an issue of more than that is refused.
CREATE OR REPLACE FUNCTION mg.kpr_przelicz(_id bigint, _bez bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE s numeric;
BEGIN
    UPDATE mg_kpr k SET stan = coalesce(p.ilosc, 0) - coalesce((SELECT sum(r.ilosc) FROM mg_velsavik_pozycje r JOIN mg_velsavik w ON w.id = r.id_mg_velsavik
        JOIN mg_dowody t ON t.id = w.id_mg_dowody WHERE r.id_mg_kpr = k.id AND t.opera = '2' AND r.id IS DISTINCT FROM _bez), 0)
    FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik JOIN mg_dowody d ON d.id = v.id_mg_dowody
    WHERE k.id = _id AND p.id = k.id_mg_velsavik_pozycje AND d.opera = '1' RETURNING k.stan INTO s;
    IF s < 0 THEN
        RAISE EXCEPTION 'Ilość większa od stanu dostawy o %', -s;
    END IF;
END $$;
-- A line saved: a receipt's line of an item has its batch (its id_mg_kpr, as MGSTANKPR joins a batch to its receipt line); its batch and those it takes from, before and after, counted
-- anew. Run as the saving transaction ends, so that a job writing a line and its batch itself (mg.pz_podziel) keeps that
-- batch. A line deleted takes its batch with it.
CREATE OR REPLACE FUNCTION mg.velsavik_pozycje_kpr() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP = 'DELETE' THEN
        DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje = OLD.id;
        PERFORM mg.kpr_przelicz(OLD.id_mg_kpr, OLD.id);
        RETURN OLD;
    END IF;
    INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan)
    SELECT p.id, '1', 0 FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik JOIN mg_dowody d ON d.id = v.id_mg_dowody
    WHERE p.id = NEW.id AND p.id_mg_slin IS NOT NULL AND d.opera = '1' AND NOT EXISTS (SELECT 1 FROM mg_kpr WHERE id_mg_velsavik_pozycje = p.id);
    UPDATE mg_velsavik_pozycje p SET id_mg_kpr = k.id FROM mg_kpr k WHERE p.id = NEW.id AND k.id_mg_velsavik_pozycje = p.id AND p.id_mg_kpr IS NULL;
    PERFORM mg.kpr_przelicz(k.id, NULL) FROM mg_kpr k WHERE k.id_mg_velsavik_pozycje = NEW.id OR k.id = NEW.id_mg_kpr OR k.id = OLD.id_mg_kpr;
    RETURN NULL;
END $$;
CREATE CONSTRAINT TRIGGER mg_velsavik_pozycje_kpr AFTER INSERT OR UPDATE ON mg_velsavik_pozycje DEFERRABLE INITIALLY DEFERRED
    FOR EACH ROW EXECUTE FUNCTION mg.velsavik_pozycje_kpr();
CREATE TRIGGER mg_velsavik_pozycje_kpr_usun BEFORE DELETE ON mg_velsavik_pozycje FOR EACH ROW EXECUTE FUNCTION mg.velsavik_pozycje_kpr();
