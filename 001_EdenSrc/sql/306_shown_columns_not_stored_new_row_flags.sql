-- The host's save writes every column of a panel's result that iksys.a2 configures, except var_ctrl 3 and f_...
-- (ControlPanelDataController.IsWritableColumn): what these panels show besides their table's columns (an alias,
-- a sub-select) is marked var_ctrl 3, as HR11's nazwisko already is, so that their rows are stored.
UPDATE iksys.a2 SET var_ctrl = 3
FROM iksys.a1 a, (VALUES ('HR11', 'd_end_umowy'), ('HR11', 'nazwa'), ('HR11T', 'd_end_umowy'), ('PN03S', 'id_ka_perso'),
    ('PN03S', 'nazwisko'), ('PN04S', 'id_ka_perso'), ('PN04S', 'nazwisko'), ('PN05S', 'id_ka_perso'), ('PN05S', 'nazwisko')) v (panel, col)
WHERE a.object_name = v.panel AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.col;
-- A new row's flag that its panel's own routines read as a bool (a list or object locked, a correction, a relief
-- or cost marked, differences posted, a price list kept, an entry cancelled) starts false (Self), as they expect.
UPDATE iksys.a2 SET def_fun = 'Self', def_fun_par = 'false'
FROM iksys.a1 a, (VALUES ('pl_listy', 'status'), ('pl_listy', 'storno'), ('pl_podatki', 'pd_ulga1'), ('pl_podatki', 'pd_ulga2'),
    ('pl_podatki', 'pd_kuz1'), ('pl_podatki', 'pd_kuz2'), ('sl_obiekt', 'blokada'), ('mg_grupy_inw', 'roznice_dopisano'),
    ('mg_dowody_combo', 'b_cennik'), ('produkcja.pobor_materialu', 'status')) v (tab, col)
WHERE a.enable_insert AND btrim(a._from) = v.tab AND iksys.a2.id_a1 = a.id AND iksys.a2.mapping_name = v.col;
-- A payroll list's payouts read its flags as their master's: a list made otherwise than on its panels starts so too.
ALTER TABLE pl_listy ALTER COLUMN status SET DEFAULT false, ALTER COLUMN storno SET DEFAULT false;
