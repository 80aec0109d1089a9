-- A shop sale (SR02) as a warehouse issue: of its register's document kind and the module's month, its line of its
-- batch's item, so that its quantity comes off the batch's stock (mg.kpr_przelicz, 308) and MGSTANKPR counts it with
-- the receipt's line.
-- written from their callers: 008 LorriNix/SR02.cs, CvSprzedaz/SR02POZ_id_mg_kpr.cs, CvMagazyn/MR01SPEC_id_mg_kpr.cs;
-- 017 MgStanKpr/MGSTANKPR.cs

-- A register's warehouse and document kind (SA01) are picked from their lists; a new sale takes the kind of the register
-- picked on SR02's strip and the module's month, as a new document on MR01 takes its kind and month.
UPDATE iksys.a2 SET class_name = 'ComboBox', cb_select = v.s FROM iksys.a1 a,
    (VALUES ('id_mg_magazyny', 'SELECT id AS v, magazyn AS k FROM mg_magazyny ORDER BY magazyn, id'),
        ('id_mg_dowody', 'SELECT id AS v, typdo AS k FROM mg_dowody ORDER BY typdo, id')) v (c, s)
WHERE a.id = a2.id_a1 AND a.object_name = 'SA01' AND a2.mapping_name = v.c;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, v.lp, v.c, v.c, 'TextBox', 'Select', v.p FROM iksys.a1 a,
    (VALUES (92, 'id_mg_dowody', 'SELECT id_mg_dowody FROM mg_rejestry WHERE id::text = :SR02_id_mg_rejestry::text'), (93, 'mc', 'SELECT :mc')) v (lp, c, p)
WHERE a.object_name = 'SR02';

-- A line's item is its batch's, as the batch picked on a document's line gives it (MR01SPEC_id_mg_kpr); a sale line's
-- batch (SR02POZ_id_mg_kpr) gives its name, unit, VAT rate and prices only.
CREATE OR REPLACE FUNCTION mg.velsavik_pozycje_slin() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    NEW.id_mg_slin := coalesce(NEW.id_mg_slin, (SELECT id_mg_slin FROM v_kpr WHERE id = NEW.id_mg_kpr));
    RETURN NEW;
END $$;
CREATE TRIGGER mg_velsavik_pozycje_slin BEFORE INSERT OR UPDATE ON mg_velsavik_pozycje FOR EACH ROW EXECUTE FUNCTION mg.velsavik_pozycje_slin();
