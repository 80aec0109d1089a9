-- Parts 004, 009, 011, 012, 014, 017-020 (B1, N1, S1, W1 and the vehicle reports on B1's panels): what their shipped
-- report items read.

-- Columns the reports read and their tables lacked.
-- DIOBROTY (B1PLANOBROTY): an execution line's document kind and its posting.
ALTER TABLE ks_planobroty ADD COLUMN IF NOT EXISTS id_sl_sd bigint, ADD COLUMN IF NOT EXISTS id_ks_dekret bigint;
-- KARTYDR01 (PKPS09): a road card's period and its overtime, harmful, duty and night hours from and to.
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS mc smallint,
    ADD COLUMN IF NOT EXISTS godz_nad_od time, ADD COLUMN IF NOT EXISTS godz_nad_do time,
    ADD COLUMN IF NOT EXISTS godz_szk_od time, ADD COLUMN IF NOT EXISTS godz_szk_do time,
    ADD COLUMN IF NOT EXISTS godz_dyz_od time, ADD COLUMN IF NOT EXISTS godz_dyz_do time,
    ADD COLUMN IF NOT EXISTS godz_noc_od time, ADD COLUMN IF NOT EXISTS godz_noc_do time;
-- SITLIMITY2, SITPALIWO2: a card's fuel at the start, filled, at the end and handed back, and the heating fuel's.
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS paliwo_poczatek numeric(14,2), ADD COLUMN IF NOT EXISTS paliwo_tankowane numeric(14,2),
    ADD COLUMN IF NOT EXISTS paliwo_koniec numeric(14,2), ADD COLUMN IF NOT EXISTS paliwo_zdane numeric(14,2),
    ADD COLUMN IF NOT EXISTS paliwo_og_tankowane numeric(14,2), ADD COLUMN IF NOT EXISTS paliwo_og_zdane numeric(14,2);
-- SITKONTOAUTO2: a card line's account.
ALTER TABLE zallelor_karty_drogowe_spec ADD COLUMN IF NOT EXISTS konto text;
-- SITLIMITY2, SITPALIWO2, SITPALIWOT: a vehicle's fuels, its standard use per hour and per 100 km, its department and
-- group (the codes of the firm's dictionaries PKPDZIAL and PKPGRUPA).
ALTER TABLE zallelor_slurz ADD COLUMN IF NOT EXISTS rodz_paliwa text, ADD COLUMN IF NOT EXISTS rodz_paliwa2 text,
    ADD COLUMN IF NOT EXISTS sr_zuz_pal_godz numeric(14,2), ADD COLUMN IF NOT EXISTS sr_zuz_pal numeric(14,2),
    ADD COLUMN IF NOT EXISTS grupa_dzial text, ADD COLUMN IF NOT EXISTS grupa_urz text;
-- BUDZETWP2: an analytic's account (its task's code as printed).
ALTER TABLE sl_subanal ADD COLUMN IF NOT EXISTS konto_4 text;
-- The parameter lists of PKPGODZPR (the daily reports' groups by register and name), SITGODZPR, SITPALIWO and SITSPRZET (the
-- road cards' groups by name) and SITSPRZEDAZ2 (the users who added road cards: the card keeps who added it).
ALTER TABLE zallelor_dzienne_grupy ADD COLUMN IF NOT EXISTS rejestr text, ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE zallelor_karty_grupy ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE zallelor_karty_drogowe ADD COLUMN IF NOT EXISTS osoba_add text DEFAULT current_user;
UPDATE iksys.a1 SET _select = _select || ', rejestr, nazwa' WHERE object_name = 'M1SLZALLELOR_DZIENNE_GRUPY';
UPDATE iksys.a1 SET _select = _select || ', nazwa' WHERE object_name = 'M1SLZALLELOR_KARTY_GRUPY';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G' FROM iksys.a1 a JOIN (VALUES ('M1SLZALLELOR_DZIENNE_GRUPY', 10, 'rejestr', 'Rejestr'),
    ('M1SLZALLELOR_DZIENNE_GRUPY', 11, 'nazwa', 'Nazwa'), ('M1SLZALLELOR_KARTY_GRUPY', 10, 'nazwa', 'Nazwa')) c (panel, lp, name, tekst) ON c.panel = a.object_name;
-- PRZYCHROZRCH (its parameter lists and selection): an asset document's purchase or sale invoice.
CREATE TABLE IF NOT EXISTS st_faktura (id bigserial PRIMARY KEY, id_st_stdow bigint, id_ks_faz bigint, id_mg_sprzedaz bigint);
-- NI03DRU02: a count sheet line's quantity on the cards.
ALTER TABLE na_asn_zc_poz ADD COLUMN IF NOT EXISTS i_kartotek numeric(14,3);
-- PLANAM1: the depreciation plan's rate.
ALTER TABLE st_plan ADD COLUMN IF NOT EXISTS stawka numeric;

-- BUDZETWP2 (and BUDZETWP2Z, BUDZETWP3, BUDZETW3): a budget state row's months (id_ks_planzsz, mc) with the month's plan
-- (kw_plan0) and execution (kw_wykon0). The state is kept per month (153): a month's own amounts are its state less the
-- previous month's, as budzet.sel_planzsz gives them.
CREATE OR REPLACE VIEW ks_planzsz_m AS
SELECT o.id AS id_ks_planzsz, o.mc, coalesce(o.kw_plan, 0) - coalesce(p.kw_plan, 0) AS kw_plan0,
       coalesce(o.kw_wyk, 0) - coalesce(p.kw_wyk, 0) AS kw_wykon0
FROM ks_planzsz o
LEFT JOIN ks_planzsz p ON (p.rok, p.mc, p.ksiegi) = (o.rok, o.mc - 1, o.ksiegi)
     AND (p.wersja, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8)
         IS NOT DISTINCT FROM (o.wersja, o.id_sl_obiekt, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8);
-- The task budget's execution and commitments by account 995 (its characters 5-10 the task), year and month at a date.
CREATE TABLE IF NOT EXISTS budzet.budzet_zadaniowy (id bigserial PRIMARY KEY, rok smallint, mc smallint, data date, konto_995 text,
    kwota_995 numeric(14,2), kwota_zobow numeric(14,2));

-- STKONTA: st.konta_kosztowe(year, month) spreads each asset's depreciation of the month (st_stam_m.rata of its book B
-- and tax P accounts) over its cost accounts of that month (st_koszt's konto and procent, entered on TR01K): each row
-- its share as b_wartosc and p_wartosc. An asset whose accounts stand at an earlier month keeps them: they are copied
-- into the month first.
CREATE OR REPLACE FUNCTION st.konta_kosztowe(_rok smallint, _mc smallint) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO st_koszt (id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc, konto1)
    SELECT k.id_st_stewi, k.konto, k.procent, k.rok_kal, k.mc_kal, _rok, _mc, k.konto1
    FROM st_koszt k
    JOIN (SELECT DISTINCT ON (id_st_stewi) id_st_stewi, rok, mc FROM st_koszt WHERE (rok, mc) < (_rok, _mc)
          ORDER BY id_st_stewi, rok DESC, mc DESC) l ON (l.id_st_stewi, l.rok, l.mc) = (k.id_st_stewi, k.rok, k.mc)
    WHERE NOT EXISTS (SELECT 1 FROM st_koszt n WHERE n.id_st_stewi = k.id_st_stewi AND (n.rok, n.mc) = (_rok, _mc));
    UPDATE st_koszt k SET
        b_wartosc = round(coalesce((SELECT sum(m.rata) FROM st_stam s JOIN st_stam_m m ON m.id_st_stam = s.id AND m.mc = _mc
                                    WHERE s.id_st_stewi = k.id_st_stewi AND s.rok = _rok AND s.typam = 'B'), 0) * coalesce(k.procent, 100) / 100, 2),
        p_wartosc = round(coalesce((SELECT sum(m.rata) FROM st_stam s JOIN st_stam_m m ON m.id_st_stam = s.id AND m.mc = _mc
                                    WHERE s.id_st_stewi = k.id_st_stewi AND s.rok = _rok AND s.typam = 'P'), 0) * coalesce(k.procent, 100) / 100, 2)
    WHERE (k.rok, k.mc) = (_rok, _mc);
END $$;

-- Items whose class holds too little to print: no entry routine, and none can be written from what it holds (README).
DELETE FROM iksys.a6 WHERE object_name IN ('M1SAMKOSZTY', 'M1SITKALKULACJA', 'M1SITOPERATORZY', 'M1SITSPRZET2', 'M1ZLECWARSZTAT2');
DELETE FROM iksys.a7 WHERE object_name IN ('M1SAMKOSZTY', 'M1SITKALKULACJA', 'M1SITOPERATORZY', 'M1SITSPRZET2', 'M1ZLECWARSZTAT2');
DELETE FROM iksys.raporty WHERE short_name = 'SITKALKULACJA' AND object_name = 'PKPS09';
