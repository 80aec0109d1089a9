-- Part 016 (Report.H1), statistics: STANZATRUDN (employment on a day, from kadry.statystyki of
-- 096_costs_tools_assets.sql) shows the workplace's branch, point and place (ka_miejsce_prac).
ALTER TABLE ka_miejsce_prac ADD COLUMN IF NOT EXISTS oddzial text;
ALTER TABLE ka_miejsce_prac ADD COLUMN IF NOT EXISTS punkt text;
ALTER TABLE ka_miejsce_prac ADD COLUMN IF NOT EXISTS miejsce text;

-- SZCZEGNIEPELNO (people with a special kind of disability in a month): the disability records
-- (from d_wpisu to d_do; group, or degree for kind 'K'; illness symbol), the engagement's
-- full-time share (etatn).
ALTER TABLE ka_angaze ADD COLUMN IF NOT EXISTS etatn numeric;
CREATE TABLE IF NOT EXISTS ka_niepelnosprawnosc (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    rodzaj text,
    grupa text,
    stopien text,
    schorzenie text,
    d_wpisu date,
    d_szczeg_n date,
    d_do date,
    szczeg_n boolean NOT NULL DEFAULT false
);

-- ZESTAWOPR (entitlements list): each person's entitlements by code (dictionary 'KOD-UPRAW').
CREATE TABLE IF NOT EXISTS ka_uprawnienia (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    kod text,
    d_nabycia date,
    d_waznosci date,
    d_aktualizacji date
);
