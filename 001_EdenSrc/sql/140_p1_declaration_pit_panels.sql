-- Part 010 (P1): the e-declarations panel's own script and its declaration-type combo, the
-- declaration's specification, deleting and reopening declarations, and the PIT-11 forms' panels
-- (PA09A: 2010 on, pl_pit11_2010; PA09B: 2011 on, pl_pit11_2013) with their steps on the tool strip.

-- E_DEKLARACJE (e_deklaracje.cs): its routines run (A00 hides the buttons and columns a type does
-- not use, A03 refreshes the counters). The type is the tab's view :typ_deklaracji, which the menu
-- item opening the tab sets (OpenTab "TABE_DEKLARACJE|:typ_deklaracji;TYPE"): one item per type the
-- payroll sends (PIT-11, PIT-4R, PIT-8AR). The rows show the form's name and version, the correction
-- number, the period and the master fields (A36's columns okres_rozliczeniowy_N and master_field_N),
-- which the delete and reopen buttons name.
ALTER TABLE e_deklaracje_conf ADD COLUMN IF NOT EXISTS wersja integer;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS korekta integer;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS okres_rozliczeniowy_1 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS okres_rozliczeniowy_2 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS master_field_1 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS master_field_2 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS master_field_3 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS master_field_4 text;
ALTER TABLE e_deklaracje_spec ADD COLUMN IF NOT EXISTS icolor integer;
CREATE OR REPLACE VIEW v_e_deklaracje AS
SELECT d.*, (SELECT t.nazwa FROM e_deklaracje_conf c JOIN e_deklaracje_typ t ON t.id = c.id_e_deklaracje_typ WHERE c.id = d.id_e_deklaracje_conf) AS nazwa,
    (SELECT c.wersja FROM e_deklaracje_conf c WHERE c.id = d.id_e_deklaracje_conf) AS wersja
FROM e_deklaracje d;

-- place.e_deklaracje_delete / place.e_deklaracje_poprawa (E_DEKLARACJE_DELETE, E_DEKLARACJE_POPRAWA
-- A01, over the chosen ids "1,2,3"), as their one-row forms A66 do: a declaration sent to the
-- production server is not deleted; a saved one is reopened (its XML and signature dropped) unless it
-- was sent to production and not refused there (status up to 399).
CREATE OR REPLACE FUNCTION place.e_deklaracje_delete(ids text) RETURNS void LANGUAGE sql AS $$
    DELETE FROM e_deklaracje_spec WHERE id_e_deklaracje IN (SELECT id FROM e_deklaracje
        WHERE id = ANY (string_to_array(replace(ids, ' ', ''), ',')::bigint[]) AND NOT coalesce(serwer_prod, false));
    DELETE FROM e_deklaracje WHERE id = ANY (string_to_array(replace(ids, ' ', ''), ',')::bigint[]) AND NOT coalesce(serwer_prod, false);
$$;
CREATE OR REPLACE FUNCTION place.e_deklaracje_poprawa(ids text) RETURNS void LANGUAGE sql AS $$
    UPDATE e_deklaracje SET xml_save = false, xml_valid = false, xml_signed = false, deklaracja_signed = NULL
    WHERE id = ANY (string_to_array(replace(ids, ' ', ''), ',')::bigint[]) AND coalesce(xml_save, false)
      AND (NOT coalesce(serwer_prod, false) OR coalesce(status, 0) > 399);
$$;

UPDATE iksys.a1 SET av_algor = true, _from = 'v_e_deklaracje',
    _select = 'id, id_e_deklaracje_conf, nazwa, wersja, korekta, okres_rozliczeniowy_1, okres_rozliczeniowy_2, master_field_1, master_field_2, master_field_3, master_field_4, status, xml_save, xml_valid, xml_signed, serwer_prod'
WHERE object_name = 'E_DEKLARACJE';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 10 + s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array('nazwa, wersja, korekta, okres_rozliczeniowy_1, okres_rozliczeniowy_2, master_field_1, master_field_2, master_field_3, master_field_4, status', ', ')) WITH ORDINALITY AS s (name, lp)
WHERE a.object_name = 'E_DEKLARACJE';
UPDATE iksys.a7 SET tekst = 'E-deklaracje PIT-11', click_par = 'TABE_DEKLARACJE|:typ_deklaracji;PIT-11' WHERE object_name = 'MMP1E_DEKLARACJE';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1E_DEKLARACJEPIT4R', 'MenuItem', 'E-deklaracje PIT-4R', 'OpenTab', 'TABE_DEKLARACJE|:typ_deklaracji;PIT-4R'),
    ('MMP1E_DEKLARACJEPIT8AR', 'MenuItem', 'E-deklaracje PIT-8AR', 'OpenTab', 'TABE_DEKLARACJE|:typ_deklaracji;PIT-8AR');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1EDEKL', 'MMP1E_DEKLARACJEPIT4R', 67), ('MMP1', 'MMP1EDEKL', 'MMP1E_DEKLARACJEPIT8AR', 68);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBEDEKDELETE', 'ToolButton', 'Skasuj deklaracje', 'RunAlgor', 'E_DEKLARACJE_DELETE|1'),
    ('TBEDEKPOPRAWA', 'ToolButton', 'Popraw zapisane deklaracje', 'RunAlgor', 'E_DEKLARACJE_POPRAWA|1'),
    ('TBEDEKSPEC', 'ToolButton', 'Specyfikacja', 'OpenSpec', 'E_DEKLARACJE_SPECD|E_DEKLARACJE_SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBE_DEKLARACJE', NULL, 'TBEDEKDELETE', 11), ('TBE_DEKLARACJE', NULL, 'TBEDEKPOPRAWA', 12),
    ('TBE_DEKLARACJE', NULL, 'TBEDEKSPEC', 13);

-- E_DEKLARACJE_SPEC: a declaration's values, opened under it (OpenSpec); its script refuses to add,
-- change or delete the values of a declaration saved to XML and clears the declaration's error mark
-- once no value is marked wrong.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('E_DEKLARACJE_SPEC', 'Specyfikacja deklaracji', 'id, id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, nr, nr_2, sort, icolor', 'e_deklaracje_spec',
     'id_e_deklaracje = :MASTER.id', 'sort, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_e_deklaracje' THEN 'Master' END, CASE s.name WHEN 'id_e_deklaracje' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'E_DEKLARACJE_SPEC';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('E_DEKLARACJE_SPECD', NULL, 'E_DEKLARACJE_SPEC', 1);

-- The PIT-11 forms: PA09A (2010 on, pl_pit11_2010) and PA09B (2011 on, pl_pit11_2013), each drawing
-- its nine steps (A00) and naming its declarations' table; the steps are the tool strip's buttons, the
-- year PA09A_rok the one PA09A's steps take (the user types it). PA09B's steps take the row's year.
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS pesel text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS nazwisko text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS imie text;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS korekta integer;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS waliduj boolean;
ALTER TABLE pl_pit11_2010 ADD COLUMN IF NOT EXISTS walidtext text;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS kod_deklaracji text;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS podpis boolean;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS dekl_signed text;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS nazwisko text;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS imie text;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS korekta integer;
ALTER TABLE pl_pit11_2013 ADD COLUMN IF NOT EXISTS walidtext text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PA09A', 'PIT-11 (2010)', 'id, rok, pesel, nazwisko, imie, korekta, kod_deklaracji, waliduj, save, podpis, status, status_opis', 'pl_pit11_2010', NULL, 'id', false, false, false, true, 'TBPA09A'),
    ('PA09B', 'PIT-11 (2011)', 'id, rok, pesel, nazwisko, imie, korekta, kod_deklaracji, waliduj, save, podpis, status', 'pl_pit11_2013', NULL, 'id', false, false, false, true, 'TBPA09B');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('PA09A', 'PA09B');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('PA09A_rok', 'ToolText', '', '', ''),
    ('MMP1PA09A', 'MenuItem', 'PIT-11 (2010)', 'OpenTab', 'TABPA09A|'),
    ('MMP1PA09B', 'MenuItem', 'PIT-11 (2011)', 'OpenTab', 'TABPA09B|');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TB' || p || c, 'ToolButton', t, 'RunAlgor', c || '|0' FROM (VALUES
    ('PA09A', 'SHOWCERT', 'Pokaż certyfikat'), ('PA09A', 'PIT11PERSON', 'Utwórz listę osób'), ('PA09A', 'WALIDPIT11', 'Waliduj deklarację PIT 11'),
    ('PA09A', 'SAVEPIT11', 'Zapisz deklarację PIT 11 do xml'), ('PA09A', 'PODPISZPIT11', 'Podpisanie deklaracji PIT 11'),
    ('PA09A', 'WYSLIJPIT11TEST', 'Wysłanie na serwer testowy'), ('PA09A', 'POBPIT11TEST', 'Pobranie UPO z serwera testowego'),
    ('PA09A', 'WYSLIJPIT11PROD', 'Wysłanie na serwer produkcyjny'), ('PA09A', 'POBPIT11PROD', 'Pobranie UPO z serwera produkcyjnego'),
    ('PA09A', 'PIT11DEL', 'Skasuj deklarację'),
    ('PA09B', 'SHOWCERT', 'Pokaż certyfikat'), ('PA09B', 'XXPIT11PERSON', 'Utwórz listę osób'), ('PA09B', 'PIT11PERSONK', 'Utwórz korektę'),
    ('PA09B', 'WALIDPIT112011', 'Waliduj deklarację PIT 11'), ('PA09B', 'SAVEPIT112011', 'Zapisz deklarację PIT 11 do xml'),
    ('PA09B', 'PODPISZPIT112011', 'Podpisanie deklaracji PIT 11'), ('PA09B', 'WYSLIJPIT112011TEST', 'Wysłanie na serwer testowy'),
    ('PA09B', 'POBPIT112011TEST', 'Pobranie UPO z serwera testowego'), ('PA09B', 'PIT11DEL', 'Skasuj deklarację')) b (p, c, t);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TB' || substr(object_name, 3, 5), NULL, object_name, id::integer FROM iksys.a7 WHERE object_name ~ '^TBPA09[AB]' AND class_name = 'ToolButton';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPA09A', NULL, 'PA09A_rok', 0), ('MMP1', 'MMP1EDEKL', 'MMP1PA09A', 65), ('MMP1', 'MMP1EDEKL', 'MMP1PA09B', 66),
    ('TABPA09A', NULL, 'PA09A', 1), ('TABPA09B', NULL, 'PA09B', 1);

-- Locking payroll lists (BPN01B1 on PN01) and list specifications (BPN01BS1 on PN01S), the reverse of
-- the shipped unlocking: refused in an archived month; a list of payouts ('P') of an engagement list
-- (is_angaz) is not locked while an employee's absences of the month are not in the payroll
-- archive yet (place.kurch_bparch: how many of the contract's absences of that month the month's
-- archive, pl_bparch, does not hold; '0' when it holds them).
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS rodzaj_wypl text;
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS is_angaz boolean;
CREATE OR REPLACE FUNCTION place.kurch_bparch(umowa bigint, r integer, m integer) RETURNS text LANGUAGE sql AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM pl_bparch WHERE id_ka_umowy = umowa AND rok = r AND mc = m) THEN '0'
        ELSE (SELECT count(*)::text FROM ka_kurch WHERE id_ka_umowy = umowa AND rok = r AND mc = m) END;
$$;
UPDATE iksys.a1 SET _select = _select || ', rodzaj_wypl' WHERE object_name IN ('PN01', 'PN01S');
ALTER TABLE pl_listy_spec ADD COLUMN IF NOT EXISTS rodzaj_wypl text;
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT id, 20, 'rodzaj_wypl', 'rodzaj_wypl', 'TextBox', 'G', false FROM iksys.a1 WHERE object_name IN ('PN01', 'PN01S');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBPN01BPN01B1', 'ToolButton', 'Zablokuj listę', 'RunAlgor', 'BPN01B1|0'),
    ('TBPN01SBPN01BS1', 'ToolButton', 'Zablokuj specyfikację', 'RunAlgor', 'BPN01BS1|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPN01', NULL, 'TBPN01BPN01B1', 0), ('TBPN01S', NULL, 'TBPN01SBPN01BS1', 0);

-- HR02: the contractors (ka_perso with zlec 'P' active or 'A' archived, numbered nr_zlec), under Kadry; its
-- script draws an open garnishment of the row's person, warns of a new person's missing name, PESEL or
-- birth date and of a PESEL or NIP already kept, and numbers a saved new person (iksys.numer_prac_nadaj).
-- A new row is an active contractor. BHR02Z adds the chosen contractor to the employees.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR02', 'Zleceniobiorcy', 'id, nr_zlec, nazwisko, imie, pesel, nip, d_urodzenia, zlec, prac, nr_prac', 'ka_perso', 'zlec IS NOT NULL', 'nr_zlec', true, true, true, true, 'TBSTD,TBHR02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'zlec' THEN 'Select' END, CASE s.name WHEN 'zlec' THEN 'SELECT ''P''' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMP1HR02', 'MenuItem', 'Zleceniobiorcy', 'OpenTab', 'TABHR02|'),
    ('TBHR02BHR02Z', 'ToolButton', 'Dopisz do pracowników', 'RunAlgor', 'BHR02Z|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMP1', 'MMP1KADRY', 'MMP1HR02', 69), ('TABHR02', NULL, 'HR02', 1), ('TBHR02', NULL, 'TBHR02BHR02Z', 1);

-- BHF02 (Kadry menu): the contracts' suspensions (ka_zawieszenia) of the working month copied into the
-- absences (ka_kurch) by kadry.zawieszenia(year, month, contract or null for all): each suspension's
-- part within the month becomes an absence of its code, unless that absence is there already; refused
-- in an archived month. Returns how many it added.
CREATE OR REPLACE FUNCTION kadry.zawieszenia(r smallint, m smallint, umowa bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    od date := make_date(r, m, 1);
    do_ date := (make_date(r, m, 1) + interval '1 month - 1 day')::date;
    n integer;
BEGIN
    INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, rok, mc)
    SELECT z.id_ka_umowy, u.id_ka_perso, z.kuide, greatest(z.d_od, od), least(coalesce(z.d_do, do_), do_), r, m
    FROM ka_zawieszenia z JOIN ka_umowy u ON u.id = z.id_ka_umowy
    WHERE z.d_od <= do_ AND coalesce(z.d_do, do_) >= od AND (umowa IS NULL OR z.id_ka_umowy = umowa)
      AND NOT EXISTS (SELECT 1 FROM ka_kurch k WHERE k.id_ka_umowy = z.id_ka_umowy AND k.kuide = z.kuide AND k.d_od = greatest(z.d_od, od));
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN n;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1BHF02', 'MenuItem', 'Przepisanie zawieszeń do nieobecności', 'RunAlgor', 'BHF02|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1KADRY', 'MMP1BHF02', 70);

-- BPN02SK1 on the payouts' tool strip (PN02S): completing a list with the contracts of one department.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBPN02SBPN02SK1', 'ToolButton', 'Kompletacja z działu', 'RunAlgor', 'BPN02SK1|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBPN02S', NULL, 'TBPN02SBPN02SK1', 2);

-- A declaration's attachments (E_DEKLARACJE_ATTACHMENTS: the e_deklaracje rows under it, by lp_attachment,
-- each of a form), opened under it, and an attachment's values (E_DEKLARACJE_ATTACHMENTS_SPEC) under the
-- attachment; their scripts refuse to change those of a declaration saved to XML and, after a value is
-- saved, refresh what the form's field feeds (its period, master field or formula source, the columns
-- of e_deklaracje_conf_spec they read).
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS okres_rozliczeniowy integer;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS master_field integer;
ALTER TABLE e_deklaracje_conf_spec ADD COLUMN IF NOT EXISTS formula_source boolean;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('E_DEKLARACJE_ATTACHMENTS', 'Załączniki deklaracji', 'id, id_e_deklaracje, lp_attachment, id_e_deklaracje_conf, xml_save', 'e_deklaracje',
     'id_e_deklaracje = :MASTER.id', 'lp_attachment, id', true, true, true, true, 'TBSTD,TBE_DEKLARACJE_ATTACHMENTS'),
    ('E_DEKLARACJE_ATTACHMENTS_SPEC', 'Specyfikacja załącznika', 'id, id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, nr, nr_2, sort, icolor', 'e_deklaracje_spec',
     'id_e_deklaracje = :MASTER.id', 'sort, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, def_fun, def_fun_par)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false, CASE s.name WHEN 'id_e_deklaracje' THEN 'Master' END, CASE s.name WHEN 'id_e_deklaracje' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name IN ('E_DEKLARACJE_ATTACHMENTS', 'E_DEKLARACJE_ATTACHMENTS_SPEC');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBEDEKATTACHMENTS', 'ToolButton', 'Załączniki', 'OpenSpec', 'E_DEKLARACJE_ATTACHMENTSD|E_DEKLARACJE_ATTACHMENTS'),
    ('TBEDEKATTACHMENTSSPEC', 'ToolButton', 'Specyfikacja załącznika', 'OpenSpec', 'E_DEKLARACJE_ATTACHMENTS_SPECD|E_DEKLARACJE_ATTACHMENTS_SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBE_DEKLARACJE', NULL, 'TBEDEKATTACHMENTS', 14), ('E_DEKLARACJE_ATTACHMENTSD', NULL, 'E_DEKLARACJE_ATTACHMENTS', 1),
    ('TBE_DEKLARACJE_ATTACHMENTS', NULL, 'TBEDEKATTACHMENTSSPEC', 1), ('E_DEKLARACJE_ATTACHMENTS_SPECD', NULL, 'E_DEKLARACJE_ATTACHMENTS_SPEC', 1);

-- PIT11IMPXML on the PIT-11 panels: importing signed declarations into the panel's table.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par)
SELECT 'TB' || p || 'PIT11IMPXML', 'ToolButton', 'Import podpisanych deklaracji', 'RunAlgor', 'PIT11IMPXML|0' FROM unnest(ARRAY['PA09A', 'PA09B']) p;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT 'TB' || p, NULL, 'TB' || p || 'PIT11IMPXML', 100 FROM unnest(ARRAY['PA09A', 'PA09B']) p;

-- HB02: the contracts' brigades (ka_brygady_poz: a contract in a brigade of ka_brygady), under
-- Harmonogramy; its script draws the row's employee, contract start and brigade on the panel.
CREATE TABLE IF NOT EXISTS ka_brygady (id bigserial PRIMARY KEY, symbol text, opis text);
CREATE TABLE IF NOT EXISTS ka_brygady_poz (id bigserial PRIMARY KEY, id_ka_umowy bigint, id_ka_brygady bigint);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HB02', 'Brygady', 'id, id_ka_umowy, id_ka_brygady', 'ka_brygady_poz', NULL, 'id_ka_brygady, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HB02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1HB02', 'MenuItem', 'Brygady', 'OpenTab', 'TABHB02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1HARM', 'MMP1HB02', 42), ('TABHB02', NULL, 'HB02', 1);

-- PR10S: the payroll lists' payouts (pl_bpeditb), under Płace; its script refuses to edit a payout of a
-- locked list.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PR10S', 'Wypłaty', 'id, id_pl_listy', 'pl_bpeditb', NULL, 'id_pl_listy, id', false, true, false, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G', false
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'PR10S';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMP1PR10S', 'MenuItem', 'Wypłaty', 'OpenTab', 'TABPR10S|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMP1', 'MMP1PLACE', 'MMP1PR10S', 39), ('TABPR10S', NULL, 'PR10S', 1);

-- E_DEKLARACJE_SERVER_PROD on the e-declarations' tool strip: sending to the production server and
-- fetching its UPO, beside the shipped test server's items.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBEDEKPRODWYSLIJ', 'ToolButton', 'Wyślij na serwer produkcyjny', 'RunAlgor', 'E_DEKLARACJE_SERVER_PROD|1'),
    ('TBEDEKPRODUPO', 'ToolButton', 'Pobierz UPO z serwera produkcyjnego', 'RunAlgor', 'E_DEKLARACJE_SERVER_PROD|2');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBE_DEKLARACJE', NULL, 'TBEDEKPRODWYSLIJ', 15), ('TBE_DEKLARACJE', NULL, 'TBEDEKPRODUPO', 16);
