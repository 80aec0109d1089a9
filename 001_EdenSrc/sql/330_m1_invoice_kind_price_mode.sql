-- M1: a new invoice (SR01) starts as a contractor's (zlepr 'K', as the host's lookups take an empty kind: MyDtvDictionary,
-- MyFilteredDictionary), so its lines (SR01POZ's A01 compares the kind with 'K') open once a contractor is given; the host
-- still clears the kind on save when no contractor is given (ControlPanelController.ClearZleprColumn). It is net or gross as
-- the register chosen on the strip is (mg_rejestry.netto_brutto), as its lines (SR01POZ's A01, A42) read it, and of the
-- first kind the register allows (typ_fkp, FK when unset, listed by value: SR01's A13), which SR01POZ's A01 compares with
-- 'K' (a correction).
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = v.p FROM iksys.a1 a, (VALUES ('zlepr', 'SELECT ''K'''),
    ('netto_brutto', 'SELECT netto_brutto FROM mg_rejestry WHERE id = :SR01_id_mg_rejestry'),
    ('rodzaj', 'SELECT min(k) FROM regexp_split_to_table(coalesce((SELECT typ_fkp FROM mg_rejestry WHERE id = :SR01_id_mg_rejestry), ''FK''), '''') k')) v (c, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01' AND a2.mapping_name = v.c;

