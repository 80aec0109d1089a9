-- Part 009 (N1 tool store scripts): what its tested scripts read beyond the host's tables.
-- Tool kits: an item of a kit (na_slin_zestaw) may be taken by later document lines, which
-- point at it by id_na_slin_zestaw.
CREATE TABLE IF NOT EXISTS na_slin_zestaw (id bigserial PRIMARY KEY);
ALTER TABLE na_slin_zestaw ADD COLUMN IF NOT EXISTS id_na_slin_zestaw bigint;
ALTER TABLE na_slin_zestaw ADD COLUMN IF NOT EXISTS id_na_velsavik_pozycje bigint;
ALTER TABLE na_slin_zestaw ADD COLUMN IF NOT EXISTS ilosc numeric;
