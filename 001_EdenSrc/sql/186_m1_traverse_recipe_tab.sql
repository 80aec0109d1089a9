-- Part 008's folders LantaRex, LorriNix, MelvaRia, MgFunkcje, MgInwentaryzacja, MgReplikacja, NorvoMex (issue 56), continued.

-- OCR06RECEPTURA ("Receptura"), a tab below the traverses to send (OCR06): the recipe of the traverse's hanging
-- (ocynk.oc_podwieszanie_receptura), its own script on: its heading "Numer trawersy" and the traverse's number
-- (ocynk.sl_trawersa, by the master's id_sl_trawersa) drawn above the lines.
-- written from its caller: 008 LantaRex/OCR06RECEPTURA.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, av_algor, "ToolStrips") VALUES
    ('OCR06RECEPTURA', 'Receptura', 'id, id_oc_podwieszanie, numer, nazwa, t_odtluszczanie, t_odtluszczanie_ociek, t_trawienie, t_trawienie_ociek, ' ||
        't_odcynkowania, t_odcynkowania_ociek, t_topik, t_topik_ociek, v_zanurzania, v_wyciagania, nachylenie, pompowanie, odcynkowanie, ' ||
        'odcynkowanie_cynkowanie', 'ocynk.oc_podwieszanie_receptura', 'id_oc_podwieszanie = :MASTER.id', 'id', true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'OCR06RECEPTURA';
UPDATE iksys.a1 SET tabs = coalesce(tabs || '|', '') || 'OCR06RECEPTURA,OCR06RECEPTURA' WHERE object_name = 'OCR06';
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('OCR06RECEPTURA', NULL, 'OCR06RECEPTURA', 1);

-- BMS01SKUP on MS01 (items): the average purchase value of the quantity typed (in the item's unit) of the chosen item,
-- at the average price of its receipts (opera '1') in the module's year, month and books: sum(quantity x price) /
-- sum(quantity) x the quantity, rounded to grosze; 0 where the month has none.
-- written from its caller: 008 MgFunkcje/BMS01SKUP.cs ("Średnia wartość skupu wynosi: ")
-- The unit's name, which the quantity's question shows.
ALTER TABLE mg_jmiar ADD COLUMN IF NOT EXISTS nazwa text;
CREATE OR REPLACE FUNCTION mg.skup_srednia_cena(_rok smallint, _mc smallint, _ksiegi smallint, _id_mg_slin bigint, _ilosc numeric)
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(round(sum(p.ilosc * p.cena0) / nullif(sum(p.ilosc), 0) * _ilosc, 2), 0)
    FROM mg_velsavik_pozycje p JOIN mg_velsavik d ON d.id = p.id_mg_velsavik
    WHERE p.id_mg_slin = _id_mg_slin AND d.opera = '1' AND d.rok_kal = _rok AND d.mc_kal = _mc AND d.ksiegi = _ksiegi
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01SKUP', 'ToolButton', 'Średnia wartość skupu', 'RunAlgor', 'BMS01SKUP|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01SKUP', 13);
