-- Part 008's folder LantaRex: the coating-thickness measurements OC_POMIARY ("Pomiary grubości ocynku") of an
-- unloaded line (OCR04SPEC2, ocynk.oc_odwieszanie_spec, a tab below the unloadings OCR04), opened below it by its button
-- "Pomiary" (the master's id is the line's id, as OC_POMIARY's A05 reads it on a master other than OCP03, and as the
-- gauge import of the host reads it), own script on: a new row takes the line and the next number (lporz) within it.
-- Five readings a row in microns (the gauge import writes them five to a row with the device and the person);
-- pomiar_srednia is their average; it and numer_pomiar (filled by nothing shown) are read by the measurements' print
-- BOC_POMIARYDRU, which 133 ships on OCR02.
-- written from its callers: 008 LantaRex/OC_POMIARY.cs, OcFunkcje/BOC_POMIARYW.cs (its master's master holds
-- id_oc_podwieszanie: OCR04), 001 AlgorEngine/PosiTectorHelper.cs (the insert, lporz an integer), 017
-- OCWydruki/BOC_POMIARYDRU*.cs (the columns read)
CREATE TABLE IF NOT EXISTS ocynk.oc_odwieszanie_spec_pomiary (id bigserial PRIMARY KEY, id_oc_odwieszanie_spec bigint, lporz integer,
    pomiar1 numeric(10,2), pomiar2 numeric(10,2), pomiar3 numeric(10,2), pomiar4 numeric(10,2), pomiar5 numeric(10,2),
    pomiar_srednia numeric(10,2) GENERATED ALWAYS AS (round((coalesce(pomiar1, 0) + coalesce(pomiar2, 0) + coalesce(pomiar3, 0)
        + coalesce(pomiar4, 0) + coalesce(pomiar5, 0)) / nullif(num_nonnulls(pomiar1, pomiar2, pomiar3, pomiar4, pomiar5), 0), 2)) STORED,
    d_pomiar timestamp DEFAULT now(), osoba_pomiar text, urzadzenie text, numer_pomiar text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OC_POMIARY', 'Pomiary grubości ocynku', 'id, id_oc_odwieszanie_spec, lporz, pomiar1, pomiar2, pomiar3, pomiar4, pomiar5, osoba_pomiar, urzadzenie',
        'ocynk.oc_odwieszanie_spec_pomiary', 'id_oc_odwieszanie_spec = :MASTER.id', 'lporz, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.name = 'id' THEN 'NextVal' END,
    CASE WHEN c.name = 'id' THEN 'ocynk.oc_odwieszanie_spec_pomiary_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OC_POMIARY';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1OC_POMIARY', 'ToolButton', 'Pomiary', 'OpenSpec', 'OC_POMIARYD|OC_POMIARY');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('OC_POMIARYD', NULL, 'OC_POMIARY', 1), ('TBOCR04SPEC2', NULL, 'M1OC_POMIARY', 3);
