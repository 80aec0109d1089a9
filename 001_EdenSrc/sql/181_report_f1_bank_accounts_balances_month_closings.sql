-- Part 015 (F1 reports): the bank accounts list BS03 on KS11, the balances check SALDABANKIKASA's
-- function, and the months' closing list KSZAMYKANIE (iksys.select_do_baz, iksys.moduly_arch).

-- BS03 ("Rachunki bankowe"), the list of the bank accounts KS11 shows
-- (its rows as the grid reads them, `:select`), from an item on KS11's own tool strip. It prints
-- each account's number among its contractor's (lp), so KS11's query carries that column.
UPDATE iksys.a1 SET _select = _select || ', lp' WHERE object_name = 'KS11';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 300, 'lp', 'lp', 'TextBox', 'G' FROM iksys.a1 a WHERE a.object_name = 'KS11';
UPDATE iksys.a1 SET "ToolStrips" = 'TBSTD,TBKS11' WHERE object_name = 'KS11';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RBS03', 'ToolButton', 'Rachunki bankowe', 'RapGrid', 'BS03', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKS11', NULL, 'F1RBS03', 1);

-- written from its caller: 015 KsKontoWalid/SALDABANKIKASA.A90.cs ("Weryfikacja sald", on KR04).
-- The balances of the month's cash reports (ks_kasa, desk sl_kasa) and bank statements (ks_bank,
-- bank sl_bank) checked: each one's balance as kept (kwota, kwotaw) beside the balance worked out
-- from the one before it of the same desk or bank (by rok_kal, mc_kal, nr_rap) and its own lines
-- (cash: KP entries in, the others out, as modulf1.saldo_rapkasa counts them; bank: BP lines in,
-- the others out, as the statements print them), and the lines' sum (kwota, kwota_waluta). The month
-- is the calendar one (_rokk, _mck) of the books _ksiegi (all when null); _blad: those that differ only.
CREATE OR REPLACE FUNCTION modulf1.kontrola_sald_bankowych(_roka smallint, _mca smallint, _ksiegi smallint, _rokk smallint, _mck smallint, _blad boolean)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
    WITH d AS (
        SELECT s.kods::varchar AS kods, k.id_sl_kasa AS zrodlo, 'K' AS kb, k.id, k.nr_rap, k.data_od, k.data_do, k.rok_kal, k.mc_kal, k.ksiegi,
               k.kwota AS saldo, k.kwotaw AS saldo_w,
               (SELECT coalesce(sum(CASE WHEN sd.sd LIKE 'KP%' THEN p.kwota ELSE -p.kwota END), 0) FROM ks_kasa_poz p JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_kasa = k.id) AS obrot,
               (SELECT coalesce(sum(CASE WHEN sd.sd LIKE 'KP%' THEN p.kwotaw ELSE -p.kwotaw END), 0) FROM ks_kasa_poz p JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_kasa = k.id) AS obrot_w
        FROM ks_kasa k LEFT JOIN sl_kasa s ON s.id = k.id_sl_kasa
        UNION ALL
        SELECT s.kods::varchar, b.id_sl_bank, 'B', b.id, b.nr_rap, b.data_od, b.data_do, b.rok_kal, b.mc_kal, b.ksiegi, b.kwota, b.kwotaw,
               (SELECT coalesce(sum(CASE WHEN sd.sd = 'BP' THEN p.kwota ELSE -p.kwota END), 0) FROM ks_bank_poz p JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_bank = b.id),
               (SELECT coalesce(sum(CASE WHEN sd.sd = 'BP' THEN p.kwotaw ELSE -p.kwotaw END), 0) FROM ks_bank_poz p JOIN sl_sd sd ON sd.id = p.id_sl_sd WHERE p.id_ks_bank = b.id)
        FROM ks_bank b LEFT JOIN sl_bank s ON s.id = b.id_sl_bank
    ), w AS (
        SELECT d.*,
               coalesce(lag(saldo) OVER o, 0) + obrot AS saldo_wyliczone,
               coalesce(lag(saldo_w) OVER o, 0) + obrot_w AS saldo_wyliczone_waluta
        FROM d WINDOW o AS (PARTITION BY kb, zrodlo ORDER BY rok_kal, mc_kal, nr_rap, id)
    )
    SELECT kods, nr_rap, data_od, data_do, saldo, saldo_w, saldo_wyliczone, saldo_wyliczone_waluta,
           CASE WHEN coalesce(saldo, 0) = saldo_wyliczone AND coalesce(saldo_w, 0) = saldo_wyliczone_waluta THEN ''
                ELSE 'Saldo niezgodne' END AS blad,
           obrot, obrot_w
    FROM w
    WHERE rok_kal = _rokk AND mc_kal = _mck AND (_ksiegi IS NULL OR ksiegi IS NULL OR ksiegi = _ksiegi)
      AND (NOT coalesce(_blad, false) OR coalesce(saldo, 0) <> saldo_wyliczone OR coalesce(saldo_w, 0) <> saldo_wyliczone_waluta)
    ORDER BY kb DESC, kods, nr_rap
$$;

-- written from its callers: 015 KsDzienniki/KSZAMYKANIE.cs, DZIENNIKIZEST.cs, RejVatZ/REJVATZAKUP.A90_QuoteSqlLiteral.cs
-- (and REJVATSPRZEDAZ, ANALKONTZL3WODY, PWTRANS). Runs the query given (one column, a text array
-- a) in each of the firm's databases and returns its rows with the database's name (baza, a); the
-- firm's one database is this one.
CREATE OR REPLACE FUNCTION iksys.select_do_baz(_sql text) RETURNS SETOF record LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY EXECUTE 'SELECT current_database()::text, q.* FROM (' || _sql || ') q';
END $$;

-- KSZAMYKANIE ("Zestawienie zamykania miesięcy księgowych", on KR01): the history of a module's
-- open month (iksys.moduly), each state from its startdate to its enddate (when the month was
-- closed) and who closed it (uzyt); mc_kal -101..-104 the year's closing months.
CREATE TABLE IF NOT EXISTS iksys.moduly_arch (
    id bigserial PRIMARY KEY, modul text, rok_kal integer, mc_kal integer, startdate timestamp, enddate timestamp, uzyt text
);
