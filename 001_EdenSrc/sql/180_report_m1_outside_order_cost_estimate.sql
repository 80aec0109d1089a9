-- Part 017 (report M1): what the outside production order's prints read. BPRO01ZC and
-- BPRO01ZC1_OUT (on OR02's tool strip, 139) print the order with its project, issuer, notes and
-- machines, the project's cost estimate position its lines belong to, and the lines' details.

-- A project's cost estimate (part 008's PRO01 keeps it): a tree of positions per project (id_table),
-- each with its path (sciezka: 1, 1.2, ...; sciezka_t as text) and name; an outside order's lines
-- made for a position are listed on it (id_mg_zam_obce_poz, PRO01ZZAM2 appends them). The prints
-- name the top position (a path of one level) above the lines' positions.
CREATE TABLE IF NOT EXISTS produkcja.kosztorys (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.kosztorys ADD COLUMN IF NOT EXISTS id_table bigint, ADD COLUMN IF NOT EXISTS sciezka integer[],
    ADD COLUMN IF NOT EXISTS sciezka_t text, ADD COLUMN IF NOT EXISTS nazwa text,
    ADD COLUMN IF NOT EXISTS id_mg_zam_obce_poz bigint[] NOT NULL DEFAULT '{}';

-- The order's header as the prints read it (A44 records its receipt) and the project's name.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS os_potwierdzajaca text, ADD COLUMN IF NOT EXISTS d_odebrania timestamp;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS projekt text;
-- The order's lines: the part's name and count, diameter, dimensions, material, machining and the
-- operations (cutting, edging, heat treatment, grinding); a harness project's line names its project.
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS fi_1 numeric(14,3), ADD COLUMN IF NOT EXISTS x_1 numeric(14,3),
    ADD COLUMN IF NOT EXISTS y_1 numeric(14,3), ADD COLUMN IF NOT EXISTS z_1 numeric(14,3), ADD COLUMN IF NOT EXISTS material_1 text,
    ADD COLUMN IF NOT EXISTS obrobka_1 text, ADD COLUMN IF NOT EXISTS obrobka_2 text, ADD COLUMN IF NOT EXISTS opis text,
    ADD COLUMN IF NOT EXISTS id_wiazki_projekt bigint, ADD COLUMN IF NOT EXISTS ciecie boolean, ADD COLUMN IF NOT EXISTS kantowanie boolean,
    ADD COLUMN IF NOT EXISTS obrobkacieplna boolean, ADD COLUMN IF NOT EXISTS szlifowanie boolean;
-- The basket a harness customer's project goes into (BPRO01ZC1_OUT: by customer number and project name).
CREATE TABLE IF NOT EXISTS produkcja.wiazki_koszyk (id bigserial PRIMARY KEY, nr_klient text, nazwa_projektu text, koszyk text);
