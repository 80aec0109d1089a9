-- The shop's fiscal jobs (008 SprzFunkcje: SKLEPPARAGON, STANKASY, WPLATAKASY, WYPLATAKASY) on the shop
-- sales panel SR02 (008 LorriNix/SR02: its sales, mg_velsavik of opera '2') and its lines SR02POZ,
-- reached from MMM1's Sprzedaż menu; the fiscal printers of the workstations (FiscalHelper.ParagInit).

-- The workstations' fiscal printers: ip is the workstation's address (its first IPv4 address, or
-- eden.cfg's Paths[2] where set), drukarka the printer type (FiscalHelper: 10 a network printer,
-- PosnetOnlineTcpIp), port its serial port, drukarka_ip and drukarka_tcp a network printer's address.
CREATE TABLE IF NOT EXISTS fiscal (id bigserial PRIMARY KEY, ip text, drukarka integer, port integer, drukarka_ip text, drukarka_tcp integer);
-- The shipped workstation (eden.cfg's Paths[2], 127.0.0.1) prints on the fiscal printer stand-in
-- (stubs/FiscalPrinter) at 127.0.0.1:6666.
INSERT INTO fiscal (ip, drukarka, port, drukarka_ip, drukarka_tcp) VALUES ('127.0.0.1', 10, 0, '127.0.0.1', 6666);

-- The receipt's lines as SKLEPPARAGON sent them to the printer, and the receipt's number on the sale
-- (a number: SKLEPPARAGON and SR02 compare it with 0; 101_m1_stocktaking_replication added it as text).
CREATE TABLE IF NOT EXISTS mg_paragony (id bigserial PRIMARY KEY, id_mg_sprzedaz bigint, id_mg_velsavik_pozycje bigint REFERENCES mg_velsavik_pozycje (id),
    warix text, lporz integer, tpoz2 text, tpoz3 numeric, tpoz4 numeric, tpoz5 numeric, tpoz6 numeric, tpoz7 text, tpoz8 numeric, tpoz9 text);
ALTER TABLE mg_velsavik ALTER COLUMN nr_paragonu TYPE integer USING nr_paragonu::integer;
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint REFERENCES mg_magazyny (id);
-- written from its callers (SKLEPPARAGON, 017 SR08DRU, BOR01REZDRU): a document's number as printed.
CREATE OR REPLACE FUNCTION mg.mg_dowod_nr(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT numer::text FROM mg_velsavik WHERE id = _id
$$;

INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('SR02', 'Sprzedaż w sklepie', '*', 'mg_velsavik', 'opera = ''2''', 'numer', true, true, true, true, 'TBSTD,TBSR02'),
    ('SR02POZ', 'Pozycje sprzedaży', 'id, id_mg_velsavik, lporz, nazwa2, ilosc, id_mg_jmiar, cena3, id_sl_vat, pr_rabatu', 'mg_velsavik_pozycje', 'id_mg_velsavik = :MASTER.id', 'lporz', true, true, true, false, 'TBSTD');
-- Columns shown in the grid but the ids; a new sale is a shop sale (opera 2), a new line its sale's.
-- SR02 selects its table's every column, as SKLEPPARAGON's GridSelect does when it refreshes the sales.
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name !~ '^id' THEN 'G' END,
    CASE c.name WHEN 'id' THEN 'NextVal' WHEN 'opera' THEN 'Self' WHEN 'id_mg_velsavik' THEN 'Master' END,
    CASE c.name WHEN 'id' THEN a._from || '_id_seq' WHEN 'opera' THEN '2' WHEN 'id_mg_velsavik' THEN 'id' END
FROM iksys.a1 a, unnest(string_to_array(CASE a._select WHEN '*' THEN 'id, numer, data, rok_kal, mc_kal, id_mg_rejestry, opera, nr_paragonu' ELSE a._select END, ', '))
    WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('SR02', 'SR02POZ');

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMSR02', 'MenuItem', 'Sprzedaż w sklepie', 'OpenTab', 'TABSR02|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1SPRZ', 'MMSR02', 60), ('TABSR02', NULL, 'SR02', 1), ('SR02D', NULL, 'SR02POZ', 1);
WITH t (item, kind, tekst, click, par) AS (VALUES
    ('SR02_id_mg_rejestry', 'ToolText', 'Rejestr', NULL, NULL),
    ('SR02_id', 'ToolText', 'Sprzedaż', NULL, NULL),
    ('M1SR02POZ', 'ToolButton', 'Pozycje sprzedaży', 'OpenSpec', 'SR02D|SR02POZ'),
    ('M1SKLEPPARAGON', 'ToolButton', 'Drukuj paragon', 'RunAlgor', 'SKLEPPARAGON|0'),
    ('M1WPLATAKASY', 'ToolButton', 'Wpłata do kasy', 'RunAlgor', 'WPLATAKASY|0'),
    ('M1WYPLATAKASY', 'ToolButton', 'Wypłata z kasy', 'RunAlgor', 'WYPLATAKASY|0'),
    ('M1STANKASY', 'ToolButton', 'Stan kasy', 'RunAlgor', 'STANKASY|0')),
items AS (INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) SELECT item, kind, tekst, click, par FROM t)
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT 'TBSR02', NULL, item, row_number() OVER () FROM t;
