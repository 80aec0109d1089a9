-- HR11W: the letter templates of the personnel reports under the employments HR11 and the agreements HR14
-- (button "Pisma"): `ka_wydruki` rows that name their report (`nazwa_rap`), with the template file (`sciezka`), the
-- name, signature, original/copy mark and descriptions the reports read; its strip starts the envelopes KOPERTY
-- (the kinds from the staff dictionary KOPERTY: description and "x,y,dx,dy[,1]" place on the page).
ALTER TABLE ka_wydruki ADD COLUMN IF NOT EXISTS nazwa_rap text, ADD COLUMN IF NOT EXISTS sygnatura text, ADD COLUMN IF NOT EXISTS org_kop text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HR11W', 'Pisma kadrowe', 'id, nazwa, nazwa_rap, sciezka, sygnatura, org_kop, opis1, opis2, opis3', 'ka_wydruki', 'nazwa_rap IS NOT NULL', 'nazwa, id',
        true, true, true, false, 'TBSTD,TBHR11W');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, s.lp, s.name, s.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR11W';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('TBHR11W', 'ToolButton', 'Pisma', 'OpenSpec', 'HR11WD|HR11W', NULL),
    ('TBHR14W', 'ToolButton', 'Pisma', 'OpenSpec', 'HR11WD|HR11W', NULL),
    ('TBHR11WKOPERTY', 'ToolButton', 'Koperty', 'RapGrid', 'KOPERTY', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('HR11WD', NULL, 'HR11W', 1), ('TBHR11', NULL, 'TBHR11W', 7), ('TBHR14', NULL, 'TBHR14W', 5), ('TBHR11W', NULL, 'TBHR11WKOPERTY', 1);
