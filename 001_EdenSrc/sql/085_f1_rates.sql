-- Part 006 KS04IMP (NBP rates import): the currencies' symbols and their rates by date and table number.
CREATE TABLE IF NOT EXISTS ks_waluta (id bigserial PRIMARY KEY);
ALTER TABLE ks_waluta ADD COLUMN IF NOT EXISTS symbw text;
CREATE TABLE IF NOT EXISTS ks_waluta_kurs (id bigserial PRIMARY KEY);
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS id_ks_waluta bigint REFERENCES ks_waluta (id);
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS data_kurs date;
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS nr_tabeli smallint;
-- In the order KS04SCOPY's INSERT ... SELECT gives them (rate, its name, its level).
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS kurs numeric(12,4);
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS nazwa_kursu text;
ALTER TABLE ks_waluta_kurs ADD COLUMN IF NOT EXISTS poziom_kurs text;
