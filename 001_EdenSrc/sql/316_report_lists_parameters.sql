-- A report's parameters set where the code sets them out.
-- The report list of a panel (EdenControlsEventMethods.OpenRep, item "Raporty z parametrami" on each tool strip
-- starting a report with a parameter routine): the report window's CBRAPORT lists the panel's iksys.raporty rows
-- (object_name, the :CBRAP RapGrid saves), MyPrinter.cmdRapCB runs the picked report's routine selekcja (99:
-- A99) into its parameter grid, TBRAPRUN (cmdRapRun) runs it with what was set; CBRAPORTPARAM names a user's
-- parameter set (iksys.raporty_param), saved as the report runs and picked again by cmdRapCBParam.
ALTER TABLE iksys.raporty ALTER COLUMN selekcja TYPE smallint USING selekcja::smallint;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, width) VALUES
    ('CBRAPORT', 'ToolCombo', 'Raport', 'FunPrinter', 'cmdRapCB',
     'SELECT id AS v, nazwa AS k FROM iksys.raporty WHERE object_name = :CBRAP ORDER BY nazwa, id', 300),
    ('TBRAPRUN', 'ToolButton', 'Uruchom', 'FunPrinter', 'cmdRapRun', NULL, NULL),
    ('CBRAPORTPARAM', 'ToolCombo', 'Zestaw parametrów', 'FunPrinter', 'cmdRapCBParam',
     'SELECT min(id) AS v, param_sel_nazwa AS k FROM iksys.raporty_param WHERE id_users = :id_users AND id_raport = :CBRAPORT GROUP BY param_sel_nazwa ORDER BY param_sel_nazwa', 150);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBRAPORT', NULL, 'CBRAPORT', -3), ('TBRAPORT', NULL, 'TBRAPRUN', -2), ('TBRAPORT', NULL, 'CBRAPORTPARAM', -1);

-- The compensation's print (BFR03DRU reads :FR03.id and the envelope format koperty) on the compensations panel; its
-- person (osoba: the user whose name and phone it prints); its letter is the firm's template KOMPENSATA.RTF in
-- the export folder.
ALTER TABLE ks_kompensata ADD COLUMN IF NOT EXISTS osoba text;
-- The firm's flag druk_stop, read as a bool by the prints' footers (BFR03DRU A92: TFirma[14]==true), starts false.
ALTER TABLE iksys.nf_cnf ALTER COLUMN druk_stop SET DEFAULT false;
UPDATE iksys.nf_cnf SET druk_stop = false WHERE druk_stop IS NULL;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1FR03BFR03DRU', 'ToolButton', 'Kompensata (wydruk)', 'RapGrid', 'BFR03DRU');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR03', NULL, 'F1FR03BFR03DRU', 100);

-- The reports started by a panel's items whose script sets parameters (A99, WARS), listed for that panel.
INSERT INTO iksys.raporty (short_name, nazwa, object_name, selekcja)
SELECT DISTINCT a7.click_par, a7.tekst, a1.object_name, 99::smallint FROM (VALUES
    ('ADRESKONTROL'), ('ANALITKONTZL'), ('ANALIZAPK'), ('ANALIZAPKKAL'), ('ANALKONTZL'), ('ANALKONTZL2'),
    ('ANALKONTZL3'), ('ANALKONTZL3WODY'), ('ANALWAL'), ('ANEKSUM'), ('AUPOMNIE'), ('BADANLEK'), ('BOURLOP'),
    ('BOWAL'), ('BRYGADODW'), ('BTR01DDRU'), ('BUDZET01'), ('BUDZET02'), ('BUDZETFIN2'), ('BUDZETOBIEKT1'),
    ('BUDZETOBIEKT2'), ('BUDZETOBIEKT3'), ('BUDZETOBIEKT4'), ('BUDZETOBIEKT5'), ('BUDZETOBIEKT6'),
    ('BUDZETOBIEKT7'), ('BUDZETOBIEKT9'), ('BUDZETSPRFIN'), ('BUDZETW1'), ('BUDZETWP2'), ('BUDZETWP2Z'),
    ('BUDZETWP3'), ('BUDZETZAD01'), ('BUDZETZAD02'), ('BUDZETZADW1'), ('BZSTATYSTYKA'), ('CZASOWEKONTR'),
    ('DATAVAT'), ('DIOBROTY'), ('DOWKSIEG'), ('DZIENDOWOD'), ('DZIENNIKIZEST'), ('ENDUMOWY'), ('EWIDENCJAST'),
    ('EXPERT'), ('FAKZDOW'), ('FAKZDOW2'), ('FAKZDOW3'), ('FASA01'), ('FASF03'), ('FASK01'), ('FASK02'),
    ('FASNIP'), ('FASR01'), ('FASR02'), ('FASR03'), ('FASR04'), ('HISNIEPELNO'), ('HRODZIEZ'),
    ('HRODZIEZPRZET'), ('INFORMUP'), ('INFOURL'), ('KADRYWYPOSAZENIE'), ('KADRYWYPOSAZENIE1'),
    ('KADRYWYPOSAZENIEZ'), ('KARTAKALK'), ('KARTAODZIEZ'), ('KARTYDR01'), ('KARTYPRAC'), ('KARTYPRAC1'),
    ('KARTZFRON'), ('KONTASPR'), ('KONTODOWOD'), ('KONTOSTRWIEKOWE'), ('KONTOWALID'), ('KONTPESNIP'),
    ('KONTRAB'), ('KONTRPK'), ('KORBOWAL'), ('KORBOZL'), ('KPIR'), ('KPIRMC'), ('KPIRSUM'), ('KRATYKONTRNIE'),
    ('KRSTAT01'), ('KRSTAT02'), ('KRSTAT03'), ('KSZAMYKANIE'), ('KURCH1'), ('KURCHB'), ('KsZest226'),
    ('LOKKONTR'), ('MELDZIEN'), ('MGAKCYZA'), ('MGBEZRUCH'), ('MGBILANSO'), ('MGDOWMAGKONTO'), ('MGDOWMAGZB'),
    ('MGEWID'), ('MGEWID3'), ('MGG01'), ('MGKPRKMG'), ('MGOBROTYIND'), ('MGOBROTYNRS'), ('MGOBROTYX'),
    ('MGOPAKOWANIA'), ('MGOPLATAPROD'), ('MGPROGN'), ('MGPRSTANZ'), ('MGRDOW'), ('MGREZERWACJA'),
    ('MGSPKONTR'), ('MGSTACJA01'), ('MGSTANKPR'), ('MGSTANKPRNS'), ('MGSTANPARAGR'), ('MGSTANZ'),
    ('MGSTREFAAB'), ('MGSTREFAKP'), ('MGSTREFAKPK'), ('MGSTREFAKPS'), ('MGSTREFANA'), ('MGSTREFAON'),
    ('MGSTREFAS0'), ('MGSTREFAS1'), ('MGSTREFAS1K'), ('MGSTREFAS2'), ('MGSTREFAS2K'), ('MGSTREFAZZ'),
    ('MGZALEG'), ('MGZESWIND'), ('MMNIEPRZESLANE'), ('NASTAN'), ('NASTANIN'), ('NASTANMIE'), ('NASTANUZ'),
    ('NIPROZRACHUNKI'), ('NOTAKORZEST'), ('NOTAODSET'), ('NOTAODSETW'), ('NOWOPRZYJ'), ('OBROTYSALDA'),
    ('OCKONTR'), ('ODEMERYT'), ('ODINNA'), ('ODPOSMIERT'), ('ODRENTOWA'), ('ODWOJSKOW'), ('OKRESOCHRONNY'),
    ('OKRNIESKL'), ('OSTATNIAW'), ('PKPGODZPR'), ('PLANAM'), ('PLANAM1'), ('PLANAM2'), ('PLAN_PROD'),
    ('PODATEKGRUNT'), ('POROZSTR'), ('POROZURL'), ('POROZZM'), ('PORTFEL205'), ('POWYGAS'), ('PRODKARTY'),
    ('PRZYCHROZRCH'), ('RACHBANKPZ'), ('RANKING1'), ('RAPKOSZ1'), ('RAPKOSZ1OLD'), ('RAPKOSZM'),
    ('RAPKOSZNADR'), ('RAPORTA10'), ('RAPORTA11'), ('RAPORTA3'), ('RAPORTA5'), ('RAPORTA6'), ('RAPORTA7'),
    ('RAPORTPRODUKCYJNY'), ('RAPORTRAF3'), ('RAPORTSLAKAD1'), ('RAPORTSLAKAD2'), ('RAPORTSLAKAD3'),
    ('RAPORTSLAKAD4'), ('RAPORTSLAKONTR'), ('RAPORTSLASEZT'), ('RAPORTSPECYCJA'), ('RCPCZAS'), ('RCPPODW'),
    ('REJVATSPRZEDAZ'), ('REJVATZAKUP'), ('REJVATZAKUPOLD'), ('REJZLEC'), ('REZERWMAT'), ('RNALKONAUB'),
    ('RNALKONAUBWAL'), ('RNALKONTO'), ('ROZART33'), ('ROZART34'), ('ROZCHOR53'), ('ROZDYSCYP'), ('ROZEKONOM'),
    ('ROZFAKTURY'), ('ROZFAKTURYTP'), ('ROZLISTYRANK'), ('ROZLISTYRANK0'), ('ROZNICEST'), ('ROZRACHVAT'),
    ('ROZSELECTKONTR'), ('ROZUMCZAS'), ('ROZUMZAST'), ('RZGWRCPANAL'), ('Rapkasowyall'), ('SALDABANKIKASA'),
    ('SALDAPOTW'), ('SALDAPOTW0'), ('SALDAPOTWWAL'), ('SIKF01'), ('SIKF02'), ('SIKF03'), ('SIKF04'),
    ('SIKK01'), ('SIKK02'), ('SIKM01'), ('SIKM02'), ('SIKM03'), ('SIKM04'), ('SIKM05'), ('SIKM06'),
    ('SIKM07'), ('SIKM08'), ('SIKP03'), ('SITANALIZA1'), ('SITANALIZA2'), ('SITGODZPR'), ('SITHARMUP'),
    ('SITKALKULACJA'), ('SITKONTOAUTO2'), ('SITLIMITY2'), ('SITOPERATOR2'), ('SITPALIWO'), ('SITPALIWO2'),
    ('SITPALIWOT'), ('SITPRACA2'), ('SITSPRZEDAZ2'), ('SITSPRZET'), ('SKIERBAD'), ('SKIERBADFALCK'),
    ('SKLWYNWYDZ'), ('SLUZBOWA'), ('SODMJ'), ('STANURLOP'), ('STANZATRUDN'), ('STANZATRUDNDZIECI'),
    ('STATGODZ'), ('STATPRZEPGODZ'), ('STKONTA'), ('STKONTAKOSZT'), ('STZESTAWIENIEOBR'), ('SWIADPRACY'),
    ('SWIADPRACY2'), ('SWIADPRACYPF'), ('SZCZEGNIEPELNO'), ('SZCZEGNIEPELNOSTAT'), ('SZKOLBHP'),
    ('TABAMORTKOSZT'), ('UMOBCE'), ('URLOPYUW'), ('WALRNALKONTO'), ('WERYFABMAN'), ('WEZWFAKTODS'),
    ('WEZWFAKTODSW'), ('WP02'), ('WP03'), ('WP04'), ('WPDOKUMENTY'), ('WPFAZ'), ('WPLATPAR'), ('WPLATPARZ'),
    ('WPSTANY'), ('WSPOLZGK'), ('WYKORZURL'), ('WYPEMER'), ('WYPWAR'), ('XXSITOPERATOR2'), ('ZALICZKIP'),
    ('ZAMWLASNE'), ('ZASWNAGJUB'), ('ZASWNAGJUBODG'), ('ZASWNAGSTAZODG'), ('ZASWPRAC'), ('ZASWPRAC2'),
    ('ZASWUP'), ('ZASWZLEC'), ('ZATRUDZUP'), ('ZATRWGMIAST'), ('ZAWIESZENI'), ('ZESPOZYCZ'), ('ZESTAWKN'),
    ('ZESTAWOPR'), ('ZESTRCP'), ('ZESTROZ'), ('ZESTSK'), ('ZESTSTAN'), ('ZESTSZK'), ('ZESTWYSFAZ'),
    ('ZESTWYWZGK'), ('ZESTWYWZGK2'), ('ZLECENIE'), ('ZMIANAURLOPU'), ('ZMIANYET'), ('ZMIANYKOD'),
    ('ZMIANYSTAN'), ('ZOISWAL'), ('ZOISZL2'), ('ZOISZL3'), ('ZOISZL3D'), ('ZOISZL3KAL'), ('ZOISZLWAL'),
    ('ZOISZLWALD'), ('ZSZSUMZL'), ('ZWOLNPR'), ('ZYRANCI')
) r (name)
JOIN iksys.a7 ON a7.click = 'RapGrid' AND a7.click_par = r.name
JOIN iksys.a6 ON a6.object_name = a7.object_name
JOIN iksys.a1 ON a6.dalvofen = ANY (string_to_array(replace(a1."ToolStrips", ' ', ''), ','));
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT DISTINCT a6.dalvofen || 'RAPLISTA', 'ToolButton', 'Raporty z parametrami', 'OpenRep', '' FROM iksys.a6
JOIN iksys.a7 ON a7.object_name = a6.object_name JOIN iksys.raporty r ON r.short_name = a7.click_par WHERE a7.click = 'RapGrid';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT left(object_name, -8), NULL, object_name, 0 FROM iksys.a7 WHERE object_name LIKE '%RAPLISTA' AND click = 'OpenRep';

-- "Parametry raportu" (OpenSel: the panel's routine A99 into the window <panel>_ParRap, whose values
-- MyPrinter.cmdRapGridRun hands to the reports started from the panel) on each panel whose script has A99.
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TB' || object_name WHERE object_name IN ('ZR07', 'ZAR01NOTA');
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'HR11W';
-- What those routines read: a bank account's VAT flag (FR04, FR05, FR06: the firm's accounts, not VAT ones, offered)
-- and ZR07's list of users under the schema it names.
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS bank_vat boolean;
CREATE SCHEMA IF NOT EXISTS quadalio;
CREATE OR REPLACE VIEW quadalio.users AS SELECT * FROM iksys.users;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TB' || p || 'PARRAP', 'ToolButton', 'Parametry raportu', 'OpenSel', '99'
FROM unnest(ARRAY['FR03', 'FR04', 'FR05', 'FR06', 'ZR07', 'ZAR01NOTA', 'HR11W', 'HR11U1']) p;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TB' || p, NULL, 'TB' || p || 'PARRAP', 0 FROM unnest(ARRAY['FR03', 'FR04', 'FR05', 'FR06', 'ZR07', 'ZAR01NOTA', 'HR11W', 'HR11U1']) p;
