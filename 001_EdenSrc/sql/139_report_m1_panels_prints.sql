-- Part 017 (report M1): the M1 panels its prints read that no file shipped yet, on the module form's
-- menu with the prints on their tool strips, and the reports of parameters only on the panel of
-- their area as their siblings stand there (gratings on PRP14, galvanizing on OCR02, vehicles on
-- PKPS09). Captions: the report's title (raport_nazwa), else its name.

-- The warehouse document types (MA01DRU01 prints the panel's rows: type, name, operation, print
-- routine, copies, header and line routines) and the sales registers (SA01DRU01: register, name,
-- number format, monthly or yearly numbering, warehouse, document type, net or gross, posting, bank).
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS alg_glowki text, ADD COLUMN IF NOT EXISTS alg_pozycji text;
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS format_nr text, ADD COLUMN IF NOT EXISTS numeracja char(1),
    ADD COLUMN IF NOT EXISTS id_mg_dowody bigint, ADD COLUMN IF NOT EXISTS netto_brutto text,
    ADD COLUMN IF NOT EXISTS b_dekret_fk boolean, ADD COLUMN IF NOT EXISTS id_sl_bank bigint;
-- The equipment price list (PKPS07DRU): a customer's prices per vehicle pair and price number from a
-- date; a price number given twice for one customer and vehicles is flagged.
CREATE TABLE IF NOT EXISTS zallelor_cennik (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_cennik ADD COLUMN IF NOT EXISTS data_od date, ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint,
    ADD COLUMN IF NOT EXISTS id_zallelor_slurz2 bigint, ADD COLUMN IF NOT EXISTS rozn_dn integer, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS cena_efekt numeric(14,2), ADD COLUMN IF NOT EXISTS cena_przejazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_postoj numeric(14,2), ADD COLUMN IF NOT EXISTS cena_konwoj numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_jedn numeric(14,2), ADD COLUMN IF NOT EXISTS cena_dod_1 numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_dod_2 numeric(14,2), ADD COLUMN IF NOT EXISTS cena_dod_3 numeric(14,2);
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS opis text;
-- The gratings packages' stocktaking (MI05DRU01: a year's count of packages by sheet under a
-- stocktaking group; MI05DRU02: one package's lines as counted).
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS czlonek1 text, ADD COLUMN IF NOT EXISTS czlonek2 text, ADD COLUMN IF NOT EXISTS czlonek3 text;
CREATE TABLE IF NOT EXISTS kraty.inw_paczki (id bigserial PRIMARY KEY);
ALTER TABLE kraty.inw_paczki ADD COLUMN IF NOT EXISTS id_mg_grupy_inw bigint, ADD COLUMN IF NOT EXISTS rok integer,
    ADD COLUMN IF NOT EXISTS arkusz integer, ADD COLUMN IF NOT EXISTS id_kr_zlec bigint, ADD COLUMN IF NOT EXISTS id_kr_paczki bigint,
    ADD COLUMN IF NOT EXISTS ilosc_paczka numeric(14,3);
CREATE TABLE IF NOT EXISTS kraty.kr_zlec_dodatki (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_zlec_dodatki ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE kraty.kr_zlec_spec ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE kraty.kr_paczki_spec ADD COLUMN IF NOT EXISTS lporz integer;
CREATE TABLE IF NOT EXISTS kraty.inw_paczki_spec (id bigserial PRIMARY KEY);
ALTER TABLE kraty.inw_paczki_spec ADD COLUMN IF NOT EXISTS id_inw_paczki bigint, ADD COLUMN IF NOT EXISTS id_kr_paczki_spec bigint,
    ADD COLUMN IF NOT EXISTS id_kr_zlec_spec bigint, ADD COLUMN IF NOT EXISTS id_kr_zlec_dodatki bigint,
    ADD COLUMN IF NOT EXISTS ilosc_paczka numeric(14,3);
-- The waste handed over (SR08DRU): the year's sales whose lines carry a waste code, with the
-- transfer card (KPO) number linked to the sale.
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS kod_odpadu text;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS rok_kal smallint;
CREATE TABLE IF NOT EXISTS powiazania (id bigserial PRIMARY KEY);
ALTER TABLE powiazania ADD COLUMN IF NOT EXISTS typ text, ADD COLUMN IF NOT EXISTS id1 bigint, ADD COLUMN IF NOT EXISTS pole1 text,
    ADD COLUMN IF NOT EXISTS wartosc text;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('MA01', 'Deklaracja dowodów magazynowych', 'id, typdo, nazwa, opera, alg_wydruku, i_egzemplarzy, alg_glowki, alg_pozycji', 'mg_dowody', NULL, 'typdo', false, false, 'TBMA01'),
    ('SA01', 'Rejestry sprzedaży', 'id, rejestr, nazwa, format_nr, numeracja, id_mg_magazyny, id_mg_dowody, netto_brutto, b_dekret_fk, id_sl_bank', 'mg_rejestry', NULL, 'rejestr', false, false, 'TBSA01'),
    ('PKPS07', 'Cennik', 'id, data_od, zlepr, id_kontr_perso, id_zallelor_slurz, id_zallelor_slurz2, rozn_dn, opis, cena_efekt, cena_przejazd, cena_postoj, cena_konwoj, cena_jedn, cena_dod_1, cena_dod_2, cena_dod_3', 'zallelor_cennik', NULL, 'id', false, false, 'TBPKPS07'),
    ('MI05', 'Arkusze spisu paczek', 'id, id_mg_grupy_inw, rok, arkusz, id_kr_zlec, id_kr_paczki, ilosc_paczka', 'kraty.inw_paczki', NULL, 'id', false, false, 'TBMI05'),
    ('SR08', 'Przekazane odpady', 'id, nr_faktury, rok_kal, id_kontr_perso', 'mg_sprzedaz', 'EXISTS (SELECT 1 FROM powiazania WHERE typ = ''kpo'' AND id1 = mg_sprzedaz.id)', 'id', false, false, 'TBSR08');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('MA01', 'SA01', 'PKPS07', 'MI05', 'SR08');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|' FROM iksys.a1 WHERE object_name IN ('MA01', 'SA01', 'PKPS07', 'MI05', 'SR08');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1MAG', 'MMMA01', 60), ('MMM1', 'MMM1MAG', 'MMMI05', 61), ('MMM1', 'MMM1SPRZ', 'MMSA01', 62), ('MMM1', 'MMM1SPRZ', 'MMSR08', 63),
    ('MMM1', 'MMM1TRANS', 'MMPKPS07', 64),
    ('TABMA01', NULL, 'MA01', 1), ('TABSA01', NULL, 'SA01', 1), ('TABPKPS07', NULL, 'PKPS07', 1), ('TABMI05', NULL, 'MI05', 1), ('TABSR08', NULL, 'SR08', 1);
-- SR08DRU's year, typed on its panel's tool strip.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES ('SR08_f_rok_kal', 'ToolText', '', NULL, NULL, 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR08', NULL, 'SR08_f_rok_kal', 0);

WITH t (strip, item, tekst, par) AS (VALUES
    ('TBMA01', 'M1MA01DRU01', 'Deklaracja dowodów magazynowych', 'MA01DRU01'),
    ('TBSA01', 'M1SA01DRU01', 'Rejestry sprzedaży', 'SA01DRU01'),
    ('TBPKPS07', 'M1PKPS07DRU', 'Cennik', 'PKPS07DRU'),
    ('TBMI05', 'M1MI05DRU01', 'Arkusz spisu z natury', 'MI05DRU01'),
    ('TBMI05', 'M1MI05DRU02', 'Arkusz spisu z natury paczki', 'MI05DRU02'),
    ('TBSR08', 'M1SR08DRU', 'Roczne zestawienie przekazanych odpadów', 'SR08DRU'),
    ('TBPRP14', 'M1KRATSTATFIN1', 'Statystyka finansowa', 'KRATSTATFIN1'),
    ('TBPRP14', 'M1KRATSTATFIN2', 'Statystyka finansowa', 'KRATSTATFIN2'),
    ('TBPRP14', 'M1KRATSTATFIN3', 'Statystyka finansowa', 'KRATSTATFIN3'),
    ('TBPRP14', 'M1KRSTAT01', 'KRSTAT01', 'KRSTAT01'),
    ('TBPRP14', 'M1KRSTAT02', 'KRSTAT02', 'KRSTAT02'),
    ('TBPRP14', 'M1KRSTAT03', 'KRSTAT03', 'KRSTAT03'),
    ('TBPRP14', 'M1KRATYKONTRNIE', 'KRATYKONTRNIE', 'KRATYKONTRNIE'),
    ('TBPRP14', 'M1REZERWMAT', 'Wykaz materiałów', 'REZERWMAT'),
    ('TBPRP14', 'M1SELBENOBLEDY', 'SELBENOBLEDY', 'SELBENOBLEDY'),
    ('TBOCR02', 'M1OCKONTR', 'Analiza kontrahentów', 'OCKONTR'),
    ('TBOCR02', 'M1RAPORTPRODUKCYJNY', 'RAPORTPRODUKCYJNY', 'RAPORTPRODUKCYJNY'),
    ('TBOCR02', 'M1RAPORTSPECYCJA', 'RAPORTSPECYCJA', 'RAPORTSPECYCJA'),
    ('TBPKPS09', 'M1KARTYDR01', 'KARTYDR01', 'KARTYDR01')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, 'ToolButton', tekst, 'RapGrid', par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT strip, NULL, item, 200 + row_number() OVER (PARTITION BY strip) FROM t;

-- The road cards' and daily work reports' prints (PKPREJ2DRU, PKPREJ3DRU) read their panel's rows
-- (":select" as xxx): the columns they print join the panels' queries where not there yet, and
-- each print stands on its panel's tool strip.
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS godz_od time,
    ADD COLUMN IF NOT EXISTS godz_do time, ADD COLUMN IF NOT EXISTS konto text, ADD COLUMN IF NOT EXISTS godz_ilosc interval,
    ADD COLUMN IF NOT EXISTS godz_nad_ilosc interval, ADD COLUMN IF NOT EXISTS godz_szk_ilosc interval, ADD COLUMN IF NOT EXISTS godz_dyz_ilosc interval,
    ADD COLUMN IF NOT EXISTS godz_noc_ilosc interval, ADD COLUMN IF NOT EXISTS godz_pracy_ogolem interval, ADD COLUMN IF NOT EXISTS godz_efektywnych interval,
    ADD COLUMN IF NOT EXISTS stawka_godz numeric(14,2), ADD COLUMN IF NOT EXISTS godz_postoju_platnego interval,
    ADD COLUMN IF NOT EXISTS godz_postoju_bezplatnego interval, ADD COLUMN IF NOT EXISTS stawka_postoj numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_zmiana_stanowiska interval, ADD COLUMN IF NOT EXISTS stawka_dojazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS stawka_doplaty numeric(14,2);
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint,
    ADD COLUMN IF NOT EXISTS rodzaj_kontr varchar(10), ADD COLUMN IF NOT EXISTS rodzaj_dnia varchar(10), ADD COLUMN IF NOT EXISTS miejsce_pracy text,
    ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS godz_ilosc interval,
    ADD COLUMN IF NOT EXISTS godz_efekt interval, ADD COLUMN IF NOT EXISTS cena_efekt numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_przejazd interval, ADD COLUMN IF NOT EXISTS cena_przejazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_postoj interval, ADD COLUMN IF NOT EXISTS cena_postoj numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_konwoj interval, ADD COLUMN IF NOT EXISTS cena_konwoj numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_geodezja interval, ADD COLUMN IF NOT EXISTS cena_geodezja numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_dod_1 interval, ADD COLUMN IF NOT EXISTS cena_dod_1 numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_dod_2 interval, ADD COLUMN IF NOT EXISTS cena_dod_2 numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_dod_3 interval, ADD COLUMN IF NOT EXISTS cena_dod_3 numeric(14,2),
    ADD COLUMN IF NOT EXISTS godz_awarie_postoj interval, ADD COLUMN IF NOT EXISTS godz_awarie_tank interval,
    ADD COLUMN IF NOT EXISTS godz_awarie_grzanie interval, ADD COLUMN IF NOT EXISTS godz_awarie_1 interval, ADD COLUMN IF NOT EXISTS godz_awarie_2 interval;
WITH c (panel, name, ord) AS (
    SELECT 'PKPREJ2', n, o FROM unnest(ARRAY['numer', 'data', 'id_kontr_perso', 'id_ka_perso', 'id_zallelor_slurz', 'godz_od', 'godz_do',
        'stan_licznika_przed', 'stan_licznika_po', 'konto', 'godz_ilosc', 'godz_nad_ilosc', 'godz_szk_ilosc', 'godz_dyz_ilosc', 'godz_noc_ilosc',
        'godz_pracy_ogolem', 'godz_efektywnych', 'stawka_godz', 'godz_postoju_platnego', 'godz_postoju_bezplatnego', 'stawka_postoj',
        'godz_zmiana_stanowiska', 'stawka_dojazd', 'stawka_doplaty']) WITH ORDINALITY u (n, o)
    UNION ALL
    SELECT 'PKPREJ3', n, o FROM unnest(ARRAY['numer', 'data', 'id_kontr_perso', 'id_zallelor_slurz', 'rodzaj_kontr', 'rodzaj_dnia', 'miejsce_pracy',
        'opis', 'godz_ilosc', 'godz_efekt', 'cena_efekt', 'godz_przejazd', 'cena_przejazd', 'godz_postoj', 'cena_postoj', 'godz_konwoj', 'cena_konwoj',
        'godz_geodezja', 'cena_geodezja', 'godz_dod_1', 'cena_dod_1', 'godz_dod_2', 'cena_dod_2', 'godz_dod_3', 'cena_dod_3', 'godz_awarie_postoj',
        'godz_awarie_tank', 'godz_awarie_grzanie', 'godz_awarie_1', 'godz_awarie_2']) WITH ORDINALITY u (n, o)),
m AS (SELECT c.*, p.id AS id_a1 FROM c JOIN iksys.a1 p ON p.object_name = c.panel
    WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = p.id AND mapping_name = c.name)),
s AS (UPDATE iksys.a1 a SET _select = a._select || x.cols
    FROM (SELECT id_a1, string_agg(', ' || name, '' ORDER BY ord) cols FROM m GROUP BY id_a1) x WHERE a.id = x.id_a1)
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id_a1, 200 + ord, name, name, 'TextBox' FROM m;
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBPKPREJ2'
WHERE object_name = 'PKPREJ2' AND NOT 'TBPKPREJ2' = ANY (string_to_array("ToolStrips", ','));
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PKPREJ2DRU', 'ToolButton', 'Zestawienie kart drogowych', 'RapGrid', 'PKPREJ2DRU'),
    ('M1PKPREJ3DRU', 'ToolButton', 'Zestawienie raportów pracy', 'RapGrid', 'PKPREJ3DRU');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPKPREJ2', NULL, 'M1PKPREJ2DRU', 200), ('TBPKPREJ3', NULL, 'M1PKPREJ3DRU', 200);

-- Shipments of gratings (part 008's PRR06: adding asks for the year on the tool strip, a sent
-- shipment takes only its costs, a sent or returned one is not deleted), each with its deliveries
-- (PRR06KSPEC: a customer's part of the shipment, with its pallets) and their lines (PRR06KPOZ: the
-- packages on the delivery's pallets), opened below their master's row. Their prints: the transport
-- cost split over the shipment's orders by weight (BPRR06DRUK6), the shipment's note (BPRR06DRUK5),
-- the delivery's specifications (BPRR06KSPECDRUK*), the lines' labels and list (BPRR06KPOZDRUK2,
-- BPRR06POZDRUK). The deliveries' and lines' own scripts stay off: at open and row change they paint
-- the delivery's order into a picture panel (PRR06KSPECP 60/61, DrawStringPanel) that no file shows.
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS status smallint NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS waga numeric(14,3);
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki_kontr (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki_kontr ADD COLUMN IF NOT EXISTS id_kr_wysylki bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS dostawa_nr integer, ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS zlepr text,
    ADD COLUMN IF NOT EXISTS waga_kmk numeric(14,3);
CREATE TABLE IF NOT EXISTS kraty.kr_wysylki_palety (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_wysylki_palety ADD COLUMN IF NOT EXISTS id_kr_wysylki_kontr bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS waga numeric(14,3), ADD COLUMN IF NOT EXISTS ciezar numeric(14,3);
ALTER TABLE kraty.kr_wysylki_spec ADD COLUMN IF NOT EXISTS id_kr_wysylki_palety bigint;
ALTER TABLE kraty.kr_paczki ADD COLUMN IF NOT EXISTS ocynk boolean NOT NULL DEFAULT true;
ALTER TABLE kraty.kr_paczki_spec ADD COLUMN IF NOT EXISTS ciezar numeric(14,3);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('PRR06', 'Wysyłki do ocynkowni', 'id, status, rok_kal, datawys, id_kontr, waga, k_transport, k_cynkowania', 'kraty.kr_wysylki', NULL, 'id', false, true, 'TBPRR06'),
    ('PRR06KSPEC', 'Dostawy wysyłki', 'id, id_kr_wysylki, lporz, dostawa_nr, id_kontr_perso, zlepr, waga_kmk', 'kraty.kr_wysylki_kontr', 'id_kr_wysylki = :MASTER.id', 'lporz', false, false, 'TBPRR06KSPEC'),
    ('PRR06KPOZ', 'Pozycje wysyłki', 'id, id_kr_wysylki_palety, id_kr_paczki, id_kr_zlec', '(SELECT ws.id, ws.id_kr_wysylki_palety, ws.id_kr_paczki, p.id_kr_zlec, wp.id_kr_wysylki_kontr FROM kraty.kr_wysylki_spec ws JOIN kraty.kr_wysylki_palety wp ON wp.id = ws.id_kr_wysylki_palety JOIN kraty.kr_paczki p ON p.id = ws.id_kr_paczki) ws', 'id_kr_wysylki_kontr = :MASTER.id', 'id', false, false, 'TBPRR06KPOZ');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRR06', 'PRR06KSPEC', 'PRR06KPOZ');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('MMPRR06', 'MenuItem', 'Wysyłki do ocynkowni', 'OpenTab', 'TABPRR06|', NULL),
    ('PRR06_rok_kal', 'ToolText', '', NULL, NULL, 'Rok'),
    ('M1PRR06KSPEC', 'ToolButton', 'Dostawy wysyłki', 'OpenSpec', 'PRR06D|PRR06KSPEC', NULL),
    ('M1PRR06KPOZ', 'ToolButton', 'Pozycje wysyłki', 'OpenSpec', 'PRR06KSPECD|PRR06KPOZ', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1PROD', 'MMPRR06', 65), ('TABPRR06', NULL, 'PRR06', 1), ('PRR06D', NULL, 'PRR06KSPEC', 1), ('PRR06KSPECD', NULL, 'PRR06KPOZ', 1),
    ('TBPRR06', NULL, 'PRR06_rok_kal', 0), ('TBPRR06', NULL, 'M1PRR06KSPEC', 1), ('TBPRR06KSPEC', NULL, 'M1PRR06KPOZ', 1);
WITH t (strip, item, tekst, par) AS (VALUES
    ('TBPRR06', 'M1BPRR06DRUK5', 'BPRR06DRUK5', 'BPRR06DRUK5'),
    ('TBPRR06', 'M1BPRR06DRUK6', 'Koszty transportu', 'BPRR06DRUK6'),
    ('TBPRR06KSPEC', 'M1BPRR06KSPECDRUK2', 'BPRR06KSPECDRUK2', 'BPRR06KSPECDRUK2'),
    ('TBPRR06KSPEC', 'M1BPRR06KSPECDRUK2EN', 'BPRR06KSPECDRUK2EN', 'BPRR06KSPECDRUK2EN'),
    ('TBPRR06KSPEC', 'M1BPRR06KSPECDRUK3', 'BPRR06KSPECDRUK3', 'BPRR06KSPECDRUK3'),
    ('TBPRR06KSPEC', 'M1BPRR06KSPECDRUK3EN', 'BPRR06KSPECDRUK3EN', 'BPRR06KSPECDRUK3EN'),
    ('TBPRR06KSPEC', 'M1BPRR06KSPECDRUK3R', 'BPRR06KSPECDRUK3R', 'BPRR06KSPECDRUK3R'),
    ('TBPRR06KPOZ', 'M1BPRR06KPOZDRUK2', 'BPRR06KPOZDRUK2', 'BPRR06KPOZDRUK2'),
    ('TBPRR06KPOZ', 'M1BPRR06POZDRUK', 'BPRR06POZDRUK', 'BPRR06POZDRUK')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, 'ToolButton', tekst, 'RapGrid', par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT strip, NULL, item, 200 + row_number() OVER (PARTITION BY strip) FROM t;

-- The stocktaking differences' summary (MI04DRU02) groups its panel's rows (":select") by group,
-- warehouse and stocktaking day: these join MI04's query.
UPDATE iksys.a1 SET _select = _select || ', (SELECT magazyn FROM mg_magazyny WHERE id = g.id_mg_magazyny) AS magazyn, g.d_inw' WHERE object_name = 'MI04';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, (VALUES (210, 'magazyn'), (211, 'd_inw')) c (lp, name) WHERE a.object_name = 'MI04';
-- The outside production orders' prints (BPRO01ZC: the order with its project, machines and
-- lines; BPRO01ZC1_OUT) read the order OR02's id.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MI04DRU02', 'ToolButton', 'RÓŻNICE INWENTARYZACYJNE', 'RapGrid', 'MI04DRU02'),
    ('M1BPRO01ZC', 'ToolButton', 'BPRO01ZC', 'RapGrid', 'BPRO01ZC'),
    ('M1BPRO01ZC1_OUT', 'ToolButton', 'BPRO01ZC1_OUT', 'RapGrid', 'BPRO01ZC1_OUT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMI04', NULL, 'M1MI04DRU02', 200), ('TBOR02', NULL, 'M1BPRO01ZC', 200), ('TBOR02', NULL, 'M1BPRO01ZC1_OUT', 201);

-- The items' dictionary (part 008's MS01: a new item needs the distinguisher chosen on the tool strip,
-- its index must fit the distinguisher's length and pattern, an item used on a document is not
-- deleted; at open the gratings tabs are hidden for other firms) and an item's bar codes below it
-- (MS01KK: its label printer). Prints: the dictionary (MS01DRU01, the panel's rows) and a bar code's
-- label (MS01KKDRU, with the label offsets kept per user in kody_kreskowe).
CREATE TABLE IF NOT EXISTS mg_aslin (id bigserial PRIMARY KEY);
ALTER TABLE mg_aslin ADD COLUMN IF NOT EXISTS aslin text, ADD COLUMN IF NOT EXISTS indeks_min integer, ADD COLUMN IF NOT EXISTS indeks_max integer,
    ADD COLUMN IF NOT EXISTS indeks_regex text;
CREATE TABLE IF NOT EXISTS mg_grupy (id bigserial PRIMARY KEY);
ALTER TABLE mg_grupy ADD COLUMN IF NOT EXISTS kods text;
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS st_vat text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS id_mg_grupy bigint, ADD COLUMN IF NOT EXISTS kod_kreskowy text, ADD COLUMN IF NOT EXISTS id_sl_vat bigint,
    ADD COLUMN IF NOT EXISTS pkwiu text;
CREATE TABLE IF NOT EXISTS mg_kody_kreskowe (id bigserial PRIMARY KEY);
ALTER TABLE mg_kody_kreskowe ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS kod_kreskowy text;
CREATE TABLE IF NOT EXISTS kody_kreskowe (id bigserial PRIMARY KEY);
ALTER TABLE kody_kreskowe ADD COLUMN IF NOT EXISTS algorytm text, ADD COLUMN IF NOT EXISTS user_name text, ADD COLUMN IF NOT EXISTS drukarka text,
    ADD COLUMN IF NOT EXISTS dx numeric, ADD COLUMN IF NOT EXISTS dy numeric, ADD COLUMN IF NOT EXISTS szerokosc numeric,
    ADD COLUMN IF NOT EXISTS wysokosc numeric, ADD COLUMN IF NOT EXISTS napis1 boolean, ADD COLUMN IF NOT EXISTS napis_dy numeric,
    ADD COLUMN IF NOT EXISTS napis2 boolean, ADD COLUMN IF NOT EXISTS napis2_dy numeric;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('MS01', 'Słownik indeksów', 'id, id_mg_aslin, id_mg_grupy, indek, kod_kreskowy, id_mg_jmiar, nazwa, id_sl_vat, pkwiu', 'mg_slin', NULL, 'indek', false, true, 'TBMS01'),
    ('MS01KK', 'Kody kreskowe', 'id, id_mg_slin, kod_kreskowy', 'mg_kody_kreskowe', 'id_mg_slin = :MASTER.id', 'id', false, true, 'TBMS01KK');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('MS01', 'MS01KK');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMMS01', 'MenuItem', 'Słownik indeksów', 'OpenTab', 'TABMS01|', NULL, NULL),
    ('MS01_id_mg_aslin', 'ToolCombo', '', '', '', 'SELECT id AS v, aslin AS k FROM mg_aslin ORDER BY aslin', 'Wyróżnik'),
    ('M1MS01KK', 'ToolButton', 'Kody kreskowe', 'OpenSpec', 'MS01D|MS01KK', NULL, NULL),
    ('M1MS01DRU01', 'ToolButton', 'Słownik indeksów', 'RapGrid', 'MS01DRU01', NULL, NULL),
    ('M1MS01KKDRU', 'ToolButton', 'MS01KKDRU', 'RapGrid', 'MS01KKDRU', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1MAG', 'MMMS01', 66), ('TABMS01', NULL, 'MS01', 1), ('MS01D', NULL, 'MS01KK', 1),
    ('TBMS01', NULL, 'MS01_id_mg_aslin', 0), ('TBMS01', NULL, 'M1MS01KK', 1), ('TBMS01', NULL, 'M1MS01DRU01', 200),
    ('TBMS01KK', NULL, 'M1MS01KKDRU', 200);

-- The season tickets' check against the notices (WERYFABMAN, beside the parking zones' reports on
-- SR06): the month's subscription lines of the sales (index 1T, 1M, S0, S1) with the plate number
-- kept for each line in mg_serie, bearer tickets and the SPA register left out.
CREATE TABLE IF NOT EXISTS mg_serie (id bigserial PRIMARY KEY);
ALTER TABLE mg_serie ADD COLUMN IF NOT EXISTS id_mg_velsavik_pozycje bigint, ADD COLUMN IF NOT EXISTS nr_rejestracyjny text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS d_od date, ADD COLUMN IF NOT EXISTS d_do date;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS d_sprzedazy date, ADD COLUMN IF NOT EXISTS time_add timestamp;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1WERYFABMAN', 'ToolButton', 'Weryfikacja abonamentów z zawiadomieniami', 'RapGrid', 'WERYFABMAN');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR06', NULL, 'M1WERYFABMAN', 200);
