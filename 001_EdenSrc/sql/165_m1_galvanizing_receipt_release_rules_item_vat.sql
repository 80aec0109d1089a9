-- Part 008's panels of folders LantaRex, LorriNix, MelvaRia, MgFunkcje, NorvoMex (issue 56): the galvanizing
-- releases' and receipts' own rules, the items' VAT rate change.

-- OCR05 (releases from galvanizing) edited with the standard tool strip, its own rules on: adding asks for the year
-- chosen on its tool strip (OCR05_rok_kal, "." none) and takes it; an approved release (icolor empty) is neither
-- edited nor deleted; its contractor is not changed once lines are released (A09).
-- written from its callers: 008 LantaRex/OCR05.cs
UPDATE iksys.a1 SET av_algor = true, enable_insert = true, enable_update = true, enable_delete = true,
    "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'OCR05';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'OCR05' AND a2.mapping_name <> 'id';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':OCR05_rok_kal' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'OCR05' AND a2.mapping_name = 'rok_kal';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('OCR05_rok_kal', 'ToolCombo', '', NULL, NULL, 'SELECT ''.''::text AS v, ''.'' AS k UNION ALL SELECT y::text, y::text FROM generate_series(extract(year FROM current_date)::int - 5, extract(year FROM current_date)::int + 1) y', 'Rok');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOCR05', NULL, 'OCR05_rok_kal', 0);

-- OCR02 (receipts to galvanizing), its own rules on: an approved receipt (icolor empty) is not deleted; a receipt
-- made from a shipment (id_kr_wysylki), once confirmed, is deleted with its lines and the shipment is no longer
-- received (data_pz, osoba_pz cleared). Its edit stays off: after a save its A10 shows the contractor's notice
-- from ocynk.pz_monit, whose content no caller shows.
-- written from its callers: 008 LantaRex/OCR02.cs
CREATE TABLE IF NOT EXISTS dane.kra_to_dki_wysylki (id bigserial PRIMARY KEY, data_pz date, osoba_pz text);
ALTER TABLE ocynk.oc_przyjecie ADD COLUMN IF NOT EXISTS id_kr_wysylki bigint;
UPDATE iksys.a1 SET av_algor = true, enable_delete = true, _select = _select || ', rok_kal, numer, data, id_kontr_perso, id_kr_wysylki',
    "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name = 'OCR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 10 + c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a,
    unnest(ARRAY['rok_kal', 'numer', 'data', 'id_kontr_perso', 'id_kr_wysylki']) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OCR02';

-- BMS01VAT on MS01 (items): the chosen items' VAT rate, where it is the old rate picked, becomes the new rate picked.
-- written from its callers: 008 MgFunkcje/BMS01VAT.cs
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1BMS01VAT', 'ToolButton', 'Zmiana stawek VAT', 'RunAlgor', 'BMS01VAT|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMS01', NULL, 'M1BMS01VAT', 10);
