-- Part 005 (BankRenmeVex): the banks' export and import routines as reference rows, the posting of
-- imported statements and the accounts import on the statements panel BF01, and the second export
-- and the archiving of sent transfers on the transfers panel ZR05.

-- Which routine writes a bank's transfer file (BZR05E and BANKIEXPORT run ks_export.algor) and
-- which reads a bank's statement file (BANKIMPORT runs ks_import.algor): one row per routine with
-- no account; a company's account takes a routine by a row of its own (id_sl_bank, folder, file).
-- PKOBPIMP's statement routine (A00) is lost; its row serves the accounts import, which runs the
-- bank's import routine's name + RB (BANKIMPORTRB: PKOBPIMPRB, MERITUMIMPRB).
INSERT INTO ks_export (algor) VALUES
    ('BRESOK'), ('CITY'), ('CITYW'), ('IBIZNES24'), ('EXPBRE'), ('EXPING'), ('EXPINGBUSINES'), ('EXPMERITUMW'),
    ('EXPMULTI'), ('EXPNBP'), ('EXPNORD');
INSERT INTO ks_import (algor) VALUES
    ('BPHSEZAM'), ('BREIMP'), ('DBEASYIMP'), ('HOME1'), ('INGBUSINES'), ('MERITUMIMP'), ('MT940IMP'),
    ('NORDIMP'), ('PKOBPIMP'), ('VIDEOTEL');

-- The statements being imported as BANKDOPISANIE reads the chosen one (its year and month).
UPDATE iksys.a1 SET _select = 'id, id_sl_bank, nr_rap, data_od, data_do, kwota, rok, mc' WHERE object_name = 'BF01';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp + 3, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array('data_od,data_do,kwota,rok,mc', ',')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'BF01';

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('TBBF01DOPISANIE', 'ToolButton', 'Dopisanie wyciągów', 'RunAlgor', 'BANKDOPISANIE|0', NULL, NULL, ''),
    ('TBBF01IMPORTRB', 'ToolButton', 'Import rachunków', 'RunAlgor', 'BANKIMPORTRB|0', NULL, NULL, ''),
    ('TBZR05BANKI', 'ToolButton', 'Eksport do banków', 'RunAlgor', 'BANKIEXPORT|0', NULL, NULL, ''),
    ('TBZR05ARCH', 'ToolButton', 'Przenieś do archiwum', 'RunAlgor', 'BANKIEXPORTARCH|0', NULL, NULL, '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBBF01', NULL, 'TBBF01DOPISANIE', 3), ('TBBF01', NULL, 'TBBF01IMPORTRB', 4),
    ('TBZR05', NULL, 'TBZR05BANKI', 4), ('TBZR05', NULL, 'TBZR05ARCH', 5);

-- A posted statement and its lines keep the period, books and account the import gave them.
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS mc int2;
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS rok_kal int2;
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS mc_kal int2;
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS ksiegi int2;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS mc int2;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS dz_op int2;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS rok_kal int2;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS mc_kal int2;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS ksiegi int2;

-- modulf1.bank_dopisanie(bank, statement number, year, month) (BANKDOPISANIE): books the imported
-- statement of that number into ks_bank and its lines into ks_bank_poz. A statement that begins
-- before the end of one the bank has posted is not chronological: nothing is booked and the
-- result is 4; else 0.
CREATE OR REPLACE FUNCTION modulf1.bank_dopisanie(_id_sl_bank bigint, _nr integer, _r smallint, _m smallint) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    t record; head bigint;
BEGIN
    FOR t IN SELECT * FROM ks_bank_temp WHERE id_sl_bank = _id_sl_bank AND nr_rap = _nr AND rok = _r AND mc = _m ORDER BY id LOOP
        IF EXISTS (SELECT 1 FROM ks_bank WHERE id_sl_bank = _id_sl_bank AND data_do > t.data_od) THEN
            RETURN 4;
        END IF;
        INSERT INTO ks_bank (id_sl_bank, nr_rap, data_od, data_do, kwota, rok, mc, rok_kal, mc_kal, ksiegi)
            VALUES (_id_sl_bank, _nr, t.data_od, t.data_do, t.kwota, t.rok, t.mc, t.rok_kal, t.mc_kal, t.ksiegi) RETURNING id INTO head;
        INSERT INTO ks_bank_poz (id_ks_bank, pozrap, pozyc, d_dowodu, d_ksieg, id_sl_sd, ndowo, nr_dowodu, id_kontr_perso, opis,
            kwota, koszty, status, osoba, rok, mc, dz_op, konto, zlepr, rok_kal, mc_kal, ksiegi)
        SELECT head, pozrap, pozyc, d_dowodu, d_ksieg, id_sl_sd, ndowo, nr_dowodu, id_kontr_perso, opis,
            kwota, koszty, status, osoba, rok, mc, dz_op, konto, zlepr, rok_kal, mc_kal, ksiegi
        FROM ks_bank_poz_temp WHERE id_ks_bank_temp = t.id ORDER BY pozrap;
    END LOOP;
    RETURN 0;
END $$;
