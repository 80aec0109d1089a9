-- Columns the reports that came in with issue 39's call shapes read and no file ships.
-- RACHBANKPZ (016): an employee's (or contractor's) bank account and the most paid into it.
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS kwota_max numeric(14,2);
