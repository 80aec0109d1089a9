-- Part 006 (Algor.F1): the settlements ks_rozrachunki made by the documents that create them and paid by the
-- bank and cash lines that settle them. A settlement is one row of an account and number (konto, nr_dowodu): debits
-- opera 1/3 less credits 2/4 are what stays open (FR01's A10, BKR04FS, the reports). A posting on a settlement account
-- (its nal_zob N or Z from the year's chart, as ks_dekret_wg_planu gives it) keeps its row (id_ks_dekret); a purchase
-- invoice not posted and not cancelled keeps its own row (id_ks_faz, a payable: Ma), which its postings replace once it
-- is posted (bloka_dekr), as the reports read an unposted invoice from ks_faz beside the settlements; a bank or cash
-- line pays the settlements chosen below it (BKR05DEKRF: iksys.ks_rozrachunki_kb) and a posting takes the number of
-- the one chosen below it (BKR01DEKRF: iksys.ks_rozrachunki_dekret). An invoice whose settlement comes to nothing
-- takes its payment's date (ks_faz.data_zaplaty).

ALTER TABLE ks_rozrachunki ADD COLUMN IF NOT EXISTS id_ks_faz bigint, ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint,
    ADD COLUMN IF NOT EXISTS id_ks_velsavik bigint, ADD COLUMN IF NOT EXISTS id_ks_bank_poz bigint,
    ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint, ADD COLUMN IF NOT EXISTS mc_arch smallint;

-- The invoices of a settlement (konto, nr_dowodu) take the date of its last payment when it comes to nothing, else none.
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_zaplata(_konto text, _nr text) RETURNS void LANGUAGE sql AS $$
    UPDATE ks_faz f SET data_zaplaty = CASE WHEN s.saldo = 0 THEN s.data END
    FROM (SELECT sum(CASE opera WHEN 1 THEN kwota WHEN 3 THEN -kwota WHEN 2 THEN -kwota WHEN 4 THEN kwota ELSE 0 END) AS saldo,
                 max(d_dowodu) FILTER (WHERE id_ks_faz IS NULL) AS data, array_agg(id_ks_faz) AS faz
          FROM ks_rozrachunki WHERE coalesce(konto, '') = coalesce(_konto, '') AND nr_dowodu = _nr AND rok_arch IS NULL) s
    WHERE f.id = ANY (s.faz) AND f.data_zaplaty IS DISTINCT FROM CASE WHEN s.saldo = 0 THEN s.data END;
$$;

-- A posting on a settlement account keeps its settlement (ledger documents, invoices, sales; a bank or cash line's
-- settlement is the line's own, iksys.ks_rozrachunki_kb).
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_dekret_wpis() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP <> 'INSERT' THEN
        DELETE FROM ks_rozrachunki WHERE id_ks_dekret = OLD.id AND rok_arch IS NULL
            AND (TG_OP = 'DELETE' OR NEW.nal_zob IS NULL OR NEW.id_ks_bank_poz IS NOT NULL OR NEW.id_ks_kasa_poz IS NOT NULL);
        PERFORM iksys.ks_rozrachunki_zaplata(OLD.konto, OLD.nr_dowodu);
    END IF;
    IF TG_OP <> 'DELETE' AND NEW.nal_zob IS NOT NULL AND NEW.id_ks_bank_poz IS NULL AND NEW.id_ks_kasa_poz IS NULL THEN
        UPDATE ks_rozrachunki SET id_sl_sd = NEW.id_sl_sd, ndowo = NEW.ndowo, rok = NEW.rok, mc = NEW.mc, rok_kal = NEW.rok_kal,
            mc_kal = NEW.mc_kal, konto = NEW.konto, nr_dowodu = NEW.nr_dowodu, d_dowodu = NEW.d_dowodu, term_p = NEW.term_p,
            opera = NEW.opera, kwota = NEW.kwota, kwotaw = NEW.kwotaw, id_kontr_perso = NEW.id_kontr_perso, nal_zob = NEW.nal_zob,
            kontr_prac = NEW.kontr_prac, opis = NEW.opis, id_ks_faz = NEW.id_ks_faz, id_mg_sprzedaz = NEW.id_mg_sprzedaz,
            id_ks_velsavik = NEW.id_ks_velsavik, konto_wn = NEW.konto_wn, konto_ma = NEW.konto_ma
        WHERE id_ks_dekret = NEW.id;
        IF NOT FOUND THEN
            INSERT INTO ks_rozrachunki (id_ks_dekret, id_sl_sd, ndowo, rok, mc, rok_kal, mc_kal, konto, nr_dowodu, d_dowodu, term_p, opera,
                kwota, kwotaw, id_kontr_perso, nal_zob, kontr_prac, opis, id_ks_faz, id_mg_sprzedaz, id_ks_velsavik, konto_wn, konto_ma)
            VALUES (NEW.id, NEW.id_sl_sd, NEW.ndowo, NEW.rok, NEW.mc, NEW.rok_kal, NEW.mc_kal, NEW.konto, NEW.nr_dowodu, NEW.d_dowodu,
                NEW.term_p, NEW.opera, NEW.kwota, NEW.kwotaw, NEW.id_kontr_perso, NEW.nal_zob, NEW.kontr_prac, NEW.opis, NEW.id_ks_faz,
                NEW.id_mg_sprzedaz, NEW.id_ks_velsavik, NEW.konto_wn, NEW.konto_ma);
        END IF;
        -- A posted invoice's postings stand for it.
        DELETE FROM ks_rozrachunki WHERE id_ks_faz = NEW.id_ks_faz AND id_ks_dekret IS NULL AND id_ks_bank_poz IS NULL AND id_ks_kasa_poz IS NULL;
        PERFORM iksys.ks_rozrachunki_zaplata(NEW.konto, NEW.nr_dowodu);
    END IF;
    RETURN NULL;
END $$;
DROP TRIGGER IF EXISTS ks_rozrachunki_dekret ON ks_dekret;
CREATE TRIGGER ks_rozrachunki_dekret AFTER INSERT OR UPDATE OR DELETE ON ks_dekret FOR EACH ROW EXECUTE FUNCTION iksys.ks_rozrachunki_dekret_wpis();

-- A purchase invoice not cancelled, not posted and with no postings on a settlement account is owed as it is: a payable
-- of its gross amount, on no account until a line paying it gives one.
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_faz_wpis() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP = 'DELETE' OR NEW.anul OR NEW.bloka_dekr OR EXISTS (SELECT 1 FROM ks_rozrachunki WHERE id_ks_faz = NEW.id AND id_ks_dekret IS NOT NULL) THEN
        DELETE FROM ks_rozrachunki WHERE id_ks_faz = CASE TG_OP WHEN 'DELETE' THEN OLD.id ELSE NEW.id END AND id_ks_dekret IS NULL AND id_ks_bank_poz IS NULL AND id_ks_kasa_poz IS NULL AND rok_arch IS NULL;
        RETURN NULL;
    END IF;
    UPDATE ks_rozrachunki SET id_sl_sd = NEW.id_sl_sd, ndowo = NEW.ndowo, rok = NEW.rok, mc = NEW.mc, rok_kal = NEW.rok_kal,
        mc_kal = NEW.mc_kal, nr_dowodu = NEW.nr_dowodu, d_dowodu = NEW.d_dowodu, term_p = NEW.term_p, kwota = NEW.kwota,
        kwotaw = NEW.kwotaw, id_kontr_perso = NEW.id_kontr_perso, opis = NEW.opis
    WHERE id_ks_faz = NEW.id AND id_ks_dekret IS NULL AND id_ks_bank_poz IS NULL AND id_ks_kasa_poz IS NULL;
    IF NOT FOUND THEN
        INSERT INTO ks_rozrachunki (id_ks_faz, id_sl_sd, ndowo, rok, mc, rok_kal, mc_kal, nr_dowodu, d_dowodu, term_p, opera, kwota,
            kwotaw, id_kontr_perso, nal_zob, kontr_prac, opis)
        VALUES (NEW.id, NEW.id_sl_sd, NEW.ndowo, NEW.rok, NEW.mc, NEW.rok_kal, NEW.mc_kal, NEW.nr_dowodu, NEW.d_dowodu, NEW.term_p, 2,
            NEW.kwota, NEW.kwotaw, NEW.id_kontr_perso, 'Z', (SELECT CASE kp WHEN 'K' THEN 'K' ELSE 'P' END FROM kontr_perso WHERE id = NEW.id_kontr_perso), NEW.opis);
    END IF;
    RETURN NULL;
END $$;
DROP TRIGGER IF EXISTS ks_rozrachunki_faz ON ks_faz;
CREATE TRIGGER ks_rozrachunki_faz AFTER INSERT OR UPDATE OR DELETE ON ks_faz FOR EACH ROW EXECUTE FUNCTION iksys.ks_rozrachunki_faz_wpis();

-- ks_rozrachunki_kb(chosen settlements' ids 'id,id', line, 'B' bank / 'K' cash): the line pays each chosen settlement's
-- open amount, as far as its own amount goes, on the other side; the line takes the first one's number, account and
-- contractor where it has none, and a settlement on no account takes the line's. The line's id (the row to refresh).
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_kb(_st text, _id bigint, _kb text) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
    l record;
    r record;
    _reszta numeric;
    _saldo numeric;
BEGIN
    IF _kb = 'B' THEN
        SELECT p.id, p.konto, p.nr_dowodu, p.id_kontr_perso, p.kwota, p.kwotaw, coalesce(p.d_dowodu, b.data_do) AS data, p.id_sl_sd,
               p.ndowo, coalesce(p.rok, b.rok) AS rok, coalesce(p.mc, b.mc) AS mc, coalesce(p.rok_kal, b.rok_kal) AS rok_kal,
               coalesce(p.mc_kal, b.mc_kal) AS mc_kal, p.opis INTO l
        FROM ks_bank_poz p LEFT JOIN ks_bank b ON b.id = p.id_ks_bank WHERE p.id = _id;
    ELSE
        SELECT p.id, p.konto, p.nr_dowodu, p.id_kontr_perso, p.kwota, p.kwotaw, coalesce(p.d_dowodu, k.data_do) AS data, p.id_sl_sd,
               p.ndowo, coalesce(p.rok, k.rok) AS rok, coalesce(p.mc, k.mc) AS mc, coalesce(p.rok_kal, k.rok_kal) AS rok_kal,
               coalesce(p.mc_kal, k.mc_kal) AS mc_kal, p.opis INTO l
        FROM ks_kasa_poz p LEFT JOIN ks_kasa k ON k.id = p.id_ks_kasa WHERE p.id = _id;
    END IF;
    IF l.id IS NULL OR coalesce(_st, '') = '' THEN
        RETURN _id;
    END IF;
    _reszta := abs(coalesce(l.kwota, 0));
    FOR r IN SELECT * FROM ks_rozrachunki WHERE id = ANY (string_to_array(_st, ',')::bigint[]) AND rok_arch IS NULL ORDER BY coalesce(term_p, d_dowodu), id LOOP
        UPDATE ks_rozrachunki SET konto = l.konto WHERE coalesce(konto, '') = '' AND nr_dowodu = r.nr_dowodu AND l.konto IS NOT NULL
            AND id_kontr_perso IS NOT DISTINCT FROM r.id_kontr_perso;
        r.konto := coalesce(nullif(r.konto, ''), l.konto);
        SELECT sum(CASE opera WHEN 1 THEN kwota WHEN 3 THEN -kwota WHEN 2 THEN -kwota WHEN 4 THEN kwota ELSE 0 END) INTO _saldo
        FROM ks_rozrachunki WHERE coalesce(konto, '') = coalesce(r.konto, '') AND nr_dowodu = r.nr_dowodu AND rok_arch IS NULL;
        CONTINUE WHEN coalesce(_saldo, 0) = 0 OR _reszta = 0;
        INSERT INTO ks_rozrachunki (id_ks_bank_poz, id_ks_kasa_poz, id_sl_sd, ndowo, rok, mc, rok_kal, mc_kal, konto, nr_dowodu, d_dowodu,
            term_p, opera, kwota, id_kontr_perso, nal_zob, kontr_prac, opis)
        VALUES (CASE WHEN _kb = 'B' THEN l.id END, CASE WHEN _kb = 'K' THEN l.id END, l.id_sl_sd, l.ndowo, l.rok, l.mc, l.rok_kal, l.mc_kal,
            r.konto, r.nr_dowodu, l.data, r.term_p, CASE WHEN _saldo > 0 THEN 2 ELSE 1 END, least(abs(_saldo), _reszta), r.id_kontr_perso,
            r.nal_zob, r.kontr_prac, l.opis);
        _reszta := _reszta - least(abs(_saldo), _reszta);
        IF _kb = 'B' THEN
            UPDATE ks_bank_poz SET konto = coalesce(nullif(konto, ''), r.konto), nr_dowodu = coalesce(nullif(nr_dowodu, ''), r.nr_dowodu),
                id_kontr_perso = coalesce(id_kontr_perso, r.id_kontr_perso) WHERE id = l.id;
        ELSE
            UPDATE ks_kasa_poz SET konto = coalesce(nullif(konto, ''), r.konto), nr_dowodu = coalesce(nullif(nr_dowodu, ''), r.nr_dowodu),
                id_kontr_perso = coalesce(id_kontr_perso, r.id_kontr_perso) WHERE id = l.id;
        END IF;
        PERFORM iksys.ks_rozrachunki_zaplata(r.konto, r.nr_dowodu);
    END LOOP;
    RETURN _id;
END $$;

-- A bank or cash line deleted takes its payments along (its invoices open again).
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_kb_usun() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE r record;
BEGIN
    FOR r IN DELETE FROM ks_rozrachunki WHERE rok_arch IS NULL AND CASE TG_TABLE_NAME WHEN 'ks_bank_poz' THEN id_ks_bank_poz ELSE id_ks_kasa_poz END = OLD.id
             RETURNING konto, nr_dowodu LOOP
        PERFORM iksys.ks_rozrachunki_zaplata(r.konto, r.nr_dowodu);
    END LOOP;
    RETURN NULL;
END $$;
DROP TRIGGER IF EXISTS ks_rozrachunki_kb ON ks_bank_poz;
CREATE TRIGGER ks_rozrachunki_kb AFTER DELETE ON ks_bank_poz FOR EACH ROW EXECUTE FUNCTION iksys.ks_rozrachunki_kb_usun();
DROP TRIGGER IF EXISTS ks_rozrachunki_kb ON ks_kasa_poz;
CREATE TRIGGER ks_rozrachunki_kb AFTER DELETE ON ks_kasa_poz FOR EACH ROW EXECUTE FUNCTION iksys.ks_rozrachunki_kb_usun();

-- ks_rozrachunki_dekret(chosen settlements, posting, 'K' cash line's / 'B' bank line's / 'D' document's, account): a
-- line's posting pays the chosen settlements as its line does; a document's posting on the account takes the first
-- chosen settlement's number, due date and contractor, so that its own settlement offsets it. The posting's id.
CREATE OR REPLACE FUNCTION iksys.ks_rozrachunki_dekret(_st text, _id bigint, _kdb text, _konto text) RETURNS bigint LANGUAGE plpgsql AS $$
BEGIN
    IF _kdb IN ('K', 'B') THEN
        PERFORM iksys.ks_rozrachunki_kb(_st, CASE _kdb WHEN 'K' THEN id_ks_kasa_poz ELSE id_ks_bank_poz END, _kdb) FROM ks_dekret WHERE id = _id;
    ELSE
        UPDATE ks_dekret d SET nr_dowodu = r.nr_dowodu, term_p = coalesce(r.term_p, d.term_p), id_kontr_perso = coalesce(r.id_kontr_perso, d.id_kontr_perso)
        FROM (SELECT * FROM ks_rozrachunki WHERE id = ANY (string_to_array(_st, ',')::bigint[]) AND coalesce(konto, _konto) = _konto ORDER BY id LIMIT 1) r
        WHERE d.id = _id;
    END IF;
    RETURN _id;
END $$;

-- The settlements a line or posting settles, below it: the line's contractor's (KR04RAPROZ, from the cash and bank
-- lines KR04RAP, KR05RAP) and the posting's account's (KR01DEKR, from KR01DEK), unarchived; the rows chosen are
-- settled by "Rozlicz zaznaczone" (BKR05DEKRF, BKR01DEKRF). Their own scripts stay off: they first work out the
-- transaction state (iksys.stan_transakcji_kontr, stan_transakcji2), whose rule no caller shows.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, enable_insert, enable_update, enable_delete, av_algor, "ToolStrips") VALUES
    ('KR04RAPROZ', 'Rozrachunki kontrahenta', 'id, konto, nr_dowodu, d_dowodu, term_p, opera, kwota, nal_zob, id_kontr_perso, id_ks_faz', 'ks_rozrachunki',
        'id_kontr_perso = :MASTER.id_kontr_perso AND rok_arch IS NULL', 'nr_dowodu, id', false, false, false, false, 'TBKR04RAPROZ'),
    ('KR01DEKR', 'Rozrachunki konta', 'id, konto, nr_dowodu, d_dowodu, term_p, opera, kwota, nal_zob, id_kontr_perso, id_ks_faz', 'ks_rozrachunki',
        'konto IN (:MASTER.konto_wn, :MASTER.konto_ma) AND rok_arch IS NULL', 'nr_dowodu, id', false, false, false, false, 'TBKR01DEKR');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G'
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name IN ('KR04RAPROZ', 'KR01DEKR');
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('F1KR04RAPROZ', 'ToolButton', 'Rozrachunki kontrahenta', 'OpenSpec', 'KR04RAPROZD|KR04RAPROZ', ''),
    ('F1KR04RAPROZR', 'ToolButton', 'Rozlicz zaznaczone', 'RunAlgor', 'BKR05DEKRF|0', ''),
    ('F1KR01DEKR', 'ToolButton', 'Rozrachunki konta', 'OpenSpec', 'KR01DEKRD|KR01DEKR', ''),
    ('F1KR01DEKRF', 'ToolButton', 'Rozlicz zaznaczone', 'RunAlgor', 'BKR01DEKRF|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES
    ('TBKR04RAP', NULL, 'F1KR04RAPROZ', 21), ('TBKR05RAP', NULL, 'F1KR04RAPROZ', 21), ('KR04RAPROZD', NULL, 'KR04RAPROZ', 1),
    ('TBKR04RAPROZ', NULL, 'F1KR04RAPROZR', 1),
    ('TBKR01DEK', NULL, 'F1KR01DEKR', 21), ('KR01DEKRD', NULL, 'KR01DEKR', 1), ('TBKR01DEKR', NULL, 'F1KR01DEKRF', 1);

-- The statement's lines: the posting code ldekr, shown (KR05RAP's A01) for a bank with b_ldekr, its list the registers'
-- codes as the imported lines' BF01WYC offers them.
ALTER TABLE ks_bank_poz ADD COLUMN IF NOT EXISTS ldekr text;
UPDATE iksys.a1 SET _select = _select || ', ldekr' WHERE object_name = 'KR05RAP' AND _select !~ '\mldekr\M';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, cb_select)
SELECT a.id, 303, 'ldekr', 'ldekr', 'TextBox', 'G',
    'SELECT ldekr AS v, ldekr || '' '' || coalesce(opis, '''') AS k FROM ks_rejestry_opis WHERE ldekr IS NOT NULL ORDER BY ldekr'
FROM iksys.a1 a WHERE a.object_name = 'KR05RAP' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'ldekr');

-- A statement added with no balance (ks_bank.kwota, from which its print "Wyciąg bankowy" BKR05DRU1A subtracts) starts with
-- the previous statement's of its bank (none: 0), as KR05RAP's routine 2 counts it with no lines yet; its lines come in
-- when that routine runs, as the lines' window closes. A balance given (an imported statement's) stays.
CREATE OR REPLACE FUNCTION modulf1.saldo_rapbank_wpis() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    UPDATE ks_bank b SET kwota = coalesce(p.kwota, 0), kwotaw = coalesce(p.kwotaw, 0)
    FROM (SELECT NULL) x LEFT JOIN LATERAL (SELECT kwota, kwotaw FROM ks_bank WHERE id_sl_bank = NEW.id_sl_bank
        AND (rok_kal, mc_kal, nr_rap, id) < (NEW.rok_kal, NEW.mc_kal, NEW.nr_rap, NEW.id) ORDER BY rok_kal DESC, mc_kal DESC, nr_rap DESC, id DESC LIMIT 1) p ON true
    WHERE b.id = NEW.id;
    RETURN NULL;
END $$;
DROP TRIGGER IF EXISTS saldo_rapbank ON ks_bank;
CREATE TRIGGER saldo_rapbank AFTER INSERT ON ks_bank FOR EACH ROW WHEN (NEW.kwota IS NULL) EXECUTE FUNCTION modulf1.saldo_rapbank_wpis();

-- The cash line's save (KR04RAP's A09) looks for advances paid out by the line: ks_zaliczka.id_ks_kasa_poz.
ALTER TABLE ks_zaliczka ADD COLUMN IF NOT EXISTS id_ks_kasa_poz bigint;

-- The letters' prints (BFR04DRU1, BFR04DRU2, BFR05DRU, BFR06DRU, GVFR20TR) read the folder of their templates as ik_path's
-- path of lp '5' and put the program's own path setting (GetPath) in its place: the table is read, never filled.
CREATE TABLE IF NOT EXISTS ik_path (lp text, path text);
INSERT INTO ik_path (lp) SELECT '5' WHERE NOT EXISTS (SELECT 1 FROM ik_path WHERE lp = '5');

-- The interest note's print (BFR04DRU1) prints the note once and kopia copies more, with the person who made it (osoba).
-- A new note is the user's (iksys.users.osoba, by which its print finds the user's name).
CREATE OR REPLACE FUNCTION iksys.osoba_uzytkownika() RETURNS text LANGUAGE sql STABLE AS $$ SELECT osoba FROM iksys.users WHERE user_name = session_user $$;
ALTER TABLE ks_notaods ADD COLUMN IF NOT EXISTS kopia integer DEFAULT 0, ADD COLUMN IF NOT EXISTS osoba text DEFAULT iksys.osoba_uzytkownika();
-- The demand's and the balance confirmation's letters (BFR05DRU, BFR06DRU) as well: the person, and the variant of the
-- template's parts (opis_alg, a suffix of their markers; none the plain ones), which the note's letters read too.
ALTER TABLE ks_wezwanie ADD COLUMN IF NOT EXISTS opis_alg text, ADD COLUMN IF NOT EXISTS osoba text DEFAULT iksys.osoba_uzytkownika();
ALTER TABLE ks_salda ADD COLUMN IF NOT EXISTS opis_alg text, ADD COLUMN IF NOT EXISTS osoba text DEFAULT iksys.osoba_uzytkownika();

-- The settlements' prints (ROZFAKTURY, the notes', demands' and confirmations' lists and letters) name the party by the
-- firm's expression over the contractor kon and the person per they join: none gave rpad( ,30,'0').
UPDATE firma SET nazwa_kontr_roz = 'coalesce(kon.nazwa1, per.nazwisko || '' '' || per.imie, '''')' WHERE nazwa_kontr_roz IS NULL;

-- Tables and views reached scripts read by name, as their readers show them.
-- The settlement accounts (prefixes) left out of interest notes, demands and balance confirmations where their flag is
-- false (NOTAODSET, NOTAODSETW, WEZWFAKTODS, WEZWFAKTODSW, SALDAPOTW, SALDAPOTW0, SALDAPOTWWAL): an account not listed
-- counts in all.
CREATE TABLE IF NOT EXISTS ks_rozr_dekl (id bigserial PRIMARY KEY, konto text, is_notaods boolean DEFAULT false,
    is_wezwanie boolean DEFAULT false, is_potwsald boolean DEFAULT false);
-- The acquirers a settlement's document names (the settlements' reports join akw.id, print akw.nr_akwiz), entered on F1SLAKWIZ below.
CREATE TABLE IF NOT EXISTS sl_akwiz (id bigserial PRIMARY KEY, nr_akwiz text, opis text);
-- FR01's rows (the unarchived settlements) by which its save refreshes an account's (firm WPK).
CREATE OR REPLACE VIEW v_rozrachunki AS SELECT * FROM ks_rozrachunki WHERE rok_arch IS NULL;
-- The earlier versions of printed cash lines: KR04RAP's edit of a printed line keeps the reason given (powod) on the
-- line's current one (enddate none); which versions are kept, and by what, is shown nowhere.
CREATE TABLE IF NOT EXISTS ks_kasa_poz_arch (id bigint, powod text, enddate timestamp);
-- An advance's settlements (ks_zaliczka_roz) with the cash line settling it (desk, report, line, symbol, number) and the
-- party (RAPORTA6, ZALICZKIP, ZALROZBUT); the invoice's place lpfak and a currency amount are kept nowhere.
CREATE OR REPLACE VIEW v_rozliczenie_zaliczki AS
SELECT r.id, r.id_ks_zaliczka, r.nr_dowodu, r.d_dowodu, r.kwota, NULL::numeric AS kwotaw, NULL::integer AS lpfak, s.kods, k.nr_rap,
       p.pozrap, sd.sd, p.ndowo, coalesce(k.rok, z.rok) AS rok, coalesce(p.id_kontr_perso, z.id_kontr_perso) AS id_kontr_perso
FROM ks_zaliczka_roz r
LEFT JOIN ks_zaliczka z ON z.id = r.id_ks_zaliczka
LEFT JOIN ks_kasa_poz p ON p.id = r.id_ks_kasa_poz
LEFT JOIN ks_kasa k ON k.id = p.id_ks_kasa
LEFT JOIN sl_kasa s ON s.id = k.id_sl_kasa
LEFT JOIN sl_sd sd ON sd.id = p.id_sl_sd;
-- The descriptions offered by RAPORTA10's parameter combo "opis".
CREATE TABLE IF NOT EXISTS ks_opis (id bigserial PRIMARY KEY, nazwa text);
-- The acquirers entered under Słowniki ("Akwizytorzy", F1SLAKWIZ), as the other plain dictionaries are.
INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_insert, enable_update, enable_delete, "ToolStrips") VALUES
    ('F1SLAKWIZ', 'Akwizytorzy', 'id, nr_akwiz, opis', 'sl_akwiz', 'id', true, true, true, 'TBSTD');
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit, def_fun, def_fun_par)
SELECT a.id, c.lp, c.name, c.name, 'TextBox', 'G', CASE WHEN c.name = 'id' THEN 'NextVal' END, CASE WHEN c.name = 'id' THEN 'sl_akwiz_id_seq' END
FROM iksys.a1 a, unnest(string_to_array(a._select, ', ')) WITH ORDINALITY c (name, lp) WHERE a.object_name = 'F1SLAKWIZ';
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1SLAKWIZ', 'MenuItem', 'Akwizytorzy', 'OpenTab', 'TABF1SLAKWIZ|', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1SLOWNIKI', 'MMF1SLAKWIZ', 102), ('TABF1SLAKWIZ', NULL, 'F1SLAKWIZ', 1);

-- The letters' footers (BFR05DRU, BFR06DRU A92) compare the firm's druk_stop with true: a firm not set starts without it.
ALTER TABLE iksys.nf_cnf ALTER COLUMN druk_stop SET DEFAULT false;
UPDATE iksys.nf_cnf SET druk_stop = false WHERE druk_stop IS NULL;
