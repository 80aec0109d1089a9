-- Part 010 (P1), folders IxbeNia and Harmonogramy: the BZ work schedules (HR05, ka_umowy for the
-- period chosen in its column combo HR05_okr_zatr; HR05BZ, a contract's month schedules ka_harmbza,
-- opened under it), each day's code pdz1-pdz31 checked against the codes of the year (ka_harmsla)
-- that HR05BZ loads when its tool strip's year cb_rok is chosen (A13), a new row keyed by the
-- contract and period (A05); the code legends HR05PNLR, HR05V2PNLR, HR04V2PNLR (HARMHELP draws the
-- period year's codes) opened under their masters; BHH05, which copies the month's planned
-- schedules into BZ schedules (kadry.harmpla_harmbza). Below: the week's work codes HS14, the field
-- rules of the trips HR20C and of the employment history HR01D1A.
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS rodzaj_harm text;
CREATE TABLE IF NOT EXISTS ka_harmbza (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    rok smallint,
    mc smallint,
    klucz text,
    oddzial text
);
DO $$ BEGIN
    FOR d IN 1..31 LOOP
        EXECUTE format('ALTER TABLE ka_harmbza ADD COLUMN IF NOT EXISTS pdz%s smallint', d);
    END LOOP;
END $$;

-- kadry.harmpla_harmbza(year, month, overwrite, limit): the month's planned schedules of the user's
-- branch become BZ schedules with their day codes; overwriting drops the month's BZ schedules first,
-- otherwise a contract that has one keeps it; limit 2 takes only the four-shift contracts
-- (rodzaj_harm 'T'), as BHH05 counts them.
CREATE OR REPLACE FUNCTION kadry.harmpla_harmbza(_rok smallint, _mc smallint, _nadpisz boolean, _pl4 integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE kolumny text := (SELECT string_agg('pdz' || d, ', ' ORDER BY d) FROM generate_series(1, 31) d);
BEGIN
    IF _nadpisz THEN
        DELETE FROM ka_harmbza h WHERE h.rok = _rok AND h.mc = _mc AND where_oddzial(h.oddzial::text, oddzial()::text)
            AND (_pl4 <> 2 OR EXISTS (SELECT 1 FROM ka_umowy u WHERE u.id = h.id_ka_umowy AND u.rodzaj_harm = 'T'));
    END IF;
    EXECUTE format('INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, oddzial, %1$s)
        SELECT p.id_ka_umowy, p.rok, p.mc, p.oddzial, %2$s FROM ka_harmpla p LEFT JOIN ka_umowy u ON u.id = p.id_ka_umowy
        WHERE p.rok = $1 AND p.mc = $2 AND where_oddzial(p.oddzial::text, oddzial()::text) AND ($3 <> 2 OR u.rodzaj_harm = ''T'')
          AND NOT EXISTS (SELECT 1 FROM ka_harmbza h WHERE h.id_ka_umowy = p.id_ka_umowy AND h.rok = p.rok AND h.mc = p.mc)',
        kolumny, (SELECT string_agg('p.pdz' || d, ', ' ORDER BY d) FROM generate_series(1, 31) d))
    USING _rok, _mc, _pl4;
END $$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR05', 'Harmonogramy BZ', 'id, id_ka_perso, :HR05_okr_zatr::text AS okr_zatr', 'ka_umowy', NULL, 'id', false, false, false, false, 'TBHR05'),
    ('HR05BZ', 'Harmonogram BZ', 'id, id_ka_umowy, rok, mc, klucz, ' || (SELECT string_agg('pdz' || d, ', ' ORDER BY d) FROM generate_series(1, 31) d),
        'ka_harmbza', 'id_ka_umowy = :MASTER.id', 'rok, mc', true, true, true, true, 'TBHR05BZ,TBSTD'),
    ('HR05PNLR', 'Kody harmonogramu', 'id, rok, kodskl, zmiana, nazskl', 'ka_harmsla', NULL, 'kodskl', false, false, false, true, NULL),
    ('HR05V2PNLR', 'Kody harmonogramu', 'id, rok, kodskl, zmiana, nazskl', 'ka_harmsla', NULL, 'kodskl', false, false, false, true, NULL),
    ('HR04V2PNLR', 'Kody harmonogramu', 'id, rok, kodskl, zmiana, nazskl', 'ka_harmsla', NULL, 'kodskl', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name LIKE 'pdz%'
FROM iksys.a1 a, unnest(string_to_array(CASE a.object_name WHEN 'HR05' THEN 'id, id_ka_perso' ELSE a._select END, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR05', 'HR05BZ', 'HR05PNLR', 'HR05V2PNLR', 'HR04V2PNLR');
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR05BZ' AND a2.mapping_name = 'id_ka_umowy';
-- The period combo: the months of the BZ schedules and the module's calendar month (chosen at the
-- start; this month where the module has none), "YYYY-MM" as the calendar and BHR05F2 read it; a choice runs HR05_okr_zatr (A07) and
-- reloads the contracts.
-- HR05BZ's code list HR05BZ_cb_slownik, which its A13 reloads, gives the chosen year's codes (none
-- before a year is chosen: the year is written quoted, so an unset one stays text). HR05V2BZ (178) has its own.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, cv_algor, cb_select, cb_init)
SELECT id, 3, 'okr_zatr', 'Okres', 'ComboBox', 'C', 2, true,
    'SELECT v, v AS k FROM (SELECT rok || ''-'' || lpad(mc::text, 2, ''0'') AS v FROM ka_harmbza UNION SELECT coalesce((SELECT rok_kal || ''-'' || lpad(mc_kal::text, 2, ''0'') FROM iksys.moduly WHERE modul = ''P1'' ORDER BY id LIMIT 1), to_char(now(), ''YYYY-MM''))) x WHERE v IS NOT NULL ORDER BY 1 DESC',
    'SELECT coalesce((SELECT rok_kal || ''-'' || lpad(mc_kal::text, 2, ''0'') FROM iksys.moduly WHERE modul = ''P1'' ORDER BY id LIMIT 1), to_char(now(), ''YYYY-MM''))'
FROM iksys.a1 WHERE object_name = 'HR05'
UNION ALL SELECT id, 40, 'cb_slownik', 'Kody', 'ComboBox', 'C', 101, false,
    'SELECT kodskl AS v, kodskl || '' '' || coalesce(nazskl, '''') AS k FROM ka_harmsla WHERE rok::text = '':cb_rok'' ORDER BY kodskl', ''
FROM iksys.a1 WHERE object_name = 'HR05BZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HR05', 'MenuItem', 'Harmonogramy BZ', 'OpenTab', 'TABHR05|', NULL, NULL),
    ('MMP1BHH05', 'MenuItem', 'Przepisanie harmonogramów planowanych do BZ', 'RunAlgor', 'BHH05|0', NULL, NULL),
    ('TBHR05HARM', 'ToolButton', 'Harmonogram BZ', 'OpenSpec', 'HR05BZD|HR05BZ', NULL, NULL),
    ('TBHR05KODY', 'ToolButton', 'Kody harmonogramu', 'OpenSpec', 'HR05PNLRD|HR05PNLR', NULL, NULL),
    ('TBHR05V2KODY', 'ToolButton', 'Kody harmonogramu', 'OpenSpec', 'HR05V2PNLRD|HR05V2PNLR', NULL, NULL),
    ('TBHR04V2KODY', 'ToolButton', 'Kody harmonogramu', 'OpenSpec', 'HR04V2PNLRD|HR04V2PNLR', NULL, NULL),
    ('cb_rok', 'ToolCombo', '', NULL, NULL, 'SELECT DISTINCT rok::text AS v, rok::text AS k FROM ka_harmsla WHERE rok IS NOT NULL ORDER BY 1 DESC', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1HARM', 'MMP1HR05', 43), ('MMP1', 'MMP1HARM', 'MMP1BHH05', 44), ('TABHR05', NULL, 'HR05', 1),
    ('HR05BZD', NULL, 'HR05BZ', 1), ('HR05PNLRD', NULL, 'HR05PNLR', 1), ('HR05V2PNLRD', NULL, 'HR05V2PNLR', 1), ('HR04V2PNLRD', NULL, 'HR04V2PNLR', 1),
    ('TBHR05', NULL, 'TBHR05HARM', 1), ('TBHR05', NULL, 'TBHR05KODY', 2), ('TBHR05BZ', NULL, 'cb_rok', 1),
    ('TBHR05V2', NULL, 'TBHR05V2KODY', 3), ('TBHR04V2', NULL, 'TBHR04V2KODY', 3);

-- The trips HR20C (shipped by 111): a person chosen gives the position of the person's latest
-- contract and engagement; a changed currency drops the trip's settlement and zeroes its rate and
-- table number; a changed table number takes the currency's rate of that day and table
-- (iksys.kurs_walut).
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS stanowisko text;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS data_kurs date;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS nr_tabeli smallint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS id_ka_stanowiska bigint;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS d_angazu date;
UPDATE iksys.a1 SET _select = _select || ', ' || c FROM (SELECT string_agg(c, ', ') c FROM unnest(ARRAY['id_ka_perso', 'stanowisko', 'id_ks_waluta', 'data_kurs', 'nr_tabeli']) c
    WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 JOIN iksys.a1 p ON p.id = a2.id_a1 WHERE p.object_name = 'HR20C' AND a2.mapping_name = c)) x
WHERE object_name = 'HR20C' AND c IS NOT NULL;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 40 + s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(ARRAY['id_ka_perso', 'stanowisko', 'id_ks_waluta', 'data_kurs', 'nr_tabeli']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'HR20C' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = s.name);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'HR20C' AND a2.mapping_name IN ('id_ka_perso', 'id_ks_waluta', 'nr_tabeli');

-- The employment history HR01D1A (shipped by 111): an end before the start is refused; the dates
-- give the period's years, months and days. kadry.wylicz_lata/_mc/_dni(value, to, from): the whole
-- years, the months beyond them and the days beyond those from the start to the end (as the
-- children's ages of STANZATRUDNDZIECI read them); the value given where a date is missing.
CREATE OR REPLACE FUNCTION kadry.wylicz_lata(smallint, date, date) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN $2 IS NULL OR $3 IS NULL THEN $1 ELSE extract(year FROM age($2, $3))::smallint END
$$;
CREATE OR REPLACE FUNCTION kadry.wylicz_mc(smallint, date, date) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN $2 IS NULL OR $3 IS NULL THEN $1 ELSE extract(month FROM age($2, $3))::smallint END
$$;
CREATE OR REPLACE FUNCTION kadry.wylicz_dni(smallint, date, date) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN $2 IS NULL OR $3 IS NULL THEN $1 ELSE extract(day FROM age($2, $3))::smallint END
$$;
UPDATE iksys.a1 SET _select = _select || ', ' || c FROM (SELECT string_agg(c, ', ') c FROM unnest(ARRAY['lata', 'miesiace', 'dni']) c
    WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 JOIN iksys.a1 p ON p.id = a2.id_a1 WHERE p.object_name = 'HR01D1A' AND a2.mapping_name = c)) x
WHERE object_name = 'HR01D1A' AND c IS NOT NULL;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 40 + s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(ARRAY['lata', 'miesiace', 'dni']) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'HR01D1A' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = s.name);
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01D1A' AND a2.mapping_name IN ('d_od', 'd_do');

-- The work codes of the week (HS14, ka_dkalen: a year's codes of the days dzien1-dzien7 of the
-- user's branch), the year chosen in its tool strip (HS14_rok): the panel loads the year's calendar
-- codes (ka_harmsla) as it opens and as the year is chosen (A01, A13), and each day's code must be
-- among them; BHS14P copies the year's rows to the next year (kadry.przepisz_kod), refused where
-- that year has rows; its code legend HS14PNLR opens under it.
CREATE TABLE IF NOT EXISTS ka_dkalen (id bigserial PRIMARY KEY, rok smallint, oddzial text);
DO $$ BEGIN
    FOR d IN 1..7 LOOP
        EXECUTE format('ALTER TABLE ka_dkalen ADD COLUMN IF NOT EXISTS dzien%s smallint', d);
    END LOOP;
END $$;
CREATE OR REPLACE FUNCTION kadry.przepisz_kod(smallint) RETURNS void LANGUAGE sql AS $$
INSERT INTO ka_dkalen (rok, oddzial, dzien1, dzien2, dzien3, dzien4, dzien5, dzien6, dzien7)
SELECT $1 + 1, oddzial, dzien1, dzien2, dzien3, dzien4, dzien5, dzien6, dzien7
FROM ka_dkalen WHERE rok = $1 AND where_oddzial(oddzial::text, oddzial()::text)
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HS14', 'Kody pracy w tygodniu', 'id, rok, dzien1, dzien2, dzien3, dzien4, dzien5, dzien6, dzien7, oddzial', 'ka_dkalen', 'rok = :HS14_rok', 'id', true, true, true, true, 'TBHS14,TBSTD'),
    ('HS14PNLR', 'Kody harmonogramu', 'id, rok, kodskl, zmiana, nazskl', 'ka_harmsla', NULL, 'kodskl', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', s.name LIKE 'dzien%'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('HS14', 'HS14PNLR');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMP1HS14', 'MenuItem', 'Kody pracy w tygodniu', 'OpenTab', 'TABHS14|', NULL, NULL),
    ('HS14_rok', 'ToolCombo', '', NULL, NULL, 'SELECT y::text AS v, y::text AS k FROM generate_series(extract(year FROM now())::int - 5, extract(year FROM now())::int + 1) y ORDER BY y DESC', 'Rok'),
    ('TBHS14BHS14P', 'ToolButton', 'Przepisz kody pracy w tygodniu na następny rok', 'RunAlgor', 'BHS14P|0', NULL, NULL),
    ('TBHS14KODY', 'ToolButton', 'Kody harmonogramu', 'OpenSpec', 'HS14PNLRD|HS14PNLR', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1HARM', 'MMP1HS14', 49), ('TABHS14', NULL, 'HS14', 1), ('HS14PNLRD', NULL, 'HS14PNLR', 1),
    ('TBHS14', NULL, 'HS14_rok', 1), ('TBHS14', NULL, 'TBHS14BHS14P', 2), ('TBHS14', NULL, 'TBHS14KODY', 3);
