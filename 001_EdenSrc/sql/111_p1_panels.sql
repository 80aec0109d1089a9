-- Module form MMP1 (P1 Kadry i płace): its menu, the tabs and panels the jobs of parts 010
-- (Algor.P1) and 016 (Report.H1) run on, and the items that start them (RunAlgor with the
-- script and routine, RapGrid with the report, the host's own e-declaration and payroll-document
-- handlers, OpenSpec for a specification). Panels whose own scripts the host runs (before a save
-- or an add, on a row change) have av_algor; field rules are bound by their column's cv_algor.

-- The payroll documents PlaceDokum stores (one PDF per employee and month) and PlaceDokumMail marks as sent.
CREATE TABLE IF NOT EXISTS place_dokum (id bigserial PRIMARY KEY, rok integer, mc integer, id_pl_listy bigint, id_pl_listy_spec bigint,
    id_pl_bpeditb bigint, id_e_deklaracje bigint, imie text, nazwisko text, nr_prac text, id_ka_umowy bigint, id_ka_perso bigint,
    pesel text, kategoria text, pathfile text, namefile text, email text, osoba text, data_utworz date, nr_listy integer,
    nazwa_listy text, dane bytea, par text, podpis_elektroniczny text, mail_wyslany boolean, data_wyslany date);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR01', 'Pracownicy', 'id, nr_prac, nazwisko, imie, zlec', 'ka_perso', NULL, 'nr_prac', true, true, true, false, 'TBSTD,TBHR01'),
    ('HR01D1A', 'Przebieg pracy', 'id, id_ka_perso, nazwa_firmy, miejsc, d_od, d_do', 'ka_przebieg_pracy', NULL, 'id', true, true, true, false, 'TBSTD,TBHR01D1A'),
    ('HR01D1C', 'Świadectwa i egzaminy', 'id, d_egzamin, d_waznosci', 'ka_ew_swiad', NULL, 'id', true, true, true, false, 'TBSTD'),
    ('HR11T', 'Umowy', 'id, id_ka_perso', 'ka_umowy', NULL, 'id', true, true, true, false, 'TBSTD,TBHR11T'),
    ('HR11WT', 'Wydruki umowy', 'id, id_ka_umowy, d_oblicz', 'ka_wydruki', 'id_ka_umowy = :MASTER.id', 'id', true, true, true, false, 'TBHR11WT'),
    ('HR11SOD', 'Angaże', 'id, id_ka_umowy', 'ka_angaze', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('HR11P1', 'Podatki i składki', 'id, id_ka_umowy, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2, zus_podstawa, d_od', 'pl_podatki', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('HR11N5', 'Urlopy planowane', 'id, id_ka_umowy, rok', 'ka_urlopy_plan', 'id_ka_umowy = :MASTER.id', 'id', true, true, true, true, 'TBSTD,HR11N5TS'),
    ('HR05V2', 'Okresy zatrudnienia', 'id, to_char(d_start, ''YYYY-MM'') AS okr_zatr', 'ka_umowy', NULL, 'id', false, false, false, false, 'TBHR05V2'),
    ('HR20C', 'Delegacje', 'id, kurs, rozliczona, kwota_pln, data_rozliczenia', 'delegacje', NULL, 'id', true, true, true, false, 'TBSTD'),
    ('HS20', 'Przeglądarka', 'id, widok, mapping_name', 'ka_przegladarka', NULL, 'id', true, true, true, false, 'TBSTD,TBHS20'),
    ('PN01', 'Listy płac', 'id, nr_listy, status', 'pl_listy', NULL, 'nr_listy', true, true, true, false, 'TBSTD,TBPN01'),
    ('PN02S', 'Wypłaty listy', 'id, id_pl_listy', 'pl_bpeditb', 'id_pl_listy = :MASTER.id', 'id', true, true, true, false, 'TBPN02S'),
    ('PN01S', 'Specyfikacje list płac', 'id, nazwa, status_spec', 'pl_listy_spec', 'id_pl_listy = :MASTER.id', 'id', true, true, true, false, 'TBSTD,TBPN01S'),
    ('PA12', 'Korekty archiwum płac', 'id, id_ka_umowy, id_ka_umowa, id_pl_bparch', 'pl_bparch_kor', NULL, 'id', true, true, true, true, 'TBSTD'),
    ('PR14C', 'Nieobecności', 'id, id_pl_bpeditb, rok, mc', 'ka_kurchb', NULL, 'id', true, true, true, false, 'TBSTD'),
    ('PIT11T', 'Deklaracje PIT-11', 'id, pesel, save, waliduj', 'pl_pit11_2013', NULL, 'id', true, true, true, false, 'TBSTD,TBPIT11T'),
    ('PLACEDOKUM', 'Dokumenty płacowe', 'id, id_ka_perso, rok, mc, nazwisko, imie, email, pathfile, mail_wyslany', 'place_dokum', NULL, 'id', false, false, true, false, 'TBPLACEDOKUM'),
    ('E_DEKLARACJE', 'E-deklaracje', 'id, id_e_deklaracje_conf, xml_save, xml_valid, xml_signed, serwer_prod', 'e_deklaracje', NULL, 'id', true, true, true, false, 'TBSTD,TBE_DEKLARACJE'),
    ('AO03B', 'Formularze e-deklaracji', 'id, id_e_deklaracje_typ', 'e_deklaracje_conf', NULL, 'id', true, true, true, false, 'TBSTD,TBAO03B'),
    ('MMP1RAPKADRY', 'Raporty kadrowe', 'id, nr_prac, nazwisko, imie', 'ka_perso', NULL, 'nr_prac', false, false, false, false, 'TBMMP1RAP');

-- The columns the scripts and reports read; kurs and d_waznosci run their field rules (HR20C_kurs, HR01D1C_d_waznosci).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', (a.object_name, s.name) IN (('HR20C', 'kurs'), ('HR01D1C', 'd_waznosci'))
FROM iksys.a1 a, unnest(string_to_array(CASE a.object_name WHEN 'HR05V2' THEN 'id, okr_zatr' ELSE a._select END, ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name IN ('HR01', 'HR01D1A', 'HR01D1C', 'HR11T', 'HR11WT', 'HR11SOD', 'HR11P1', 'HR11N5', 'HR05V2', 'HR20C', 'HS20', 'PN01', 'PN02S',
    'PN01S', 'PA12', 'PR14C', 'PIT11T', 'PLACEDOKUM', 'E_DEKLARACJE', 'AO03B', 'MMP1RAPKADRY');

-- Menu items (sub-menus: Kadry, Płace, E-deklaracje, Harmonogramy, Raporty; a sub-menu's items come after
-- it in lpfor, as the menu is read) and the jobs the form itself runs.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1KADRY', 'MenuItem', 'Kadry', NULL, NULL),
    ('MMP1HR01', 'MenuItem', 'Pracownicy', 'OpenTab', 'TABHR01|'),
    ('MMP1HR01D1A', 'MenuItem', 'Przebieg pracy', 'OpenTab', 'TABHR01D1A|'),
    ('MMP1HR01D1C', 'MenuItem', 'Świadectwa i egzaminy', 'OpenTab', 'TABHR01D1C|'),
    ('MMP1HR11T', 'MenuItem', 'Umowy', 'OpenTab', 'TABHR11T|'),
    ('MMP1HR11SOD', 'MenuItem', 'Angaże', 'OpenTab', 'TABHR11SOD|'),
    ('MMP1HR05V2', 'MenuItem', 'Okresy zatrudnienia', 'OpenTab', 'TABHR05V2|'),
    ('MMP1HR20C', 'MenuItem', 'Delegacje', 'OpenTab', 'TABHR20C|'),
    ('MMP1HS20', 'MenuItem', 'Przeglądarka', 'OpenTab', 'TABHS20|'),
    ('MMP1BHF01', 'MenuItem', 'Bilans otwarcia urlopów', 'RunAlgor', 'BHF01|0'),
    ('MMP1PLACE', 'MenuItem', 'Płace', NULL, NULL),
    ('MMP1PN01', 'MenuItem', 'Listy płac', 'OpenTab', 'TABPN01|'),
    ('MMP1PR14C', 'MenuItem', 'Nieobecności', 'OpenTab', 'TABPR14C|'),
    ('MMP1PA12', 'MenuItem', 'Korekty archiwum płac', 'OpenTab', 'TABPA12|'),
    ('MMP1PLACEDOKUM', 'MenuItem', 'Dokumenty płacowe', 'OpenTab', 'TABPLACEDOKUM|'),
    ('MMP1RCPIMP', 'MenuItem', 'Wczytanie RCP', 'RunAlgor', 'RCPIMP|0'),
    ('MMP1EDEKL', 'MenuItem', 'E-deklaracje', NULL, NULL),
    ('MMP1E_DEKLARACJE', 'MenuItem', 'E-deklaracje', 'OpenTab', 'TABE_DEKLARACJE|'),
    ('MMP1AO03B', 'MenuItem', 'Formularze e-deklaracji', 'OpenTab', 'TABAO03B|'),
    ('MMP1PIT11T', 'MenuItem', 'Deklaracje PIT-11', 'OpenTab', 'TABPIT11T|'),
    ('MMP1HARM', 'MenuItem', 'Harmonogramy', NULL, NULL),
    ('MMP1BHH04', 'MenuItem', 'Generowanie harmonogramów planowanych', 'RunAlgor', 'BHH04|0'),
    ('MMP1RAPORTY', 'MenuItem', 'Raporty', NULL, NULL),
    ('MMP1RAP', 'MenuItem', 'Raporty kadrowe', 'OpenTab', 'TABMMP1RAPKADRY|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', NULL, 'MMP1KADRY', 1), ('MMP1', NULL, 'MMP1PLACE', 2), ('MMP1', NULL, 'MMP1EDEKL', 3), ('MMP1', NULL, 'MMP1HARM', 4), ('MMP1', NULL, 'MMP1RAPORTY', 5),
    ('MMP1', 'MMP1KADRY', 'MMP1HR01', 11), ('MMP1', 'MMP1KADRY', 'MMP1HR01D1A', 12), ('MMP1', 'MMP1KADRY', 'MMP1HR01D1C', 13), ('MMP1', 'MMP1KADRY', 'MMP1HR11T', 14),
    ('MMP1', 'MMP1KADRY', 'MMP1HR11SOD', 15), ('MMP1', 'MMP1KADRY', 'MMP1HR05V2', 17), ('MMP1', 'MMP1KADRY', 'MMP1HR20C', 18),
    ('MMP1', 'MMP1KADRY', 'MMP1HS20', 19), ('MMP1', 'MMP1KADRY', 'MMP1BHF01', 20),
    ('MMP1', 'MMP1PLACE', 'MMP1PN01', 21), ('MMP1', 'MMP1PLACE', 'MMP1PR14C', 24),
    ('MMP1', 'MMP1PLACE', 'MMP1PA12', 25), ('MMP1', 'MMP1PLACE', 'MMP1PLACEDOKUM', 26), ('MMP1', 'MMP1PLACE', 'MMP1RCPIMP', 27),
    ('MMP1', 'MMP1EDEKL', 'MMP1E_DEKLARACJE', 31), ('MMP1', 'MMP1EDEKL', 'MMP1AO03B', 32), ('MMP1', 'MMP1EDEKL', 'MMP1PIT11T', 33),
    ('MMP1', 'MMP1HARM', 'MMP1BHH04', 41),
    ('MMP1', 'MMP1RAPORTY', 'MMP1RAP', 51);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMP1' AND object_name = 'MMWYLOGUJ';

-- Each tab holds its panel; a specification's dalvofen holds the panel OpenSpec opens under its master.
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1 WHERE object_name IN ('HR01', 'HR01D1A', 'HR01D1C', 'HR11T', 'HR11SOD', 'HR11P1',
    'HR05V2', 'HR20C', 'HS20', 'PN01', 'PA12', 'PR14C', 'PIT11T', 'PLACEDOKUM', 'E_DEKLARACJE', 'AO03B', 'MMP1RAPKADRY');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR11WTD', NULL, 'HR11WT', 1), ('PN02SD', NULL, 'PN02S', 1);
-- A contract's planned leave opens in the window of the contracts' current row (OpenSpec), whose opening
-- runs the panel's A01 (its fonts and masks) before its A03 draws the sums; a new row is the contract's.
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR11N5D', NULL, 'HR11N5', 1);
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11N5' AND a2.mapping_name = 'id_ka_umowy';

-- The panels' tool strips: scripts (RunAlgor "NAME|routine"), reports (RapGrid "REPORT"), the host's handlers.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR01BHR01Z', 'ToolButton', 'Dopisz do zleceniobiorców', 'RunAlgor', 'BHR01Z|0'),
    ('TBHR01D1ADRU', 'ToolButton', 'Przebieg historii zatrudnienia', 'RapGrid', 'BHR01D1ADRU'),
    ('TBHR11TWYDRUKI', 'ToolButton', 'Wydruki umowy', 'OpenSpec', 'HR11WTD|HR11WT'),
    ('TBHR11TURLOPY', 'ToolButton', 'Urlopy planowane', 'OpenSpec', 'HR11N5D|HR11N5'),
    ('TBHR11WDRU', 'ToolButton', 'Wydruk z szablonu', 'RunAlgor', 'HR11WDRU|0'),
    ('HR11N5_rok', 'ToolText', NULL, NULL, NULL),
    ('TBHR05V2KARTA', 'ToolButton', 'Karta urlopowa', 'RapGrid', 'BHR11N1PDRU'),
    ('TBHS20BHS20C', 'ToolButton', 'Wyczyść selekcje widoku', 'RunAlgor', 'BHS20C|0'),
    ('TBHS20BHS22ROKMC', 'ToolButton', 'Rok i miesiąc okresu', 'RunAlgor', 'BHS22ROKMC|0'),
    ('TBPN01BPN01B2', 'ToolButton', 'Odblokuj listę', 'RunAlgor', 'BPN01B2|0'),
    ('TBPN01WYPLATY', 'ToolButton', 'Wypłaty', 'OpenSpec', 'PN02SD|PN02S'),
    ('TBPN02SBPN02SK', 'ToolButton', 'Kompletacja listy', 'RunAlgor', 'BPN02SK|0'),
    ('TBPN01SBPN01BS2', 'ToolButton', 'Odblokuj specyfikację', 'RunAlgor', 'BPN01BS2|0'),
    ('TBPIT11EXPXML', 'ToolButton', 'Eksport PIT-11 do XML', 'RunAlgor', 'PIT11EXPXML|0'),
    ('TBPLACEDOKUM1', 'ToolButton', 'Dokumenty z list płac', 'PlaceDokum', '1'),
    ('TBPLACEDOKUM2', 'ToolButton', 'Dokumenty z wypłat', 'PlaceDokum', '2'),
    ('TBPLACEDOKUM3', 'ToolButton', 'Dokumenty roczne RMUA', 'PlaceDokum', '3'),
    ('TBPLACEDOKUMMAIL', 'ToolButton', 'Wyślij mailem', 'PlaceDokumMail', ''),
    ('TBPLACEDOKUMSHOW', 'ToolButton', 'Pokaż dokument', 'PlaceDokumShow', ''),
    ('TBEDEKXML', 'ToolButton', 'Zapisz XML', 'RunAlgor', 'E_DEKLARACJE_XML|1'),
    ('TBEDEKPODPISZ', 'ToolButton', 'Podpisz deklaracje', 'RunAlgor', 'E_DEKLARACJE_SIGNING|1'),
    ('TBEDEKUSUNPODPISY', 'ToolButton', 'Usuń podpisy', 'RunAlgor', 'E_DEKLARACJE_SIGNING|5'),
    ('TBEDEKTESTWYSLIJ', 'ToolButton', 'Test serwera', 'RunAlgor', 'E_DEKLARACJE_SERVER_TEST|1'),
    ('TBEDEKTESTUPO', 'ToolButton', 'Sprawdź status w serwerze', 'RunAlgor', 'E_DEKLARACJE_SERVER_TEST|2'),
    ('TBEDEKOPEN', 'ToolButton', 'Pokaż deklarację', 'OpenEdeklaracja', ''),
    ('TBEDEKPRINT', 'ToolButton', 'Drukuj deklarację', 'PrintEdeklaracja', ''),
    ('TBEDEKOPENUPO', 'ToolButton', 'Pokaż UPO', 'OpenUpo', ''),
    ('TBEDEKPRINTUPO', 'ToolButton', 'Drukuj UPO', 'PrintUpo', ''),
    ('TBEDEKXLS', 'ToolButton', 'Eksport do Excela', 'EdeklaracjeXlsExp', ''),
    ('TBAO03BADDXSD', 'ToolButton', 'Dodaj XSD', 'AddXsd', ''),
    ('TBAO03BSHOWXSD', 'ToolButton', 'Pokaż XSD', 'ShowXsd', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR01', NULL, 'TBHR01BHR01Z', 1), ('TBHR01D1A', NULL, 'TBHR01D1ADRU', 1), ('TBHR11T', NULL, 'TBHR11TWYDRUKI', 1), ('TBHR11T', NULL, 'TBHR11TURLOPY', 2), ('TBHR11WT', NULL, 'TBHR11WDRU', 1),
    ('HR11N5TS', NULL, 'HR11N5_rok', 1), ('TBHR05V2', NULL, 'TBHR05V2KARTA', 1), ('TBHS20', NULL, 'TBHS20BHS20C', 1), ('TBHS20', NULL, 'TBHS20BHS22ROKMC', 2),
    ('TBPN01', NULL, 'TBPN01BPN01B2', 1), ('TBPN01', NULL, 'TBPN01WYPLATY', 2), ('TBPN02S', NULL, 'TBPN02SBPN02SK', 1), ('TBPN01S', NULL, 'TBPN01SBPN01BS2', 1),
    ('TBPIT11T', NULL, 'TBPIT11EXPXML', 1),
    ('TBPLACEDOKUM', NULL, 'TBPLACEDOKUM1', 1), ('TBPLACEDOKUM', NULL, 'TBPLACEDOKUM2', 2), ('TBPLACEDOKUM', NULL, 'TBPLACEDOKUM3', 3),
    ('TBPLACEDOKUM', NULL, 'TBPLACEDOKUMMAIL', 4), ('TBPLACEDOKUM', NULL, 'TBPLACEDOKUMSHOW', 5),
    ('TBE_DEKLARACJE', NULL, 'TBEDEKXML', 1), ('TBE_DEKLARACJE', NULL, 'TBEDEKPODPISZ', 2), ('TBE_DEKLARACJE', NULL, 'TBEDEKUSUNPODPISY', 3),
    ('TBE_DEKLARACJE', NULL, 'TBEDEKTESTWYSLIJ', 4), ('TBE_DEKLARACJE', NULL, 'TBEDEKTESTUPO', 5), ('TBE_DEKLARACJE', NULL, 'TBEDEKOPEN', 6),
    ('TBE_DEKLARACJE', NULL, 'TBEDEKPRINT', 7), ('TBE_DEKLARACJE', NULL, 'TBEDEKOPENUPO', 8), ('TBE_DEKLARACJE', NULL, 'TBEDEKPRINTUPO', 9),
    ('TBE_DEKLARACJE', NULL, 'TBEDEKXLS', 10), ('TBAO03B', NULL, 'TBAO03BADDXSD', 1), ('TBAO03B', NULL, 'TBAO03BSHOWXSD', 2);

-- The HR reports (part 016) on the report panel, each by its class name; captions are the reports' own titles.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TBMMP1RAP' || r, 'ToolButton', t, 'RapGrid', r FROM (VALUES
    ('BADANLEK', 'Badania lekarskie'), ('BRYGADPOW', 'Powołanie brygadzisty'), ('KADRYWYPOSAZENIE', 'Wyposażenie'),
    ('ODINNA', 'Wniosek o odprawę'), ('ODPOSMIERT', 'Wniosek o odprawę pośmiertną'), ('RAPORT3', 'Planowanie harmonogramów 4-brygadowych'),
    ('RAPORTSLAKAD1', 'Umowy zbiorczo dla wszystkich pracowników we wszystkich okresach'), ('RCPCZAS', 'Czas pracy RCP'),
    ('ROZUMCZAS', 'Rozwiązanie umowy'), ('SKIERBADFALCK', 'Skierowanie na badania lekarskie'), ('SODMJ', 'SOD MJ'),
    ('STANURLOP', 'Urlop do wykorzystania'), ('STANZATRUDN', 'Wykaz osób zatrudnionych'), ('SWIADPRACY2', 'Świadectwo pracy'),
    ('SZCZEGNIEPELNO', 'Wykaz osób ze szczególnym rodzajem niepełnosprawności'), ('SZKOLBHP', 'Szkolenia BHP'),
    ('URLOPYUW', 'Kartoteka urlopowa - uwagi'), ('WYKORZURL', 'Urlop wykorzystany'), ('ZASWUP', 'Zaświadczenie do urzędu pracy'),
    ('ZATRWGMIAST', 'Zatrudnienie wg miast'), ('ZAWIESZENI', 'Zawieszenia'), ('ZESPOZYCZ', 'Zestawienie pożyczek'),
    ('ZESTAWOPR', 'Zestawienie uprawnień'), ('ZESTRCP', 'RCP'), ('ZMIANYSTAN', 'Zmiany stanowisk'), ('ZYRANCI', 'Żyranci pożyczek')) r (r, t);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TBMMP1RAP', NULL, object_name, row_number() OVER (ORDER BY object_name) FROM iksys.a7 WHERE object_name LIKE 'TBMMP1RAP%';
