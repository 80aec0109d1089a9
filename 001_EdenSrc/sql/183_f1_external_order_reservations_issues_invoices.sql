-- Part 006 ZmFunkcje: an external order's (M1's OR02) stock reservation, its issue notes (WZ) and
-- its sale invoice, from OR02's tool strip, and an own order's (OR01) pro-forma receipt cancelled.
-- A reservation is a warehouse document of opera '8' (as PRR01SPECMAGDEL and BOR01REZDRU read it), an issue
-- note one of opera '2' (OR02RW2_ilosc), both kept in mg_velsavik/mg_velsavik_pozycje with the order
-- (id_mg_zam_obce) and the order line (id_mg_zam_obce_poz) they serve.
-- written from its callers: 006 ZmFunkcje/OR02R.cs, OR02K.cs, OR02W.cs, OR02P.cs, OR02S.cs, OR02D.cs, OR01K.cs
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint, ADD COLUMN IF NOT EXISTS faktura_old integer;
UPDATE iksys.a1 SET _select = _select || ', id_mg_sprzedaz, faktura_old' WHERE object_name = 'OR02';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, 95 + c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(ARRAY['id_mg_sprzedaz', 'faktura_old']) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'OR02';

-- zam_obce_rezerwacja(order) (OR02R): one reservation document a warehouse for the order's item lines
-- on no document yet, dated today in the order's month, for its contractor; ''.
CREATE OR REPLACE FUNCTION zam.zam_obce_rezerwacja(_id bigint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE m bigint; d bigint;
BEGIN
    FOR m IN SELECT DISTINCT p.id_mg_magazyny FROM mg_zam_obce_poz p WHERE p.id_mg_zam_obce = _id AND p.id_mg_slin IS NOT NULL
        AND NOT EXISTS (SELECT 1 FROM mg_velsavik_pozycje v WHERE v.id_mg_zam_obce_poz = p.id) LOOP
        INSERT INTO mg_velsavik (opera, id_mg_zam_obce, id_kontr_perso, id_mg_magazyny, data, rok, mc, rok_kal, mc_kal)
        SELECT '8', z.id, z.id_kontr_perso, m, current_date, z.rok_kal, z.mc_kal, z.rok_kal, z.mc_kal FROM mg_zam_obce z WHERE z.id = _id
        RETURNING id INTO d;
        INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat, ilosc, cena2, lporz, id_mg_zam_obce_poz)
        SELECT d, '8', p.id_mg_slin, p.nazwa, p.id_mg_jmiar, p.id_sl_vat, p.ilosc, p.cena2, p.lporz, p.id
        FROM mg_zam_obce_poz p WHERE p.id_mg_zam_obce = _id AND p.id_mg_slin IS NOT NULL AND p.id_mg_magazyny IS NOT DISTINCT FROM m
            AND NOT EXISTS (SELECT 1 FROM mg_velsavik_pozycje v WHERE v.id_mg_zam_obce_poz = p.id);
    END LOOP;
    RETURN '';
END $$;
-- zam_obce_rezerwacja_kas(order) (OR02K): the order's reservation documents removed; ''.
CREATE OR REPLACE FUNCTION zam.zam_obce_rezerwacja_kas(_id bigint) RETURNS text LANGUAGE sql AS $$
    DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_zam_obce = _id AND opera = '8');
    DELETE FROM mg_velsavik WHERE id_mg_zam_obce = _id AND opera = '8';
    SELECT ''::text
$$;
-- zam_obce_rezerwacja_realizacja(order) (OR02W): the order's reservations become its issue notes; ''.
CREATE OR REPLACE FUNCTION zam.zam_obce_rezerwacja_realizacja(_id bigint) RETURNS text LANGUAGE sql AS $$
    UPDATE mg_velsavik_pozycje SET opera = '2' WHERE opera = '8' AND id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_zam_obce = _id AND opera = '8');
    UPDATE mg_velsavik SET opera = '2' WHERE id_mg_zam_obce = _id AND opera = '8';
    SELECT ''::text
$$;
-- zam_obce_realizacja_rezerwacja(order) (OR02P): the order's issue notes not invoiced go back to reservations; ''.
CREATE OR REPLACE FUNCTION zam.zam_obce_realizacja_rezerwacja(_id bigint) RETURNS text LANGUAGE sql AS $$
    UPDATE mg_velsavik_pozycje SET opera = '8' WHERE opera = '2'
        AND id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_zam_obce = _id AND opera = '2' AND id_mg_sprzedaz IS NULL);
    UPDATE mg_velsavik SET opera = '8' WHERE id_mg_zam_obce = _id AND opera = '2' AND id_mg_sprzedaz IS NULL;
    SELECT ''::text
$$;
-- zam_obce_realizacja_faktura(order) (OR02S): the order's sale invoice, in the warehouse register of the
-- order's register, dated today, for its contractor, its issue notes attached to it; '' (a message otherwise).
CREATE OR REPLACE FUNCTION zam.zam_obce_realizacja_faktura(_id bigint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE f bigint;
BEGIN
    INSERT INTO mg_sprzedaz (id_mg_rejestry, id_kontr_perso, d_dowodu, d_sprzedazy, rok, mc, rok_kal, mc_kal)
    SELECT r.id_mg_rejestry, z.id_kontr_perso, current_date, current_date, extract(year FROM current_date), extract(month FROM current_date),
           extract(year FROM current_date), extract(month FROM current_date)
    FROM mg_zam_obce z LEFT JOIN mg_zam_rejestry r ON r.id = z.id_mg_zam_rejestry WHERE z.id = _id
    RETURNING id INTO f;
    UPDATE mg_velsavik SET id_mg_sprzedaz = f WHERE id_mg_zam_obce = _id AND opera = '2' AND id_mg_sprzedaz IS NULL;
    UPDATE mg_zam_obce SET id_mg_sprzedaz = f WHERE id = _id;
    RETURN '';
END $$;
-- zam_obce_realizacja_faktura_kas(order) (OR02D): the order's invoice removed, its issue notes detached,
-- its number kept on the order (faktura_old); 0.
CREATE OR REPLACE FUNCTION zam.zam_obce_realizacja_faktura_kas(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE s bigint := (SELECT id_mg_sprzedaz FROM mg_zam_obce WHERE id = _id);
BEGIN
    UPDATE mg_velsavik SET id_mg_sprzedaz = NULL WHERE id_mg_sprzedaz = s;
    UPDATE mg_zam_obce SET id_mg_sprzedaz = NULL, faktura_old = (SELECT nr_faktury FROM mg_sprzedaz WHERE id = s) WHERE id = _id;
    DELETE FROM mg_sprzedaz WHERE id = s;
    RETURN 0;
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OR02REZERWUJ', 'ToolButton', 'Rezerwacja', 'RunAlgor', 'OR02R|0', ''),
    ('F1OR02REZKAS', 'ToolButton', 'Anuluj rezerwację', 'RunAlgor', 'OR02K|0', ''),
    ('F1OR02WZ', 'ToolButton', 'Wystaw dokumenty WZ', 'RunAlgor', 'OR02W|0', ''),
    ('F1OR02WZKAS', 'ToolButton', 'Skasuj WZ i przywróć rezerwację', 'RunAlgor', 'OR02P|0', ''),
    ('F1OR02FAKTURA', 'ToolButton', 'Wystaw fakturę', 'RunAlgor', 'OR02S|0', ''),
    ('F1OR02FAKKAS', 'ToolButton', 'Skasuj fakturę', 'RunAlgor', 'OR02D|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBOR02', NULL, 'F1OR02REZERWUJ', 22), ('TBOR02', NULL, 'F1OR02REZKAS', 23), ('TBOR02', NULL, 'F1OR02WZ', 24),
    ('TBOR02', NULL, 'F1OR02WZKAS', 25), ('TBOR02', NULL, 'F1OR02FAKTURA', 26), ('TBOR02', NULL, 'F1OR02FAKKAS', 27);

-- zam_wlasne_rezerwacja_kas_opera4(order) (OR01K on OR01): the own order's pro-forma receipts (documents of
-- opera '4') removed; ''.
CREATE OR REPLACE FUNCTION zam.zam_wlasne_rezerwacja_kas_opera4(_id bigint) RETURNS text LANGUAGE sql AS $$
    DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_zam_wlasne = _id AND opera = '4');
    DELETE FROM mg_velsavik WHERE id_mg_zam_wlasne = _id AND opera = '4';
    SELECT ''::text
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1OR01PZKAS', 'ToolButton', 'Anuluj PZ proformę', 'RunAlgor', 'OR01K|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBOR01', NULL, 'F1OR01PZKAS', 22);

-- Part 006 ExcelKosztorys: BMR02INSERT on the cost estimates' tool strip (MR02) reads a spreadsheet of lines
-- (lp|indeks|nazwa|j.m.|ilość|cena) into the chosen estimate: mg.kosztorys_insert(estimate, the row's six
-- cells as text) adds the line, its item found by its index (its unit, VAT rate and PKWiU with it), the unit
-- by its name where the sheet names one; '' (a message otherwise).
-- written from its callers: 006 ExcelKosztorys/BMR02INSERT.cs
CREATE OR REPLACE FUNCTION mg.kosztorys_insert(_id bigint, _p text[]) RETURNS text LANGUAGE sql AS $$
    INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, id_mg_slin, nazwa, id_mg_jmiar, ilosc, cena0, id_sl_vat, pkwiu)
    SELECT _id, round(nullif(replace(_p[1], ',', '.'), '')::numeric), s.id, coalesce(nullif(_p[3], ''), s.nazwa),
           coalesce((SELECT j.id FROM mg_jmiar j WHERE j.jmiar = _p[4] ORDER BY j.id LIMIT 1), s.id_mg_jmiar),
           nullif(replace(_p[5], ',', '.'), '')::numeric, nullif(replace(_p[6], ',', '.'), '')::numeric, s.id_sl_vat, s.pkwiu
    FROM (SELECT 1) x LEFT JOIN LATERAL (SELECT * FROM mg_slin WHERE indek = _p[2] ORDER BY id LIMIT 1) s ON true;
    SELECT ''::text
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1BMR02INSERT', 'ToolButton', 'Wczytaj pozycje z pliku xls', 'RunAlgor', 'BMR02INSERT|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBMR02', NULL, 'F1BMR02INSERT', 20);

-- Part 006 KratyFunkcje: the materials PRRMATERIAL (menu Kraty of the M1 form), the receipts of the stock card
-- v_kpr with stock left; PRRMATERIALALL on its tool strip lists every receipt of the chosen row's item.
-- written from its callers: 006 KratyFunkcje/PRRMATERIALALL.cs
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('PRRMATERIAL', 'Materiały', 'id, magazyn, indek, nazwa, id_mg_slin, data, ilosc, stan, cena0', 'v_kpr', 'opera = ''1'' AND stan > 0', 'indek, data, id',
        false, false, false, false, 'TBPRRMATERIAL');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp)
WHERE a.object_name = 'PRRMATERIAL';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMPRRMATERIAL', 'MenuItem', 'Materiały', 'OpenTab', 'TABPRRMATERIAL|', ''),
    ('F1PRRMATERIALALL', 'ToolButton', 'Wszystkie przyjęcia materiału', 'RunAlgor', 'PRRMATERIALALL|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('MMM1', 'MMM1KRATY', 'MMPRRMATERIAL', 120), ('TABPRRMATERIAL', NULL, 'PRRMATERIAL', 1), ('TBPRRMATERIAL', NULL, 'F1PRRMATERIALALL', 1);

-- Part 006 ZaFunkcje: a purchase invoice's internal (sale) invoice from ZR01's tool strip: issued by BZAR01WEWF
-- (an invoice of one line or none; more lines open ZAR01SPECWEW, which no file shows), removed by BZAR01WEWU.
-- modulf1.faz_faktura_wew(invoice) answers as BZAR01WEWF reads it: 6 cancelled, 4 issued already, 5 not posted
-- (bloka_dekr), 2 and 3 the invoice's month closed in F1 and M1 (as BZAR01WEWU compares them), else 0 with the
-- sale invoice made for the invoice's contractor and month, dated as it, and linked (id_mg_sprzedaz). Its
-- answer 1 (the purchase register's declaration) is not made: no file shows where a register keeps one.
-- modulf1.faz_faktura_wew_del(invoice): the linked sale invoice removed, '1'.
-- written from its callers: 006 ZaFunkcje/BZAR01WEWF.cs, BZAR01WEWU.cs
CREATE OR REPLACE FUNCTION modulf1.faz_faktura_wew(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE f ks_faz; s bigint;
BEGIN
    SELECT * INTO f FROM ks_faz WHERE id = _id;
    IF coalesce(f.anul, false) THEN RETURN 6; END IF;
    IF f.id_mg_sprzedaz IS NOT NULL THEN RETURN 4; END IF;
    IF NOT coalesce(f.bloka_dekr, false) THEN RETURN 5; END IF;
    IF EXISTS (SELECT 1 FROM iksys.moduly m WHERE m.modul = 'F1' AND m.rok_kal * 100 + least(abs(m.mc_kal), 12) > f.rok_kal * 100 + f.mc_kal) THEN RETURN 2; END IF;
    IF EXISTS (SELECT 1 FROM iksys.moduly m WHERE m.modul = 'M1' AND m.rok_kal * 100 + m.mc_kal > f.rok_kal * 100 + f.mc_kal) THEN RETURN 3; END IF;
    INSERT INTO mg_sprzedaz (id_kontr_perso, d_dowodu, d_sprzedazy, rok_kal, mc_kal, rok, mc)
    VALUES (f.id_kontr_perso, f.d_dowodu, f.d_sprzedazy, f.rok_kal, f.mc_kal, f.rok_kal, f.mc_kal) RETURNING id INTO s;
    UPDATE ks_faz SET id_mg_sprzedaz = s WHERE id = _id;
    RETURN 0;
END $$;
CREATE OR REPLACE FUNCTION modulf1.faz_faktura_wew_del(_id bigint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE s bigint := (SELECT id_mg_sprzedaz FROM ks_faz WHERE id = _id);
BEGIN
    UPDATE ks_faz SET id_mg_sprzedaz = NULL WHERE id = _id;
    DELETE FROM mg_sprzedaz WHERE id = s;
    RETURN '1';
END $$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1ZR01WEWF', 'ToolButton', 'Wystaw fakturę wewnętrzną', 'RunAlgor', 'BZAR01WEWF|0', ''),
    ('F1ZR01WEWU', 'ToolButton', 'Usuń fakturę wewnętrzną', 'RunAlgor', 'BZAR01WEWU|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBZR01', NULL, 'F1ZR01WEWF', 20), ('TBZR01', NULL, 'F1ZR01WEWU', 21);

-- Part 006 Finanse: a compensation (FR03) posted as a ledger document by BFR03Z and its posting removed by BFR03K.
-- iksys.ks_kompensaty_dek(compensation, symbol, calendar year, month, books): a ledger document of the symbol
-- (sl_sd of the books' year, as BFR03Z's list offers it), numbered next of its symbol, dated and numbered as the
-- compensation, with an entry a line on the account of the settlement it offsets (ks_rozrachunki of the line's
-- party, side and document): a receivable (N) credited (opera 2), a payable (Z) debited (opera 1); the
-- compensation marked posted (ksi) with its document; the document's id.
-- iksys.ks_kompensaty_dek_kas(compensation, document): the document and its entries removed, the mark cleared.
-- written from its callers: 006 Finanse/BFR03Z.cs, BFR03K.cs (BFR03Z's symbol list reads sl_sd.oddzial)
ALTER TABLE sl_sd ADD COLUMN IF NOT EXISTS oddzial text;
CREATE OR REPLACE FUNCTION iksys.ks_kompensaty_dek(_id int8, _sd varchar, _rok_kal int2, _mc_kal int2, _ksiegi int2) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
    _rok smallint := modulf1.rmkal_rm_r(_rok_kal, _mc_kal, 'F1');
    _mc smallint := modulf1.rmkal_rm_m(_rok_kal, _mc_kal, 'F1');
    k ks_kompensata; s bigint; n integer; d bigint;
BEGIN
    SELECT * INTO k FROM ks_kompensata WHERE id = _id;
    SELECT id INTO s FROM sl_sd WHERE sd = _sd AND rok = _rok AND ksiegi = _ksiegi ORDER BY id LIMIT 1;
    SELECT coalesce(max(ndowo), 0) + 1 INTO n FROM ks_velsavik WHERE id_sl_sd IS NOT DISTINCT FROM s AND rok = _rok AND ksiegi = _ksiegi;
    INSERT INTO ks_velsavik (ksiegi, rok, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu, nr_dowodu, ndowo, osoba)
    VALUES (_ksiegi, _rok, _mc, _rok_kal, _mc_kal, s, k.data, k.numer, n, current_user) RETURNING id INTO d;
    INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, rok, ksiegi, mc, rok_kal, mc_kal, konto, kwota, d_dowodu, nr_dowodu, term_p,
        id_kontr_perso, osoba, id_sl_sd, sd, ndowo)
    SELECT d, row_number() OVER (ORDER BY p.nal_zob, p.nr_dowodu, p.id), CASE WHEN p.nal_zob = 'N' THEN 2 ELSE 1 END, _rok, _ksiegi, _mc,
           _rok_kal, _mc_kal, (SELECT r.konto FROM ks_rozrachunki r WHERE r.id_kontr_perso = p.id_kontr_perso AND r.nal_zob = p.nal_zob
               AND r.nr_dowodu = p.nr_dowodu AND r.rok_arch IS NULL ORDER BY r.id LIMIT 1),
           p.kwota, p.d_dowodu, p.nr_dowodu, p.term_p, p.id_kontr_perso, current_user, s, _sd, n
    FROM ks_kompensata_poz p WHERE p.id_ks_kompensata = _id;
    UPDATE ks_kompensata SET ksi = true, id_ks_velsavik = d WHERE id = _id;
    RETURN d;
END $$;
CREATE OR REPLACE FUNCTION iksys.ks_kompensaty_dek_kas(_id int8, _id_ks_velsavik int8) RETURNS void LANGUAGE sql AS $$
    DELETE FROM ks_dekret WHERE id_ks_velsavik = _id_ks_velsavik;
    DELETE FROM ks_velsavik WHERE id = _id_ks_velsavik;
    UPDATE ks_kompensata SET ksi = false, id_ks_velsavik = NULL WHERE id = _id;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1FR03Z', 'ToolButton', 'Księgowanie kompensaty', 'RunAlgor', 'BFR03Z|0', ''),
    ('F1FR03K', 'ToolButton', 'Odksięgowanie kompensaty', 'RunAlgor', 'BFR03K|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBFR03', NULL, 'F1FR03Z', 5), ('TBFR03', NULL, 'F1FR03K', 6);

-- Part 006 AvFinanse: the declaration of the RB-N and RB-Z reports FA08 (menu Inne, beside the reports FR08): the
-- accounts and their masks rb_def (as BFR08DRU1 reads them), its own rule on: edited only in the two databases FA08
-- names, read-only elsewhere with BFA08P hidden. BFA08P (modulf1.rb_def_przepisz: the copy to the branches) is not
-- shipped: no file shows where a branch's declaration is kept.
-- written from its callers: 006 AvFinanse/FA08.cs, Finanse/BFA08P.cs, BFR08DRU1.A05.cs
CREATE TABLE IF NOT EXISTS rb_def (id bigserial PRIMARY KEY, konto text, maska text);
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('FA08', 'Deklaracja sprawozdań RB-N i RB-Z', 'id, konto, maska', 'rb_def', NULL, 'konto, id', true, true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', CASE WHEN c.name <> 'id' THEN 'G' END FROM iksys.a1 a,
    unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'FA08';
UPDATE iksys.a2 SET def_fun = 'NextVal', def_fun_par = 'rb_def_id_seq' FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'FA08' AND a2.mapping_name = 'id';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1FA08', 'MenuItem', 'Deklaracja sprawozdań RB-N i RB-Z', 'OpenTab', 'TABFA08|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1INNE', 'MMF1FA08', 74), ('TABFA08', NULL, 'FA08', 1);
