-- Part 006/015 (F1): the interest of a debt over a period (iksys.kwoods, kwoodsw) with the interest
-- calculator FP07 and its button BFP07O; the month's document check before a cost settlement or a VAT
-- declaration's calculation (iksys.ks_koszt_statystyki); the demands' number kept for the next run
-- (modulf1.fi_wezwanie_nr_zgadnij_*); a contact person copied onto a gratings' offer (kraty.przepisz_os_kontakt).

-- The ECB rates of each currency, each in force from its date (FP07's third column, kwoodsw's -1), and
-- the budget rates under the name FP07 reads them by (the shipped table is ks_ods_bud, F1ODSBUD).
CREATE TABLE IF NOT EXISTS ks_ods_ebc (id bigserial PRIMARY KEY, id_ks_waluta bigint, data date, procent numeric(6,2));
CREATE OR REPLACE VIEW ks_ods_budz AS SELECT id, data, procent FROM ks_ods_bud;

-- written from its callers: 015 Kalkulator/BFP07O.cs ('u' statutory, 'b' budget). The interest on the
-- amount for each day after the first date up to the second, at the rate in force on that day (the
-- table's rows, each from its date), a year of 365 days, rounded to grosze; 0 for no days.
CREATE OR REPLACE FUNCTION iksys.kwoods(_od date, _do date, _kwota numeric, _rodzaj varchar) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(round(sum(_kwota * r.procent / 100 * (least(r.data_do, _do) - greatest(r.data, _od))) / 365, 2), 0)
    FROM (SELECT data, procent, coalesce(lead(data) OVER (ORDER BY data), 'infinity'::date) AS data_do
          FROM (SELECT data, procent FROM ks_ods_ust WHERE _rodzaj = 'u'
                UNION ALL SELECT data, procent FROM ks_ods_bud WHERE _rodzaj = 'b') t) r
    WHERE r.data_do > _od AND r.data < _do
$$;
-- written from its callers: 015 FiWezwanie/WEZWFAKTODS.cs, FiSalda/SALDAPOTW.A90.cs, FiNotaodsEuro,
-- Rozselectkontr (the contractor's own rate p_odsetek, 0 for none). A rate above 0 counts for every
-- day; else the statutory rates.
CREATE OR REPLACE FUNCTION iksys.kwoods(_od date, _do date, _kwota numeric, _procent numeric) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN coalesce(_procent, 0) > 0 THEN round(_kwota * _procent / 100 * greatest(_do - _od, 0) / 365, 2)
                ELSE iksys.kwoods(_od, _do, _kwota, 'u'::varchar) END
$$;
-- written from its callers: 015 Kalkulator/BFP07O.cs (-1), FiNotaodsEuro/NOTAODSETW.A90.cs (the
-- report's table: 0 statutory, -1 ECB, -2 FIDIC), Rozselectkontr, FiSaldaEuro (0). The interest of a
-- currency amount: -1 at the currency's ECB rates, 0 at the statutory ones, a rate above 0 for every
-- day; FIDIC's rates are kept in no table the code shows (NULL).
CREATE OR REPLACE FUNCTION iksys.kwoodsw(_od date, _do date, _kwota numeric, _tabela numeric, _id_ks_waluta bigint) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN _tabela = -1 THEN
                    (SELECT coalesce(round(sum(_kwota * r.procent / 100 * (least(r.data_do, _do) - greatest(r.data, _od))) / 365, 2), 0)
                     FROM (SELECT data, procent, coalesce(lead(data) OVER (ORDER BY data), 'infinity'::date) AS data_do
                           FROM ks_ods_ebc WHERE id_ks_waluta = _id_ks_waluta) r
                     WHERE r.data_do > _od AND r.data < _do)
                WHEN _tabela >= 0 THEN iksys.kwoods(_od, _do, _kwota, _tabela) END
$$;

-- The interest calculator (Rozrachunki, "Kalkulator odsetek"), a panel of no query: FP07 ("Stawki odsetek" on its
-- strip) draws the last rates of the three tables and the calculator's frame; the panel's fields are BFP07O's
-- parameters, typed in (var_ctrl 101) beside FP07's captions; BFP07O ("Oblicz") draws the days and the interest.
-- FP07 is no panel script (av_algor off): the host runs a panel script's routine 1 as its tab opens, and FP07's
-- routine 1 is the line of a rate its own listing hands it.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FP07', 'Kalkulator odsetek', 'NULL::bigint AS id', '(SELECT 1) n', false, false, false, false, 'TBFP07');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT id, 1, 'id', 'id', 'TextBox', 'G' FROM iksys.a1 WHERE object_name = 'FP07';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, var_ctrl, x, y, width)
SELECT a.id, 1 + c.lp, c.name, '', 'TextBox', 'E', 101, c.x, c.y, 110
FROM iksys.a1 a, (VALUES (1, 'kwota', 90, 116), (2, 'rodzaj', 290, 116), (3, 'data_od', 230, 146), (4, 'data_do', 230, 176),
    (5, 'symbw', 230, 206)) c (lp, name, x, y)
WHERE a.object_name = 'FP07';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FP07', 'MenuItem', 'Kalkulator odsetek', 'OpenTab', 'TABFP07|', ''),
    ('F1FP07', 'ToolButton', 'Stawki odsetek', 'RunAlgor', 'FP07|0', ''),
    ('F1BFP07O', 'ToolButton', 'Oblicz', 'RunAlgor', 'BFP07O|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ROZ', 'MMF1FP07', 142), ('TABFP07', NULL, 'FP07', 1), ('TBFP07', NULL, 'F1FP07', 1), ('TBFP07', NULL, 'F1BFP07O', 2);

-- written from its callers: 006 Ksiegowosc/KA09OBL.cs, BKK01AOBL.cs, BKK01ZO.cs. The month's documents
-- of the books by the status KP08XW counts (3 agreeing, 1 not agreeing, 2 without postings): '1' when
-- one does not agree, else '2' when one has no postings, else '0'; the ledger documents, bank
-- statement lines and purchase and sales invoices given a journal number.
CREATE OR REPLACE FUNCTION iksys.ks_koszt_statystyki(_rok smallint, _mc smallint, _ksiegi smallint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN bool_or(status = 1) THEN '1' WHEN bool_or(status = 2) THEN '2' ELSE '0' END
    FROM (SELECT status FROM ks_velsavik WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi)
          UNION ALL SELECT status FROM ks_bank_poz WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi)
          UNION ALL SELECT status FROM ks_faz WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi) AND ndowo IS NOT NULL
          UNION ALL SELECT status FROM mg_sprzedaz WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi) AND ndowo IS NOT NULL) d
$$;

-- written from its callers: 015 FiWezwanie/WEZWFAKTODS.A99.cs (its parameters offer the number after the
-- one _sel gives) and WEZWFAKTODS.A00.cs (the last number the run gave, kept by _add).
CREATE TABLE IF NOT EXISTS modulf1.fi_wezwanie_nr (nr numeric);
CREATE OR REPLACE FUNCTION modulf1.fi_wezwanie_nr_zgadnij_sel() RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT nr FROM modulf1.fi_wezwanie_nr LIMIT 1), 0)
$$;
CREATE OR REPLACE FUNCTION modulf1.fi_wezwanie_nr_zgadnij_add(_nr numeric) RETURNS numeric LANGUAGE sql AS $$
    DELETE FROM modulf1.fi_wezwanie_nr;
    INSERT INTO modulf1.fi_wezwanie_nr (nr) VALUES (_nr) RETURNING nr
$$;

-- written from its callers: 006 AvKsiegowosc/KSKONTR_KR.cs (A27), 008 CalleMex/PRR01OS_KR.cs,
-- LanraVan/PRR01_id_kontr_perso.cs. The contractor's contact person put on the offer's (kro_zlec)
-- contacts, which the host's mail reads (kro_os_kontakt.id_kontr_os_kontakt), once.
ALTER TABLE kraty.kro_os_kontakt ADD COLUMN IF NOT EXISTS id_kontr_os_kontakt bigint;
CREATE OR REPLACE FUNCTION kraty.przepisz_os_kontakt(_id_kon bigint, _id_ofer bigint) RETURNS bigint LANGUAGE sql AS $$
    INSERT INTO kraty.kro_os_kontakt (id_kro_zlec, id_kontr_os_kontakt)
    SELECT _id_ofer, _id_kon WHERE NOT EXISTS (SELECT 1 FROM kraty.kro_os_kontakt WHERE id_kro_zlec = _id_ofer AND id_kontr_os_kontakt = _id_kon)
    RETURNING id
$$;
