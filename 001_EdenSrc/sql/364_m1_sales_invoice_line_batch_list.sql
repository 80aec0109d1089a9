-- An invoice's line (SR01POZ, 226) picks its batch from the batch list SKPRKROPKI (176) as a warehouse document's line
-- (MR01SPEC) does: its rule SR01POZ_id_mg_kpr (A02) opens it by OpenKropki when an issue's (opera 2) line leaves the cell empty.
-- written from its callers: 008 CvSprzedaz/SR01POZ_id_mg_kpr.cs, NorvoMex/SKPRKROPKI.cs (A00, under SR01POZ)
UPDATE iksys.a2 SET class_name = 'Kropki', kropki_dalvofen = 'SKPRKROPKI'
WHERE mapping_name = 'id_mg_kpr' AND id_a1 = (SELECT id FROM iksys.a1 WHERE object_name = 'SR01POZ');
