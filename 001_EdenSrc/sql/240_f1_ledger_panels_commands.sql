-- Part 006 (F1): the ledger panels whose own routines govern adding, editing and deleting allow those commands, with
-- what a new record needs (its id from the table's sequence, its master's key, the module's year, books and month), and
-- the server functions their routines call. Written from their callers: 006 AvKsiegowosc/KR01*.cs, KR01DEK*.cs, KR02.cs,
-- KR04.cs, KR04RAP*.cs, KR05.cs, KR05RAP*.cs, KR09A.cs, KR09B.cs, KR09C.cs, KR09DEK.cs, KR10DEK.cs.

-- KR01 ledger documents: A09 treats a new document apart (IsNewRecord), A11 refuses deleting a locked or numbered one.
-- KR02 purchase documents and KR09A/B/C VAT documents: their save rules (A09/A10) take a new document as it is.
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true WHERE object_name = 'KR01';
UPDATE iksys.a1 SET enable_insert = true WHERE object_name IN ('KR02', 'KR09A', 'KR09B', 'KR09C');
UPDATE iksys.a2 b SET def_fun = 'NextVal', def_fun_par = s.seq FROM iksys.a1 a,
    (VALUES ('KR01', 'ks_velsavik_id_seq'), ('KR02', 'ks_faz_id_seq'), ('KR04', 'ks_kasa_id_seq'), ('KR05', 'ks_bank_id_seq'),
        ('KR01DEK', 'ks_dekret_id_seq'), ('KR10DEK', 'ks_dekret_id_seq'), ('KR04RAP', 'ks_kasa_poz_id_seq'), ('KR05RAP', 'ks_bank_poz_id_seq'),
        ('KR09A', 'ks_dekvat_velsavik_id_seq'), ('KR09B', 'ks_dekvat_faz_id_seq'), ('KR09C', 'ks_dekvat_sprzedaz_id_seq'),
        ('KR09DEK', 'ks_dekvat_dekret_id_seq')) s (panel, seq)
WHERE b.id_a1 = a.id AND a.object_name = s.panel AND b.mapping_name = 'id';
-- A new document of the module's year, books and month (the form's session values).
UPDATE iksys.a2 b SET def_fun = 'Param', def_fun_par = ':' || b.mapping_name FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name IN ('KR01', 'KR02', 'KR04', 'KR05', 'KR09A', 'KR09B', 'KR09C') AND b.mapping_name IN ('rok', 'ksiegi', 'mc');
-- A new cash report or bank statement also of the calendar year and month, as a new KR01 document (320).
UPDATE iksys.a2 b SET def_fun = 'Param', def_fun_par = CASE b.mapping_name WHEN 'rok_kal' THEN ':rokKal' ELSE ':mcKal' END FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name IN ('KR04', 'KR05') AND b.mapping_name IN ('rok_kal', 'mc_kal');

-- KR04 cash reports and KR05 bank statements: A04 asks before adding and warns when the chosen desk or bank has one in
-- a later month; the desk or bank is the one chosen on the tool strip (KR04_id_sl_kasa, KR05_id_sl_bank), which the new
-- report takes (the combo's value kept as the form's :KR04_id_sl_kasa, :KR05_id_sl_bank). KR04's A11 refuses deleting a report that later ones follow.
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'KR04';
UPDATE iksys.a1 SET enable_insert = true, "ToolStrips" = 'TBSTD,TBKR05' WHERE object_name = 'KR05';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('KR04_id_sl_kasa', 'ToolCombo', '', '', '', 'SELECT id AS v, kods AS k FROM sl_kasa ORDER BY kods', 'Kasa', ''),
    ('KR05_id_sl_bank', 'ToolCombo', '', '', '', 'SELECT id AS v, kods AS k FROM sl_bank ORDER BY kods', 'Bank', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBKR04', NULL, 'KR04_id_sl_kasa', 0), ('TBKR05', NULL, 'KR05_id_sl_bank', 0);
UPDATE iksys.a2 b SET def_fun = 'Select', def_fun_par = 'SELECT :' || a.object_name || '_' || b.mapping_name || '::bigint' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND (a.object_name, b.mapping_name) IN (('KR04', 'id_sl_kasa'), ('KR05', 'id_sl_bank'));
-- A new report is not locked (ks_kasa.bloka is kept, not null).
UPDATE iksys.a2 b SET def_fun = 'Select', def_fun_par = 'SELECT false' FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'KR04' AND b.mapping_name = 'bloka';

-- Postings below their documents: the new row takes its master's key (and the ledger document's year, date, number,
-- description). KR01DEK (A04 refuses adding to a numbered or locked document, A06/A11 editing and deleting a numbered
-- posting or one of a locked document, A09 a posting with no account, on a deposit account beside another one, with no
-- VAT date in a VAT register or without the currency on a currency account) reads the posting's sides konto_wn/konto_ma.
UPDATE iksys.a1 SET enable_insert = true, enable_update = true, enable_delete = true, "ToolStrips" = 'TBSTD,TBKR01DEK',
    _select = 'id, lporz, opera, konto, konto_wn, konto_ma, kwota, nr_dowodu, opis, d_dowodu, id_kontr_perso, lp_dz, ' ||
        'id_ks_velsavik, rok, d_vat, zlepr, id_ks_waluta, nr_tabeli, kurs'
WHERE object_name = 'KR01DEK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G' FROM iksys.a1 a,
    (VALUES (11, 'konto_wn'), (12, 'konto_ma'), (201, 'id_ks_velsavik'), (202, 'rok'), (203, 'd_vat'), (204, 'zlepr'),
        (205, 'id_ks_waluta'), (206, 'nr_tabeli'), (207, 'kurs')) c (lp, name)
WHERE a.object_name = 'KR01DEK';
UPDATE iksys.a2 b SET def_fun = 'Master', def_fun_par = CASE b.mapping_name WHEN 'id_ks_velsavik' THEN 'id' ELSE b.mapping_name END
FROM iksys.a1 a WHERE b.id_a1 = a.id AND a.object_name = 'KR01DEK' AND b.mapping_name IN ('id_ks_velsavik', 'rok', 'd_dowodu', 'nr_dowodu', 'opis', 'd_vat');
-- KR10DEK (tax book entry's postings): A04 refuses adding to an entry copied from a purchase or sale or with no ledger document.
UPDATE iksys.a1 SET enable_insert = true WHERE object_name = 'KR10DEK';
UPDATE iksys.a2 b SET def_fun = 'Master', def_fun_par = 'id_ks_velsavik' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name = 'KR10DEK' AND b.mapping_name = 'id_ks_velsavik';
-- KR09DEK (a VAT document's postings, below KR09A): A02 numbers them anew as the window closes.
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true, _select = _select || ', id_ks_dekvat_velsavik' WHERE object_name = 'KR09DEK';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, 201, 'id_ks_dekvat_velsavik', 'id_ks_dekvat_velsavik', 'TextBox', 'G', 'Master', 'id' FROM iksys.a1 a WHERE a.object_name = 'KR09DEK';
-- KR04RAP cash report lines (A09/A10 a new line, A11 refuses deleting a numbered one) and KR05RAP statement lines
-- (A09 a new line, A11 refuses deleting a numbered one).
UPDATE iksys.a1 SET enable_insert = true, enable_delete = true, "ToolStrips" = 'TBSTD,' || "ToolStrips" WHERE object_name IN ('KR04RAP', 'KR05RAP');
UPDATE iksys.a2 b SET def_fun = 'Master', def_fun_par = 'id' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND (a.object_name, b.mapping_name) IN (('KR04RAP', 'id_ks_kasa'), ('KR05RAP', 'id_ks_bank'));

-- A posting's sides: the ledger keeps a posting as one account on one side (opera 1 Wn, 2 Ma, 3 and 4 their storno),
-- and the postings panels show and take it as konto_wn/konto_ma, as the ledger's prints lay it out. A posting typed
-- with both accounts gives its Wn posting and a Ma posting of the same amount (as the spreadsheet import does); one
-- typed or changed by its side takes that side; one written by its side (opera, konto) shows on it. A new posting of
-- a ledger document is numbered after the document's others.
CREATE OR REPLACE FUNCTION ks_dekret_strony() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP = 'INSERT' AND NEW.konto_wn IS NULL AND NEW.konto_ma IS NULL
       OR TG_OP = 'UPDATE' AND NEW.konto_wn IS NOT DISTINCT FROM OLD.konto_wn AND NEW.konto_ma IS NOT DISTINCT FROM OLD.konto_ma THEN
        NEW.konto_wn := CASE WHEN NEW.opera IN (1, 3) THEN NEW.konto END;
        NEW.konto_ma := CASE WHEN NEW.opera IN (2, 4) THEN NEW.konto END;
    ELSIF NEW.konto_wn IS NOT NULL THEN
        NEW.opera := CASE WHEN NEW.opera IN (3, 4) THEN 3 ELSE 1 END;
        NEW.konto := NEW.konto_wn;
    ELSIF NEW.konto_ma IS NOT NULL THEN
        NEW.opera := CASE WHEN NEW.opera IN (3, 4) THEN 4 ELSE 2 END;
        NEW.konto := NEW.konto_ma;
    END IF;
    IF TG_OP = 'INSERT' AND NEW.lporz IS NULL AND NEW.id_ks_velsavik IS NOT NULL THEN
        NEW.lporz := (SELECT coalesce(max(lporz), 0) + 1 FROM ks_dekret WHERE id_ks_velsavik = NEW.id_ks_velsavik);
    END IF;
    RETURN NEW;
END $$;
CREATE TRIGGER ks_dekret_strony BEFORE INSERT OR UPDATE ON ks_dekret FOR EACH ROW EXECUTE PROCEDURE ks_dekret_strony();
CREATE OR REPLACE FUNCTION ks_dekret_strona_ma() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF NEW.konto_wn IS NOT NULL AND NEW.konto_ma IS NOT NULL THEN
        INSERT INTO ks_dekret SELECT (jsonb_populate_record(NEW, jsonb_build_object('id', nextval('ks_dekret_id_seq'),
            'opera', CASE WHEN NEW.opera = 3 THEN 4 ELSE 2 END, 'konto', NEW.konto_ma, 'konto_wn', NULL, 'lporz', NEW.lporz + 1))).*;
        UPDATE ks_dekret SET konto_ma = NULL WHERE id = NEW.id;
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER ks_dekret_strona_ma AFTER INSERT OR UPDATE ON ks_dekret FOR EACH ROW EXECUTE PROCEDURE ks_dekret_strona_ma();
UPDATE ks_dekret SET konto_wn = konto_wn;

-- Deposits (KR01DEK's A10 on a bank line's posting: a new deposit of the line's number and contractor when the posting's
-- Ma account matches the bank's deposit account pattern konto_lokat, closed when its Wn account does).
ALTER TABLE sl_bank ADD COLUMN IF NOT EXISTS konto_lokat text;
CREATE TABLE IF NOT EXISTS ks_lokata (id bigserial PRIMARY KEY, nr_lokaty text, id_kontr_perso bigint, zlepr char(1), data_zalozenia date,
    data_rozwiazania date, id_sl_bank bigint, oddzial text);
-- ks_lokaty_blokada(Wn, Ma): '1' when a posting of both sides has an account of a bank's deposit pattern (such postings
-- go one side each), else '0'.
CREATE OR REPLACE FUNCTION ks_lokaty_blokada(_konto_wn text, _konto_ma text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM sl_bank WHERE coalesce(konto_lokat, '') <> '' AND (_konto_wn ~ konto_lokat OR _konto_ma ~ konto_lokat))
        THEN '1' ELSE '0' END
$$;

-- The turnover statement of a cash line's, bank line's or purchase invoice's postings, as modulf1.zsz_ks_velsavik does
-- for a ledger document's (sign +1 posting, -1 taken off): each posting of the line in its own year, books and
-- month where it has them, else its report's, statement's or invoice's.
CREATE OR REPLACE FUNCTION modulf1.zsz_ks_kasa_poz(bigint, smallint, date) RETURNS void LANGUAGE sql AS $f$
    SELECT modulf1.zsz_dodaj(x.konto, x.r_rok, x.r_ksiegi, x.r_mc, x.r_rok_kal, x.r_mc_kal, x.r_wn, x.r_ma) FROM (
        SELECT d.konto, coalesce(d.rok, k.rok) r_rok, coalesce(d.ksiegi, k.ksiegi) r_ksiegi, coalesce(d.mc, k.mc) r_mc, k.rok_kal r_rok_kal, k.mc_kal r_mc_kal,
            $2 * sum(CASE WHEN d.opera IN (1, 3) THEN d.kwota ELSE 0 END) r_wn, $2 * sum(CASE WHEN d.opera IN (2, 4) THEN d.kwota ELSE 0 END) r_ma
        FROM ks_dekret d JOIN ks_kasa_poz p ON p.id = d.id_ks_kasa_poz JOIN ks_kasa k ON k.id = p.id_ks_kasa WHERE p.id = $1 GROUP BY 1, 2, 3, 4, 5, 6) x
$f$;
CREATE OR REPLACE FUNCTION modulf1.zsz_ks_bank_poz(bigint, smallint, date) RETURNS void LANGUAGE sql AS $f$
    SELECT modulf1.zsz_dodaj(x.konto, x.r_rok, x.r_ksiegi, x.r_mc, x.r_rok_kal, x.r_mc_kal, x.r_wn, x.r_ma) FROM (
        SELECT d.konto, coalesce(d.rok, p.rok, b.rok) r_rok, coalesce(d.ksiegi, p.ksiegi, b.ksiegi) r_ksiegi, coalesce(d.mc, p.mc, b.mc) r_mc,
            coalesce(p.rok_kal, b.rok_kal) r_rok_kal, coalesce(p.mc_kal, b.mc_kal) r_mc_kal,
            $2 * sum(CASE WHEN d.opera IN (1, 3) THEN d.kwota ELSE 0 END) r_wn, $2 * sum(CASE WHEN d.opera IN (2, 4) THEN d.kwota ELSE 0 END) r_ma
        FROM ks_dekret d JOIN ks_bank_poz p ON p.id = d.id_ks_bank_poz LEFT JOIN ks_bank b ON b.id = p.id_ks_bank WHERE p.id = $1 GROUP BY 1, 2, 3, 4, 5, 6) x
$f$;
CREATE OR REPLACE FUNCTION modulf1.zsz_ks_faz(bigint, smallint, date) RETURNS void LANGUAGE sql AS $f$
    SELECT modulf1.zsz_dodaj(x.konto, x.r_rok, x.r_ksiegi, x.r_mc, x.r_rok_kal, x.r_mc_kal, x.r_wn, x.r_ma) FROM (
        SELECT d.konto, coalesce(d.rok, f.rok) r_rok, coalesce(d.ksiegi, f.ksiegi) r_ksiegi, coalesce(d.mc, f.mc) r_mc, f.rok_kal r_rok_kal, f.mc_kal r_mc_kal,
            $2 * sum(CASE WHEN d.opera IN (1, 3) THEN d.kwota ELSE 0 END) r_wn, $2 * sum(CASE WHEN d.opera IN (2, 4) THEN d.kwota ELSE 0 END) r_ma
        FROM ks_dekret d JOIN ks_faz f ON f.id = d.id_ks_faz WHERE f.id = $1 GROUP BY 1, 2, 3, 4, 5, 6) x
$f$;

-- modulf1.kasa_kasowanie_pozycji(line): KR04RAP's A11 for a user who is no service user: '0' lets the line be deleted,
-- anything else refuses it ("Kasowanie pozycji raportu zabronione"): refused while its report is locked (KR04's
-- "Blokada raportu", ks_kasa.bloka).
CREATE OR REPLACE FUNCTION modulf1.kasa_kasowanie_pozycji(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN coalesce((SELECT k.bloka FROM ks_kasa_poz p JOIN ks_kasa k ON k.id = p.id_ks_kasa WHERE p.id = _id), false) THEN '1' ELSE '0' END
$$;

-- The bank statements' balances (KR05RAP's A02 as its lines close, A82 for one statement): as modulf1.saldo_rapkasa
-- does for the cash reports, each statement's balance (kwota, kwotaw) is the one before it of the same bank (by
-- rok_kal, mc_kal, nr_rap) plus its BP lines less its others; from the given calendar month on, or from the given
-- statement on. Each gives the balance of the month's or that statement's.
CREATE OR REPLACE FUNCTION modulf1.saldo_rapbank_od(_id_sl_bank bigint, _od bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    r record;
    saldo numeric;
    saldow numeric;
    poczatek boolean := true;
BEGIN
    FOR r IN SELECT b.id,
            coalesce((SELECT sum(CASE WHEN sd.sd LIKE 'BP%' THEN p.kwota ELSE -p.kwota END) FROM ks_bank_poz p LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd
                WHERE p.id_ks_bank = b.id), 0) AS obrot,
            coalesce((SELECT sum(CASE WHEN sd.sd LIKE 'BP%' THEN p.kwotaw ELSE -p.kwotaw END) FROM ks_bank_poz p LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd
                WHERE p.id_ks_bank = b.id), 0) AS obrotw, b.kwota, b.kwotaw
        FROM ks_bank b WHERE b.id_sl_bank = _id_sl_bank ORDER BY b.rok_kal, b.mc_kal, b.nr_rap, b.id
    LOOP
        IF r.id = _od THEN poczatek := false; END IF;
        IF poczatek THEN
            saldo := coalesce(r.kwota, 0); saldow := coalesce(r.kwotaw, 0);
        ELSE
            saldo := coalesce(saldo, 0) + r.obrot; saldow := coalesce(saldow, 0) + r.obrotw;
            UPDATE ks_bank SET kwota = saldo, kwotaw = saldow WHERE id = r.id;
        END IF;
    END LOOP;
END $$;
CREATE OR REPLACE FUNCTION modulf1.saldo_rapbank(_rok smallint, _mc smallint, _ksiegi smallint, _rok_kal smallint, _mc_kal smallint, _id_sl_bank bigint)
RETURNS numeric LANGUAGE plpgsql AS $$
BEGIN
    PERFORM modulf1.saldo_rapbank_od(_id_sl_bank, (SELECT id FROM ks_bank WHERE id_sl_bank = _id_sl_bank AND rok_kal * 12 + mc_kal >= _rok_kal * 12 + _mc_kal
        ORDER BY rok_kal, mc_kal, nr_rap, id LIMIT 1));
    RETURN (SELECT kwota FROM ks_bank WHERE id_sl_bank = _id_sl_bank AND rok_kal = _rok_kal AND mc_kal = _mc_kal ORDER BY nr_rap DESC, id DESC LIMIT 1);
END $$;
CREATE OR REPLACE FUNCTION modulf1.saldo_rapbank_one(_rok smallint, _id bigint, _id_sl_bank bigint, _nr_rap integer) RETURNS numeric LANGUAGE plpgsql AS $$
BEGIN
    PERFORM modulf1.saldo_rapbank_od(_id_sl_bank, _id);
    RETURN (SELECT kwota FROM ks_bank WHERE id = _id);
END $$;
-- modulf1.roznice_bank_ver1(statement): the message KR05RAP's A02 shows when the statement's lines and their postings
-- differ: the lines whose postings' Wn and Ma do not each come to the line's amount; empty when none.
CREATE OR REPLACE FUNCTION modulf1.roznice_bank_ver1(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN count(*) > 0 THEN 'Różnice między pozycjami wyciągu a dekretami: ' || string_agg(coalesce(x.pozrap::text, '') || ' ' || coalesce(x.nr_dowodu, ''), ', ' ORDER BY x.pozrap, x.id) END
    FROM (SELECT p.id, p.pozrap, p.nr_dowodu, p.kwota,
            (SELECT coalesce(sum(d.kwota), 0) FROM ks_dekret d WHERE d.id_ks_bank_poz = p.id AND d.opera IN (1, 3)) AS wn,
            (SELECT coalesce(sum(d.kwota), 0) FROM ks_dekret d WHERE d.id_ks_bank_poz = p.id AND d.opera IN (2, 4)) AS ma
        FROM ks_bank_poz p WHERE p.id_ks_bank = _id) x
    WHERE EXISTS (SELECT 1 FROM ks_dekret d WHERE d.id_ks_bank_poz = x.id) AND (x.wn <> coalesce(x.kwota, 0) OR x.ma <> coalesce(x.kwota, 0))
$$;
-- kraty.kro_zlec_zaplata(bank line, order, date, paid, invoiced): KR05RAP's A11 (firms DEM, KRA) as a bank line is
-- deleted, with no order: the line pays no gratings order then, and nothing is kept of it.
CREATE OR REPLACE FUNCTION kraty.kro_zlec_zaplata(_id bigint, _id_kro_zlec bigint, _d_zap date, _k_zap numeric, _k_fak numeric) RETURNS void
LANGUAGE plpgsql AS $$ BEGIN END $$;

-- modulf1.dekvat_lporz(document, kind): KR09DEK's A02 as the postings close: the VAT document's postings ('D' of
-- KR09A's ks_dekvat_velsavik, 'Z' of KR09B's purchase, 'S' of KR09C's sale) numbered 1.. again in their order.
CREATE OR REPLACE FUNCTION modulf1.dekvat_lporz(_id bigint, _rodzaj varchar) RETURNS void LANGUAGE sql AS $$
    UPDATE ks_dekvat_dekret d SET lporz = r.nowy
    FROM (SELECT id, row_number() OVER (ORDER BY lporz, id) AS nowy FROM ks_dekvat_dekret
          WHERE CASE _rodzaj WHEN 'D' THEN id_ks_dekvat_velsavik WHEN 'Z' THEN id_ks_dekvat_faz ELSE id_ks_dekvat_sprzedaz END = _id) r
    WHERE d.id = r.id AND d.lporz IS DISTINCT FROM r.nowy
$$;

-- A cash line's postings made anew as KR04RAP's A10 saves a changed line: the columns its INSERT names.
ALTER TABLE ks_dekret ADD COLUMN IF NOT EXISTS id_ks_kasa bigint, ADD COLUMN IF NOT EXISTS id_sl_zlece bigint, ADD COLUMN IF NOT EXISTS id_sl_akwiz bigint,
    ADD COLUMN IF NOT EXISTS id_sl_robo bigint, ADD COLUMN IF NOT EXISTS id_ks_umowy bigint;
-- public.ks_kasa_poz_komplet(line): KR04RAP's A10 for firm WPK, in one call what it does itself for the other firms: the
-- line's postings taken off the turnover and deleted, and where the line has an account, its posting on the desk's
-- account (Wn for a KP entry, else Ma) and one on the line's account on the other side (status 3), put on the turnover.
CREATE OR REPLACE FUNCTION public.ks_kasa_poz_komplet(_id bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    p record;
    op smallint;
BEGIN
    PERFORM modulf1.zsz_ks_kasa_poz(_id, (-1)::smallint, NULL::date);
    DELETE FROM ks_dekret WHERE id_ks_kasa_poz = _id;
    SELECT l.*, s.konto AS konto_kasy, sd.sd INTO p FROM ks_kasa_poz l JOIN ks_kasa k ON k.id = l.id_ks_kasa LEFT JOIN sl_kasa s ON s.id = k.id_sl_kasa
        LEFT JOIN sl_sd sd ON sd.id = l.id_sl_sd WHERE l.id = _id;
    IF coalesce(p.konto, '') = '' THEN RETURN; END IF;
    op := CASE WHEN left(p.sd, 2) = 'KP' THEN 1 ELSE 2 END;
    INSERT INTO ks_dekret (id_ks_kasa, id_ks_kasa_poz, opera, konto, kwota, d_dowodu, zlepr, id_kontr_perso, opis, nr_dowodu, id_ks_waluta, data_kurs,
            nr_tabeli, kurs, kwotaw, status)
    SELECT p.id_ks_kasa, _id, s.opera, s.konto, p.kwota, p.d_dowodu, p.zlepr, p.id_kontr_perso, p.opis, p.nr_dowodu, p.id_ks_waluta, p.data_kurs,
        p.nr_tabeli, p.kurs, p.kwotaw, 3
    FROM (VALUES (op, p.konto_kasy), ((3 - op)::smallint, p.konto)) s (opera, konto);
    PERFORM modulf1.zsz_ks_kasa_poz(_id, 1::smallint, NULL::date);
END $$;

-- A new document's kind (its symbol, which its save rule A09 looks its VAT register up by) is chosen from the list.
UPDATE iksys.a2 b SET cb_select = 'SELECT id AS v, sd AS k FROM sl_sd ORDER BY sd, id' FROM iksys.a1 a
WHERE b.id_a1 = a.id AND a.object_name IN ('KR01', 'KR02', 'KR09A', 'KR09B', 'KR09C') AND b.mapping_name = 'id_sl_sd';
