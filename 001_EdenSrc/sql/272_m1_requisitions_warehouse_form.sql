-- Part 008's requisitions MR06 (NorvoMex): MR06.A00 shows the warehouse's buttons (BMR06FG2-5 "Skompletowane",
-- "Wystaw dokument magazynowy", "Przywróć anulowane", "Kopiuj zapotrzebowanie"; BMR06FC2-4) and hides the
-- requisitioner's approval (BMR06FG1, BMR06FC1) only on a form titled "Magazyn" (:nazFormatki), where MR06/MR06SPEC
-- also let the warehouse edit an approved requisition's issued quantities. The item "Magazyn" (TBMAGAZYN, 001) first
-- in the M1 form's menu Magazyn opens the M1 form under that title (the modules form, 1024 wide, has no room for
-- another entry); the M1 form the modules form opens stays the requisitioner's view.
-- written from its callers: 008_QualaTroAlgorM1/src/NorvoMex/MR06.cs, MR06SPEC.cs
UPDATE iksys.a7 SET click_par = 'M1 Magazyn, sprzedaż, produkcja|:modul;M1;:nrFormatki;6;:nazFormatki;Magazyn|1|MMM1' WHERE object_name = 'TBMAGAZYN';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1MAG', 'TBMAGAZYN', 10);

-- POLWYDAB ("Polecenie wydania abonamentu", report 017) on SR04's tool strip: the chosen subscription order with its
-- applicant, count, period (the year, one month or a range of months of d_od/d_do), registration numbers and order.
-- Its A00 cut the dates as text where its query gives dates: A90 now writes them as yyyy-MM-dd (its query as given).
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBSR04' WHERE object_name = 'SR04';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1POLWYDAB', 'ToolButton', 'Polecenie wydania abonamentu', 'RapGrid', 'POLWYDAB');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR04', NULL, 'M1POLWYDAB', 1);

-- PRO11B (the harness projects, own script on): the chosen project's photo <path_folder_projekt>/<nr_klient>.JPG is
-- shown as the row changes (A03, ShowImageW), in the picture area an edit field gives the panel: the project's
-- folder path_folder_projekt, beside the photo.
UPDATE iksys.a1 SET av_algor = true, _select = _select || ', path_folder_projekt' WHERE object_name = 'PRO11B' AND _select NOT LIKE '%path_folder_projekt%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, x, y, width, height)
SELECT a.id, 20, 'path_folder_projekt', 'Folder projektu', 'TextBox', 'E', 400, 20, 300, 22 FROM iksys.a1 a
WHERE a.object_name = 'PRO11B' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'path_folder_projekt');
