-- An outside order's confirmation (part 008, CyvoDor's OR02_potwierdzone on OR02, shipped with av_algor on by
-- 130): ticking `potwierdzone` asks produkcja.potwierdzenie_zamowienia about the order's project; a text back
-- refuses (the tick is taken back and the text shown), an empty one lets it through, and the first confirmation
-- keeps its date and the user who gave it.
-- written from its callers: 008 CyvoDor/OR02_potwierdzone.cs, TorneVex/PRO01ZAMN1_potwierdzone.cs
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS potwierdzone boolean NOT NULL DEFAULT false,
    ADD COLUMN IF NOT EXISTS d_potwierdzenia date;
UPDATE iksys.a1 SET _select = _select || ', id_projekt, potwierdzone, d_potwierdzenia, os_potwierdzajaca' WHERE object_name = 'OR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, c.cls, c.name = 'potwierdzone' FROM iksys.a1 a,
    (VALUES (30, 'id_projekt', 'Projekt', 'TextBox'), (31, 'potwierdzone', 'Potwierdzone', 'CheckBox'),
            (32, 'd_potwierdzenia', 'Data potwierdzenia', 'TextBox'), (33, 'os_potwierdzajaca', 'Potwierdził', 'TextBox')) c (lp, name, tekst, cls)
WHERE a.object_name = 'OR02';
-- The order's project may be confirmed while it is open: a closed project (status 100, as mg.valid_insert2 and
-- produkcja.uprawnienia treat it) gives the refusal's text; an order without a project passes.
CREATE OR REPLACE FUNCTION produkcja.potwierdzenie_zamowienia(_id_projekt bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Projekt zamknięty' FROM produkcja.projekt WHERE id = _id_projekt AND status = 100), '')
$$;
