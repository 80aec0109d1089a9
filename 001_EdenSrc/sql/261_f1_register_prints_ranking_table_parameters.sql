-- Part 015/006 (F1): the purchase invoices' hand-over list RAPORTA12 on ZR01, the purchase registers ZA01
-- with their print BZA01DRU, the posting schemes' print BZA03DRU on M1's SPLDEKR; the invoices' ranking
-- table ks_listyrank (ROZLISTYRANK0), the program parameter iksys.param_prog_set (RAPKOSZ1) and the
-- document symbols' copy to the next books iksys.ks_przepisz_slsd (BKF05O).

-- RAPORTA12 reads each invoice's payment method and organisational unit through ZR01's rows.
UPDATE iksys.a1 SET _select = _select || ', id_mg_spzap, id_sl_kom_org' WHERE object_name = 'ZR01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1RRAPORTA12', 'ToolButton', 'Rejestr przekazania faktur', 'RapGrid', 'RAPORTA12', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBZR01', NULL, 'F1RRAPORTA12', 50);

-- ZA01 (Zakup, "Rejestry zakupu"): the purchase registers, their numbering (nummr: M monthly, R yearly)
-- and days of payment as BZA01DRU prints them.
ALTER TABLE ks_rejestry ADD COLUMN IF NOT EXISTS nummr text;
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('ZA01', 'Rejestry zakupu', 'id, rejestr, sd, nazwa, nummr, i_dni_platnosci AS dnitp', 'ks_rejestry', 'rejestr', false, false, false, false, 'TBZA01');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.tekst, 'TextBox', 'G' FROM iksys.a1 a,
    (VALUES (1, 'id', 'id'), (2, 'rejestr', 'Rejestr'), (3, 'sd', 'Symbol'), (4, 'nazwa', 'Nazwa'), (5, 'nummr', 'Numeracja'),
        (6, 'dnitp', 'Dni płatności')) c (lp, name, tekst)
WHERE a.object_name = 'ZA01';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1ZA01', 'MenuItem', 'Rejestry zakupu', 'OpenTab', 'TABZA01|', ''),
    ('F1RBZA01DRU', 'ToolButton', 'Rejestry zakupu', 'RapGrid', 'BZA01DRU', ''),
    ('F1RBZA03DRU', 'ToolButton', 'Wzorce dekretacji', 'RapGrid', 'BZA03DRU', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMF1', 'MMF1ZAKUP', 'MMF1ZA01', 69), ('TABZA01', NULL, 'ZA01', 1), ('TBZA01', NULL, 'F1RBZA01DRU', 1),
    ('TBSPLDEKR', NULL, 'F1RBZA03DRU', 1);
UPDATE iksys.a1 SET "ToolStrips" = coalesce(nullif("ToolStrips", '') || ',', '') || 'TBSPLDEKR' WHERE object_name = 'SPLDEKR';

-- written from its callers: 015 RozRankingi/ROZLISTYRANK0.A01.cs (ident A, an invoice), .A02.cs (ident B, a
-- customer's totals), .A00.cs (read back by nip).
CREATE TABLE IF NOT EXISTS ks_listyrank (
    id bigserial PRIMARY KEY, ida integer, ident text, nip text, nazwa text, nz text, rok integer, mc integer, rej text,
    akwiz text, nr_fak text, termin date, kw_fak numeric(14,2), sald_1 numeric(14,2), sald_2 numeric(14,2), ods numeric(14,2)
);

-- written from its callers: 015 KsRapKosz1/RAPKOSZ1.A00.cs: a parameter of the program kept for the
-- session (set before the report's steps, cleared after them), readable as current_setting('iksys.<name>').
CREATE OR REPLACE FUNCTION iksys.param_prog_set(_name character varying, _value text) RETURNS text LANGUAGE sql AS $$
    SELECT set_config('iksys.' || _name, coalesce(_value, ''), false)
$$;

-- written from its callers: 006 Ksiegowosc/BKF05O.cs (A01), BKF05O.A04.cs (A04): the document symbols of the
-- source books that the target books lack, with their settings.
CREATE OR REPLACE FUNCTION iksys.ks_przepisz_slsd(rokf smallint, ksiegif smallint, rokt smallint, ksiegit smallint)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO sl_sd (sd, rok, ksiegi, rej_vat, koszty, term_p, d_vat, d_sprzedazy, opis, typ_velsavik, numrm, bloka, zm_dat, aut_pk, oddzial, wariant)
    SELECT s.sd, rokt, ksiegit, s.rej_vat, s.koszty, s.term_p, s.d_vat, s.d_sprzedazy, s.opis, s.typ_velsavik, s.numrm, s.bloka, s.zm_dat, s.aut_pk, s.oddzial, s.wariant
    FROM sl_sd s
    WHERE s.rok = rokf AND s.ksiegi = ksiegif
      AND NOT EXISTS (SELECT 1 FROM sl_sd t WHERE t.rok = rokt AND t.ksiegi = ksiegit AND t.sd = s.sd)
$$;
-- BKF05O's routine 4 ("Przepisz symbole dowodów") beside the chart's copy on the chart of accounts KF05.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KF05PRZEPISZSD', 'ToolButton', 'Przepisz symbole dowodów', 'RunAlgor', 'BKF05O|4', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKF05', NULL, 'F1KF05PRZEPISZSD', 2);

-- RAPORTA12 (and the registers' prints) compare an invoice's cancel flag with false: an invoice is not cancelled
-- until it is marked so.
ALTER TABLE ks_faz ALTER COLUMN anul SET DEFAULT false;
