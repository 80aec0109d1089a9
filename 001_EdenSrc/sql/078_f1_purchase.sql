-- Part 006's purchase-invoice register (ZAR01TERM): the invoice amount and its payment installments.
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
CREATE TABLE IF NOT EXISTS ks_faz_termp (id bigserial PRIMARY KEY, id_ks_faz bigint REFERENCES ks_faz (id), kwota numeric(14,2));
