-- The commands that A1's secretariat panels' own rules govern. Written from 003 TortaLix/SEK01P.cs and SED01.cs.
-- SEK01P (a register's letters): adding (A04: refused in the sent register 'Z', without a right in the register
-- (se_uprawnienia: the user's or '.') or with the right 'P') and deleting (A11: the same rights; a sent letter only
-- where the register allows it, del_wyslane). A new letter belongs to the chosen register (its master SEK01) and
-- awaits no reply until marked (A09 reads the mark).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'SEK01P';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'se_korespondencja_poz_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SEK01P');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT id, 9, 'id_se_korespondencja', 'id_se_korespondencja', 'TextBox', NULL, 'Master', 'id' FROM iksys.a1 WHERE object_name = 'SEK01P';
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT false'
WHERE mapping_name = 'wymodp' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SEK01P');

-- SED01 (a diary's entries): adding (A04: refused with no diary defined, in the sent entries 'Z', or with the
-- right 'P' in the diary). A new entry belongs to the diary and kind chosen on the strip (SED01_id_se_dziennik,
-- SED01_rodzaj, which its query reads) and is dated today.
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'SED01';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'se_dziennik_poz_id_seq'
WHERE mapping_name = 'id' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SED01');
UPDATE iksys.a2 SET def_fun = 'Now'
WHERE mapping_name = 'data' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SED01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', NULL, 'Select', c.par FROM iksys.a1 a, (VALUES
    (11, 'id_se_dziennik', 'SELECT :SED01_id_se_dziennik::bigint'), (12, 'rodzaj', 'SELECT :SED01_rodzaj::text')) c (lp, name, par)
WHERE a.object_name = 'SED01';
