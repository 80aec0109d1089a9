-- Part 008 (production, orders, galvanizing, work logs): what its tested jobs read and write
-- beyond the earlier files, in plainest form.

-- BOCR04STOP (and BOCR04START): the unloading of a hanging (what of it is still to unload, ocynk.do_odwieszenia: 347).
CREATE TABLE IF NOT EXISTS ocynk.oc_odwieszanie (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_odwieszanie ADD COLUMN IF NOT EXISTS id_oc_podwieszanie bigint, ADD COLUMN IF NOT EXISTS data_start timestamp,
    ADD COLUMN IF NOT EXISTS data_koniec timestamp, ADD COLUMN IF NOT EXISTS status integer, ADD COLUMN IF NOT EXISTS icolor integer;

-- BOCR03K: the goods hung under a hanging.
CREATE TABLE IF NOT EXISTS ocynk.oc_podwieszanie_spec (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_podwieszanie_spec ADD COLUMN IF NOT EXISTS id_oc_podwieszanie bigint;

-- PKPFAKTURADEL1: a road card's task and the sales invoice made for it.
CREATE TABLE IF NOT EXISTS zallelor_karty_zadania (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_karty_zadania ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint, ADD COLUMN IF NOT EXISTS nr_faktury integer;

-- BPRO18LP: the cutting lists of the machines.
CREATE SCHEMA IF NOT EXISTS produkcja;
CREATE TABLE IF NOT EXISTS produkcja.urzadzenia_listy (id bigserial PRIMARY KEY);
ALTER TABLE produkcja.urzadzenia_listy ADD COLUMN IF NOT EXISTS priorytet integer, ADD COLUMN IF NOT EXISTS material text;

-- OR02_d_realizacji: the fulfilment date of a supplier order.
CREATE TABLE IF NOT EXISTS mg_zam_obce (id bigserial PRIMARY KEY);
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS d_realizacji date;

-- PKPREJ4_pr_rabatu: a wagon hire's daily price, its discount and the discounted price.
CREATE TABLE IF NOT EXISTS zallelor_wagony (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_wagony ADD COLUMN IF NOT EXISTS ilosc numeric(14,4), ADD COLUMN IF NOT EXISTS cena_dzien numeric(14,2),
    ADD COLUMN IF NOT EXISTS pr_rabatu numeric(6,2), ADD COLUMN IF NOT EXISTS cena_dzien_rabat numeric(14,2);

-- BOCR05FK: the galvanizing plant's release notes and the invoice made for each; the invoice's receipt and cash payment.
CREATE TABLE IF NOT EXISTS ocynk.oc_wydanie (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_wydanie ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint, ADD COLUMN IF NOT EXISTS status integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS nr_paragonu integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint;

-- BOCR05FP: the invoice's payment method (mg_spzap) and due date (term_p, as PRO00SFAK_term_p names it).
ALTER TABLE mg_spzap ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS term_p date;
-- written from its callers: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR05FP.cs (sets the chosen payment method and due date on the invoice; '' when done)
CREATE OR REPLACE FUNCTION ocynk.oc_faktura_zmiana_spzap(_id_mg_sprzedaz bigint, _spzap bigint, _termin date) RETURNS text
    LANGUAGE sql AS $$
    UPDATE mg_sprzedaz SET id_mg_spzap = _spzap, term_p = _termin WHERE id = _id_mg_sprzedaz;
    SELECT ''::text;
$$;

-- BOCR05Z / BOCR02Z: approving a release note / goods receipt. Status 1 is "zatwierdzone" (BOCR05SPECOP,
-- BOCR02SPECKP) and an empty icolor marks an approved document that OCR05/OCR02 no longer let edit or delete.
ALTER TABLE ocynk.oc_wydanie ADD COLUMN IF NOT EXISTS icolor integer;
CREATE TABLE IF NOT EXISTS ocynk.oc_przyjecie (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_przyjecie ADD COLUMN IF NOT EXISTS status integer, ADD COLUMN IF NOT EXISTS icolor integer;
-- written from its callers: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR05Z.cs (with LantaRex/OCR05.cs, OcFunkcje/BOCR05SPECOP.cs)
CREATE OR REPLACE FUNCTION ocynk.wz_zatwierdz(_id_oc_wydanie bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_wydanie SET status = 1, icolor = NULL WHERE id = _id_oc_wydanie RETURNING id $$;
-- written from its callers: 008_QualaTroAlgorM1/src/OcFunkcje/BOCR02Z.cs (with LantaRex/OCR02.cs, OcFunkcje/BOCR02SPECKP.cs)
CREATE OR REPLACE FUNCTION ocynk.pz_zatwierdz(_id_oc_przyjecie bigint) RETURNS bigint
    LANGUAGE sql AS $$ UPDATE ocynk.oc_przyjecie SET status = 1, icolor = NULL WHERE id = _id_oc_przyjecie RETURNING id $$;

-- BFAKVATZMIANA: the VAT rates offered, by their description in their order.
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS opis text;
ALTER TABLE sl_vat ADD COLUMN IF NOT EXISTS sl_vat text;

-- BOCR01PISMAFAKK: an offer's letter (order) and its proforma and advance invoices.
CREATE TABLE IF NOT EXISTS ocynk.oc_oferta_pisma (id bigserial PRIMARY KEY);
ALTER TABLE ocynk.oc_oferta_pisma ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint, ADD COLUMN IF NOT EXISTS id_mg_sprzedaz2 bigint;

-- OR01SPEC_pr_rabatu: an order line's discount and its prices after it.
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS pr_rabatu numeric(6,2), ADD COLUMN IF NOT EXISTS cena1w numeric(14,4),
    ADD COLUMN IF NOT EXISTS cena2 numeric(14,4), ADD COLUMN IF NOT EXISTS cena2w numeric(14,4);

-- BPRP14P (and PRP14's week columns): the production plan's rows, offers (no order) and orders.
CREATE SCHEMA IF NOT EXISTS kraty;
CREATE TABLE IF NOT EXISTS kraty.plan_prod_v2 (id bigint PRIMARY KEY);
ALTER TABLE kraty.plan_prod_v2 ADD COLUMN IF NOT EXISTS id_kr_zlec bigint,
    ADD COLUMN IF NOT EXISTS d_plan_prod date, ADD COLUMN IF NOT EXISTS data_potwierdzenia date;

-- PKPREJ2_stan_licznika_przed: a road card's total distance.
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS przebieg_ogolem numeric(14,2);

-- PKPTACHO_godz: a tachograph entry's hours from and to, and the time between.
CREATE TABLE IF NOT EXISTS zallelor_tacho (id bigserial PRIMARY KEY);
ALTER TABLE zallelor_tacho ADD COLUMN IF NOT EXISTS godz_od time, ADD COLUMN IF NOT EXISTS godz_do time, ADD COLUMN IF NOT EXISTS godz_ilosc interval;
