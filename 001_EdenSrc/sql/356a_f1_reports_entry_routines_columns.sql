-- Part 015 (F1 reports): the columns, views and tables F1's report items read that the schema lacked, and the
-- items of the reports that hold too little to print.

-- A purchase invoice's contract and order (RAPORTA3, RAPORTRAF3, RAPORTA10 read them as ks_faz.id_ks_umowy and
-- id_sl_zlece) and the person the fuel bought on it is counted to (RAPORTA11 joins id_kontr_perso_zal to kontr_perso).
ALTER TABLE ks_faz ADD COLUMN IF NOT EXISTS id_ks_umowy bigint, ADD COLUMN IF NOT EXISTS id_sl_zlece bigint,
    ADD COLUMN IF NOT EXISTS id_kontr_perso_zal bigint;

-- An advance with the cash line that paid it out (152) also carries that line's place in its report (pozyc) and the
-- amount settled (kw_roz, its settlements' sum), by which RAPORTA6 lists it as settled ('*') or not ('-').
CREATE OR REPLACE VIEW v_zaliczka AS
SELECT z.id, z.nr_zal, z.rok, z.ksiegi, z.rodz, z.id_kontr_perso, z.d_pobrania, z.kwota, z.id_ks_waluta, z.kwotaw, z.anul, z.stala,
       z.kods, z.nr_rap, z.sd, z.ndowo, p.id AS id_ks_kasa_poz, CASE WHEN r.kw_roz >= z.kwota THEN '*' ELSE '-' END AS status,
       r.kw_roz, p.pozrap AS pozyc
FROM ks_zaliczka z
LEFT JOIN LATERAL (SELECT p.id, p.pozrap FROM ks_kasa_poz p JOIN ks_kasa k ON k.id = p.id_ks_kasa JOIN sl_kasa s ON s.id = k.id_sl_kasa
                   JOIN sl_sd d ON d.id = p.id_sl_sd
                   WHERE s.kods = z.kods AND k.nr_rap = z.nr_rap AND d.sd = z.sd AND p.ndowo = z.ndowo ORDER BY p.id LIMIT 1) p ON true
LEFT JOIN LATERAL (SELECT sum(kwota) AS kw_roz FROM ks_zaliczka_roz WHERE id_ks_zaliczka = z.id) r ON true;

-- ZOISZL3's accounts through the mask of its parameter "Maska kumulacji konta np. ####..........##" (as BFR08DRU1 passes
-- an account's own as its mask): '#' keeps the account's character, any other takes its place, so the accounts alike
-- but in the masked places add up; no mask leaves the account as it is (what a named variant holds is shown nowhere).
-- The chart's group of accounts (roz_wyn, "Rozliczeniowe, Wynikowe") the statement may be limited to.
CREATE OR REPLACE FUNCTION konto_maska(konto text, wariant text, maska text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN coalesce(maska, '') = '' THEN konto
            ELSE (SELECT string_agg(CASE WHEN i > length(maska) OR substr(maska, i, 1) = '#' THEN substr(konto, i, 1) ELSE substr(maska, i, 1) END,
                                    '' ORDER BY i) FROM generate_series(1, length(konto)) i) END
$$;
ALTER TABLE ks_plan_kont ADD COLUMN IF NOT EXISTS roz_wyn text;

-- KARTAKALK's calculation: the accumulation levels kumul1-kumul6 (the places in an account where its sums break and
-- where its analytic parts are spaced) and the calculation's columns (ks_kalk_poz: column number, name, how it prints,
-- blocked ones left out).
ALTER TABLE ks_kalk_dekl ADD COLUMN IF NOT EXISTS kumul1 integer, ADD COLUMN IF NOT EXISTS kumul2 integer,
    ADD COLUMN IF NOT EXISTS kumul3 integer, ADD COLUMN IF NOT EXISTS kumul4 integer, ADD COLUMN IF NOT EXISTS kumul5 integer,
    ADD COLUMN IF NOT EXISTS kumul6 integer;
CREATE TABLE IF NOT EXISTS ks_kalk_poz (id bigserial PRIMARY KEY, id_ks_kalk_dekl bigint, kolum integer, nazwa text, druki integer,
    bloka boolean NOT NULL DEFAULT false);

-- An outside order's payment method, transport, payment days and the person taking it (ZAMOFORMULARZ on OR02).
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS id_mg_zam_transport bigint,
    ADD COLUMN IF NOT EXISTS dni_term_pl integer, ADD COLUMN IF NOT EXISTS os_przyjmujaca text;
CREATE TABLE IF NOT EXISTS mg_zam_transport (id bigserial PRIMARY KEY, opis text);

-- A foreign-currency bank account's prefix (BFR04DRU0W, BFR05DRU0W print it before the account's number).
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS prefix text;

-- BFR04DRU2 reads an interest note's copy number (ks_notaods.kopia) from FR04's rows.
UPDATE iksys.a1 SET _select = _select || ', kopia' WHERE object_name = 'FR04';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) + 1 FROM iksys.a2 WHERE id_a1 = a.id), 'kopia', 'kopia', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'FR04';

-- The VAT declaration's registers (ks_dekvat: the register rej_vat, its name and the date its version holds from), which
-- REJVATZAKUP's and REJVATZAKUPOLD's parameters offer.
CREATE TABLE IF NOT EXISTS ks_dekvat (id bigserial PRIMARY KEY, rej_vat text, nazwa text, data date);

-- A contract's year and kind and an organisational unit's description, by which RAPORTA3's and RAPORTRAF3's parameters list
-- the contracts and the units, typed on ZS08 and on Komórki organizacyjne (F1SLKOMORG).
ALTER TABLE ks_umowy ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS rodz text;
ALTER TABLE sl_kom_org ADD COLUMN IF NOT EXISTS opis text;
UPDATE iksys.a1 SET _select = _select || ', rok, rodz' WHERE object_name = 'ZS08';
UPDATE iksys.a1 SET _select = _select || ', opis' WHERE object_name = 'F1SLKOMORG';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, (SELECT max(lp) FROM iksys.a2 WHERE id_a1 = a.id) + c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(ARRAY['rok', 'rodz', 'opis']) WITH ORDINALITY c (name, lp)
WHERE (a.object_name, c.name) IN (('ZS08', 'rok'), ('ZS08', 'rodz'), ('F1SLKOMORG', 'opis'));

-- Reports that hold too little to print ship no item (README, F1 reports): no routine prints their rows or no piece
-- holds their query.
DELETE FROM iksys.a6 WHERE object_name IN ('F1RANALIZAPK', 'F1RANALIZAPKKAL', 'F1RNOTABUT', 'F1ROTWARCIEMCF1', 'F1RRAPKOSZM',
    'F1RROZSELECTKONTR', 'F1RSWTRANS', 'F1RZOISZL', 'F1RZOISZLWAL', 'F1RZOISZLWALD');
DELETE FROM iksys.a7 WHERE object_name IN ('F1RANALIZAPK', 'F1RANALIZAPKKAL', 'F1RNOTABUT', 'F1ROTWARCIEMCF1', 'F1RRAPKOSZM',
    'F1RROZSELECTKONTR', 'F1RSWTRANS', 'F1RZOISZL', 'F1RZOISZLWAL', 'F1RZOISZLWALD');
DELETE FROM iksys.raporty WHERE short_name IN ('ANALIZAPK', 'ANALIZAPKKAL', 'NOTABUT', 'OTWARCIEMCF1', 'RAPKOSZM', 'ROZSELECTKONTR', 'SWTRANS',
    'ZOISZL', 'ZOISZLWAL', 'ZOISZLWALD');

-- The transport kinds an outside order names (ZAMOFORMULARZ; MR01, OR02, OR02NAP, SR02, SR03 hold id_mg_zam_transport) and
-- the VAT declaration's registers, entered as M1's and F1's other dictionaries are.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('M1SLMG_ZAM_TRANSPORT', 'Rodzaje transportu', 'id, opis', 'mg_zam_transport', 'id', true, true, true, false, 'TBSTD'),
    ('F1DEKVAT', 'Rejestry deklaracji VAT', 'id, rej_vat, nazwa, data', 'ks_dekvat', 'rej_vat, data, id', true, true, true, false, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN a._from || '_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('M1SLMG_ZAM_TRANSPORT', 'F1DEKVAT');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMM1SLMG_ZAM_TRANSPORT', 'MenuItem', 'Rodzaje transportu', 'OpenTab', 'TABM1SLMG_ZAM_TRANSPORT|', ''),
    ('MMF1DEKVAT', 'MenuItem', 'Rejestry deklaracji VAT', 'OpenTab', 'TABF1DEKVAT|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMM1', 'MMM1SLOW', 'MMM1SLMG_ZAM_TRANSPORT', 127),
    ('TABM1SLMG_ZAM_TRANSPORT', NULL, 'M1SLMG_ZAM_TRANSPORT', 1), ('MMF1', 'MMF1VAT', 'MMF1DEKVAT', 56), ('TABF1DEKVAT', NULL, 'F1DEKVAT', 1);
