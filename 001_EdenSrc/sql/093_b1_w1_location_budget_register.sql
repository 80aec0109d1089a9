-- Parts 004 (Algor.B1) and 012 (Algor.W1), more panel jobs (loads after 012_w1.sql and 090_b1_panels.sql, whose tables it extends).

-- PKPS09Z (a machine's location change): the locations (zallelor_slsprz) of each group of
-- locations (id_zallelor_slgrsprz) and the location a machine stands at.
CREATE TABLE IF NOT EXISTS zallelor_slsprz (
    id bigserial PRIMARY KEY,
    id_zallelor_slgrsprz bigint,
    kods text,
    opis text
);
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS id_zallelor_slsprz bigint;

-- wykon_dokum: the budget execution documents of the DR02D panel: the refund and remarks that
-- DR02DXA saves, and the columns that DR02D shows or hides by the branch (iksys.nf_cnf.idoddz).
CREATE TABLE IF NOT EXISTS wykon_dokum (
    id bigserial PRIMARY KEY,
    kwota_refund numeric(14,2),
    uwagi text,
    nip text,
    nip_dok text,
    sd_kb text,
    zlepr text,
    id_kontr_perso_kb bigint
);

-- wp_sliw: the catalogue of low-value equipment by inventory number, whose name, unit and
-- service life WR01_nr_inw copies into a register entry.
CREATE TABLE IF NOT EXISTS wp_sliw (
    id bigserial PRIMARY KEY,
    nr_inw text,
    nazwa text,
    id_wp_jmiar bigint REFERENCES wp_jmiar (id),
    okres_uzytk integer
);

-- A document's end of use (WR02WZ_id_wp_ewidencja: its date plus the item's service life) and
-- a count sheet's register, taken from its group (WI02_id_wp_grupy_inw).
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS data_do date;
ALTER TABLE wp_arkusze_inw ADD COLUMN IF NOT EXISTS id_wp_rejestry bigint REFERENCES wp_rejestry (id);
-- The booking month of a register entry (WR01's delete rule compares it with the working month).
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS mc integer;
-- The module's calendar year (WI02's archived-year rule), where no earlier file made it.
CREATE TABLE IF NOT EXISTS iksys.moduly (id bigserial PRIMARY KEY, modul text);
ALTER TABLE iksys.moduly ADD COLUMN IF NOT EXISTS rok_kal integer, ADD COLUMN IF NOT EXISTS mc_kal integer;
