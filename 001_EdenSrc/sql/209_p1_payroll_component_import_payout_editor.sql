-- Part 010 (P1), folders Place and PlBpe: a payroll list's component values entered by hand (pl_bpedit,
-- one row a list entry pl_listy_spec and component pl_skladniki, as BPE1ZAP writes it); BPN02XLS on the
-- list's payouts PN02S reads a spreadsheet of people (employee number, or surname and first name) and
-- amounts into the chosen component of the list (place.dodaj_skladnik_excel). The list entries PN01S
-- (pl_listy_spec) are the payroll lists' PN01 detail tab, as their scripts read the list in the same tab
-- (PN01S reads PN01, BPE1ZAP its master's master's lock); under them the payout editor PN01SF2: the
-- components of the editor's tab chosen in its combo (pl_bpedit_cbox; it starts at the first tab, or
-- empty with none, as the script reads it when the panel opens) as fields
-- T01-T30 (no query holds them) with the entry's values; its save writes them (BPE1ZAP) and the
-- entry's row (its name, the one column the host then writes).
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS lporz integer;
CREATE TABLE IF NOT EXISTS pl_bpedit (id bigserial PRIMARY KEY, id_pl_listy bigint, id_ka_umowy bigint, id_ka_perso bigint,
    rok smallint, mc smallint, osoba text, id_pl_skladniki bigint, kodskl text, w_num numeric, id_pl_listy_spec bigint);

-- place.dodaj_skladnik_excel(list, component, person, amount): the amount (a decimal comma taken as a
-- point) becomes the component's value for the list's entry of the person (employee number, or
-- "surname first name"; the earliest entry where the person has several), replacing a value there.
-- The result is the row's message: empty when written, else who or what was not found.
CREATE OR REPLACE FUNCTION place.dodaj_skladnik_excel(_id_listy text, _id_skladnik text, _osoba text, _kwota text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _spec record;
    _w numeric;
BEGIN
    IF coalesce(trim(_osoba), '') = '' THEN
        RETURN '';
    END IF;
    SELECT s.id, s.id_pl_listy, s.id_ka_umowy, p.id AS id_ka_perso, s.rok, s.mc, p.nazwisko || ' ' || p.imie AS osoba INTO _spec
    FROM pl_listy_spec s JOIN ka_umowy u ON u.id = s.id_ka_umowy JOIN ka_perso p ON p.id = u.id_ka_perso
    WHERE s.id_pl_listy = _id_listy::bigint
      AND (p.nr_prac = trim(_osoba) OR lower(p.nazwisko || ' ' || p.imie) = lower(regexp_replace(trim(_osoba), '\s+', ' ', 'g')))
    ORDER BY s.id LIMIT 1;
    IF _spec.id IS NULL THEN
        RETURN 'Brak na liście płac pracownika: ' || trim(_osoba);
    END IF;
    IF coalesce(replace(trim(_kwota), ',', '.'), '') !~ '^-?[0-9]+(\.[0-9]+)?$' THEN
        RETURN 'Błędna kwota składnika (' || coalesce(_kwota, '') || '): ' || trim(_osoba);
    END IF;
    _w := replace(trim(_kwota), ',', '.')::numeric;
    UPDATE pl_bpedit SET w_num = _w WHERE id_pl_listy_spec = _spec.id AND id_pl_skladniki = _id_skladnik::bigint;
    IF NOT FOUND THEN
        INSERT INTO pl_bpedit (id_pl_listy, id_ka_umowy, id_ka_perso, rok, mc, osoba, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec)
        SELECT _spec.id_pl_listy, _spec.id_ka_umowy, _spec.id_ka_perso, _spec.rok, _spec.mc, _spec.osoba, k.id, k.kodskl, _w, _spec.id
        FROM pl_skladniki k WHERE k.id = _id_skladnik::bigint;
    END IF;
    RETURN '';
END $$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN02SBPN02XLS', 'ToolButton', 'Przepisz składniki z excela', 'RunAlgor', 'BPN02XLS|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPN02S', NULL, 'TBPN02SBPN02XLS', 5);

UPDATE iksys.a1 SET tabs = 'PN01SD,PN01S' WHERE object_name = 'PN01';
UPDATE iksys.a1 SET _select = _select || ', id_pl_listy, id_ka_umowy, rok, mc', tabs = 'PN01SF2D,PN01SF2' WHERE object_name = 'PN01S';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 30 + s.lp, s.name, s.name, 'TextBox', 'G', false FROM iksys.a1 a, unnest(ARRAY['id_pl_listy', 'id_ka_umowy', 'rok', 'mc']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'PN01S';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PN01S' AND a2.mapping_name = 'id_pl_listy';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN01SF2', 'Edycja składników', 'id, nazwa', 'pl_listy_spec', 'id = :MASTER.id', 'id', false, true, false, true, 'TBSTD,TBPN01SF2');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false FROM iksys.a1 a, unnest(ARRAY['id', 'nazwa']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN01SF2';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, x, y, width)
SELECT a.id, 1 + i, 'T' || lpad(i::text, 2, '0'), 'T' || lpad(i::text, 2, '0'), 'TextBox', 'E', 101, 10 + 330 * ((i - 1) / 15), 10 + 28 * ((i - 1) % 15), 300
FROM iksys.a1 a, generate_series(1, 30) i WHERE a.object_name = 'PN01SF2';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('PN01SF2_CBPN01SF2', 'ToolCombo', '', NULL, 'SELECT coalesce((SELECT kod_formatka FROM pl_bpedit_cbox ORDER BY lporz, id LIMIT 1), '''')',
        'SELECT kod_formatka AS v, opis AS k FROM pl_bpedit_cbox ORDER BY lporz, id', 'Zakładka');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('PN01SD', NULL, 'PN01S', 1), ('PN01SF2D', NULL, 'PN01SF2', 1), ('TBPN01SF2', NULL, 'PN01SF2_CBPN01SF2', 1);
