-- Part 005 (BankRenmeVex), more export routines: the transfer's hold and split payment (CITY),
-- the contractor's country prefix, and the FTP settings the payroll savers read from the
-- 'ftp' user's upraw_kat (host|folder|login|password|ssl).
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS bloka boolean DEFAULT false;
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS splitpayment boolean;
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS przelew_vat numeric(14,2);
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS prefix text;
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS upraw_kat text;
-- EXPMERITUMW: the account's currency and the payee account's prefix, SWIFT, country and bank name;
-- EXPMULTI stamps the time a transfer was sent, EXPNBP reads its foreign-currency title.
CREATE TABLE IF NOT EXISTS ks_waluta (id bigserial PRIMARY KEY);
ALTER TABLE ks_waluta ADD COLUMN IF NOT EXISTS symbw text;
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS prefix text;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS adresswitf text;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS kod_kraju text;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS data_print timestamp;
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS opis_wl text;

-- Statement imports (MERITUMIMP): the statements being imported (their ids number the entries)
-- and the posted statements' year.
CREATE TABLE IF NOT EXISTS ks_bank_temp (id bigserial PRIMARY KEY, id_sl_bank bigint);
CREATE TABLE IF NOT EXISTS ks_bank (id bigserial PRIMARY KEY, id_sl_bank bigint, nr_rap integer);
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS rok int2;
