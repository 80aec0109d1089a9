-- Part 015: tables its tested jobs read and write that earlier files lack.

-- BFR04DRU0: interest notes (ks_notaods: number, dates, party, template version, bank) and the
-- invoices each charges interest on (ks_notaods_poz), the parties' delivery addresses.
CREATE TABLE IF NOT EXISTS ks_notaods (
    id bigserial PRIMARY KEY, numer text, data date, d_dowodu date, term_p date, zlepr char(1), id_kontr_perso bigint,
    opis_alg text, id_sl_bank bigint, rok_kal smallint, mc_kal smallint, rodz_faktur text
);
CREATE TABLE IF NOT EXISTS ks_notaods_poz (
    id bigserial PRIMARY KEY, id_ks_notaods bigint, nr_dowodu text, d_dowodu date, term_p date, d_zaplaty date,
    kwota numeric(14,2), dni_zwloki integer, k_odsetek numeric(14,2), konto text, status boolean, procent numeric(6,2), id_ks_waluta bigint
);
CREATE TABLE IF NOT EXISTS kontr_odbiorcy (id bigserial PRIMARY KEY, id_kontr bigint, typ char(1), nazwa1 text, nazwa2 text, kod text, poczta text, miejsce text, ulica text);

-- KPIR: the tax book's entries by position, date and document, with the research cost's text.
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS pozyc integer;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE ksiega ADD COLUMN IF NOT EXISTS koszty_badania_rozwoj_opis text;

-- ZSZSUMZL: the trial balance's accounts by year and books (ks_zsz: account, its name) with their
-- opening (rodz 'B') and monthly (rodz 'M') turnover by booking and calendar month (ks_zsz_m), the
-- analytic levels of a synthetic account in order (ks_struk_kont.poz_anal).
ALTER TABLE ks_zsz ADD COLUMN IF NOT EXISTS ksiegi smallint;
ALTER TABLE ks_zsz ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS rodz char(1);
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS rok_kal smallint;
ALTER TABLE ks_zsz_m ADD COLUMN IF NOT EXISTS mc_kal smallint;
ALTER TABLE ks_struk_kont ADD COLUMN IF NOT EXISTS poz_anal integer;
-- text_one(text): the group's one text (its first non-empty value), as the grouped queries take
-- an account's name or number. Written from its callers: src/KsZlZois/ZSZSUMZL.A90.cs.
CREATE OR REPLACE FUNCTION text_one_step(a text, b text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce(nullif(a, ''), b) $$;
DO $$ BEGIN
    IF to_regprocedure('text_one(text)') IS NULL THEN
        CREATE AGGREGATE text_one(text) (SFUNC = text_one_step, STYPE = text);
    END IF;
END $$;
-- modulf1.nazwa_konta_one('account|year|books'): an aggregate (the grouped queries pass the
-- group's account, year and books ungrouped) giving the name in that year's chart of accounts of
-- the group's account. Written from its callers: src/KsZlZois/ZSZSUMZL.A90.cs (beside modulf1.nazwa_konta).
CREATE OR REPLACE FUNCTION modulf1.nazwa_konta_one_nazwa(k text) RETURNS text LANGUAGE sql STABLE AS
$$ SELECT modulf1.nazwa_konta(rtrim(split_part(k, '|', 1)), split_part(k, '|', 2)::smallint, split_part(k, '|', 3)::smallint) $$;
DO $$ BEGIN
    IF to_regprocedure('modulf1.nazwa_konta_one(text)') IS NULL THEN
        CREATE AGGREGATE modulf1.nazwa_konta_one(text) (SFUNC = text_one_step, STYPE = text, FINALFUNC = modulf1.nazwa_konta_one_nazwa);
    END IF;
END $$;
-- modulf1.konto_space(account, lengths): the account cut into its synthetic part and analytic
-- parts by the lengths (the synthetic account's length, then each analytic level's), the parts
-- spaced. Written from its callers: src/KsZlZois/ZSZSUMZL.A90.cs.
CREATE OR REPLACE FUNCTION modulf1.konto_space(konto text, cil integer[]) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE k text := rtrim(konto); wynik text := ''; n integer;
BEGIN
    FOREACH n IN ARRAY coalesce(cil, '{}'::integer[]) LOOP
        EXIT WHEN k = '' OR n IS NULL;
        wynik := wynik || CASE WHEN wynik = '' THEN '' ELSE ' ' END || substring(k for n);
        k := substring(k from n + 1);
    END LOOP;
    RETURN wynik || CASE WHEN wynik = '' OR k = '' THEN '' ELSE ' ' END || k;
END $$;

-- KPIRSUM: the partners of the firm and their shares in per cent (iksys.wspolnicy).
CREATE TABLE IF NOT EXISTS iksys.wspolnicy (id bigserial PRIMARY KEY, nazwisko text, imie text, udzialy numeric(6,2));

-- BKR05DRU2A: a currency bank statement's closing balance in the currency (ks_bank.kwotaw), its
-- entries' and postings' currency amounts with the rate, its table and date.
ALTER TABLE ks_bank ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2);
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2);
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS nr_tabeli text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS kurs numeric(10,4);
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS data_kurs date;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS kwotaw numeric(14,2);

-- ANALKONTZL3: a posting's bank or cash report number and position, its register's code, its
-- purchase invoice, sale or order (ks_dekret); whether the document it comes from counts as cost,
-- its status (smallint, as ks_velsavik.status) and who entered or changed it; the orders' numbers (sl_zlece).
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS kb text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS nr_rap integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS pozyc integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS sd text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_ks_faz bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_sl_zlece bigint;
CREATE TABLE IF NOT EXISTS sl_zlece (id bigserial PRIMARY KEY);
ALTER TABLE sl_zlece ADD COLUMN IF NOT EXISTS nr_zlece text;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE ks_velsavik ADD COLUMN IF NOT EXISTS osoba_u text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS koszty boolean;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS status smallint;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS osoba_dekr text;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS koszty boolean;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS status smallint;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS osoba_update text;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS koszty boolean;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS status smallint;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS osoba_u text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS koszty boolean;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS status smallint;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS osoba text;
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS osoba_u text;
