-- Part 017 (report M1), stock and invoice jobs: the columns and tables that MGOBROTYNRS and
-- MGBEZRUCH: stock without movement (revaluation price, the item's second index and its location).
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS cena_zc numeric(14,2);
CREATE TABLE IF NOT EXISTS mg_lokalizacja (id bigserial PRIMARY KEY);
ALTER TABLE mg_lokalizacja ADD COLUMN IF NOT EXISTS miejsce text;
ALTER TABLE mg_lokalizacja ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE mg_lokalizacja ADD COLUMN IF NOT EXISTS regal text;
ALTER TABLE mg_lokalizacja ADD COLUMN IF NOT EXISTS sektor text;
ALTER TABLE mg_lokalizacja ADD COLUMN IF NOT EXISTS polka text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS indek_eto text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS id_mg_lokalizacja bigint REFERENCES mg_lokalizacja (id);

-- MGKPRKMG: the batches' stock (mg_kpr) against the stock cards' monthly movements (mg_kmg, mg_kmg_mc).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS mc integer;
CREATE TABLE IF NOT EXISTS mg_kpr (id bigserial PRIMARY KEY);
ALTER TABLE mg_kpr ADD COLUMN IF NOT EXISTS id_mg_velsavik_pozycje bigint REFERENCES mg_velsavik_pozycje (id);
ALTER TABLE mg_kpr ADD COLUMN IF NOT EXISTS opera text;
ALTER TABLE mg_kpr ADD COLUMN IF NOT EXISTS stan numeric(14,3);
CREATE TABLE IF NOT EXISTS mg_kmg (id bigserial PRIMARY KEY);
ALTER TABLE mg_kmg ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint REFERENCES mg_magazyny (id);
ALTER TABLE mg_kmg ADD COLUMN IF NOT EXISTS id_mg_slin bigint REFERENCES mg_slin (id);
ALTER TABLE mg_kmg ADD COLUMN IF NOT EXISTS cena0 numeric(14,2);
ALTER TABLE mg_kmg ADD COLUMN IF NOT EXISTS rok integer;
ALTER TABLE mg_kmg ADD COLUMN IF NOT EXISTS ksiegi integer;
CREATE TABLE IF NOT EXISTS mg_kmg_mc (id bigserial PRIMARY KEY);
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS id_mg_kmg bigint REFERENCES mg_kmg (id);
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS mc integer;
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS mc_przychody_ilosc numeric(14,3) NOT NULL DEFAULT 0;
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS zam_przychody_ilosc numeric(14,3) NOT NULL DEFAULT 0;
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS mc_rozchody_ilosc numeric(14,3) NOT NULL DEFAULT 0;
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS zam_rozchody_ilosc numeric(14,3) NOT NULL DEFAULT 0;

-- TBRAPGFAKTURARTFM read and write beside those of 017_report_m1.sql.

-- MGOBROTYNRS: turnover by serial number (the document's kind, number, date and account, the line's serial and account).
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS opera text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS numer integer;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS data date;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS nr_seryjny text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS konto text;

-- TBRAPGFAKTURARTFM: the customer's contacts, the register's mail account, the log of invoices sent.
CREATE TABLE IF NOT EXISTS kontr_os_kontakt (id bigserial PRIMARY KEY);
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS id_kontr bigint REFERENCES kontr (id);
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS email text;
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS efaktura boolean NOT NULL DEFAULT false;
ALTER TABLE kontr_os_kontakt ADD COLUMN IF NOT EXISTS kontakt_aktyw boolean NOT NULL DEFAULT true;
-- The script passes all but the sender and the reply address to typed members unchecked: those stay non-null.
CREATE TABLE IF NOT EXISTS email_config (
    id bigserial PRIMARY KEY,
    email text,
    password text NOT NULL DEFAULT '',
    smtp_server text NOT NULL DEFAULT '',
    smtp_port integer NOT NULL DEFAULT 0,
    body text NOT NULL DEFAULT '',
    title text NOT NULL DEFAULT '',
    imap_server text NOT NULL DEFAULT '',
    person text NOT NULL DEFAULT '',
    reply_to text
);
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS id_email_config bigint REFERENCES email_config (id);
CREATE TABLE IF NOT EXISTS email_sent (
    id bigserial PRIMARY KEY,
    id_mg_sprzedaz bigint REFERENCES mg_sprzedaz (id),
    id_users bigint REFERENCES iksys.users (id),
    recipient text,
    d_wyslania timestamp NOT NULL DEFAULT now()
);

-- WZFAKTURA: the warehouse document's header as the document prints read it (v_mg_dok_naglowek:
-- the document, its kind with the signature boxes and copies, the warehouse, the customer; an empty text where
-- none is given, as A91 compares the customer's NIP with 'NIE' and A09 the kind's print variant with 'O'),
-- its lines (number, bar code, item weight, the customer's own index) and the sale's order number.
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS osoba_odb text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS nr_dowodu text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS osoba_print text;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS time_print timestamp;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS i_podpisy integer;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS podpis1 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS podpis2 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS podpis3 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS podpis4 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS nazwisko1 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS nazwisko2 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS nazwisko3 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS nazwisko4 text;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS i_egzemplarzy integer NOT NULL DEFAULT 1;
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS alg_wydruku text;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS kod_kreskowy text;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS waga numeric(14,3);
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE kontr ADD COLUMN IF NOT EXISTS opis text;
CREATE TABLE IF NOT EXISTS mg_slino (id bigserial PRIMARY KEY);
ALTER TABLE mg_slino ADD COLUMN IF NOT EXISTS id_kontr_perso bigint REFERENCES kontr_perso (id);
ALTER TABLE mg_slino ADD COLUMN IF NOT EXISTS id_mg_slin bigint REFERENCES mg_slin (id);
ALTER TABLE mg_slino ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint REFERENCES mg_jmiar (id);
ALTER TABLE mg_slino ADD COLUMN IF NOT EXISTS indeks text;
CREATE OR REPLACE VIEW v_mg_dok_naglowek AS
SELECT d.id, t.typdo, t.nazwa AS nazwa_dok, m.magazyn, m.nazwa AS nazwa_mag, d.numer, d.data, d.osoba_odb, d.opis,
       k.nazwa1, k.nazwa2, k.nazwa3, k.ulica, k.kod, k.poczta, coalesce(k.nip, '') AS nip, k.nr_kontr,
       t.i_podpisy, t.podpis1, t.podpis2, t.podpis3, t.podpis4, t.nazwisko1, t.nazwisko2, t.nazwisko3, t.nazwisko4,
       d.nr_dowodu, t.i_egzemplarzy, k.opis AS opis_k, coalesce(t.alg_wydruku, '') AS alg_wydruku
FROM mg_velsavik d
JOIN mg_dowody t ON t.id = d.id_mg_dowody
JOIN mg_magazyny m ON m.id = d.id_mg_magazyny
LEFT JOIN kontr_perso kp ON kp.id = d.id_kontr_perso
LEFT JOIN kontr k ON k.id = kp.id_kontr;
