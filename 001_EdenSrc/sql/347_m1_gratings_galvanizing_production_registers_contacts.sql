-- M1's gratings (kraty), galvanizing (ocynk) and production (produkcja) tables that reached scripts read and nothing
-- filled: the registers a user keeps are added on their panels (TBSTD, a new row's id from its table's
-- sequence, a detail's key its master's); what the galvanizing plant still has to unload is a view of the hung goods.
-- The tables still unfilled are named in README.md under "M1: tables nothing fills".
-- written from their callers: 017 TelnoLin/PRS02DRU.cs; 008 CalleMex/PRR01.A06.cs, PRR08.cs, PRR06KSPEC.cs,
-- LanraVan/PRR08_find.cs, PRR01_id_kontr_perso.cs, CalleMex/PRR01.A10_A11_A13.cs, PRR01OS_KR.cs, CvMagazyn/OCR02_id_kontr_perso.cs,
-- OcFunkcje/BOCR04STOP.cs, BOCR04SPEC.cs, BOCR03G.cs, BOCR06G.cs, LantaRex/OCR06.cs, MelvaRia/PRO11A.cs;
-- 015 Zakup/ZESTWYSFAZ.cs; 017 OCWydruki/BOCR01ZLECENIE.cs, ProdukcjaRap/BPRO01ZC1_OUT.cs, PRODKARTY.A90.cs;
-- 001 Gui/EdenControlsEventMethods.OpenMailAndOpenForm.cs (the offer's first contact's e-mail), Gui/Controls/MyControlPanel.cs

-- The gratings' production workers (PRS02): added with the login and password their cards (PRS02DRU) print as a bar code.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips",
    _select = _select || ', login, haslo' WHERE object_name = 'PRS02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, (VALUES (4, 'login'), (5, 'haslo')) c (lp, name) WHERE a.object_name = 'PRS02';

-- The gratings' calculation parameters (PRS04SPEC, edited since 164): a panel's columns left open on a locked offer
-- (display by nazwa_pola, PRR01's and its tabs' A-routines) are added and deleted as well.
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'PRS04SPEC';

-- The returns from the galvanizing plant (PRR08), own script on: adding asks for the year typed on the tool strip
-- (PRR08_rok_kal, "." is none; a new return takes it), a confirmed return (status 1) is neither edited (but for its
-- transport cost) nor deleted; the columns PRR08_find lists. ZESTWYSFAZ's returns' transport reads them.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, av_algor = true, "ToolStrips" = 'TBSTD,' || "ToolStrips",
    _select = _select || ', rok_kal, lporz, datautw, datapow, nr_rejestracyjny, id_kontr, id_kontroler, wyjazd, opis, id_kurier, nr_przesylki, waga'
WHERE object_name = 'PRR08';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 3 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    unnest(string_to_array('rok_kal, lporz, datautw, datapow, nr_rejestracyjny, id_kontr, id_kontroler, wyjazd, opis, id_kurier, nr_przesylki, waga', ', '))
    WITH ORDINALITY c (name, lp) WHERE a.object_name = 'PRR08';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('rok_kal', 'Param', ':PRR08_rok_kal'), ('status', 'Select', 'SELECT 0')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR08' AND a2.mapping_name = v.c;

-- A shipment's deliveries (PRR06KSPEC below the shipment, own script off: it paints into a panel shown nowhere),
-- added under it for a customer, the pallet screen's master.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'PRR06KSPEC';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'PRR06KSPEC' AND a2.mapping_name = 'id_kontr_perso';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRR06KSPEC' AND a2.mapping_name = 'id_kr_wysylki';

-- The contact persons of a gratings offer (PRR01_KONTAKT, kraty.kro_os_kontakt, which PRR01's save and the
-- contractor's choice refresh and the host's mail takes its address from) and of a galvanizing offer (OC_KONTAKT,
-- ocynk.oc_kontakt, printed on the order letter BOCR01ZLECENIE), below their offer by a button, as an own order's
-- OR01KONTAKT: the contractor's contact person (kontr_os_kontakt) by its id.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRR01_KONTAKT', 'Osoby do kontaktu', 'id, id_kro_zlec, id_kontr_os_kontakt', 'kraty.kro_os_kontakt', 'id_kro_zlec = :MASTER.id', 'id',
        true, true, true, false, 'TBSTD'),
    ('OC_KONTAKT', 'Osoby do kontaktu', 'id, id_oc_oferta, id_kontr_os_kontakt', 'ocynk.oc_kontakt', 'id_oc_oferta = :MASTER.id', 'id',
        true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.lp = 1 THEN 'NextVal' WHEN c.lp = 2 THEN 'Master' END,
    CASE WHEN c.lp = 1 THEN split_part(a._from, ' ', 1) || '_id_seq' WHEN c.lp = 2 THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('PRR01_KONTAKT', 'OC_KONTAKT');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PRR01KONTAKT', 'ToolButton', 'Osoby do kontaktu', 'OpenSpec', 'PRR01KD|PRR01_KONTAKT'),
    ('M1OCR01KONTAKT', 'ToolButton', 'Osoby do kontaktu', 'OpenSpec', 'OCR01KD|OC_KONTAKT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRR01', NULL, 'M1PRR01KONTAKT', 11), ('PRR01KD', NULL, 'PRR01_KONTAKT', 1),
    ('TBOCR01', NULL, 'M1OCR01KONTAKT', 11), ('OCR01KD', NULL, 'OC_KONTAKT', 1);

-- A hanging's recipe (OCR06RECEPTURA below the traverses to send, own script on: it draws the traverse's number):
-- the times, speeds and flags its export to the line's automation (BOCR03G, BOCR06G) writes, entered for the hanging.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true WHERE object_name = 'OCR06RECEPTURA';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('id', 'NextVal', 'ocynk.oc_podwieszanie_receptura_id_seq'), ('id_oc_podwieszanie', 'Master', 'id')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR06RECEPTURA' AND a2.mapping_name = v.c;

-- What a hanging still has to unload (BOCR04STOP refuses the unloading's end while any): the goods hung on its
-- traverse and not yet unloaded, as OCR04SPEC lists them.
CREATE OR REPLACE VIEW ocynk.do_odwieszenia AS
    SELECT id, id_oc_podwieszanie, id_oc_przyjecie_spec, nazwa, ilosc, ilosc_kg FROM ocynk.oc_podwieszanie_spec_na_trawersie;

-- The harness customers' parts (PRO11A, own script off), added and edited as the harness projects PRO11B are.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'PRO11A';

-- The harness baskets (the basket a harness customer's project goes into, BPRO01ZC1_OUT) under M1's Słowniki, and a
-- project's opening balance (its material cost and net sales from before, PRODKARTY's totals) below the project on PRO00
-- (button "Bilans otwarcia"): the plainest panels, each of its table's columns.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('M1SLPRODUKCJA_WIAZKI_KOSZYK', 'Koszyki wiązek', 'id, nr_klient, nazwa_projektu, koszyk', 'produkcja.wiazki_koszyk', NULL, 'id',
        true, true, true, false, 'TBSTD'),
    ('PRO00BO', 'Bilans otwarcia', 'id, id_projekt, koszt_mat, sprz_netto', 'produkcja.projekt_bo', 'id_projekt = :MASTER.id', 'id',
        true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.lp = 1 THEN 'NextVal' WHEN c.name = 'id_projekt' THEN 'Master' END,
    CASE WHEN c.lp = 1 THEN a._from || '_id_seq' WHEN c.name = 'id_projekt' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('M1SLPRODUKCJA_WIAZKI_KOSZYK', 'PRO00BO');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMM1SLPRODUKCJA_WIAZKI_KOSZYK', 'MenuItem', 'Koszyki wiązek', 'OpenTab', 'TABM1SLPRODUKCJA_WIAZKI_KOSZYK|'),
    ('M1PRO00BO', 'ToolButton', 'Bilans otwarcia', 'OpenSpec', 'PRO00BOD|PRO00BO');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1SLOW', 'MMM1SLPRODUKCJA_WIAZKI_KOSZYK', 140), ('TABM1SLPRODUKCJA_WIAZKI_KOSZYK', NULL, 'M1SLPRODUKCJA_WIAZKI_KOSZYK', 1),
    ('TBPRO00', NULL, 'M1PRO00BO', 103), ('PRO00BOD', NULL, 'PRO00BO', 1);

-- A new row of each panel that now adds takes its id from its table's sequence.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = v.s FROM iksys.a1 a,
    (VALUES ('PRS02', 'kraty.kr_pracownicy_id_seq'), ('PRS04SPEC', 'kraty.parametry_kalkulacji_spec_id_seq'),
        ('PRR08', 'kraty.kr_wysylki_powrot_id_seq'), ('PRR06KSPEC', 'kraty.kr_wysylki_kontr_id_seq'),
        ('PRO11A', 'produkcja.wiazki_klient_id_seq')) v (o, s)
WHERE a.id = a2.id_a1 AND a.object_name = v.o AND a2.mapping_name = 'id';
