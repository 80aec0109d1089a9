-- Part 010 (P1), folders AvKadry and IxbeNia: the BZ schedules of an employment period (HR05V2BZ,
-- a contract's month schedules ka_harmbza, the detail tab of the employment periods HR05V2). Its
-- own script (av_algor): the year chosen in its tool strip's cb_rok loads that year's codes (A13),
-- editing loads the codes of the period chosen in HR05V2's combo (A06), a new row is keyed by the
-- contract and the period's year (A05); each day's code pdz1-pdz31 is checked against the loaded
-- codes (HR05V2BZ_pdz1-31). Its save (A10) and BHR05V2F recount the contract's used leave
-- (kadry.update_urlopy); the month's calendar picture (MyGraphHarm) that the save needs ships in 223.

-- A schedule's absence code of each day (kide[day]), as the H1 time-sheet report RCPBZA reads it.
ALTER TABLE ka_harmbza ADD COLUMN IF NOT EXISTS kide text[];

-- kadry.update_urlopy(year, month, period, contract): the contract's used leave (ka_urlopy rows of
-- kind 'W', as STANURLOP/WYKORZURL count them) of each month of its BZ schedules, made anew from
-- the schedules' absence codes kide that are leave codes (ka_kcslow.limit_wspol 1 basic, 2 free):
-- one row a leave code with its days. Year and month given (BHR05V2F): that month; else (HR05V2BZ's
-- save) every month of the period's year, the period written 'YYYY-MM'. Rows made so carry uwagi 'BZ'.
CREATE OR REPLACE FUNCTION kadry.update_urlopy(_rok smallint, _mc smallint, _okr text, _id bigint) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    CREATE TEMP TABLE IF NOT EXISTS t_update_urlopy (rok smallint, mc smallint) ON COMMIT DROP;
    DELETE FROM t_update_urlopy;
    INSERT INTO t_update_urlopy SELECT DISTINCT h.rok, h.mc FROM ka_harmbza h
    WHERE h.id_ka_umowy = _id AND CASE WHEN _rok IS NOT NULL THEN h.rok = _rok AND h.mc = _mc ELSE h.rok::text = substring(_okr FOR 4) END;
    DELETE FROM ka_urlopy u USING t_update_urlopy m
    WHERE u.id_ka_umowy = _id AND u.rodzaj = 'W' AND u.uwagi = 'BZ' AND u.rok_w = m.rok AND u.mc_w = m.mc;
    INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, mc_w, dni_robocz)
    SELECT _id, d.kuide, 'W', 'BZ', h.rok, h.mc, count(*)
    FROM ka_harmbza h JOIN t_update_urlopy m ON m.rok = h.rok AND m.mc = h.mc, unnest(h.kide) AS d (kuide)
    WHERE h.id_ka_umowy = _id AND EXISTS (SELECT 1 FROM ka_kcslow k WHERE k.kuide = d.kuide AND k.limit_wspol ~ '1|2')
    GROUP BY h.rok, h.mc, d.kuide;
END $$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR05V2BZ', 'Harmonogram BZ', 'id, id_ka_umowy, rok, mc, klucz, ' || (SELECT string_agg('pdz' || d, ', ' ORDER BY d) FROM generate_series(1, 31) d),
        'ka_harmbza', 'id_ka_umowy = :MASTER.id', 'rok, mc', true, true, true, true, 'TBHR05V2BZ,TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name LIKE 'pdz%'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR05V2BZ';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR05V2BZ' AND a2.mapping_name = 'id_ka_umowy';
-- Its code list HR05V2BZ_cb_slownik, which its A13 reloads: the chosen year's codes (as HR05BZ's).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, cb_select, cb_init)
SELECT v.id, c.lp, c.mapping_name, c.tekst, c.class_name, c.grid_edit, c.var_ctrl, c.cv_algor, c.cb_select, c.cb_init
FROM iksys.a2 c JOIN iksys.a1 b ON b.id = c.id_a1 AND b.object_name = 'HR05BZ', iksys.a1 v WHERE v.object_name = 'HR05V2BZ' AND c.mapping_name = 'cb_slownik';
-- HR05V2 as HR05: the contracts with the period chosen in its column combo HR05V2_okr_zatr (the
-- months of the BZ schedules and the module's month, 'YYYY-MM', as BHR05V2F, the leave card and
-- the calendar read it; a choice runs HR05V2_okr_zatr's A07, the period's codes), the schedules its
-- detail tab, in its tab page, where the calendar finds HR05V2, HR05V2BZ and the combo.
UPDATE iksys.a1 SET _select = 'id, :HR05V2_okr_zatr::text AS okr_zatr', tabs = 'HR05V2BZD,HR05V2BZ' WHERE object_name = 'HR05V2';
UPDATE iksys.a2 SET tekst = 'Okres', class_name = 'ComboBox', grid_edit = 'C', var_ctrl = 2, cv_algor = true, cb_select = h.cb_select, cb_init = h.cb_init
FROM iksys.a1 a, (SELECT cb_select, cb_init FROM iksys.a2 JOIN iksys.a1 ON a1.id = a2.id_a1 WHERE a1.object_name = 'HR05' AND a2.mapping_name = 'okr_zatr') h
WHERE a.id = a2.id_a1 AND a.object_name = 'HR05V2' AND a2.mapping_name = 'okr_zatr';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR05V2BZD', NULL, 'HR05V2BZ', 1), ('TBHR05V2BZ', NULL, 'cb_rok', 1);

-- The HR dictionary (HS07, Kadry > Słownik kadrowy: ka_slownik, as its print BHS07DRU names it) with
-- its positions HS07S (ka_slownik_poz) as its detail tab; HS07S's own script refuses to save a
-- position of the working-time dictionary 'WYM-ETATU' whose parameter is not a number
-- (valid_numeric). New rows take their id from the tables' sequences.
ALTER TABLE ka_slownik ADD COLUMN IF NOT EXISTS opis text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips", tabs) VALUES
    ('HS07', 'Słownik kadrowy', 'id, kods, opis', 'ka_slownik', NULL, 'kods', true, true, true, false, 'TBSTD', 'HS07SD,HS07S'),
    ('HS07S', 'Pozycje słownika', 'id, id_ka_slownik, kods, opis, parametr', 'ka_slownik_poz', 'id_ka_slownik = :MASTER.id', 'kods', true, true, true, true, 'TBSTD', NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HS07', 'HS07S');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HS07S' AND a2.mapping_name = 'id_ka_slownik';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = c.seq FROM iksys.a1 a, (VALUES ('HS07', 'ka_slownik_id_seq'), ('HS07S', 'ka_slownik_poz_id_seq')) c (panel, seq)
WHERE a.id = a2.id_a1 AND a.object_name = c.panel AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HS07', 'MenuItem', 'Słownik kadrowy', 'OpenTab', 'TABHS07|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HS07', 102), ('TABHS07', NULL, 'HS07', 1), ('HS07SD', NULL, 'HS07S', 1);

-- A declaration's attachment (E_DEKLARACJE_ATTACHMENTS): B_E_DEKLARACJE_ADDZAL on its tool strip
-- adds, on the user's yes, the attachment's positions. place.e_pit_zalacznik(form, attachment): a value
-- row (e_deklaracje_spec) for each field of the attachment's form (e_deklaracje_conf_spec) the
-- attachment has none of yet, with the field's description and limits.
CREATE OR REPLACE FUNCTION place.e_pit_zalacznik(_conf bigint, _id bigint) RETURNS void LANGUAGE sql AS $$
INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, opis, min, max)
SELECT _id, c.id, c.opis, c.min, c.max FROM e_deklaracje_conf_spec c
WHERE c.id_e_deklaracje_conf = _conf AND NOT EXISTS (SELECT 1 FROM e_deklaracje_spec s WHERE s.id_e_deklaracje = _id AND s.id_e_deklaracje_conf_spec = c.id)
ORDER BY c.id
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBEDEKATTACHMENTSADDZAL', 'ToolButton', 'Dodaj pozycje załącznika', 'RunAlgor', 'B_E_DEKLARACJE_ADDZAL|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBE_DEKLARACJE_ATTACHMENTS', NULL, 'TBEDEKATTACHMENTSADDZAL', 2);

-- The e-declaration forms (AO03B, shipped by 111, now with their version): BAO03BCOPY copies the
-- chosen form, on the user's yes, under the version the user gives. przepisz_dek(form, version): the
-- form's row (type, XSD) and its fields (e_deklaracje_conf_spec) under the new version.
CREATE OR REPLACE FUNCTION public.przepisz_dek(_id bigint, _wersja text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE nowy bigint;
BEGIN
    INSERT INTO e_deklaracje_conf (xsd_file, id_e_deklaracje_typ, xsd, wersja)
    SELECT xsd_file, id_e_deklaracje_typ, xsd, _wersja::integer FROM e_deklaracje_conf WHERE id = _id RETURNING id INTO nowy;
    INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath, xpath_choice, id_e_deklaracje_typy_danych, okres_rozliczeniowy,
        master_field, formula_source, opis, formula, min, max)
    SELECT nowy, xpath, xpath_choice, id_e_deklaracje_typy_danych, okres_rozliczeniowy, master_field, formula_source, opis, formula, min, max
    FROM e_deklaracje_conf_spec WHERE id_e_deklaracje_conf = _id ORDER BY id;
END $$;
UPDATE iksys.a1 SET _select = _select || ', wersja' WHERE object_name = 'AO03B';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 3, 'wersja', 'Wersja', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'AO03B';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBAO03BCOPY', 'ToolButton', 'Kopiuj deklarację', 'RunAlgor', 'BAO03BCOPY|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBAO03B', NULL, 'TBAO03BCOPY', 3);

-- The year-end copies (HF05, Harmonogramy > Przepisywanie tabel rocznych): its own script draws the
-- description of its four functions, which are BHF05's routines 1-4 on its tool strip (all yearly
-- structures: 2 and 3; the shift calendar; the week's work codes; the leave opening balances).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HF05', 'Przepisywanie tabel rocznych', NULL, NULL, NULL, NULL, false, false, false, true, 'TBHF05');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HF05', 'MenuItem', 'Przepisywanie tabel rocznych', 'OpenTab', 'TABHF05|'),
    ('TBHF05BHF051', 'ToolButton', '1. Przepisz wszystkie roczne struktury', 'RunAlgor', 'BHF05|1'),
    ('TBHF05BHF052', 'ToolButton', '2. Przepisz kalendarz zmianowy', 'RunAlgor', 'BHF05|2'),
    ('TBHF05BHF053', 'ToolButton', '3. Przepisz kody pracy w tygodniu', 'RunAlgor', 'BHF05|3'),
    ('TBHF05BHF054', 'ToolButton', '4. Wykonaj bilans otwarcia urlopów', 'RunAlgor', 'BHF05|4');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1HARM', 'MMP1HF05', 51), ('TABHF05', NULL, 'HF05', 1),
    ('TBHF05', NULL, 'TBHF05BHF051', 1), ('TBHF05', NULL, 'TBHF05BHF052', 2), ('TBHF05', NULL, 'TBHF05BHF053', 3), ('TBHF05', NULL, 'TBHF05BHF054', 4);

-- The agreements' person lookup (HR14OSKROPKI, opened from HR14's person cell): the persons of the
-- agreement's mark (zlepr: P employees, Z contractors; kadry.osoby, as kadry.osobyzum gives them),
-- filtered by the surname typed (HR14OSKROPKI_nazw, its routine 5); its own script draws the chosen
-- person's residence address.
CREATE OR REPLACE VIEW kadry.osoby AS SELECT id, zlepr, nr, nazwisko, imie, pesel, oddzial FROM kadry.osobyzum;
UPDATE iksys.a1 SET _select = _select || ', zlepr' WHERE object_name = 'HR14';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 60, 'zlepr', 'zlepr', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'HR14';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, av_algor, "ToolStrips") VALUES
    ('HR14OSKROPKI', 'Osoby', 'id, zlepr, nr, nazwisko, imie, pesel', 'kadry.osoby', 'nazwisko, imie, id', true, 'TBHR14OSKROPKI');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'HR14OSKROPKI';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, hint) VALUES ('HR14OSKROPKI_nazw', 'ToolText', '', NULL, NULL, '', 'Nazwisko');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR14OSKROPKI', NULL, 'HR14OSKROPKI', 1), ('TBHR14OSKROPKI', NULL, 'HR14OSKROPKI_nazw', 1);
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'HR14OSKROPKI' FROM iksys.a1 a
WHERE a.object_name = 'HR14' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = 'id_ka_perso';
