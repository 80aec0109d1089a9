-- Part 008's project notes (MelvaRia): a project's notes PRO00UWAGI below the project list PRO00 (button "Uwagi",
-- own script on: a closed project's notes are not added, edited or deleted, `produkcja.uprawnienia` mode 'Z' as
-- 187 ships it). No code names the notes' table or query: PRO00UWAGI reads only its master PRO00's id, so it ships
-- over the plainest table its name implies, a project's dated notes.
-- written from its callers: 008_QualaTroAlgorM1/src/MelvaRia/PRO00UWAGI.cs (the host's always-reload list in
-- MyControlPanel.cs names the panel), PRO00.cs
CREATE TABLE IF NOT EXISTS produkcja.projekt_uwagi (id bigserial PRIMARY KEY, id_projekt bigint, data date DEFAULT current_date,
    uwagi text);

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRO00UWAGI', 'Uwagi projektu', 'id, id_projekt, data, uwagi', 'produkcja.projekt_uwagi', 'id_projekt = :MASTER.id', 'data, id',
        true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox',
    CASE c.name WHEN 'id' THEN 'NextVal' WHEN 'id_projekt' THEN 'Master' WHEN 'data' THEN 'Now' END,
    CASE c.name WHEN 'id' THEN 'produkcja.projekt_uwagi_id_seq' WHEN 'id_projekt' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRO00UWAGI';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1PRO00UWAGI', 'ToolButton', 'Uwagi', 'OpenSpec', 'PRO00UWAGID|PRO00UWAGI');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBPRO00', NULL, 'M1PRO00UWAGI', 42), ('PRO00UWAGID', NULL, 'PRO00UWAGI', 1);
