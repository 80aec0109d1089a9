-- Part 010 (P1), folder IxbeNia: the register of a person's agreements HR14 (ka_umowa, the kind
-- chosen in its tool strip's combo CBHR14R, "." all kinds, under which no row is added; the
-- person's names shown from ka_perso), its own script on (an open garnishment of the row's person
-- drawn, the contribution flags set by the ZUS variant and checked against the insurance code, a
-- changed person refused while absences point to the agreement, the agreement checked after saving
-- by kadry.umowy_valid_insert) and its column rules: the agreement's date fills an empty start, a
-- start before it is refused, a changed start year or branch renumbers the agreement
-- (iksys.ka_umowa_nr), the person fills the names, workplace and the terms of the person's last
-- agreement of that kind. Its sick leave HR14C (ka_kurchb of the agreement, opened under it): a
-- period over several months split into monthly rows (kadry.il_mc_kalen, kadry.podziel_kurch), an
-- end before the start refused, a blocked absence code refused, the code's pay code and percentage
-- taken, the payout's year and month from the start; saving counts its calendar days
-- (place.kurchb_update). Values as parameters; a column on a shared table by ADD COLUMN IF NOT EXISTS.
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS id_ka_oddzial bigint;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS aneks text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS id_ka_zus_kod_poz bigint;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS zus_wariant smallint;
DO $$ DECLARE c text; BEGIN
    FOREACH c IN ARRAY ARRAY['emer_p', 'emer_z', 'rent_p', 'rent_z', 'chor_p', 'wypadz', 'zdrow', 'fp', 'fgsp', 'pelne_skladki'] LOOP
        EXECUTE format('ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS %I boolean', c);
    END LOOP;
END $$;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS drugie_miej_pracy text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS proc_kuz numeric(5,2);
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS id_ka_miejsce_prac bigint;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kodswz text;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS procz numeric(5,2);
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS id_ka_umowa bigint;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS kuide text;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS kod_z text;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS proc_z numeric(5,2);
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS il_dni_kal integer;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS status boolean;

-- The agreement's number in its branch, year (of its start) and kind: the given number where no
-- agreement there has it, else the next after the highest.
CREATE OR REPLACE FUNCTION iksys.ka_umowa_nr(_oddzial int8, _rok int2, _rodzaj varchar, _numer int2) RETURNS integer LANGUAGE sql AS $$
    WITH nr AS (
        SELECT numer::integer AS n FROM ka_umowa
        WHERE id_ka_oddzial IS NOT DISTINCT FROM _oddzial AND rodzaj_um IS NOT DISTINCT FROM _rodzaj
          AND extract(year FROM coalesce(d_od, d_umowy)) = _rok AND numer ~ '^[0-9]+$')
    SELECT CASE WHEN _numer IS NOT NULL AND NOT EXISTS (SELECT 1 FROM nr WHERE n = _numer) THEN _numer::integer
                ELSE coalesce((SELECT max(n) FROM nr), 0) + 1 END;
$$;

-- After an agreement is saved: the rule its sibling, the employments' person (HR11_id_ka_perso),
-- applies to a new row: an archived person ('A') must be made active first; '' where it holds. The
-- periods' combo (_okres, HR14_okresy_zatr) is not read: no code shows its list.
CREATE OR REPLACE FUNCTION kadry.umowy_valid_insert(_okres text, _id bigint) RETURNS text LANGUAGE sql AS $$
    SELECT coalesce((SELECT CASE WHEN p.prac = 'A' THEN 'Zmień najpierw status pracownika na [Aktywny]' ELSE '' END
                     FROM ka_umowa u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE u.id = _id), '');
$$;

-- How many calendar months the period from _d_od to _d_do touches.
CREATE OR REPLACE FUNCTION kadry.il_mc_kalen(_d_do date, _d_od date) RETURNS integer LANGUAGE sql AS $$
    SELECT ((extract(year FROM _d_do) * 12 + extract(month FROM _d_do)) - (extract(year FROM _d_od) * 12 + extract(month FROM _d_od)))::integer + 1;
$$;

-- Splits the row _id of an absence table (d_od, d_do; ka_kurchb, ka_kurch, ka_urlopy_plan) into one
-- row a month: the row keeps its first month, each further month a copy of it from the month's
-- first day to its last (or the period's end), with the payout's year and month of its start
-- where the table has them and on no payout yet. Returns how many rows were added.
CREATE OR REPLACE FUNCTION kadry.podziel_kurch(_id bigint, _tabela text) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE od date; do_ date; m date; cols text; sel text; il integer := 0;
BEGIN
    EXECUTE format('SELECT d_od, d_do FROM %I WHERE id = $1', _tabela) INTO od, do_ USING _id;
    IF od IS NULL OR do_ IS NULL OR date_trunc('month', od) = date_trunc('month', do_) THEN
        RETURN 0;
    END IF;
    SELECT string_agg(quote_ident(column_name), ', ' ORDER BY ordinal_position),
           string_agg(CASE column_name WHEN 'd_od' THEN '$2' WHEN 'd_do' THEN '$3'
                          WHEN 'rok' THEN 'iksys.kurch_rok($2, NULL)' WHEN 'mc' THEN 'iksys.kurch_mc($2, NULL)'
                          WHEN 'id_pl_bpeditb' THEN 'NULL' ELSE quote_ident(column_name) END, ', ' ORDER BY ordinal_position)
    INTO cols, sel
    FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = _tabela AND column_name <> 'id';
    m := (date_trunc('month', od) + interval '1 month')::date;
    WHILE m <= do_ LOOP
        EXECUTE format('INSERT INTO %I (%s) SELECT %s FROM %I WHERE id = $1', _tabela, cols, sel, _tabela)
            USING _id, m, least(do_, (m + interval '1 month - 1 day')::date);
        il := il + 1;
        m := (m + interval '1 month')::date;
    END LOOP;
    EXECUTE format('UPDATE %I SET d_do = $2 WHERE id = $1', _tabela) USING _id, (date_trunc('month', od) + interval '1 month - 1 day')::date;
    RETURN il;
END $$;

-- A saved sick leave's calendar days (il_dni_kal, as the sick leave list KURCHB prints them).
CREATE OR REPLACE FUNCTION place.kurchb_update(_id int8) RETURNS integer LANGUAGE sql AS $$
    UPDATE ka_kurchb SET il_dni_kal = d_do - d_od + 1 WHERE id = _id RETURNING il_dni_kal;
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR14', 'Umowy o pracę', 'id, id_ka_perso, (SELECT p.nazwisko FROM ka_perso p WHERE p.id = ka_umowa.id_ka_perso) AS nazwisko, '
        || '(SELECT p.imie FROM ka_perso p WHERE p.id = ka_umowa.id_ka_perso) AS imie, rodzaj_um, id_ka_oddzial, numer, aneks, d_umowy, d_od, d_do, id_ka_miejsce_prac, '
        || 'id_ka_zus_kod_poz, zus_wariant, emer_p, emer_z, rent_p, rent_z, chor_p, wypadz, zdrow, fp, fgsp, pelne_skladki, proc_kuz, drugie_miej_pracy, tresc',
        'ka_umowa', '(:CBHR14R = ''.'' OR rodzaj_um = :CBHR14R)', 'nazwisko, imie, d_od, id', true, true, true, true, 'TBHR14,TBSTD'),
    ('HR14C', 'Chorobowe', 'id, id_ka_umowa, kuide, d_od, d_do, rok, mc, il_dni_kal, kod_z, proc_z, id_pl_bpeditb, status',
        'ka_kurchb', 'id_ka_umowa = :MASTER.id', 'd_od, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name,
    CASE WHEN s.name IN ('emer_p', 'emer_z', 'rent_p', 'rent_z', 'chor_p', 'wypadz', 'zdrow', 'fp', 'fgsp', 'pelne_skladki', 'status') THEN 'CheckBox' ELSE 'TextBox' END,
    CASE WHEN s.name <> 'id' THEN 'G' END, (a.object_name = 'HR14' AND s.name IN ('id_ka_perso', 'id_ka_oddzial', 'd_umowy', 'd_od'))
        OR (a.object_name = 'HR14C' AND s.name IN ('kuide', 'd_od', 'd_do'))
FROM iksys.a1 a, unnest(string_to_array(regexp_replace(a._select, '\(SELECT [^)]*\) AS ', '', 'g'), ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HR14', 'HR14C');
-- The person's names are shown, not stored (read-only).
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR14' AND a2.mapping_name IN ('nazwisko', 'imie');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR14C' AND a2.mapping_name = 'id_ka_umowa';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = a._from || '_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name IN ('HR14', 'HR14C') AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HR14', 'MenuItem', 'Umowy o pracę', 'OpenTab', 'TABHR14|', NULL, NULL),
    ('CBHR14R', 'ToolCombo', '', NULL, NULL,
        'SELECT ''.'' AS v, ''.'' AS k UNION ALL SELECT DISTINCT rodzaj_um, rodzaj_um FROM ka_umowa WHERE rodzaj_um IS NOT NULL AND rodzaj_um <> ''.'' ORDER BY 1', 'Rodzaj umowy'),
    ('TBHR14CHOR', 'ToolButton', 'Chorobowe', 'OpenSpec', 'HR14CD|HR14C', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR14', 92), ('TABHR14', NULL, 'HR14', 1), ('HR14CD', NULL, 'HR14C', 1),
    ('TBHR14', NULL, 'CBHR14R', 1), ('TBHR14', NULL, 'TBHR14CHOR', 2);

-- The employments HR11 (shipped by 142): a new employment's person is refused while archived
-- ('A') or while the periods' combo HR11_okresy_zatr is not on all periods (the one value the code
-- names, "Wszystkie okresy"), and fills the names and the base days and hours of the person's latest
-- employment.
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS dni_podst_u numeric(6,2);
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS godz_podst_u numeric(6,2);
UPDATE iksys.a1 SET _select = _select || ', (SELECT p.nazwisko FROM ka_perso p WHERE p.id = ka_umowy.id_ka_perso) AS nazwisko, '
    || '(SELECT p.imie FROM ka_perso p WHERE p.id = ka_umowy.id_ka_perso) AS imie, dni_podst_u, godz_podst_u' WHERE object_name = 'HR11';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 60 + s.lp, s.name, s.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['nazwisko', 'imie', 'dni_podst_u', 'godz_podst_u']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11' AND a2.mapping_name = 'id_ka_perso';
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11' AND a2.mapping_name IN ('nazwisko', 'imie');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('HR11_okresy_zatr', 'ToolCombo', '', NULL, NULL, 'SELECT ''wszystko'' AS v, ''Wszystkie okresy'' AS k', 'Okresy zatrudnienia');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBHR11', NULL, 'HR11_okresy_zatr', 0);
