-- Part 006 AvZakup (issue 51): the purchase invoice's working folder ZR01_FOLDER (its A00 "opens the task's
-- working folder") as a tab of ZR01: the host's folder view takes its settings from panel_folder under the
-- panel's name less "_FOLDER" (ZR01) and its record from the tab's master, the invoice. A panel of no query,
-- as the folder view needs: its tool strip then stands in the panel's lower half, where the view adds its buttons.
-- written from its callers: 006 AvZakup/ZR01_FOLDER.cs; 001 Gui/Folder/MyFolder2.cs, FolderController.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZR01_FOLDER', 'Folder', NULL, NULL, NULL, NULL, false, false, false, true, 'TBSTD');
UPDATE iksys.a1 SET tabs = tabs || '|ZR01_FOLDER,ZR01_FOLDER' WHERE object_name = 'ZR01';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('ZR01_FOLDER', NULL, 'ZR01_FOLDER', 1);
