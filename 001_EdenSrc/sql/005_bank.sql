-- Part 005 (BankRenmeVex): what the transfer export scripts (EXPBRE and its kin) read and write:
-- the transfers to send (ks_przelew), each bank's export routine and file (ks_export), the
-- company's and the payees' bank accounts (sl_bank, ks_rach_bank) and the firm's data.

-- The firm's data as the export scripts read it (newest iksys.nf_cnf row).
CREATE OR REPLACE VIEW iksys.v_firma_fak AS
SELECT nazwa_linia_1 AS nazwa1, nazwa_linia_2 AS nazwa2, NULL::text AS nazwa3,
       trim(coalesce(ulica, '') || ' ' || coalesce(numer, '')) AS adres1,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '')) AS adres2,
       'NIP: ' || coalesce(nip, '') AS naznip, poczta AS miejscowosc, NULL::text AS www_ik, idfirm
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

CREATE TABLE IF NOT EXISTS sl_bank (id bigserial PRIMARY KEY, kods text);
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS bank1 text;
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS bank2 text;
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS bank3 text;

-- A payee's or payer's bank account (aktyw as the statement imports read it: false for one in use).
CREATE TABLE ks_rach_bank (id bigserial PRIMARY KEY, bank1 text, bank2 text, bank3 text,
    id_kontr_perso bigint, zlepr char(1), aktyw boolean DEFAULT false);

-- Each bank's export routine, file and folder, and the file's encoding.
CREATE TABLE ks_export (id bigserial PRIMARY KEY, id_sl_bank bigint, algor text, plik text, path text, kodowanie integer);

-- Transfers: status 1 ready to send, 2 sent; zlepr K a contractor's, else a person's.
CREATE TABLE ks_przelew (
    id bigserial PRIMARY KEY, id_sl_bank bigint, id_rach_bank bigint, nr_przelewu integer,
    kwota numeric(14,2), sum_kwota numeric(14,2), konto text, status char(1), stat boolean DEFAULT true,
    opis text, d_przelewu date, term_p date, zlepr char(1), id_kontr_perso bigint, nr_dowodu text, lp_fak integer
);

ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa3 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS ulica text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS poczta text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS kod text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS miejsce text;

-- The entries of an imported statement before they are posted (SAVEPOZ writes one per line).
CREATE TABLE ks_bank_poz_temp (
    id bigserial PRIMARY KEY, id_ks_bank_temp bigint, id_kontr_perso bigint, mc int2, rok int2, dz_op int2, konto text,
    pozrap int2, pozyc int2, fz text, rodz_zal bigint, id_sl_sd bigint, ndowo integer, kwota numeric(14,2), nr_dowodu text,
    opis text, d_dowodu date, koszty boolean, status int2, lporz int2, id_ks_waluta bigint, kwotaw numeric(14,2), bloka boolean,
    anul boolean, id_ks_oddzial bigint, rok_kal int2, mc_kal int2, data_kurs date, nr_tabeli int2, kurs numeric, lp_dz integer,
    data_dz date, osoba text, d_ksieg date, d_sprzedazy date, zlepr char(1), ksiegi int2
);
