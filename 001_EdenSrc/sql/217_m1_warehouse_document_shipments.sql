-- The shipments of warehouse documents MR01WYS (produkcja.wysylka, shipped with 191), opened below the documents MR01
-- (button "Wysyłki"), own script on: a new shipment, once saved, takes the documents marked on MR01, else the current
-- one (produkcja.wysylka_wz_wstaw); found within the year typed on its tool strip by a linked document's number
-- (MR01WYS_rok_kal, MR01WYS_find: A05 at a text change). A shipment's documents MR01WYSWZ below it (button "Dokumenty
-- wysyłki", read-only, produkcja.v_wysylka_wz) with BMR01WYSWZ1 "Dodaj bieżący dokument" (the document current on MR01
-- joins the shipment).
-- written from its callers: 008 MelvaRia/MR01WYS.cs, CvMagazyn/MR01WYS.find.cs, Produkcja/BMR01WYSWZ1.cs,
-- Produkcja/BMR01WYSPALSB.cs (the document's kind and number shown as typdo/numer)

-- The documents (their ids as text, comma separated, as a grid's marked rows give them) joined to the shipment; one
-- already on it is not joined twice.
CREATE OR REPLACE FUNCTION produkcja.wysylka_wz_wstaw(_id_wysylka bigint, _dokumenty text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO produkcja.wysylka_wz (id_wysylka, id_mg_velsavik)
    SELECT DISTINCT _id_wysylka, trim(x)::bigint FROM unnest(string_to_array(_dokumenty, ',')) x
    WHERE trim(x) <> '' AND NOT EXISTS (SELECT 1 FROM produkcja.wysylka_wz w WHERE w.id_wysylka = _id_wysylka AND w.id_mg_velsavik = trim(x)::bigint);
$$;

CREATE OR REPLACE VIEW produkcja.v_wysylka_wz AS
SELECT w.id, w.id_wysylka, w.id_mg_velsavik, k.typdo, d.numer, d.rok_kal, d.data
FROM produkcja.wysylka_wz w JOIN mg_velsavik d ON d.id = w.id_mg_velsavik LEFT JOIN mg_dowody k ON k.id = d.id_mg_dowody;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR01WYS', 'Wysyłki', 'id, numer, rok_kal, datawys, opis, id_kontr_perso', 'produkcja.wysylka', NULL, 'numer', true, true, true, true, 'TBSTD,TBMR01WYS'),
    ('MR01WYSWZ', 'Dokumenty wysyłki', 'id, id_wysylka, id_mg_velsavik, typdo, numer, rok_kal, data', 'produkcja.v_wysylka_wz', 'id_wysylka = :MASTER.id',
        'typdo, numer, id', false, false, false, false, 'TBMR01WYSWZ');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN a.object_name = 'MR01WYS' THEN 'G' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MR01WYS', 'MR01WYSWZ');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('M1MR01WYS', 'ToolButton', 'Wysyłki', 'OpenSpec', 'MR01WYSD|MR01WYS', NULL),
    ('MR01WYS_rok_kal', 'ToolText', '', NULL, NULL, 'Rok'),
    ('MR01WYS_find', 'ToolText', '', NULL, NULL, 'Szukaj'),
    ('M1MR01WYSWZ', 'ToolButton', 'Dokumenty wysyłki', 'OpenSpec', 'MR01WYSWZD|MR01WYSWZ', NULL),
    ('M1BMR01WYSWZ1', 'ToolButton', 'Dodaj bieżący dokument', 'RunAlgor', 'BMR01WYSWZ1|0', NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR01', NULL, 'M1MR01WYS', 6), ('MR01WYSD', NULL, 'MR01WYS', 1),
    ('TBMR01WYS', NULL, 'MR01WYS_rok_kal', 1), ('TBMR01WYS', NULL, 'MR01WYS_find', 2), ('TBMR01WYS', NULL, 'M1MR01WYSWZ', 3),
    ('MR01WYSWZD', NULL, 'MR01WYSWZ', 1), ('TBMR01WYSWZ', NULL, 'M1BMR01WYSWZ1', 1);
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'produkcja.wysylka_id_seq' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'MR01WYS' AND a2.mapping_name = 'id';
