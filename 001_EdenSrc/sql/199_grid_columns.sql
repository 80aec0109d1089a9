-- Loaded after every module's panels: a shipped panel's column that names no place (grid_edit empty,
-- which the host builds as a hidden column) is shown in the panel's grid ('G'); ids stay hidden.
UPDATE iksys.a2 SET grid_edit = 'G' WHERE grid_edit IS NULL AND mapping_name <> 'id' AND mapping_name NOT LIKE 'id\_%';
