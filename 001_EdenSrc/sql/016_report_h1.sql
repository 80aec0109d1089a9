-- Part 016 (Report.H1): what its report scripts read beyond the host's tables.
-- ZYRANCI: employees' loans on their contracts, their two guarantors and the instalments paid.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS nr_prac text;

CREATE TABLE IF NOT EXISTS ka_umowy (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id)
);

CREATE TABLE IF NOT EXISTS ka_pozyczki (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    rodzaj text,
    k_zadluzenia numeric(15,2),
    zyr1 bigint REFERENCES ka_perso (id),
    zyr2 bigint REFERENCES ka_perso (id)
);

CREATE TABLE IF NOT EXISTS ka_pozyczki_spec (
    id bigserial PRIMARY KEY,
    id_ka_pozyczki bigint REFERENCES ka_pozyczki (id),
    kwota numeric(15,2)
);

-- ODINNA and the other letters: the case reference kadry.sygnatura(prefix, employee number, year)
-- made from the report group's prefix in ka_sygnat; prac marks an employee (not an archived one).
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS prac text;
CREATE SCHEMA IF NOT EXISTS kadry;

CREATE TABLE IF NOT EXISTS ka_sygnat (
    id bigserial PRIMARY KEY,
    grupa text,
    sygnat text
);

CREATE OR REPLACE FUNCTION kadry.sygnatura(prefix varchar, nr_prac varchar, rok int2) RETURNS text
    LANGUAGE sql STABLE AS $$ SELECT concat_ws('/', prefix, nr_prac, rok::text) $$;

-- URLOPYUW: the leave records with remarks, by the year they count for (rok_w), and the
-- contract's start date and department.
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS d_start date;
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS dzial text;

CREATE TABLE IF NOT EXISTS ka_urlopy (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    kuide text,
    rodzaj text,
    uwagi text,
    rok_w smallint,
    mc_w smallint
);
