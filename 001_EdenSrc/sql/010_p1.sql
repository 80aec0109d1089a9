-- Part 010 (Algor.P1): what its HR and payroll scripts read beyond the host's tables.
-- BHF01: the year each module has reached (rok_kal); years before it are archived.
CREATE TABLE IF NOT EXISTS iksys.moduly (
    id bigserial PRIMARY KEY,
    modul text
);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok_kal smallint;
