-- Part 006 (F1): a ledger document and its postings carry the books month and the calendar year and month that the
-- scripts and server functions read (KR01.A11's mc; BKR01LPD's and BKF06's rok_kal/mc_kal; modulf1.dziennik_velsavik_nr0
-- numbering the journal by its postings' rok_kal; modulf1.zsz_ks_velsavik putting them on the turnover by the document's).

-- KR01: a new document takes the module's period chosen on the form (its year and books already do), and the status
-- KR01DEK's routine 1 reads of it: 2, no postings yet (as KP08XW counts them: 3 agreeing, 1 not, 2 without postings).
UPDATE iksys.a1 SET _select = _select || ', mc, status' WHERE object_name = 'KR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 109 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['mc', 'status']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR01';
UPDATE iksys.a2 SET def_fun = v.fun, def_fun_par = v.par
FROM iksys.a1 a, (VALUES ('mc', 'Param', ':mc'), ('rok_kal', 'Param', ':rokKal'), ('mc_kal', 'Param', ':mcKal'), ('status', 'Select', 'SELECT 2::smallint')) v (col, fun, par)
WHERE a.object_name = 'KR01' AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.col;

-- KR01DEK: a posting entered below a document takes the document's (its master KR01's) months, as it takes its year and books.
UPDATE iksys.a1 SET _select = _select || ', mc, rok_kal, mc_kal' WHERE object_name = 'KR01DEK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G', 'Master', c.name || '|KR01'
FROM iksys.a1 a, unnest(ARRAY['mc', 'rok_kal', 'mc_kal']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'KR01DEK';

-- A posting's off-balance flag, which the ledger's prints read as a bool (BKR01DRU sums the postings by it) and KR01DEK
-- does not write, starts false.
ALTER TABLE ks_dekret ALTER COLUMN poza_bil SET DEFAULT false;

-- A ledger document's number in its register (ndowo, which "Polecenie księgowania" BKR01DRU prints and orders by, and
-- KR01's delete rule compares within the register and month): the next of its symbol, within the month where the
-- symbol numbers by month (numrm 'M'), as iksys.ks_ndowo numbers the cash and bank lines.
CREATE OR REPLACE FUNCTION ks_velsavik_ndowo() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF NEW.ndowo IS NULL AND NEW.id_sl_sd IS NOT NULL THEN
        NEW.ndowo := (SELECT coalesce(max(v.ndowo), 0) + 1 FROM ks_velsavik v WHERE v.id_sl_sd = NEW.id_sl_sd AND v.id <> NEW.id
            AND (coalesce((SELECT numrm FROM sl_sd WHERE id = NEW.id_sl_sd), 'R') <> 'M' OR v.mc IS NOT DISTINCT FROM NEW.mc));
    END IF;
    RETURN NEW;
END $$;
CREATE TRIGGER ks_velsavik_ndowo BEFORE INSERT OR UPDATE OF id_sl_sd ON ks_velsavik FOR EACH ROW EXECUTE FUNCTION ks_velsavik_ndowo();

-- Part 003 (A1): the user's second password (HASLO's routine 1, which "Numerowanie dowodów" BKF06 asks for) set from
-- the users' strip, beside "Nowe hasło".
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('BAE03HASLO2', 'ToolButton', 'Drugie hasło', 'RunAlgor', 'HASLO|1', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBAE03', NULL, 'BAE03HASLO2', 2);
