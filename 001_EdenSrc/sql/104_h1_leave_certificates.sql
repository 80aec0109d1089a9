-- Part 016 (Report.H1): what the absence, letter, referral and work-certificate reports read.

-- STANURLOP (leave to use): each leave record's working days, hours and minutes; its kind (N granted,
-- Z overdue, W used, K corrected) and the leave code's limit group in ka_kcslow (1 basic, 2 free).
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS dni_robocz numeric;
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS godz_robocz smallint;
ALTER TABLE ka_urlopy ADD COLUMN IF NOT EXISTS min_robocz smallint;
CREATE TABLE IF NOT EXISTS ka_kcslow (id bigserial PRIMARY KEY, kuide text, limit_wspol varchar);
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS grupa_st text;

-- SKIERBADFALCK (referral to the medical check): the employee's PESEL and the firm's town from the
-- printing header, kept in the quadalio schema too (003 NAGLOWEKDK A00 reads it there as well).
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS pesel text;
CREATE SCHEMA IF NOT EXISTS quadalio;
CREATE OR REPLACE VIEW quadalio.v_firma_naglowek AS SELECT * FROM iksys.v_firma_naglowek;

-- SWIADPRACY2 (work certificate): the parents' names, the firm's certificate settings and the
-- labour court of the newest HR settings row.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS imieo text;
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS imiem text;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS urlop_d_g_sw text;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS nip_pesel_sw boolean;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS okresy_stan_sw boolean;
ALTER TABLE firma ADD COLUMN IF NOT EXISTS info_ekw_sw boolean;
CREATE TABLE IF NOT EXISTS ka_skl_kadrowe (id bigserial PRIMARY KEY, d_od date);
ALTER TABLE ka_skl_kadrowe ADD COLUMN IF NOT EXISTS nazwa_sadp text;
ALTER TABLE ka_skl_kadrowe ADD COLUMN IF NOT EXISTS adres_sadp text;

-- ZAWIESZENI (suspensions): each contract's suspensions by code and period, the code's name in ka_kcslow.
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kuop2 text;
CREATE TABLE IF NOT EXISTS ka_zawieszenia (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    kuide text,
    d_od date,
    d_do date
);
