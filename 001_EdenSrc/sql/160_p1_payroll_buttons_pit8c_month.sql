-- Part 010 (P1), folders Place, Kadry, Pit8c2009xml and Pit8cv5xml: buttons of the payroll and staff panels,
-- the payroll components, the contract calculators, the PIT-8C declarations and the payroll month.
-- BPL01DP (PN01's tool strip) sets the transfer date of the chosen payroll lists (pl_listy.data_przelewu);
-- PA07 lists the payroll components (pl_skladniki) and BPA07O assigns one to a tab of the payout
-- editor (pl_bpedit_cbox: the tabs' codes, kod_formatka); BHF04 (Kadry menu) asks to move the
-- dismissed employees to the archive and refuses in an archival month.

ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS data_przelewu date;
UPDATE iksys.a1 SET _select = _select || ', typ_wypl, data_przelewu' WHERE object_name = 'PN01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 10 + n, c, c, 'TextBox', 'G', false FROM iksys.a1, unnest(ARRAY['typ_wypl', 'data_przelewu']) WITH ORDINALITY AS x (c, n)
WHERE object_name = 'PN01';

ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS nazskl text;
ALTER TABLE pl_skladniki ADD COLUMN IF NOT EXISTS kod_formatka text;
CREATE TABLE IF NOT EXISTS pl_bpedit_cbox (id bigserial PRIMARY KEY, kod_formatka text, opis text, lporz integer);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PA07', 'Składniki płacowe', 'id, kodskl, nazskl, kod_formatka', 'pl_skladniki', NULL, 'kodskl, id', true, true, true, false, 'TBSTD,TBPA07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PA07';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN01BPL01DP', 'ToolButton', 'Wstawienie daty w przelewie', 'RunAlgor', 'BPL01DP|0'),
    ('MMP1PA07', 'MenuItem', 'Składniki płacowe', 'OpenTab', 'TABPA07|'),
    ('TBPA07BPA07O', 'ToolButton', 'Przypisanie zakładki', 'RunAlgor', 'BPA07O|0'),
    ('MMP1BHF04', 'MenuItem', 'Przeniesienie zwolnionych pracowników do archiwum', 'RunAlgor', 'BHF04|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN01', NULL, 'TBPN01BPL01DP', 3),
    ('MMP1', 'MMP1PLACE', 'MMP1PA07', 101), ('TABPA07', NULL, 'PA07', 1), ('TBPA07', NULL, 'TBPA07BPA07O', 1),
    ('MMP1', 'MMP1KADRY', 'MMP1BHF04', 101);

-- The contracts' calculators PN04SP and PN05SP ("Kalkulator umów - z brutta"): pictures drawn by their
-- own A01 from the payroll archive rows (pl_bparch) of the payout (pl_bpeditb) that is their master's
-- current row; they open under the list's payouts (PN02S). place.array_sum adds the rows' contribution
-- arrays element by element.
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS id_pl_bpeditb bigint;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS wynagr numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS zus_kwot numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS zus_proc numeric[];
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_podst numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_proc1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_kwot1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS koszty_mc numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS dochod_mc numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_nal numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_us numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_kwot2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS kch_proc2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_kasa numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_ror1 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS p_ror2 numeric;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS pd_proc numeric;
CREATE OR REPLACE FUNCTION place.array_add(a numeric[], b numeric[]) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN a IS NULL THEN b WHEN b IS NULL THEN a
        ELSE ARRAY(SELECT coalesce(x, 0) + coalesce(y, 0) FROM unnest(a, b) AS u (x, y)) END;
$$;
CREATE OR REPLACE AGGREGATE place.array_sum(numeric[]) (SFUNC = place.array_add, STYPE = numeric[]);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT p, 'Kalkulator umów - z brutta', 'id, id_pl_bpeditb', 'pl_bparch', 'id_pl_bpeditb = :MASTER.id', 'id', false, false, false, true, NULL
FROM unnest(ARRAY['PN04SP', 'PN05SP']) p;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('PN04SP', 'PN05SP');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN02SPN04SP', 'ToolButton', 'Kalkulator umów - z brutta', 'OpenSpec', 'PN04SPD|PN04SP'),
    ('TBPN02SPN05SP', 'ToolButton', 'Kalkulator umów - z brutta', 'OpenSpec', 'PN05SPD|PN05SP');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPN02S', NULL, 'TBPN02SPN04SP', 2), ('TBPN02S', NULL, 'TBPN02SPN05SP', 3),
    ('PN04SPD', NULL, 'PN04SP', 1), ('PN05SPD', NULL, 'PN05SP', 1);

-- PIT-8C (KS24A, part 006's panel script: it draws the nine steps and names pl_deklaracja as the table
-- the host's save, signing, sending and UPO steps write to), under E-deklaracje: the declarations of the
-- year typed on the tool strip (KS24A_rok), the signing, sending and UPO steps as its buttons, a declaration's copy and deletion
-- (refused once sent) and its XML view. The PIT-11 and PIT-8C generators read the payer from iksys.v_firma1.
CREATE TABLE IF NOT EXISTS pl_deklaracja (id bigserial PRIMARY KEY, rok smallint, kod_deklaracji text, korekta integer, nr_kontr text,
    imie text, nazwisko text, pesel text, nip_kontr text, kod_us text, kod_kraj text, p_4 smallint, p_5 text, p_6 integer,
    p_19 text, p_20 text, p_21 text, p_22 date, p_23 text, p_24 text, p_25 text, p_26 text, p_27 text, p_28 text, p_29 text,
    p_30 text, p_31 text, p_32 text, p_33 text, przychod numeric, koszty numeric, dochod numeric, strata numeric,
    p_43 numeric, p_44 numeric, p_45 numeric, p_46 numeric, p_47 numeric, p_48 numeric, p_53 numeric, p_54 numeric,
    p_57 numeric, p_58 text, p_59 text, nwystaw integer, adres_k text, kod_k text, poczta_k text, kraj_k text,
    waliduj boolean, walidtext text, save boolean, podpis boolean, deklaracja text, typ text, dekl_signed text, refid text,
    status integer, status_opis text, nazwa_podmiotu_przyjmujacego text, numer_referencyjny text, skrot_dokumentu text,
    skrot_zlozonej_struktury text, nazwa_struktury_logicznej text, data_wplyniecia timestamp, stempel_czasu text, nip text,
    nip2 text, przyjeto boolean, upo text);
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS kraj text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS wojewodztwo text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS powiat text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS gmina text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS plfizycz boolean;
-- The firm's view as 017 gives it, with the address parts, tax number and person flag the declarations' generators read;
-- a share capital not given reads as 0, as the letters compare it (FR04-FR06: TFirma[11] > 0).
CREATE OR REPLACE VIEW iksys.v_firma1 AS
SELECT nazwa_linia_1 AS nazwa1, nazwa_linia_2 AS nazwa2, poczta AS miejsce,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '') || ' ' || coalesce(ulica, '')) AS adres,
       numer, 'NIP: ' || coalesce(nip, '') AS naznip, NULL::text AS www_ik, to_char(current_date, 'MM.YYYY') AS mmrr_obl,
       coalesce(poczta, '') || ', dn. ' || to_char(current_date, 'DD.MM.YYYY') || ' r.' AS miejsdata, to_char(localtime, 'HH24:MI') AS godzmin,
       poczta AS miejsc, nazwa_linia_3 AS nazwa3, regon, idfirm, idoddz, coalesce(kapital, 0) AS kapital, krs, opis, druk_stop, miejscowosc,
       kraj, wojewodztwo, powiat, gmina, kodpo, poczta, nip, plfizycz
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KS24A', 'PIT 8C', 'id, rok, nr_kontr, pesel, nazwisko, imie, korekta, kod_deklaracji, kod_us, waliduj, walidtext, save, podpis, status, status_opis',
     'pl_deklaracja', NULL, 'kod_us, nr_kontr, id', false, false, false, true, 'TBKS24A');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'KS24A';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('KS24A_rok', 'ToolText', '', '', ''),
    ('MMP1KS24A', 'MenuItem', 'PIT 8C', 'OpenTab', 'TABKS24A|');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TBKS24A' || c, 'ToolButton', t, 'RunAlgor', c || '|0' FROM (VALUES
    ('SHOWCERT', 'Pokaż certyfikat.'), ('PODPISZPIT8C', 'Podpisanie deklaracji PIT 8C.'), ('WYSLIJPIT8CTEST', 'Wysłanie deklaracji PIT 8C na serwer testowy.'),
    ('POBPIT8CTEST', 'Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera testowego.'),
    ('WYSLIJPIT8CPROD', 'Wysłanie deklaracji PIT 8c na serwer produkcyjny.'),
    ('POBPIT8CPROD', 'Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera produkcyjnego.'),
    ('PIT8CCOPY', 'Skopiuj deklarację'), ('PIT8CDEL', 'Skasuj deklarację'), ('PIT8CPOKAZXML', 'Podgląd pliku xml')) b (c, t);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TBKS24A', NULL, object_name, id::integer FROM iksys.a7 WHERE object_name LIKE 'TBKS24A%' AND class_name = 'ToolButton';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKS24A', NULL, 'KS24A_rok', 0), ('MMP1', 'MMP1EDEKL', 'MMP1KS24A', 69), ('TABKS24A', NULL, 'KS24A', 1);

-- PIT-8C (version 5, KS24B, part 006's panel script naming pl_deklaracja as the host's table): its
-- steps read the declarations as pl_pit8c_v5 and copy, delete and fetch UPOs by the same ids in
-- pl_deklaracja, so pl_pit8c_v5 is that table's view.
CREATE OR REPLACE VIEW pl_pit8c_v5 AS SELECT * FROM pl_deklaracja;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT 'KS24B', 'PIT 8C v5', _select, 'pl_pit8c_v5', NULL, _order_by, false, false, false, true, 'TBKS24B' FROM iksys.a1 WHERE object_name = 'KS24A';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'KS24B';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('KS24B_rok', 'ToolText', '', '', ''),
    ('MMP1KS24B', 'MenuItem', 'PIT 8C v5', 'OpenTab', 'TABKS24B|');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TBKS24B' || c, 'ToolButton', t, 'RunAlgor', c || '|0' FROM (VALUES
    ('SHOWCERT', 'Pokaż certyfikat.'), ('BKS24BP', 'Podpisanie deklaracji PIT 8C.'), ('BKS24BWT', 'Wysłanie deklaracji PIT 8C na serwer testowy.'),
    ('BKS24BPT', 'Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera testowego.'),
    ('BKS24BWP', 'Wysłanie deklaracji PIT 8c na serwer produkcyjny.'),
    ('BKS24BPP', 'Pobranie urzędowego protokołu odbioru dla PIT 8C z serwera produkcyjnego.'),
    ('BKS24BCOPY', 'Skopiuj deklarację'), ('BKS24BDEL', 'Skasuj deklarację'), ('BKS24BXML', 'Podgląd pliku xml')) b (c, t);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TBKS24B', NULL, object_name, id::integer FROM iksys.a7 WHERE object_name LIKE 'TBKS24B%' AND class_name = 'ToolButton';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKS24B', NULL, 'KS24B_rok', 0), ('MMP1', 'MMP1EDEKL', 'MMP1KS24B', 70), ('TABKS24B', NULL, 'KS24B', 1);

-- Employees (HR01) and contractors (HR02) moved to the archive and back (BHR01S, BHR02S: ka_perso.prac /
-- zlec 'P' active, 'A' archived); an employee with a contract not ended stays. The tool strip's status
-- combo tells whether the moved row leaves the view ('P', 'A') or stays ('.').
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('HR01_prac', 'ToolCombo', '', NULL, NULL, 'SELECT ''P''::text AS v, ''Aktywni'' AS k UNION ALL SELECT ''A'', ''Archiwum'' UNION ALL SELECT ''.'', ''Dowolni''', 'Status'),
    ('HR02_zlec', 'ToolCombo', '', NULL, NULL, 'SELECT ''P''::text AS v, ''Aktywni'' AS k UNION ALL SELECT ''A'', ''Archiwum'' UNION ALL SELECT ''.'', ''Dowolni''', 'Status'),
    ('TBHR01BHR01S', 'ToolButton', 'Przesunięcie pracownika aktywny - archiwum', 'RunAlgor', 'BHR01S|0', NULL, NULL),
    ('TBHR02BHR02S', 'ToolButton', 'Przesunięcie zleceniobiorcy aktywny - archiwum', 'RunAlgor', 'BHR02S|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR01', NULL, 'HR01_prac', 11), ('TBHR01', NULL, 'TBHR01BHR01S', 12), ('TBHR02', NULL, 'HR02_zlec', 11), ('TBHR02', NULL, 'TBHR02BHR02S', 12);

-- The payroll's month (iksys.moduly, module 'P1'), under Płace: opening the next month (BPF01,
-- place.otwarcie_mc: the month's lists' contracts, pl_listy_spec, copied to the next month when asked;
-- '' when done) and the return to the previous month (BPF03 after the second password,
-- modulf1.cofniecie(module, _): the module's calendar month one back). Both close the module form,
-- which reads the month as it opens.
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS is_bryg boolean;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS is_kuzysk boolean;
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS is_pdulga boolean;
CREATE OR REPLACE FUNCTION place.otwarcie_mc(_przepisz boolean) RETURNS text LANGUAGE plpgsql AS $$
DECLARE _r integer; _m integer; _rn integer; _mn integer;
BEGIN
    SELECT rok_kal, mc_kal INTO _r, _m FROM iksys.moduly WHERE modul = 'P1';
    _rn := CASE WHEN _m = 12 THEN _r + 1 ELSE _r END;
    _mn := _m % 12 + 1;
    IF _przepisz THEN
        INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, nazwisko, imie, rok, mc, is_bryg, is_kuzysk, is_pdulga, rodzaj_wypl)
        SELECT s.id_pl_listy, s.id_ka_umowy, s.nazwisko, s.imie, _rn, _mn, s.is_bryg, s.is_kuzysk, s.is_pdulga, s.rodzaj_wypl
        FROM pl_listy_spec s
        WHERE s.rok = _r AND s.mc = _m AND s.id_pl_listy IS NOT NULL
          AND NOT EXISTS (SELECT 1 FROM pl_listy_spec t WHERE t.id_pl_listy = s.id_pl_listy AND t.id_ka_umowy IS NOT DISTINCT FROM s.id_ka_umowy
              AND t.rok = _rn AND t.mc = _mn);
    END IF;
    UPDATE iksys.moduly SET rok_kal = _rn, mc_kal = _mn WHERE modul = 'P1';
    RETURN '';
END $$;
CREATE OR REPLACE FUNCTION modulf1.cofniecie(_modul text, _par text) RETURNS void LANGUAGE sql AS $$
    UPDATE iksys.moduly SET rok_kal = CASE WHEN mc_kal = 1 THEN rok_kal - 1 ELSE rok_kal END,
        mc_kal = CASE WHEN mc_kal = 1 THEN 12 ELSE mc_kal - 1 END
    WHERE modul = _modul;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1BPF01', 'MenuItem', 'Otwarcie miesiąca', 'RunAlgor', 'BPF01|0'),
    ('MMP1BPF03', 'MenuItem', 'Powrót do poprzedniego miesiąca obliczeniowego', 'RunAlgor', 'BPF03|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1PLACE', 'MMP1BPF01', 102), ('MMP1', 'MMP1PLACE', 'MMP1BPF03', 103);

-- The schedules' year-end copy (BHF05, its first routine A01, under Harmonogramy): the shift calendar
-- (BHS04P) and then the week's work codes (BHS14P) of the working year copied to the next year.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1BHF05', 'MenuItem', 'Przepisanie kalendarza zmianowego i kodów pracy na następny rok', 'RunAlgor', 'BHF05|1');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1HARM', 'MMP1BHF05', 50);

-- The payroll lists' search boxes (PN03_find: lists of kind 'Z', PN04_find: of kind 'D'): the text typed
-- on PN03's or PN04's tool strip shows the working month's lists of the branch holding a payout of a
-- person whose name matches it, or whose employee or contractor number is it; empty, all of them.
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS mc smallint;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS oddzial text;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS id_ka_umowa bigint;
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS przejecie boolean;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TB' || object_name WHERE object_name IN ('PN03', 'PN04');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('PN03_find', 'ToolText', '', '', ''), ('PN04_find', 'ToolText', '', '', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPN03', NULL, 'PN03_find', 1), ('TBPN04', NULL, 'PN04_find', 1);
