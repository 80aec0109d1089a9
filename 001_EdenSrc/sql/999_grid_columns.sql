-- Loaded after every module's panels: a column of a shipped panel's query that no file placed (an a2 row with an
-- empty grid_edit, which is built as a hidden column) is shown in the panel's grid; ids stay hidden.
UPDATE iksys.a2 c SET grid_edit = 'G' FROM iksys.a1 a
WHERE a.id = c.id_a1 AND c.grid_edit IS NULL AND c.mapping_name <> 'id' AND c.mapping_name NOT LIKE 'id\_%'
    AND a._select ~ ('(^|[ ,.])' || c.mapping_name || '($|[ ,])');
