-- Part 003 (A1): what its scripts read beyond the host's tables.
-- The report letterheads NAGLOWEK0/1/2/KADR/KRA/DK read the firm's header from
-- iksys.v_firma_naglowek: the newest iksys.nf_cnf row, laid out for printing.

ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS miejscowosc text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS telefon text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS fax text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS krs text;
ALTER TABLE iksys.nf_cnf ADD COLUMN IF NOT EXISTS bdo text;

CREATE OR REPLACE VIEW iksys.v_firma_naglowek AS
SELECT nazwa_linia_1 AS nazwa1,
       nazwa_linia_2 AS nazwa2,
       nazwa_linia_3 AS nazwa3,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '')) AS miejsce,
       ulica AS adres,
       numer,
       'NIP: ' || coalesce(nip, '') AS naznip,
       coalesce(miejscowosc, poczta, '') || ', dn. ' || to_char(current_date, 'DD.MM.YYYY') || ' r.' AS miejsdata,
       to_char(localtime, 'HH24:MI') AS godzmin,
       coalesce(miejscowosc, poczta, '') AS miejsc,
       bdo,
       regon,
       telefon,
       fax,
       krs,
       nip
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

-- BLOKADAKONTA writes the reason of an account lock beside the user.
ALTER TABLE iksys.users ADD COLUMN IF NOT EXISTS haslo_blokada_powod text;

-- HASLO offers a generated password (ten letters and digits) as the new one's default.
CREATE OR REPLACE FUNCTION haslo_gener() RETURNS text LANGUAGE sql VOLATILE AS
$$ SELECT substr(md5(random()::text), 1, 10) $$;

-- The correspondence register (SEK01: se_korespondencja, its number and name) and its letters (SEK01P:
-- se_korespondencja_poz: order number, kind P incoming / W outgoing, date received, sign, addressee, subject,
-- party, reply awaited, the letter answered, the invoice linked, whose date received SEK01P keeps in step).
CREATE TABLE IF NOT EXISTS se_korespondencja (
    id bigserial PRIMARY KEY,
    numer text,
    nazwa text
);

CREATE TABLE IF NOT EXISTS ks_faz (id bigserial PRIMARY KEY);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_wplywu date;

CREATE TABLE IF NOT EXISTS se_korespondencja_poz (
    id bigserial PRIMARY KEY,
    id_se_korespondencja bigint REFERENCES se_korespondencja (id),
    lporz integer,
    rodzaj char(1),
    data_wplywu date,
    znak text,
    adresat text,
    temat text,
    id_kontr_perso bigint REFERENCES kontr_perso (id),
    wymodp boolean NOT NULL DEFAULT false,
    id_se_korespondencja_poz bigint,
    id_ks_faz bigint REFERENCES ks_faz (id)
);
