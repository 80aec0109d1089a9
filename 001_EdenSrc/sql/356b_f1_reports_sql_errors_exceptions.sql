-- Part 015 (F1 reports): what F1's report items that stopped at an SQL error or a script exception read that the
-- schema lacked.

-- The ledger's turnover by journal month (ZOISZL3D reads it, ZOISZL3 in its place for firm WPK), as ks_zsz_m holds the
-- turnover by posting month: an account's month, its Wn and Ma, opening ('B') or month ('M'), and its calendar month.
-- Its maker modulf1.zsz_update_mc_dziennik (BKF01D) is not written (README, F1 reports).
CREATE TABLE IF NOT EXISTS ks_zsz_md (id bigserial PRIMARY KEY, id_ks_zsz bigint, mc smallint, wn numeric(15,2), ma numeric(15,2),
    rodz char(1), rok_kal smallint, mc_kal smallint);

-- The firm's branch letter (iksys.nf_cnf.idoddz) typed on Administracja > Dane firmy: DZIENNIKIZEST names its base by it
-- (A Centrala ... Y Bydgoszcz, Z the group of the branches' databases).
UPDATE iksys.a1 SET _select = _select || ', idoddz' WHERE object_name = 'NF_CNF';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'idoddz', 'idoddz', 'TextBox', 'G', false FROM iksys.a1 a
WHERE a.object_name = 'NF_CNF';
