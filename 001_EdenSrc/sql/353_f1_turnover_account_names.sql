-- Part 006 (F1): the turnover statement's account names.

-- A turnover row made for an account (ks_zsz, by modulf1.zsz_dodaj as a document is posted) takes the account's name in
-- the chart of its year and books (modulf1.nazwa_konta, as ZSZSUMZL names an account), which the statements read as
-- ks_zsz.nazwa (F1ZSZ, KP05, ZSZSUMZL).
CREATE OR REPLACE FUNCTION ks_zsz_nazwa() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    NEW.nazwa := coalesce(NEW.nazwa, modulf1.nazwa_konta(NEW.konto, NEW.rok, NEW.ksiegi));
    RETURN NEW;
END $$;
CREATE TRIGGER ks_zsz_nazwa BEFORE INSERT ON ks_zsz FOR EACH ROW EXECUTE FUNCTION ks_zsz_nazwa();
