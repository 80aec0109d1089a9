-- Part 006 (F1), after 161_f1_fee_registers_tax_book_postings.sql (the fee payers OPL31 on wpx_oplaty_uzytkownik, the
-- registers wpx_oplaty_ewidencja, wpx_oplaty_ewidencja_zmienne) and 145_m1_panel_field_rules_lookups.sql (valid_regular):
-- the payers' search on OPL31's tool strip. The text typed in OPL31_szukaj, on Enter (the column script OPL31_szukaj,
-- routine 3, run by the host for OPL31's column szukaj), lists the payers whose row text matches it as a pattern
-- (itself where it is a valid regular expression, else taken literally), "zlewnia X" the payers with a fixed or a
-- variable register in sewer X, "NIEROZLICZONE-S<year>" / "NIEROZLICZONE-Z<year>" those whose settlement of that year
-- and fee type (S fixed, Z variable) still has charges (opera 1, kwota) above their bank payments (opera 2, kwota_bank),
-- or an entry marked icolor 14; an empty text lists all.
-- written from its callers: 006 QualaTro/Algor/W1/CvWyposazenie/OPL31_szukaj.cs (also Ksiegowosc/BOPL54DN.cs,
-- AvKsiegowosc/OPL54ZAP.cs, which read the settlement by payer, fee type and year)
CREATE TABLE IF NOT EXISTS wpx_oplaty_uzytkownik_rozlicz (id bigserial PRIMARY KEY, id_wpx_oplaty_uzytkownik bigint, typ_oplaty text,
    rok_info smallint, opera smallint, kwota numeric(14,2), kwota_bank numeric(14,2), icolor integer);

INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
SELECT a.id, 100, 'szukaj', 'szukaj', 'TextBox', true FROM iksys.a1 a WHERE a.object_name = 'OPL31';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, hint) VALUES
    ('OPL31_szukaj', 'ToolText', '', NULL, NULL, 'Szukaj');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOPL31', NULL, 'OPL31_szukaj', 2);
