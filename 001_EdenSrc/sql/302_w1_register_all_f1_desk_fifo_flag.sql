-- WR01's register field also offers "." after the registers: all registers, as its search rules read it
-- (WR01_num, _uzyt, _miej match id_wp_rejestry against it as a pattern) and as its add rule A04 refuses
-- ("Przed dodaniem rekordu wybierz rejestr"), the field's only entry while no register exists.
UPDATE iksys.a7 SET cb_select = 'SELECT v, k FROM (SELECT 0 AS o, id::text AS v, symbol || '' - '' || coalesce(nazwa, '''') AS k FROM wp_rejestry UNION ALL SELECT 1, ''.'', ''.'') r ORDER BY o, k'
WHERE object_name = 'WR01_id_wp_rejestry';

-- A cash desk entered on Kasy (F1SLKASA) is no FIFO desk until marked so: KR04RAP's rules read the flag as a bool.
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = 'SELECT false' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'F1SLKASA' AND a2.mapping_name = 'w_fifo';
