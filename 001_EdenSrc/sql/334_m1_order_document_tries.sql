-- M1: an outside order (OR02) as a user enters it on a fresh database.
-- A new outside order is to be fulfilled today unless the user says otherwise: its date's rule (OR02_d_realizacji A02) reads
-- the date's year as soon as the user leaves the cell, and an empty one ended in "OR02_d_realizacji,2".
UPDATE iksys.a2 SET def_fun = 'Now' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OR02' AND a2.mapping_name = 'd_realizacji';
-- A contractor picked for the order: the host marks his kind K on the row (MyControlPanel, the contractor pickers' insert),
-- which ended the program ("The given key 'zlepr' was not present") on OR02 and OR02NAP, whose table had no kind.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS zlepr char(1);
UPDATE iksys.a1 SET _select = _select || ', zlepr' WHERE object_name IN ('OR02', 'OR02NAP') AND _select !~ 'zlepr';
-- An order register's sales register, whose kind of prices (netto_brutto) an outside order line's index reads
-- (OR02SPEC_id_mg_slin A03: "OR02SPEC_id_mg_slin,3" with none), picked from the sales registers as an order's register is.
UPDATE iksys.a2 SET class_name = 'ComboBox', cb_select = 'SELECT id AS v, rejestr AS k FROM mg_rejestry ORDER BY rejestr, id'
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'M1SLMG_ZAM_REJESTRY' AND a2.mapping_name = 'id_mg_rejestry';
-- The same insert on the other panels with a contractor cell (KontrPerso, its picker KSKONTR): weighings (MR07), road cards
-- and their lines (PKPREJ2, PKPREJ2SPEC), daily reports (PKPREJ3), wagons (PKPREJ4), the sales registers' entries (SR04)
-- and the removals' lines (SR07SPEC) carry the contractor's kind.
ALTER TABLE mg_wazenia ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE zallelor_wagony ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE mg_rej_ab ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE zallelor_wywoz_spec ADD COLUMN IF NOT EXISTS zlepr char(1);
UPDATE iksys.a1 SET _select = _select || ', zlepr'
WHERE object_name IN ('MR07', 'PKPREJ2', 'PKPREJ2SPEC', 'PKPREJ3', 'PKPREJ4', 'SR04', 'SR07SPEC') AND _select !~ 'zlepr';
-- The kind is saved with the row: the host writes only a panel's iksys.a2 columns (ControlPanelDataController.TableColumn).
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 900, 'zlepr', 'zlepr', 'TextBox' FROM iksys.a1 a
WHERE a.object_name IN ('OR02', 'OR02NAP', 'MR07', 'PKPREJ2', 'PKPREJ2SPEC', 'PKPREJ3', 'PKPREJ4', 'SR04', 'SR07SPEC')
    AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'zlepr');
