-- The host's person lookups: a grid cell of class KontrPerso opens, as a movable panel, KSKONTR (contractors) when
-- the row's kind `zlepr` is K or empty, KSPRAC (employees) when it is P, KSZLEC (contract workers) when it is Z
-- (MyGridKontrPersoCellRenderer; the column's kropki_dalvofen empty), and "F3 Wstaw" writes the picked row's
-- `kpid` (its kontr_perso row: kp K with the contractor, P or Z with the person, whose number is nr_pridep or
-- nr_pridez, as the report scripts read them) into the cell's column (MyControlPanel.PrzepiszKropki). The cell: the imported statement lines' person BF01WYC
-- (`zlepr`, `id_kontr_perso`, which BF01WYC's script copies into the posted line).
-- Written from its callers: 001 Gui/Controls/Grid/MyGridKontrPersoCellRenderer.cs, Gui/Controls/MyControlPanel.cs
-- (PrzepiszKropki), Gui/Controls/MyGridBoundColumn.cs (KontrPerso), 006 AvKsiegowosc/BF01WYC.cs.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS miejsce text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by) VALUES
    ('KSKONTR', 'Kontrahenci', 'p.id, p.id AS kpid, k.nip, k.nr_kontr, k.skrot, k.nazwa1, k.miejsce',
        'kontr_perso p JOIN kontr k ON k.id = p.id_kontr', 'p.kp = ''K''', 'k.skrot, k.nr_kontr, p.id'),
    ('KSPRAC', 'Pracownicy', 'p.id, p.id AS kpid, o.nr_pridep, o.nazwisko, o.imie, o.nip',
        'kontr_perso p JOIN ka_perso o ON o.id = p.id_perso', 'p.kp = ''P''', 'o.nazwisko, o.imie, p.id'),
    ('KSZLEC', 'Zleceniobiorcy', 'p.id, p.id AS kpid, o.nr_pridez, o.nazwisko, o.imie, o.nip',
        'kontr_perso p JOIN ka_perso o ON o.id = p.id_perso', 'p.kp = ''Z''', 'o.nazwisko, o.imie, p.id');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', CASE WHEN c.name NOT IN ('id', 'kpid') THEN 'G' END
FROM iksys.a1 a, (VALUES (1, 'id', 'id'), (2, 'kpid', 'kpid'), (3, 'nip', 'NIP'), (4, 'nr_kontr', 'Numer'), (5, 'skrot', 'Skrót'),
    (6, 'nazwa1', 'Nazwa'), (7, 'miejsce', 'Miejscowość')) c (lp, name, tekst)
WHERE a.object_name = 'KSKONTR';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, CASE WHEN c.name <> 'nr' THEN c.name WHEN a.object_name = 'KSPRAC' THEN 'nr_pridep' ELSE 'nr_pridez' END,
    c.tekst, 'TextBox', CASE WHEN c.name NOT IN ('id', 'kpid') THEN 'G' END
FROM iksys.a1 a, (VALUES (1, 'id', 'id'), (2, 'kpid', 'kpid'), (3, 'nr', 'Numer'), (4, 'nazwisko', 'Nazwisko'), (5, 'imie', 'Imię'),
    (6, 'nip', 'NIP')) c (lp, name, tekst)
WHERE a.object_name IN ('KSPRAC', 'KSZLEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('KSKONTR', NULL, 'KSKONTR', 1), ('KSPRAC', NULL, 'KSPRAC', 1), ('KSZLEC', NULL, 'KSZLEC', 1);
UPDATE iksys.a2 SET class_name = 'KontrPerso' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'BF01WYC' AND a2.mapping_name = 'id_kontr_perso';
