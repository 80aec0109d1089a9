-- Part 015 (Report.F1), after 145_m1_panel_field_rules_lookups.sql and 137_m1_transport_orders_rules.sql:
-- the reports on M1 panels shipped since, as RapGrid items on their panels' tool strips: the contract
-- list BMR04DRU ("Umowy") on the contracts MR04, and on the cars PKPREJ5 the car's mileage record
-- EWIDKMPOJ ("Ewidencja przebiegu pojazdu"), its running costs ZESTKOSZEK ("Zestawienie kosztów
-- eksploatacji pojazdu") and its year's settlement PKPREJ7DRU ("Rozliczenie pojazdu").

-- BMR04DRU prints MR04's rows (its ":select") with each contract's contractor, project, object,
-- description, end date, designer, site manager and inspector, so MR04 reads them too.
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS wykonawca text, ADD COLUMN IF NOT EXISTS projekt text, ADD COLUMN IF NOT EXISTS obiekt text,
    ADD COLUMN IF NOT EXISTS opis text, ADD COLUMN IF NOT EXISTS d_end date, ADD COLUMN IF NOT EXISTS projektant text,
    ADD COLUMN IF NOT EXISTS kierownik_budowy text, ADD COLUMN IF NOT EXISTS inspektor text;
UPDATE iksys.a1 SET _select = _select || ', wykonawca, projekt, obiekt, opis, d_end, projektant, kierownik_budowy, inspektor',
    "ToolStrips" = "ToolStrips" || ',TBMR04' WHERE object_name = 'MR04';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['wykonawca', 'projekt', 'obiekt', 'opis', 'd_end', 'projektant', 'kierownik_budowy', 'inspektor']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'MR04';

-- The car's reports read its make, registration number, engine size and owner from PKPREJ5's row, a
-- trip's purpose and remarks (sam_trasy.cel, uwagi) and the costs of the car (sam_koszty).
ALTER TABLE sam_pojazdy ADD COLUMN IF NOT EXISTS marka text, ADD COLUMN IF NOT EXISTS nr_rej text,
    ADD COLUMN IF NOT EXISTS pojemnosc numeric(10,2), ADD COLUMN IF NOT EXISTS wlasciciel text;
ALTER TABLE sam_trasy ADD COLUMN IF NOT EXISTS cel text, ADD COLUMN IF NOT EXISTS uwagi text;
UPDATE iksys.a1 SET _select = _select || ', marka, nr_rej, pojemnosc, wlasciciel' WHERE object_name = 'PKPREJ5';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['marka', 'nr_rej', 'pojemnosc', 'wlasciciel']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PKPREJ5';

-- The car's reports read the firm's third name line and REGON beside the heading 014 gives (iksys.v_firma
-- as there, the two columns added at its end).
CREATE OR REPLACE VIEW iksys.v_firma AS
SELECT nazwa_linia_1 AS nazwa1,
       nazwa_linia_2 AS nazwa2,
       trim(coalesce(kodpo, '') || ' ' || coalesce(poczta, '') || ' ' || coalesce(ulica, '') || ' ' || coalesce(numer, '')) AS adres,
       'NIP: ' || coalesce(nip, '') AS naznip,
       NULL::text AS www_ik,
       to_char(current_date, 'MM.YYYY') AS mmrr_obl,
       coalesce(poczta, '') || ', dn. ' || to_char(current_date, 'DD.MM.YYYY') || ' r.' AS miejsdata,
       to_char(localtime, 'HH24:MI') AS godzmin,
       idfirm,
       poczta AS miejsc,
       idoddz,
       nazwa_linia_3 AS nazwa3,
       regon
FROM iksys.nf_cnf
WHERE id = (SELECT max(id) FROM iksys.nf_cnf);

-- PKPREJ7DRU's year of the car, month by month (mc): the value of the month's trips (w_mc, the
-- mileage allowance) and to date (w_n), the month's costs (koszty) and to date (koszty_n), the costs
-- counted to date (koszty_zaliczone_n: the costs to date up to the value to date, as the report's
-- "Koszty zaliczone" beside "Wartość przebiegu" reads) and in the month (their rise), the month's
-- kilometres (km) and to date (km_n).
CREATE SCHEMA IF NOT EXISTS modulf1;
CREATE OR REPLACE FUNCTION modulf1.sit_przegladanie(p_id bigint, p_rok smallint) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    WITH m AS (
        SELECT g.mc,
               coalesce((SELECT sum(t.wartosc) FROM sam_trasy t WHERE t.id_sam_pojazdy = p_id AND t.rok = p_rok AND t.mc = g.mc), 0) AS w_mc,
               coalesce((SELECT sum(k.brutto) FROM sam_koszty k WHERE k.id_sam_pojazdy = p_id AND k.rok = p_rok AND k.mc = g.mc), 0) AS koszty,
               coalesce((SELECT sum(t.odleglosc) FROM sam_trasy t WHERE t.id_sam_pojazdy = p_id AND t.rok = p_rok AND t.mc = g.mc), 0) AS km
        FROM generate_series(1, 12) g (mc)),
    n AS (
        SELECT mc, w_mc, koszty, km, sum(w_mc) OVER (ORDER BY mc) AS w_n, sum(koszty) OVER (ORDER BY mc) AS koszty_n,
               sum(km) OVER (ORDER BY mc) AS km_n FROM m),
    z AS (SELECT n.*, least(koszty_n, w_n) AS koszty_zaliczone_n FROM n)
    SELECT lpad(mc::text, 2, '0'), w_mc, w_n, koszty, koszty_n,
           koszty_zaliczone_n - coalesce(lag(koszty_zaliczone_n) OVER (ORDER BY mc), 0), koszty_zaliczone_n, km, km_n
    FROM z ORDER BY mc
$$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RBMR04DRU', 'ToolButton', 'Umowy', 'RapGrid', 'BMR04DRU', ''),
    ('F1REWIDKMPOJ', 'ToolButton', 'Ewidencja przebiegu pojazdu', 'RapGrid', 'EWIDKMPOJ', ''),
    ('F1RZESTKOSZEK', 'ToolButton', 'Zestawienie kosztów eksploatacji pojazdu', 'RapGrid', 'ZESTKOSZEK', ''),
    ('F1RPKPREJ7DRU', 'ToolButton', 'Rozliczenie pojazdu', 'RapGrid', 'PKPREJ7DRU', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBMR04', NULL, 'F1RBMR04DRU', 1),
    ('TBPKPREJ5', NULL, 'F1REWIDKMPOJ', 5), ('TBPKPREJ5', NULL, 'F1RZESTKOSZEK', 6), ('TBPKPREJ5', NULL, 'F1RPKPREJ7DRU', 7);

-- KS06B ("Odsetki budżetowe"): the tax arrears interest rates, each in force from its date, listed as the
-- statutory ones are (F1ODSUST, KS06A): a tab beside them in Rozrachunki, the rates entered there.
CREATE TABLE IF NOT EXISTS ks_ods_bud (id bigserial PRIMARY KEY, data date, procent numeric(6,2));
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('F1ODSBUD', 'Odsetki budżetowe', 'id, data, procent', 'ks_ods_bud', 'data', true, true, true, false, 'TBSTD,TBF1ODSBUD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['id', 'data', 'procent']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'F1ODSBUD';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1ODSBUD', 'MenuItem', 'Odsetki budżetowe', 'OpenTab', 'TABF1ODSBUD|', ''),
    ('F1RKS06B', 'ToolButton', 'Odsetki budżetowe', 'RapGrid', 'KS06B', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1ODSBUD', 50), ('TABF1ODSBUD', NULL, 'F1ODSBUD', 1), ('TBF1ODSBUD', NULL, 'F1RKS06B', 1);

-- SR01KP: the cash voucher of a sales invoice paid in cash (the invoice's cash line id_ks_kasa_poz), on the
-- invoices SR01's tool strip.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RSR01KP', 'ToolButton', 'Dowód kasowy', 'RapGrid', 'SR01KP', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBSR01', NULL, 'F1RSR01KP', 120);
