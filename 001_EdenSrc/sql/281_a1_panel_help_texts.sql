-- A panel's help texts: the grid's "Help Panel Edit" opens HELPPANEL on the rows of the panel it was
-- chosen on (`:helppanel`), "Help Panel Show" runs the HELPPANEL script, which shows each text that
-- iksys.help_wyswietl gives for the panel (as the F1 help window EdenHelpBrowser does).
CREATE TABLE IF NOT EXISTS iksys.help_panel (id bigserial PRIMARY KEY, object_name text NOT NULL, opis text);
CREATE OR REPLACE FUNCTION iksys.help_wyswietl(_panel text) RETURNS TABLE (_id bigint, _opis text) LANGUAGE sql AS $$
    SELECT id, opis FROM iksys.help_panel WHERE object_name = _panel ORDER BY id;
$$;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('HELPPANEL', 'Opis do panelu', 'id, object_name, opis', 'iksys.help_panel', 'object_name = :helppanel', 'id', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G' FROM iksys.a1 a,
    (VALUES (1, 'id', 'id'), (2, 'object_name', 'Panel'), (3, 'opis', 'Opis (HTML)')) c (lp, name, tekst)
WHERE a.object_name = 'HELPPANEL';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('HELPPANEL', NULL, 'HELPPANEL', 1);
