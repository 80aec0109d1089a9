-- Part 015 (F1): what the document journal DOWKSIEG ("Dziennik dowodów" on KR01's strip) reads, written from its callers
-- (015 KsDzienniki/DOWKSIEG*.cs, DZIENDOWOD.cs; 006 BKR01LPD, BKF06 giving the journal numbers, SAVEDEKR; KP07X, KP08X).

-- The documents' and postings' columns the journal reads: its date (data_dz), the cash lines' period of their own.
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS data_dz date, ADD COLUMN IF NOT EXISTS osoba_data timestamp,
    ADD COLUMN IF NOT EXISTS d_sprzedazy date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS data_dz date;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS data_dz date, ADD COLUMN IF NOT EXISTS osoba_data timestamp;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS data_dz date, ADD COLUMN IF NOT EXISTS osoba_data timestamp,
    ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS mc smallint, ADD COLUMN IF NOT EXISTS ksiegi smallint,
    ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS mc_kal smallint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS data_dz date;

-- iksys.dziennik_velsavik: who gave a document (its table and id) its journal number; DOWKSIEG prints him as the
-- journal's person ('---' where none is kept). A number given (modulf1.dziennik_velsavik_nr0, from BKR01LPD and BKF06)
-- also dates the entry in the journal: the document's and its postings' data_dz.
CREATE TABLE IF NOT EXISTS iksys.dziennik_velsavik (id bigserial PRIMARY KEY, name_table text, id_table bigint, lp_dz integer,
    osoba text DEFAULT session_user);
CREATE OR REPLACE FUNCTION iksys.dziennik_velsavik_wpis() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF NEW.lp_dz IS NOT NULL AND (TG_OP = 'INSERT' OR NEW.lp_dz IS DISTINCT FROM OLD.lp_dz) THEN
        NEW.data_dz := coalesce(NEW.data_dz, current_date);
        IF TG_TABLE_NAME <> 'ks_dekret' THEN
            INSERT INTO iksys.dziennik_velsavik (name_table, id_table, lp_dz) VALUES (TG_TABLE_NAME, NEW.id, NEW.lp_dz);
        END IF;
    END IF;
    RETURN NEW;
END $$;
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON ks_velsavik FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON ks_faz FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON mg_sprzedaz FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON ks_bank_poz FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON ks_kasa_poz FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();
CREATE TRIGGER dziennik_velsavik_wpis BEFORE INSERT OR UPDATE OF lp_dz ON ks_dekret FOR EACH ROW EXECUTE FUNCTION iksys.dziennik_velsavik_wpis();

-- A posting's account kinds as its account in the year's chart gives them (the longest account of the chart that
-- begins it): nal_zob (N receivable, Z payable) and kontr_prac (K contractor), by which the journal sums a document's
-- contractor amounts; set after ks_dekret_strony has put the posting's account.
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS nal_zob text, ADD COLUMN IF NOT EXISTS kontr_prac text;
CREATE OR REPLACE FUNCTION ks_dekret_wg_planu() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    SELECT p.nal_zob, p.kontr_prac INTO NEW.nal_zob, NEW.kontr_prac FROM ks_plan_kont p
    WHERE p.rok = NEW.rok AND p.ksiegi = NEW.ksiegi AND position(p.konto IN NEW.konto) = 1 ORDER BY length(p.konto) DESC LIMIT 1;
    RETURN NEW;
END $$;
CREATE TRIGGER ks_dekret_wg_planu BEFORE INSERT OR UPDATE ON ks_dekret FOR EACH ROW EXECUTE FUNCTION ks_dekret_wg_planu();

-- A turnover statement's account (ks_zsz) points at its account in the chart of its year and books (the longest that
-- begins it, as KP07X's and KP08X's earlier join read it), which the journal's sums by balance-sheet kind join.
ALTER TABLE ks_zsz ADD COLUMN IF NOT EXISTS id_ks_plan_kont bigint;
CREATE OR REPLACE FUNCTION ks_zsz_plan_kont() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    NEW.id_ks_plan_kont := (SELECT p.id FROM ks_plan_kont p WHERE p.rok = NEW.rok AND p.ksiegi = NEW.ksiegi
        AND position(p.konto IN NEW.konto) = 1 ORDER BY length(p.konto) DESC LIMIT 1);
    RETURN NEW;
END $$;
CREATE TRIGGER ks_zsz_plan_kont BEFORE INSERT OR UPDATE ON ks_zsz FOR EACH ROW EXECUTE FUNCTION ks_zsz_plan_kont();
