-- Part 017 (Report.M1): what its warehouse, sales and transport report scripts read beyond the host's tables.
-- WPLATPAR: parking meter takings (a payment by month, its cash boxes by meter) and the payer.
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa1 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS nazwa3 text;

CREATE TABLE IF NOT EXISTS mg_parkomaty (id bigserial PRIMARY KEY);
ALTER TABLE mg_parkomaty ADD COLUMN IF NOT EXISTS parkomat text;

CREATE TABLE IF NOT EXISTS mg_wpl_park (id bigserial PRIMARY KEY);
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS mc integer;
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);

CREATE TABLE IF NOT EXISTS mg_wpl_park_spec (id bigserial PRIMARY KEY);
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS id_mg_wpl_park bigint REFERENCES mg_wpl_park (id);
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS id_mg_parkomaty bigint REFERENCES mg_parkomaty (id);
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS numer text;
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS kwota_b numeric(14,2);
ALTER TABLE mg_wpl_park_spec ADD COLUMN IF NOT EXISTS roznica numeric(14,2);

-- MI02DRU01: a stocktake sheet (mg_asn_bc) of a stocktake group (committee, dates, warehouse), its lines and items.
CREATE OR REPLACE VIEW iksys.v_firma1 AS
SELECT nazwa_linia_1 AS nazwa1,
       nazwa_linia_2 AS nazwa2,
       poczta AS miejsce,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '') || ' ' || coalesce(ulica, '')) AS adres,
       numer,
       'NIP: ' || coalesce(nip, '') AS naznip,
       NULL::text AS www_ik,
       to_char(current_date, 'MM.YYYY') AS mmrr_obl,
       coalesce(poczta, '') || ', dn. ' || to_char(current_date, 'DD.MM.YYYY') || ' r.' AS miejsdata,
       to_char(localtime, 'HH24:MI') AS godzmin,
       poczta AS miejsc,
       nazwa_linia_3 AS nazwa3,
       regon,
       idfirm,
       idoddz,
       kapital,
       krs,
       opis,
       druk_stop,
       miejscowosc
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

CREATE TABLE IF NOT EXISTS mg_jmiar (id bigserial PRIMARY KEY);
ALTER TABLE mg_jmiar ADD COLUMN IF NOT EXISTS jmiar text;
CREATE TABLE IF NOT EXISTS mg_magazyny (id bigserial PRIMARY KEY);
ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS magazyn text;
ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS nazwa text;
CREATE TABLE IF NOT EXISTS mg_slin (id bigserial PRIMARY KEY);
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS indek text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint REFERENCES mg_jmiar (id);

CREATE TABLE IF NOT EXISTS mg_grupy_inw (id bigserial PRIMARY KEY);
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint REFERENCES mg_magazyny (id);
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS opis_numeru_ark text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS d_inw date;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS d_spisu_od date;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS d_spisu_do date;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS przewodniczacy text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS czlonek1 text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS czlonek2 text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS czlonek3 text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS os_materialna text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS rodzaj text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS sposob text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS osoba_obecna1 text;
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS osoba_obecna2 text;

CREATE TABLE IF NOT EXISTS mg_asn_bc (id bigserial PRIMARY KEY);
ALTER TABLE mg_asn_bc ADD COLUMN IF NOT EXISTS id_mg_grupy_inw bigint REFERENCES mg_grupy_inw (id);
ALTER TABLE mg_asn_bc ADD COLUMN IF NOT EXISTS nr_arkusza integer;
ALTER TABLE mg_asn_bc ADD COLUMN IF NOT EXISTS nr_zrodlowy text;
CREATE TABLE IF NOT EXISTS mg_asn_bc_poz (id bigserial PRIMARY KEY);
ALTER TABLE mg_asn_bc_poz ADD COLUMN IF NOT EXISTS id_mg_asn_bc bigint REFERENCES mg_asn_bc (id);
ALTER TABLE mg_asn_bc_poz ADD COLUMN IF NOT EXISTS id_mg_slin bigint REFERENCES mg_slin (id);
ALTER TABLE mg_asn_bc_poz ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE mg_asn_bc_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
CREATE OR REPLACE VIEW v_mg_asn_bc AS SELECT * FROM mg_asn_bc;

-- ZAMWLASNE: own orders to suppliers (register, supplier, lines with item, unit, price, delivered part, project).
CREATE SCHEMA IF NOT EXISTS produkcja;
CREATE TABLE IF NOT EXISTS produkcja.projekt_rejestr (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt_rejestr ADD COLUMN IF NOT EXISTS rejestr text;
CREATE TABLE IF NOT EXISTS produkcja.projekt (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS id_projekt_rejestr bigint REFERENCES produkcja.projekt_rejestr (id);
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS nr_projekt integer;
ALTER TABLE produkcja.projekt ADD COLUMN IF NOT EXISTS nr_projekt2 integer;
CREATE TABLE IF NOT EXISTS sl_vat (id bigserial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS ks_waluta (id bigserial PRIMARY KEY);
CREATE TABLE IF NOT EXISTS mg_zam_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS rejestr text;
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS wl_ob char(1);
CREATE TABLE IF NOT EXISTS mg_zam_wlasne (id bigserial PRIMARY KEY);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS id_mg_zam_rejestry bigint REFERENCES mg_zam_rejestry (id);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS zlepr char(1);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS status smallint;
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS id_ks_waluta bigint REFERENCES ks_waluta (id);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS kurs numeric(14,4);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS os_przyjmujaca text;
CREATE TABLE IF NOT EXISTS mg_zam_wlasne_poz (id bigserial PRIMARY KEY);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_mg_zam_wlasne bigint REFERENCES mg_zam_wlasne (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_mg_slin bigint REFERENCES mg_slin (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint REFERENCES mg_jmiar (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_sl_vat bigint REFERENCES sl_vat (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint REFERENCES mg_magazyny (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_projekt bigint REFERENCES produkcja.projekt (id);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS cena0 numeric(14,4);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS cena0w numeric(14,4);
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS ilosc_stan numeric(14,3);

-- MGSTACJA02: the fuel station's sales by customer and item (sales documents of a register, their warehouse documents and lines).
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS st_vat text;
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS st_vat_n numeric(5,2);
CREATE TABLE IF NOT EXISTS mg_spzap (id bigserial PRIMARY KEY);
ALTER TABLE mg_spzap ADD COLUMN IF NOT EXISTS spzap text;
CREATE TABLE IF NOT EXISTS mg_dowody (id bigserial PRIMARY KEY);
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS typdo text;
CREATE TABLE IF NOT EXISTS mg_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS rejestr text;
CREATE TABLE IF NOT EXISTS mg_sprzedaz (id bigserial PRIMARY KEY);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_mg_rejestry bigint REFERENCES mg_rejestry (id);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_mg_spzap bigint REFERENCES mg_spzap (id);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS netto_brutto char(1);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS mc integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS mc_kal integer;
CREATE TABLE IF NOT EXISTS mg_velsavik (id bigserial PRIMARY KEY);
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint REFERENCES mg_sprzedaz (id);
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint REFERENCES mg_magazyny (id);
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_mg_dowody bigint REFERENCES mg_dowody (id);
CREATE TABLE IF NOT EXISTS mg_velsavik_pozycje (id bigserial PRIMARY KEY);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_velsavik bigint REFERENCES mg_velsavik (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_slin bigint REFERENCES mg_slin (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint REFERENCES mg_jmiar (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_sl_vat bigint REFERENCES sl_vat (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS opera text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS nazwa2 text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS ilosc numeric(14,3);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS ilosc_przel numeric(14,3);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena0 numeric(14,2);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena1 numeric(14,2);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena2 numeric(14,2);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS pr_rabatu numeric(6,2);

-- FASF03: purchase invoices (ks_faz and their lines) and sales invoices against their decrees (ks_dekret) by document kind and number.
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS nazwa text;
CREATE TABLE IF NOT EXISTS sl_sd (id bigserial PRIMARY KEY);
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS sd text;
CREATE TABLE IF NOT EXISTS ks_rejestry (id bigserial PRIMARY KEY);
ALTER TABLE ks_rejestry ADD COLUMN IF NOT EXISTS rejestr text;
ALTER TABLE ks_rejestry ADD COLUMN IF NOT EXISTS nazwa text;
CREATE TABLE IF NOT EXISTS ks_faz (id bigserial PRIMARY KEY);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_ks_rejestry bigint REFERENCES ks_rejestry (id);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_sl_sd bigint REFERENCES sl_sd (id);
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS korekta text;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS lp_fak integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS d_wplywu date;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS ksiegi integer;
CREATE TABLE IF NOT EXISTS ks_faz_poz (id bigserial PRIMARY KEY);
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_ks_faz bigint REFERENCES ks_faz (id);
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS k_netto numeric(14,2);
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS k_vat numeric(14,2);
CREATE TABLE IF NOT EXISTS ks_dekret (id bigserial PRIMARY KEY);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_sl_sd bigint REFERENCES sl_sd (id);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS opera integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS ksiegi integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_sl_sd bigint REFERENCES sl_sd (id);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS ndowo integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS rodzaj text;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS nr_faktury integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS d_dowodu date;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS ksiegi integer;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS rok_kal integer;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS ksiegi integer;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS opera text;
CREATE TABLE IF NOT EXISTS mg_przeliczniki (id bigserial PRIMARY KEY);
ALTER TABLE mg_przeliczniki ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint REFERENCES mg_jmiar (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_przeliczniki bigint REFERENCES mg_przeliczniki (id);
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena3 numeric(14,2);
