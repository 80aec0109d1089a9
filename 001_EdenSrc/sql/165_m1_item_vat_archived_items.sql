-- Part 008's panels of folders LantaRex, LorriNix, MelvaRia, MgFunkcje, NorvoMex: the items' VAT rate change, the archived items.

-- BMS01VAT on MS01 (items): the chosen items' VAT rate, where it is the old rate picked, becomes the new rate picked.
-- written from its callers: 008 MgFunkcje/BMS01VAT.cs
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01VAT', 'ToolButton', 'Zmiana stawek VAT', 'RunAlgor', 'BMS01VAT|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01VAT', 10);

-- MS02, the archived items (mg_slin.statu, as SLINARCH sets it; MS01 lists the others), on the Magazyn sub-menu:
-- SLINARCHRETURN returns the chosen item to the items' dictionary, once confirmed.
-- written from its callers: 008 MgFunkcje/SLINARCHRETURN.cs, SLINARCH.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_update, av_algor, "ToolStrips") VALUES
    ('MS02', 'Słownik indeksów archiwalnych', 'id, indek, nazwa, id_mg_jmiar, id_sl_vat', 'mg_slin', 'statu', 'indek', false, false, 'TBMS02');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'MS02';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1SLINARCHRETURN', 'ToolButton', 'Przywróć do słownika indeksów', 'RunAlgor', 'SLINARCHRETURN|0'),
    ('MMMS02', 'MenuItem', 'Słownik indeksów archiwalnych', 'OpenTab', 'TABMS02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMS02', NULL, 'M1SLINARCHRETURN', 1), ('TABMS02', NULL, 'MS02', 1), ('MMM1', 'MMM1MAG', 'MMMS02', 67);
