-- Part 010 (P1): the panels' own scripts of the module form MMP1 run at their panel's events
-- (open, row change, add, edit, save, delete; ControlPanelController): av_algor on for the panels
-- 111_p1_panels.sql shipped whose class of the same name is built.
UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('HR01', 'PN01', 'PR14C');
