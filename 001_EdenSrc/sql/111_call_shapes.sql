-- Columns the reports below read and no other file ships.
-- RACHBANKPZ (016): an employee's (or contractor's) bank account and the most paid into it.
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS id_ka_perso bigint;
ALTER TABLE ks_rach_bank ADD COLUMN IF NOT EXISTS kwota_max numeric(14,2);
-- PROTOKOLPEC (014): an acceptance protocol of works (ks_protokol) and its stages (ks_protokol_spec); the firm's dictionaries.
CREATE TABLE IF NOT EXISTS ks_protokol (id bigserial PRIMARY KEY, id_kontr_perso bigint, zlepr text, id_ks_umowy bigint, rodzaj text,
    d_umowy date, termin_umowny text, przedmiot_odb text, d_realizacji_od date, d_realizacji_do date,
    reprezentant1 text, reprezentant2 text, reprezentant3 text, reprezentant4 text, wykonawca1 text, wykonawca2 text, wykonawca3 text, wykonawca4 text);
-- The contract's value (kwota_umo) is the contract's own (ks_umowy, joined as um).
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS kwota_umo numeric(14,2);
CREATE TABLE IF NOT EXISTS ks_protokol_spec (id bigserial PRIMARY KEY, id_ks_protokol bigint, etap integer, data date, data_odb date,
    wartosc_p numeric(14,2), data_u date, usterki text, uwagi text);
CREATE TABLE IF NOT EXISTS firma_slownik (id bigserial PRIMARY KEY, kods text);
CREATE TABLE IF NOT EXISTS firma_slownik_poz (id bigserial PRIMARY KEY, id_firma_slownik bigint, kods text, opis text);
-- ZESTWYSFAZ (015): shipments' galvanizing and transport costs against the purchase invoice lines booked to them (name_table, id_table).
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS k_cynkowania numeric(14,2);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS k_transport numeric(14,2);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_b_kmk_c numeric(14,3);
ALTER TABLE kraty.kr_wysylki ADD COLUMN IF NOT EXISTS w_t_kmk_c numeric(14,3);
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS datapow date;
ALTER TABLE kraty.kr_wysylki_powrot ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS name_table text;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_table bigint;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
-- RAPORTA7 (015): purchase invoices by register, their contractor, way of payment, amounts and whether annulled.
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS zlepr text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_mg_spzap bigint;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS term_p date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_vat date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS k_netto numeric(14,2);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS k_vat numeric(14,2);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS anul boolean;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS kat_priorytet text;
-- ZESTRODZ (016, ZESTRODZ.cs): an employee's family members with their degree of kinship (ka_slownik STPOK).
CREATE TABLE IF NOT EXISTS ka_rodzina (id bigserial PRIMARY KEY, id_ka_perso bigint, imie text, nazwisko text, d_urodz date, pesel text, st_pokr text);
ALTER TABLE ka_slownik_poz ADD COLUMN IF NOT EXISTS lporz integer;
-- HR01D3C_d_do (010): a disability record's period (d_od, d_do) as the HR01D3C panel's field rules read it.
ALTER TABLE ka_niepelnosprawnosc ADD COLUMN IF NOT EXISTS d_od date;
