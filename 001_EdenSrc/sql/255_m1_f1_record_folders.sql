-- Record folders (M1 and F1): each <MASTER>_FOLDER class (A00 runs GetFolderController().Open()) ships as a panel
-- of no query below its master, own script on: the host's folder view (Gui/Folder/MyFolder2) stands in its lower
-- half, its settings from panel_folder under the master's name, its folder from the master's current record.
-- A tab of the master, or, where the master is itself a detail window (MR01WYS, PRO00P) or ships a "Folder"
-- button (ZS08, ZS08S, PRO05), the detail window that button opens (OpenSpec). The folder: <MASTER>/<id> under the
-- record folders' data folder (eden.cfg's Paths[3]). MR01's folder is the MR01 folder of its record, and so on.
-- Not shipped: PRO11BA_FOLDER, PRP15M_FOLDER, KA39_FOLDER (their masters ship nowhere, see README).
-- written from their callers: 008/006 *_FOLDER.cs; 001 Gui/Folder/MyFolder2.cs, FolderController.cs, FolderHelper.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips")
SELECT m || '_FOLDER', 'Folder', NULL, NULL, NULL, NULL, false, false, false, true, NULL
FROM unnest(ARRAY['MR01', 'MR01SPEC', 'MR01WYS', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO00P', 'PRO11A',
    'PRO11B', 'OR01', 'PRR01', 'PRR02', 'PRR07', 'ZS08', 'ZS08S', 'PRO05']) m;
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor)
SELECT object_name, NULL, object_name, 1 FROM iksys.a1 WHERE object_name LIKE '%\_FOLDER' AND object_name <> 'ZR01_FOLDER'
    AND NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE dalvofen = a1.object_name);
-- Tabs of their masters.
UPDATE iksys.a1 SET tabs = concat_ws('|', NULLIF(tabs, ''), object_name || '_FOLDER,' || object_name || '_FOLDER')
WHERE object_name IN ('MR01', 'MR01SPEC', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO11A', 'PRO11B', 'OR01',
    'PRR01', 'PRR02', 'PRR07');
-- Detail windows of the masters that are detail windows themselves, or whose "Folder" button ships.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR01WYS_FOLDER', 'ToolButton', 'Folder', 'OpenSpec', 'MR01WYS_FOLDER|MR01WYS_FOLDER'),
    ('M1PRO00P_FOLDER', 'ToolButton', 'Folder', 'OpenSpec', 'PRO00P_FOLDER|PRO00P_FOLDER');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR01WYS', NULL, 'M1MR01WYS_FOLDER', 4), ('TBPRO00P', NULL, 'M1PRO00P_FOLDER', 20);
UPDATE iksys.a7 SET click = 'OpenSpec', click_par = replace(click_par, '|0', '') || '|' || replace(click_par, '|0', '')
WHERE object_name IN ('F1ZS08FOLDER', 'F1ZS08SFOLDER', 'F1PRO05FOLDER');

-- The settings the folder view reads (no mail, text message or scan buttons, no file preview).
INSERT INTO panel_folder (panel_current, path_current, var_view, zero_rows, show_email, show_sms, show_scan, type, preview)
SELECT m, m || '/:id', '', '', false, false, false, 0, false
FROM unnest(ARRAY['MR01', 'MR01SPEC', 'MR01WYS', 'MS01', 'SR01', 'OCR01', 'OCR02', 'OCR05', 'MR07', 'PRO00', 'PRO00P', 'PRO11A',
    'PRO11B', 'OR01', 'PRR01', 'PRR02', 'PRR07', 'ZR01', 'ZS08', 'ZS08S', 'PRO05']) m;
-- The starting folders and files a new record folder gets (FolderHelper.CreateStartingFiles): none shipped.
CREATE TABLE IF NOT EXISTS panel_katalogi (id bigserial PRIMARY KEY, panel text, lp integer, path text, type text, source text);
