-- The transport and equipment panels' and the orders panels' own rules (part 008, DalmeLor, ElnoRix,
-- AvZamowienia, CyvoDor): the panels run their scripts (av_algor) at the host's events and their
-- field rules PANEL_column from their columns (cv_algor).

-- The module form M1 opens the module's session (:modul M1), as the other modules' forms do: its
-- scripts read the working year and month (rokKal, mcKal: PKPREJ2_data, PKPREJ4_d_od, PKPREJ5A_data,
-- PKPREJ6_data) that the session takes from iksys.moduly and iksys.users_mc.
UPDATE iksys.a7 SET click_par = 'M1 Magazyn, sprzedaż, produkcja|:modul;M1;:nrFormatki;6|1|MMM1' WHERE object_name = 'MMMODM1';

-- Columns added to a shipped panel's query and its a2 rows (cv: the column's rule runs when it changes).
CREATE TEMP TABLE m1_cols (panel text, name text, cv boolean, ord serial);
INSERT INTO m1_cols (panel, name, cv) VALUES
    -- The road cards (PKPREJ2): hours, fuel, odometer, the equipment's rates, the add-ons and their conditions.
    ('PKPREJ2', 'data', true), ('PKPREJ2', 'godz_od', true), ('PKPREJ2', 'godz_do', true), ('PKPREJ2', 'godz_ilosc', true),
    ('PKPREJ2', 'godz_pracy_ogolem', false), ('PKPREJ2', 'id_ka_perso', false), ('PKPREJ2', 'id_kontr_os_kontakt', true),
    ('PKPREJ2', 'id_zallelor_slurz', true), ('PKPREJ2', 'stawka_godz', false), ('PKPREJ2', 'stawka_km', false),
    ('PKPREJ2', 'stawka_postoj', false), ('PKPREJ2', 'stawka_dojazd', false),
    ('PKPREJ2', 'id_zallelor_sl_dodatki1', true), ('PKPREJ2', 'id_zallelor_sl_dodatki2', true),
    ('PKPREJ2', 'id_zallelor_sl_dodatki3', true), ('PKPREJ2', 'id_zallelor_sl_dodatki4', true),
    ('PKPREJ2', 'paliwo_og_poczatek', false), ('PKPREJ2', 'paliwo_og_koniec', true), ('PKPREJ2', 'paliwo_og_ilosc', false),
    ('PKPREJ2', 'stan_licznika_po', true),
    -- The road card's tasks (PKPREJ2ZAD): departure and return.
    ('PKPREJ2ZAD', 'czas_odjazdu', false), ('PKPREJ2ZAD', 'czas_przyjazdu', true),
    ('PKPREJ2ZAD', 'stan_licznika_wyjazd', false), ('PKPREJ2ZAD', 'stan_licznika_powrot', true), ('PKPREJ2ZAD', 'przebieg_ogolem', false),
    -- The equipment's daily reports (PKPREJ3): the day's kind and the prices of the price list.
    ('PKPREJ3', 'data', true), ('PKPREJ3', 'id_kontr_perso', true), ('PKPREJ3', 'id_zallelor_slurz', false), ('PKPREJ3', 'rodzaj_kontr', false),
    ('PKPREJ3', 'rodzaj_dnia', true), ('PKPREJ3', 'cena_efekt', true), ('PKPREJ3', 'cena_przejazd', true),
    ('PKPREJ3', 'cena_postoj', true), ('PKPREJ3', 'cena_konwoj', true), ('PKPREJ3', 'cena_geodezja', true),
    -- The wagons (PKPREJ4): the day price, its discount, the report's date and invoice.
    ('PKPREJ4', 'id_mg_sprzedaz', false), ('PKPREJ4', 'id_zallelor_slurz', false), ('PKPREJ4', 'id_kontr_perso', true),
    ('PKPREJ4', 'rodzaj_kontr', false), ('PKPREJ4', 'd_od', true),
    -- The tachograph (PKPTACHO): its hours.
    ('PKPTACHO', 'godz_od', true), ('PKPTACHO', 'godz_do', true),
    -- The vehicles (PKPS09): the add-ons a save may not drop once a road card used them.
    ('PKPS09', 'id_zallelor_sl_dodatki1', false), ('PKPS09', 'id_zallelor_sl_dodatki2', false),
    ('PKPS09', 'id_zallelor_sl_dodatki3', false), ('PKPS09', 'id_zallelor_sl_dodatki4', false);
-- Columns already shipped whose rule now runs.
INSERT INTO m1_cols (panel, name, cv) VALUES ('PKPREJ4', 'cena_dzien', true), ('PKPREJ4', 'ilosc', true);

ALTER TABLE zallelor_karty_drogowe
    ADD COLUMN IF NOT EXISTS godz_od time, ADD COLUMN IF NOT EXISTS godz_do time, ADD COLUMN IF NOT EXISTS godz_ilosc interval,
    ADD COLUMN IF NOT EXISTS godz_pracy_ogolem interval, ADD COLUMN IF NOT EXISTS godz_efektywnych interval,
    ADD COLUMN IF NOT EXISTS godz_postoju_platnego interval, ADD COLUMN IF NOT EXISTS godz_postoju_bezplatnego interval,
    ADD COLUMN IF NOT EXISTS godz_zmiana_stanowiska interval, ADD COLUMN IF NOT EXISTS godz_nad_ilosc interval,
    ADD COLUMN IF NOT EXISTS godz_nad_50 interval, ADD COLUMN IF NOT EXISTS godz_szk_ilosc interval, ADD COLUMN IF NOT EXISTS godz_szk_sw interval,
    ADD COLUMN IF NOT EXISTS stawka_godz numeric(14,2), ADD COLUMN IF NOT EXISTS stawka_km numeric(14,2),
    ADD COLUMN IF NOT EXISTS stawka_postoj numeric(14,2), ADD COLUMN IF NOT EXISTS stawka_dojazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki1 bigint, ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki2 bigint,
    ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki3 bigint, ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki4 bigint,
    ADD COLUMN IF NOT EXISTS paliwo_og_poczatek numeric(14,2), ADD COLUMN IF NOT EXISTS paliwo_og_koniec numeric(14,2),
    ADD COLUMN IF NOT EXISTS paliwo_og_ilosc numeric(14,2);
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS cena_czas numeric(14,2), ADD COLUMN IF NOT EXISTS cena_km numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_postoj numeric(14,2), ADD COLUMN IF NOT EXISTS cena_dojazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki1 bigint, ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki2 bigint,
    ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki3 bigint, ADD COLUMN IF NOT EXISTS id_zallelor_sl_dodatki4 bigint;
-- An add-on of a road card: wh is the condition (an SQL expression over the card) it needs, wh_opis
-- the message shown when the card does not meet it.
CREATE TABLE IF NOT EXISTS zallelor_sl_dodatki (id bigserial PRIMARY KEY, nazwa text, wh text, wh_opis text);
-- The task's readings are compared with a double (PKPREJ2ZAD_stan_licznika_powrot).
ALTER TABLE zallelor_karty_zadania ADD COLUMN IF NOT EXISTS czas_odjazdu time, ADD COLUMN IF NOT EXISTS czas_przyjazdu time,
    ADD COLUMN IF NOT EXISTS stan_licznika_wyjazd double precision, ADD COLUMN IF NOT EXISTS stan_licznika_powrot double precision,
    ADD COLUMN IF NOT EXISTS przebieg_ogolem double precision;
ALTER TABLE zallelor_raporty_dzienne ADD COLUMN IF NOT EXISTS data date, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint,
    ADD COLUMN IF NOT EXISTS rodzaj_kontr varchar(10), ADD COLUMN IF NOT EXISTS rodzaj_dnia varchar(10),
    ADD COLUMN IF NOT EXISTS cena_efekt numeric(14,2), ADD COLUMN IF NOT EXISTS cena_przejazd numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_postoj numeric(14,2), ADD COLUMN IF NOT EXISTS cena_konwoj numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena_geodezja numeric(14,2);
ALTER TABLE zallelor_wagony ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint, ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS rodzaj_kontr varchar(10), ADD COLUMN IF NOT EXISTS d_od date;
-- The equipment's price list (its shape as PKPREJ2SPEC_c_ind reads it): from data_od, per equipment
-- (and second equipment), contractor or contractor kind (rodzaj_kontr), the prices of effective work,
-- travel, standstill, convoy, surveying and of a day (cena_jedn); rodzaj_dnia is the day kind a row
-- is for (DZP a working day, S/N a Saturday or holiday; none: any day).
CREATE TABLE IF NOT EXISTS zallelor_cennik (id bigserial PRIMARY KEY, id_zallelor_slurz bigint, id_zallelor_slurz2 bigint, id_kontr_perso bigint,
    rodzaj_kontr varchar(10), rodzaj_dnia varchar(10), data_od date, rozn_dn smallint, cena_efekt numeric(14,2), cena_przejazd numeric(14,2),
    cena_postoj numeric(14,2), cena_konwoj numeric(14,2), cena_geodezja numeric(14,2), cena_jedn numeric(14,2), cena_dod_1 numeric(14,2),
    cena_dod_2 numeric(14,2), cena_dod_3 numeric(14,2));
-- A daily report's price of kind _rodzaj (1 effective work, 2 travel, 3 standstill, 4 convoy, 5
-- surveying): the equipment's newest row of the contractor, else of its kind, for the day kind or any
-- day; 0 without one.
CREATE OR REPLACE FUNCTION zallelor_rap_dzienne_cena(_id_zallelor_slurz bigint, _id_kontr_perso bigint, _rodzaj_kontr varchar,
    _rodzaj_dnia varchar, _rodzaj smallint) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT CASE _rodzaj WHEN 1 THEN cena_efekt WHEN 2 THEN cena_przejazd WHEN 3 THEN cena_postoj WHEN 4 THEN cena_konwoj
        WHEN 5 THEN cena_geodezja END
        FROM zallelor_cennik WHERE id_zallelor_slurz = _id_zallelor_slurz AND (rodzaj_dnia IS NULL OR rodzaj_dnia = _rodzaj_dnia)
            AND (id_kontr_perso = _id_kontr_perso OR (id_kontr_perso IS NULL AND rodzaj_kontr = _rodzaj_kontr))
        ORDER BY id_kontr_perso NULLS LAST, rodzaj_dnia NULLS LAST, data_od DESC NULLS LAST LIMIT 1), 0)
$$;
-- A wagon's day price: the day price (cena_jedn) of the equipment's newest row of the contractor or its kind; 0 without one.
CREATE OR REPLACE FUNCTION zallelor_wagony_cena(_id_zallelor_slurz bigint, _id_kontr_perso bigint, _rodzaj_kontr varchar)
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT cena_jedn FROM zallelor_cennik WHERE id_zallelor_slurz = _id_zallelor_slurz
            AND (id_kontr_perso = _id_kontr_perso OR (id_kontr_perso IS NULL AND rodzaj_kontr = _rodzaj_kontr))
        ORDER BY id_kontr_perso NULLS LAST, data_od DESC NULLS LAST LIMIT 1), 0)
$$;
-- PKPREJ2's save (A10) shows the text this returns for the saved card: the cards of the same
-- equipment on the same day whose hours overlap the card's; empty when none does.
CREATE OR REPLACE FUNCTION zallelor_karty_kontrola_czasu(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT 'Godziny pracy pokrywają się z kartą nr ' || string_agg(coalesce(o.numer::text, o.id::text), ', ' ORDER BY o.id)
        FROM zallelor_karty_drogowe k JOIN zallelor_karty_drogowe o ON o.id <> k.id AND o.id_zallelor_slurz = k.id_zallelor_slurz AND o.data = k.data
        WHERE k.id = _id AND (k.godz_od, k.godz_do) OVERLAPS (o.godz_od, o.godz_do)), '')
$$;

UPDATE iksys.a1 SET av_algor = true WHERE object_name IN ('PKPREJ2', 'PKPREJ2ZAD', 'PKPREJ3', 'PKPREJ4', 'PKPTACHO', 'PKPS09');
-- Their refusals to change or delete a card's task, a report or wagons already invoiced (A06, A11)
-- and the vehicles' save rule (A09) run at TBSTD's edit, save and delete items.
UPDATE iksys.a1 SET enable_update = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name IN ('PKPREJ2ZAD', 'PKPREJ3', 'PKPS09');
UPDATE iksys.a1 SET enable_delete = true WHERE object_name IN ('PKPREJ2ZAD', 'PKPREJ3', 'PKPREJ4');

-- The orders' headers (OR01 own, OR02 outside): the currency, its rate date and table clearing or
-- looking up the rate, the contractor refused when blocked for bookkeeping, the receiver read from a
-- scanned staff badge.
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('OR01', 'zlepr', false), ('OR01', 'id_kontr_perso', true), ('OR01', 'id_ks_waluta', true), ('OR01', 'data_kurs', true),
    ('OR01', 'nr_tabeli', true), ('OR01', 'kurs', false), ('OR01', 'id_mg_zam_rejestry', false),
    ('OR02', 'id_ks_waluta', true), ('OR02', 'data_kurs', true), ('OR02', 'nr_tabeli', true), ('OR02', 'kurs', false),
    ('OR02', 'os_odbierajaca', true), ('OR02', 'id_mg_zam_rejestry', false);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS data_kurs date, ADD COLUMN IF NOT EXISTS nr_tabeli smallint;
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_ks_waluta bigint, ADD COLUMN IF NOT EXISTS data_kurs date,
    ADD COLUMN IF NOT EXISTS nr_tabeli smallint, ADD COLUMN IF NOT EXISTS kurs numeric(12,4), ADD COLUMN IF NOT EXISTS os_odbierajaca text,
    ADD COLUMN IF NOT EXISTS id_mg_zam_rejestry bigint;
-- A register: its sales register (mg_rejestry: in currency or not, net or gross prices) and whether
-- its lines convert units (OR02.A00, OR01SPEC.A01, OR02SPEC.A01).
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS id_mg_rejestry bigint, ADD COLUMN IF NOT EXISTS mg_jmiar_przel boolean;
ALTER TABLE mg_rejestry ADD COLUMN IF NOT EXISTS b_waluty boolean, ADD COLUMN IF NOT EXISTS netto_brutto char(1);
-- A currency's rate of the given day and table (OR01_nr_tabeli, OR02_nr_tabeli); NULL when the table
-- holds none.
CREATE OR REPLACE FUNCTION iksys.kurs_walut(_id bigint, _data date, _nr_tab smallint, _kurs numeric) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT kurs FROM ks_waluta_kurs WHERE id_ks_waluta = _id AND data_kurs = _data AND nr_tabeli = _nr_tab ORDER BY id DESC LIMIT 1
$$;

-- An own order's lines (OR01SPEC) open below the order chosen on OR01 (their rules read the order as
-- their master): the sums drawn beside the grid, the price after the margin at save, the unit
-- conversion, the name giving a unit and VAT rate, the price in currency by the order's rate.
UPDATE iksys.a1 SET _where = 'id_mg_zam_wlasne = :MASTER.id', _order_by = 'lporz, id', av_algor = true WHERE object_name = 'OR01SPEC';
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('OR01SPEC', 'id_mg_zam_wlasne', false), ('OR01SPEC', 'lporz', false), ('OR01SPEC', 'nazwa', true), ('OR01SPEC', 'id_mg_jmiar', false),
    ('OR01SPEC', 'id_sl_vat', false), ('OR01SPEC', 'ilosc', true), ('OR01SPEC', 'id_mg_przeliczniki', true), ('OR01SPEC', 'ilosc_przel', true),
    ('OR01SPEC', 'cena0', false), ('OR01SPEC', 'cena0w', false), ('OR01SPEC', 'p_cena0', true), ('OR01SPEC', 'p_cena0w', true),
    ('OR01SPEC', 'pr_marzy', false), ('OR01SPEC', 'cena1w', true);
-- A line already delivered has a warehouse document line (OR01SPEC.A06, A11).
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_zam_wlasne_poz bigint;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS nazwa text, ADD COLUMN IF NOT EXISTS p_cena0 numeric(14,4), ADD COLUMN IF NOT EXISTS p_cena0w numeric(14,4),
    ADD COLUMN IF NOT EXISTS info1 text, ADD COLUMN IF NOT EXISTS info2 text;
-- OR01SPEC's net/gross query joins the sales register by this name (OR02SPEC's by id_mg_rejestry).
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS id_mg_zam_rejestry bigint;
-- An own order's prices after its lines' margins (OR01's and OR01SPEC's saves, for the order or the
-- one line): cena2 and cena2w are cena0 and cena0w less the line's margin, as OR01SPEC.A10 writes them;
-- the number of lines priced.
CREATE SCHEMA IF NOT EXISTS zam;
CREATE OR REPLACE FUNCTION zam.zam_wlasne_cena(_id_mg_zam bigint, _id_mg_zam_poz bigint) RETURNS integer LANGUAGE sql AS $$
    WITH u AS (UPDATE mg_zam_wlasne_poz SET
        cena2 = CASE WHEN coalesce(pr_marzy, 0) <> 0 THEN round(cena0 - cena0 * pr_marzy / 100.00, 2) ELSE cena0 END,
        cena2w = CASE WHEN coalesce(pr_marzy, 0) <> 0 THEN round(cena0w - cena0w * pr_marzy / 100.00, 2) ELSE cena0w END
    WHERE id_mg_zam_wlasne = _id_mg_zam OR id = _id_mg_zam_poz RETURNING 1)
    SELECT count(*)::integer FROM u
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1OR01SPEC', 'ToolButton', 'Pozycje zamówienia', 'OpenSpec', 'OR01D|OR01SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR01', NULL, 'M1OR01SPEC', 20), ('OR01D', NULL, 'OR01SPEC', 1);

-- An outside order's lines (OR02SPEC) open below the order chosen on OR02: the price after the
-- discount at save, the refusals to change or delete a line already delivered or passed on to an own
-- order (and, for the firms whose production orders have statuses, a line of an order in status 5
-- or 16), the price from the cost price and margin, the price in currency by the order's rate, the
-- unit conversion. Adding stays off: the add routine (A02) runs zam.zam_obce_analiza, whose work no
-- caller shows.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OR02SPEC', 'Pozycje zamówień obcych', 'id', 'mg_zam_obce_poz', 'id_mg_zam_obce = :MASTER.id', 'lporz, id', false, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1 WHERE object_name = 'OR02SPEC';
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('OR02SPEC', 'id_mg_zam_obce', false), ('OR02SPEC', 'lporz', false), ('OR02SPEC', 'id_mg_slin', false), ('OR02SPEC', 'nazwa', false),
    ('OR02SPEC', 'id_mg_magazyny', false), ('OR02SPEC', 'id_mg_jmiar', false), ('OR02SPEC', 'id_sl_vat', false),
    ('OR02SPEC', 'ilosc', true), ('OR02SPEC', 'id_mg_przeliczniki', false), ('OR02SPEC', 'ilosc_przel', true),
    ('OR02SPEC', 'cena_obl', true), ('OR02SPEC', 'marza', true), ('OR02SPEC', 'cena1', true), ('OR02SPEC', 'cena1w', true),
    ('OR02SPEC', 'pr_rabatu', true), ('OR02SPEC', 'cena2', false), ('OR02SPEC', 'cena2w', false);
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint,
    ADD COLUMN IF NOT EXISTS id_mg_jmiar bigint, ADD COLUMN IF NOT EXISTS id_sl_vat bigint, ADD COLUMN IF NOT EXISTS id_mg_przeliczniki bigint,
    ADD COLUMN IF NOT EXISTS ilosc_przel numeric(14,4), ADD COLUMN IF NOT EXISTS cena_obl numeric(14,4), ADD COLUMN IF NOT EXISTS marza numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena1 numeric(14,4), ADD COLUMN IF NOT EXISTS cena1w numeric(14,4), ADD COLUMN IF NOT EXISTS pr_rabatu numeric(14,2),
    ADD COLUMN IF NOT EXISTS cena2w numeric(14,4);
-- A line delivered (a warehouse document line) or passed on to an own order's line (OR02SPEC.A06, A11).
ALTER TABLE mg_velsavik_pozycje ADD COLUMN IF NOT EXISTS id_mg_zam_obce_poz bigint;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS id_mg_zam_obce_poz bigint;
-- An outside order's status (icolor2), named by the firm dictionary ZAMSTATUS (parametr: the status).
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS icolor2 smallint;
ALTER TABLE firma_slownik_poz ADD COLUMN IF NOT EXISTS parametr text;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1OR02SPEC', 'ToolButton', 'Pozycje zamówienia', 'OpenSpec', 'OR02SPECD|OR02SPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR02', NULL, 'M1OR02SPEC', 20), ('OR02SPECD', NULL, 'OR02SPEC', 1);

-- An outside order's advances (OR02ZAL, mg_zam_zaliczki: the payments taken as its advance) below the
-- order on OR02; after one is deleted its counters are refreshed (A12).
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OR02ZAL', 'Zaliczki zamówienia', 'id, id_mg_zam_obce, id_ks_kasa_poz, id_ks_bank_poz', 'mg_zam_zaliczki', 'id_mg_zam_obce = :MASTER.id', 'id', false, false, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, c.lp, c.name, c.name, 'TextBox' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'OR02ZAL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('M1OR02ZAL', 'ToolButton', 'Zaliczki zamówienia', 'OpenSpec', 'OR02ZALD|OR02ZAL');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR02', NULL, 'M1OR02ZAL', 21), ('OR02ZALD', NULL, 'OR02ZAL', 1);

-- A repair order's outside orders (OR02NAP: the orders of parts for the repair chosen on N1's NN01)
-- and their lines (OR02NAPSPEC) below them: the currency columns shown as the repair's register
-- keeps currencies, editing only an order of status 1 and nothing once the repair is invoiced, the
-- line's price after the discount at save and its field rules (margin, currency, discount).
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_kontr_perso bigint;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('OR02NAP', 'Zamówienia obce do zlecenia', 'id', 'mg_zam_obce', 'id_na_zlec_naprawy = :MASTER.id', 'id', false, true, false, true, 'TBSTD,TBOR02NAP'),
    ('OR02NAPSPEC', 'Pozycje zamówienia obcego do zlecenia', 'id', 'mg_zam_obce_poz', 'id_mg_zam_obce = :MASTER.id', 'lporz, id', false, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1 WHERE object_name IN ('OR02NAP', 'OR02NAPSPEC');
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('OR02NAP', 'id_na_zlec_naprawy', false), ('OR02NAP', 'status', false), ('OR02NAP', 'id_kontr_perso', false), ('OR02NAP', 'id_mg_zam_rejestry', false),
    ('OR02NAP', 'id_ks_waluta', true), ('OR02NAP', 'data_kurs', true), ('OR02NAP', 'nr_tabeli', true), ('OR02NAP', 'kurs', false),
    ('OR02NAPSPEC', 'id_mg_zam_obce', false), ('OR02NAPSPEC', 'lporz', false), ('OR02NAPSPEC', 'nazwa', false), ('OR02NAPSPEC', 'ilosc', false),
    ('OR02NAPSPEC', 'cena_obl', false), ('OR02NAPSPEC', 'marza', true), ('OR02NAPSPEC', 'cena1', true), ('OR02NAPSPEC', 'cena1w', true),
    ('OR02NAPSPEC', 'pr_rabatu', true), ('OR02NAPSPEC', 'cena2', false), ('OR02NAPSPEC', 'cena2w', false);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('M1OR02NAP', 'ToolButton', 'Zamówienia obce do zlecenia', 'OpenSpec', 'OR02NAPD|OR02NAP'),
    ('M1OR02NAPSPEC', 'ToolButton', 'Pozycje zamówienia', 'OpenSpec', 'OR02NAPSPECD|OR02NAPSPEC');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBNN01', NULL, 'M1OR02NAP', 10), ('OR02NAPD', NULL, 'OR02NAP', 1), ('TBOR02NAP', NULL, 'M1OR02NAPSPEC', 1), ('OR02NAPSPECD', NULL, 'OR02NAPSPEC', 1);

-- The cars (PKPREJ5, sam_pojazdy) with, below the chosen car, its trips of the month (PKPREJ5A: the
-- rate per km of the car's rate name on the trip's date, the distance of a named route, the value at
-- save, the sums to date drawn beside the grid) and its costs (PKPREJ6: a purchase invoice's amounts,
-- the gross of net and VAT), both refusing a car no longer used and a date outside the module's
-- month, and the year's trips and costs (PKPREJ5AW, PKPREJ6W).
CREATE TABLE IF NOT EXISTS sam_pojazdy (id bigserial PRIMARY KEY, nr_rejestracyjny text, opis text, nazwa_stawki text, blokada boolean);
CREATE TABLE IF NOT EXISTS sam_stawki (id bigserial PRIMARY KEY, nazwa text, d_od date, stawka numeric(10,4));
CREATE TABLE IF NOT EXISTS sam_trasy (id bigserial PRIMARY KEY, id_sam_pojazdy bigint REFERENCES sam_pojazdy (id), rok smallint, mc smallint,
    data date, trasa text, odleglosc numeric(10,2), stawka numeric(10,4), wartosc numeric(14,2));
CREATE TABLE IF NOT EXISTS sam_koszty (id bigserial PRIMARY KEY, id_sam_pojazdy bigint REFERENCES sam_pojazdy (id), rok smallint, mc smallint,
    data date, id_ks_faz bigint, dokument text, netto numeric(14,2), vat numeric(14,2), brutto numeric(14,2), opis text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PKPREJ5', 'Samochody', 'id', 'sam_pojazdy', NULL, 'nr_rejestracyjny, id', true, true, true, true, 'TBSTD,TBPKPREJ5'),
    ('PKPREJ5A', 'Przejazdy samochodu', 'id', 'sam_trasy', 'id_sam_pojazdy = :MASTER.id', 'data, id', true, true, true, true, 'TBSTD'),
    ('PKPREJ5AW', 'Przejazdy samochodu w roku', 'id', 'sam_trasy', 'id_sam_pojazdy = :MASTER.id', 'data, id', false, false, false, true, NULL),
    ('PKPREJ6', 'Koszty samochodu', 'id', 'sam_koszty', 'id_sam_pojazdy = :MASTER.id', 'data, id', true, true, true, true, 'TBSTD'),
    ('PKPREJ6W', 'Koszty samochodu w roku', 'id', 'sam_koszty', 'id_sam_pojazdy = :MASTER.id', 'data, id', false, false, false, true, NULL);
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1
WHERE object_name IN ('PKPREJ5', 'PKPREJ5A', 'PKPREJ5AW', 'PKPREJ6', 'PKPREJ6W');
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('PKPREJ5', 'nr_rejestracyjny', false), ('PKPREJ5', 'opis', false), ('PKPREJ5', 'nazwa_stawki', false), ('PKPREJ5', 'blokada', false),
    ('PKPREJ5A', 'id_sam_pojazdy', false), ('PKPREJ5A', 'data', true), ('PKPREJ5A', 'trasa', true), ('PKPREJ5A', 'odleglosc', true),
    ('PKPREJ5A', 'stawka', false), ('PKPREJ5A', 'wartosc', false),
    ('PKPREJ5AW', 'data', false), ('PKPREJ5AW', 'trasa', false), ('PKPREJ5AW', 'odleglosc', false), ('PKPREJ5AW', 'wartosc', false),
    ('PKPREJ6', 'id_sam_pojazdy', false), ('PKPREJ6', 'data', true), ('PKPREJ6', 'id_ks_faz', true), ('PKPREJ6', 'dokument', false),
    ('PKPREJ6', 'netto', true), ('PKPREJ6', 'vat', true), ('PKPREJ6', 'brutto', false), ('PKPREJ6', 'opis', false),
    ('PKPREJ6W', 'data', false), ('PKPREJ6W', 'dokument', false), ('PKPREJ6W', 'netto', false), ('PKPREJ6W', 'vat', false), ('PKPREJ6W', 'brutto', false);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('MMPKPREJ5', 'MenuItem', 'Samochody', 'OpenTab', 'TABPKPREJ5|'),
    ('M1PKPREJ5A', 'ToolButton', 'Przejazdy', 'OpenSpec', 'PKPREJ5AD|PKPREJ5A'),
    ('M1PKPREJ6', 'ToolButton', 'Koszty', 'OpenSpec', 'PKPREJ6D|PKPREJ6'),
    ('M1PKPREJ5AW', 'ToolButton', 'Przejazdy w roku', 'OpenSpec', 'PKPREJ5AWD|PKPREJ5AW'),
    ('M1PKPREJ6W', 'ToolButton', 'Koszty w roku', 'OpenSpec', 'PKPREJ6WD|PKPREJ6W');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1TRANS', 'MMPKPREJ5', 60), ('TABPKPREJ5', NULL, 'PKPREJ5', 1),
    ('TBPKPREJ5', NULL, 'M1PKPREJ5A', 1), ('TBPKPREJ5', NULL, 'M1PKPREJ6', 2), ('TBPKPREJ5', NULL, 'M1PKPREJ5AW', 3), ('TBPKPREJ5', NULL, 'M1PKPREJ6W', 4),
    ('PKPREJ5AD', NULL, 'PKPREJ5A', 1), ('PKPREJ6D', NULL, 'PKPREJ6', 1), ('PKPREJ5AWD', NULL, 'PKPREJ5AW', 1), ('PKPREJ6WD', NULL, 'PKPREJ6W', 1);

-- The operators' working time (PKPOPERATOR, zallelor_operator): the hours of a shift counted from its
-- start and end (past midnight too), a warning at save when the overtime or the hazardous hours
-- exceed the hours worked.
CREATE TABLE IF NOT EXISTS zallelor_operator (id bigserial PRIMARY KEY, id_ka_perso bigint, data date, godz_od time, godz_do time,
    godz_ilosc interval, godz_nad_ilosc interval, godz_nad_50 interval, godz_szk_ilosc interval, godz_szk_sw interval);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PKPOPERATOR', 'Czas pracy operatorów', 'id', 'zallelor_operator', 'data, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT id, 1, 'id', 'id', 'TextBox' FROM iksys.a1 WHERE object_name = 'PKPOPERATOR';
INSERT INTO m1_cols (panel, name, cv) VALUES
    ('PKPOPERATOR', 'id_ka_perso', false), ('PKPOPERATOR', 'data', false), ('PKPOPERATOR', 'godz_od', true), ('PKPOPERATOR', 'godz_do', true),
    ('PKPOPERATOR', 'godz_ilosc', false), ('PKPOPERATOR', 'godz_nad_ilosc', false), ('PKPOPERATOR', 'godz_nad_50', false),
    ('PKPOPERATOR', 'godz_szk_ilosc', false), ('PKPOPERATOR', 'godz_szk_sw', false);
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES ('MMPKPOPERATOR', 'MenuItem', 'Czas pracy operatorów', 'OpenTab', 'TABPKPOPERATOR|');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1TRANS', 'MMPKPOPERATOR', 61), ('TABPKPOPERATOR', NULL, 'PKPOPERATOR', 1);

-- m1_kolumny_paneli(): the columns listed in the temporary table m1_cols (panel, name, cv, ord) added to their
-- panels' queries and grids where a panel lacks them (after its other columns, in the list's order), their column
-- scripts (cv) on; the list is then dropped. Used by this file and the later M1 files that add columns.
CREATE OR REPLACE FUNCTION m1_kolumny_paneli() RETURNS void LANGUAGE plpgsql AS $f$
BEGIN
    UPDATE iksys.a1 a SET _select = a._select || x.cols FROM (
        SELECT c.panel, string_agg(', ' || c.name, '' ORDER BY c.ord) cols FROM m1_cols c JOIN iksys.a1 p ON p.object_name = c.panel
        WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = p.id AND mapping_name = c.name) GROUP BY c.panel) x
    WHERE a.object_name = x.panel;
    INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, cv_algor)
    SELECT p.id, 100 + c.ord, c.name, c.name, 'TextBox', c.cv FROM m1_cols c JOIN iksys.a1 p ON p.object_name = c.panel
    WHERE NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = p.id AND mapping_name = c.name);
    UPDATE iksys.a2 SET cv_algor = true FROM m1_cols c JOIN iksys.a1 p ON p.object_name = c.panel
    WHERE a2.id_a1 = p.id AND a2.mapping_name = c.name AND c.cv;
    DROP TABLE m1_cols;
END $f$;
SELECT m1_kolumny_paneli();
