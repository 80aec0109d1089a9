-- The invoice header that part 017's invoice prints read (GFAKTURA9, GFAKTURASQL, GFAKTURA2F,
-- FASNOTAKS: "from mg.mg_faktura_naglowek9(:FAKT_id) x(...)"), written from their select lists: one row
-- of the sale (mg_sprzedaz), its customer (kontr), payment method, register and documents; a column
-- whose source no caller shows is NULL. The seller's company comes from iksys.v_firma_fak.

-- The seller's data the prints read besides 005's columns (regon, kapital, krs, opis_krs, prefix_naznip, telefon).
CREATE OR REPLACE VIEW iksys.v_firma_fak AS
SELECT nazwa_linia_1 AS nazwa1, nazwa_linia_2 AS nazwa2, NULL::text AS nazwa3,
       trim(coalesce(ulica, '') || ' ' || coalesce(numer, '')) AS adres1,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '')) AS adres2,
       'NIP: ' || coalesce(nip, '') AS naznip, poczta AS miejscowosc, NULL::text AS www_ik, idfirm,
       regon, kapital, krs, NULL::text AS opis_krs, NULL::text AS prefix_naznip, telefon
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

-- The invoice's printed line numbers (mg_lp_fas: a document line under its invoice line number),
-- the lines' extra descriptions (mg_opisk, joined by space_concat1) and the currency's name, as the
-- prints' line queries read them.
CREATE TABLE IF NOT EXISTS mg_lp_fas (id bigserial PRIMARY KEY, id_mg_sprzedaz bigint, id_mg_velsavik bigint, id_mg_velsavik_pozycje bigint, lporz integer);
CREATE TABLE IF NOT EXISTS mg_opisk (id bigserial PRIMARY KEY, id_mg_velsavik_pozycje bigint, lporz integer, opisk text);
ALTER TABLE ks_waluta ADD COLUMN IF NOT EXISTS opis text;
-- A document's rate table number is the rate's (ks_waluta_kurs.nr_tabeli smallint), which the line queries join it to.
ALTER TABLE mg_velsavik ALTER COLUMN nr_tabeli TYPE smallint USING nr_tabeli::smallint;
CREATE OR REPLACE FUNCTION space_concat1_f(acc text, val text) RETURNS text LANGUAGE sql IMMUTABLE AS
    $$ SELECT CASE WHEN acc IS NULL THEN val WHEN val IS NULL THEN acc ELSE acc || ' ' || val END $$;
CREATE OR REPLACE AGGREGATE space_concat1(text) (SFUNC = space_concat1_f, STYPE = text);

-- The invoice register's print settings, as the document types (mg_dowody) keep theirs: the number
-- of copies printed and the print's own routine.
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS i_egzemplarzy integer, ADD COLUMN IF NOT EXISTS alg_wydruku text;

-- Columns in the callers' order and types. Buyer (p_*): the sale's customer, address as v_firma_fak's
-- (street; postcode and town). d_sprzedazy: the date of the invoice's last issue document; wz: those
-- documents' numbers. b_dekret_fk (post after printing) is false: no posting function ships.
CREATE OR REPLACE FUNCTION mg.mg_faktura_naglowek9(_id bigint) RETURNS SETOF record LANGUAGE sql STABLE AS $$
SELECT s.id, s.rodzaj::varchar, s.nr_faktury::text, NULL::varchar,
       s.d_dowodu::text, s.id_ks_kasa_poz, (SELECT max(d.data) FROM mg_velsavik d WHERE d.id_mg_sprzedaz = s.id)::text, s.term_p::text, NULL::text,
       k.nip, k.nr_kontr,
       k.nazwa1::varchar, k.nazwa2, k.nazwa3, k.ulica, trim(coalesce(k.kod, '') || ' ' || coalesce(k.poczta, '')), NULL::varchar,
       NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar,
       z.opis::varchar, NULL::varchar, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text,
       NULL::varchar, NULL::varchar, NULL::bigint, s.osoba, s.netto_brutto::varchar, NULL::text, NULL::text, NULL::text, r.i_egzemplarzy,
       (SELECT string_agg(d.numer::text, ', ' ORDER BY d.numer) FROM mg_velsavik d WHERE d.id_mg_sprzedaz = s.id), NULL::text, NULL::boolean, NULL::boolean, NULL::boolean,
       s.konto::varchar, s.typ::text, false, NULL::boolean,
       s.d_duplikatu::text, NULL::text, NULL::varchar, NULL::varchar, NULL::text, s.nr_faktury, NULL::integer, NULL::integer,
       NULL::boolean, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::boolean, s.rok::smallint, s.mc::smallint,
       s.rok_kal::smallint, s.mc_kal::smallint, u.nr_umowy::varchar, NULL::text, NULL::text, NULL::boolean, s.nr_paragonu::bigint, NULL::varchar, NULL::text,
       NULL::varchar, NULL::varchar, NULL::smallint, k.nr_tel::varchar, NULL::varchar,
       r.alg_wydruku::varchar, r.rejestr::varchar,
       NULL::integer, NULL::smallint, NULL::smallint, NULL::bigint, NULL::varchar, NULL::text, NULL::boolean, NULL::varchar,
       NULL::boolean, NULL::text, NULL::text, NULL::text,
       NULL::text, NULL::text, NULL::boolean, NULL::boolean, NULL::boolean, NULL::varchar
FROM mg_sprzedaz s
LEFT JOIN kontr_perso kp ON kp.id = s.id_kontr_perso
LEFT JOIN kontr k ON k.id = kp.id_kontr
LEFT JOIN mg_spzap z ON z.id = s.id_mg_spzap
LEFT JOIN mg_rejestry r ON r.id = s.id_mg_rejestry
LEFT JOIN ks_umowy u ON u.id = s.id_ks_umowy
WHERE s.id = _id
$$;

-- The accounting note FASNOTAKS (the one invoice print of 017 whose run is built) from the sales panel.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1FASNOTAKS', 'ToolButton', 'Nota księgowa', 'RapGrid', 'FASNOTAKS');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01', NULL, 'M1FASNOTAKS', 20);
