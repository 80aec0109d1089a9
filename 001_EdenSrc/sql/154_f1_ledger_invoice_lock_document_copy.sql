-- Part 006 (F1), ledger folders, after 143_f1_turnover_bank_accounts.sql: the instruction panels
-- KA24 (Blokada poprawy faktur sprzedaży: its buttons BKA24B lock and BKA24O unlock the chosen
-- sales invoices of the user's month, modulf1.fas_blokada) and KF11 (Przepisywanie dowodów
-- księgowych: its script proposes the next period, public.ksiegi_next; its button BKF11O copies the
-- chosen ledger documents with their postings, modulf1.przepisz_dowody), in Księgowość.

-- The panels' fields are their scripts' parameters, typed in: fields no query holds (var_ctrl 101),
-- laid out in the groups the instructions name above the drawn band.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KA24', 'Blokada poprawy faktur sprzedaży', 'NULL::bigint AS id', '(SELECT 1) n', NULL, NULL, false, false, false, true, 'TBKA24'),
    ('KF11', 'Przepisywanie dowodów księgowych', 'NULL::bigint AS id', '(SELECT 1) n', NULL, NULL, false, false, false, true, 'TBKF11');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 1, 'id', 'id', 'TextBox', 'G' FROM iksys.a1 WHERE object_name IN ('KA24', 'KF11');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, x, y, width)
SELECT a.id, 1 + c.lp, c.name, c.tekst, 'TextBox', 'E', 101, c.x, 80 + c.r * 26, 300
FROM iksys.a1 a JOIN (VALUES
    ('KA24', 1, 'sdo', 'Blokada: rejestr sprzedaży', 20, 0), ('KA24', 2, 'd_wyst_od', 'Data wystawienia od', 20, 1), ('KA24', 3, 'd_wyst_do', 'Data wystawienia do', 20, 2),
    ('KA24', 4, 'nfaktury1', 'Numer faktury od', 20, 3), ('KA24', 5, 'nfaktury2', 'Numer faktury do', 20, 4),
    ('KA24', 6, 'sdn_r', 'Odblokowanie: rejestr sprzedaży', 500, 0), ('KA24', 7, 'd_wyst_od_r', 'Data wystawienia od', 500, 1),
    ('KA24', 8, 'd_wyst_do_r', 'Data wystawienia do', 500, 2), ('KA24', 9, 'nfaktury1_r', 'Numer faktury od', 500, 3),
    ('KA24', 10, 'nfaktury2_r', 'Numer faktury do', 500, 4),
    ('KF11', 1, 'rok_o', 'Przepisanie z: rok', 20, 0), ('KF11', 2, 'mc_o', 'Miesiąc', 20, 1), ('KF11', 3, 'ksiegi_o', 'Księgi', 20, 2),
    ('KF11', 4, 'sdo', 'Symbol dowodu', 20, 3), ('KF11', 5, 'ndowo1', 'Numer dowodu od', 20, 4), ('KF11', 6, 'ndowo2', 'Numer dowodu do', 20, 5),
    ('KF11', 7, 'rok_n', 'Przepisanie do: rok', 340, 0), ('KF11', 8, 'mc_n', 'Miesiąc', 340, 1), ('KF11', 9, 'ksiegi_n', 'Księgi', 340, 2),
    ('KF11', 10, 'sdn', 'Symbol dowodu', 340, 3),
    ('KF11', 11, 'd_velsavik', 'Parametry przepisania: data dowodu (Tak)', 660, 0), ('KF11', 12, 'd_vat', 'Data VAT (Tak)', 660, 1),
    ('KF11', 13, 'd_term', 'Termin płatności (Tak)', 660, 2), ('KF11', 14, 'sto', 'Zapisy przeciwne (Tak)', 660, 3)
) c (panel, lp, name, tekst, x, r) ON c.panel = a.object_name;

INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KA24', 'MenuItem', 'Blokada poprawy faktur sprzedaży', 'OpenTab', 'TABKA24|', ''),
    ('MMF1KF11', 'MenuItem', 'Przepisywanie dowodów księgowych', 'OpenTab', 'TABKF11|', ''),
    ('F1BKA24B', 'ToolButton', 'Blokada', 'RunAlgor', 'BKA24B|0', ''),
    ('F1BKA24O', 'ToolButton', 'Odblokowanie', 'RunAlgor', 'BKA24O|0', ''),
    ('F1BKF11O', 'ToolButton', 'Przepisz', 'RunAlgor', 'BKF11O|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1KSIEGI', 'MMF1KA24', 31), ('MMF1', 'MMF1KSIEGI', 'MMF1KF11', 32),
    ('TABKA24', NULL, 'KA24', 1), ('TABKF11', NULL, 'KF11', 1),
    ('TBKA24', NULL, 'F1BKA24B', 1), ('TBKA24', NULL, 'F1BKA24O', 2), ('TBKF11', NULL, 'F1BKF11O', 1);

-- written from its callers: BKA24B (_tryb 1) and BKA24O (_tryb 2). Locks (1) or unlocks (2) the
-- sales invoices of calendar month _r/_m, of register _sd (all registers where NULL), issued
-- between _od and _do and numbered between _n1 and _n2 (each bound left open where NULL); the
-- number of invoices changed.
CREATE OR REPLACE FUNCTION modulf1.fas_blokada(_sd text, _od date, _do date, _n1 integer, _n2 integer, _r integer, _m integer, _tryb integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    _n integer;
BEGIN
    UPDATE mg_sprzedaz s SET bloka = (_tryb = 1)
    WHERE s.rok_kal = _r AND s.mc_kal = _m
      AND (_sd IS NULL OR EXISTS (SELECT 1 FROM mg_rejestry r WHERE r.id = s.id_mg_rejestry AND r.rejestr = _sd))
      AND (_od IS NULL OR s.d_dowodu >= _od) AND (_do IS NULL OR s.d_dowodu <= _do)
      AND (_n1 IS NULL OR s.nr_faktury >= _n1) AND (_n2 IS NULL OR s.nr_faktury <= _n2)
      AND s.bloka IS DISTINCT FROM (_tryb = 1);
    GET DIAGNOSTICS _n = ROW_COUNT;
    RETURN _n;
END $$;

-- valid_smallint, as valid_integer (146_m1_gratings_offers_orders.sql): the text's number, else _def.
CREATE OR REPLACE FUNCTION public.valid_smallint(_v text, _def text) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE WHEN trim(_v) ~ '^[-+]?[0-9]{1,5}$' THEN trim(_v) ELSE _def END)::smallint
$$;

-- written from its callers: KF11's A00 and KP07X. The calendar month _n months after calendar month
-- _rok/_mc of books _ksiegi in module _modul, as {calendar year, calendar month, accounting year,
-- accounting month, books}: the same books within the accounting year, else the books the next
-- accounting year has in public.ksiegi; where that year has none, the month is -101 (no next period).
CREATE OR REPLACE FUNCTION public.ksiegi_next(_n integer, _modul text, _rok smallint, _mc smallint, _ksiegi smallint)
RETURNS smallint[] LANGUAGE plpgsql STABLE AS $$
DECLARE
    _k integer := _rok * 12 + (_mc - 1) + _n;
    _r2 smallint := (_k / 12)::smallint;
    _m2 smallint := (_k % 12 + 1)::smallint;
    _rr1 smallint := modulf1.rmkal_rm_r(_rok, _mc, _modul::varchar);
    _rr2 smallint := modulf1.rmkal_rm_r(_r2, _m2, _modul::varchar);
    _k2 smallint := _ksiegi;
BEGIN
    IF _rr2 <> _rr1 THEN
        SELECT max(k.ksiegi) INTO _k2 FROM ksiegi k WHERE k.rok = _rr2;
        IF _k2 IS NULL THEN
            RETURN ARRAY[_r2, -101, _rr2, -101, _ksiegi]::smallint[];
        END IF;
    END IF;
    RETURN ARRAY[_r2, _m2, _rr2, modulf1.rmkal_rm_m(_r2, _m2, _modul::varchar), _k2]::smallint[];
END $$;

-- written from its caller BKF11O. Copies the ledger documents of calendar month _r1/_m1, books _k1
-- (of symbol _sdo where given, numbered _nd1.._nd2 where not 0) with their postings into calendar
-- month _r2/_m2, books _k2, under symbol _sdn (the document's own where NULL) of the target's books,
-- each numbered next of its symbol and year; the dates _daty {document, VAT, payment term} moved by
-- the months between where 'Tak'; with _storno the postings reversed (Wn/Ma as their storno, and
-- back). The journal number is left to the target's journal. The number of documents copied.
CREATE OR REPLACE FUNCTION modulf1.przepisz_dowody(_r1 smallint, _m1 smallint, _k1 smallint, _r2 smallint, _m2 smallint, _k2 smallint,
    _sdo text, _sdn text, _nd1 integer, _nd2 integer, _storno boolean, _daty text[])
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    _shift interval := make_interval(months => (_r2 * 12 + _m2) - (_r1 * 12 + _m1));
    _rok smallint := modulf1.rmkal_rm_r(_r2, _m2, 'F1');
    _mc smallint := modulf1.rmkal_rm_m(_r2, _m2, 'F1');
    _d record;
    _sd record;
    _new bigint;
    _ndowo integer;
    _n integer := 0;
BEGIN
    FOR _d IN
        SELECT v.*, s.sd AS sd_src FROM ks_velsavik v LEFT JOIN sl_sd s ON s.id = v.id_sl_sd
        WHERE v.rok_kal = _r1 AND v.mc_kal = _m1 AND v.ksiegi = _k1
          AND (nullif(_sdo, '') IS NULL OR s.sd = _sdo)
          AND (coalesce(_nd1, 0) = 0 OR v.ndowo >= _nd1) AND (coalesce(_nd2, 0) = 0 OR v.ndowo <= _nd2)
        ORDER BY v.ndowo, v.id
    LOOP
        SELECT s.id, s.sd INTO _sd FROM sl_sd s
        WHERE s.sd = coalesce(nullif(_sdn, ''), _d.sd_src) AND s.ksiegi IS NOT DISTINCT FROM _k2
        ORDER BY (s.rok = _rok) DESC, s.rok DESC LIMIT 1;
        IF _sd.id IS NULL THEN
            SELECT _d.id_sl_sd AS id, _d.sd_src AS sd INTO _sd;
        END IF;
        SELECT coalesce(max(v.ndowo), 0) + 1 INTO _ndowo FROM ks_velsavik v
        WHERE v.id_sl_sd IS NOT DISTINCT FROM _sd.id AND v.rok = _rok AND v.ksiegi = _k2;
        INSERT INTO ks_velsavik (ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu, nr_dowodu, opis, koszty, status, id_ks_oddzial, ndowo,
            d_vat, term_p, zlepr, id_kontr_perso, osoba)
        VALUES (_k2, _rok, _mc, _r2, _m2, _sd.id,
            CASE WHEN _daty[1] = 'Tak' THEN (_d.d_dowodu + _shift)::date ELSE _d.d_dowodu END, _d.nr_dowodu, _d.opis, _d.koszty, _d.status, _d.id_ks_oddzial, _ndowo,
            CASE WHEN _daty[2] = 'Tak' THEN (_d.d_vat + _shift)::date ELSE _d.d_vat END,
            CASE WHEN _daty[3] = 'Tak' THEN (_d.term_p + _shift)::date ELSE _d.term_p END, _d.zlepr, _d.id_kontr_perso, current_user)
        RETURNING id INTO _new;
        INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, rok, ksiegi, mc, rok_kal, mc_kal, konto, kwota, kwotaw, d_dowodu, nr_dowodu, opis,
            osoba, id_sl_sd, sd, ndowo, poza_bil, d_vat, term_p, zlepr, id_kontr_perso, id_sl_zlece, koszty, id_ks_waluta, data_kurs, nr_tabeli, kurs)
        SELECT _new, p.lporz,
            CASE WHEN _storno THEN (CASE p.opera WHEN 1 THEN 3 WHEN 2 THEN 4 WHEN 3 THEN 1 WHEN 4 THEN 2 ELSE p.opera END)::smallint ELSE p.opera END,
            _rok, _k2, _mc, _r2, _m2, p.konto, p.kwota, p.kwotaw,
            CASE WHEN _daty[1] = 'Tak' THEN (p.d_dowodu + _shift)::date ELSE p.d_dowodu END, p.nr_dowodu, p.opis, current_user, _sd.id, _sd.sd, _ndowo, p.poza_bil,
            CASE WHEN _daty[2] = 'Tak' THEN (p.d_vat + _shift)::date ELSE p.d_vat END,
            CASE WHEN _daty[3] = 'Tak' THEN (p.term_p + _shift)::date ELSE p.term_p END,
            p.zlepr, p.id_kontr_perso, p.id_sl_zlece, p.koszty, p.id_ks_waluta, p.data_kurs, p.nr_tabeli, p.kurs
        FROM ks_dekret p WHERE p.id_ks_velsavik = _d.id ORDER BY p.lporz, p.id;
        _n := _n + 1;
    END LOOP;
    RETURN _n;
END $$;
