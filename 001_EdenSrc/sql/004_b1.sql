-- Part 004 (Algor.B1): what its budgeting scripts read beyond the host's tables.
-- pr_deklaracja: the budget versions (declarations); MIHIDE reads which warehouse (mag_*) and
-- kind (rodz_*) settings of each cost type a version leaves empty.
CREATE TABLE IF NOT EXISTS pr_deklaracja (
    id bigserial PRIMARY KEY,
    wersja smallint,
    tytul text,
    mag_materialy text, mag_sprzet text, mag_podwykonawstwo text, mag_koszty text, mag_sprzedaz text, mag_kosztyo text,
    rodz_robocizna text, rodz_materialy text, rodz_sprzet text, rodz_podwykonawstwo text, rodz_koszty text, rodz_sprzedaz text, rodz_kosztyo text
);

-- zallelor_ubezpieczenia: the inspection and insurance schedule of machines (rodzaj 'S' the
-- inspections), from data_od. przepisz_przeglady(year): LORVODEX01's carry-over of a year's
-- inspections to the next year, each a year later.
CREATE TABLE IF NOT EXISTS zallelor_ubezpieczenia (
    id bigserial PRIMARY KEY,
    id_zallelor_slurz bigint,
    rodzaj text,
    data_od date
);
CREATE OR REPLACE FUNCTION przepisz_przeglady(rok smallint) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od)
    SELECT id_zallelor_slurz, rodzaj, (data_od + interval '1 year')::date
    FROM zallelor_ubezpieczenia
    WHERE extract(year FROM data_od) = $1 AND rodzaj = 'S'
$$;
