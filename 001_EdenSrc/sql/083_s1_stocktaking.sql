-- Stocktaking of fixed assets (BTI02B, BTI02C, TI03_szukaj): a group's name, its calendar year and
-- its closed flag (a closed stocktaking refuses further generation).
ALTER TABLE st_grupa ADD COLUMN IF NOT EXISTS grupa text, ADD COLUMN IF NOT EXISTS rok int2, ADD COLUMN IF NOT EXISTS zakonczona boolean;
-- TI03_szukaj lists the sheets with their group's name, year and stocktaking dates.
CREATE OR REPLACE VIEW v_st_arkusz AS SELECT a.*, g.grupa, g.rok, g.d_poczatek, g.d_koniec FROM st_arkusz a LEFT JOIN st_grupa g ON g.id = a.id_st_grupa;
