-- Part 016 (Report.H1): what the HrMelvetec reports read.

-- BHR01D1ADRU (employment history): an employee's earlier employers with the periods and the
-- years, months and days of service each gave.
CREATE TABLE IF NOT EXISTS ka_przebieg_pracy (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    nazwa_firmy text,
    miejsc text,
    d_od date,
    d_do date,
    lata int,
    miesiace int,
    dni int,
    w_lata int,
    w_miesiace int,
    w_dni int
);

-- BHR11N1PDRU (sickness and leave cards): the absence records (ka_kurch) of a contract by start date
-- and payroll month, the absence code's kind (kutyp: C/Z/S sickness, U leave, E equivalent) and the
-- leave's kind (typ_u) in ka_kcslow.
CREATE TABLE IF NOT EXISTS ka_kurch (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    id_ka_perso bigint REFERENCES ka_perso (id),
    kuide text,
    d_od date,
    d_do date,
    rodzaj_nieob text,
    rok smallint,
    mc smallint
);
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kutyp text;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS typ_u text;
