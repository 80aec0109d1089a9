-- The gratings' contractors KSKONTR_KR (Rozrachunki, "Kontrahenci (kraty)"), with its own script and the tool strip's
-- fields it reads. Written from its callers: 006 AvKsiegowosc/KSKONTR_KR.cs, CvKsiegowosc/KSKONTR_KR_anip.cs,
-- KSKONTR_KR_anumer.cs; 001 Gui/Controls/MyControlPanel.cs (KSKONTR_KR among the contractor panels).
-- A01 (open) clears the strip's fields KSKONTR_KR_anip, _anumer, _askrot; A05 (a new row) takes the tax number typed
-- in KSKONTR_KR_anip into the new contractor; A09 (save) gives a new contractor with no number the next one
-- (iksys.numer_kontr, shipped with KS01), checks its length against the firm's (firma.nrkontr_dl) and fills an empty
-- tax number with the number and an empty name with the short name. The strip's fields KSKONTR_KR_anip and _anumer
-- (their A05 at a text change) hand on to KSKONTR_KR_askrot, which no file holds: typing lists nothing anew.
-- Its picker use (A27: a contact person KS01C_KR copied into the gratings' offer or order, PRR01_KONTAKT/PRR02_KONTAKT)
-- waits for those panels.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KSKONTR_KR', 'Kontrahenci (kraty)', 'id, nr_kontr, skrot, nip, nazwa1, miejsce, kraj, kat_priorytet', 'kontr', NULL, 'skrot, id',
        true, true, false, true, 'TBSTD,TBKSKONTR_KR');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END,
    CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'kontr_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KSKONTR_KR';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('KSKONTR_KR_anumer', 'ToolText', '', NULL, NULL, 'Numer'), ('KSKONTR_KR_anip', 'ToolText', '', NULL, NULL, 'NIP'),
    ('KSKONTR_KR_askrot', 'ToolText', '', NULL, NULL, 'Skrót'),
    ('MMF1KSKONTR_KR', 'MenuItem', 'Kontrahenci (kraty)', 'OpenTab', 'TABKSKONTR_KR|', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKSKONTR_KR', NULL, 'KSKONTR_KR_anumer', 1), ('TBKSKONTR_KR', NULL, 'KSKONTR_KR_anip', 2), ('TBKSKONTR_KR', NULL, 'KSKONTR_KR_askrot', 3),
    ('TABKSKONTR_KR', NULL, 'KSKONTR_KR', 1), ('MMF1', 'MMF1ROZ', 'MMF1KSKONTR_KR', 141);
