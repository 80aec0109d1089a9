-- Part 010 (P1), folders GalroNix, AvKadry and CalbeTo: the lookups of persons and contracts.
-- On the payroll archive corrections (PA12) the person's cell opens OSZLECKROPKI (persons with an
-- employment contract, zlepr P, or a commission one, Z; its OSZLECKROPKI_nazw filters them by the
-- row's mark and the surname typed), the commission contract's cell UMZLECKROPKI (ka_umowa with its
-- contributions drawn by its own script) and the employment contract's cell UMOSKROPKI (the
-- working employees' contracts of place.v_umowy, by surname and department, UMOSKROPKI_nazw).
-- On the trips (HR20C) the employee's cell opens KSPRACKROPKI (kadry.pracownicy; the archived ones,
-- prac A, coloured), filtered by surname (KSPRACKROPKI_nazw). OSZLECKROPKI and KSPRACKROPKI draw
-- the person's latest residence address.

ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS zlepr text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS emer_p boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS emer_z boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS rent_p boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS rent_z boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS wypadz boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS zdrow boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS chor_p boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS fp boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS fgsp boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS proc_kuz numeric;

-- Persons by their mark: P employees (prac set), Z contractors (zlec set), as HR01 and HR02 list them.
CREATE OR REPLACE VIEW kadry.osobyzum AS
    SELECT id, 'P'::text AS zlepr, nr_prac AS nr, nazwisko, imie, pesel, oddzial FROM ka_perso WHERE prac IS NOT NULL
    UNION ALL
    SELECT id, 'Z'::text, nr_zlec, nazwisko, imie, pesel, oddzial FROM ka_perso WHERE zlec IS NOT NULL;
-- Employees; their place is the department of their latest contract.
CREATE OR REPLACE VIEW kadry.pracownicy AS
    SELECT p.id, p.nr_prac, p.nazwisko, p.imie, p.imie2, p.pesel, p.prac, p.oddzial,
        (SELECT u.dzial FROM ka_umowy u WHERE u.id_ka_perso = p.id ORDER BY u.d_start DESC NULLS LAST, u.id DESC LIMIT 1) AS miejsce_pracownika
    FROM ka_perso p WHERE p.prac IS NOT NULL;
-- Employment contracts with their employee (prac P: working).
CREATE OR REPLACE VIEW place.v_umowy AS
    SELECT u.id, u.id_ka_perso, p.nr_prac, p.nazwisko, p.imie, p.pesel, p.prac, u.dzial, u.d_start, u.d_end, p.oddzial
    FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('OSZLECKROPKI', 'Osoby', 'id, zlepr, nr, nazwisko, imie, pesel', 'kadry.osobyzum', 'nazwisko, imie, id', true, 'TBOSZLECKROPKI'),
    ('UMZLECKROPKI', 'Umowy zleceniobiorców', 'u.id, p.nazwisko, p.imie, u.rodzaj_um, u.numer, u.d_od, u.d_do',
        'ka_umowa u JOIN ka_perso p ON p.id = u.id_ka_perso', 'p.nazwisko, p.imie, u.id', true, NULL),
    ('UMOSKROPKI', 'Umowy pracowników', 'id, nr_prac, nazwisko, imie, dzial, d_start, d_end', 'place.v_umowy', 'nazwisko, imie, id', false, 'TBUMOSKROPKI'),
    ('KSPRACKROPKI', 'Pracownicy', 'id, nr_prac, nazwisko, imie, imie2, pesel, miejsce_pracownika', 'kadry.pracownicy', 'nazwisko, imie, id', true, 'TBKSPRACKROPKI');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '[a-z_]+\.|\s', '', 'g'), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('OSZLECKROPKI', 'UMZLECKROPKI', 'UMOSKROPKI', 'KSPRACKROPKI');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES
    ('OSZLECKROPKI_nazw', 'ToolText', '', NULL, NULL, '', 'Nazwisko'),
    ('UMOSKROPKI_nazw', 'ToolText', '', NULL, NULL, '', 'Nazwisko'),
    ('UMOSKROPKI_dzial', 'ToolText', '', NULL, NULL, '', 'Dział'),
    ('KSPRACKROPKI_nazw', 'ToolText', '', NULL, NULL, '', 'Nazwisko');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('OSZLECKROPKI', NULL, 'OSZLECKROPKI', 1), ('UMZLECKROPKI', NULL, 'UMZLECKROPKI', 1),
    ('UMOSKROPKI', NULL, 'UMOSKROPKI', 1), ('KSPRACKROPKI', NULL, 'KSPRACKROPKI', 1),
    ('TBOSZLECKROPKI', NULL, 'OSZLECKROPKI_nazw', 1), ('TBUMOSKROPKI', NULL, 'UMOSKROPKI_nazw', 1),
    ('TBUMOSKROPKI', NULL, 'UMOSKROPKI_dzial', 2), ('TBKSPRACKROPKI', NULL, 'KSPRACKROPKI_nazw', 1);
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = v.kropki
FROM iksys.a1 a, (VALUES ('PA12', 'id_ka_perso', 'OSZLECKROPKI'), ('PA12', 'id_ka_umowa', 'UMZLECKROPKI'), ('PA12', 'id_ka_umowy', 'UMOSKROPKI'),
    ('HR20C', 'id_ka_perso', 'KSPRACKROPKI')) v (panel, name, kropki)
WHERE a.object_name = v.panel AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.name;

-- The values of a declaration and of its attachment (E_DEKLARACJE_SPEC, E_DEKLARACJE_ATTACHMENTS_SPEC): the
-- form's field chosen in a row (its column script, routine 2) fills the row's description, data type
-- and limits from the field (e_deklaracje_conf_spec) and its data type (e_deklaracje_typy_danych; the
-- field's own min and max first), and marks a field with a formula (icolor 12).
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS formula text;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS min numeric;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS max numeric;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS typ text;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS min numeric;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS max numeric;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS prec integer;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS scale integer;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS regex text;
ALTER TABLE e_deklaracje_typy_danych ADD COLUMN IF NOT EXISTS kod_sl_lit text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS typ text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS min numeric;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS max numeric;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS prec integer;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS scale integer;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS regex text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS kod_sl_lit text;
UPDATE iksys.a1 SET _select = _select || ', opis, typ, min, max, prec, scale, regex, kod_sl_lit'
WHERE object_name IN ('E_DEKLARACJE_SPEC', 'E_DEKLARACJE_ATTACHMENTS_SPEC');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 20 + n, c, c, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(ARRAY['opis', 'typ', 'min', 'max', 'prec', 'scale', 'regex', 'kod_sl_lit']) WITH ORDINALITY AS x (c, n)
WHERE a.object_name IN ('E_DEKLARACJE_SPEC', 'E_DEKLARACJE_ATTACHMENTS_SPEC');
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.object_name IN ('E_DEKLARACJE_SPEC', 'E_DEKLARACJE_ATTACHMENTS_SPEC') AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = 'id_e_deklaracje_conf_spec';
