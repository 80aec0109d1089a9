-- The sales register chosen on SR01's tool strip: the combo SR01_id_mg_rejestry on TBSR01 (the registers, its value the
-- id as text; an entry of no value while there is none, since the host throws reading a combo with no entry, as SR03's;
-- its null, put into A13's lists as NULL, lists nothing where an empty text would be no bigint), whose
-- choice (the host's MyToolCombo: the value saved as :SR01_id_mg_rejestry, then SR01's A13, then the item's RunAlgor)
-- runs SR01_id_mg_rejestry's A07: SR01VELSAVIK's currency columns shown for a currency register (b_waluty), the receipt
-- buttons for a receipt register (b_paragony). SR01's A13 then gives SR01's posting scheme ldekr the register's sales
-- schemes (ks_rejestry_opis of the register's tdekr, modul S) and the kind rodzaj the kinds of sl_literalny RODZFAKTSP the
-- register's typ_fkp allows (FK when unset), and draws the invoice's sums (A41) in SR01's edit area, which ldekr gives SR01
-- (a panel's picture box comes with its first edit-area field). The search box SR01_szukaj_wz on TBSR01 (typed text runs
-- its A05): the invoices of the chosen register and the working year and month, or those of them whose warehouse
-- documents of the user's branch have the typed number, listed with their sums (mg.faktura_sumy) and their project's
-- order number (produkcja.faktura_nr_zamowienia). SR01POZ's posting scheme ldekr is a grid column again: its A01 lists
-- the schemes of the register chosen on SR01's strip (:SR01_id_mg_rejestry).
-- written from its callers: 008 CvSprzedaz/SR01_id_mg_rejestry.cs, SR01_szukaj_wz.cs, LorriNix/SR01.A12_A13_A16.cs (A13),
-- SR01.A41.cs (A41), SR01POZ.cs (A01's ldekr list), SR01.cs (A00, not built: the register's b_waluty read by GetDTP).
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS b_paragony boolean, ADD COLUMN IF NOT EXISTS typ_fkp text, ADD COLUMN IF NOT EXISTS tytul text;
-- What SR01_szukaj_wz's list reads of an invoice beyond SR01's own columns.
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS ldekr text, ADD COLUMN IF NOT EXISTS id_sl_bank bigint, ADD COLUMN IF NOT EXISTS id_sl_bank_w bigint,
    ADD COLUMN IF NOT EXISTS id_sl_akwiz bigint, ADD COLUMN IF NOT EXISTS id_sl_zlece bigint, ADD COLUMN IF NOT EXISTS dni_term_p integer,
    ADD COLUMN IF NOT EXISTS id_kontr_odbiorcy bigint, ADD COLUMN IF NOT EXISTS konto2 text, ADD COLUMN IF NOT EXISTS kwota numeric(14,2),
    ADD COLUMN IF NOT EXISTS k_vat numeric(14,2), ADD COLUMN IF NOT EXISTS id_ks_oddzial bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS tekst1 text, ADD COLUMN IF NOT EXISTS tekst2 text, ADD COLUMN IF NOT EXISTS druk_prefix text,
    ADD COLUMN IF NOT EXISTS przelew boolean, ADD COLUMN IF NOT EXISTS id_lang_znacznik bigint, ADD COLUMN IF NOT EXISTS vat_grosz numeric(14,2),
    ADD COLUMN IF NOT EXISTS id_projekt bigint, ADD COLUMN IF NOT EXISTS data_dz date, ADD COLUMN IF NOT EXISTS osoba_add text;
-- A warehouse document's branch, matched by where_oddzial against the user's (oddzial()).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS oddzial smallint;
-- faktura_nr_zamowienia(project): the order number of the invoice's project, the customer's order number nr_zlec_obcy.
CREATE OR REPLACE FUNCTION produkcja.faktura_nr_zamowienia(_id_projekt bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT nr_zlec_obcy FROM produkcja.projekt WHERE id = _id_projekt
$$;

UPDATE iksys.a1 SET _select = _select || ', ldekr' WHERE object_name = 'SR01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, x, y, width, height)
SELECT a.id, 50, 'ldekr', 'Schemat dekretu', 'TextBox', 'E', 20, 10, 200, 20 FROM iksys.a1 a WHERE a.object_name = 'SR01';
UPDATE iksys.a2 SET grid_edit = 'G' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZ' AND a2.mapping_name = 'ldekr';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('SR01_id_mg_rejestry', 'ToolCombo', '', 'RunAlgor', 'SR01_id_mg_rejestry|7', 'SELECT v, k FROM (SELECT id::text AS v, rejestr AS k FROM mg_rejestry UNION ALL ' ||
        'SELECT NULL, '''' WHERE NOT EXISTS (SELECT 1 FROM mg_rejestry)) r ORDER BY k, v', 'Rejestr'),
    ('SR01_szukaj_wz', 'ToolText', '', NULL, NULL, NULL, 'Numer WZ');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01', NULL, 'SR01_id_mg_rejestry', 9), ('TBSR01', NULL, 'SR01_szukaj_wz', 10);
-- SR01VELSAVIK's A41, which A13 runs while the invoice's documents are open, draws the document's sums in its edit area:
-- its receipt number nr_paragonu is that area's field (read by its A03/A06 as before).
UPDATE iksys.a2 SET grid_edit = 'E', x = 20, y = 10, width = 150, height = 20 FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'SR01VELSAVIK' AND a2.mapping_name = 'nr_paragonu';
