-- Part 010 (P1): what its further tested jobs read and write.
-- E-declarations: the form's type (DeklaracjeHelper.GetDeklaracjaName picks the sender by it), the
-- declaration's text, its signed copy, the gateway's reference and status, and the UPO receipt
-- (DeklaracjeSender.ProcessUpo).
CREATE TABLE IF NOT EXISTS e_deklaracje_typ (id bigserial PRIMARY KEY, nazwa text);
ALTER TABLE e_deklaracje_conf ADD COLUMN IF NOT EXISTS id_e_deklaracje_typ bigint;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS deklaracja text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS deklaracja_signed_oid oid;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS refid text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS status_opis text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_nazwa_podmiotu_przyjmujacego text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_numer_referencyjny text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_skrot_dokumentu text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_skrot_zlozonej_struktury text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_nazwa_struktury_logicznej text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS data_wplyniecia timestamp;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_stempel_czasu text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_nip text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_pesel text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_numer_identyfikacyjny text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_nip2 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_pesel2 text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS przyjeto boolean;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_kod_urzedu text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_kod_formularza text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo text;
ALTER TABLE e_deklaracje ADD COLUMN IF NOT EXISTS upo_full text;
-- PR14C: sickness absences (ka_kurchb) paid on a payout (pl_bpeditb) of a payroll list (pl_listy).
CREATE TABLE IF NOT EXISTS pl_bpeditb (id bigserial PRIMARY KEY);
ALTER TABLE pl_bpeditb ADD COLUMN IF NOT EXISTS id_pl_listy bigint;
CREATE TABLE IF NOT EXISTS ka_kurchb (id bigserial PRIMARY KEY);
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS id_pl_bpeditb bigint;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ka_kurchb ADD COLUMN IF NOT EXISTS mc smallint;
-- HR11P1: a contract's tax settings (pl_podatki): reliefs, costs, the ZUS base and its limit.
CREATE TABLE IF NOT EXISTS pl_podatki (id bigserial PRIMARY KEY);
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS id_ka_umowy bigint;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS pd_ulga1 boolean;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS pd_ulga2 boolean;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS pd_kuz1 boolean;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS pd_kuz2 boolean;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS zus_podstawa numeric(12,2);
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS d_od date;
ALTER TABLE pl_podatki ADD COLUMN IF NOT EXISTS zus_limit_pop numeric(12,2);
-- HR01: an employee's garnishments (pl_komornik), open while d_zakon is empty.
CREATE TABLE IF NOT EXISTS pl_komornik (id bigserial PRIMARY KEY);
ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE pl_komornik ADD COLUMN IF NOT EXISTS d_zakon date;
-- The folder setting of a panel (FolderController): its records' folder (path_current, ":id" the record's id).
CREATE TABLE IF NOT EXISTS panel_folder (id bigserial PRIMARY KEY);
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS panel_current text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS path_current text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS var_view text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS zero_rows text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS show_email boolean;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS show_sms boolean;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS show_scan boolean;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS type integer;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS select_folder text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS select_nazwa text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS select_email text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS select_sms text;
ALTER TABLE panel_folder ADD COLUMN IF NOT EXISTS preview boolean;
-- HR11N5: a contract's planned leave (ka_urlopy_plan) by absence code, whose kind (ka_kcslow.limit_wspol)
-- is basic ('1') or additional ('2') leave.
CREATE TABLE IF NOT EXISTS ka_kcslow (id bigserial PRIMARY KEY);
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS kuide text;
ALTER TABLE ka_kcslow ADD COLUMN IF NOT EXISTS limit_wspol text;
CREATE TABLE IF NOT EXISTS ka_urlopy_plan (id bigserial PRIMARY KEY);
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS id_ka_umowy bigint;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS rok smallint;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS kuide text;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS dni_robocz integer;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS godz_robocz integer;
ALTER TABLE ka_urlopy_plan ADD COLUMN IF NOT EXISTS min_robocz integer;
