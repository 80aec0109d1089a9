-- Part 008 (M1): the record folders *_FOLDER (each class's A00 opens the host's folder view,
-- GetFolderController().Open()) as a tab of their master, as F1's ZR01_FOLDER ships (202): a panel of no query
-- whose tool strip stands in its lower half, where the view adds its buttons; the view takes its record from the
-- tab's master and its settings from panel_folder under the panel's name less "_FOLDER".
-- Masters: the warehouse documents MR01, their lines MR01SPEC and shipments MR01WYS, the items MS01, the sales
-- invoices SR01, the galvanizing offers OCR01, intakes OCR02 and releases OCR05, the weighings MR07, the projects
-- PRO00 and their offers PRO00P, the wiring harnesses PRO11A (customer's) and PRO11B (project's), the own orders
-- OR01, the gratings' orders PRR01, PRR02 and PRR07.
-- The harnesses keep their folder in the record (path_folder, path_folder_projekt: PRO11A/PRO11B show its
-- pictures by ShowImageW), so their panel_folder rows read it (type 1, select_folder with the master's id);
-- where the other masters' folders lie no caller shows (no row: the view opens with no folder).
-- written from its callers: 008 NorvoMex/MR01_FOLDER.cs, MR01SPEC_FOLDER.cs, MR01WYS_FOLDER.cs, MS01_FOLDER.cs,
-- LorriNix/SR01_FOLDER.cs, LantaRex/OCR01_FOLDER.cs, OCR02_FOLDER.cs, OCR05_FOLDER.cs, MR07_FOLDER.cs,
-- MelvaRia/PRO00_FOLDER.cs, PRO00P_FOLDER.cs, PRO11A_FOLDER.cs, PRO11B_FOLDER.cs, PRO11A.cs, PRO11B.cs,
-- AvZamowienia/OR01_FOLDER.cs, CalleMex/PRR01_FOLDER.cs, PRR02.FOLDER.cs, PRR07.cs;
-- 001 Gui/Folder/MyFolder2.cs, FolderController.cs, PathController.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT m || '_FOLDER', 'Folder', NULL, NULL, NULL, NULL, false, false, false, true, 'TBSTD'
FROM unnest(ARRAY['MR01', 'MR01SPEC', 'MR01WYS', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO00P', 'PRO11A', 'PRO11B',
    'OR01', 'PRR01', 'PRR02', 'PRR07']) m;
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || object_name || '_FOLDER,' || object_name || '_FOLDER'
WHERE object_name IN ('MR01', 'MR01SPEC', 'MR01WYS', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO00P', 'PRO11A', 'PRO11B',
    'OR01', 'PRR01', 'PRR02', 'PRR07');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT m || '_FOLDER', NULL, m || '_FOLDER', 1
FROM unnest(ARRAY['MR01', 'MR01SPEC', 'MR01WYS', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO00P', 'PRO11A', 'PRO11B',
    'OR01', 'PRR01', 'PRR02', 'PRR07']) m;
INSERT INTO panel_folder (panel_current, type, select_folder, show_email, show_sms, show_scan, preview) VALUES
    ('PRO11A', 1, 'SELECT path_folder FROM produkcja.wiazki_klient WHERE id = :id', true, false, false, true),
    ('PRO11B', 1, 'SELECT path_folder_projekt FROM produkcja.wiazki_projekt WHERE id = :id', true, false, false, true);
