-- Part 016 (Report.H1), P1's report items: the dictionary prints BHSxxDRU on the panel of the dictionary each
-- prints (its ":select" is that panel's rows), and the columns and tables the reports of Raporty kadrowe read.

-- The dictionaries: branches ka_oddzial (UMOBCE, OSTATNIAW, KARTYPRAC's list: idodd, opis), the ZUS codes
-- ka_zus_kod above their items ka_zus_kod_poz (BHS13DRU), the day statuses ka_statd with their description
-- (BHS05DRU), the entries' status of the staff dictionary (BHS07DRU), workplaces (BHS09DRU), posts (BHS10DRU: GUS
-- and SOD codes), tax offices (BHS12DRU: their order), kinds of equipment (BHS33DRU: index, price).
CREATE TABLE IF NOT EXISTS ka_oddzial (id bigserial PRIMARY KEY, idodd text, opis text);
CREATE TABLE IF NOT EXISTS ka_zus_kod (id bigserial PRIMARY KEY, kod text, opis text, status boolean);
ALTER TABLE ka_zus_kod_poz ADD COLUMN IF NOT EXISTS id_ka_zus_kod bigint, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE ka_statd ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE ka_slownik ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE ka_slownik_poz ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE ka_miejsce_prac ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE ka_stanowiska ADD COLUMN IF NOT EXISTS kod_gus text, ADD COLUMN IF NOT EXISTS kod_sod text;
ALTER TABLE ka_urzedy_skarb ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE ka_wyposazenie_rodzaj ADD COLUMN IF NOT EXISTS indek text, ADD COLUMN IF NOT EXISTS cena numeric(14,2);
-- (and, for the prints below, the ways of ending a contract their description and order, a trip its country, its bills their
-- document's date and number, a row the trip's rules add marked auto_insert: BHR20CSDRU3 lists the others)
ALTER TABLE ka_rozwiazanie ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE delegacje ADD COLUMN IF NOT EXISTS id_delegacje_kraj bigint;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS d_dowodu date, ADD COLUMN IF NOT EXISTS nr_dowodu text,
    ADD COLUMN IF NOT EXISTS auto_insert boolean NOT NULL DEFAULT false;

-- The new dictionaries get the plainest panel under P1's Słowniki (as 299's); the panels shipped before show the
-- new columns too.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips")
SELECT upper(p.tab), p.tekst, (SELECT string_agg(c.column_name, ', ' ORDER BY c.ordinal_position) FROM information_schema.columns c
        WHERE c.table_schema = 'public' AND c.table_name = p.tab), p.tab, 'id', true, true, true, 'TBSTD'
FROM (VALUES ('ka_oddzial', 'Oddziały'), ('ka_zus_kod', 'Słownik ZUS'), ('ka_statd', 'Statusy dni')) p (tab, tekst);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MMP1' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1 WHERE object_name IN ('KA_ODDZIAL', 'KA_ZUS_KOD', 'KA_STATD');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMP1', 'MMP1SLOWNIKI', 'MMP1' || object_name, 250 + id FROM iksys.a1 WHERE object_name IN ('KA_ODDZIAL', 'KA_ZUS_KOD', 'KA_STATD')
UNION ALL SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1 WHERE object_name IN ('KA_ODDZIAL', 'KA_ZUS_KOD', 'KA_STATD');
UPDATE iksys.a1 SET _select = _select || c.cols
FROM (VALUES ('KA_MIEJSCE_PRAC', ', status'), ('WPPRZYDZIAL', ', kod_gus, kod_sod'), ('KSURZEDYSKARB', ', lporz'),
    ('KA_WYPOSAZENIE_RODZAJ', ', indek, cena'), ('KA_ZUS_KOD_POZ', ', id_ka_zus_kod, opis, status'), ('HS07', ', status'), ('HS07S', ', status'),
    ('KA_ROZWIAZANIE', ', opis, lporz'), ('HR20D', ', d_dowodu, nr_dowodu, opis'), ('HR20C', ', id_delegacje_kraj')) c (panel, cols)
WHERE object_name = c.panel;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.ordinal_position, c.column_name, c.column_name, 'TextBox', CASE WHEN c.column_name <> 'id' THEN 'G' END,
       CASE WHEN c.column_name = 'id' THEN 'NextVal' END, CASE WHEN c.column_name = 'id' THEN pg_get_serial_sequence(a._from, 'id') END
FROM iksys.a1 a JOIN information_schema.columns c ON c.table_schema = 'public' AND c.table_name = a._from
WHERE a.object_name IN ('KA_ODDZIAL', 'KA_ZUS_KOD', 'KA_STATD')
   OR a.object_name IN ('KA_MIEJSCE_PRAC', 'WPPRZYDZIAL', 'KSURZEDYSKARB', 'KA_WYPOSAZENIE_RODZAJ', 'KA_ZUS_KOD_POZ', 'HS07', 'HS07S', 'KA_ROZWIAZANIE', 'HR20D', 'HR20C')
      AND c.column_name IN ('status', 'kod_gus', 'kod_sod', 'lporz', 'indek', 'cena', 'id_ka_zus_kod', 'opis', 'd_dowodu', 'nr_dowodu', 'id_delegacje_kraj')
      AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.column_name);

-- Each dictionary print moves from Raporty kadrowe to a tool strip of its dictionary's panel. BHS03DRU (the
-- function allowance's rates: szczebel, zakres_od, zakres_do), BHS06DRU (the pay grades: katza, k_mc_od ...) and
-- BHS11DRU (the GUS place codes: kodgus, miejs, rodzaj_g ...) print dictionaries no code names the table of;
-- BHS21DRU prints the browser HS21's view (ka_vprzegladarka, not shown): their items ship no more.
UPDATE iksys.a6 SET dalvofen = 'TB' || p.panel
FROM (VALUES ('BHS02DRU', 'KA_ODDZIAL'), ('BHS05DRU', 'KA_STATD'), ('BHS07DRU', 'HS07'), ('BHS09DRU', 'KA_MIEJSCE_PRAC'),
    ('BHS10DRU', 'WPPRZYDZIAL'), ('BHS12DRU', 'KSURZEDYSKARB'), ('BHS13DRU', 'KA_ZUS_KOD'), ('BHS33DRU', 'KA_WYPOSAZENIE_RODZAJ')) p (rap, panel)
WHERE a6.dalvofen = 'TBMMP1RAP' AND a6.object_name = 'TBMMP1RAP' || p.rap;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TB' || object_name
WHERE object_name IN ('KA_ODDZIAL', 'KA_STATD', 'HS07', 'KA_MIEJSCE_PRAC', 'KA_ZUS_KOD', 'KA_WYPOSAZENIE_RODZAJ');
DELETE FROM iksys.a6 WHERE dalvofen = 'TBMMP1RAP' AND object_name IN ('TBMMP1RAPBHS03DRU', 'TBMMP1RAPBHS06DRU', 'TBMMP1RAPBHS11DRU', 'TBMMP1RAPBHS21DRU');
DELETE FROM iksys.a7 WHERE object_name IN ('TBMMP1RAPBHS03DRU', 'TBMMP1RAPBHS06DRU', 'TBMMP1RAPBHS11DRU', 'TBMMP1RAPBHS21DRU');

-- Columns Raporty kadrowe's reports read (and the trip's country above, BHR20CSDRU2 and BHR20CSDRU3: none prints
-- POLSKA): a tax row's joint settlement with the spouse, income from a previous job, PIT-4 print and fund marks (RAPORTSLAKAD3), an
-- absence's certificate number, working days, hours and minutes and continuity (RAPORTSLAKAD4), a contract's notice
-- period, a seizure's case reference and its date, the certificate's seizure and supplementary notes (SWIADPRACY,
-- SWIADPRACYPF), an employment's file number and the place of birth (ZASWNAGJUBODG), a document's kind (ZASWPRAC2), a
-- qualification certificate's number and notes (ZESTSK), a contract worker's equipment (KADRYWYPOSAZENIEZ: no
-- employment), an archived payout's ZUS code and contract (OSTATNIAW).
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS pd_zona boolean, ADD COLUMN IF NOT EXISTS dochod_pop numeric(12,2),
    ADD COLUMN IF NOT EXISTS pit40 boolean, ADD COLUMN IF NOT EXISTS fep boolean;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS nr_zwol text, ADD COLUMN IF NOT EXISTS il_dni_rob numeric,
    ADD COLUMN IF NOT EXISTS il_godz_rob numeric, ADD COLUMN IF NOT EXISTS il_min_rob numeric, ADD COLUMN IF NOT EXISTS ciaglosc boolean;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS okrwyp_od date, ADD COLUMN IF NOT EXISTS okrwyp_do date;
ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS sygnatura text, ADD COLUMN IF NOT EXISTS d_obciaz date;
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS nr_akt text, ADD COLUMN IF NOT EXISTS zaj_komor text, ADD COLUMN IF NOT EXISTS inf_uzup text;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS miejur text;
ALTER TABLE ka_dokumenty ADD COLUMN IF NOT EXISTS rodzaj text;
ALTER TABLE ka_ew_swiad ADD COLUMN IF NOT EXISTS numer text, ADD COLUMN IF NOT EXISTS uwagi text;
ALTER TABLE ka_wyposazenie ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kod_zus text, ADD COLUMN IF NOT EXISTS id_ka_umowa bigint;

-- SIKK02 (as PISMAKADROWE) checks its day with valid_data(:_d, null::text), the day a date as its parameter form and
-- its own default give it: the text check of 170 on that day.
CREATE OR REPLACE FUNCTION valid_data(_d timestamp, _inna text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT valid_data(to_char(_d, 'YYYY-MM-DD'), _inna) $$;
