-- Part 016 (Report.H1): more HR reports, each a RapGrid item (par: its class name) on the panel
-- whose fields it reads. Those that read only their own parameters (WARS) go on the P1 module
-- form's report panel MMP1RAPKADRY (tool strip TBMMP1RAP, 111_p1_panels.sql); a trip's prints on
-- the trips panel HR20C (its current row's id); the month's time record on the employment periods
-- HR05V2 (id, okr_zatr); the leave change on a contract's planned leave HR11N5 (id_ka_umowy).
-- Captions are the reports' own titles (raport_nazwa, the document's heading), else the class name.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TBMMP1RAP' || r, 'ToolButton', t, 'RapGrid', r FROM (VALUES
    ('ADRESKONTROL', 'Kontrola adresów zamieszkania'), ('BZSTATYSTYKA', 'Statystyka BZ'), ('WYPEMER', 'WYPEMER'),
    ('ENDUMOWY', 'Kończące się umowy'), ('NOWOPRZYJ', 'Nowo zatrudnieni'), ('RACHBANKPZ', 'Rachunki bankowe'),
    ('SKLWYNWYDZ', 'Składniki wynagrodzenia - zestawienie na wydziały'), ('ZESTRODZ', 'Rodzina'), ('ZWOLNPR', 'Zwolnieni pracownicy'),
    ('STATGODZ', 'Statystyka przepracowanych godzin'), ('STATPRZEPGODZ', 'Statystyka przepracowanych godzin Z-03'),
    ('KARTZFRON', 'Karta świadczeń z ZFRON'), ('KARTYPRAC', 'Zestawienie kart pracy'), ('KARTYPRAC1', 'Zestawienie kart pracy wg. zleceń'),
    ('AUPOMNIE', 'AUPOMNIE'), ('SLUZBOWA', 'Uwaga służbowa'), ('ZESTAWKN', 'Zestawienie kar i uwag'),
    ('KONTPESNIP', 'Kontrola nip, pesel, daty urodzenia i płci'), ('ZESTSTAN', 'Zestawienie zbiorcze po stanowiskach'),
    ('ZMIANYET', 'Zmiany etatów'), ('ZMIANYKOD', 'Zmiany kodów ubezpieczenia'),
    ('BOURLOP', 'Bilans otwarcia urlopów na rok'),
    ('KURCH1', 'Nieobecności'), ('KURCHB', 'Chorobowe'), ('OKRESOCHRONNY', 'Okres ochronny'), ('OKRNIESKL', 'Okresy nieskładkowe'),
    ('ODEMERYT', 'ODEMERYT'), ('ODRENTOWA', 'ODRENTOWA'), ('ODWOJSKOW', 'ODWOJSKOW'),
    ('ANEKSUM', 'ANEKSUM'), ('BRYGADODW', 'BRYGADODW'), ('INFORMUP', 'INFORMUP'),
    ('INFOURL', 'Informacja o konieczności wykorzystania zaległego'), ('POROZURL', 'Porozumienie o wykorzystaniu urlopu'),
    ('POROZZM', 'Porozumienie zmieniające umowę o pracę'), ('WYPWAR', 'Wypowiedzenie warunków umowy o pracę'),
    ('BHS21DRU', 'Przeglądarka'), ('RZGWRCPANAL', 'RZGWRCPANAL'), ('RCPPODW', 'Analiza godzin wykonywania zlecenia'),
    ('BHS02DRU', 'Wykaz oddziałów'), ('BHS03DRU', 'Wykaz stawek dodatku funkcyjnego'), ('BHS05DRU', 'Wykaz statusów dni'),
    ('BHS06DRU', 'Wykaz kategorii zaszeregowania'), ('BHS07DRU', 'Słownik kadrowy'), ('BHS09DRU', 'Wykaz miejsc pracy'),
    ('BHS10DRU', 'Wykaz stanowisk'), ('BHS11DRU', 'Wykaz kodów GUS miejscowo'), ('BHS12DRU', 'Wykaz urzędów skarbowych'),
    ('BHS13DRU', 'Słownik ZUS'), ('BHS33DRU', 'Odzież robocza'),
    ('EXPERT', 'Eksport do EXPERTA'), ('HISNIEPELNO', 'Historia niepełnosprawności'),
    ('STANZATRUDNDZIECI', 'Wykaz dzieci pracowników zatrudnionych'), ('SZCZEGNIEPELNOSTAT', 'Szczególne rodzaje niepełnosprawności'),
    ('ZATRUDZUP', 'Statystyki - zatrudnienie w etatach'), ('SWIADPRACY', 'SWIADPRACY'), ('SWIADPRACYPF', 'SWIADPRACYPF'),
    ('ZESTSK', 'Zestawienie świadectw kwalifikacyjnych'), ('ZESTSZK', 'Dane o wykształceniu'),
    ('POROZSTR', 'POROZSTR'), ('POWYGAS', 'POWYGAS'), ('ROZART33', 'ROZART33'), ('ROZART34', 'ROZART34'),
    ('ROZCHOR53', 'Rozwiązanie umowy o pracę bez wypowiedzenia'), ('ROZDYSCYP', 'ROZDYSCYP'), ('ROZEKONOM', 'ROZEKONOM'),
    ('ROZUMZAST', 'Rozwiązanie umowy o pracę za wypowiedzeniem'), ('SKIERBAD', 'Skierowanie'),
    ('ZASWNAGJUB', 'ZASWNAGJUB'), ('ZASWNAGJUBODG', 'ZASWNAGJUBODG'), ('ZASWNAGSTAZODG', 'ZASWNAGSTAZODG'),
    ('ZASWPRAC', 'Zaświadczenie o zatrudnieniu'), ('ZASWPRAC2', 'Zaświadczenie o zatrudnieniu i zarobkach'),
    ('KADRYWYPOSAZENIE1', 'KADRYWYPOSAZENIE1'), ('KADRYWYPOSAZENIEZ', 'KADRYWYPOSAZENIEZ'),
    ('OSTATNIAW', 'Ostatnia wypłata zleceniobiorcy'), ('UMOBCE', 'Zestawienie umów obcych'), ('ZASWZLEC', 'Zaświadczenie o zatrudnieniu'),
    ('RAPORTSLAKAD2', 'Angaże zbiorczo dla wszystkich pracowników we wszystkich okresach'),
    ('RAPORTSLAKAD3', 'Podatki zbiorczo dla wszystkich pracowników we wszystkich okresach'),
    ('RAPORTSLAKAD4', 'Nieobecności zbiorczo dla wszystkich pracowników we wszystkich okresach'),
    ('RAPORTSLAKONTR', 'Kontrahenci'), ('SIKK01', 'Stan zatrudnienia'), ('SIKK02', 'Urlopy i chorobowe')) r (r, t);
-- After the items 111_p1_panels.sql put on the strip, in the order of the class names.
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TBMMP1RAP', NULL, a7.object_name, 100 + row_number() OVER (ORDER BY a7.object_name) FROM iksys.a7
WHERE a7.object_name LIKE 'TBMMP1RAP%' AND NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE a6.dalvofen = 'TBMMP1RAP' AND a6.object_name = a7.object_name);

-- A trip's prints: the order to travel and its settlements, on a tool strip of their own on HR20C.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBHR20CBHR20CSDRU', 'ToolButton', 'Polecenie wyjazdu służbowego', 'RapGrid', 'BHR20CSDRU'),
    ('TBHR20CBHR20CSDRU1', 'ToolButton', 'Rozliczenie delegacji', 'RapGrid', 'BHR20CSDRU1'),
    ('TBHR20CBHR20CSDRU2', 'ToolButton', 'Rozliczenie delegacji', 'RapGrid', 'BHR20CSDRU2'),
    ('TBHR20CBHR20CSDRU3', 'ToolButton', 'Wykaz rachunków', 'RapGrid', 'BHR20CSDRU3'),
    ('TBHR11N5ZMIANAURLOPU', 'ToolButton', 'Zmiana wymiaru urlopu na 26 dni', 'RapGrid', 'ZMIANAURLOPU');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBHR20CDRU', NULL, 'TBHR20CBHR20CSDRU', 1), ('TBHR20CDRU', NULL, 'TBHR20CBHR20CSDRU1', 2),
    ('TBHR20CDRU', NULL, 'TBHR20CBHR20CSDRU2', 3), ('TBHR20CDRU', NULL, 'TBHR20CBHR20CSDRU3', 4),
    ('HR11N5TS', NULL, 'TBHR11N5ZMIANAURLOPU', 2);
UPDATE iksys.a1 SET "ToolStrips" = "ToolStrips" || ',TBHR20CDRU' WHERE object_name = 'HR20C';

-- ZESTAWKN: the employees' penalties and remarks (kind, entry and expunge dates, description).
CREATE TABLE IF NOT EXISTS ka_kary_nagrody (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), rodzaj text,
    d_wpisu date, d_zatar date, opis text);

-- ZESTSZK: the schools the employees finished (title, school, faculty, speciality, year, field)
-- and the education level kept on the employee (a code of the dictionary 'WYKSZTALC').
CREATE TABLE IF NOT EXISTS ka_szkoly (id bigserial PRIMARY KEY, id_ka_perso bigint REFERENCES ka_perso (id), tytul text, nazwa text,
    wydzial text, spec text, roku smallint, kierunek text);
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS wyksztalcenie text;
