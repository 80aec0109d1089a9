-- A line added on an invoice's document lines (SR01POZ) takes its document's kind (`opera`) and the next number, as
-- MR01SPEC's new line does (308): its item rule opens the item list for a service or cost line (opera U, K), its batch
-- rule reads the kind and A07 the number of a new line when it is cancelled. Its discount starts at 0, as A09 takes a
-- discount that is not 0 off the price at save.
-- written from their callers: 008 CvSprzedaz/SR01POZ_id_mg_slin.cs, SR01POZ_id_mg_kpr.cs, LorriNix/SR01POZ.A07_A08.cs (A07), SR01POZ.A09.cs (A09)
UPDATE iksys.a2 SET def_fun = 'Select', def_fun_par = v.p FROM iksys.a1 a,
    (VALUES ('lporz', 'SELECT coalesce(max(lporz), 0) + 1 FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :SR01POZ.id_mg_velsavik'),
        ('opera', 'SELECT opera FROM mg_velsavik WHERE id = :SR01POZ.id_mg_velsavik'), ('pr_rabatu', 'SELECT 0')) v (c, p)
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZ' AND a2.mapping_name = v.c;
-- The lines' window opens inside the invoice's documents' window, each at a size that shows its grid and, below it, the
-- sums A40 draws (down to y 225, across to x 990); at the default size both were cut off.
UPDATE iksys.a1 SET x = 20, y = 40, width = 1100, height = 650 WHERE object_name = 'SR01VELSAVIK';
UPDATE iksys.a1 SET x = 10, y = 40, width = 1070, height = 560, splitter_distance = 250 WHERE object_name = 'SR01POZ';
