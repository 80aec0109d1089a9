-- "Urlopy i chorobowe" (SIKK02) keeps the absences whose code's kind is not an equivalent (ka_kcslow.kutyp <> 'E', so a
-- code with no kind drops out): the kind (C, Z, S sickness, U leave, E equivalent, 108) typed on Kody nieobecności.
UPDATE iksys.a1 SET _select = _select || ', kutyp' WHERE object_name = 'KSKCSLOW';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 9, 'kutyp', 'Rodzaj (C, Z, S, U, E)', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'KSKCSLOW';
