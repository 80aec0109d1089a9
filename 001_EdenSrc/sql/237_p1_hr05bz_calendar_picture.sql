-- Part 010 (P1): the month calendar picture of a contract's BZ schedules HR05BZ (shipped by 150 on
-- ka_harmbza, opened in a window of its own by HR05's button TBHR05HARM, OpenSpec 'HR05BZD|HR05BZ'),
-- written from the host's MyGraphHarm (layout 101) and MyPictureBox. The picture stands on the
-- panel's edit side once it holds its per-day boxes, each bound to its column: pdz1-31 (the day's
-- code, checked by HR05BZ_pdz1-31) and premia1 (its bonus box; 223 adds the column to ka_harmbza),
-- laid on the day cells of the form's working month (MyGraphHarm first takes the period chosen in
-- HR05's combo HR05_okr_zatr, then ends its start on the form's :rokKal/:mcKal); a save keys the row
-- by the contract and that month (HarmUpdate).
-- Left out: the host's recount of the month after a save (place.harmbza_update2: its work is not shown).
UPDATE iksys.a2 SET grid_edit = 'E', x = 0, y = 0, width = 30, height = 20
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR05BZ' AND a2.mapping_name ~ '^pdz[0-9]+$';
UPDATE iksys.a1 SET _select = _select || ', premia1' WHERE object_name = 'HR05BZ';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, x, y, width, height)
SELECT id, 200, 'premia1', '', 'TextBox', 'E', 0, 0, 85, 20 FROM iksys.a1 WHERE object_name = 'HR05BZ';
-- A new schedule made on the calendar ("Dodaj", HarmNowy: the code chosen in HR05BZ_cb_slownik on
-- the month's working days, 0 on the others) is saved before its id is read: the id from its sequence.
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'ka_harmbza_id_seq'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR05BZ' AND a2.mapping_name = 'id';
-- The P1 form opens in its module's session, as the other modules' forms do (:modul P1: its period and locks from
-- iksys.moduly), so the calendar's archive check locks the months before P1's month.
UPDATE iksys.a7 SET click_par = 'P1 Kadry i płace|:modul;P1;:nrFormatki;8|1|MMP1' WHERE object_name = 'MMMODP1';
