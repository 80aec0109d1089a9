-- Part 015 (F1 reports): the ledger, settlement and currency reports' columns beyond 001 and
-- 015/099_report_f1*.sql.

-- DZIENNIKIZEST: a posting's journal number (lp_dz) and its off-balance flag (poza_bil).
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS lp_dz integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS poza_bil boolean;

-- ZOISWAL: the currency ledgers (ks_zszw: year, books, account, currency) and their monthly
-- turnover (ks_zszw_m: month, kind B opening / M month, Wn and Ma in PLN and in the currency),
-- an account's off-balance flag in the chart of accounts.
CREATE TABLE IF NOT EXISTS ks_zszw (id bigserial PRIMARY KEY, rok smallint, ksiegi smallint, konto text, id_ks_waluta bigint);
CREATE TABLE IF NOT EXISTS ks_zszw_m (
    id bigserial PRIMARY KEY, id_ks_zszw bigint, mc smallint, rodz char(1),
    wn numeric(15,2), ma numeric(15,2), wnw numeric(15,2), maw numeric(15,2)
);
ALTER TABLE ks_plan_kont ADD COLUMN IF NOT EXISTS poza_bil boolean;

-- BFR05DRU0: payment demands (ks_wezwanie: number, date, party) and the invoices each demands
-- (ks_wezwanie_poz), and the printed texts by kind and version (ks_opisy_druk, its lines).
CREATE TABLE IF NOT EXISTS ks_wezwanie (id bigserial PRIMARY KEY, numer text, data date, zlepr char(1), id_kontr_perso bigint);
CREATE TABLE IF NOT EXISTS ks_wezwanie_poz (
    id bigserial PRIMARY KEY, id_ks_wezwanie bigint, nr_dowodu text, d_dowodu date, term_p date, opis text,
    kwota numeric(14,2), dni_zwloki integer, k_odsetek numeric(14,2), konto text, status boolean
);
CREATE TABLE IF NOT EXISTS ks_opisy_druk (id bigserial PRIMARY KEY, rodz char(1), wersja text);
CREATE TABLE IF NOT EXISTS ks_opisy_druk_poz (id bigserial PRIMARY KEY, id_ks_opisy_druk bigint, pozycja text, nadruk text, bold boolean, lporz integer);
