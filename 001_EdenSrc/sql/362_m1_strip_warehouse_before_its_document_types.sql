-- MR01's strip lists the document types declared on the warehouse picked (111's MR01_id_mg_dowody reads
-- :MR01_id_mg_magazyny): the warehouse's combo comes first, so that the types' list finds it set when it is built.
UPDATE iksys.a2 SET lp = CASE a2.mapping_name WHEN 'id_mg_magazyny' THEN 22 ELSE 23 END
FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'MR01' AND a2.mapping_name IN ('id_mg_magazyny', 'id_mg_dowody');
