-- Part 008 (M1ProductionTests): columns the parking-meter income lock (SR06), the order line's transport price
-- rule (OR01SPEC_cena_trans) and the production order quantity rule (PRO01ZAM2_ilosc) read and write.
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS status boolean;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS cena1 numeric(14,4), ADD COLUMN IF NOT EXISTS cena_trans numeric(14,4),
    ADD COLUMN IF NOT EXISTS cena_razem numeric(14,4), ADD COLUMN IF NOT EXISTS id_mg_przeliczniki bigint REFERENCES mg_przeliczniki (id),
    ADD COLUMN IF NOT EXISTS ilosc_przel numeric(14,4);
ALTER TABLE mg_przeliczniki ADD COLUMN IF NOT EXISTS przelicznik numeric(14,4);
