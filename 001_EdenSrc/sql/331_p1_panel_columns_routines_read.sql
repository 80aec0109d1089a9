-- Part 010 (P1): the columns the panels' own routines read or write, in their result.
-- PN02 (payroll lists): a changed payout date, correction date or year and month the payout concerns (A10, after
-- the save) go, on a reversed list, into its archive (pl_bparch) and its absences' payout date (ka_kurch).
ALTER TABLE pl_listy ADD COLUMN IF NOT EXISTS d_kor date, ADD COLUMN IF NOT EXISTS rok_dot smallint, ADD COLUMN IF NOT EXISTS mc_dot smallint;
ALTER TABLE pl_bparch ADD COLUMN IF NOT EXISTS d_kor date, ADD COLUMN IF NOT EXISTS rok_dot smallint, ADD COLUMN IF NOT EXISTS mc_dot smallint;
ALTER TABLE ka_kurch ADD COLUMN IF NOT EXISTS d_wyplaty date;
UPDATE iksys.a1 SET _select = _select || ', d_kor, rok_dot, mc_dot' WHERE object_name = 'PN02';
-- PA12: a new row takes the contract kind and payout date of the row above (A05); HR11P1: the ZUS limit its save
-- reckons (A09); E_DEKLARACJE: the UPO's status text that "Pobierz UPO" shows (E_DEKLARACJE_SERVER_PROD A02).
UPDATE iksys.a1 SET _select = _select || ', d_wyplaty' WHERE object_name = 'PA12';
UPDATE iksys.a1 SET _select = _select || ', zus_limit_pop' WHERE object_name = 'HR11P1';
UPDATE iksys.a1 SET _select = _select || ', status_opis' WHERE object_name = 'E_DEKLARACJE';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, v.lp, v.c, v.c, 'TextBox', 'G', false FROM iksys.a1 a JOIN (VALUES ('PN02', 21, 'd_kor'), ('PN02', 22, 'rok_dot'),
    ('PN02', 23, 'mc_dot'), ('PA12', 16, 'd_wyplaty'), ('HR11P1', 9, 'zus_limit_pop'), ('E_DEKLARACJE', 21, 'status_opis')) v (p, lp, c)
    ON a.object_name = v.p;
-- Links the panels show and never store (var_ctrl 3): HR01D3F's stock document line that issued the item (its delete
-- guard A11 reads it), HR01ETECZKA's employee of a file that BHR01ETECZKAADD added (the panel adds no row).
UPDATE iksys.a2 SET var_ctrl = 3 FROM iksys.a1 a WHERE a.id = a2.id_a1
    AND (a.object_name, a2.mapping_name) IN (('HR01D3F', 'id_mg_velsavik_pozycje'), ('HR01ETECZKA', 'id_ka_perso'));
-- HR11P1 (taxes and contributions) is an employment's detail, as its routines read the employment HR11 (A04: its end
-- refuses a new row; A05: the first row's date is its start): it opens from HR11's "Podatki i składki" with the chosen
-- employment's rows, whose key a new row takes, no longer as a payroll tab with no employment.
UPDATE iksys.a1 SET _where = 'id_ka_umowy = :MASTER.id' WHERE object_name = 'HR11P1';
UPDATE iksys.a2 SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR11P1' AND a2.mapping_name = 'id_ka_umowy';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('TBHR11PODATKI', 'ToolButton', 'Podatki i składki', 'OpenSpec', 'HR11P1D|HR11P1');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HR11P1D', NULL, 'HR11P1', 1), ('TBHR11', NULL, 'TBHR11PODATKI', 9);
