-- Part 006 (F1 ledger): the currency turnovers' processing BKF21 on the currency turnover statement F1ZSZW.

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
