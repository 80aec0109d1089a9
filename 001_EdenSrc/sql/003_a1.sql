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
