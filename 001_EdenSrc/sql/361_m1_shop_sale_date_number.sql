-- A new shop sale (SR02) takes its date and number as a new warehouse document on MR01 does: today, and the next number
-- of its register's document kind in the calendar year, so that MGSTANKPR with its own filter (data <= today) counts it.
-- written from their callers: 008 LorriNix/SR02.cs, SprzFunkcje/SKLEPPARAGON.cs; 017 MgStanKpr/MGSTANKPR.cs
UPDATE iksys.a2 SET def_fun = v.f, def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('data', 'Now', NULL), ('numer', 'Select', 'SELECT coalesce(max(v.numer), 0) + 1 FROM mg_velsavik v, mg_rejestry r ' ||
        'WHERE r.id::text = :SR02_id_mg_rejestry::text AND v.id_mg_dowody = r.id_mg_dowody AND v.rok_kal = :rokKal')) v (c, f, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR02' AND a2.mapping_name = v.c;
