-- Part 006 (Telbetix.Eden.Algor.F1), more tested jobs: what they read and write beyond the files before.

-- BKF05O: the books of each year and the copy of a chart of accounts to the next books
-- (iksys.ks_przepisz_plan_kont(from year, from books, to year, to books)): the accounts of the
-- source books that the target books lack, with their descriptions.
CREATE TABLE IF NOT EXISTS ksiegi (id bigserial PRIMARY KEY, rok smallint, ksiegi smallint);
CREATE OR REPLACE FUNCTION iksys.ks_przepisz_plan_kont(rokf smallint, ksiegif smallint, rokt smallint, ksiegit smallint)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis)
    SELECT rokt, ksiegit, p.konto, p.opis FROM ks_plan_kont p
    WHERE p.rok = rokf AND p.ksiegi = ksiegif
      AND NOT EXISTS (SELECT 1 FROM ks_plan_kont t WHERE t.rok = rokt AND t.ksiegi = ksiegit AND t.konto = p.konto)
$$;

-- XTBKONTR: the clients (kontr), their details (kontr_inform) and bank accounts (ks_rach_bank).
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nr_tel text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS odsetki boolean;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS wezwanie boolean;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS id_ks_rach_bank bigint;
CREATE TABLE IF NOT EXISTS kontr_inform (id bigserial PRIMARY KEY, id_kontr bigint, pesel text, nr_tel text,
    email text, d_urodzenia date, us_skarb text);
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS id_kontr bigint;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS skrot text;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS adres text;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS lp integer;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS nazwa text;

-- KSUZYTN: the users' mail accounts (address, SMTP server, port, login), and enter_concat(text),
-- the values joined one a line.
CREATE TABLE IF NOT EXISTS iksys.email (id bigserial PRIMARY KEY, id_users bigint, email text, paswd text);
ALTER TABLE iksys.email ADD COLUMN IF NOT EXISTS serwer_w text, ADD COLUMN IF NOT EXISTS ssl_w boolean,
    ADD COLUMN IF NOT EXISTS authtype_w boolean, ADD COLUMN IF NOT EXISTS port_w integer;
CREATE OR REPLACE FUNCTION enter_concat_f(acc text, val text) RETURNS text LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE WHEN acc IS NULL THEN val WHEN val IS NULL THEN acc ELSE acc || E'\n' || val END $$;
CREATE OR REPLACE AGGREGATE enter_concat(text) (SFUNC = enter_concat_f, STYPE = text);

-- BOR02ZALS1: payments taken as advances on an external order.
CREATE TABLE IF NOT EXISTS mg_zam_zaliczki (id bigserial PRIMARY KEY, id_mg_zam_obce bigint, id_ks_kasa_poz bigint, id_ks_bank_poz bigint);

-- BOPL61INF: the fee records (wpx_oplaty), each branch's and sewer's letter templates and their
-- account references (wpx_oplaty_config), and the letter's markers with their values
-- (wpx_oplaty_info_znaczniki_zm(id, -, first letter): ZNAK the case sign, OSOBA the person, RODZAJ
-- which letter).
CREATE TABLE IF NOT EXISTS wpx_oplaty (id bigserial PRIMARY KEY, oddz text, zlew text, lporz integer, osoba text,
    anuluj boolean, grupa_oplat text, karp_rok_pyt boolean, rok smallint, nr_kwartal smallint);
CREATE TABLE IF NOT EXISTS wpx_oplaty_config (id bigserial PRIMARY KEY, oddz text, zlew text, path_wzor2 text, path_wzor3 text,
    path_wzor4 text, path_info2 text, refer3 text, refer8 text, pole_int2 integer, pole_int3 integer, pole_int4 integer);
CREATE OR REPLACE FUNCTION wpx_oplaty_info_znaczniki_zm(_id bigint, _x boolean, _pierwszy boolean) RETURNS SETOF record
LANGUAGE sql STABLE AS $$
    SELECT 'ZNAK'::text, oddz || '/' || zlew || '/' || lporz FROM wpx_oplaty WHERE id = _id
    UNION ALL SELECT 'OSOBA', osoba FROM wpx_oplaty WHERE id = _id
    UNION ALL SELECT 'RODZAJ', CASE WHEN _pierwszy THEN 'informacja' ELSE 'zawiadomienie' END
$$;

-- KR01 (the ledger documents' panel): a document's lock and journal number, VAT date, payment
-- term and party, which its save offers to carry to the document's postings.
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS bloka boolean;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS lp_dz integer;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS d_vat date;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS term_p date;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS d_vat date;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS term_p date;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;

-- BDMOFAKIMP: the sales invoices read from the shop's CSV files. Their posting into the period,
-- dane.dmo_wczytaj_faktury(year, month), is not shipped: no caller shows the document kind, register
-- or accounts an imported invoice is posted under.
CREATE SCHEMA IF NOT EXISTS dane;
CREATE TABLE IF NOT EXISTS dane.dmo_fak (id text, id_faktury text, rodzaj text, handlowiec text, nr_kontr text,
    paymentmethod text, paymentdate text, disposaldate text, invoice_deliveries text, date text, fullnumber text,
    currency text, currency_exchange text, currency_date text, netto22 text, netto7 text, netto3 text, netto0 text,
    nettozw text, nettowdt text, nettoexp text, nettonp text, nettonpue text, nettovat_buyer text, netto23 text,
    netto8 text, netto5 text, netto text, tax22 text, tax7 text, tax3 text, tax23 text, tax8 text, tax5 text, tax text,
    id_ks_velsavik bigint, currency_label text, name text, street text, zip text, city text, nip_prefix text, nip text, country text);
