-- The host's contractor lookup KSKONTR: a grid cell of class KontrPerso opens it as a movable panel when the
-- row's kind `zlepr` is K (or empty; MyGridKontrPersoCellRenderer, the column's kropki_dalvofen empty), and its
-- "F3 Wstaw" writes the picked row's `kpid` (the contractor's kontr_perso row) into the cell's column and K into
-- an empty `zlepr` (MyControlPanel.PrzepiszKropki). The cell: the imported statement lines' person BF01WYC
-- (`zlepr`, `id_kontr_perso`, which BF01WYC's script copies into the posted line).
-- Written from its callers: 001 Gui/Controls/Grid/MyGridKontrPersoCellRenderer.cs, Gui/Controls/MyControlPanel.cs
-- (PrzepiszKropki), Gui/Controls/MyGridBoundColumn.cs (KontrPerso), 006 AvKsiegowosc/BF01WYC.cs.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS miejsce text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by) VALUES
    ('KSKONTR', 'Kontrahenci', 'p.id, p.id AS kpid, k.nip, k.nr_kontr, k.skrot, k.nazwa1, k.miejsce',
        'kontr_perso p JOIN kontr k ON k.id = p.id_kontr', 'p.kp = ''K''', 'k.skrot, k.nr_kontr, p.id');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name NOT IN ('id', 'kpid') THEN 'G' END
FROM iksys.a1 a, (VALUES (1, 'id', 'id'), (2, 'kpid', 'kpid'), (3, 'nip', 'NIP'), (4, 'nr_kontr', 'Numer'), (5, 'skrot', 'Skrót'),
    (6, 'nazwa1', 'Nazwa'), (7, 'miejsce', 'Miejscowość')) c (lp, name, tekst)
WHERE a.object_name = 'KSKONTR';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KSKONTR', NULL, 'KSKONTR', 1);
UPDATE iksys.a2 SET class_name = 'KontrPerso' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'BF01WYC' AND a2.mapping_name = 'id_kontr_perso';
