-- Helper TE's tests of parts 007, 009 and 011: the columns and functions their tested jobs read
-- and write beyond the parts' own files.

-- 011 TR01 (asset card): start and end of depreciation (book b_, tax p_), the yearly account's
-- rate and method, and the monthly depreciation (rata) and its corrections (uzw/uzm).
ALTER TABLE st_stewi ADD COLUMN IF NOT EXISTS b_rok_pu int2, ADD COLUMN IF NOT EXISTS b_mc_pu int2,
    ADD COLUMN IF NOT EXISTS p_rok_pu int2, ADD COLUMN IF NOT EXISTS p_mc_pu int2,
    ADD COLUMN IF NOT EXISTS b_rok_ku int2, ADD COLUMN IF NOT EXISTS b_mc_ku int2,
    ADD COLUMN IF NOT EXISTS p_rok_ku int2, ADD COLUMN IF NOT EXISTS p_mc_ku int2;
ALTER TABLE st_stam ADD COLUMN IF NOT EXISTS st_am numeric, ADD COLUMN IF NOT EXISTS metld text;
ALTER TABLE st_stam_k ADD COLUMN IF NOT EXISTS rata numeric, ADD COLUMN IF NOT EXISTS uzw numeric,
    ADD COLUMN IF NOT EXISTS uzm numeric;

-- 011 BTF01 (depreciation of the month): the branch filter of the user (oddzial(), where_oddzial:
-- no branch set sees all), the archived asset documents, the document items and monthly accounts
-- that it analyses, and the selection texts that public.select_string gives the scripts
-- (iksys.select_strings: name, text with $1..$n for the values given).
ALTER TABLE st_stewi ADD COLUMN IF NOT EXISTS oddzial bigint;
CREATE TABLE IF NOT EXISTS st_stdow_arch (id bigserial PRIMARY KEY, id_st_stewi bigint, d_dowodu date);
CREATE TABLE IF NOT EXISTS st_stdow_poz (id bigserial PRIMARY KEY, id_st_stdow bigint);
CREATE TABLE IF NOT EXISTS st_stam_m (id bigserial PRIMARY KEY, id_st_stam bigint);
CREATE TABLE IF NOT EXISTS iksys.select_strings (nazwa text PRIMARY KEY, tekst text);
CREATE OR REPLACE FUNCTION public.select_string(nazwa text, wartosci text[]) RETURNS text LANGUAGE plpgsql STABLE AS $$
DECLARE t text := (SELECT tekst FROM iksys.select_strings s WHERE s.nazwa = $1);
BEGIN
    FOR i IN REVERSE coalesce(array_length(wartosci, 1), 0)..1 LOOP
        t := replace(t, '$' || i, quote_literal(wartosci[i]));
    END LOOP;
    RETURN t;
END $$;
-- BTF01's assets: those with a year's account not yet written off, or with archived documents
-- from the month on ($1 calendar year, $2 month, $3 year, $4 month of the module).
INSERT INTO iksys.select_strings (nazwa, tekst) VALUES ('BTF01', $s$
    select distinct on (e.nrinw, e.id) e.id, e.nrinw
    from st_stewi e
    left join st_stam s on e.id = s.id_st_stewi
    left join (select id_st_stam, coalesce(sum(coalesce(wzw_da,0)-coalesce(wzm_da,0)),0) as war,
                      coalesce(sum(coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0)),0) as um
               from st_stam_k where mc <= $4::int group by id_st_stam) as sm0 on sm0.id_st_stam = s.id
    where ((rok = $3::int and coalesce(war,0) <> coalesce(um,0) and coalesce(war,0) <> 0.01)
        or exists (select id from st_stdow_arch where (extract(year from d_dowodu), extract(month from d_dowodu)) >= ($1::int, $2::int) and id_st_stewi = e.id))
      and where_oddzial(e.oddzial::text, oddzial()::text)
    order by e.nrinw$s$) ON CONFLICT (nazwa) DO NOTHING;
-- The month's depreciation of an asset on each of its accounts of the year: gross value to the
-- month times the yearly rate (st_am %) / 12, at most what is left to write off; '' when done. The
-- month's record (st_stam_m) keeps the rate too: BTF01 vacuums it after the calculation and the plan
-- reports read it.
CREATE OR REPLACE FUNCTION st.st_obl_mc(_id int8, _rok int2, _mc int2) RETURNS text LANGUAGE plpgsql AS $$
DECLARE s record; r numeric;
BEGIN
    FOR s IN SELECT m.id, coalesce(m.st_am, 0) AS st_am,
            coalesce(sum(coalesce(k.wzw_da,0) - coalesce(k.wzm_da,0)), 0) AS brutto,
            coalesce(sum(coalesce(k.uzw,0) - coalesce(k.uzm,0) + CASE WHEN k.mc < _mc THEN coalesce(k.rata,0) ELSE 0 END), 0) AS umorz
        FROM st_stam m LEFT JOIN st_stam_k k ON k.id_st_stam = m.id AND k.mc <= _mc
        WHERE m.id_st_stewi = _id AND m.rok = _rok GROUP BY m.id, m.st_am
    LOOP
        r := round(greatest(least(s.brutto * s.st_am / 1200, s.brutto - s.umorz), 0), 2);
        UPDATE st_stam_k SET rata = r WHERE id_st_stam = s.id AND mc = _mc;
        IF NOT FOUND THEN
            INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (s.id, _mc, 0, 0, r, 0, 0);
        END IF;
        UPDATE st_stam_m SET rata = r WHERE id_st_stam = s.id AND mc = _mc;
        IF NOT FOUND THEN
            INSERT INTO st_stam_m (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (s.id, _mc, 0, 0, r, 0, 0);
        END IF;
    END LOOP;
    RETURN '';
END $$;
-- iksys.moduly_noty(kind, year, books, month): the ledger notes a module's month asks for, kept
-- until the postings are made.
CREATE TABLE IF NOT EXISTS iksys.noty (id bigserial PRIMARY KEY, rodzaj text, rok int2, ksiegi int2, mc int2);
CREATE OR REPLACE FUNCTION iksys.moduly_noty(rodzaj text, rok int2, ksiegi int2, mc int2) RETURNS void LANGUAGE sql AS $$
    INSERT INTO iksys.noty (rodzaj, rok, ksiegi, mc) VALUES ($1, $2, $3, $4)
$$;

-- 009 NAPRAWAZLECFAK (sales invoice of a closed repair order): the order's payment method, term
-- and invoice; zam.zam_obce_realizacja_faktura_naprawa makes the invoice in the order register's
-- warehouse register, dated the order's end, for its customer and payment method, and links it.
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS id_mg_sprzedaz bigint,
    ADD COLUMN IF NOT EXISTS id_mg_spzap bigint, ADD COLUMN IF NOT EXISTS dni_termp integer;
ALTER TABLE mg_sprzedaz ADD COLUMN IF NOT EXISTS d_termp date;
CREATE SCHEMA IF NOT EXISTS zam;
CREATE OR REPLACE FUNCTION zam.zam_obce_realizacja_faktura_naprawa(_id bigint) RETURNS void LANGUAGE sql AS $$
    WITH f AS (
        INSERT INTO mg_sprzedaz (id_mg_rejestry, id_kontr_perso, id_mg_spzap, d_dowodu, d_termp, rok, mc, rok_kal, mc_kal)
        SELECT r.id_mg_rejestry, z.id_kontr_perso, z.id_mg_spzap, z.d_do, z.d_do + coalesce(z.dni_termp, 0),
               extract(year FROM z.d_do), extract(month FROM z.d_do), extract(year FROM z.d_do), extract(month FROM z.d_do)
        FROM na_zlec_naprawy z LEFT JOIN na_zlec_rejestry r ON r.id = z.id_na_zlec_rejestry
        WHERE z.id = _id AND z.id_mg_sprzedaz IS NULL
        RETURNING id)
    UPDATE na_zlec_naprawy SET id_mg_sprzedaz = f.id FROM f WHERE na_zlec_naprawy.id = _id
$$;

-- 009 OBLIROZNARZ (stocktaking differences of a group): the group's year, code and posting state,
-- its priced count sheets (na_asn_zc) and their items: counted and recorded in store (_n) and in use (_u).
ALTER TABLE na_grupy_inw ADD COLUMN IF NOT EXISTS rok integer, ADD COLUMN IF NOT EXISTS grupa text,
    ADD COLUMN IF NOT EXISTS roznice_dopisano boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS d_dopisania date;
CREATE TABLE IF NOT EXISTS na_asn_zc (id bigserial PRIMARY KEY, id_na_grupy_inw bigint, nr_arkusza integer);
CREATE TABLE IF NOT EXISTS na_asn_zc_poz (id bigserial PRIMARY KEY, id_na_asn_zc bigint, id_na_slin bigint, lporz integer,
    kod_kreskowy text, cena numeric, i_spisana_n numeric, i_narzedziowni numeric, i_spisana_u numeric, i_uzytkowaniu numeric);
CREATE SCHEMA IF NOT EXISTS narz;
-- The differences of the group of priced sheet _id, made anew: 0 made, 1 none, 2 an item without a price (nothing made).
CREATE OR REPLACE FUNCTION narz.na_inw_roznice(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g bigint := (SELECT id_na_grupy_inw FROM na_asn_zc WHERE id = _id); r bigint;
BEGIN
    IF EXISTS (SELECT 1 FROM na_asn_zc_poz p JOIN na_asn_zc a ON a.id = p.id_na_asn_zc WHERE a.id_na_grupy_inw = g AND coalesce(p.cena, 0) = 0) THEN
        RETURN 2;
    END IF;
    DELETE FROM na_roznice_inw_poz WHERE id_na_roznice_inw IN (SELECT id FROM na_roznice_inw WHERE id_na_grupy_inw = g);
    DELETE FROM na_roznice_inw WHERE id_na_grupy_inw = g;
    INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (g) RETURNING id INTO r;
    INSERT INTO na_roznice_inw_poz (id_na_roznice_inw, id_na_slin, lporz, kod_kreskowy, cena, i_spisana_n, i_narzedziowni, i_spisana_u, i_uzytkowaniu, i_roznic_n, i_roznic_u)
    SELECT r, p.id_na_slin, row_number() OVER (ORDER BY a.nr_arkusza, p.lporz), p.kod_kreskowy, p.cena, p.i_spisana_n, p.i_narzedziowni, p.i_spisana_u, p.i_uzytkowaniu,
           coalesce(p.i_spisana_n, 0) - coalesce(p.i_narzedziowni, 0), coalesce(p.i_spisana_u, 0) - coalesce(p.i_uzytkowaniu, 0)
    FROM na_asn_zc_poz p JOIN na_asn_zc a ON a.id = p.id_na_asn_zc
    WHERE a.id_na_grupy_inw = g AND (coalesce(p.i_spisana_n, 0) <> coalesce(p.i_narzedziowni, 0) OR coalesce(p.i_spisana_u, 0) <> coalesce(p.i_uzytkowaniu, 0));
    IF NOT FOUND THEN
        DELETE FROM na_roznice_inw WHERE id = r;
        RETURN 1;
    END IF;
    RETURN 0;
END $$;

-- 009 NR01SPEC_kod_kreskowy (a bar code scanned on a tool document's line): the tools' bar codes
-- and the lines' names; narz.na_kpr_narz(code, line, document, operation) finds what the code
-- stands for: on a receipt (1) the tool with that code, otherwise the latest receipt line of it.
ALTER TABLE na_slin ADD COLUMN IF NOT EXISTS kod_kreskowy text;
ALTER TABLE na_velsavik_pozycje ADD COLUMN IF NOT EXISTS nazwa text;
CREATE OR REPLACE FUNCTION narz.na_kpr_narz(kk varchar, id_kpr bigint, id_velsavik bigint, opera varchar) RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN opera = '1' THEN (SELECT s.id FROM na_slin s WHERE s.kod_kreskowy = kk ORDER BY s.id LIMIT 1)
        ELSE (SELECT p.id FROM na_velsavik_pozycje p LEFT JOIN na_slin s ON s.id = p.id_na_slin
              WHERE coalesce(p.kod_kreskowy, s.kod_kreskowy) = kk AND p.opera = '1' AND p.id IS DISTINCT FROM id_kpr ORDER BY p.id DESC LIMIT 1) END
$$;

-- 007 KEFZWOLNIENI (staff turnover by month): how contracts ended (ka_umowa.id_ka_rozwiazanie,
-- ka_rozwiazanie.nazwa), and kadry.statystyki(day): the contracts in force that day with their
-- employee (as the record its callers lay out; what these tables do not hold is null).
CREATE TABLE IF NOT EXISTS ka_rozwiazanie (id bigserial PRIMARY KEY, nazwa text);
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS id_ka_rozwiazanie bigint;
CREATE SCHEMA IF NOT EXISTS kadry;
CREATE OR REPLACE FUNCTION kadry.statystyki(dzien text) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT u.id, NULL::text, 1::numeric, NULL::text, NULL::text, coalesce(u.zawieszenie, '')::text, u.d_start, u.d_end,
           p.nazwisko, p.imie, p.nr_prac, p.prac, u.d_end, u.dzial, NULL::text, NULL::text, NULL::text, u.id, NULL::text,
           NULL::varchar, NULL::varchar
    FROM ka_umowy u LEFT JOIN ka_perso p ON p.id = u.id_ka_perso
    WHERE u.d_start <= dzien::date AND (u.d_end IS NULL OR u.d_end >= dzien::date)
$$;

-- 007 ROZKOSZT* allocation postings (KosztHelper: ZSO koszt.o, ZSWSP koszt.wsp, ZSN koszt.n, ZSP
-- koszt.p, ZSS koszt.s). The ledger's turnovers by account and cost analytic (cpa) per month, and
-- the lines of the settlement's documents (side 1/3 debit, 2/4 credit), which count as turnovers
-- of the user's month (iksys.users_mc of ZSINIT's id) for the settlement's later steps.
-- The accounts matching a mask ('.', 'x', 'y' any character; sub-accounts summed into the mask's
-- length) and cost analytic (a pattern; '' any), each with its value of kind opz: s balance to the
-- month, m the month's turnover, n turnover to the month, h the month's balance ("m-c" beside "narastająco" s in
-- ZESTAWPRZUSZ, the monthly variant M of WYNF1*/KOSZTYDZVIN beside the cumulative s of N); w debit, m credit side
-- (sw: debit - credit).
CREATE TABLE IF NOT EXISTS koszt.obroty (id bigserial PRIMARY KEY, rok int2, mc int2, konto text, cpa text,
    wn numeric NOT NULL DEFAULT 0, ma numeric NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS koszt.dekrety (id bigserial PRIMARY KEY, id_koszt_dowody bigint REFERENCES koszt.dowody (id) ON DELETE CASCADE,
    opis text, konto text, strona int2, kwota numeric);
CREATE OR REPLACE FUNCTION koszt.iw(p text) RETURNS text LANGUAGE sql STABLE AS $$ SELECT wart FROM koszt.init WHERE pole = p $$;
CREATE OR REPLACE FUNCTION koszt.grupy(opz varchar, maska varchar, cpa varchar, _rok int, _mc int, _id bigint) RETURNS TABLE (grupa text, wartosc numeric) LANGUAGE sql STABLE AS $$
    WITH o AS (SELECT b.konto, b.cpa, b.mc, b.wn, b.ma FROM koszt.obroty b WHERE b.rok = _rok
        UNION ALL
        SELECT d.konto, NULL, _mc, CASE WHEN d.strona IN (1, 3) THEN d.kwota ELSE 0 END, CASE WHEN d.strona IN (2, 4) THEN d.kwota ELSE 0 END
        FROM koszt.dekrety d JOIN koszt.dowody w ON w.id = d.id_koszt_dowody WHERE w.id_users = _id)
    SELECT left(o.konto, length(maska)), sum(CASE right(opz, 1) WHEN 'w' THEN o.wn - CASE WHEN left(opz, 1) IN ('s', 'h') THEN o.ma ELSE 0 END
                                                               ELSE o.ma - CASE WHEN left(opz, 1) IN ('s', 'h') THEN o.wn ELSE 0 END END)
    FROM o
    WHERE o.konto LIKE translate(maska, '.xy', '___') || '%' AND (coalesce(cpa, '') = '' OR o.cpa IS NULL OR o.cpa ~ ('^(' || cpa || ')$'))
      AND left(opz, 1) IN ('s', 'm', 'n', 'h') AND o.mc <= _mc AND (left(opz, 1) NOT IN ('m', 'h') OR o.mc = _mc)
    GROUP BY 1
$$;
-- The same for the settlement (ZSINIT's user period row).
CREATE OR REPLACE FUNCTION koszt.gr(opz varchar, maska varchar, cpa varchar) RETURNS TABLE (grupa text, wartosc numeric) LANGUAGE sql STABLE AS $$
    SELECT g.* FROM iksys.users_mc u, koszt.grupy(opz, maska, cpa, u.rok, u.mc, u.id) g WHERE u.id = koszt.iw('id_users')::bigint
$$;
CREATE OR REPLACE FUNCTION koszt.o(opzd varchar, wzkon varchar, cpa varchar) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(wartosc), 0) FROM koszt.gr(opzd, wzkon, cpa)
$$;
-- The share of sll in slm that koszt.n allocates (kept with sll for the last allocation's remainder).
CREATE OR REPLACE FUNCTION koszt.wsp(sll numeric, slm numeric) RETURNS numeric LANGUAGE plpgsql AS $$
BEGIN
    PERFORM koszt.initwrite('n_ll'::varchar, sll);
    PERFORM koszt.initwrite('n_wsp'::varchar, CASE WHEN slm = 0 THEN 0 ELSE sll / slm END);
    RETURN CASE WHEN slm = 0 THEN 0 ELSE sll / slm END;
END $$;
-- A target account from its pattern: each 'x' takes the matched account's character at that place.
CREATE OR REPLACE FUNCTION koszt.konto(wzor text, grupa text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT string_agg(CASE WHEN c = 'x' AND i <= length(grupa) THEN substr(grupa, i::int, 1) ELSE c END, '' ORDER BY i)
    FROM unnest(string_to_array(wzor, NULL)) WITH ORDINALITY t (c, i)
$$;
-- A posting of the settlement's current document (ZSINIT: sdowo, d_dowodu, id_ks_oddzial, opis).
CREATE OR REPLACE FUNCTION koszt.dekret(o1 int2, ko1 text, o2 int2, ko2 text, kwota numeric) RETURNS void LANGUAGE plpgsql AS $$
DECLARE d bigint := (SELECT id FROM koszt.dowody WHERE id_users = koszt.iw('id_users')::bigint AND sdowo = koszt.iw('sdowo') ORDER BY id LIMIT 1);
BEGIN
    IF kwota = 0 THEN RETURN; END IF;
    IF d IS NULL THEN
        INSERT INTO koszt.dowody (id_users, sdowo, d_dowodu, id_ks_oddzial, rok)
        SELECT u.id, koszt.iw('sdowo'), koszt.iw('d_dowodu')::date, koszt.iw('id_ks_oddzial')::bigint, u.rok FROM iksys.users_mc u WHERE u.id = koszt.iw('id_users')::bigint
        RETURNING id INTO d;
    END IF;
    INSERT INTO koszt.dekrety (id_koszt_dowody, opis, konto, strona, kwota) VALUES (d, koszt.iw('opis'), ko1, o1, kwota), (d, koszt.iw('opis'), ko2, o2, kwota);
END $$;
-- ZSN: the share (koszt.wsp) of each matching account's value, the series' last account
-- (fl_zao) taking what is left of sll; fl_zer starts a series.
CREATE OR REPLACE FUNCTION koszt.n(opz varchar, nkon varchar, cpa varchar, o1 int2, ko1 varchar, o2 int2, ko2 varchar, fl_zer boolean, fl_zao boolean) RETURNS void LANGUAGE plpgsql AS $$
DECLARE g record; s numeric; k numeric; ostatni text := (SELECT max(grupa) FROM koszt.gr(opz, nkon, cpa) WHERE wartosc <> 0);
BEGIN
    s := CASE WHEN fl_zer THEN 0 ELSE coalesce(koszt.iw('n_suma')::numeric, 0) END;
    FOR g IN SELECT * FROM koszt.gr(opz, nkon, cpa) WHERE wartosc <> 0 ORDER BY grupa LOOP
        k := CASE WHEN fl_zao AND g.grupa = ostatni THEN round(koszt.iw('n_ll')::numeric, 2) - s ELSE round(g.wartosc * koszt.iw('n_wsp')::numeric, 2) END;
        s := s + k;
        PERFORM koszt.dekret(o1, koszt.konto(ko1, g.grupa), o2, koszt.konto(ko2, g.grupa), k);
    END LOOP;
    PERFORM koszt.initwrite('n_suma'::varchar, s);
END $$;
-- ZSP: each matching account's value moved to the target accounts.
CREATE OR REPLACE FUNCTION koszt.p(opz varchar, nkon varchar, cpa varchar, o1 int2, ko1 varchar, o2 int2, ko2 varchar) RETURNS void LANGUAGE sql AS $$
    SELECT koszt.dekret(o1, koszt.konto(ko1, g.grupa), o2, koszt.konto(ko2, g.grupa), round(g.wartosc, 2))
    FROM (SELECT * FROM koszt.gr(opz, nkon, cpa) ORDER BY grupa) g
$$;
-- ZSS: an amount posted to the two accounts.
CREATE OR REPLACE FUNCTION koszt.s(o1 int2, ko1 varchar, o2 int2, ko2 varchar, sxn numeric) RETURNS void LANGUAGE sql AS $$
    SELECT koszt.dekret(o1, ko1, o2, ko2, round(sxn, 2))
$$;

-- 007 statements (ZSINITO, OO): a user's statement settings (rok, mc: the period), and koszt.oo,
-- the sum of an expression of terms kind+account ("nm490", "sm701+sm702") over that period.
CREATE TABLE IF NOT EXISTS koszt.inito (id_user bigint, pole text, wart text, PRIMARY KEY (id_user, pole));
CREATE OR REPLACE FUNCTION koszt.initowrite(id_user bigint) RETURNS void LANGUAGE sql AS $$
    DELETE FROM koszt.inito WHERE inito.id_user = $1
$$;
CREATE OR REPLACE FUNCTION koszt.initowrite(pole varchar, wart anyelement, id_user bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO koszt.inito (id_user, pole, wart) VALUES ($3, $1, $2::text) ON CONFLICT (id_user, pole) DO UPDATE SET wart = excluded.wart
$$;
CREATE OR REPLACE FUNCTION koszt.oo(lkon varchar, id_user bigint) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(CASE WHEN t[1] = '-' THEN -1 ELSE 1 END *
        (SELECT coalesce(sum(wartosc), 0) FROM koszt.grupy(t[2], t[3], '',
            (SELECT wart FROM koszt.inito WHERE inito.id_user = $2 AND pole = 'rok')::int, (SELECT wart FROM koszt.inito WHERE inito.id_user = $2 AND pole = 'mc')::int, $2))), 0)
    FROM regexp_matches(lkon, '([+-]?)([a-z]{2})([0-9.x]+)', 'g') t
$$;
