-- Part 006 (F1), ledger folders, after 111_f1_panels.sql: the panels' own scripts of the cash
-- reports (KR04: only the last report of a cash desk may be deleted) and the VAT-7 declarations
-- (KA09: refreshed on a combo change); the cash report row's invoice balance (BKR04FS) and the
-- declaration's recalculation (KA09OBL).

-- The cash reports' period and ledger, as KR04 compares them.
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS ksiegi smallint, ADD COLUMN IF NOT EXISTS mc smallint;
-- The settlements' currency amounts and branch, as BKR04FS sums them.
ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2), ADD COLUMN IF NOT EXISTS oddzial text;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
-- The declaration's period (KA09OBL) and the version's lock (ks_vat7_dek.blokada).
ALTER TABLE ks_vat7 ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS mc smallint, ADD COLUMN IF NOT EXISTS d_oblicz timestamp;
ALTER TABLE ks_vat7_dek ADD COLUMN IF NOT EXISTS blokada boolean NOT NULL DEFAULT false;

UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('KR04', 'KA09');
-- KR04: its reports deleted through the standard strip (A11), with their dates, which their print BKR04DRU1A shows.
UPDATE iksys.a1 SET enable_delete = true, "ToolStrips" = 'TBSTD,TBKR04',
    _select = 'id, nr_raportu, id_sl_kasa, nr_rap, data_od, data_do, rok, ksiegi, mc, rok_kal, mc_kal, bloka' WHERE object_name = 'KR04';
-- KR04RAP: the row's account and currency, which BKR04FS reads.
UPDATE iksys.a1 SET _select = 'id, pozrap, pozyc, nr_dowodu, konto, id_ks_waluta, opis, kwota, osoba_dru' WHERE object_name = 'KR04RAP';
-- KA09: the declaration's period, which KA09OBL reads.
UPDATE iksys.a1 SET _select = 'id, wersja, rok, mc, status, d_druk, d_oblicz' WHERE object_name = 'KA09';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 100 + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(replace(a._select, ' ', ''), ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name IN ('KR04', 'KR04RAP', 'KA09') AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = c.name);

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey, cb_select, hint) VALUES
    ('F1KR04RAPFS', 'ToolButton', 'Saldo faktury', 'RunAlgor', 'BKR04FS|0', '', NULL, NULL),
    ('F1KA09OBL', 'ToolButton', 'Oblicz', 'RunAlgor', 'KA09OBL|0', '', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKR04RAP', NULL, 'F1KR04RAPFS', 2), ('TBKA09', NULL, 'F1KA09OBL', 2);

-- The postings lock (BKF12, "Blokada księgowań"): the firm's ksieg_bloka (001_eden.sql) holds the
-- locked year and month, the time it was set and who set it; from the Księgowość menu, as it reads no panel.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KF12', 'MenuItem', 'Blokada księgowań', 'RunAlgor', 'BKF12|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1KSIEGI', 'MMF1KF12', 19);

-- The rates' import for a range of days (KS04IMPMC) beside the day's import on the rates' tab.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KS04IMPMC', 'ToolButton', 'Import kursów walut dla zakresu dat', 'RunAlgor', 'KS04IMPMC|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('KS04STS1', NULL, 'F1KS04IMPMC', 2);
