-- Transfers made from their documents: przelew_add(document, kind [, amount]) makes one transfer
-- (ks_przelew, shown on ZR05 and sent by the bank file export once its mark and bank are set,
-- BZR05U) from a purchase invoice ('F', ks_faz: PRZELEWFAZ on ZR01), a bank statement line's return
-- ('B', ks_bank_poz: BKR05RAPP on KR05RAP) or a sales invoice ('S', mg_sprzedaz: BSR01PRZELEW on
-- SR01): the document's contractor, the amount given or else the document's gross, its term and
-- number, its link, the contractor's account in use, the next transfer number, the user's branch.
-- It answers '' when made, else the reason. przelew_addw makes it in the invoice's currency.
ALTER TABLE ks_przelew ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint;

CREATE OR REPLACE FUNCTION iksys.przelew_add(_id bigint, _rodzaj varchar, _kwota numeric DEFAULT NULL) RETURNS text
LANGUAGE plpgsql AS $$
DECLARE
    d record;
    _rach bigint;
BEGIN
    IF _rodzaj = 'F' THEN
        SELECT id_kontr_perso, zlepr::text, (coalesce(k_netto, 0) + coalesce(k_vat, 0))::numeric AS brutto, term_p::date, nr_dowodu::text, lp_fak::integer,
               splitpayment, (CASE WHEN splitpayment THEN k_vat END)::numeric AS przelew_vat, id AS id_ks_faz, NULL::bigint AS id_mg_sprzedaz
        INTO d FROM ks_faz WHERE id = _id;
    ELSIF _rodzaj = 'S' THEN
        SELECT id_kontr_perso, zlepr::text, kwota::numeric AS brutto, term_p::date, nr_dowodu::text, NULL::integer AS lp_fak,
               NULL::boolean AS splitpayment, NULL::numeric AS przelew_vat, NULL::bigint AS id_ks_faz, id AS id_mg_sprzedaz
        INTO d FROM mg_sprzedaz WHERE id = _id;
    ELSIF _rodzaj = 'B' THEN
        SELECT id_kontr_perso, zlepr::text, abs(kwota)::numeric AS brutto, NULL::date AS term_p, nr_dowodu::text, NULL::integer AS lp_fak,
               NULL::boolean AS splitpayment, NULL::numeric AS przelew_vat, NULL::bigint AS id_ks_faz, NULL::bigint AS id_mg_sprzedaz
        INTO d FROM ks_bank_poz WHERE id = _id;
    ELSE
        RETURN 'Nieznany rodzaj dokumentu: ' || coalesce(_rodzaj, '');
    END IF;
    IF NOT FOUND THEN
        RETURN 'Brak dokumentu.';
    END IF;
    IF d.id_kontr_perso IS NULL THEN
        RETURN 'Dokument nie ma kontrahenta.';
    END IF;
    IF EXISTS (SELECT 1 FROM kontr k JOIN kontr_perso kp ON kp.id_kontr = k.id WHERE kp.id = d.id_kontr_perso AND k.blokada) THEN
        RETURN 'Kontrahent zablokowany.';
    END IF;
    SELECT r.id INTO _rach FROM ks_rach_bank r JOIN kontr_perso kp ON kp.id = d.id_kontr_perso
    WHERE (r.id_kontr_perso = kp.id OR r.id_kontr = kp.id_kontr OR r.id_ka_perso = kp.id_perso) AND NOT coalesce(r.aktyw, false)
    ORDER BY r.id DESC LIMIT 1;
    IF _rach IS NULL THEN
        RETURN 'Kontrahent nie ma rachunku bankowego.';
    END IF;
    INSERT INTO ks_przelew (id_rach_bank, nr_przelewu, kwota, term_p, zlepr, id_kontr_perso, nr_dowodu, lp_fak, splitpayment,
        przelew_vat, id_ks_faz, id_mg_sprzedaz, oddzial)
    SELECT _rach, coalesce(max(nr_przelewu), 0) + 1, coalesce(_kwota, d.brutto), d.term_p,
        coalesce(d.zlepr, (SELECT kp FROM kontr_perso WHERE id = d.id_kontr_perso)), d.id_kontr_perso, d.nr_dowodu, d.lp_fak,
        d.splitpayment, d.przelew_vat, d.id_ks_faz, d.id_mg_sprzedaz, oddzial()::smallint
    FROM ks_przelew;
    UPDATE ks_faz SET przelew = true WHERE id = d.id_ks_faz;
    RETURN '';
END $$;

-- The currency transfer of a purchase invoice: its currency gross (kwotaw + k_vatw) unless given.
CREATE OR REPLACE FUNCTION iksys.przelew_addw(_id bigint, _rodzaj varchar, _kwota numeric DEFAULT NULL) RETURNS text
LANGUAGE sql AS $$
    SELECT iksys.przelew_add(_id, _rodzaj, coalesce(_kwota, (SELECT coalesce(kwotaw, 0) + coalesce(k_vatw, 0) FROM ks_faz WHERE id = _id AND _rodzaj = 'F')))
$$;

-- The jobs' buttons: the invoice's transfer in PLN (PRZELEWFAZ|0) and in its currency (|1) on ZR01,
-- a statement line's return transfer on KR05RAP, a sales invoice's transfer on SR01.
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR01PRZELEW', 'ToolButton', 'Przelew PLN', 'RunAlgor', 'PRZELEWFAZ|0', ''),
    ('F1ZR01PRZELEWW', 'ToolButton', 'Przelew walutowy', 'RunAlgor', 'PRZELEWFAZ|1', ''),
    ('F1KR05RAPPRZELEW', 'ToolButton', 'Przelew zwrotny', 'RunAlgor', 'BKR05RAPP|0', ''),
    ('M1SR01PRZELEW', 'ToolButton', 'Przelew', 'RunAlgor', 'BSR01PRZELEW|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBZR01', NULL, 'F1ZR01PRZELEW', 60), ('TBZR01', NULL, 'F1ZR01PRZELEWW', 61),
    ('TBKR05RAP', NULL, 'F1KR05RAPPRZELEW', 10), ('TBSR01', NULL, 'M1SR01PRZELEW', 130);
