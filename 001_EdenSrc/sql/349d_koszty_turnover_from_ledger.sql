-- Part 007 (Koszty): the ledger's turnovers by account and month that the settlement routines and the statements on
-- Obroty kont read (koszt.obroty, through koszt.grupy: ZSO, ZSN, ZSP, OO) are the ledger's own: as a document is posted
-- (or taken off, changed, its month's turnover corrected) F1 keeps the account's turnover of the month in ks_zsz_m (per
-- year and account, ks_zsz; modulf1.zsz_dodaj and the documents' functions); each such row stands in koszt.obroty as the
-- same year, month, account and sides. The ledger keeps no cost analytic (cpa), which koszt.grupy takes as matching any.
ALTER TABLE koszt.obroty ADD COLUMN IF NOT EXISTS id_ks_zsz_m bigint;
CREATE OR REPLACE FUNCTION koszt.obroty_z_ksiegi() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP IN ('UPDATE', 'DELETE') THEN
        DELETE FROM koszt.obroty WHERE id_ks_zsz_m = OLD.id;
    END IF;
    IF TG_OP IN ('INSERT', 'UPDATE') THEN
        INSERT INTO koszt.obroty (rok, mc, konto, wn, ma, id_ks_zsz_m)
        SELECT z.rok, NEW.mc, z.konto, coalesce(NEW.wn, 0), coalesce(NEW.ma, 0), NEW.id FROM ks_zsz z WHERE z.id = NEW.id_ks_zsz;
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER koszt_obroty_z_ksiegi AFTER INSERT OR UPDATE OR DELETE ON ks_zsz_m FOR EACH ROW EXECUTE FUNCTION koszt.obroty_z_ksiegi();

-- The statements on Obroty kont ask their period (and selection) on their parameter form (A99: ComboRokMc, WARS), which
-- a report started from its item does not run (its period unset, ZSINITO stops at it): they are listed for the panel,
-- and its "Raporty z parametrami" opens the list, as for the other modules' panels (316).
INSERT INTO iksys.raporty (short_name, nazwa, object_name, selekcja)
SELECT a7.click_par, a7.tekst, 'KOSZTYOBROTY', 99::smallint FROM iksys.a6 JOIN iksys.a7 ON a7.object_name = a6.object_name
WHERE a6.dalvofen = 'TBKOSZTYOBROTY' AND a7.click = 'RapGrid';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('TBKOSZTYOBROTYRAPLISTA', 'ToolButton', 'Raporty z parametrami', 'OpenRep', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKOSZTYOBROTY', NULL, 'TBKOSZTYOBROTYRAPLISTA', 0);
