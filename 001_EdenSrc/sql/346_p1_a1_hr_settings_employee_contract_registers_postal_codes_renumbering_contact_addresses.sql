-- Parts 010/016 (P1 Kadry i płace) and 003/013 (A1 Administracja i sekretariat): the dictionaries, settings and registers
-- that reached scripts read and nothing filled, entered from the program: plain panels allowing adding,
-- editing and deleting (TBSTD), a new row's id from its table's sequence, a detail's key its master's. What stays
-- unfilled is named in README.md under "P1 tables nothing fills" and "A1 tables nothing fills".
-- written from their readers: 016 HrKontrola/ZMIANYKOD.cs, ZMIANYET.cs, Hr01/NOWOPRZYJ.cs, ZWOLNPR.cs, HrMelvetec/HR11U1DRU*.cs,
-- BHR11KODK.cs, HrWypowiedzenia/*.cs, HrSwiadPracy*/*.cs, HrKary/*.cs, HrPisma/*.cs, HrSzkoly/ZESTSZK.cs,
-- HrZestawienia/ZESTAWOPR.cs, HrNieobecnosci/ZAWIESZENI.cs, HrStatystyki/SODMJ.cs, HrPozyczki/Zyranci.cs;
-- 010 AvKadry/HR01PL4.cs, KSUPRAWNIENIA.cs, HR11SOD.cs, GalroNix/PR04SPEC.cs, HrBoUrlopow/BHF02.cs,
-- IxbeNia/HR01D2C_kod_pocztowy.cs; 008 LanraVan/PRR02_kod.cs; 013 AdAdministracja/RENKONTR.cs, SeSekretariat/KOPERTASE.cs;
-- 015 ZaMelvetec/KS01DRUB.cs

-- An insurance title code's change recorded after its date (ZMIANYKOD marks it "<<" where the two differ).
ALTER TABLE ka_kod_ubez ADD COLUMN IF NOT EXISTS d_wstecz date;
-- A contact address's town (KS01DRUB prints it where the address has no street).
ALTER TABLE kontr_kontakt ADD COLUMN IF NOT EXISTS miejsce text;

-- On P1's Słowniki:
-- - P1KODYPOCZ: the postal codes with their town, commune, district and province, by which the addresses' code rules
--   (HR01D2C_kod_pocztowy, PRR02_kod) fill an empty town, province, district, post office and commune;
-- - P1SKLKADROWE: the staff letters' settings from a date: the labour court and its address (the notices, certificates
--   and warnings print the latest), the employer's representative (the contracts and annexes) and the folder of the
--   employees' photos (the card BHR11KODK);
-- - P1SYGNAT: each staff letter's case reference prefix (its group: the letter's report name), which kadry.sygnatura
--   joins with the employee's number and the year.
-- Below the employees HR01 (a button on its strip): HR01SZKOLY, the schools an employee finished (ZESTSZK), and
-- HR01UPRAWNIENIA, the entitlements by code of the dictionary 'KOD-UPRAW' (ZESTAWOPR; KSUPRAWNIENIA keeps a code in use).
-- Below the employments HR11: HR11KODUBEZ, the contract's insurance title codes, each from its date (HR01PL4's fallback,
-- ZMIANYKOD, NOWOPRZYJ, ZWOLNPR, the statistics), and HR11ZAWIESZ, its suspensions by absence code (ZAWIESZENI,
-- ZESTSTAN; BHF02 copies them into the absences).
-- Below the loans PR04: PR04SPEC, a loan's repayments (ZYRANCI counts the debt less them), its own script on (it shows
-- its rows anew when opened and the loans' when closed); the loan's guarantors on PR04.
-- A1: the customers' renumbering RENUMERACJA (old number, new number; RENKONTR lists them, a new number "UZUPEŁNIĆ" also
-- into its file) now adds and edits; KS01KONTAKT below the contractors KS01: a contractor's contact addresses (kind K
-- the correspondence address, the highest number the one the envelopes and labels print).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('P1KODYPOCZ', 'Kody pocztowe', 'id, kod, miejscowosc, gmina, powiat, wojewodztwo', 'kody_pocztowe', NULL, 'kod, miejscowosc, id',
        true, true, true, false, 'TBSTD'),
    ('P1SKLKADROWE', 'Ustawienia pism kadrowych', 'id, d_od, nazwa_sadp, adres_sadp, reprez1, sciezka_folder', 'ka_skl_kadrowe', NULL, 'd_od, id',
        true, true, true, false, 'TBSTD'),
    ('P1SYGNAT', 'Sygnatury pism kadrowych', 'id, grupa, sygnat', 'ka_sygnat', NULL, 'grupa, id', true, true, true, false, 'TBSTD'),
    ('HR01SZKOLY', 'Szkoły', 'id, id_ka_perso, tytul, nazwa, wydzial, spec, kierunek, roku', 'ka_szkoly', 'id_ka_perso = :MASTER.id', 'roku, id',
        true, true, true, false, 'TBSTD'),
    ('HR01UPRAWNIENIA', 'Uprawnienia', 'id, id_ka_perso, kod, d_nabycia, d_waznosci, d_aktualizacji', 'ka_uprawnienia', 'id_ka_perso = :MASTER.id',
        'kod, id', true, true, true, false, 'TBSTD'),
    ('HR11KODUBEZ', 'Kody tytułu ubezpieczenia', 'id, id_ka_umowy, d_od, id_ka_zus_kod_poz, d_wstecz', 'ka_kod_ubez', 'id_ka_umowy = :MASTER.id',
        'd_od, id', true, true, true, false, 'TBSTD'),
    ('HR11ZAWIESZ', 'Zawieszenia', 'id, id_ka_umowy, kuide, d_od, d_do', 'ka_zawieszenia', 'id_ka_umowy = :MASTER.id', 'd_od, id',
        true, true, true, false, 'TBSTD'),
    ('PR04SPEC', 'Spłaty pożyczki', 'id, id_ka_pozyczki, kwota', 'ka_pozyczki_spec', 'id_ka_pozyczki = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('KS01KONTAKT', 'Adresy kontaktowe', 'id, id_kontr, rodzaj, lpadres, nazwa1, nazwa2, nazwa3, ulica, kod, poczta, miejsce, kraj', 'kontr_kontakt',
        'id_kontr = :MASTER.id', 'rodzaj, lpadres, id', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par, cb_select)
SELECT a.id, c.lp, c.name, coalesce(t.tekst, c.name), CASE WHEN t.cb IS NOT NULL THEN 'ComboBox' ELSE 'TextBox' END, 'G',
    CASE WHEN c.name = 'id' THEN 'NextVal' WHEN t.fun IS NOT NULL THEN t.fun END,
    CASE WHEN c.name = 'id' THEN a._from || '_id_seq' WHEN t.fun IS NOT NULL THEN t.par END, t.cb
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
LEFT JOIN (VALUES
    ('P1KODYPOCZ', 'kod', 'Kod', NULL, NULL, NULL), ('P1KODYPOCZ', 'miejscowosc', 'Miejscowość', NULL, NULL, NULL),
    ('P1KODYPOCZ', 'gmina', 'Gmina', NULL, NULL, NULL), ('P1KODYPOCZ', 'powiat', 'Powiat', NULL, NULL, NULL),
    ('P1KODYPOCZ', 'wojewodztwo', 'Województwo', NULL, NULL, NULL),
    ('P1SKLKADROWE', 'd_od', 'Od dnia', NULL, NULL, NULL), ('P1SKLKADROWE', 'nazwa_sadp', 'Sąd pracy', NULL, NULL, NULL),
    ('P1SKLKADROWE', 'adres_sadp', 'Adres sądu pracy', NULL, NULL, NULL), ('P1SKLKADROWE', 'reprez1', 'Reprezentant pracodawcy', NULL, NULL, NULL),
    ('P1SKLKADROWE', 'sciezka_folder', 'Folder zdjęć pracowników', NULL, NULL, NULL),
    ('P1SYGNAT', 'grupa', 'Pismo', NULL, NULL, NULL), ('P1SYGNAT', 'sygnat', 'Sygnatura', NULL, NULL, NULL),
    ('HR01SZKOLY', 'id_ka_perso', 'id_ka_perso', 'Master', 'id', NULL), ('HR01SZKOLY', 'tytul', 'Tytuł', NULL, NULL, NULL),
    ('HR01SZKOLY', 'nazwa', 'Szkoła', NULL, NULL, NULL), ('HR01SZKOLY', 'wydzial', 'Wydział', NULL, NULL, NULL),
    ('HR01SZKOLY', 'spec', 'Specjalność', NULL, NULL, NULL), ('HR01SZKOLY', 'kierunek', 'Kierunek', NULL, NULL, NULL),
    ('HR01SZKOLY', 'roku', 'Rok ukończenia', NULL, NULL, NULL),
    ('HR01UPRAWNIENIA', 'id_ka_perso', 'id_ka_perso', 'Master', 'id', NULL),
    ('HR01UPRAWNIENIA', 'kod', 'Uprawnienie', NULL, NULL, 'SELECT p.kods AS v, concat_ws('' '', p.kods, p.opis) AS k FROM ka_slownik_poz p ' ||
        'JOIN ka_slownik s ON s.id = p.id_ka_slownik WHERE s.kods = ''KOD-UPRAW'' ORDER BY p.kods'),
    ('HR01UPRAWNIENIA', 'd_nabycia', 'Data nabycia', NULL, NULL, NULL), ('HR01UPRAWNIENIA', 'd_waznosci', 'Ważne do', NULL, NULL, NULL),
    ('HR01UPRAWNIENIA', 'd_aktualizacji', 'Data aktualizacji', NULL, NULL, NULL),
    ('HR11KODUBEZ', 'id_ka_umowy', 'id_ka_umowy', 'Master', 'id', NULL), ('HR11KODUBEZ', 'd_od', 'Od dnia', NULL, NULL, NULL),
    ('HR11KODUBEZ', 'id_ka_zus_kod_poz', 'Kod tytułu ubezpieczenia', NULL, NULL, 'SELECT id AS v, kod AS k FROM ka_zus_kod_poz ORDER BY kod, id'),
    ('HR11KODUBEZ', 'd_wstecz', 'Data wprowadzenia', NULL, NULL, NULL),
    ('HR11ZAWIESZ', 'id_ka_umowy', 'id_ka_umowy', 'Master', 'id', NULL),
    ('HR11ZAWIESZ', 'kuide', 'Kod', NULL, NULL, 'SELECT kuide AS v, concat_ws('' '', kuide, kuop2) AS k FROM ka_kcslow ORDER BY kuide'),
    ('HR11ZAWIESZ', 'd_od', 'Od dnia', NULL, NULL, NULL), ('HR11ZAWIESZ', 'd_do', 'Do dnia', NULL, NULL, NULL),
    ('PR04SPEC', 'id_ka_pozyczki', 'id_ka_pozyczki', 'Master', 'id', NULL), ('PR04SPEC', 'kwota', 'Kwota spłaty', NULL, NULL, NULL),
    ('KS01KONTAKT', 'id_kontr', 'id_kontr', 'Master', 'id', NULL), ('KS01KONTAKT', 'rodzaj', 'Rodzaj (K korespondencyjny)', 'Select', 'SELECT ''K''', NULL),
    ('KS01KONTAKT', 'lpadres', 'Numer adresu', NULL, NULL, NULL), ('KS01KONTAKT', 'nazwa1', 'Nazwa 1', NULL, NULL, NULL),
    ('KS01KONTAKT', 'nazwa2', 'Nazwa 2', NULL, NULL, NULL), ('KS01KONTAKT', 'nazwa3', 'Nazwa 3', NULL, NULL, NULL),
    ('KS01KONTAKT', 'ulica', 'Ulica', NULL, NULL, NULL), ('KS01KONTAKT', 'kod', 'Kod', NULL, NULL, NULL),
    ('KS01KONTAKT', 'poczta', 'Poczta', NULL, NULL, NULL), ('KS01KONTAKT', 'miejsce', 'Miejscowość', NULL, NULL, NULL),
    ('KS01KONTAKT', 'kraj', 'Kraj', NULL, NULL, NULL)) t (panel, name, tekst, fun, par, cb) ON t.panel = a.object_name AND t.name = c.name
WHERE a.object_name IN ('P1KODYPOCZ', 'P1SKLKADROWE', 'P1SYGNAT', 'HR01SZKOLY', 'HR01UPRAWNIENIA', 'HR11KODUBEZ', 'HR11ZAWIESZ', 'PR04SPEC', 'KS01KONTAKT');

-- The substitute hires' links (SOD MJ: an employment's contract taken on for the contract id_ka_umowy_z) on HR11SOD, the
-- panel its own rules are written for: below the employment (HR11SOD_id_ka_umowy_z reads its master's id, and HR11SOD's
-- routine 4 refuses a second link of the employment). It shipped (111) as a tab "Angaże" on ka_angaze, which HR11U2
-- below the employment already keeps; its rule's check kadry.sod_mj is not shown, so the column's rule stays off.
UPDATE iksys.a1 SET tekst = 'SOD MJ', _select = 'id, id_ka_umowy, id_ka_umowy_z', _from = 'ka_sod_mj', _where = 'id_ka_umowy = :MASTER.id'
WHERE object_name = 'HR11SOD';
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a, (VALUES ('id', 'NextVal', 'ka_sod_mj_id_seq'), ('id_ka_umowy', 'Master', 'id')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'HR11SOD' AND a2.mapping_name = v.c;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT id, 3, 'id_ka_umowy_z', 'Za umowę', 'ComboBox', 'G', 'SELECT u.id AS v, concat_ws('' '', p.nr_prac, p.nazwisko, p.imie, u.d_start, u.d_end) AS k ' ||
    'FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso ORDER BY p.nazwisko, p.imie, u.d_start, u.id'
FROM iksys.a1 WHERE object_name = 'HR11SOD';
DELETE FROM iksys.a6 WHERE object_name = 'MMP1HR11SOD' OR dalvofen = 'TABHR11SOD';
DELETE FROM iksys.a7 WHERE object_name = 'MMP1HR11SOD';

-- A loan's guarantors (ZYRANCI lists each guarantor of a loan with a debt left), picked from the employees on PR04.
UPDATE iksys.a1 SET _select = _select || ', zyr1, zyr2' WHERE object_name = 'PR04';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, v.lp, v.name, v.tekst, 'ComboBox', 'G', 'SELECT id AS v, concat_ws('' '', nr_prac, nazwisko, imie) AS k FROM ka_perso ORDER BY nazwisko, imie, id'
FROM iksys.a1 a, (VALUES (11, 'zyr1', 'Żyrant 1'), (12, 'zyr2', 'Żyrant 2')) v (lp, name, tekst) WHERE a.object_name = 'PR04';

-- The renumbering adds and edits; a new row's id from its sequence.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name = 'RENUMERACJA';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'renumeracja_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'RENUMERACJA' AND a2.mapping_name = 'id';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1 WHERE object_name IN ('P1KODYPOCZ', 'P1SKLKADROWE', 'P1SYGNAT')
UNION ALL SELECT v.* FROM (VALUES
    ('TBHR01SZKOLY', 'ToolButton', 'Szkoły', 'OpenSpec', 'HR01SZKOLYD|HR01SZKOLY', ''),
    ('TBHR01UPRAWNIENIA', 'ToolButton', 'Uprawnienia', 'OpenSpec', 'HR01UPRAWNIENIAD|HR01UPRAWNIENIA', ''),
    ('TBHR11KODUBEZ', 'ToolButton', 'Kody tytułu ubezpieczenia', 'OpenSpec', 'HR11KODUBEZD|HR11KODUBEZ', ''),
    ('TBHR11ZAWIESZ', 'ToolButton', 'Zawieszenia', 'OpenSpec', 'HR11ZAWIESZD|HR11ZAWIESZ', ''),
    ('TBHR11SODMJ', 'ToolButton', 'SOD MJ', 'OpenSpec', 'HR11SODD|HR11SOD', ''),
    ('TBPR04SPLATY', 'ToolButton', 'Spłaty', 'OpenSpec', 'PR04SPECD|PR04SPEC', ''),
    ('F1KS01KONTAKT', 'ToolButton', 'Adresy kontaktowe', 'OpenSpec', 'KS01KONTAKTD|KS01KONTAKT', '')) v;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'MMP1', 'MMP1SLOWNIKI', 'MM' || v.panel, v.lp FROM (VALUES ('P1KODYPOCZ', 231), ('P1SKLKADROWE', 232), ('P1SYGNAT', 233)) v (panel, lp)
UNION ALL SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1 WHERE object_name IN ('P1KODYPOCZ', 'P1SKLKADROWE', 'P1SYGNAT')
UNION ALL SELECT v.* FROM (VALUES
    ('TBHR01', NULL, 'TBHR01SZKOLY', 17), ('HR01SZKOLYD', NULL, 'HR01SZKOLY', 1),
    ('TBHR01', NULL, 'TBHR01UPRAWNIENIA', 18), ('HR01UPRAWNIENIAD', NULL, 'HR01UPRAWNIENIA', 1),
    ('TBHR11', NULL, 'TBHR11KODUBEZ', 21), ('HR11KODUBEZD', NULL, 'HR11KODUBEZ', 1),
    ('TBHR11', NULL, 'TBHR11ZAWIESZ', 22), ('HR11ZAWIESZD', NULL, 'HR11ZAWIESZ', 1),
    ('TBHR11', NULL, 'TBHR11SODMJ', 23), ('HR11SODD', NULL, 'HR11SOD', 1),
    ('TBPR04', NULL, 'TBPR04SPLATY', 3), ('PR04SPECD', NULL, 'PR04SPEC', 1),
    ('TBKS01', NULL, 'F1KS01KONTAKT', 51), ('KS01KONTAKTD', NULL, 'KS01KONTAKT', 1)) v;
