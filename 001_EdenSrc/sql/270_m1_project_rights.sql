-- Part 008's project rights (MelvaRia): produkcja.uprawnienia answers every mode its callers ask, from a rights
-- table keyed by user, mode and id in the pattern of se_uprawnienia (osoba: a login or '.' for everyone; id_obiekt:
-- the project for 'E' and 'M', the project register for 'U', none for 'K'; an empty id_obiekt grants every one).
-- 'K' (no id): the order amounts and prices are shown (PRO00, PRO01, PRO01KO2 hide them when false); 'E' (project
-- id): the project's columns may be changed (PRO00.A09, PROJEKTUPRAW.A00, "Nie posiadasz uprawnień"); 'U' (the
-- register from PRO00's strip, PROJEKTUPRAW.A01): a project or offer may be added there; 'M' (project id,
-- PROJEKTUPRAW.A02): the project's users PRO00U may be added and edited. A service user (iksys.users.is_service,
-- whom PRO00.A00 lets edit its wk columns) has every right. 'Z' stays as 187 shipped it (a closed project).
-- written from its callers: 008_QualaTroAlgorM1/src/MelvaRia/PRO00.cs, PROJEKTUPRAW.cs, PRO00U.cs, PRO01KO2.cs, PRO01.cs
CREATE TABLE IF NOT EXISTS produkcja.uprawnienia_projekt (id bigserial PRIMARY KEY, osoba text, tryb char(1), id_obiekt bigint);

CREATE OR REPLACE FUNCTION produkcja.uprawnienia(_tryb text, _id text) RETURNS boolean
    LANGUAGE plpgsql STABLE AS $$
BEGIN
    IF _tryb = 'Z' THEN
        RETURN NOT EXISTS (SELECT 1 FROM produkcja.projekt WHERE id = _id::bigint AND status = 100);
    END IF;
    RETURN coalesce((SELECT is_service FROM iksys.users WHERE user_name = current_user), false)
        OR EXISTS (SELECT 1 FROM produkcja.uprawnienia_projekt u WHERE u.tryb = _tryb AND u.osoba IN (current_user, '.')
                   AND (u.id_obiekt IS NULL OR u.id_obiekt::text = _id));
END
$$;

-- PRO00U ("Pracownicy projektu", below PRO00 by its button, own script on): a project's users. Adding and editing ask
-- the 'M' right on the project; a user does not delete his own row (A11). PRO00.A10 adds the user it is given to
-- the project when the project's priority person changes (produkcja.projekt_insert_pracownik: the user by id or
-- login, once a project).
CREATE TABLE IF NOT EXISTS produkcja.projekt_pracownicy (id bigserial PRIMARY KEY, id_projekt bigint, id_users bigint);
CREATE OR REPLACE FUNCTION produkcja.projekt_insert_pracownik(_id_proj bigint, _id_users text) RETURNS boolean
    LANGUAGE sql AS $$
    INSERT INTO produkcja.projekt_pracownicy (id_projekt, id_users)
    SELECT _id_proj, u.id FROM iksys.users u
    WHERE (u.id::text = _id_users OR u.user_name = _id_users)
      AND NOT EXISTS (SELECT 1 FROM produkcja.projekt_pracownicy x WHERE x.id_projekt = _id_proj AND x.id_users = u.id);
    SELECT true
$$;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS priorytet2 text;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO00U', 'Pracownicy projektu', 'id, id_projekt, id_users', 'produkcja.projekt_pracownicy', 'id_projekt = :MASTER.id', 'id',
        true, true, true, true, 'TBSTD'),
-- PRO01KO2 (the project's cost estimate, below PRO00 by its button "Kosztorys", own script on): its price, value,
-- margin and total columns are hidden without the 'K' right. It lists the estimate's positions (produkcja.kosztorys,
-- 180) with the prices BPRO01KOWPOZ's copy reads.
    ('PRO01KO2', 'Kosztorys projektu', 'id, id_table, sciezka_t, nazwa, cena, wart0, pr_marzy, wart2', 'produkcja.kosztorys',
        'id_table = :MASTER.id', 'sciezka_t, id', false, false, false, true, NULL);
ALTER TABLE produkcja.kosztorys ADD COLUMN IF NOT EXISTS cena numeric(14,2), ADD COLUMN IF NOT EXISTS wart0 numeric(14,2),
    ADD COLUMN IF NOT EXISTS pr_marzy numeric(6,2), ADD COLUMN IF NOT EXISTS wart2 numeric(14,2);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name NOT IN ('id', 'id_projekt', 'id_table') THEN 'G' END,
    CASE WHEN a.object_name = 'PRO00U' THEN CASE c.name WHEN 'id' THEN 'NextVal' WHEN 'id_projekt' THEN 'Master' END END,
    CASE WHEN a.object_name = 'PRO00U' THEN CASE c.name WHEN 'id' THEN 'produkcja.projekt_pracownicy_id_seq' WHEN 'id_projekt' THEN 'id' END END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('PRO00U', 'PRO01KO2');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PRO00U', 'ToolButton', 'Pracownicy', 'OpenSpec', 'PRO00UD|PRO00U'),
    ('M1PRO01KO2', 'ToolButton', 'Kosztorys', 'OpenSpec', 'PRO01KO2D|PRO01KO2');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRO00', NULL, 'M1PRO00U', 43), ('PRO00UD', NULL, 'PRO00U', 1),
    ('TBPRO00', NULL, 'M1PRO01KO2', 44), ('PRO01KO2D', NULL, 'PRO01KO2', 1);

-- PRO00's and PRO00P's own scripts on: PRO00 hides the order amounts without 'K', refuses a closed project's edit
-- ('Z'), a change without 'E' ("Nie posiadasz uprawnień do zmiany") and records the priority person (A10) among the
-- project's users; PRO00P refuses a closed project's offers and asks 'U'/'E' through PROJEKTUPRAW.
-- The edit check compares the 31 columns A09 names, so the list shows each of them.
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS id_users2 bigint, ADD COLUMN IF NOT EXISTS nr_oferta integer,
    ADD COLUMN IF NOT EXISTS nr_oferta2 integer, ADD COLUMN IF NOT EXISTS osoba text, ADD COLUMN IF NOT EXISTS id_users3 bigint,
    ADD COLUMN IF NOT EXISTS projekt_opis text, ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS id_mg_spzap bigint,
    ADD COLUMN IF NOT EXISTS il_dni_zap integer, ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS kraj_unia text,
    ADD COLUMN IF NOT EXISTS usluga_towar text, ADD COLUMN IF NOT EXISTS wytyczne_faktura text;
-- Its opening hides the order amounts (the project's kwota_zam, in its currency kwota_zam_wal; the sums it also names
-- are no columns of the list) without 'K', and lets only service users edit the wk columns.
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS kwota_zam_wal numeric(14,2), ADD COLUMN IF NOT EXISTS wk_p numeric(14,2),
    ADD COLUMN IF NOT EXISTS wk numeric(14,2), ADD COLUMN IF NOT EXISTS wk_m numeric(14,2);
UPDATE iksys.a1 SET av_algor = true, _select = _select || ', data_zlec, id_users2, data_zamkniecia, nr_oferta, nr_oferta2, osoba, id_users3, ' ||
    'projekt, projekt_opis, opis, id_mg_spzap, il_dni_zap, id_ks_waluta, kraj_unia, usluga_towar, wytyczne_faktura, priorytet2, ' ||
    'kwota_zam, kwota_zam_wal, wk_p, wk, wk_m'
WHERE object_name = 'PRO00' AND _select NOT LIKE '%priorytet2%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 50 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a,
    unnest(ARRAY['data_zlec', 'id_users2', 'data_zamkniecia', 'nr_oferta', 'nr_oferta2', 'osoba', 'id_users3', 'projekt', 'projekt_opis', 'opis',
        'id_mg_spzap', 'il_dni_zap', 'id_ks_waluta', 'kraj_unia', 'usluga_towar', 'wytyczne_faktura', 'priorytet2',
        'kwota_zam', 'kwota_zam_wal', 'wk_p', 'wk', 'wk_m']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO00' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);
UPDATE iksys.a1 SET av_algor = true WHERE object_name = 'PRO00P';
-- PRO00.A00 moves its side button BPRO00KONTR beside the edit field transport_telefon (as PRR01's opening does, 146):
-- the button, shipped on the strip by 206, stands beside the grid, and transport_telefon is an edit field.
UPDATE iksys.a2 SET grid_edit = 'E', x = 130, y = 10, width = 150, height = 22 FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'PRO00' AND a2.mapping_name = 'transport_telefon';
UPDATE iksys.a7 SET class_name = 'Button', x = 290, y = 10, width = 160, height = 22 WHERE object_name = 'BPRO00KONTR';
UPDATE iksys.a6 SET dalvofen = 'TABPRO00', parent = 'PRO00', lpfor = 2 WHERE dalvofen = 'TBPRO00' AND object_name = 'BPRO00KONTR';
UPDATE iksys.a1 SET width = 1000 WHERE object_name = 'PRO00';
