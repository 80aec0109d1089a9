-- The journal check that the journal prints (DOWKSIEG, DZIENDOWOD, their version 2 "Dziennik dowodów") run first
-- for the month: a message when the month holds documents with no journal number yet (those BKF06's numbering of
-- the month, modulf1.dziennik_velsavik_nr0 with 'all', would number), none when all are numbered.
CREATE OR REPLACE FUNCTION modulf1.dziennik_kontrola(_rok integer, _mc smallint)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT 'Dowody bez numeru dziennika w miesiącu: ' || count(*)
    FROM (SELECT id FROM ks_velsavik WHERE rok_kal = _rok AND mc_kal = _mc AND lp_dz IS NULL
          UNION ALL SELECT id FROM ks_faz WHERE rok_kal = _rok AND mc_kal = _mc AND lp_dz IS NULL
          UNION ALL SELECT id FROM mg_sprzedaz WHERE rok_kal = _rok AND mc_kal = _mc AND lp_dz IS NULL
          UNION ALL SELECT id FROM ks_bank_poz WHERE rok_kal = _rok AND mc_kal = _mc AND lp_dz IS NULL) t
    HAVING count(*) > 0
$$;

-- A correction note's tax number (NIP), which NOTAKORZEST lists and selects by, entered with the note on ZR07 and ZAR01NOTA.
ALTER TABLE ks_nota_kor ADD COLUMN IF NOT EXISTS nip text;
UPDATE iksys.a1 SET _select = _select || ', nip' WHERE object_name IN ('ZR07', 'ZAR01NOTA');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'nip', 'nip', 'TextBox', 'G' FROM iksys.a1 a
WHERE a.object_name IN ('ZR07', 'ZAR01NOTA');
