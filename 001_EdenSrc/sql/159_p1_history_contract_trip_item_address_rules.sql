-- Part 010 (P1), folder IxbeNia: the column rules of panels shipped earlier. Values as parameters; a column on a shared table by ADD COLUMN IF NOT EXISTS.

-- The employments HR11 (shipped by 142): a dismissal before the start is refused. A contract's
-- agreements HR11U1: the end before the start is refused, a start before the agreement's date
-- warned of, and an agreement's date (or its start left empty) fills the empty start.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND ((a.object_name = 'HR11' AND a2.mapping_name = 'd_end_umowy')
    OR (a.object_name = 'HR11U1' AND a2.mapping_name IN ('d_umowy', 'd_od', 'd_do')));

-- A trip's items HR20D (shipped by 142): the kind of expense (delegacje_combo: its algorithm
-- kodalgor 1 the country's daily allowance, 2 its night's lodging, 3 the kind's own rate, the
-- percentage at home or abroad) and the country (delegacje_kraj: 'POLSKA' where none is chosen,
-- its rates and currency) give the item's percentage, rate and currency; the quantity, rate and
-- percentage its value.
CREATE TABLE IF NOT EXISTS delegacje_kraj (id bigserial PRIMARY KEY);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS dieta_stawka numeric(14,2);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS nocleg_stawka numeric(14,2);
ALTER TABLE delegacje_kraj ADD COLUMN IF NOT EXISTS id_ks_waluta bigint;
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS kodalgor smallint;
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS stawka_procent numeric(14,2);
ALTER TABLE delegacje_combo ADD COLUMN IF NOT EXISTS stawka_procent_zagranica numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS stawka numeric(14,2);
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS procent integer;
ALTER TABLE delegacje_poz ADD COLUMN IF NOT EXISTS wartosc numeric(14,2);
UPDATE iksys.a1 SET _select = _select || ', ilosc, stawka, procent, wartosc' WHERE object_name = 'HR20D';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cv_algor)
SELECT a.id, 50 + s.lp, s.name, s.name, 'TextBox', 'G', s.name IN ('procent', 'wartosc')
FROM iksys.a1 a, unnest(ARRAY['ilosc', 'stawka', 'procent', 'wartosc']) WITH ORDINALITY AS s (name, lp) WHERE a.object_name = 'HR20D';
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'HR20D' AND a2.mapping_name IN ('id_delegacje_combo', 'id_delegacje_kraj');

-- An employee's addresses HR01D2C (shipped by 149): a post office given fills an empty town.
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'HR01D2C' AND a2.mapping_name = 'poczta';
