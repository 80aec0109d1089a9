-- Part 008's panels of folders LantaRex, LorriNix, MelvaRia, MgFunkcje, NorvoMex (issue 56): the items' VAT rate change.

-- BMS01VAT on MS01 (items): the chosen items' VAT rate, where it is the old rate picked, becomes the new rate picked.
-- written from its callers: 008 MgFunkcje/BMS01VAT.cs
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01VAT', 'ToolButton', 'Zmiana stawek VAT', 'RunAlgor', 'BMS01VAT|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01VAT', 10);
