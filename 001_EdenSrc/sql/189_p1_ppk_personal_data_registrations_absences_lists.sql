-- Part 010 (P1), folders AvKadry, Kadry and CalbeTo: the employee capital plans (PPK, Kadry > PPK): the
-- people HR30B (ka_perso with their latest PPK row's sign-up and withdrawal dates) with their PPK
-- rows HR30B1A (ka_ppk) as the detail tab; BHR30BZAP / BHR30BWYP sign the chosen people up or
-- withdraw them on a date (kadry.ppk_zapisz / ppk_wypisz); an employee's bank accounts HR11RA
-- (ks_rach_bank, zlepr 'P') under the employments HR11, with the person's address drawn above; the
-- dated change of personal data HR01D with BHR01DO; the insurance registrations HR01PL4 with
-- BHR01PLG; BHR01R's personal data sheet; HF06DOP's E-ZLA absences; the engagement components' print
-- descriptions HA02; the payroll list places PN06.

-- A person's PPK history: each change a row from d_zmiany on (signed up d_podpis, withdrawn d_wypis
-- with the disposition 2 'Rezygnacja'), the employee's and the firm's basic and extra contributions.
CREATE TABLE IF NOT EXISTS ka_ppk (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), d_zmiany date,
    d_podpis date, d_wypis date, skl_prac_podst numeric(5,2), skl_prac_dodat numeric(5,2), skl_firm_podst numeric(5,2),
    skl_firm_dodat numeric(5,2), obnizenie_skladki boolean, dyspozycje smallint, wysylka_zgloszenia boolean DEFAULT false);

-- The latest PPK row of each person (by change date, then id).
CREATE OR REPLACE VIEW kadry.v_ppk_ostatni AS
    SELECT DISTINCT ON (id_ka_perso) * FROM ka_ppk ORDER BY id_ka_perso, d_zmiany DESC, id DESC;

-- Signs up the people of the list (ids joined by commas) on the date: a new row from that date with
-- the contributions of the person's latest row (the basic 2% and 1.5% for a first one). People
-- already signed up are skipped and named in the result; an empty result when none is.
CREATE OR REPLACE FUNCTION kadry.ppk_zapisz(_id text, _data text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _d date := _data::timestamp::date;
    _pominieci text;
BEGIN
    SELECT string_agg(p.nazwisko || ' ' || p.imie, ', ' ORDER BY p.nazwisko, p.imie) INTO _pominieci
    FROM ka_perso p JOIN kadry.v_ppk_ostatni o ON o.id_ka_perso = p.id
    WHERE p.id = ANY (string_to_array(_id, ',')::bigint[]) AND o.d_podpis IS NOT NULL AND o.d_wypis IS NULL;
    INSERT INTO ka_ppk (id_ka_perso, d_zmiany, d_podpis, skl_prac_podst, skl_prac_dodat, skl_firm_podst, skl_firm_dodat, obnizenie_skladki)
    SELECT p.id, _d, _d, coalesce(o.skl_prac_podst, 2), coalesce(o.skl_prac_dodat, 0), coalesce(o.skl_firm_podst, 1.5),
        coalesce(o.skl_firm_dodat, 0), CASE WHEN coalesce(o.skl_prac_podst, 2) < 2 THEN true END
    FROM ka_perso p LEFT JOIN kadry.v_ppk_ostatni o ON o.id_ka_perso = p.id
    WHERE p.id = ANY (string_to_array(_id, ',')::bigint[]) AND NOT (o.d_podpis IS NOT NULL AND o.d_wypis IS NULL);
    RETURN coalesce('Już zapisani do PPK: ' || _pominieci, '');
END $$;

-- Withdraws the people of the list on the date: a new row from that date with the withdrawal date,
-- the disposition 2 ('Rezygnacja') and the latest row's sign-up and contributions. People not signed
-- up are skipped and named in the result.
CREATE OR REPLACE FUNCTION kadry.ppk_wypisz(_id text, _data text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _d date := _data::timestamp::date;
    _pominieci text;
BEGIN
    SELECT string_agg(p.nazwisko || ' ' || p.imie, ', ' ORDER BY p.nazwisko, p.imie) INTO _pominieci
    FROM ka_perso p LEFT JOIN kadry.v_ppk_ostatni o ON o.id_ka_perso = p.id
    WHERE p.id = ANY (string_to_array(_id, ',')::bigint[]) AND NOT coalesce(o.d_podpis IS NOT NULL AND o.d_wypis IS NULL, false);
    INSERT INTO ka_ppk (id_ka_perso, d_zmiany, d_podpis, d_wypis, dyspozycje, skl_prac_podst, skl_prac_dodat, skl_firm_podst,
        skl_firm_dodat, obnizenie_skladki)
    SELECT o.id_ka_perso, _d, o.d_podpis, _d, 2, o.skl_prac_podst, o.skl_prac_dodat, o.skl_firm_podst, o.skl_firm_dodat, o.obnizenie_skladki
    FROM kadry.v_ppk_ostatni o
    WHERE o.id_ka_perso = ANY (string_to_array(_id, ',')::bigint[]) AND o.d_podpis IS NOT NULL AND o.d_wypis IS NULL;
    RETURN coalesce('Nie są zapisani do PPK: ' || _pominieci, '');
END $$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('HR30B', 'PPK', 'id, nr_prac, nazwisko, imie, (SELECT o.d_podpis FROM kadry.v_ppk_ostatni o WHERE o.id_ka_perso = ka_perso.id) AS d_podpis, '
        || '(SELECT o.d_wypis FROM kadry.v_ppk_ostatni o WHERE o.id_ka_perso = ka_perso.id) AS d_wypis', 'ka_perso', NULL, 'nazwisko, imie, id',
        false, false, false, true, 'TBHR30B', 'HR30B1AD,HR30B1A'),
    ('HR30B1A', 'Zmiany PPK', 'id, id_ka_perso, d_zmiany, d_podpis, d_wypis, dyspozycje, skl_prac_podst, skl_prac_dodat, skl_firm_podst, '
        || 'skl_firm_dodat, obnizenie_skladki, wysylka_zgloszenia', 'ka_ppk', 'id_ka_perso = :MASTER.id', 'd_zmiany, id',
        true, true, true, true, 'TBSTD', NULL),
    ('HR11RA', 'Rachunki bankowe', 'id, id_ka_perso, zlepr, prefix, bank1, bank2, bank3, aktyw, icolor', 'ks_rach_bank',
        'id_ka_perso = :MASTER.id_ka_perso AND zlepr = ''P''', 'id', true, true, true, true, 'TBSTD', NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name,
    CASE WHEN s.name IN ('obnizenie_skladki', 'wysylka_zgloszenia', 'aktyw') THEN 'CheckBox' ELSE 'TextBox' END,
    CASE WHEN a.object_name <> 'HR30B' AND s.name NOT IN ('id', 'id_ka_perso', 'zlepr', 'icolor') THEN 'G' END, false
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '\(SELECT [^)]*\) AS ', '', 'g'), ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR30B', 'HR30B1A', 'HR11RA');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = CASE a.object_name WHEN 'HR30B1A' THEN 'id' ELSE 'id_ka_perso' END
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('HR30B1A', 'HR11RA') AND a2.mapping_name = 'id_ka_perso';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('HR30B1A', 'HR11RA') AND a2.mapping_name = 'id';
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT ''P''' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11RA' AND a2.mapping_name = 'zlepr';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HR30B', 'MenuItem', 'PPK', 'OpenTab', 'TABHR30B|'),
    ('TBHR30BZAP', 'ToolButton', 'Zapis do PPK', 'RunAlgor', 'BHR30BZAP|0'),
    ('TBHR30BWYP', 'ToolButton', 'Wypis z PPK', 'RunAlgor', 'BHR30BWYP|0'),
    ('TBHR11RA', 'ToolButton', 'Rachunki bankowe', 'OpenSpec', 'HR11RAD|HR11RA');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR30B', 103), ('TABHR30B', NULL, 'HR30B', 1), ('HR30B1AD', NULL, 'HR30B1A', 1),
    ('TBHR30B', NULL, 'TBHR30BZAP', 1), ('TBHR30B', NULL, 'TBHR30BWYP', 2),
    ('HR11RAD', NULL, 'HR11RA', 1), ('TBHR11', NULL, 'TBHR11RA', 7);

-- A dated change of an employee's personal data HR01D (opened from HR01): the history of earlier
-- data (ka_persoa, a row per change date) with the new values typed into fields no query holds
-- (var_ctrl 101) beside the current ones (HR01D's own A01 draws them from HR01, which now shows the
-- second name and tax number too); BHR01DO writes the change.
CREATE TABLE IF NOT EXISTS ka_persoa (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), d_zmiany date,
    nazwisko text, imie text, imie2 text, pesel text, d_urodzenia date, nip text);
UPDATE iksys.a1 SET _select = _select || ', imie2, nip' WHERE object_name = 'HR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 20 + s.lp, s.name, s.name, 'TextBox', 'G', false FROM iksys.a1 a, unnest(ARRAY['imie2', 'nip']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01D', 'Zmiana danych osobowych', 'id, id_ka_perso, d_zmiany, nazwisko, imie, imie2, pesel, d_urodzenia, nip', 'ka_persoa',
        'id_ka_perso = :MASTER.id', 'd_zmiany, id', false, false, false, true, 'TBHR01D');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01D';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, x, y, width)
SELECT a.id, 20 + c.lp, c.name, c.tekst, 'TextBox', 'E', 101, 560, c.y, 250
FROM iksys.a1 a, (VALUES (1, '_d_zmiany', 'Data obowiązywania od', 90), (2, '_nazwisko', 'Nazwisko', 120), (3, '_imie', 'Imię', 150),
    (4, '_imie2', 'Drugie imię', 180), (5, '_pesel', 'PESEL', 210), (6, '_d_urodzenia', 'Data urodzenia', 240), (7, '_nip', 'NIP', 270)) c (lp, name, tekst, y)
WHERE a.object_name = 'HR01D';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01DANE', 'ToolButton', 'Zmiana danych osobowych', 'OpenSpec', 'HR01DD|HR01D'),
    ('TBHR01DBHR01DO', 'ToolButton', 'Zapisz zmianę', 'RunAlgor', 'BHR01DO|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR01DD', NULL, 'HR01D', 1), ('TBHR01', NULL, 'TBHR01DANE', 14), ('TBHR01D', NULL, 'TBHR01DBHR01DO', 1);

-- A person's social insurance registrations HR01PL4 (ka_zua, opened from the employees HR01 and
-- the contractors HR02): a new one takes the insurance code of the person's last registration,
-- else of the latest employment's (HR01) or agreement's (HR02); a registration of kind 1 gives the
-- pension insurance's date and reason to the others, of kind 3 is the health insurance alone.
CREATE TABLE IF NOT EXISTS ka_zua (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), typ_dok text, d_nadania date,
    id_ka_zus_kod_poz bigint REFERENCES ka_zus_kod_poz (id), emer_p boolean, emer boolean, rent boolean, chor boolean, wyp boolean, zdrow boolean,
    d_emer date, d_rent date, d_chor date, d_wyp date, d_zdrow date, przycz_emer text, przycz_rent text, przycz_chor text, przycz_wyp text, przycz_zdrow text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01PL4', 'Zgłoszenia do ubezpieczeń', 'id, id_ka_perso, typ_dok, d_nadania, id_ka_zus_kod_poz, emer_p, emer, rent, chor, wyp, zdrow, d_emer, d_rent, '
        || 'd_chor, d_wyp, d_zdrow, przycz_emer, przycz_rent, przycz_chor, przycz_wyp, przycz_zdrow', 'ka_zua', 'id_ka_perso = :MASTER.id', 'd_nadania, id',
        true, true, true, true, 'TBSTD,TBHR01PL4');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, CASE WHEN s.name IN ('emer_p', 'emer', 'rent', 'chor', 'wyp', 'zdrow') THEN 'CheckBox' ELSE 'TextBox' END,
    CASE WHEN s.name NOT IN ('id', 'id_ka_perso') THEN 'G' END, false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR01PL4';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01PL4' AND a2.mapping_name = 'id_ka_perso';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'ka_zua_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01PL4' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01ZUA', 'ToolButton', 'Zgłoszenia do ubezpieczeń', 'OpenSpec', 'HR01PL4D|HR01PL4'),
    ('TBHR02ZUA', 'ToolButton', 'Zgłoszenia do ubezpieczeń', 'OpenSpec', 'HR01PL4D|HR01PL4');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR01PL4D', NULL, 'HR01PL4', 1), ('TBHR01', NULL, 'TBHR01ZUA', 15), ('TBHR02', NULL, 'TBHR02ZUA', 2);

-- BHR01PLG on HR01PL4: the current registration (_id) copied to each person chosen on the master
-- (_st, ids joined by commas) but its own; the payer's documents of the panel _pn (HR01PL4, the one
-- that ships with the button: ka_zua). An empty result, nothing to report.
CREATE OR REPLACE FUNCTION kadry.dokumenty_platnik(_id bigint, _st text, _pn text) RETURNS text LANGUAGE sql AS $$
    INSERT INTO ka_zua (id_ka_perso, typ_dok, d_nadania, id_ka_zus_kod_poz, emer_p, emer, rent, chor, wyp, zdrow, d_emer, d_rent, d_chor, d_wyp,
        d_zdrow, przycz_emer, przycz_rent, przycz_chor, przycz_wyp, przycz_zdrow)
    SELECT p.id, z.typ_dok, z.d_nadania, z.id_ka_zus_kod_poz, z.emer_p, z.emer, z.rent, z.chor, z.wyp, z.zdrow, z.d_emer, z.d_rent, z.d_chor, z.d_wyp,
        z.d_zdrow, z.przycz_emer, z.przycz_rent, z.przycz_chor, z.przycz_wyp, z.przycz_zdrow
    FROM ka_zua z JOIN ka_perso p ON p.id = ANY (string_to_array(_st, ',')::bigint[]) AND p.id <> z.id_ka_perso
    WHERE z.id = _id AND _pn = 'HR01PL4';
    SELECT ''::text;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01PL4BHR01PLG', 'ToolButton', 'Zduplikuj dla zaznaczonych', 'RunAlgor', 'BHR01PLG|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR01PL4', NULL, 'TBHR01PL4BHR01PLG', 1);

-- BHR01R on the employees HR01 and the contractors HR02: the person's data (a contractor's on KS01)
-- as description and value rows for the spreadsheet daneosobowe<name>.xls: the names and numbers,
-- each address (its kind, from its start date) and each bank account.
CREATE OR REPLACE FUNCTION kadry.dane_osobowe_excel(_pn text, _id bigint) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT y.opis, y.dane FROM (
        SELECT x.lp, 0::bigint AS id, x.opis, x.dane FROM kontr k
        CROSS JOIN LATERAL (VALUES (1, 'Numer', k.nr_kontr), (2, 'Skrót', k.skrot), (3, 'Nazwa', concat_ws(' ', k.nazwa1, k.nazwa2, k.nazwa3)), (4, 'NIP', k.nip),
            (5, 'Adres', concat_ws(' ', k.kod, k.miejsce, k.ulica, k.kraj)), (6, 'Telefon', k.nr_tel)) x (lp, opis, dane)
        WHERE _pn = 'KS01' AND k.id = _id
        UNION ALL
        SELECT x.lp, 0, x.opis, x.dane FROM ka_perso p
        CROSS JOIN LATERAL (VALUES (1, 'Nazwisko', p.nazwisko), (2, 'Imię', p.imie), (3, 'Drugie imię', p.imie2), (4, 'PESEL', p.pesel), (5, 'NIP', p.nip),
            (6, 'Data urodzenia', p.d_urodzenia::text)) x (lp, opis, dane)
        WHERE _pn <> 'KS01' AND p.id = _id
        UNION ALL
        SELECT 7, a.id, 'Adres (' || coalesce(a.rodzaj, '') || ') od ' || coalesce(a.d_od::text, ''),
            concat_ws(' ', a.kod_pocztowy, a.poczta, a.miejscowosc, a.ulica, nullif(concat_ws('/', a.nr_domu, a.nr_lokalu), ''), a.kraj)
        FROM ka_adresy a WHERE _pn <> 'KS01' AND a.id_ka_perso = _id
        UNION ALL
        SELECT 8, b.id, 'Rachunek bankowy', concat_ws(' ', b.prefix, b.bank1, b.bank2, b.bank3) FROM ks_rach_bank b WHERE _pn <> 'KS01' AND b.id_ka_perso = _id
    ) y ORDER BY y.lp, y.id;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01BHR01R', 'ToolButton', 'Dane osobowe do Excela', 'RunAlgor', 'BHR01R|0'),
    ('TBHR02BHR01R', 'ToolButton', 'Dane osobowe do Excela', 'RunAlgor', 'BHR01R|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR01', NULL, 'TBHR01BHR01R', 16), ('TBHR02', NULL, 'TBHR02BHR01R', 3);

-- The print descriptions of the engagement's pay components HA02 (Kadry > Opisy składników w
-- angażu: pl_skladniki of ka_angaze): the order, the texts before and after, whether printed on
-- the engagement and on the contract, as the prints HR11U1DRU2/3 read them; its own A00 draws the
-- instructions as it opens. The mark for printing zero values is not named by any code.
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS lp_druk integer;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS druk_ang boolean;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HA02', 'Opisy składników w angażu', 'id, kodskl, nazskl, lp_druk, nazwa_przed, nazwa_po, druk_ang, druk_um', 'pl_skladniki', 't_root = ''ka_angaze''',
        'lp_druk, kodskl, id', false, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, CASE WHEN s.name IN ('druk_ang', 'druk_um') THEN 'CheckBox' ELSE 'TextBox' END,
    CASE WHEN s.name NOT IN ('id', 'kodskl', 'nazskl') THEN 'G' END, false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HA02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HA02', 'MenuItem', 'Opisy składników w angażu', 'OpenTab', 'TABHA02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1KADRY', 'MMP1HA02', 104), ('TABHA02', NULL, 'HA02', 1);

-- HF06DOP on the E-ZLA absences HF06: the chosen sick notes' absences (ka_kurch_temp ids joined by
-- commas) added to the absences (ka_kurch) of the person's employment in force on the first day, one
-- row a month (kadry.podziel_kurch) with the payroll year and month of its start; one there already
-- (same employment, code and start) is not added again. The result names the notes of a person with
-- no employment then; empty when all were added.
CREATE OR REPLACE FUNCTION kadry.dopisz_ezla(_st text) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    t record;
    _umowa bigint;
    _id bigint;
    _bez text;
BEGIN
    FOR t IN SELECT * FROM ka_kurch_temp WHERE id = ANY (string_to_array(_st, ',')::bigint[]) ORDER BY d_od, id LOOP
        SELECT u.id INTO _umowa FROM ka_umowy u
        WHERE u.id_ka_perso = t.id_ka_perso AND u.d_start <= t.d_od AND (u.d_end IS NULL OR u.d_end >= t.d_od) ORDER BY u.d_start DESC LIMIT 1;
        IF _umowa IS NULL THEN
            _bez := concat_ws(', ', _bez, (SELECT p.nazwisko || ' ' || p.imie FROM ka_perso p WHERE p.id = t.id_ka_perso) || ' ' || coalesce(t.nr_zwol, ''));
        ELSIF NOT EXISTS (SELECT 1 FROM ka_kurch k WHERE k.id_ka_umowy = _umowa AND k.kuide = t.kuide AND k.d_od = t.d_od) THEN
            INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, rok, mc)
            VALUES (_umowa, t.id_ka_perso, t.kuide, t.d_od, t.d_do, iksys.kurch_rok(t.d_od, NULL), iksys.kurch_mc(t.d_od, NULL)) RETURNING id INTO _id;
            PERFORM kadry.podziel_kurch(_id, 'ka_kurch');
        END IF;
    END LOOP;
    RETURN coalesce('Brak zatrudnienia w dniu nieobecności: ' || _bez, '');
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHF06HF06DOP', 'ToolButton', 'Dopisz do nieobecności', 'RunAlgor', 'HF06DOP|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHF06', NULL, 'TBHF06HF06DOP', 2);

-- The employees' places on the payroll lists PN06 (Płace > Przypisanie pracowników do list płac:
-- pl_listy_spec, a contract on a list for a month): the contract's column script refuses a contract
-- already on another list of the month (a list of kind 'P', or any where the row names no list) and
-- fills the names and the category (place.v_umowy). PN06 has no script of its own; its column's runs.
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS kategoria text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PN06', 'Przypisanie pracowników do list płac', 'id, id_ka_umowy, rok, mc, id_pl_listy, nazwisko, imie, kategoria', 'pl_listy_spec',
        'id_ka_umowy IS NOT NULL', 'rok, mc, nazwisko, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', CASE WHEN s.name <> 'id' THEN 'G' END, s.name = 'id_ka_umowy'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PN06';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'pl_listy_spec_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PN06' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1PN06', 'MenuItem', 'Przypisanie pracowników do list płac', 'OpenTab', 'TABPN06|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1PLACE', 'MMP1PN06', 40), ('TABPN06', NULL, 'PN06', 1);
