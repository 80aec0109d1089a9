-- Part 006 (F1 ledger): the currency turnovers' processing BKF21 on F1ZSZW, the cost accounts' analytic items KA08 with
-- BKA08PRZE, the transfers' archive BZR05A on ZR05, the deferred costs' copy BKR01RMKCOPY, the GUS entity type BKS01F1 and the
-- VAT-7 declaration's print KA09DRU.

-- written from its caller: 006 Ksiegowosc/BKF21.cs ("przetwarzanie walutowe": "Czy chcesz uruchomić
-- przetwarzanie walut na ...", the month not archived; it analyses ks_dekret, ks_zszw and ks_zszw_m around
-- the call). The books' (_rok, _ksiegi) month _mc of the currency turnover statement worked out anew from
-- the postings (ks_dekret of that year, books and month in a currency, id_ks_waluta): per account and
-- currency (ks_zszw, made where missing) the month's row (ks_zszw_m, rodz 'M', as the currency statements
-- read it beside the opening balance 'B') with Wn for opera 1/3 and Ma for 2/4 in zł (wn, ma) and in the
-- currency (wnw, maw), as modulf1.zsz_dodaj sums the zł statement.
CREATE OR REPLACE FUNCTION modulf1.zsz_update_mc_wal(_rok smallint, _mc smallint, _ksiegi smallint) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM ks_zszw_m m USING ks_zszw z
    WHERE z.id = m.id_ks_zszw AND z.rok = _rok AND z.ksiegi IS NOT DISTINCT FROM _ksiegi AND m.mc = _mc AND m.rodz = 'M';
    INSERT INTO ks_zszw (rok, ksiegi, konto, id_ks_waluta)
    SELECT DISTINCT _rok, _ksiegi, d.konto, d.id_ks_waluta FROM ks_dekret d
    WHERE d.rok = _rok AND d.mc = _mc AND d.ksiegi IS NOT DISTINCT FROM _ksiegi AND d.id_ks_waluta IS NOT NULL
      AND NOT EXISTS (SELECT 1 FROM ks_zszw z WHERE z.rok = _rok AND z.ksiegi IS NOT DISTINCT FROM _ksiegi AND z.konto = d.konto AND z.id_ks_waluta = d.id_ks_waluta);
    INSERT INTO ks_zszw_m (id_ks_zszw, mc, rodz, wn, ma, wnw, maw)
    SELECT z.id, _mc, 'M',
           sum(CASE WHEN d.opera IN (1, 3) THEN coalesce(d.kwota, 0) ELSE 0 END), sum(CASE WHEN d.opera IN (2, 4) THEN coalesce(d.kwota, 0) ELSE 0 END),
           sum(CASE WHEN d.opera IN (1, 3) THEN coalesce(d.kwotaw, 0) ELSE 0 END), sum(CASE WHEN d.opera IN (2, 4) THEN coalesce(d.kwotaw, 0) ELSE 0 END)
    FROM ks_dekret d JOIN ks_zszw z ON z.rok = _rok AND z.ksiegi IS NOT DISTINCT FROM _ksiegi AND z.konto = d.konto AND z.id_ks_waluta = d.id_ks_waluta
    WHERE d.rok = _rok AND d.mc = _mc AND d.ksiegi IS NOT DISTINCT FROM _ksiegi
    GROUP BY z.id;
END $$;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1BKF21', 'ToolButton', 'Przetwarzanie walutowe', 'RunAlgor', 'BKF21|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBF1ZSZW', NULL, 'F1BKF21', 50);

-- The cost accounts' analytic items KA08 (ks_plan_pk: a year's accounts with their item pk1, description, fixed
-- or variable (par1), dependent or not (par2) and the account they are carried to (konto_from), as the report
-- PLANPK "Pozycje analityczne kosztów" prints them) under Słowniki, the year chosen on its tool strip (KA08_rok);
-- its button BKA08PRZE copies the year's items to the next year (modulf1.przepisz_ks_plan_pk) when the year is
-- not before the module's calendar year and the next year has none.
CREATE TABLE IF NOT EXISTS ks_plan_pk (
    id bigserial PRIMARY KEY, rok smallint, konto text, pk1 text, opis text, par1 boolean, par2 boolean, konto_from text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA08', 'Pozycje analityczne kosztów', 'id, rok, konto, pk1, opis, par1, par2, konto_from', 'ks_plan_pk', 'rok = :KA08_rok', 'konto, pk1, id',
     true, true, true, false, 'TBSTD,TBKA08');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, CASE WHEN c.name LIKE 'par_' THEN 'CheckBox' ELSE 'TextBox' END, 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'KA08';
UPDATE iksys.a2 SET def_fun = 'Param', def_fun_par = ':KA08_rok' FROM iksys.a1 a
WHERE a.id = a2.id_a1 AND a.object_name = 'KA08' AND a2.mapping_name = 'rok';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint) VALUES
    ('MMF1KA08', 'MenuItem', 'Pozycje analityczne kosztów', 'OpenTab', 'TABKA08|', NULL, NULL),
    ('KA08_rok', 'ToolCombo', '', NULL, NULL,
        'SELECT y AS v, y::text AS k FROM (SELECT rok::int AS y FROM ks_plan_pk UNION SELECT extract(year FROM now())::int) z WHERE y IS NOT NULL ORDER BY y', 'Rok'),
    ('F1BKA08PRZE', 'ToolButton', 'Przepisz konta na następny rok', 'RunAlgor', 'BKA08PRZE|0', NULL, NULL);
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1SLOWNIKI', 'MMF1KA08', 94), ('TABKA08', NULL, 'KA08', 1),
    ('TBKA08', NULL, 'KA08_rok', 1), ('TBKA08', NULL, 'F1BKA08PRZE', 2);

-- written from its caller: 006 Ksiegowosc/BKA08PRZE.cs. The year's items copied to the next year.
CREATE OR REPLACE FUNCTION modulf1.przepisz_ks_plan_pk(_rok smallint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_plan_pk (rok, konto, pk1, opis, par1, par2, konto_from)
    SELECT _rok + 1, konto, pk1, opis, par1, par2, konto_from FROM ks_plan_pk WHERE rok = _rok ORDER BY id
$$;

-- BZR05A on the transfers ZR05 (the bank module's): the exported transfers (status '2') marked, else all of them
-- (of the user's branch), moved to the archive (stat false) with their sum per number, party and account and their
-- date (the term where none), those of payroll (rodzaj set) from the payroll form ("Płace"), the others elsewhere.
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS rodzaj smallint;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1BZR05A', 'ToolButton', 'Przenieś do archiwum', 'RunAlgor', 'BZR05A|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBZR05', NULL, 'F1BZR05A', 50);

-- BKR01RMKCOPY on the deferred costs KR01RMK: the marked definitions (else the current one) copied with the amount,
-- number of instalments, first month and year and frequency asked for (replic.copy_record), the end left empty.
-- BKS01F1 on the contractors KS01: the entity type of the marked contractors (else the current one) from the GUS
-- register (the host's BirSearchNip, the register's stand-in).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1BKR01RMKCOPY', 'ToolButton', 'Kopiuj zaznaczone', 'RunAlgor', 'BKR01RMKCOPY|0'),
    ('F1BKS01F1', 'ToolButton', 'Typ jednostki z GUS', 'RunAlgor', 'BKS01F1|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKR01RMK', NULL, 'F1BKR01RMKCOPY', 50), ('TBKS01', NULL, 'F1BKS01F1', 50);

-- KA09DRU on the VAT-7 declarations KA09: the print of the declaration's form version (wersja, kept as the text
-- "VAT-7(13)" it compares, ks_vat7 in 099), VAT710-VAT714, refused for another version.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES
    ('F1KA09DRU', 'ToolButton', 'Wydruk deklaracji', 'RunAlgor', 'KA09DRU|0');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKA09', NULL, 'F1KA09DRU', 50);
