-- Part 012 (W1, low-value equipment): the module's tables that its scripts and the reports of
-- part 020 read and write: registers, units, persons and places, the equipment register
-- (wp_ewidencja) and its documents (wp_dokumenty: opera 1 receipt, 2-4 issue, 5 transfer in,
-- 7 price change). sl_vat is shared with other modules.

CREATE TABLE IF NOT EXISTS sl_vat (id bigserial PRIMARY KEY);
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS st_vat text;

CREATE TABLE wp_rejestry (
    id bigserial PRIMARY KEY,
    symbol text,
    nazwa text
);

CREATE TABLE wp_jmiar (
    id bigserial PRIMARY KEY,
    jmiar text
);

CREATE TABLE wp_osoby (
    id bigserial PRIMARY KEY,
    osoba text,
    opis text
);

CREATE TABLE wp_miejsca (
    id bigserial PRIMARY KEY,
    miejsce text,
    opis text
);

CREATE TABLE wp_ewidencja (
    id bigserial PRIMARY KEY,
    id_wp_rejestry bigint REFERENCES wp_rejestry (id),
    nr_inw text,
    kod_kreskowy text,
    nazwa text,
    id_wp_jmiar bigint REFERENCES wp_jmiar (id),
    ilosc numeric,
    ilosc_wydana numeric,
    ilosc_zlikw numeric,
    stan numeric,
    cena numeric,
    id_sl_vat bigint,
    cena_brutto numeric,
    cena_obecna numeric,
    data date,
    data_zmiany date,
    okres_uzytk integer
);

CREATE TABLE wp_dokumenty (
    id bigserial PRIMARY KEY,
    id_wp_ewidencja bigint REFERENCES wp_ewidencja (id),
    opera text,
    rok integer,
    mc integer,
    data date,
    ilosc numeric,
    cena numeric,
    cena_brutto numeric,
    id_wp_osoby bigint REFERENCES wp_osoby (id),
    id_wp_miejsca bigint REFERENCES wp_miejsca (id)
);

-- Stocktaking: a group (wp_grupy_inw) of count sheets (wp_arkusze_inw), each with its lines
-- (wp_arkusze_inw_poz: counted quantity against the book stock). v_wp_arkusze_inw is a sheet
-- with its group's data (the sheets' number suffix, opis_numeru_ark, is the group's: the prints read it
-- from the group, and one of them names it unqualified over a sheet joined to its group).
CREATE TABLE wp_grupy_inw (
    id bigserial PRIMARY KEY,
    grupa text,
    rok integer,
    d_inw date,
    id_wp_rejestry bigint REFERENCES wp_rejestry (id),
    id_wp_osoby bigint REFERENCES wp_osoby (id),
    id_wp_miejsca bigint REFERENCES wp_miejsca (id),
    rodzaj text,
    sposob text,
    osoba_obecna1 text,
    osoba_obecna2 text,
    opis_numeru_ark text,
    zakonczona boolean NOT NULL DEFAULT false
);

CREATE TABLE wp_arkusze_inw (
    id bigserial PRIMARY KEY,
    id_wp_grupy_inw bigint NOT NULL REFERENCES wp_grupy_inw (id),
    numer integer,
    nr_zrodlowy text,
    pole_spisowe text,
    id_wp_osoby bigint REFERENCES wp_osoby (id),
    id_wp_miejsca bigint REFERENCES wp_miejsca (id)
);

CREATE TABLE wp_arkusze_inw_poz (
    id bigserial PRIMARY KEY,
    id_wp_arkusze_inw bigint NOT NULL REFERENCES wp_arkusze_inw (id),
    lporz integer,
    id_wp_ewidencja bigint REFERENCES wp_ewidencja (id),
    nazwa text,
    cena numeric,
    ilosc_spisana numeric,
    ilosc_stan numeric
);

CREATE VIEW v_wp_arkusze_inw AS
SELECT ark.id, ark.id_wp_grupy_inw, ark.numer, grp.opis_numeru_ark, ark.nr_zrodlowy, ark.pole_spisowe,
       coalesce(ark.id_wp_osoby, grp.id_wp_osoby) AS id_wp_osoby,
       coalesce(ark.id_wp_miejsca, grp.id_wp_miejsca) AS id_wp_miejsca,
       grp.grupa, grp.rok, grp.d_inw, grp.id_wp_rejestry, grp.rodzaj, grp.sposob, grp.osoba_obecna1, grp.osoba_obecna2
FROM wp_arkusze_inw ark
JOIN wp_grupy_inw grp ON grp.id = ark.id_wp_grupy_inw;

-- The equipment's description and the purchase invoice and accounting document it came with
-- (F1's ks_faz and ks_velsavik, sl_sd the document kinds: shared with part 006, so guarded).
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS id_ks_faz bigint;
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint;

CREATE TABLE IF NOT EXISTS sl_sd (id bigserial PRIMARY KEY);
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS sd text;

CREATE TABLE IF NOT EXISTS ks_faz (id bigserial PRIMARY KEY);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_dowodu date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS lp_fak integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS rok_fak integer;

CREATE TABLE IF NOT EXISTS ks_velsavik (id bigserial PRIMARY KEY);
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS id_sl_sd bigint;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS mc_kal integer;

-- Document types (opera as in wp_dokumenty) and the document columns that the document panel
-- WR01DOK and the write-off and transfer functions read and write.
CREATE TABLE wp_typ_dokumentu (
    id bigserial PRIMARY KEY,
    symbol text,
    opera text
);

ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_wp_typ_dokumentu bigint REFERENCES wp_typ_dokumentu (id);
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS numer_dok integer;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_wp_osoby_mm bigint REFERENCES wp_osoby (id);
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_wp_miejsca_mm bigint REFERENCES wp_miejsca (id);
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS ksiegi integer;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_wp_dokumenty bigint;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS b_auto_lu boolean NOT NULL DEFAULT false;
