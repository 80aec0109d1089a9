-- Part 017 (report M1): what the M1 reports started from their items read and the schema lacked, and the items of the
-- reports whose class holds too little to print.

-- v_mg_obroty_analiza: the sales lines analysed by FASA01, FASA01CN, FASK01, FASK02, FASNIP, FASR01-04 and FASF01 (their
-- parameter forms filter it by the same names): a line of a sale document (mg_velsavik_pozycje of an mg_velsavik on an invoice or a
-- sales register) with its
-- item, unit (jmiar2 the line's conversion unit), quantities, prices (cena0 purchase, cena1 list, cena2n/cena2b the sale
-- price net and gross, worked from the line's cena2 as its invoice or register states it, netto_brutto 'B' gross; cena2wn/
-- cena2wb the same of the currency price cena2w), VAT rate, register, warehouse, document kind and operation, the invoice
-- (number, kind, dates, payment method, agent, order, receipt) and its buyer, and the sale's period (the invoice's, else
-- the document's). Columns no caller sources stay NULL: the correction amounts k_*, the receiver and supplier naz_odb,
-- adres_odb, naz_dos, and blok_raport (which registers a report leaves out).
-- written from its callers: 017 IxvaVan/FASA01.cs, FASA01.A90.cs, FASK01.A90.cs, FASNIP.cs, FASR01.A90.cs, FASR02.cs, FASF01.A90.cs,
-- MgAkcyzaNc/FASA01CN.cs, MgZestfakt/FASK02.A90.cs, FASR03.cs, FASR04.cs
CREATE OR REPLACE VIEW v_mg_obroty_analiza AS
SELECT v.opera, r.rejestr, r.nazwa AS rej_nazwa, m.magazyn, d.typdo, v.numer, v.data, v.konto, p.lporz,
       s.indek, coalesce(p.nazwa2, s.nazwa) AS nazwa, p.nazwa2 AS nazwa_poz, j.jmiar, j2.jmiar AS jmiar2, g.kods AS grup, s.kod_cn,
       p.ilosc, p.ilosc_przel, p.cena0, p.cena1, p.pr_rabatu, vat.st_vat, vat.st_vat_n, f.netto_brutto,
       CASE WHEN nb.b THEN round(p.cena2 * 100 / (100 + coalesce(vat.st_vat_n, 0)), 2) ELSE p.cena2 END AS cena2n,
       CASE WHEN nb.b THEN p.cena2 ELSE round(p.cena2 * (100 + coalesce(vat.st_vat_n, 0)) / 100, 2) END AS cena2b,
       CASE WHEN nb.b THEN round(p.cena2w * 100 / (100 + coalesce(vat.st_vat_n, 0)), 2) ELSE p.cena2w END AS cena2wn,
       CASE WHEN nb.b THEN p.cena2w ELSE round(p.cena2w * (100 + coalesce(vat.st_vat_n, 0)) / 100, 2) END AS cena2wb,
       NULL::numeric AS k_cena1, NULL::numeric AS k_vat, NULL::numeric AS k_cena2, NULL::numeric AS k_cena1w, NULL::numeric AS k_cena2w,
       f.nr_faktury, f.rodzaj, f.d_dowodu, f.term_p, f.d_vat, f.d_sprzedazy, f.tekst1, f.opis AS spr_opis, sp.spzap, w.symbw,
       coalesce(f.nr_paragonu, v.nr_paragonu) AS nr_paragonu, a.nr_akwiz, a.opis AS naz_akwiz, z.nr_zlece AS zlec,
       k.nip, k.skrot AS naz_kon, k.miejsce AS miejsce_kon, concat_ws(' ', k.ulica, k.kod, k.poczta) AS adres_kon,
       NULL::text AS naz_odb, NULL::text AS adres_odb, NULL::text AS naz_dos, NULL::smallint AS blok_raport,
       coalesce(f.rok_kal, v.rok_kal) AS spr_rok_kal, coalesce(f.mc_kal, v.mc_kal) AS spr_mc_kal, coalesce(f.ksiegi, v.ksiegi) AS spr_ksiegi
FROM mg_velsavik_pozycje p
JOIN mg_velsavik v ON v.id = p.id_mg_velsavik
LEFT JOIN mg_sprzedaz f ON f.id = v.id_mg_sprzedaz
LEFT JOIN mg_rejestry r ON r.id = coalesce(f.id_mg_rejestry, v.id_mg_rejestry)
LEFT JOIN mg_magazyny m ON m.id = v.id_mg_magazyny
LEFT JOIN mg_dowody d ON d.id = v.id_mg_dowody
LEFT JOIN mg_slin s ON s.id = p.id_mg_slin
LEFT JOIN mg_grupy g ON g.id = s.id_mg_grupy
LEFT JOIN mg_jmiar j ON j.id = p.id_mg_jmiar
LEFT JOIN mg_przeliczniki pr ON pr.id = p.id_mg_przeliczniki
LEFT JOIN mg_jmiar j2 ON j2.id = pr.id_mg_jmiar
LEFT JOIN sl_vat vat ON vat.id = p.id_sl_vat
LEFT JOIN mg_spzap sp ON sp.id = f.id_mg_spzap
LEFT JOIN ks_waluta w ON w.id = f.id_ks_waluta
LEFT JOIN sl_akwiz a ON a.id = coalesce(f.id_sl_akwiz, v.id_sl_akwiz)
LEFT JOIN sl_zlece z ON z.id = coalesce(f.id_sl_zlece, v.id_sl_zlece)
LEFT JOIN kontr_perso kp ON kp.id = coalesce(f.id_kontr_perso, v.id_kontr_perso)
LEFT JOIN kontr k ON k.id = kp.id_kontr
CROSS JOIN LATERAL (SELECT coalesce(f.netto_brutto, r.netto_brutto, 'N') = 'B' AS b) nb
WHERE v.id_mg_sprzedaz IS NOT NULL OR v.id_mg_rejestry IS NOT NULL;

-- mg_zam_wlasne_nadruki: an own order's imprints, printed by the order forms ZAMFORMULARZ, ZAMFORMULARZV2 and V3 in their
-- blocks A/B/C (pozycja) in order (lporz) at a margin, font size, bold/italic/underline and colour "R;G;B".
-- written from its callers: 017 ZamFormularz/ZAMFORMULARZV2.cs, ZAMFORMULARZV3.cs, ZamFormularz.cs
CREATE TABLE IF NOT EXISTS mg_zam_wlasne_nadruki (id bigserial PRIMARY KEY, id_mg_zam_wlasne bigint, pozycja text, lporz integer,
    margines integer, font integer, nadruk text, bold boolean, italic boolean, underline boolean, kolor text);

-- Columns the shipped reports read, as they use them:
-- a package's new number on a delivery (BPRR06KSPECDRUK2EN, 3, 3EN, 3R: coalesce(ws.paczkanr_new, p.paczkanr));
ALTER TABLE kraty.kr_wysylki_spec ADD COLUMN IF NOT EXISTS paczkanr_new integer;
-- a package's weight (BPRR06KSPECDRUK3R, BPRR08DRUK2); a gratings order's project and drawing number (BPRR06KSPECDRUK3R),
-- its customer (BPRR08DRUK2, BPRR06DRUK5: kontr_perso by zlepr) and whether its prints show the customer's line numbers; the customer's line number, the warehouse, length and width
-- of an order's grating and the customer's line number and order of its extra (a package line's order is its grating's
-- or its extra's, coalesce(zs.id_kr_zlec, zd.id_kr_zlec)).
ALTER TABLE kraty.kr_paczki ADD COLUMN IF NOT EXISTS ciezar numeric, ADD COLUMN IF NOT EXISTS waga numeric;
ALTER TABLE kraty.kr_zlec ADD COLUMN IF NOT EXISTS projekt text, ADD COLUMN IF NOT EXISTS nr_rysunku text,
    ADD COLUMN IF NOT EXISTS id_kontr_perso bigint, ADD COLUMN IF NOT EXISTS zlepr text, ADD COLUMN IF NOT EXISTS dru_poz_kontrah boolean;
ALTER TABLE kraty.kr_zlec_spec ADD COLUMN IF NOT EXISTS poz_kontrah text, ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint,
    ADD COLUMN IF NOT EXISTS dlugl numeric, ADD COLUMN IF NOT EXISTS szerb numeric;
ALTER TABLE kraty.kr_zlec_dodatki ADD COLUMN IF NOT EXISTS id_kr_zlec bigint, ADD COLUMN IF NOT EXISTS poz_kontrah_d text;
-- an own order's payment method and due date, delivery date, transport, month, confirmation and kind, a line's note
-- (ZAMFORMULARZV2, V3); the transport is only joined (its columns no caller reads);
ALTER TABLE mg_zam_wlasne ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS term_p date,
    ADD COLUMN IF NOT EXISTS d_realizacji date, ADD COLUMN IF NOT EXISTS id_mg_zam_transport bigint, ADD COLUMN IF NOT EXISTS mc_kal integer,
    ADD COLUMN IF NOT EXISTS potwierdzone boolean, ADD COLUMN IF NOT EXISTS rodzaj text;
ALTER TABLE mg_zam_wlasne_poz ADD COLUMN IF NOT EXISTS opis text;
CREATE TABLE IF NOT EXISTS mg_zam_transport (id bigserial PRIMARY KEY);
-- the item of a kind of work clothing (HRODZIEZPRZET);
ALTER TABLE ka_wyposazenie_rodzaj ADD COLUMN IF NOT EXISTS indek text;
-- a serial numbers' range's description (KONTRAB);
ALTER TABLE mg_serie ADD COLUMN IF NOT EXISTS opis text;
-- a warehouse document kind's flags: a cost document (MGDOWMAGKONTO, MYSTANY for MGPRSTANZ), the sign it takes in the
-- stock's quantity (MGEWID, MGRDOW through MYSTANY2: opera * coalesce(opera_ks, 1)), the G-01 and chosen-items columns
-- it counts in ('1', '2', ... matched by MGG01's and MGZESWIND's ~ '1');
ALTER TABLE mg_dowody ADD COLUMN IF NOT EXISTS koszt boolean, ADD COLUMN IF NOT EXISTS opera_ks smallint,
    ADD COLUMN IF NOT EXISTS nr_kol_g01 text, ADD COLUMN IF NOT EXISTS nr_kol_zwa text;
-- a parking takings' calendar period (MGSTREFAZZ) and a parking meter's place (WPLATPARZ).
ALTER TABLE mg_wpl_park ADD COLUMN IF NOT EXISTS rok_kal integer, ADD COLUMN IF NOT EXISTS mc_kal integer;
ALTER TABLE mg_parkomaty ADD COLUMN IF NOT EXISTS lokalizacja text;
-- A sale line's second-car and civil-contract marks are flags (ZAPISZPOZYCJE binds them ::bool; MGSTREFAAM and MGSTREFAON
-- test them).
ALTER TABLE mg_velsavik_pozycje ALTER COLUMN drugi_sam TYPE boolean USING nullif(drugi_sam, '')::boolean,
    ALTER COLUMN um_cyw TYPE boolean USING nullif(um_cyw, '')::boolean;

-- Reports whose class holds too little to print ship no item (README, M1 reports): BMR02DRU3 and MGSTANZKUM (an Init
-- only), BSR01KPO and HRODZIEZ (a query only), MGDOWODYMAG, LISTYPACZEK and BOR01REZDRU (a query and a header, no lines),
-- MGEWID3 (lines and totals, no query), MR01ILOSCIOWY (lines reading the settings its lost query reads).
DELETE FROM iksys.a6 WHERE object_name IN ('M1BMR02DRU3', 'M1MGSTANZKUM', 'M1BSR01KPO', 'M1HRODZIEZ', 'M1MGDOWODYMAG',
    'M1LISTYPACZEK', 'M1BOR01REZDRU', 'M1MGEWID3', 'M1MR01ILOSCIOWY');
DELETE FROM iksys.a7 WHERE object_name IN ('M1BMR02DRU3', 'M1MGSTANZKUM', 'M1BSR01KPO', 'M1HRODZIEZ', 'M1MGDOWODYMAG',
    'M1LISTYPACZEK', 'M1BOR01REZDRU', 'M1MGEWID3', 'M1MR01ILOSCIOWY');
