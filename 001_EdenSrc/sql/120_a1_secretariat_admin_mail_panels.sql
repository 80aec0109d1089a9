-- Parts 003/013 (A1): the panels, tool-strip items, menu entries and column scripts that start the
-- module's remaining scripts (secretariat: registers' and diaries' definitions and rights, diaries, archived
-- registers, a letter's invoice; administration: permission groups, persons, RODO consents, scheduled mail
-- report tasks, database upkeep, the manuals; mail: folders and the editor), and the tables, columns and
-- functions their queries read and write.

-- The correspondence registers: owner (SEA02), archived (SEK02, BSEK02A), deleting sent letters allowed
-- (SEK01P A11); a letter's colour mark, content and place (SEK01P A09, SEK01P_id_ks_faz).
ALTER TABLE se_korespondencja ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE se_korespondencja ADD COLUMN IF NOT EXISTS archiwum boolean NOT NULL DEFAULT false;
ALTER TABLE se_korespondencja ADD COLUMN IF NOT EXISTS del_wyslane boolean;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS icolor integer;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS tresc text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS miejsce text;
ALTER TABLE se_korespondencja_poz ADD COLUMN IF NOT EXISTS id_wojew bigint;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS id_wojew bigint;

-- The diaries (SEA03, SED01): number, name, owner, the folder a sent scan is copied to, deleting sent
-- (Z) or received (P) items allowed; their items, of a kind (P received, Z sent), with the diaries
-- they go to (numbers joined by commas), status W once sent, colour 12 new, archived.
CREATE TABLE IF NOT EXISTS se_dziennik (
    id bigserial PRIMARY KEY,
    numer text,
    nazwa text,
    osoba text,
    path text,
    del_wyslane boolean,
    del_przyslane boolean
);
CREATE TABLE IF NOT EXISTS se_dziennik_poz (
    id bigserial PRIMARY KEY,
    id_se_dziennik bigint REFERENCES se_dziennik (id),
    rodzaj char(1),
    data date,
    dziennik_do text,
    temat text,
    tresc text,
    status char(1),
    icolor integer,
    archiwum boolean NOT NULL DEFAULT false,
    id_se_korespondencja_poz bigint,
    id_se_dziennik_poz bigint,
    id_ks_faz bigint
);

-- Who may do what in a register or diary: a person (osoba, '.' for everyone) and the operation
-- (P: editing blocked; E: the diary's new-item marks are cleared as read).
CREATE TABLE IF NOT EXISTS se_uprawnienia (
    id bigserial PRIMARY KEY,
    id_se_korespondencja bigint REFERENCES se_korespondencja (id),
    id_se_dziennik bigint REFERENCES se_dziennik (id),
    osoba text,
    operacja char(1)
);

-- Scans of a letter, a diary item or an invoice (the counts SEK01P and SED01 draw).
CREATE TABLE IF NOT EXISTS ks_faz_scan (
    id bigserial PRIMARY KEY,
    id_se_korespondencja_poz bigint,
    id_se_dziennik_poz bigint,
    id_ks_faz bigint,
    path text
);

-- A permission group's description (BAE09 copies a group under a new name and description).
ALTER TABLE firma_grupy_upr ADD COLUMN IF NOT EXISTS opis text;

-- written from its caller: 003 Administracja/BAE09.cs ("Czy przekopiować uprawnienia na nową nazwę ?"):
-- the chosen group's rights under a new group of the name and description given; the new group's id.
CREATE OR REPLACE FUNCTION przepisz_upraw(bigint, text, text) RETURNS bigint LANGUAGE sql AS $$
WITH g AS (INSERT INTO firma_grupy_upr (nazwa, opis) VALUES ($2, $3) RETURNING id),
s AS (INSERT INTO firma_grupy_upr_spec (id_firma_grupy_upr, lporz, object_name, opis, button, grid, grid_column, grid_where, grid_tab, readonly)
      SELECT g.id, s.lporz, s.object_name, s.opis, s.button, s.grid, s.grid_column, s.grid_where, s.grid_tab, s.readonly
      FROM firma_grupy_upr_spec s, g WHERE s.id_firma_grupy_upr = $1)
SELECT id FROM g
$$;

-- With no diary defined the diaries' combo offers id 0, which SED01 reads as no diary chosen (a combo
-- with no rows has no value to give its scripts).
-- The module form's new entries: the registers' and diaries' definitions with who may do what in them,
-- the diaries with their items, the archived registers; the permission groups with their members and
-- their rights to the modules' tool strips.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1SEA02', 'MenuItem', 'Definicje rejestrów korespondencji', 'OpenTab', 'TABSEA02|', NULL, NULL, ''),
    ('MMA1SEA03', 'MenuItem', 'Definicje dzienników podawczych', 'OpenTab', 'TABSEA03|', NULL, NULL, ''),
    ('MMA1SED01', 'MenuItem', 'Dzienniki podawcze', 'OpenTab', 'TABSED01|', NULL, NULL, ''),
    ('MMA1SEK02', 'MenuItem', 'Archiwum rejestrów', 'OpenTab', 'TABSEK02|', NULL, NULL, ''),
    ('MMA1GRUPY', 'MenuItem', 'Grupy uprawnień', 'OpenTab', 'TABAE09|', NULL, NULL, ''),
    ('BSEA02UPR', 'ToolButton', 'Uprawnienia', 'OpenSpec', 'SEA02UPRD|SEA02UPR', NULL, NULL, ''),
    ('BSEA03UPR', 'ToolButton', 'Uprawnienia', 'OpenSpec', 'SEA03UPRD|SEA03UPR', NULL, NULL, ''),
    ('SED01_id_se_dziennik', 'ToolCombo', '', '', '', 'SELECT id AS v, numer || '' '' || coalesce(nazwa, '''') AS k FROM se_dziennik UNION ALL ' ||
        'SELECT 0, ''Brak zdefiniowanego dziennika podawczego'' WHERE NOT EXISTS (SELECT 1 FROM se_dziennik) ORDER BY 2', 'Dziennik', ''),
    ('SED01_rodzaj', 'ToolCombo', '', '', '', 'SELECT ''P''::text AS v, ''Przysłane'' AS k UNION ALL SELECT ''Z'', ''Wysłane''', 'Rodzaj', ''),
    ('BSED01N', 'ToolButton', 'Nowa notatka', 'OpenPanel', 'SED01N', NULL, NULL, ''),
    ('BSED01P', 'ToolButton', 'Wyślij', 'RunAlgor', 'BSED01P|0', NULL, NULL, ''),
    ('BSED01A', 'ToolButton', 'Archiwizuj', 'RunAlgor', 'BSED01A|0', NULL, NULL, ''),
    ('BSED01U', 'ToolButton', 'Anuluj faktury', 'RunAlgor', 'BSED01U|0', NULL, NULL, ''),
    ('BSED01FOLDER', 'ToolButton', 'Folder', 'RunAlgor', 'SED01_FOLDER|0', NULL, NULL, ''),
    ('BSED01OBIEG', 'ToolButton', 'Obieg', 'OpenSpec', 'SEKOBIEGD|SEKOBIEG', NULL, NULL, ''),
    ('BSED01NW', 'ToolButton', 'Wyślij', 'RunAlgor', 'BSED01NW|0', NULL, NULL, ''),
    ('BSEK02A', 'ToolButton', 'Przywróć z archiwum', 'RunAlgor', 'BSEK02A|0', NULL, NULL, ''),
    ('BSEK01PP', 'ToolButton', 'Wyślij do dzienników', 'RunAlgor', 'BSEK01PP|0', NULL, NULL, ''),
    ('BSEK01PFOLDER', 'ToolButton', 'Folder', 'RunAlgor', 'SEK01P_FOLDER|0', NULL, NULL, ''),
    ('BAE09', 'ToolButton', 'Kopiuj grupę', 'RunAlgor', 'BAE09|0', NULL, NULL, ''),
    ('BAE09OS', 'ToolButton', 'Członkowie grupy', 'OpenSpec', 'AE09OSD|AE09OS', NULL, NULL, ''),
    ('BAE31', 'ToolButton', 'Uprawnienia do modułów', 'OpenSpec', 'AE31D|AE31', NULL, NULL, ''),
    ('BAE31S', 'ToolButton', 'Zapisz uprawnienia', 'RunAlgor', 'BAE31S|0', NULL, NULL, ''),
    ('BAE10', 'ToolButton', 'Opisz uprawnienia', 'RunAlgor', 'BAE10|0', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1SEKRETARIAT', 'MMA1SEA02', 25), ('MMA1', 'MMA1SEKRETARIAT', 'MMA1SEA03', 26), ('MMA1', 'MMA1SEKRETARIAT', 'MMA1SED01', 27),
    ('MMA1', 'MMA1SEKRETARIAT', 'MMA1SEK02', 28), ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1GRUPY', 18),
    ('TABSEA02', NULL, 'SEA02', 1), ('SEA02UPRD', NULL, 'SEA02UPR', 1), ('TABSEA03', NULL, 'SEA03', 1), ('SEA03UPRD', NULL, 'SEA03UPR', 1),
    ('TABSED01', NULL, 'SED01', 1), ('SED01N', NULL, 'SED01N', 1), ('SEKOBIEGD', NULL, 'SEKOBIEG', 1), ('TABSEK02', NULL, 'SEK02', 1),
    ('TABAE09', NULL, 'AE09', 1), ('AE09OSD', NULL, 'AE09OS', 1), ('AE31D', NULL, 'AE31', 1),
    ('TBSEA02', NULL, 'BSEA02UPR', 1), ('TBSEA03', NULL, 'BSEA03UPR', 1),
    ('TBSED01', NULL, 'SED01_id_se_dziennik', 1), ('TBSED01', NULL, 'SED01_rodzaj', 2), ('TBSED01', NULL, 'BSED01N', 3),
    ('TBSED01', NULL, 'BSED01P', 4), ('TBSED01', NULL, 'BSED01A', 5), ('TBSED01', NULL, 'BSED01U', 6), ('TBSED01', NULL, 'BSED01FOLDER', 7),
    ('TBSED01', NULL, 'BSED01OBIEG', 8), ('TBSED01N', NULL, 'BSED01NW', 1), ('TBSEK02', NULL, 'BSEK02A', 1),
    ('TBSEK01P', NULL, 'BSEK01PP', 2), ('TBSEK01P', NULL, 'BSEK01PFOLDER', 3),
    ('TBAE09', NULL, 'BAE09', 1), ('TBAE09', NULL, 'BAE09OS', 2), ('TBAE09', NULL, 'BAE31', 3), ('TBAE31', NULL, 'BAE31S', 1),
    ('TBAE09SPEC', NULL, 'BAE10', 2);

-- The letters of a register run their own rules (SEK01P: scans drawn, adding, editing and deleting by
-- the register's rights, the invoice's date received kept in step), and their invoice column fills the
-- letter (SEK01P_id_ks_faz).
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('SEK01P', 'AE09SPEC');
UPDATE iksys.a2 SET cv_algor = true WHERE mapping_name = 'id_ks_faz' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SEK01P');

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SEA02', 'Definicje rejestrów korespondencji', 'id, numer, nazwa, osoba, del_wyslane, archiwum', 'se_korespondencja', NULL, 'numer',
        true, true, true, true, 'TBSTD,TBSEA02'),
    ('SEA02UPR', 'Uprawnienia do rejestru', 'id, id_se_korespondencja, osoba, operacja', 'se_uprawnienia', 'id_se_korespondencja = :MASTER.id', 'osoba',
        true, true, true, false, 'TBSTD'),
    ('SEA03', 'Definicje dzienników podawczych', 'id, numer, nazwa, osoba, path, del_wyslane, del_przyslane', 'se_dziennik', NULL, 'numer',
        true, true, true, true, 'TBSTD,TBSEA03'),
    ('SEA03UPR', 'Uprawnienia do dziennika', 'id, id_se_dziennik, osoba, operacja', 'se_uprawnienia', 'id_se_dziennik = :MASTER.id', 'osoba',
        true, true, true, false, 'TBSTD'),
    ('SED01', 'Dziennik podawczy', 'id, id_se_dziennik, rodzaj, data, dziennik_do, temat, tresc, status, icolor, id_se_korespondencja_poz, id_se_dziennik_poz, id_ks_faz',
        'se_dziennik_poz', 'id_se_dziennik = :SED01_id_se_dziennik AND rodzaj = :SED01_rodzaj AND NOT archiwum', 'id',
        false, true, true, true, 'TBSTD,TBSED01'),
    ('SED01N', 'Nowa notatka', 'NULL::bigint AS id, NULL::text AS dziennik_do, NULL::text AS temat, NULL::text AS tresc', '(SELECT 1) n', NULL, NULL,
        false, false, false, true, 'TBSED01N'),
    ('SEKOBIEG', 'Obieg', 'id, id_se_dziennik, rodzaj, data, dziennik_do, temat, status', 'se_dziennik_poz',
        'id_se_dziennik_poz = :MASTER.id OR id = :MASTER.id_se_dziennik_poz', 'id', false, true, false, true, 'TBSTD'),
    ('SEK02', 'Archiwum rejestrów', 'id, numer, nazwa', 'se_korespondencja', 'archiwum', 'numer', false, false, false, false, 'TBSEK02'),
    ('AE09', 'Grupy uprawnień', 'id, nazwa, opis', 'firma_grupy_upr', NULL, 'nazwa', true, true, true, false, 'TBSTD,TBAE09'),
    ('AE09OS', 'Członkowie grupy', 'id, id_firma_grupy_upr, user_name', 'firma_grupy_upr_osoby', 'id_firma_grupy_upr = :MASTER.id', 'user_name',
        true, true, true, true, 'TBSTD'),
    ('AE31', 'Uprawnienia do modułów', 'id, nazwa', 'firma_grupy_upr', 'id = :MASTER.id', 'id', false, false, false, true, 'TBAE31');

-- AE31's fields: for each of the seventeen module tool strips it reads (TBMODSIK ... TBKSIEGOWOSC,
-- BMMODADM), read-only and the three button flags, as Tak/Nie (val<nn>0 ... val<nn>3).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, c.cls, c.edit FROM iksys.a1 a JOIN (VALUES
    ('SEA02', 1, 'id', 'id', 'TextBox', NULL), ('SEA02', 2, 'numer', 'Numer', 'TextBox', NULL), ('SEA02', 3, 'nazwa', 'Nazwa', 'TextBox', NULL),
    ('SEA02', 4, 'osoba', 'Właściciel', 'TextBox', NULL), ('SEA02', 5, 'del_wyslane', 'Kasowanie wysłanych', 'CheckBox', NULL),
    ('SEA02', 6, 'archiwum', 'Archiwum', 'CheckBox', NULL),
    ('SEA02UPR', 1, 'id', 'id', 'TextBox', NULL), ('SEA02UPR', 2, 'id_se_korespondencja', 'id_se_korespondencja', 'TextBox', NULL),
    ('SEA02UPR', 3, 'osoba', 'Osoba', 'TextBox', NULL), ('SEA02UPR', 4, 'operacja', 'Operacja', 'TextBox', NULL),
    ('SEA03', 1, 'id', 'id', 'TextBox', NULL), ('SEA03', 2, 'numer', 'Numer', 'TextBox', NULL), ('SEA03', 3, 'nazwa', 'Nazwa', 'TextBox', NULL),
    ('SEA03', 4, 'osoba', 'Właściciel', 'TextBox', NULL), ('SEA03', 5, 'path', 'Katalog', 'TextBox', NULL),
    ('SEA03', 6, 'del_wyslane', 'Kasowanie wysłanych', 'CheckBox', NULL), ('SEA03', 7, 'del_przyslane', 'Kasowanie przysłanych', 'CheckBox', NULL),
    ('SEA03UPR', 1, 'id', 'id', 'TextBox', NULL), ('SEA03UPR', 2, 'id_se_dziennik', 'id_se_dziennik', 'TextBox', NULL),
    ('SEA03UPR', 3, 'osoba', 'Osoba', 'TextBox', NULL), ('SEA03UPR', 4, 'operacja', 'Operacja', 'TextBox', NULL),
    ('SED01', 1, 'id', 'id', 'TextBox', NULL), ('SED01', 2, 'data', 'Data', 'TextBox', NULL), ('SED01', 3, 'dziennik_do', 'Do dzienników', 'TextBox', NULL),
    ('SED01', 4, 'temat', 'Temat', 'TextBox', NULL), ('SED01', 5, 'tresc', 'Treść', 'TextBox', NULL), ('SED01', 6, 'status', 'Status', 'TextBox', NULL),
    ('SED01', 7, 'icolor', 'icolor', 'TextBox', NULL), ('SED01', 8, 'id_se_korespondencja_poz', 'id_se_korespondencja_poz', 'TextBox', NULL),
    ('SED01', 9, 'id_se_dziennik_poz', 'id_se_dziennik_poz', 'TextBox', NULL), ('SED01', 10, 'id_ks_faz', 'id_ks_faz', 'TextBox', NULL),
    ('SED01N', 1, 'id', 'id', 'TextBox', 'G'), ('SED01N', 2, 'dziennik_do', 'Do dzienników', 'TextBox', 'E'), ('SED01N', 3, 'temat', 'Temat', 'TextBox', 'E'),
    ('SED01N', 4, 'tresc', 'Treść', 'TextBox', 'E'),
    ('SEKOBIEG', 1, 'id', 'id', 'TextBox', NULL), ('SEKOBIEG', 2, 'id_se_dziennik', 'id_se_dziennik', 'TextBox', NULL), ('SEKOBIEG', 3, 'rodzaj', 'Rodzaj', 'TextBox', NULL),
    ('SEKOBIEG', 4, 'data', 'Data', 'TextBox', NULL), ('SEKOBIEG', 5, 'dziennik_do', 'Do dzienników', 'TextBox', NULL), ('SEKOBIEG', 6, 'temat', 'Temat', 'TextBox', NULL),
    ('SEKOBIEG', 7, 'status', 'Status', 'TextBox', NULL),
    ('SEK02', 1, 'id', 'id', 'TextBox', NULL), ('SEK02', 2, 'numer', 'Numer', 'TextBox', NULL), ('SEK02', 3, 'nazwa', 'Nazwa', 'TextBox', NULL),
    ('AE09', 1, 'id', 'id', 'TextBox', NULL), ('AE09', 2, 'nazwa', 'Nazwa', 'TextBox', NULL), ('AE09', 3, 'opis', 'Opis', 'TextBox', NULL),
    ('AE09OS', 1, 'id', 'id', 'TextBox', NULL), ('AE09OS', 2, 'id_firma_grupy_upr', 'id_firma_grupy_upr', 'TextBox', NULL),
    ('AE09OS', 3, 'user_name', 'Użytkownik', 'TextBox', NULL),
    ('AE31', 1, 'id', 'id', 'TextBox', 'G'), ('AE31', 2, 'nazwa', 'Grupa', 'TextBox', 'G')
) c (panel, lp, name, tekst, cls, edit) ON c.panel = a.object_name;

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, x, y, width)
SELECT a.id, 10 + (m.n::int - 1) * 4 + f.j, 'val' || lpad(m.n::text, 2, '0') || f.j, m.modul || ': ' || f.tekst, 'TextBox', 'E', 101,
       10 + f.j * 230, 10 + (m.n::int - 1) * 26, 220
FROM iksys.a1 a,
     unnest(ARRAY['TBMODSIK', 'TBMODSEKRETARIAT', 'TBCRM', 'TBPRELIMINARZ', 'TBPLACE', 'TBKADRY', 'TBSRODKI', 'TBWYPOSAZENIE', 'TBZAMOWIENIA',
                  'TBZAKUP', 'TBMAGAZYN', 'TBSPRZEDAZ', 'TBFINANSE', 'TBBANK', 'TBKASA', 'TBKSIEGOWOSC', 'BMMODADM']) WITH ORDINALITY m (modul, n),
     (VALUES (0, 'tylko odczyt'), (1, 'przycisk 1'), (2, 'przycisk 2'), (3, 'przycisk 3')) f (j, tekst)
WHERE a.object_name = 'AE31';

-- The mail editor: a new message, a forward and a reply open on the mailbox's message (its account
-- id_email) as its specification; the editor's scripts start at its opening (routine 0) and once it is
-- open (1); its tool strip sends, empties or saves the message as a draft. The message's own buttons
-- forward and answer it in place (BAE28DAL, BAE28ODP).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('BAE28NOWA', 'ToolButton', 'Nowa wiadomość', 'OpenSpec', 'SENDMAILD|SENDMAIL', NULL, NULL, ''),
    ('BAE28DALEJ', 'ToolButton', 'Prześlij dalej', 'OpenSpec', 'SENDMAILDALD|SENDMAILDAL', NULL, NULL, ''),
    ('BAE28ODPOWIEDZ', 'ToolButton', 'Odpowiedz', 'OpenSpec', 'SENDMAILODPD|SENDMAILODP', NULL, NULL, ''),
    ('BAE28DAL', 'ToolButton', 'Dalej', 'RunAlgor', 'BAE28DAL|0', NULL, NULL, ''),
    ('BAE28ODP', 'ToolButton', 'Odpowiedź', 'RunAlgor', 'BAE28ODP|0', NULL, NULL, ''),
    ('BAE28ADR', 'ToolButton', 'Dodaj do adresatów', 'RunAlgor', 'BAE28ADR|0', NULL, NULL, ''),
    ('BSENDMAILRUN', 'ToolButton', 'Wyślij', 'RunAlgor', 'SENDMAILRUN|0', NULL, NULL, ''),
    ('BCLEARMAIL', 'ToolButton', 'Wyczyść', 'RunAlgor', 'CLEARMAIL|0', NULL, NULL, ''),
    ('BWORKMAIL', 'ToolButton', 'Robocze', 'RunAlgor', 'WORKMAIL|0', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('SENDMAILD', NULL, 'SENDMAIL', 1), ('SENDMAILDALD', NULL, 'SENDMAILDAL', 1), ('SENDMAILODPD', NULL, 'SENDMAILODP', 1),
    ('TBAE28P', NULL, 'BAE28NOWA', 4), ('TBAE28P', NULL, 'BAE28DALEJ', 5), ('TBAE28P', NULL, 'BAE28ODPOWIEDZ', 6),
    ('TBAE28P', NULL, 'BAE28DAL', 7), ('TBAE28P', NULL, 'BAE28ODP', 8), ('TBAE28P', NULL, 'BAE28ADR', 9),
    ('TBSENDMAIL', NULL, 'BSENDMAILRUN', 1), ('TBSENDMAIL', NULL, 'BCLEARMAIL', 2), ('TBSENDMAIL', NULL, 'BWORKMAIL', 3);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SENDMAIL', 'Nowa wiadomość', 'e.id, e.id AS id_email, e.email', 'iksys.email e', 'e.id = :MASTER.id_email', 'e.id', false, false, false, true, 'TBSENDMAIL'),
    ('SENDMAILDAL', 'Prześlij dalej', 'e.id, e.id AS id_email, e.email', 'iksys.email e', 'e.id = :MASTER.id_email', 'e.id', false, false, false, true, 'TBSENDMAIL'),
    ('SENDMAILODP', 'Odpowiedz', 'e.id, e.id AS id_email, e.email', 'iksys.email e', 'e.id = :MASTER.id_email', 'e.id', false, false, false, true, 'TBSENDMAIL');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G' FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'id_email', 'id_email'), (3, 'email', 'Od')) c (lp, name, tekst) ON true
WHERE a.object_name IN ('SENDMAIL', 'SENDMAILDAL', 'SENDMAILODP');

-- written from its caller: 003 Administracja/Administracja.UserAndDatabaseMaintenance.cs PORZT ("Na następujących tabelach są
-- wyłączone triggery ... Czy włączyć ?"): with false, the tables whose own triggers are disabled, joined
-- by commas ('' when none); with true, those triggers enabled again.
CREATE OR REPLACE FUNCTION iksys.trigger(boolean) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    t record;
    lista text := '';
BEGIN
    FOR t IN SELECT DISTINCT c.oid::regclass AS tabela FROM pg_trigger g JOIN pg_class c ON c.oid = g.tgrelid
             WHERE NOT g.tgisinternal AND g.tgenabled = 'D' ORDER BY 1 LOOP
        lista := lista || CASE WHEN lista = '' THEN '' ELSE ', ' END || t.tabela::text;
        IF $1 THEN
            EXECUTE format('ALTER TABLE %s ENABLE TRIGGER USER', t.tabela);
        END IF;
    END LOOP;
    RETURN lista;
END
$$;

-- written from its caller: 003 Administracja/Administracja.UserAndDatabaseMaintenance.cs PORZS ("ustawianie sekwencji", "SET
-- SEQUENCE"): each sequence that fills a table's column set to the column's highest value.
CREATE OR REPLACE FUNCTION iksys.sekwencje() RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    s record;
    najwyzsza bigint;
BEGIN
    FOR s IN SELECT d.objid::regclass AS sekwencja, c.oid::regclass AS tabela, a.attname AS kolumna
             FROM pg_depend d JOIN pg_class q ON q.oid = d.objid AND q.relkind = 'S'
             JOIN pg_class c ON c.oid = d.refobjid JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum = d.refobjsubid
             WHERE d.classid = 'pg_class'::regclass AND d.refclassid = 'pg_class'::regclass AND d.deptype IN ('a', 'i') LOOP
        EXECUTE format('SELECT max(%I) FROM %s', s.kolumna, s.tabela) INTO najwyzsza;
        IF najwyzsza IS NOT NULL THEN
            PERFORM setval(s.sekwencja, najwyzsza);
        END IF;
    END LOOP;
END
$$;

-- Database upkeep on the module form's menu (ANALYZE, REINDEX, VACUUM, the sequences, the disabled
-- triggers); the users' tab's new-user button that AE03 hides from those who may not add users
-- (NOWYUZYT); the outgoing letters' envelope template (BSEK01WEK).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1PORZADKI', 'MenuItem', 'Porządkowanie bazy', NULL, NULL, NULL, NULL, ''),
    ('MMA1PORZA', 'MenuItem', 'ANALYZE bazy', 'RunAlgor', 'PORZA|0', NULL, NULL, ''),
    ('MMA1PORZR', 'MenuItem', 'REINDEX bazy', 'RunAlgor', 'PORZR|0', NULL, NULL, ''),
    ('MMA1PORZV', 'MenuItem', 'VACUUM bazy', 'RunAlgor', 'PORZV|0', NULL, NULL, ''),
    ('MMA1PORZS', 'MenuItem', 'Ustawienie sekwencji', 'RunAlgor', 'PORZS|0', NULL, NULL, ''),
    ('MMA1PORZT', 'MenuItem', 'Triggery', 'RunAlgor', 'PORZT|0', NULL, NULL, ''),
    ('BAE03N2X', 'ToolButton', 'Dodaj użytkownika', 'RunAlgor', 'NOWYUZYT|0', NULL, NULL, ''),
    ('BSEK01WEK', 'ToolButton', 'Koperta (RTF)', 'RunAlgor', 'BSEK01WEK|0', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', NULL, 'MMA1PORZADKI', 3), ('MMA1', 'MMA1PORZADKI', 'MMA1PORZA', 31), ('MMA1', 'MMA1PORZADKI', 'MMA1PORZR', 32),
    ('MMA1', 'MMA1PORZADKI', 'MMA1PORZV', 33), ('MMA1', 'MMA1PORZADKI', 'MMA1PORZS', 34), ('MMA1', 'MMA1PORZADKI', 'MMA1PORZT', 35),
    ('TBAE03', NULL, 'BAE03N2X', 8), ('TBSEK01W', NULL, 'BSEK01WEK', 2);

UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'AE03';

-- The purchase invoice of a letter (SEKPFZ, the letter SEK01P its master) and its lines (SEKPFZSPEC), the
-- invoices' register the letter's invoice is chosen from (SEZR01, "Rejestracja faktur") and its lines
-- (SEZR01SPEC): the columns their rules read (posted and locked, cancelled, the dates the year and month
-- come from, the confirmation status and colour se_status gives, the contractor's split payment).
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS status_potw text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS icolor integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS k_vatw numeric(14,2);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS kurs numeric(14,4);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS data_kurs date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS nr_tabeli text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS kwota_zal numeric(14,2);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS wariant text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_sprzedazy date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS splitpayment boolean;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS splitpayment boolean;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_sl_vat bigint;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1SEZR01', 'MenuItem', 'Rejestracja faktur', 'OpenTab', 'TABSEZR01|', NULL, NULL, ''),
    ('BSEK01PFAZ', 'ToolButton', 'Faktura', 'OpenSpec', 'SEKPFZD|SEKPFZ', NULL, NULL, ''),
    ('BSEKPFZSPEC', 'ToolButton', 'Pozycje faktury', 'OpenSpec', 'SEKPFZSPECD|SEKPFZSPEC', NULL, NULL, ''),
    ('BSEKPDOLACZ', 'ToolButton', 'Dołącz fakturę', 'RunAlgor', 'BSEKPDOLACZ|0', NULL, NULL, ''),
    ('BSEKPODLACZ', 'ToolButton', 'Odłącz fakturę', 'RunAlgor', 'BSEKPODLACZ|0', NULL, NULL, ''),
    ('BSEZR01SPEC', 'ToolButton', 'Pozycje faktury', 'OpenSpec', 'SEZR01SPECD|SEZR01SPEC', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1SEKRETARIAT', 'MMA1SEZR01', 29), ('TABSEZR01', NULL, 'SEZR01', 1), ('SEZR01SPECD', NULL, 'SEZR01SPEC', 1),
    ('SEKPFZD', NULL, 'SEKPFZ', 1), ('SEKPFZSPECD', NULL, 'SEKPFZSPEC', 1),
    ('TBSEK01P', NULL, 'BSEK01PFAZ', 4), ('TBSEKPFZ', NULL, 'BSEKPFZSPEC', 1), ('TBSEKPFZ', NULL, 'BSEKPDOLACZ', 2), ('TBSEKPFZ', NULL, 'BSEKPODLACZ', 3),
    ('TBSEZR01', NULL, 'BSEZR01SPEC', 1);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SEKPFZ', 'Faktura zakupu', 'id, nr_dowodu, id_kontr_perso, d_dowodu, d_wplywu, rok_kal, mc_kal, kwota, k_vat, kwotaw, k_vatw, kurs, id_ks_waluta, ' ||
        'id_ks_rejestry, data_kurs, nr_tabeli, kwota_zal, wariant, splitpayment, status_potw, icolor, opis', 'ks_faz', 'id = :MASTER.id_ks_faz', 'id',
        true, true, false, true, 'TBSTD,TBSEKPFZ'),
    ('SEKPFZSPEC', 'Pozycje faktury', 'id, id_ks_faz, id_sl_vat, k_netto, k_vat', 'ks_faz_poz', 'id_ks_faz = :MASTER.id', 'id', true, true, true, true, 'TBSTD'),
    ('SEZR01', 'Rejestracja faktur', 'id, nr_dowodu, id_kontr_perso, d_dowodu, d_wplywu, rok_kal, mc_kal, kwota, k_vat, kwotaw, k_vatw, kurs, id_ks_waluta, ' ||
        'id_ks_rejestry, data_kurs, nr_tabeli, kwota_zal, wariant, status_potw, icolor, opis', 'ks_faz', NULL, 'id', true, true, false, true, 'TBSTD,TBSEZR01'),
    ('SEZR01SPEC', 'Pozycje faktury', 'id, id_ks_faz, id_sl_vat, k_netto, k_vat', 'ks_faz_poz', 'id_ks_faz = :MASTER.id', 'id', true, true, true, true, 'TBSTD');

-- The invoice's contractor brings its split payment (SEKPFZ_id_kontr_perso). The other column scripts
-- of SEKPFZ and SEKPFZSPEC run the script a value of SEZR01's tool strip names, and SEZR01's own date and
-- rate scripts ask iksys.faz_daty, quadalio.faz_daty and iksys.kurs_walut*, whose rules no file shows:
-- their columns keep cv_algor off.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', NULL, c.name = 'id_kontr_perso' AND a.object_name = 'SEKPFZ' FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'nr_dowodu', 'Numer faktury'), (3, 'id_kontr_perso', 'Kontrahent'), (4, 'd_dowodu', 'Data wystawienia'),
    (5, 'd_wplywu', 'Data wpływu'), (6, 'rok_kal', 'Rok'), (7, 'mc_kal', 'Miesiąc'), (8, 'kwota', 'Kwota'), (9, 'k_vat', 'VAT'),
    (10, 'kwotaw', 'Kwota w walucie'), (11, 'k_vatw', 'VAT w walucie'), (12, 'kurs', 'Kurs'), (13, 'id_ks_waluta', 'Waluta'),
    (14, 'id_ks_rejestry', 'Rejestr'), (15, 'data_kurs', 'Data kursu'), (16, 'nr_tabeli', 'Tabela kursów'), (17, 'kwota_zal', 'Zaliczka'),
    (18, 'wariant', 'Wariant'), (19, 'status_potw', 'Status'), (20, 'icolor', 'icolor'), (21, 'opis', 'Opis'), (22, 'splitpayment', 'Podzielona płatność')
) c (lp, name, tekst) ON true
WHERE a.object_name IN ('SEKPFZ', 'SEZR01') AND a._select ~ ('(^|[ ,])' || c.name || '($|[ ,])');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', NULL FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'id_ks_faz', 'id_ks_faz'), (3, 'id_sl_vat', 'Stawka VAT'), (4, 'k_netto', 'Netto'), (5, 'k_vat', 'VAT')
) c (lp, name, tekst) ON true
WHERE a.object_name IN ('SEKPFZSPEC', 'SEZR01SPEC');

-- The scheduled mail report tasks (iksys.users_zadania, as AE03ZADINFO's instruction lays them out: own
-- description, start date, how often, the body and ready-made body or report, the addressees, title,
-- heading, notes, text above the table, columns, values query, last run, data sent, blocked), with the
-- instruction (AE03ZADINFO draws it), the mail preview (AE03ZADTEST) and the test mail (AE03ZADSEND).
CREATE TABLE IF NOT EXISTS iksys.users_zadania (
    id bigserial PRIMARY KEY,
    opis text,
    data_start date,
    deklaracja text,
    body text,
    id_body_gotowe bigint,
    id_rap_gotowe bigint,
    mail_to text,
    tytul text,
    naglowek text,
    adnotacje text,
    nad_tabela text,
    kolumny text,
    wartosci text,
    data timestamp,
    dane_wyslane text,
    bloka boolean NOT NULL DEFAULT false
);

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1ZADANIA', 'MenuItem', 'Zadania (raporty mailem)', 'OpenTab', 'TABAE03ZAD|', NULL, NULL, ''),
    ('BAE03ZADINFO', 'ToolButton', 'Instrukcja', 'OpenSpec', 'AE03ZADINFOD|AE03ZADINFO', NULL, NULL, ''),
    ('BAE03ZADTEST', 'ToolButton', 'Podgląd maila', 'RunAlgor', 'AE03ZADTEST|0', NULL, NULL, ''),
    ('BAE03ZADSEND', 'ToolButton', 'Wyślij maila test', 'RunAlgor', 'AE03ZADSEND|0', NULL, NULL, ''),
    ('BAE21F', 'ToolButton', 'Dopisz nowych kontrahentów', 'RunAlgor', 'AE21F|0', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1ZADANIA', 19), ('TABAE03ZAD', NULL, 'AE03ZAD', 1), ('AE03ZADINFOD', NULL, 'AE03ZADINFO', 1),
    ('TBAE03ZAD', NULL, 'BAE03ZADINFO', 1), ('TBAE03ZAD', NULL, 'BAE03ZADTEST', 2), ('TBAE03ZAD', NULL, 'BAE03ZADSEND', 3),
    ('TBRENUMERACJA', NULL, 'BAE21F', 2);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('AE03ZAD', 'Zadania (raporty mailem)', 'id, opis, data_start, deklaracja, mail_to, tytul, naglowek, adnotacje, nad_tabela, kolumny, wartosci, ' ||
        'body, id_body_gotowe, id_rap_gotowe, data, dane_wyslane, bloka', 'iksys.users_zadania', NULL, 'id', true, true, true, false, 'TBSTD,TBAE03ZAD'),
    ('AE03ZADINFO', 'Instrukcja', 'id', 'iksys.users_zadania', 'id = :MASTER.id', 'id', false, false, false, true, NULL);

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, CASE WHEN c.name = 'bloka' THEN 'CheckBox' ELSE 'TextBox' END, NULL FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'opis', 'Opis własny'), (3, 'data_start', 'Data start'), (4, 'deklaracja', 'Deklaracja wykonania'), (5, 'mail_to', 'Adresat'),
    (6, 'tytul', 'Tytuł'), (7, 'naglowek', 'Nagłówek'), (8, 'adnotacje', 'Adnotacje'), (9, 'nad_tabela', 'Nad tabelą'), (10, 'kolumny', 'Kolumny'),
    (11, 'wartosci', 'Wartości'), (12, 'body', 'Body CSS'), (13, 'id_body_gotowe', 'Body CSS gotowe'), (14, 'id_rap_gotowe', 'Raporty gotowe'),
    (15, 'data', 'Data ostatniego wykonania'), (16, 'dane_wyslane', 'Dane wysłane'), (17, 'bloka', 'Blokada')
) c (lp, name, tekst) ON a.object_name = 'AE03ZAD' OR (a.object_name = 'AE03ZADINFO' AND c.name = 'id');

-- The manuals of the modules (BMMODDOKUM: routine n opens the n-th manual of the installation's
-- dokumentacja folder, 17 the procedures' page) on the module form's menu, and the keyboard shortcuts
-- drawn on their own tab (STDHELP).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1DOKUM', 'MenuItem', 'Dokumentacja', NULL, NULL, NULL, NULL, ''),
    ('MMA1STDHELP', 'MenuItem', 'Skróty klawiszowe', 'OpenTab', 'TABSTDHELP|', NULL, NULL, ''),
    ('MMA1DOKUM01', 'MenuItem', 'Wstęp', 'RunAlgor', 'BMMODDOKUM|1', NULL, NULL, ''),
    ('MMA1DOKUM02', 'MenuItem', 'Księgowość', 'RunAlgor', 'BMMODDOKUM|2', NULL, NULL, ''),
    ('MMA1DOKUM03', 'MenuItem', 'Finanse', 'RunAlgor', 'BMMODDOKUM|3', NULL, NULL, ''),
    ('MMA1DOKUM04', 'MenuItem', 'Zakup', 'RunAlgor', 'BMMODDOKUM|4', NULL, NULL, ''),
    ('MMA1DOKUM05', 'MenuItem', 'Magazyn', 'RunAlgor', 'BMMODDOKUM|5', NULL, NULL, ''),
    ('MMA1DOKUM06', 'MenuItem', 'Sprzedaż', 'RunAlgor', 'BMMODDOKUM|6', NULL, NULL, ''),
    ('MMA1DOKUM07', 'MenuItem', 'Wyposażenie', 'RunAlgor', 'BMMODDOKUM|7', NULL, NULL, ''),
    ('MMA1DOKUM08', 'MenuItem', 'Środki trwałe', 'RunAlgor', 'BMMODDOKUM|8', NULL, NULL, ''),
    ('MMA1DOKUM09', 'MenuItem', 'Budżetowanie', 'RunAlgor', 'BMMODDOKUM|9', NULL, NULL, ''),
    ('MMA1DOKUM10', 'MenuItem', 'Zamówienia', 'RunAlgor', 'BMMODDOKUM|10', NULL, NULL, ''),
    ('MMA1DOKUM11', 'MenuItem', 'Narzędziownia', 'RunAlgor', 'BMMODDOKUM|11', NULL, NULL, ''),
    ('MMA1DOKUM12', 'MenuItem', 'Sprzęt i transport', 'RunAlgor', 'BMMODDOKUM|12', NULL, NULL, ''),
    ('MMA1DOKUM13', 'MenuItem', 'Sekretariat', 'RunAlgor', 'BMMODDOKUM|13', NULL, NULL, ''),
    ('MMA1DOKUM14', 'MenuItem', 'Kadry', 'RunAlgor', 'BMMODDOKUM|14', NULL, NULL, ''),
    ('MMA1DOKUM15', 'MenuItem', 'Płace', 'RunAlgor', 'BMMODDOKUM|15', NULL, NULL, ''),
    ('MMA1DOKUM16', 'MenuItem', 'Ocynkownia', 'RunAlgor', 'BMMODDOKUM|16', NULL, NULL, ''),
    ('MMA1DOKUM17', 'MenuItem', 'Procedury', 'RunAlgor', 'BMMODDOKUM|17', NULL, NULL, '');

INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', NULL, 'MMA1DOKUM', 4), ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1STDHELP', 20), ('TABSTDHELP', NULL, 'STDHELP', 1),
    ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM01', 41), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM02', 42), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM03', 43), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM04', 44), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM05', 45), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM06', 46), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM07', 47), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM08', 48), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM09', 49), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM10', 50), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM11', 51), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM12', 52), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM13', 53), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM14', 54), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM15', 55), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM16', 56), ('MMA1', 'MMA1DOKUM', 'MMA1DOKUM17', 57);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('STDHELP', 'Skróty klawiszowe', '0::bigint AS id', '(SELECT 1) s', NULL, NULL, false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 1, 'id', 'id', 'TextBox', NULL FROM iksys.a1 WHERE object_name = 'STDHELP';

-- RODO consents of customers (MUR04BK) and of persons (MUR04BP): a consent's type brings the type's
-- text (MUR04BK_id_rodo_typy_zgod, which MUR04BP's column script runs); the types and their texts.
CREATE TABLE IF NOT EXISTS rodo_typy_zgod (
    id bigserial PRIMARY KEY,
    nazwa text,
    tresc_zgody text
);
CREATE TABLE IF NOT EXISTS rodo_zgody (
    id bigserial PRIMARY KEY,
    id_kontr bigint REFERENCES kontr (id),
    id_ka_perso bigint REFERENCES ka_perso (id),
    id_rodo_typy_zgod bigint REFERENCES rodo_typy_zgod (id),
    tresc_zgody text
);

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1RODOTYPY', 'MenuItem', 'Typy zgód RODO', 'OpenTab', 'TABRODOTYPY|', NULL, NULL, ''),
    ('MMA1MUR04BK', 'MenuItem', 'Zgody RODO kontrahentów', 'OpenTab', 'TABMUR04BK|', NULL, NULL, ''),
    ('MMA1MUR04BP', 'MenuItem', 'Zgody RODO osób', 'OpenTab', 'TABMUR04BP|', NULL, NULL, '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1RODOTYPY', 21), ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1MUR04BK', 22), ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1MUR04BP', 23),
    ('TABRODOTYPY', NULL, 'RODOTYPY', 1), ('TABMUR04BK', NULL, 'MUR04BK', 1), ('TABMUR04BP', NULL, 'MUR04BP', 1);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('RODOTYPY', 'Typy zgód RODO', 'id, nazwa, tresc_zgody', 'rodo_typy_zgod', NULL, 'nazwa', true, true, true, false, 'TBSTD'),
    ('MUR04BK', 'Zgody RODO kontrahentów', 'id, id_kontr, id_rodo_typy_zgod, tresc_zgody', 'rodo_zgody', 'id_kontr IS NOT NULL', 'id', true, true, true, true, 'TBSTD'),
    ('MUR04BP', 'Zgody RODO osób', 'id, id_ka_perso, id_rodo_typy_zgod, tresc_zgody', 'rodo_zgody', 'id_ka_perso IS NOT NULL', 'id', true, true, true, true, 'TBSTD');

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', NULL, c.name = 'id_rodo_typy_zgod' FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'nazwa', 'Nazwa'), (3, 'id_kontr', 'Kontrahent'), (4, 'id_ka_perso', 'Osoba'), (5, 'id_rodo_typy_zgod', 'Typ zgody'),
    (6, 'tresc_zgody', 'Treść zgody')
) c (lp, name, tekst) ON a._select ~ ('(^|[ ,])' || c.name || '($|[ ,])')
WHERE a.object_name IN ('RODOTYPY', 'MUR04BK', 'MUR04BP');

-- The persons (AE10): a PESEL entered is checked (AE10_pesel warns of a wrong one) and gives the birth date.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS pesel text;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS data_ur date;

-- written from its caller: 003 CvAdministracja/AE10_pesel.cs ("Pesel niepoprawny" when 0): 1 when the
-- number is eleven digits whose last is the PESEL check digit of the ten before it, else 0.
CREATE OR REPLACE FUNCTION iksys.valid_pesel(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN coalesce($1, '') ~ '^[0-9]{11}$'
    AND (10 - (SELECT sum(substr($1, i::int, 1)::int * w) FROM unnest(ARRAY[1, 3, 7, 9, 1, 3, 7, 9, 1, 3]) WITH ORDINALITY t (w, i)) % 10) % 10
        = substr($1, 11, 1)::int THEN 1 ELSE 0 END
$$;

-- written from its caller: 003 CvAdministracja/AE10_pesel.cs (the birth date saved after a right
-- PESEL): the date the PESEL holds (its month carries the century: +80 the 1800s, +20 the 2000s, +40
-- the 2100s, +60 the 2200s), or the date given when the number is not a right PESEL.
CREATE OR REPLACE FUNCTION kadry.data_ur(varchar, date) RETURNS date LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN iksys.valid_pesel($1) = 1 THEN make_date(
    CASE substr($1, 3, 2)::int / 20 WHEN 4 THEN 1800 WHEN 0 THEN 1900 WHEN 1 THEN 2000 WHEN 2 THEN 2100 ELSE 2200 END + substr($1, 1, 2)::int,
    substr($1, 3, 2)::int % 20, substr($1, 5, 2)::int) ELSE $2 END
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('MMA1OSOBY', 'MenuItem', 'Osoby', 'OpenTab', 'TABAE10|', NULL, NULL, '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMA1', 'MMA1ADMINISTRACJA', 'MMA1OSOBY', 24), ('TABAE10', NULL, 'AE10', 1);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('AE10', 'Osoby', 'id, nazwisko, imie, pesel, data_ur', 'ka_perso', NULL, 'nazwisko, imie', true, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', NULL, c.name = 'pesel' FROM iksys.a1 a JOIN (VALUES
    (1, 'id', 'id'), (2, 'nazwisko', 'Nazwisko'), (3, 'imie', 'Imię'), (4, 'pesel', 'PESEL'), (5, 'data_ur', 'Data urodzenia')
) c (lp, name, tekst) ON true
WHERE a.object_name = 'AE10';
