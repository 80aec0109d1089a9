-- Rows a user enters are stored and found. The host's save writes a panel's rows into its _from as a table name
-- (GridDataSource: INSERT INTO / UPDATE / DELETE FROM _from, and GetCurrentRec reads the row back by id): the panels
-- that allow adding, editing or deleting over an alias or a join take their one table, the columns written being its
-- own. What they showed from another table comes as a sub-select under its old name, not written (var_ctrl 3, as
-- ControlPanelDataController.IsWritableColumn reads it): NR01 its document kind's operation (opera, which NR01SPEC's
-- routines read from their master), AE28 its account's address, TI02 its group's name and stocktaking date. TR01 shows
-- the depreciation rates and modes its save rule (A09) reads, as its filters' GridSelect (TR01_adzial) selects them.
UPDATE iksys.a1 a SET _select = v.sel, _from = v.frm, _where = v.whr, _order_by = v.ord
FROM (VALUES
    ('AE28', 'id, id_email, nazwa, (SELECT e.email FROM iksys.email e WHERE e.id = email_kat.id_email) AS email', 'iksys.email_kat',
     'id_email IN (SELECT e.id FROM iksys.email e WHERE e.id_users = (SELECT id FROM iksys.users WHERE user_name = session_user))',
     'email, sort, nazwa'),
    ('AE28P', 'id, id_email, id_email_kat, temat', 'poczta',
     'id_email IN (SELECT e.id FROM iksys.email e JOIN iksys.users u ON u.id = e.id_users WHERE u.user_name = session_user)', 'id'),
    ('NN01', 'id, numer, id_mg_sprzedaz, d_do, id_mg_spzap, dni_termp, id_kontr_perso, id_na_zlec_rejestry, data, d_od, '
     || 'nr_rejestracyjny, marka, zlepr, kierowca, vin, pojemnosc, ladownosc, rok_produkcji, moc, kontakt, '
     || 'sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8', 'na_zlec_naprawy', '', 'id'),
    ('NR01', 'id, numer, id_na_rejestry, id_na_dowody, data, zlepr, id_kontr_perso, id_na_miejsca, id_ks_faz, b_remont, '
     || '(SELECT d.opera FROM na_dowody d WHERE d.id = na_velsavik.id_na_dowody) AS opera, id_na_cennik', 'na_velsavik', '', 'id'),
    ('NR01SPEC', 'id, kod_kreskowy, id_na_velsavik_pozycje, id_na_velsavik_pozycje_z, id_na_velsavik, opera, id_na_slin, nazwa, '
     || 'id_na_jmiar, ilosc, cena, id_na_slin_z, id_na_slin_zestaw, b_auto_lu, rodz_roz, roz_cena, roz_cena_obsl, roz_cena_post, '
     || 'roz_cena_pracy', 'na_velsavik_pozycje', 'id_na_velsavik = :MASTER.id', 'id'),
    ('TI02', 'id, id_st_grupa, (SELECT g.grupa FROM st_grupa g WHERE g.id = st_arkusz.id_st_grupa) AS grupa, '
     || '(SELECT g.d_inwentaryzacji FROM st_grupa g WHERE g.id = st_arkusz.id_st_grupa) AS d_inwentaryzacji, id_st_osoba, '
     || 'id_st_miejsce', 'st_arkusz', '', 'id'),
    ('TR01', 'id, nrinw, nazwa, id_st_kst, grupa, nr_dzialki, wojewodztwo, powiat, gmina, sciezka, nrinw_2, sub1, sub2, sub3, sub4, '
     || 'sub5, sub6, sub7, sub8, b_staww, b_id_st_trybodp, p_staww, p_id_st_trybodp', 'st_stewi', '', 'nrinw')
) v(panel, sel, frm, whr, ord)
WHERE a.object_name = v.panel;

UPDATE iksys.a2 SET var_ctrl = 3
FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND (a.object_name, a2.mapping_name) IN (('NR01', 'opera'), ('AE28', 'email'), ('TI02', 'grupa'), ('TI02', 'd_inwentaryzacji'));

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, v.lp, v.col, v.tekst, 'TextBox', 'G'
FROM iksys.a1 a, (VALUES
    (20, 'b_staww', 'Stawka amortyzacji (bilansowo)'), (21, 'b_id_st_trybodp', 'Tryb odpisów (bilansowo, id)'),
    (22, 'p_staww', 'Stawka amortyzacji (podatkowo)'), (23, 'p_id_st_trybodp', 'Tryb odpisów (podatkowo, id)')
) v(lp, col, tekst)
WHERE a.object_name = 'TR01';

-- A new row carries the year, version and books the panel's own routines and the jobs reading its table expect, where
-- its strip or form holds them and no routine of its own sets them (the column's def_fun, as KR01 and SR01 take theirs):
-- the strip's (DS06_rok, DS06_wersja, DR01D_wersja, TI01_rok), the module form's working year and books (:rok,
-- :ksiegi, as KR02 gives ks_faz's), or a detail's master row that shows them (Master, as KR01DEK takes its rok). A
-- column the panel did not select is selected, hidden. DS06's lock flag starts false: its save rule (BLOKOBIEKT)
-- reads it as a bool. A tool document takes the register and kind picked in NR01's strip combos (ComboVal, as NS01
-- takes its kind), and its line its operation (NR01SPEC's save rule A09 reads the line's opera to ask for its source).
-- Panels whose column is shown for the user to type are left as they are (README, B1).
CREATE TEMP TABLE new_row_values (panel text, col text, fun text, par text);
INSERT INTO new_row_values VALUES
    ('DS06', 'rok', 'Param', ':DS06_rok'), ('DS06', 'wersja', 'Param', ':DS06_wersja'), ('DS06', 'ksiegi', 'Param', ':ksiegi'),
    ('DS06', 'blokada', 'Self', 'false'),
    ('NR01', 'id_na_rejestry', 'ComboVal', 'NR01_id_na_rejestry'), ('NR01', 'id_na_dowody', 'ComboVal', 'NR01_id_na_dowody'),
    ('NR01SPEC', 'opera', 'Master', 'opera'),
    ('DR01D', 'wersja', 'Param', ':DR01D_wersja'), ('DR01D', 'ksiegi', 'Param', ':ksiegi'),
    ('DR01BS', 'rok', 'Master', 'rok|DR01B'), ('DR01BS', 'wersja', 'Master', 'wersja|DR01B'), ('DR01BS', 'ksiegi', 'Master', 'ksiegi|DR01B'),
    ('TI01', 'rok', 'Param', ':TI01_rok'),
    ('KR01DEK', 'ksiegi', 'Master', 'ksiegi'), ('KR05RAP', 'rok', 'Master', 'rok'), ('KR05RAP', 'ksiegi', 'Master', 'ksiegi'),
    ('KR10DEK', 'rok', 'Master', 'rok'), ('KR10DEK', 'ksiegi', 'Param', ':ksiegi'),
    ('BF01WYC', 'rok', 'Master', 'rok'), ('BF01WYC', 'ksiegi', 'Param', ':ksiegi'),
    ('SEKPFZ', 'rok', 'Param', ':rok'), ('SEKPFZ', 'ksiegi', 'Param', ':ksiegi'),
    ('SEZR01', 'rok', 'Param', ':rok'), ('SEZR01', 'ksiegi', 'Param', ':ksiegi'),
    ('SEKPFZSPEC', 'rok', 'Master', 'rok'), ('SEKPFZSPEC', 'ksiegi', 'Master', 'ksiegi'),
    ('SEZR01SPEC', 'rok', 'Master', 'rok'), ('SEZR01SPEC', 'ksiegi', 'Master', 'ksiegi'),
    ('MR01', 'ksiegi', 'Param', ':ksiegi'), ('SR02', 'rok', 'Param', ':rok'), ('SR02', 'ksiegi', 'Param', ':ksiegi'),
    ('WR01', 'ksiegi', 'Param', ':ksiegi'), ('WR01DOK', 'ksiegi', 'Master', 'ksiegi'), ('WR02WZ', 'ksiegi', 'Param', ':ksiegi'),
    ('HR20C', 'rok', 'Param', ':rok'), ('PIT11T', 'rok', 'Param', ':rok');

UPDATE iksys.a1 a SET _select = a._select || ', ' || v.cols
FROM (SELECT x.object_name, string_agg(n.col, ', ') AS cols FROM new_row_values n JOIN iksys.a1 x ON x.object_name = n.panel
      WHERE btrim(x._select) <> '*' AND x._select !~ ('\m' || n.col || '\M') GROUP BY x.object_name) v
WHERE a.object_name = v.object_name;

-- (hidden: an empty grid_edit, which 999_grid_columns.sql leaves as it is)
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 90, v.col, v.col, 'TextBox', ''
FROM iksys.a1 a JOIN new_row_values v ON v.panel = a.object_name
WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = v.col);

UPDATE iksys.a2 SET def_fun = v.fun, def_fun_par = v.par
FROM iksys.a1 a, new_row_values v
WHERE a.id = a2.id_a1 AND a.object_name = v.panel AND a2.mapping_name = v.col;

DROP TABLE new_row_values;
