-- M1: the contractor's kind (zlepr) the contractor picker's insert marks on a row (MyControlPanel.PrzepiszKropki: K when
-- empty) is saved with it: the host writes only a panel's iksys.a2 columns (ControlPanelDataController.TableColumn), and
-- the panels 334 gave the kind in their lists had no such row, so an outside order (OR02) was saved without it.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 900, 'zlepr', 'zlepr', 'TextBox' FROM iksys.a1 a
WHERE a.object_name IN ('OR02', 'OR02NAP', 'MR07', 'PKPREJ2', 'PKPREJ2SPEC', 'PKPREJ3', 'PKPREJ4', 'SR04', 'SR07SPEC')
    AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'zlepr');
