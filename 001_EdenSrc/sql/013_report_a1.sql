-- Part 013 (Report.A1): what its report scripts read beyond the host's tables.
-- RENKONTR: the customer renumbering list (old number, new number) and the customer's name and address.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa3 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS ulica text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS kod text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS poczta text;

CREATE TABLE IF NOT EXISTS renumeracja (
    id bigserial PRIMARY KEY,
    pole_old text,
    pole_new text
);

-- BSEK01PRAP reads the correspondence register se_korespondencja and its letters se_korespondencja_poz (003_a1.sql).
