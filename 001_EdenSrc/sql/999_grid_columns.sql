-- Loaded after every module's panels: where a shipped panel shows no column in its grid but its id lookups
-- (no a2 row with grid_edit 'G' other than an id_ column; an empty grid_edit is built as a hidden column),
-- the columns of its query are shown there; ids stay hidden.
UPDATE iksys.a2 c SET grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = c.id_a1 AND c.grid_edit IS NULL AND c.mapping_name <> 'id' AND c.mapping_name NOT LIKE 'id\_%'
    AND a._select ~ ('(^|[ ,.])' || c.mapping_name || '($|[ ,])')
    AND NOT EXISTS (SELECT 1 FROM iksys.a2 g WHERE g.id_a1 = a.id AND g.grid_edit = 'G' AND g.mapping_name NOT LIKE 'id\_%');
