-- Part 016 (Report.H1), more reports: what they read beyond 001_eden.sql and 016_report_h1.sql.
-- SODMJ: substitute hires (ka_sod_mj: the contract id_ka_umowy taken on for the contract id_ka_umowy_z).
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS d_end date;

CREATE TABLE IF NOT EXISTS ka_sod_mj (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    id_ka_umowy_z bigint REFERENCES ka_umowy (id)
);

-- SZKOLBHP (and the other HR lists): trainings, the contract's suspension and workplace, the
-- engagement's category and post, the dictionaries (ka_slownik/_poz, e.g. departments 'DZIAŁ').
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS d_urodzenia date;
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS zawieszenie text;
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS id_ka_miejsce_prac bigint;

CREATE TABLE IF NOT EXISTS ka_miejsce_prac (id bigserial PRIMARY KEY, prdz2 text);
CREATE TABLE IF NOT EXISTS ka_stanowiska (id bigserial PRIMARY KEY, nazwa text);
CREATE TABLE IF NOT EXISTS ka_slownik (id bigserial PRIMARY KEY, kods text);
CREATE TABLE IF NOT EXISTS ka_slownik_poz (id bigserial PRIMARY KEY, id_ka_slownik bigint REFERENCES ka_slownik (id), kods text, opis text);

CREATE TABLE IF NOT EXISTS ka_angaze (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    d_angazu date,
    kategoria text,
    id_ka_stanowiska bigint REFERENCES ka_stanowiska (id)
);

CREATE TABLE IF NOT EXISTS ka_szkolenia_bhp (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    rodzaj text,
    opis text,
    d_szkolenia date,
    d_nastepnego date,
    parametr text
);

-- kadry.where_dzial(department): whether the user may see the department's employees; no
-- department limits are kept here, so every department is seen.
CREATE OR REPLACE FUNCTION kadry.where_dzial(dzial text) RETURNS boolean
    LANGUAGE sql STABLE AS $$ SELECT true $$;

-- ZASWUP (notice to the labour office): the employee's second name, home address (rodzaj '2'),
-- the engagement's work time, and the case reference with the notice's number.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS imie2 text;
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS etatc text;

CREATE TABLE IF NOT EXISTS ka_adresy (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    rodzaj text,
    d_od date,
    kod_pocztowy text,
    poczta text,
    miejscowosc text,
    ulica text,
    nr_domu text,
    nr_lokalu text
);

-- kadry.sygnatura with the document's own number (when given) after the group's prefix.
CREATE OR REPLACE FUNCTION kadry.sygnatura(prefix varchar, nr_prac varchar, numer text, rok int2) RETURNS text
    LANGUAGE sql STABLE AS $$ SELECT concat_ws('/', prefix, nullif(numer, ''), nr_prac, rok::text) $$;

-- BADANLEK: medical checks, the contract's periods (ka_umowa) and its ZUS insurance codes.
CREATE TABLE IF NOT EXISTS ka_badania (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    rodzaj text,
    opis text,
    d_badania date,
    d_nastepnego date,
    parametr text
);

CREATE TABLE IF NOT EXISTS ka_umowa (id bigserial PRIMARY KEY, id_ka_umowy bigint REFERENCES ka_umowy (id), id_ka_perso bigint REFERENCES ka_perso (id), d_od date, d_do date);
CREATE TABLE IF NOT EXISTS ka_zus_kod_poz (id bigserial PRIMARY KEY, kod text);
CREATE TABLE IF NOT EXISTS ka_kod_ubez (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    d_od date,
    id_ka_zus_kod_poz bigint REFERENCES ka_zus_kod_poz (id)
);
