-- Parts 003/013 (A1): the module form MMA1's menu, the tabs and panels its jobs run on and the items that start them.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMA1UZYTKOWNICY', 'MenuItem', 'Użytkownicy', 'OpenTab', 'TABAE03|', ''),
    ('MMA1SESJE', 'MenuItem', 'Użytkownicy połączeni', 'OpenTab', 'TABMMUSERS|', ''),
    ('MMA1UPRAWNIENIA', 'MenuItem', 'Uprawnienia grup', 'OpenTab', 'TABAE09SPEC|', ''),
    ('MMA1KONTA', 'MenuItem', 'Konta pocztowe', 'OpenTab', 'TABAE28|', ''),
    ('MMA1POCZTA', 'MenuItem', 'Poczta', 'OpenTab', 'TABAE28P|', ''),
    ('MMA1KORESPONDENCJA', 'MenuItem', 'Rejestry korespondencji', 'OpenTab', 'TABSEK01|', ''),
    ('MMA1WYCHODZACA', 'MenuItem', 'Korespondencja wychodząca', 'OpenTab', 'TABSEK01W|', ''),
    ('MMA1RENUMERACJA', 'MenuItem', 'Renumeracja kontrahentów', 'OpenTab', 'TABRENUMERACJA|', ''),
    ('MMA1KOPIATERM', 'MenuItem', 'Kopia bazy terminowa', 'RunAlgor', 'DUMP|1', ''),
    ('MMA1KONIEC', 'MenuItem', 'Zakończenie pracy', 'RunAlgor', 'FINISH|0', ''),
    ('MMA1CZYTNIK', 'MenuItem', 'Czytnik kodów kreskowych', 'BarCodeSetup', '', ''),
    ('MMA1ZAPISZDEF', 'MenuItem', 'Zapisz definicje (ED_primo)', 'WriteIksys', '', ''),
    ('MMA1CZYTAJDEF', 'MenuItem', 'Wczytaj definicje', 'ReadIksys', '', ''),
    ('BAE03BLOKADA', 'ToolButton', 'Blokada konta', 'RunAlgor', 'BLOKADAKONTA|0', ''),
    ('BAE03HASLO', 'ToolButton', 'Nowe hasło', 'RunAlgor', 'HASLO|0', ''),
    ('BAE03CHGPASSWD', 'ToolButton', 'Zmiana hasła', 'ChgPasswd', '', ''),
    ('BAE03ADDUSER', 'ToolButton', 'Nowy użytkownik', 'AddNewUser', '', ''),
    ('BAE03KOMUNIKAT', 'ToolButton', 'Wyślij komunikat', 'SendMessage', '', ''),
    ('BAE03STDHELPD', 'ToolButton', 'Skróty klawiszowe', 'RapGrid', 'STDHELPD', ''),
    ('BAE03POMOC', 'ToolButton', 'Dokumentacja modułu', 'RunAlgor', 'BSTDHELP|0', ''),
    ('BMUUSERKILL', 'ToolButton', 'Rozłącz', 'RunAlgor', 'MMUSERKILL|0', ''),
    ('BMUCLEAR', 'ToolButton', 'Usuń blokady', 'RunAlgor', 'BMUCLEAR|0', ''),
    ('BMUEXP', 'ToolButton', 'Eksport miesiąca', 'RunAlgor', 'BMUEXP|0', ''),
    ('BMUCOPY', 'ToolButton', 'Kopia bazy', 'RunAlgor', 'BMUCOPY|0', ''),
    ('BAE09SPECK', 'ToolButton', 'Kopiuj uprawnienia', 'RunAlgor', 'BAE09SPECK|0', ''),
    ('BAE28GETMAIL', 'ToolButton', 'Odbierz pocztę', 'RunAlgor', 'GETMAIL|0', ''),
    ('BAE28DEL', 'ToolButton', 'Usuń', 'RunAlgor', 'BAE28DEL|0', ''),
    ('BAE28SPAM', 'ToolButton', 'Spam', 'RunAlgor', 'BAE28SPAM|0', ''),
    ('BAE28PRZ', 'ToolButton', 'Przenieś', 'RunAlgor', 'BAE28PRZ|0', ''),
    ('BSEK01P', 'ToolButton', 'Korespondencja', 'OpenSpec', 'SEK01PD|SEK01P', ''),
    ('BSEK01PRAP', 'ToolButton', 'Rejestr korespondencji', 'RapGrid', 'BSEK01PRAP', ''),
    ('BSEK01WKOPERTA', 'ToolButton', 'Koperta', 'RapGrid', 'KOPERTASE', ''),
    ('BRENKONTR', 'ToolButton', 'Nowi kontrahenci', 'RapGrid', 'RENKONTR', ''),
    ('BGETANNEXPLIK', 'ToolButton', 'Wybierz plik', 'RunAlgor', 'ZALACZNIKI|2', ''),
    ('BGETANNEXSKAN', 'ToolButton', 'Skanuj', 'RunAlgor', 'ZALACZNIKI|3', ''),
    ('BGETANNEXZAPISZ', 'ToolButton', 'Zapisz załącznik', 'RunAlgor', 'ZALACZNIKI|4', '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', NULL, 'MMA1UZYTKOWNICY', 2), ('MMA1', NULL, 'MMA1SESJE', 3), ('MMA1', NULL, 'MMA1UPRAWNIENIA', 4),
    ('MMA1', NULL, 'MMA1KONTA', 5), ('MMA1', NULL, 'MMA1POCZTA', 6), ('MMA1', NULL, 'MMA1KORESPONDENCJA', 7),
    ('MMA1', NULL, 'MMA1WYCHODZACA', 8), ('MMA1', NULL, 'MMA1RENUMERACJA', 9),
    ('MMA1', NULL, 'MMA1KOPIATERM', 11), ('MMA1', NULL, 'MMA1KONIEC', 12),
    ('MMA1', NULL, 'MMA1CZYTNIK', 14), ('MMA1', NULL, 'MMA1ZAPISZDEF', 15), ('MMA1', NULL, 'MMA1CZYTAJDEF', 16),
    ('TABAE03', NULL, 'AE03', 1), ('TABMMUSERS', NULL, 'MMUSERS', 1), ('TABAE09SPEC', NULL, 'AE09SPEC', 1),
    ('TABAE28', NULL, 'AE28', 1), ('TABAE28P', NULL, 'AE28P', 1), ('TABSEK01', NULL, 'SEK01', 1), ('SEK01PD', NULL, 'SEK01P', 1),
    ('TABSEK01W', NULL, 'SEK01W', 1), ('TABRENUMERACJA', NULL, 'RENUMERACJA', 1), ('GETANNEX', NULL, 'GETANNEX', 1),
    ('TBAE03', NULL, 'BAE03BLOKADA', 1), ('TBAE03', NULL, 'BAE03HASLO', 2), ('TBAE03', NULL, 'BAE03CHGPASSWD', 3),
    ('TBAE03', NULL, 'BAE03ADDUSER', 4), ('TBAE03', NULL, 'BAE03KOMUNIKAT', 5), ('TBAE03', NULL, 'BAE03STDHELPD', 6), ('TBAE03', NULL, 'BAE03POMOC', 7),
    ('TBMMUSERS', NULL, 'BMUUSERKILL', 1), ('TBMMUSERS', NULL, 'BMUCLEAR', 2), ('TBMMUSERS', NULL, 'BMUEXP', 3), ('TBMMUSERS', NULL, 'BMUCOPY', 4),
    ('TBAE09SPEC', NULL, 'BAE09SPECK', 1), ('TBAE28', NULL, 'BAE28GETMAIL', 1),
    ('TBAE28P', NULL, 'BAE28DEL', 1), ('TBAE28P', NULL, 'BAE28SPAM', 2), ('TBAE28P', NULL, 'BAE28PRZ', 3),
    ('TBSEK01', NULL, 'BSEK01P', 1), ('TBSEK01P', NULL, 'BSEK01PRAP', 1), ('TBSEK01W', NULL, 'BSEK01WKOPERTA', 1),
    ('TBRENUMERACJA', NULL, 'BRENKONTR', 1),
    ('TBGETANNEX', NULL, 'BGETANNEXPLIK', 1), ('TBGETANNEX', NULL, 'BGETANNEXSKAN', 2), ('TBGETANNEX', NULL, 'BGETANNEXZAPISZ', 3);
UPDATE iksys.a6 SET lpfor = 99 WHERE dalvofen = 'MMA1' AND object_name = 'MMWYLOGUJ';

-- The panels: users (usename and full_name as ChgPasswd and SendMessage read them), the database's sessions, a group's rights,
-- the user's mail accounts and messages, the correspondence registers with their letters (SEK01P's own routines run, A10
-- after a save), outgoing letters, the customer renumbering list, and the attachments GETANNEX that a grid's "Załączniki" opens (its caption
-- field gives it the picture box that shows the chosen file).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('AE03', 'Użytkownicy', 'u.id, u.user_name, u.user_name AS usename, u.real_name, u.real_name AS full_name, nullif(r.rolvaliduntil, ''infinity'') AS f_d_end',
        'iksys.users u LEFT JOIN pg_roles r ON r.rolname = u.user_name', NULL, 'u.user_name', false, false, false, 'TBAE03'),
    ('MMUSERS', 'Użytkownicy połączeni', 'pid AS id, pid AS procpid, usename, application_name AS full_name', 'pg_stat_activity',
        'datname = current_database()', 'pid', false, false, false, 'TBMMUSERS'),
    ('AE09SPEC', 'Uprawnienia grup', 'id, lporz, object_name, button', 'firma_grupy_upr_spec', NULL, 'lporz', false, false, false, 'TBAE09SPEC'),
    ('AE28', 'Konta pocztowe', 'id, id AS id_email, email', 'iksys.email', 'id_users = (SELECT id FROM iksys.users WHERE user_name = session_user)',
        'id', false, false, false, 'TBAE28'),
    ('AE28P', 'Poczta', 'p.id, p.id_email, p.id_email_kat, p.temat', 'poczta p',
        'p.id_email IN (SELECT e.id FROM iksys.email e JOIN iksys.users u ON u.id = e.id_users WHERE u.user_name = session_user)', 'p.id', true, true, false, 'TBAE28P'),
    ('SEK01', 'Rejestry korespondencji', 'id, numer, nazwa', 'se_korespondencja', NULL, 'numer', false, false, false, 'TBSEK01'),
    ('SEK01P', 'Korespondencja', 'id, id_se_korespondencja, lporz, rodzaj, data_wplywu, znak, adresat, temat, id_kontr_perso, wymodp, id_se_korespondencja_poz, id_ks_faz, icolor',
        'se_korespondencja_poz', 'id_se_korespondencja = :MASTER.id', 'lporz', true, false, true, 'TBSTD,TBSEK01P'),
    ('SEK01W', 'Korespondencja wychodząca', 'id, lporz, znak, adresat', 'se_korespondencja_poz', 'rodzaj = ''W''', 'lporz', false, false, false, 'TBSEK01W'),
    ('RENUMERACJA', 'Renumeracja kontrahentów', 'id, pole_old, pole_new', 'renumeracja', NULL, 'id', false, false, false, 'TBRENUMERACJA'),
    ('GETANNEX', 'Załączniki', 'f.id, f.id AS id_file_annex, f.filename, f.nazwa', 'file_annex f', NULL, 'f.id', false, false, false, 'TBGETANNEX');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, c.cls, c.edit FROM iksys.a1 a JOIN (VALUES
    ('AE03', 1, 'id', 'id', 'TextBox', NULL), ('AE03', 2, 'user_name', 'Login', 'TextBox', NULL), ('AE03', 3, 'usename', 'usename', 'TextBox', NULL),
    ('AE03', 4, 'real_name', 'Imię i nazwisko', 'TextBox', NULL), ('AE03', 5, 'full_name', 'full_name', 'TextBox', NULL), ('AE03', 6, 'f_d_end', 'Blokada od', 'TextBox', NULL),
    ('MMUSERS', 1, 'id', 'id', 'TextBox', NULL), ('MMUSERS', 2, 'procpid', 'Proces', 'TextBox', NULL), ('MMUSERS', 3, 'usename', 'Użytkownik', 'TextBox', NULL),
    ('MMUSERS', 4, 'full_name', 'Program', 'TextBox', NULL),
    ('AE09SPEC', 1, 'id', 'id', 'TextBox', NULL), ('AE09SPEC', 2, 'lporz', 'Lp.', 'TextBox', NULL), ('AE09SPEC', 3, 'object_name', 'Obiekt', 'TextBox', NULL),
    ('AE09SPEC', 4, 'button', 'Przycisk', 'TextBox', NULL),
    ('AE28', 1, 'id', 'id', 'TextBox', NULL), ('AE28', 2, 'id_email', 'id_email', 'TextBox', NULL), ('AE28', 3, 'email', 'E-mail', 'TextBox', NULL),
    ('AE28P', 1, 'id', 'id', 'TextBox', NULL), ('AE28P', 2, 'id_email', 'id_email', 'TextBox', NULL), ('AE28P', 3, 'id_email_kat', 'id_email_kat', 'TextBox', NULL),
    ('AE28P', 4, 'temat', 'Temat', 'TextBox', NULL),
    ('SEK01', 1, 'id', 'id', 'TextBox', NULL), ('SEK01', 2, 'numer', 'Numer', 'TextBox', NULL), ('SEK01', 3, 'nazwa', 'Nazwa', 'TextBox', NULL),
    ('SEK01P', 1, 'id', 'id', 'TextBox', NULL), ('SEK01P', 2, 'lporz', 'Lp.', 'TextBox', NULL), ('SEK01P', 3, 'rodzaj', 'Rodzaj', 'TextBox', NULL),
    ('SEK01P', 4, 'znak', 'Znak', 'TextBox', NULL), ('SEK01P', 5, 'data_wplywu', 'Data wpływu', 'TextBox', NULL), ('SEK01P', 6, 'wymodp', 'Wymaga odpowiedzi', 'TextBox', NULL),
    ('SEK01P', 7, 'id_se_korespondencja_poz', 'id_se_korespondencja_poz', 'TextBox', NULL), ('SEK01P', 8, 'id_ks_faz', 'id_ks_faz', 'TextBox', NULL),
    ('SEK01P', 9, 'icolor', 'icolor', 'TextBox', NULL),
    ('SEK01W', 1, 'id', 'id', 'TextBox', NULL), ('SEK01W', 2, 'lporz', 'Lp.', 'TextBox', NULL), ('SEK01W', 3, 'znak', 'Znak', 'TextBox', NULL),
    ('SEK01W', 4, 'adresat', 'Adresat', 'TextBox', NULL),
    ('RENUMERACJA', 1, 'id', 'id', 'TextBox', NULL), ('RENUMERACJA', 2, 'pole_old', 'Stary numer', 'TextBox', NULL), ('RENUMERACJA', 3, 'pole_new', 'Nowy numer', 'TextBox', NULL),
    ('GETANNEX', 1, 'id', 'id', 'TextBox', 'G'), ('GETANNEX', 2, 'id_file_annex', 'id', 'TextBox', 'G'), ('GETANNEX', 3, 'filename', 'Plik', 'TextBox', 'G'),
    ('GETANNEX', 4, 'nazwa', 'Nazwa', 'TextBox', 'G'), ('GETANNEX', 5, 'nazwa2', 'Nazwa', 'TextBox', 'T'), ('GETANNEX', 6, 'readonly2', 'Tylko do odczytu', 'CheckBox', 'T'),
    ('GETANNEX', 7, 'plik', 'Plik', 'TextBox', 'X')
) c (panel, lp, name, tekst, cls, edit) ON c.panel = a.object_name;

-- SEK01P's routines: A09 (before a save) colours a letter awaiting a reply, A03 counts its scans, A06 lets a user edit a
-- register's letters as se_uprawnienia allows (osoba the user's person or '.', operacja P read only).
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS icolor integer;
CREATE TABLE IF NOT EXISTS ks_faz_scan (
    id bigserial PRIMARY KEY,
    id_se_korespondencja_poz bigint
);
CREATE TABLE IF NOT EXISTS se_uprawnienia (
    id bigserial PRIMARY KEY,
    id_se_korespondencja bigint REFERENCES se_korespondencja (id),
    osoba text,
    operacja text
);
