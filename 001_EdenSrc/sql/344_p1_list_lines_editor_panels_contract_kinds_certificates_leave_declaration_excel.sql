-- Part 010 (P1): a payroll list's line added by hand takes the working month, the component editor's fields with
-- their captions, the payroll lists' panels whole.

-- Listy płac > Specyfikacje (PN01S): a line added by Dodaj takes the payroll's working month (rok, mc), as
-- "Kompletacja listy" gives its lines (place.kompletacja_dod with rokKal, mcKal) and the month's opening carries them on.
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':' || a2.mapping_name || 'Kal' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PN01S' AND a2.mapping_name IN ('rok', 'mc');

-- Edycja składników (PN01SF2): its fields T01-T30, one a component of the picked tab, each with the component's name
-- as its caption (A01's ObjectText) to its left, three columns of ten.
UPDATE iksys.a2 SET x = 230 + 360 * ((a2.lp - 2) / 10), y = 10 + 28 * ((a2.lp - 2) % 10), width = 110, height = 22, length_label = 220
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PN01SF2' AND a2.mapping_name ~ '^T[0-9]{2}$';

-- The payroll lists (PN01), their lines (PN01S) and the editor (PN01SF2) open with their grids and strips shown above
-- the tabs below them.
UPDATE iksys.a1 SET splitter_distance = CASE object_name WHEN 'PN01' THEN 200 WHEN 'PN01S' THEN 150 ELSE 130 END
WHERE object_name IN ('PN01', 'PN01S', 'PN01SF2');

-- Harmonogram BZ (HR05BZ, the window HR05's button opens): a window that holds its month calendar whole below its
-- grid (the host's window is not resized by the user; its bounds are the panel's).
UPDATE iksys.a1 SET x = 100, y = 60, width = 720, height = 600, splitter_distance = 150 WHERE object_name = 'HR05BZ';

-- Umowy o pracę (HR14): the kinds of agreement (ka_umowa.rodzaj_um) are the HR dictionary ZLEDZ (read so by the reports
-- UMOBCE and ZASWZLEC), kept on Słowniki > Rodzaje umów; it ships with the kinds the code names (P an employment
-- contract, Z a contract of mandate, D a contract for a specific work, A copyright). The strip's kind combo CBHR14R
-- offers them beside any other kind already used, and a new agreement takes the kind chosen there (its A04 refuses ".").
INSERT INTO ka_slownik (kods, opis) VALUES ('ZLEDZ', 'Rodzaje umów');
INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis)
SELECT s.id, k.kods, k.opis FROM ka_slownik s,
    (VALUES ('P', 'Umowa o pracę'), ('Z', 'Umowa zlecenie'), ('D', 'Umowa o dzieło'), ('A', 'Prawa autorskie')) k (kods, opis)
WHERE s.kods = 'ZLEDZ';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KSZLEDZ', 'Rodzaje umów', 'id, id_ka_slownik, kods, opis', 'ka_slownik_poz', 'id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods = ''ZLEDZ'')', 'kods',
     true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', CASE s.name WHEN 'id' THEN 'NextVal' WHEN 'id_ka_slownik' THEN 'Select' END,
    CASE s.name WHEN 'id' THEN 'ka_slownik_poz_id_seq' WHEN 'id_ka_slownik' THEN 'SELECT min(id) FROM ka_slownik WHERE kods = ''ZLEDZ''' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'KSZLEDZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES ('MMP1KSZLEDZ', 'MenuItem', 'Rodzaje umów', 'OpenTab', 'TABKSZLEDZ|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1SLOWNIKI', 'MMP1KSZLEDZ', 222), ('TABKSZLEDZ', NULL, 'KSZLEDZ', 1);
UPDATE iksys.a7 SET cb_select = 'SELECT ''.'' AS v, ''.'' AS k UNION ALL SELECT r, r || coalesce('' - '' || (SELECT min(p.opis) FROM ka_slownik s '
    || 'JOIN ka_slownik_poz p ON p.id_ka_slownik = s.id WHERE s.kods = ''ZLEDZ'' AND p.kods = r), '''') FROM (SELECT p.kods AS r FROM ka_slownik s '
    || 'JOIN ka_slownik_poz p ON p.id_ka_slownik = s.id WHERE s.kods = ''ZLEDZ'' UNION SELECT rodzaj_um FROM ka_umowa) x '
    || 'WHERE r IS NOT NULL AND r <> ''.'' ORDER BY 1'
WHERE object_name = 'CBHR14R';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':CBHR14R' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'HR14' AND a2.mapping_name = 'rodzaj_um';

-- Szablony wydruków (HR11WORD, under HR11 and HR14): its second strip HR11WORDTS2, where its A00 puts the printout's
-- date ("Na dzień"), holds the two prints that read that date.
UPDATE iksys.a6 SET dalvofen = 'HR11WORDTS2', lpfor = lpfor - 3 WHERE dalvofen = 'TBHR11WORD' AND object_name IN ('TBHR11WORDDRU', 'TBHR11WORDDRUSER');

-- Świadectwa i egzaminy (HR01D1C): a certificate is an employee's (id_ka_perso, picked by name), with its group and name
-- (grupa, nazwa: the codes the report ZESTSK reads), before its exam and validity dates.
UPDATE iksys.a1 SET _select = 'id, id_ka_perso, grupa, nazwa, d_egzamin, d_waznosci' WHERE object_name = 'HR01D1C';
UPDATE iksys.a2 SET lp = lp + 3 FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01D1C' AND a2.mapping_name IN ('d_egzamin', 'd_waznosci');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, s.lp, s.name, s.name, CASE s.name WHEN 'id_ka_perso' THEN 'ComboBox' ELSE 'TextBox' END, 'G',
    CASE s.name WHEN 'id_ka_perso' THEN 'SELECT id AS v, nazwisko || '' '' || coalesce(imie, '''') AS k FROM ka_perso ORDER BY nazwisko, imie, id' END
FROM iksys.a1 a, (VALUES (2, 'id_ka_perso'), (3, 'grupa'), (4, 'nazwa')) s (lp, name) WHERE a.object_name = 'HR01D1C';

-- Raporty z parametrami: "Kartoteka urlopowa - uwagi" (URLOPYUW) offers the absence codes marked for the leave card
-- (ka_kcslow.kart_url, kept on Słowniki > Kody nieobecności, unmarked at first); "Bilans otwarcia urlopów na rok"
-- (BOURLOP) reads a leave row's code beside its kind (ka_urlopy.kod, which nothing writes: see the README).
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kart_url boolean DEFAULT false;
UPDATE iksys.a1 SET _select = _select || ', kart_url' WHERE object_name = 'KSKCSLOW';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT id, 20, 'kart_url', 'kart_url', 'CheckBox', 'G', false, 'Select', 'SELECT false' FROM iksys.a1 WHERE object_name = 'KSKCSLOW';
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS kod text;

-- E-deklaracje, "Eksport do Excela" (the host's DeklaracjeHelper.EdeklaracjeXlsExp): what it reads beside the declaration's
-- values: a form field's place (lp) and the sheet its values go to (grouping; none: the details sheet), both set on
-- Pola formularzy e-deklaracji; the labels of a dictionary-typed field's values (e_deklaracje_sl_lit: a data type's
-- kod_sl_lit, the stored value, its label), kept on Słowniki > Wartości słownikowe e-deklaracji; and the declaration's
-- values with their field's grouping (v_e_deklaracje_spec), by which it makes a sheet a grouping.
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS lp integer, ADD COLUMN IF NOT EXISTS grouping smallint;
UPDATE iksys.a1 SET _select = _select || ', lp, grouping' WHERE object_name = 'E_DEKLARACJE_CONF_SPEC';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 20 + s.lp, s.name, s.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['lp', 'grouping']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'E_DEKLARACJE_CONF_SPEC';
CREATE TABLE IF NOT EXISTS e_deklaracje_sl_lit (id bigserial PRIMARY KEY, kod_sl text, wartosc text, opis text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('E_DEKLARACJE_SL_LIT', 'Wartości słownikowe e-deklaracji', 'id, kod_sl, wartosc, opis', 'e_deklaracje_sl_lit', 'kod_sl, wartosc, id', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', CASE s.name WHEN 'id' THEN 'NextVal' END, CASE s.name WHEN 'id' THEN 'e_deklaracje_sl_lit_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'E_DEKLARACJE_SL_LIT';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMP1E_DEKLARACJE_SL_LIT', 'MenuItem', 'Wartości słownikowe e-deklaracji', 'OpenTab', 'TABE_DEKLARACJE_SL_LIT|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1SLOWNIKI', 'MMP1E_DEKLARACJE_SL_LIT', 232), ('TABE_DEKLARACJE_SL_LIT', NULL, 'E_DEKLARACJE_SL_LIT', 1);
CREATE OR REPLACE VIEW v_e_deklaracje_spec AS
SELECT s.id, s.id_e_deklaracje, s.id_e_deklaracje_conf_spec, s.wartosc, s.nr, s.nr_2, s.sort, s.lp, c.grouping
FROM e_deklaracje_spec s LEFT JOIN e_deklaracje_conf_spec c ON c.id = s.id_e_deklaracje_conf_spec;
