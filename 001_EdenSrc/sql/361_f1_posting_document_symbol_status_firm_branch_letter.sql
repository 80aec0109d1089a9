-- Part 006 (F1): a posting entered below a ledger document (KR01DEK under KR01) takes the document's symbol, the symbol's
-- text and the document's number in its register, as it takes its months (320): the journals and analytics read them
-- on the posting (DZIENDOWOD, ANALKONTZL2, DOWKSIEG: sd<>'BO'; DZIENNIKIZEST: its join of sl_sd on id_sl_sd).
UPDATE iksys.a1 SET _select = _select || ', id_sl_sd, sd, ndowo' WHERE object_name = 'KR01DEK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, 103 + c.lp, c.name, c.name, 'TextBox', '', c.fun, c.par FROM iksys.a1 a,
    (VALUES (1, 'id_sl_sd', 'Master', 'id_sl_sd|KR01'), (2, 'ndowo', 'Master', 'ndowo|KR01'),
        (3, 'sd', 'Select', 'SELECT sd FROM sl_sd WHERE id = :id_sl_sd')) c (lp, name, fun, par)
WHERE a.object_name = 'KR01DEK';

-- A ledger document's status follows its postings, as KP08XW counts the month's documents by it and DOWKSIEG lists those
-- of 3: 3 when their Wn and Ma (each less its reversals, opera 3 and 4) agree, 1 when they do not, 2 with none.
CREATE OR REPLACE FUNCTION ks_dekret_status_dowodu() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    UPDATE ks_velsavik v SET status = (SELECT CASE WHEN count(*) = 0 THEN 2
            WHEN sum(CASE d.opera WHEN 1 THEN d.kwota WHEN 3 THEN -d.kwota WHEN 2 THEN -d.kwota WHEN 4 THEN d.kwota END) = 0 THEN 3 ELSE 1 END
        FROM ks_dekret d WHERE d.id_ks_velsavik = v.id)
    WHERE v.id IN (OLD.id_ks_velsavik, NEW.id_ks_velsavik);
    RETURN NULL;
END $$;
CREATE TRIGGER ks_dekret_status_dowodu AFTER INSERT OR UPDATE OR DELETE ON ks_dekret FOR EACH ROW EXECUTE FUNCTION ks_dekret_status_dowodu();

-- A firm's branch letter, which the scripts compare as text (DZIENNIKIZEST's TFirma[9] == "Z"), is none as an empty one.
UPDATE iksys.nf_cnf SET idoddz = '' WHERE idoddz IS NULL;
ALTER TABLE iksys.nf_cnf ALTER COLUMN idoddz SET DEFAULT '', ALTER COLUMN idoddz SET NOT NULL;

-- The documents' symbol (KR01, KR02, KR09A-C), whose list 240 gives, is picked from its drop-down.
UPDATE iksys.a2 b SET class_name = 'ComboBox' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name IN ('KR01', 'KR02', 'KR09A', 'KR09B', 'KR09C') AND b.mapping_name = 'id_sl_sd';

-- DZIENDOWOD's groups (A90) name a bank statement's posting by its statement (id_ks_bank), as a cash report's (id_ks_kasa).
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_ks_bank bigint;
