-- Parts 006 (F1), 004 (B1), 003 (A1): the dictionaries and registers that the ledger, purchase, sales, budget and mail
-- jobs read, entered from the program (their panels allow adding, editing and deleting, a new row's id from its
-- table's sequence), and the rows that other jobs make: a contractor's and a person's kontr_perso row, a mail
-- account's folders.

-- kontr_perso: the row that the ledger, sales and purchase documents' person (id_kontr_perso, by its kind zlepr) and
-- the person lookups KSKONTR/KSPRAC/KSZLEC read: kp 'K' for a contractor added in KS01 (kontr), 'P' for a person of
-- HR01 (ka_perso; an employee, or one made an employee later, prac), 'Z' once the person is a contract worker (zlec,
-- HR02), as the report scripts read kp with nr_pridep / nr_pridez. Deleting a contractor or person takes its rows along.
-- Written from its callers: 218_f1_contractor_person_lookup.sql, 015 Zaliczki/RAPORTA6.cs, KsDokKsiegowe/BKR02DRU1.cs.
CREATE OR REPLACE FUNCTION kontr_perso_add() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_TABLE_NAME = 'kontr' THEN
        INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', NEW.id WHERE NOT EXISTS (SELECT 1 FROM kontr_perso WHERE id_kontr = NEW.id AND kp = 'K');
        RETURN NEW;
    END IF;
    IF (NEW.zlec IS NULL OR NEW.prac IS NOT NULL)
            AND NOT EXISTS (SELECT 1 FROM kontr_perso WHERE id_perso = NEW.id AND kp = 'P') THEN
        INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', NEW.id);
    END IF;
    IF NEW.zlec IS NOT NULL AND NOT EXISTS (SELECT 1 FROM kontr_perso WHERE id_perso = NEW.id AND kp = 'Z') THEN
        INSERT INTO kontr_perso (kp, id_perso) VALUES ('Z', NEW.id);
    END IF;
    RETURN NEW;
END $$;
CREATE OR REPLACE FUNCTION kontr_perso_delete() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_TABLE_NAME = 'kontr' THEN
        DELETE FROM kontr_perso WHERE id_kontr = OLD.id;
    ELSE
        DELETE FROM kontr_perso WHERE id_perso = OLD.id;
    END IF;
    RETURN OLD;
END $$;
-- A contractor's or person's row of a kind is kept once: one inserted for whom it is there already takes the place of
-- the one not yet pointed at.
CREATE OR REPLACE FUNCTION kontr_perso_once() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM kontr_perso WHERE kp = NEW.kp AND (NEW.id_kontr IS NOT NULL OR NEW.id_perso IS NOT NULL)
        AND id_kontr IS NOT DISTINCT FROM NEW.id_kontr AND id_perso IS NOT DISTINCT FROM NEW.id_perso;
    RETURN NEW;
EXCEPTION WHEN foreign_key_violation THEN
    RETURN NEW;
END $$;
CREATE TRIGGER kontr_perso_once BEFORE INSERT ON kontr_perso FOR EACH ROW EXECUTE FUNCTION kontr_perso_once();
CREATE TRIGGER kontr_perso_add AFTER INSERT ON kontr FOR EACH ROW EXECUTE FUNCTION kontr_perso_add();
CREATE TRIGGER kontr_perso_add AFTER INSERT OR UPDATE OF zlec, prac ON ka_perso FOR EACH ROW EXECUTE FUNCTION kontr_perso_add();
CREATE TRIGGER kontr_perso_delete BEFORE DELETE ON kontr FOR EACH ROW EXECUTE FUNCTION kontr_perso_delete();
CREATE TRIGGER kontr_perso_delete BEFORE DELETE ON ka_perso FOR EACH ROW EXECUTE FUNCTION kontr_perso_delete();

-- A ledger document's person (KR01) is picked in its cell as the other documents' persons are (KontrPerso, by zlepr).
UPDATE iksys.a2 SET class_name = 'KontrPerso' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'KR01' AND a2.mapping_name = 'id_kontr_perso';

-- KA05 (document symbols, sl_sd) and KA01 (the year's chart of accounts, ks_plan_kont): a new row of the year and books
-- chosen on the strip, whose lists offer the module's year and books where none are kept (so that the first row can
-- be entered on an empty table; a next year's rows are copied by KF05).
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips",
    _select = _select || CASE object_name WHEN 'KA05' THEN ', rok, ksiegi' ELSE ', ksiegi' END
WHERE object_name IN ('KA05', 'KA01');
UPDATE iksys.a2 b SET def_fun = 'NextVal', def_fun_par = CASE a.object_name WHEN 'KA05' THEN 'sl_sd_id_seq' ELSE 'ks_plan_kont_id_seq' END
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name IN ('KA05', 'KA01') AND b.mapping_name = 'id';
UPDATE iksys.a2 b SET def_fun = 'Param', def_fun_par = ':' || a.object_name || '_' || b.mapping_name,
    cb_select = CASE b.mapping_name
        WHEN 'rok' THEN 'SELECT rok AS v, rok::text AS k FROM (SELECT rok FROM ' || a._from || ' WHERE rok IS NOT NULL UNION SELECT :rok ' ||
            'WHERE NOT EXISTS (SELECT 1 FROM ' || a._from || ' WHERE rok IS NOT NULL)) r ORDER BY 1 DESC'
        ELSE 'SELECT ksiegi AS v, ksiegi::text AS k FROM (SELECT ksiegi FROM ' || a._from || ' WHERE rok = :' || a.object_name ||
            '_rok AND ksiegi IS NOT NULL UNION SELECT :ksiegi WHERE NOT EXISTS (SELECT 1 FROM ' || a._from || ' WHERE rok = :' ||
            a.object_name || '_rok AND ksiegi IS NOT NULL)) r ORDER BY 1' END
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name IN ('KA05', 'KA01') AND b.mapping_name IN ('rok', 'ksiegi');

-- The shipped dictionaries' panels allow adding, editing and deleting: works (KS07), branches (KS10), purchase
-- registers (ZA01, its payment days shown under another name and not written), B1's daily reports (B1MELDUNEKD).
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips"
WHERE object_name IN ('KS07', 'KS10', 'ZA01', 'B1MELDUNEKD');
UPDATE iksys.a2 b SET def_fun = 'NextVal', def_fun_par = s.seq FROM iksys.a1 a,
    (VALUES ('KS07', 'sl_robo_id_seq'), ('KS10', 'ks_oddzial_id_seq'), ('ZA01', 'ks_rejestry_id_seq'), ('B1MELDUNEKD', 'ks_meldunekd_id_seq')) s (panel, seq)
WHERE b.id_a1 = a.id AND a.object_name = s.panel AND b.mapping_name = 'id';
UPDATE iksys.a2 b SET var_ctrl = 3 FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'ZA01' AND b.mapping_name = 'dnitp';

-- The dictionaries no panel showed, each the plainest panel (its table's columns) under its module's dictionaries:
-- currencies (ks_waluta), banks (sl_bank), cash desks (sl_kasa), organisational units (sl_kom_org), contract registers
-- (ks_umowy_rej), languages of the printouts (lang_znacznik), contracts of the orders (ks_kontrakt) under F1's
-- Słowniki; the user's mail accounts (iksys.email, a new one the user's own) and their folders (iksys.email_kat, the
-- account picked from the list; AE28 keeps the standard ones' names) under A1's Sekretariat beside the mail.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips")
SELECT v.panel, v.tekst, string_agg(c.column_name, ', ' ORDER BY c.ordinal_position), v.tab, 'id', true, true, true, 'TBSTD'
FROM (VALUES ('F1KS04W', 'Waluty', 'public', 'ks_waluta'), ('F1SLBANK', 'Banki', 'public', 'sl_bank'), ('F1SLKASA', 'Kasy', 'public', 'sl_kasa'),
        ('F1SLKOMORG', 'Komórki organizacyjne', 'public', 'sl_kom_org'), ('F1UMOWYREJ', 'Rejestry umów', 'public', 'ks_umowy_rej'),
        ('F1LANG', 'Języki wydruków', 'public', 'lang_znacznik'), ('F1KONTRAKT', 'Kontrakty', 'public', 'ks_kontrakt'),
        ('A1EMAIL', 'Konta pocztowe', 'iksys', 'email'), ('A1EMAILKAT', 'Katalogi kont pocztowych', 'iksys', 'email_kat')) v (panel, tekst, sch, tab)
JOIN information_schema.columns c ON c.table_schema = v.sch AND c.table_name = v.tab
GROUP BY v.panel, v.tekst, v.sch, v.tab;
UPDATE iksys.a1 SET _from = 'iksys.' || _from WHERE object_name IN ('A1EMAIL', 'A1EMAILKAT');
-- A new row takes its columns' defaults (a column kept not null has one).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G',
    CASE WHEN c.name = 'id' THEN 'NextVal' WHEN c.name = 'id_users' OR d.column_default IS NOT NULL THEN 'Select' END,
    CASE WHEN c.name = 'id' THEN a._from || '_id_seq' WHEN c.name = 'id_users' THEN 'SELECT id FROM iksys.users WHERE user_name = session_user'
        WHEN d.column_default IS NOT NULL THEN 'SELECT ' || d.column_default END
FROM iksys.a1 a CROSS JOIN unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
LEFT JOIN information_schema.columns d ON d.table_schema || '.' || d.table_name IN (a._from, 'public.' || a._from) AND d.column_name = c.name
WHERE a.object_name IN ('F1KS04W', 'F1SLBANK', 'F1SLKASA', 'F1SLKOMORG', 'F1UMOWYREJ', 'F1LANG', 'F1KONTRAKT', 'A1EMAIL', 'A1EMAILKAT');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey)
SELECT 'MM' || object_name, 'MenuItem', tekst, 'OpenTab', 'TAB' || object_name || '|', '' FROM iksys.a1
WHERE object_name IN ('F1KS04W', 'F1SLBANK', 'F1SLKASA', 'F1SLKOMORG', 'F1UMOWYREJ', 'F1LANG', 'F1KONTRAKT', 'A1EMAIL', 'A1EMAILKAT');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT v.* FROM (VALUES ('MMF1', 'MMF1SLOWNIKI', 'MMF1KS04W', 95), ('MMF1', 'MMF1SLOWNIKI', 'MMF1SLBANK', 96), ('MMF1', 'MMF1SLOWNIKI', 'MMF1SLKASA', 97),
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1SLKOMORG', 98), ('MMF1', 'MMF1SLOWNIKI', 'MMF1UMOWYREJ', 99), ('MMF1', 'MMF1SLOWNIKI', 'MMF1LANG', 100),
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KONTRAKT', 101), ('MMA1', 'MMA1SEKRETARIAT', 'MMA1EMAIL', 18),
    ('MMA1', 'MMA1SEKRETARIAT', 'MMA1EMAILKAT', 19)) v (dalvofen, parent, object_name, lpfor)
UNION ALL SELECT 'TAB' || object_name, NULL, object_name, 1 FROM iksys.a1
WHERE object_name IN ('F1KS04W', 'F1SLBANK', 'F1SLKASA', 'F1SLKOMORG', 'F1UMOWYREJ', 'F1LANG', 'F1KONTRAKT', 'A1EMAIL', 'A1EMAILKAT');
UPDATE iksys.a2 SET cb_select = 'SELECT id AS v, email AS k FROM iksys.email WHERE id_users = (SELECT id FROM iksys.users WHERE user_name = session_user) ORDER BY email'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'A1EMAILKAT' AND a2.mapping_name = 'id_email';
