-- HS32 (tab "Kontrakty" below the employment periods HR05V2, beside the BZ schedules): a contract's hours on the firm's
-- sites (contracts, `id_ka_miejsce_prac`) in a month of its schedules, of kind BZ (hours and a stay from `data_od` to
-- `data_do`, its days counted by HS32_data_od/_data_do, the rate from the engagement) or BC (the time bank: hours
-- taken, `godziny_bc_minus`, the other hour fields empty); its own script refuses adding, editing or deleting in a
-- month before P1's and a BC or BZ row without a site. HR05V2 now gives its contract as `id_ka_umowy`, as HS32 and
-- BHS32F read it.
CREATE TABLE IF NOT EXISTS ka_kontrakty_godziny (id bigserial PRIMARY KEY, id_ka_umowy bigint, rok_kal smallint, mc_kal smallint,
    rodzaj text, id_ka_miejsce_prac bigint, godziny_bz numeric(8,2), godziny_bc_plus numeric(8,2), godziny_bc_minus numeric(8,2),
    data_od date, data_do date, dni_pobytu integer, stawka numeric(15,2));
UPDATE iksys.a1 SET _select = _select || ', id AS id_ka_umowy', tabs = tabs || '|HS32D,HS32' WHERE object_name = 'HR05V2';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 90, 'id_ka_umowy', 'id_ka_umowy', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'HR05V2';
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HS32', 'Kontrakty', 'id, id_ka_umowy, rok_kal, mc_kal, rodzaj, id_ka_miejsce_prac, godziny_bz, godziny_bc_plus, godziny_bc_minus, data_od, data_do, dni_pobytu, stawka',
        'ka_kontrakty_godziny', 'id_ka_umowy = :MASTER.id', 'rok_kal, mc_kal, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('data_od', 'data_do')
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HS32';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HS32' AND a2.mapping_name = 'id_ka_umowy';
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = format('SELECT CASE WHEN %L ~ %L THEN substr(%L, %s, %s)::int2 END', ':HR05V2_okr_zatr', '^[0-9]{4}-[0-9]{2}', ':HR05V2_okr_zatr', c.p, c.n)
FROM iksys.a1 a, (VALUES ('rok_kal', 1, 4), ('mc_kal', 6, 2)) c (name, p, n) WHERE a.id = a2.id_a1 AND a.object_name = 'HS32' AND a2.mapping_name = c.name;
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'ka_kontrakty_godziny_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HS32' AND a2.mapping_name = 'id';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HS32D', NULL, 'HS32', 1);
