-- Part 010 (P1), folders GalroNix, AvKadry, CalbeTo and EDeklaracje: the lookups of persons and contracts,
-- the declaration values' field rule, the payouts of the contract payroll lists and their cost allocations.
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
-- Employment contracts with their employee (prac P: working) and the latest engagement's category.
CREATE OR REPLACE VIEW place.v_umowy AS
    SELECT u.id, u.id_ka_perso, p.nr_prac, p.nazwisko, p.imie, p.pesel, p.prac, u.dzial, u.d_start, u.d_end, p.oddzial,
        (SELECT a.kategoria FROM ka_angaze a WHERE a.id_ka_umowy = u.id ORDER BY a.d_angazu DESC NULLS LAST, a.id DESC LIMIT 1) AS kategoria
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

-- The payouts of the contract payroll lists PN03, PN04 and PN05 (PN03S, PN04S, PN05S; pl_bpeditb under
-- its list, opened by the list's "Wypłaty"): their scripts name the payroll components of the
-- contracts (pl_skladniki of rodzaj_um B) as the grid's columns, draw the payout's totals of the
-- payroll archive (v_bparch_kat; p_razem the payout in cash and to accounts), the contract's insurance
-- marks and a running seizure, and refuse to add, change or delete the payouts of a locked list. The
-- contract chosen (PN0xS_id_ka_umowa) gives the payout its kind, and its gross and rate where still 0, from the contract; on
-- PN05's correcting lists a payout names the payout it corrects (id_pl_bpeditb, PN05S_id_pl_bpeditb
-- and the save's check), whose amounts it takes reversed. The save's calculation (place.um_bezosob,
-- place.storno, kadry.przepisz_standardy_koszt_zlec) is the payroll engine, not shown.
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS rodzaj_um text;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS id_pl_bpeditb bigint;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS rodzaj_wypl text;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS w_brutto numeric DEFAULT 0;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS w_netto numeric;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS stawka numeric DEFAULT 0;
DO $$ BEGIN
    FOR i IN 1..10 LOOP
        EXECUTE format('ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS dodat%s numeric', i);
        EXECUTE format('ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS potr%s numeric', i);
    END LOOP;
END $$;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS brutto_mc numeric;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS stawka_g numeric;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS kodsklubezp text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS ubezp_z numeric;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS id_ka_zus_kod_poz bigint;
CREATE OR REPLACE VIEW v_bparch_kat AS
    SELECT b.*, coalesce(b.p_kasa, 0) + coalesce(b.p_ror1, 0) + coalesce(b.p_ror2, 0) AS p_razem FROM pl_bparch b;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, 'Wypłaty listy', 'id, id_pl_listy, id_ka_umowa, '
    || CASE p WHEN 'PN05S' THEN 'id_pl_bpeditb, ' ELSE '' END
    || '(SELECT id_ka_perso FROM ka_umowa WHERE ka_umowa.id = id_ka_umowa) AS id_ka_perso, '
    || '(SELECT nazwisko || '' '' || imie FROM ka_umowa JOIN ka_perso ON ka_perso.id = ka_umowa.id_ka_perso WHERE ka_umowa.id = id_ka_umowa) AS nazwisko, '
    || 'rodzaj_wypl, w_brutto, w_netto, stawka, dodat1, dodat2, dodat3, dodat4, dodat5, dodat6, dodat7, dodat8, dodat9, dodat10, '
    || 'potr1, potr2, potr3, potr4, potr5, potr6, potr7, potr8, potr9, potr10',
    'pl_bpeditb', 'id_pl_listy = :MASTER.id', 'id', true, true, true, true, 'TBSTD'
FROM unnest(ARRAY['PN03S', 'PN04S', 'PN05S']) p;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('id_ka_umowa', 'id_pl_bpeditb'),
    CASE s.name WHEN 'id_pl_listy' THEN 'Master' END, CASE s.name WHEN 'id_pl_listy' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '\(SELECT [^)]*\) AS ', '', 'g'), ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('PN03S', 'PN04S', 'PN05S');
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBPN05' WHERE object_name = 'PN05';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN03WYPLATY', 'ToolButton', 'Wypłaty', 'OpenSpec', 'PN03SD|PN03S'),
    ('TBPN04WYPLATY', 'ToolButton', 'Wypłaty', 'OpenSpec', 'PN04SD|PN04S'),
    ('TBPN05WYPLATY', 'ToolButton', 'Wypłaty', 'OpenSpec', 'PN05SD|PN05S');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN03', NULL, 'TBPN03WYPLATY', 2), ('TBPN04', NULL, 'TBPN04WYPLATY', 2), ('TBPN05', NULL, 'TBPN05WYPLATY', 1),
    ('PN03SD', NULL, 'PN03S', 1), ('PN04SD', NULL, 'PN04S', 1), ('PN05SD', NULL, 'PN05S', 1);

-- A payout's cost allocations (PN03SK, pl_koszty under PN03S by its "Koszty"): refused on a locked list;
-- BPN03SKB copies those of the contract's payout of the month before the working month that the payout
-- lacks (by account).
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS mc smallint;
CREATE TABLE IF NOT EXISTS pl_koszty (id bigserial PRIMARY KEY, id_pl_bpeditb bigint, nrkosz text, konto text, procent numeric, kwota numeric,
    rok smallint, mc smallint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN03SK', 'Koszty wypłaty', 'id, id_pl_bpeditb, nrkosz, konto, procent, kwota, rok, mc', 'pl_koszty', 'id_pl_bpeditb = :MASTER.id', 'konto, id',
     true, true, true, true, 'TBSTD,TBPN03SK');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_pl_bpeditb' THEN 'Master' END, CASE s.name WHEN 'id_pl_bpeditb' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN03SK';
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBPN03S' WHERE object_name = 'PN03S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN03SKOSZTY', 'ToolButton', 'Koszty', 'OpenSpec', 'PN03SKD|PN03SK'),
    ('TBPN03SKBPN03SKB', 'ToolButton', 'Koszty z poprzedniego miesiąca', 'RunAlgor', 'BPN03SKB|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN03S', NULL, 'TBPN03SKOSZTY', 1), ('PN03SKD', NULL, 'PN03SK', 1), ('TBPN03SK', NULL, 'TBPN03SKBPN03SKB', 1);
