-- The orders' own rules (part 008, AvZamowienia): the own orders OR01, the outside orders OR02 and the
-- payments taken as an outside order's advance OR02ZALS run their panel scripts (av_algor) at the
-- host's events: OR01 refuses to delete an order with lines or to change the supplier of one with
-- contact persons, OR02 locks an order whose status is not 0 at row change and refuses to delete one
-- with lines, OR02ZALS refreshes its grid when it is shown.
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('OR01', 'OR02', 'OR02ZALS');

-- OR02's rules read the order's status (A03, A06).
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS status smallint;
UPDATE iksys.a1 SET _select = _select || ', status' WHERE object_name = 'OR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 3, 'status', 'status', 'TextBox' FROM iksys.a1 WHERE object_name = 'OR02';
-- OR01's rules read the order's status and supplier (A06, A09, A11).
UPDATE iksys.a1 SET _select = _select || ', status, id_kontr_perso' WHERE object_name = 'OR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, (VALUES (4, 'status'), (5, 'id_kontr_perso')) c (lp, name) WHERE a.object_name = 'OR01';
CREATE TABLE IF NOT EXISTS mg_zam_wlasne_os_kontakt (id bigserial PRIMARY KEY, id_mg_zam_wlasne bigint);
-- Their delete rule (A11) runs at the delete item of TBSTD, which a panel offers when it allows deletes.
UPDATE iksys.a1 SET enable_delete = true WHERE object_name IN ('OR01', 'OR02');

-- The warehouse documents' field rules (part 008, CvMagazyn: MR01_<column>), run from their columns
-- (cv_algor) on the documents panel MR01: the number checked against the other documents, the date
-- against the module's month, the contractor against its document's purchase invoice and its
-- bookkeeping block, the currency and its rate date clearing the rate, a scanned badge as the receiver.
UPDATE iksys.a1 SET _select = _select || ', numer, data, id_kontr_perso, zlepr, id_ks_waluta, data_kurs, kurs, nr_tabeli, osoba_odb'
WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 5 + c.lp, c.name, c.name, 'TextBox', c.name NOT IN ('zlepr', 'kurs', 'nr_tabeli') FROM iksys.a1 a,
    unnest(ARRAY['numer', 'data', 'id_kontr_perso', 'zlepr', 'id_ks_waluta', 'data_kurs', 'kurs', 'nr_tabeli', 'osoba_odb']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR01';
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS blokada_ksi boolean;
-- MR01_numer: empty when the number is free, else the message shown; a number is taken when another
-- document of the same type and year has it.
CREATE OR REPLACE FUNCTION mg.mg_velsavik_nr_valid(_id bigint, _nr integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM mg_velsavik o JOIN mg_velsavik d ON d.id = _id
        WHERE o.id <> d.id AND o.numer = _nr AND o.id_mg_dowody IS NOT DISTINCT FROM d.id_mg_dowody AND o.rok_kal IS NOT DISTINCT FROM d.rok_kal)
    THEN 'Numer dokumentu ' || _nr || ' jest już użyty' END
$$;
