-- Part 006 (Telbetix.Eden.Algor.F1), panel-bound jobs: the grating work-in-progress table of the
-- KK06 panel, whose share of completion KRATYROZL computes.
CREATE TABLE IF NOT EXISTS kraty_mat (
    id bigserial PRIMARY KEY,
    rok smallint,
    mc smallint,
    kw_pm numeric(14,2),
    kw_bm numeric(14,2),
    wsp numeric(7,2),
    kw_rk numeric(14,2)
);

-- The cash reports of the KR04 panel, which BKR04BLOK locks and unlocks.
CREATE TABLE IF NOT EXISTS ks_kasa (id bigserial PRIMARY KEY);
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS nr_raportu text;
ALTER TABLE ks_kasa ADD COLUMN IF NOT EXISTS bloka boolean NOT NULL DEFAULT false;

-- The purchase invoices handed over for confirmation (ZR02).
CREATE TABLE IF NOT EXISTS ks_faz (id bigserial PRIMARY KEY);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS rok_fak integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS ksiegi integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS osoba_potw text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_przekaz timestamp;
