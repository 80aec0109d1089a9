-- Part 008's warehouse document jobs: the imprints below MR01 and the bar-code scan on MR01.

-- A warehouse document's imprints MR01NAD (mg_velsavik_opis: the text printed at a position, its margin, font and
-- style, as the document print MR01VAT reads them), opened below the documents MR01 (button "Nadruki dokumentu"), as
-- an invoice's imprints SR01NAD are below SR01. BMR01NADS on MR01NAD opens the standards of imprints MR01NADS
-- (mg_nadruki, shipped with 177) for the document chosen on MR01 ("Brak rekordu dowodu." without one); there
-- BMR01NADSW writes the chosen standard's texts to that document's imprints
-- (mg.velsavik_nadruki_opisy_wstaw(standard, document)) and refreshes MR01NAD.
-- written from its callers: 008 MgFunkcje/BMR01NADS.cs, BMR01NADSW.cs, BMR01NADG.cs (MR01NAD below MR01),
-- 017 MgDokumenty/MR01VAT.cs (mg_velsavik_opis's columns)
CREATE TABLE IF NOT EXISTS mg_velsavik_opis (
    id bigserial PRIMARY KEY, id_mg_velsavik bigint, pozycja text, lporz integer, margines integer, font integer, bold boolean,
    italic boolean, underline boolean, kolor text, nadruk text);

CREATE SCHEMA IF NOT EXISTS mg;
CREATE OR REPLACE FUNCTION mg.velsavik_nadruki_opisy_wstaw(_id_mg_nadruki bigint, _id_mg_velsavik bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO mg_velsavik_opis (id_mg_velsavik, pozycja, lporz, margines, font, bold, nadruk)
    SELECT _id_mg_velsavik, pozycja, lporz, margines, font, bold, nadruk FROM mg_nadruki_opis WHERE id_mg_nadruki = _id_mg_nadruki ORDER BY pozycja, lporz, id
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('MR01NAD', 'Nadruki dokumentu', 'id, id_mg_velsavik, pozycja, lporz, margines, font, bold, nadruk', 'mg_velsavik_opis', 'id_mg_velsavik = :MASTER.id',
        'pozycja, lporz', true, true, true, false, 'TBSTD,TBMR01NAD'),
    ('MR01NADS', 'Standardy nadruków', 'id, kods, statu', 'mg_nadruki', NULL, 'kods', false, false, false, false, 'TBMR01NADS');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN a.object_name = 'MR01NAD' THEN 'G' END,
    CASE WHEN c.name = 'id_mg_velsavik' THEN 'Master' END, CASE WHEN c.name = 'id_mg_velsavik' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('MR01NAD', 'MR01NADS');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1MR01NAD', 'ToolButton', 'Nadruki dokumentu', 'OpenSpec', 'MR01NADD|MR01NAD'),
    ('M1BMR01NADS', 'ToolButton', 'Standardy nadruków', 'RunAlgor', 'BMR01NADS|0'),
    ('M1BMR01NADSW', 'ToolButton', 'Wstaw nadruki standardu', 'RunAlgor', 'BMR01NADSW|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR01', NULL, 'M1MR01NAD', 65), ('MR01NADD', NULL, 'MR01NAD', 1),
    ('TBMR01NAD', NULL, 'M1BMR01NADS', 1), ('TBMR01NADS', NULL, 'M1BMR01NADSW', 1);

-- A bar code scanned while MR01 holds focus and a document is in edit (MyGridDataBoundGrid.ProcessBuffer: scan
-- status 4 in the column's `other`, the code handed on as the variable BarCode) runs MR01_kodkreskowy's A04: "$" and
-- a time-clock number fill the empty receiving person (the earliest contract's employee, as MR01_osoba_odb does), "."
-- and a project's id the empty project (a closed one refused, a finished one warned of); any other code is refused;
-- a new document with both is saved and its lines opened. The column is the scan's target only (nothing writes it).
-- written from its caller: 008 CvMagazyn/MR01_kodkreskowy.cs (A04)
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS kodkreskowy text;
UPDATE iksys.a1 SET _select = _select || ', kodkreskowy' WHERE object_name = 'MR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor, other)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'kodkreskowy', 'Kod kreskowy', 'TextBox', 'G', true, '4'
FROM iksys.a1 a WHERE a.object_name = 'MR01';
