-- Part 004 (Algor.B1): the budget's server functions its buttons call (loads after 121_b1_budget_panels.sql,
-- whose panels and items start them), written from their callers.

-- The plan's and execution's state (ks_planzsz, DR01C/DR01D) is kept by books and version, as the reports join it; the plan lines and the execution carry the version, books and month the state is built from.
ALTER TABLE ks_planzsz ADD COLUMN IF NOT EXISTS ksiegi smallint, ADD COLUMN IF NOT EXISTS wersja integer, ADD COLUMN IF NOT EXISTS kw_plan_sprz0 numeric(14,2);
ALTER TABLE ks_plandow_poz ADD COLUMN IF NOT EXISTS kw_plan0 numeric(14,2);
ALTER TABLE ks_planobroty ADD COLUMN IF NOT EXISTS mc smallint, ADD COLUMN IF NOT EXISTS wersja integer;

-- BDR01DZ (DR01C's "Przepisz do zbioru stanów"): the plan's state of the month (_rok, _mc, _ksiegi) by version,
-- object, account and analytics, from the plan documents of the year up to that month (their lines' kw_plan0, else
-- the amount DR01BS shows on the line, kw_plan_zycz, as kw_plan0 is on no panel; kw_plan_zycz and sales
-- kw_plan_sprz0); state rows the plan no longer holds keep 0.
CREATE OR REPLACE FUNCTION budzet.update_zsz_plan(_rok smallint, _mc smallint, _ksiegi smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE s record;
BEGIN
    UPDATE ks_planzsz SET kw_plan = 0, kw_plan_zycz = 0, kw_plan_sprz0 = 0 WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi);
    FOR s IN SELECT d.wersja::integer AS wersja, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8,
                    sum(coalesce(p.kw_plan0, p.kw_plan_zycz, 0)) AS kw_plan, sum(coalesce(p.kw_plan_zycz, 0)) AS kw_plan_zycz,
                    sum(coalesce(p.kw_plan_sprz0, 0)) AS kw_plan_sprz0
             FROM ks_plandow_poz p JOIN budzet.plan_dok d ON d.id = p.id_ks_plandow
             WHERE d.rok = _rok AND d.mc <= _mc AND d.ksiegi = _ksiegi
             GROUP BY d.wersja, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8 LOOP
        UPDATE ks_planzsz z SET kw_plan = s.kw_plan, kw_plan_zycz = s.kw_plan_zycz, kw_plan_sprz0 = s.kw_plan_sprz0
        WHERE (z.rok, z.mc, z.ksiegi) = (_rok, _mc, _ksiegi)
          AND (z.wersja, z.id_sl_obiekt, z.konto, z.sub1, z.sub2, z.sub3, z.sub4, z.sub5, z.sub6, z.sub7, z.sub8)
              IS NOT DISTINCT FROM (s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8);
        IF NOT FOUND THEN
            INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan, kw_plan_zycz, kw_plan_sprz0, kw_wyk)
            VALUES (_rok, _mc, _ksiegi, s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8, s.kw_plan, s.kw_plan_zycz, s.kw_plan_sprz0, 0);
        END IF;
    END LOOP;
END $$;

-- BDR01DF shows the calendar month of the accounting month it writes: the books' forms of 136 without the books.
CREATE OR REPLACE FUNCTION modulf1.rm_rmkal_m(rok smallint, mc smallint, modul varchar) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT modulf1.rm_rmkal_m($1, $2, $3, NULL::smallint) $$;
CREATE OR REPLACE FUNCTION modulf1.rm_rmkal_r(rok smallint, mc smallint, modul varchar) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT modulf1.rm_rmkal_r($1, $2, $3, NULL::smallint) $$;

-- BDR01DF (DR01D's "Przepisz wykonanie"): the execution's state of the month, as the plan's above, from the
-- execution (ks_planobroty) of the year up to that month.
CREATE OR REPLACE FUNCTION budzet.update_zsz_wykonanie(_rok smallint, _mc smallint, _ksiegi smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE s record;
BEGIN
    UPDATE ks_planzsz SET kw_wyk = 0 WHERE (rok, mc, ksiegi) = (_rok, _mc, _ksiegi);
    FOR s IN SELECT o.wersja, o.id_sl_obiekt, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8, sum(coalesce(o.kwota, 0)) AS kw_wyk
             FROM ks_planobroty o
             WHERE o.rok = _rok AND o.mc <= _mc AND o.ksiegi = _ksiegi
             GROUP BY o.wersja, o.id_sl_obiekt, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8 LOOP
        UPDATE ks_planzsz z SET kw_wyk = s.kw_wyk
        WHERE (z.rok, z.mc, z.ksiegi) = (_rok, _mc, _ksiegi)
          AND (z.wersja, z.id_sl_obiekt, z.konto, z.sub1, z.sub2, z.sub3, z.sub4, z.sub5, z.sub6, z.sub7, z.sub8)
              IS NOT DISTINCT FROM (s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8);
        IF NOT FOUND THEN
            INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, kw_plan, kw_wyk)
            VALUES (_rok, _mc, _ksiegi, s.wersja, s.id_sl_obiekt, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8, 0, s.kw_wyk);
        END IF;
    END LOOP;
END $$;

-- BDR01TEMZAD (DR01D's "Kontrola tematów i zadań"): the execution lines of the year up to the month whose topic
-- (sub5) and task (sub8) together stand in no state row of the version's plan.
CREATE OR REPLACE FUNCTION budzet.rzgw_kontrola_temat_zadanie(_rok smallint, _mc smallint, _wersja smallint) RETURNS SETOF bigint LANGUAGE sql STABLE AS $$
    SELECT o.id FROM ks_planobroty o
    WHERE o.rok = _rok AND o.mc <= _mc
      AND NOT EXISTS (SELECT 1 FROM ks_planzsz z WHERE z.rok = o.rok AND z.wersja = _wersja
                      AND coalesce(z.sub5, '') = coalesce(o.sub5, '') AND coalesce(z.sub8, '') = coalesce(o.sub8, ''))
$$;

-- BDR01MSPECB (the daily report's staff, "Dopisz pracowników"): the persons with an employment contract on the
-- report's day who are not on it yet, each with the key person-P, the job, the contract kind and department
-- (as DR01MSPEC_klucz fills them), numbered on after the report's lines.
CREATE OR REPLACE FUNCTION budzet.meldunekd(_id bigint) RETURNS void LANGUAGE sql AS $$
    INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, lporz, klucz, id_ka_perso, stanowisko, rodzaj_umowy, dzial)
    SELECT m.id, coalesce((SELECT max(lporz) FROM ks_meldunekd_poz WHERE id_ks_meldunekd = m.id), 0)
               + row_number() OVER (ORDER BY p.nazwisko, p.imie, p.id),
           p.id || '-P', p.id, an.nazwa, 'Praca', mp.oddzial
    FROM ks_meldunekd m
    JOIN (SELECT DISTINCT ON (u.id_ka_perso) u.id_ka_perso, u.id, u.id_ka_miejsce_prac, d.data
          FROM ka_umowy u JOIN ks_meldunekd d ON d.id = _id
          WHERE d.data BETWEEN u.d_start AND coalesce(u.d_end, '2099-12-31'::date)
          ORDER BY u.id_ka_perso, u.d_start DESC) u ON true
    JOIN ka_perso p ON p.id = u.id_ka_perso
    LEFT JOIN (SELECT DISTINCT ON (a.id_ka_umowy) a.id_ka_umowy, s.nazwa FROM ka_angaze a
               LEFT JOIN ka_stanowiska s ON s.id = a.id_ka_stanowiska ORDER BY a.id_ka_umowy, a.d_angazu DESC) an ON an.id_ka_umowy = u.id
    LEFT JOIN ka_miejsce_prac mp ON mp.id = u.id_ka_miejsce_prac
    WHERE m.id = _id AND NOT EXISTS (SELECT 1 FROM ks_meldunekd_poz l WHERE l.id_ks_meldunekd = m.id AND l.id_ka_perso = p.id)
$$;

-- BDR01MSPECD ("Dopisz do meldunków"): the daily report's hours go into the reports of their objects (DR01F):
-- a report of the day for each object on its lines (symbol MD, numbered on in its year, the object's account and
-- analytics), and a labour line (R) for each line's normal and overtime hours, priced at the line's rate or the
-- day's rate of its contract kind (as MELDZIEN prices them), its stage the day's accounting month.
CREATE OR REPLACE FUNCTION budzet.meldunekd_to_meldunki(_id bigint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE o record; id_m bigint;
BEGIN
    FOR o IN SELECT DISTINCT s.id, s.konto, s.sub1, s.sub2, s.sub3, s.sub4, s.sub5, s.sub6, s.sub7, s.sub8, m.data
             FROM ks_meldunekd m JOIN ks_meldunekd_poz l ON l.id_ks_meldunekd = m.id JOIN sl_obiekt s ON s.id = l.id_sl_obiekt
             WHERE m.id = _id ORDER BY s.id LOOP
        INSERT INTO ks_meldunki (id_sl_obiekt, rok, symbol_m, numer_m, data, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8)
        SELECT o.id, extract(year FROM o.data), 'MD',
               coalesce((SELECT max(numer_m) FROM ks_meldunki WHERE rok = extract(year FROM o.data) AND symbol_m = 'MD'), 0) + 1,
               o.data, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8
        RETURNING id INTO id_m;
        INSERT INTO ks_meldunki_spec (id_ks_meldunki, zrodlo, rodzaj, etap, data, nazwa, ilosc, cena0, wart0, zlepr, id_kontr_perso)
        SELECT id_m, 'R', h.rodzaj, modulf1.rmkal_rm_m(extract(year FROM o.data)::int2, extract(month FROM o.data)::int2, 'F1'), o.data,
               trim(coalesce(p.nazwisko, '') || ' ' || coalesce(p.imie, '') || ' ' || coalesce(l.stanowisko, '')),
               round(extract(epoch FROM h.czas) / 3600, 4), h.stawka, round(extract(epoch FROM h.czas) / 3600 * h.stawka, 2), 'P', NULL
        FROM ks_meldunekd_poz l
        LEFT JOIN ka_perso p ON p.id = l.id_ka_perso
        CROSS JOIN LATERAL (SELECT * FROM ks_meldunekd_stawki WHERE data <= o.data ORDER BY data DESC LIMIT 1) st
        CROSS JOIN LATERAL (VALUES
            ('Praca', l.praca_nom, coalesce(nullif(l.praca_nom_stawka, 0), CASE split_part(l.klucz, '-', 2)
                WHEN 'P' THEN st.praca_nom_stawka WHEN 'Z' THEN st.zlecenie_nom_stawka WHEN 'D' THEN st.dzielo_nom_stawka END), 1),
            ('Nadliczbowe', l.nadliczbowe, coalesce(nullif(l.nadliczbowe_stawka, 0), CASE split_part(l.klucz, '-', 2)
                WHEN 'P' THEN st.nadliczbowe_stawka END), 2)) h (rodzaj, czas, stawka, k)
        WHERE l.id_ks_meldunekd = _id AND l.id_sl_obiekt = o.id AND h.czas IS NOT NULL AND h.czas > '0:00'
        ORDER BY l.lporz, h.k;
    END LOOP;
END $$;

-- BDS12PO (DS12's "Generuj meldunki z wykonań"): the month's report (ks_meldunek) made anew, one topic line for each
-- topic of the year (inspectorate sub3, topic sub5, as DR01BS reads sl_temat) that the month's execution names.
CREATE OR REPLACE FUNCTION budzet.rzgw_meldunki_generuj(_rok smallint, _mc smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE id_m bigint;
BEGIN
    DELETE FROM ks_meldunek_spec WHERE id_ks_meldunek IN (SELECT id FROM ks_meldunek WHERE (rok, mc) = (_rok, _mc));
    DELETE FROM ks_meldunek WHERE (rok, mc) = (_rok, _mc);
    INSERT INTO ks_meldunek (rok, mc) VALUES (_rok, _mc) RETURNING id INTO id_m;
    INSERT INTO ks_meldunek_spec (id_ks_meldunek, id_sl_temat, inspektor)
    SELECT id_m, t.id, t.inspektorat FROM sl_temat t
    WHERE t.rok = _rok AND EXISTS (SELECT 1 FROM ks_planobroty o WHERE (o.rok_kal, o.mc_kal) = (_rok, _mc)
                                   AND o.sub3 = t.inspektorat AND o.sub5 = t.temat_nr)
    ORDER BY t.inspektorat, t.temat_nr;
END $$;

-- BDS12PP (DS12's "Przepisz meldunki z poprzedniego miesiąca"): the reports of month _rokf/_mcf with their topic
-- lines copied into month _rokt/_mct.
CREATE OR REPLACE FUNCTION iksys.przepisz_meldunki(_rokf smallint, _mcf smallint, _rokt smallint, _mct smallint) RETURNS void LANGUAGE plpgsql AS $$
DECLARE m record; id_m bigint;
BEGIN
    FOR m IN SELECT id FROM ks_meldunek WHERE (rok, mc) = (_rokf, _mcf) ORDER BY id LOOP
        INSERT INTO ks_meldunek (rok, mc) VALUES (_rokt, _mct) RETURNING id INTO id_m;
        INSERT INTO ks_meldunek_spec (id_ks_meldunek, id_sl_temat, inspektor)
        SELECT id_m, id_sl_temat, inspektor FROM ks_meldunek_spec WHERE id_ks_meldunek = m.id ORDER BY id;
    END LOOP;
END $$;

-- DR01D's month (BDR01DF reads the combo CBMCDR01D from the panel's first tool strip; "." is the module's month).
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, cb_select, hint, image_hkey) VALUES
    ('CBMCDR01D', 'ToolCombo', '', '', '', 'SELECT CASE m WHEN 0 THEN ''.'' ELSE m::text END AS v, CASE m WHEN 0 THEN ''.'' ELSE lpad(m::text, 2, ''0'') END AS k FROM generate_series(0, 12) m ORDER BY m', 'Miesiąc', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('TBDR01D', NULL, 'CBMCDR01D', 4);
UPDATE iksys.a1 SET "ToolStrips" = 'TBDR01D,TBSTD' WHERE object_name = 'DR01D';

-- The plan's and execution's reports (BUDZET01/02, BUDZETZAD01/02 on B1PLANOBROTY). Their detail lines read the plan
-- lines and the execution by document; the execution's bank line names its payer.
ALTER TABLE ks_plandow_poz ADD COLUMN IF NOT EXISTS rok smallint, ADD COLUMN IF NOT EXISTS ksiegi smallint, ADD COLUMN IF NOT EXISTS wersja integer,
    ADD COLUMN IF NOT EXISTS mc smallint, ADD COLUMN IF NOT EXISTS rok_kal smallint, ADD COLUMN IF NOT EXISTS mc_kal smallint,
    ADD COLUMN IF NOT EXISTS id_sl_sd bigint, ADD COLUMN IF NOT EXISTS ndowo integer, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS d_dowodu date, ADD COLUMN IF NOT EXISTS nr_dowodu text, ADD COLUMN IF NOT EXISTS typoper text;
-- budzet.array_add(array): the arrays of a group joined (the reports gather the state rows' ids of a line).
CREATE OR REPLACE AGGREGATE budzet.array_add(anycompatiblearray) (SFUNC = array_cat, STYPE = anycompatiblearray);
-- The reports drop the names modulf1.nazwa_konta_temp gathered before they name the accounts anew: it reads the chart
-- of accounts itself and gathers none, so nothing stays to drop.
CREATE OR REPLACE FUNCTION modulf1.nazwa_konta_temp_drop() RETURNS void LANGUAGE sql AS $$ SELECT $$;
-- budzet.sel_planzsz(year, month, books, selection [, version, group paragraphs]): the state rows of the month (as
-- BDR01DZ/BDR01DF write them) that the report's selection (a condition on o, the state row, as its parameters
-- form builds it, matching the version as text: "o.wersja ~* '^1'") takes, with the month's own amounts (m_: the state less the previous month's) and those up to
-- the month (n_), of the plan (p0), the wished plan (p1), the execution (w0) and the sales' execution (w1). A version
-- given keeps that version's rows; grouping paragraphs gives the paragraph (sub2) its first three digits.
CREATE OR REPLACE FUNCTION budzet.sel_planzsz(_rok smallint, _mc smallint, _ksiegi smallint, _warunek varchar,
    _wersja varchar DEFAULT NULL, _grupuj_parag boolean DEFAULT false) RETURNS SETOF record LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY EXECUTE
        'SELECT o.rok, o.ksiegi, o.wersja::integer, o.id, o.sub1::varchar, CASE WHEN $5 THEN left(o.sub2, 3) ELSE o.sub2 END::varchar,
                o.sub3::varchar, o.sub4::varchar, o.sub5::varchar, o.sub6::varchar, o.sub7::varchar, o.sub8::varchar,
                coalesce(o.kw_plan, 0) - coalesce(p.kw_plan, 0), coalesce(o.kw_plan_zycz, 0) - coalesce(p.kw_plan_zycz, 0),
                coalesce(o.kw_wyk, 0) - coalesce(p.kw_wyk, 0), coalesce(o.kw_wyk_sprz0, 0) - coalesce(p.kw_wyk_sprz0, 0),
                coalesce(o.kw_plan, 0)::numeric, coalesce(o.kw_plan_zycz, 0)::numeric, coalesce(o.kw_wyk, 0)::numeric, coalesce(o.kw_wyk_sprz0, 0)::numeric
         FROM (SELECT id, rok, mc, ksiegi, wersja::text AS wersja, id_sl_obiekt, konto, sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8,
                      kw_plan, kw_plan_zycz, kw_wyk, kw_wyk_sprz0 FROM ks_planzsz) o
         LEFT JOIN ks_planzsz p ON (p.rok, p.mc, p.ksiegi) = (o.rok, o.mc - 1, o.ksiegi)
              AND (p.wersja::text, p.id_sl_obiekt, p.konto, p.sub1, p.sub2, p.sub3, p.sub4, p.sub5, p.sub6, p.sub7, p.sub8)
                  IS NOT DISTINCT FROM (o.wersja, o.id_sl_obiekt, o.konto, o.sub1, o.sub2, o.sub3, o.sub4, o.sub5, o.sub6, o.sub7, o.sub8)
         WHERE (o.rok, o.mc, o.ksiegi) = ($1, $2, $3) AND ($4 IS NULL OR o.wersja = $4) AND (' || coalesce(nullif(_warunek, ''), 'true') || ')'
        USING _rok, _mc, _ksiegi, _wersja, coalesce(_grupuj_parag, false);
END $$;

-- The object's status (BUDZETOBIEKT5 prints it, an object with none counts as open).
ALTER TABLE sl_obiekt ADD COLUMN IF NOT EXISTS status boolean;
-- budzet.sel_planzsz2(year, month, books, version): each object of the year and version (its analytics '' where none, as
-- the callers match them against the plan lines' coalesced ones) with its state rows of the
-- month summed (the month's own amounts m_: the state less the previous month's; up to the month n_): the plan (p0),
-- the plan's sales (p0s), the execution (w0) and its sales (w0s), and the value of the object's reports (meldunki,
-- w1: their lines of that stage, or of stages 1 up to it); the reports' sales (w1s) no caller shows.
CREATE OR REPLACE FUNCTION budzet.sel_planzsz2(_rok smallint, _mc smallint, _ksiegi smallint, _wersja varchar) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT so.rok::smallint, _ksiegi, so.wersja, z.id, so.id, so.pozycja, so.nazwa::varchar, coalesce(so.sub1, '')::varchar, coalesce(so.sub2, '')::varchar,
           coalesce(so.sub3, '')::varchar, coalesce(so.sub4, '')::varchar, coalesce(so.sub5, '')::varchar, coalesce(so.sub6, '')::varchar,
           coalesce(so.sub7, '')::varchar, coalesce(so.sub8, '')::varchar,
           coalesce(z.kw_plan, 0) - coalesce(p.kw_plan, 0), coalesce(z.kw_plan_sprz0, 0) - coalesce(p.kw_plan_sprz0, 0),
           coalesce(z.kw_wyk, 0) - coalesce(p.kw_wyk, 0), coalesce(z.kw_wyk_sprz0, 0) - coalesce(p.kw_wyk_sprz0, 0), coalesce(r.m, 0), NULL::numeric,
           coalesce(z.kw_plan, 0), coalesce(z.kw_plan_sprz0, 0), coalesce(z.kw_wyk, 0), coalesce(z.kw_wyk_sprz0, 0), coalesce(r.n, 0), NULL::numeric
    FROM sl_obiekt so
    CROSS JOIN LATERAL (SELECT min(z.id) AS id, sum(z.kw_plan) AS kw_plan, sum(z.kw_plan_sprz0) AS kw_plan_sprz0, sum(z.kw_wyk) AS kw_wyk,
                               sum(z.kw_wyk_sprz0) AS kw_wyk_sprz0
                        FROM ks_planzsz z WHERE z.id_sl_obiekt = so.id AND (z.rok, z.mc, z.ksiegi) = (_rok, _mc, _ksiegi)) z
    CROSS JOIN LATERAL (SELECT sum(z.kw_plan) AS kw_plan, sum(z.kw_plan_sprz0) AS kw_plan_sprz0, sum(z.kw_wyk) AS kw_wyk, sum(z.kw_wyk_sprz0) AS kw_wyk_sprz0
                        FROM ks_planzsz z WHERE z.id_sl_obiekt = so.id AND (z.rok, z.mc, z.ksiegi) = (_rok, _mc - 1, _ksiegi)) p
    CROSS JOIN LATERAL (SELECT sum(s.wart0) FILTER (WHERE s.etap = _mc) AS m, sum(s.wart0) AS n
                        FROM ks_meldunki m JOIN ks_meldunki_spec s ON s.id_ks_meldunki = m.id
                        WHERE m.id_sl_obiekt = so.id AND m.rok = _rok AND s.etap BETWEEN 1 AND _mc) r
    WHERE so.rok = _rok AND so.wersja::text = _wersja
$$;

-- ks_plan_w: an object's execution lines by stage, of the kinds (zrodlo R, M, S, P, K, O, E) its plan lines (ks_plan_b)
-- have (BUDZETOBIEKT3 "Wykonanie", BUDZETOBIEKT4 and BUDZETOBIEKT9 compare them with the plan and the reports).
CREATE TABLE IF NOT EXISTS ks_plan_w (
    id bigserial PRIMARY KEY, id_sl_obiekt bigint, rok smallint, etap smallint, zrodlo text, rodzaj text, data date, nazwa text,
    id_mg_slin bigint, id_mg_jmiar bigint, id_sl_vat bigint, ilosc numeric(14,4), cena numeric(14,4), wartosc numeric(14,2), id_zallelor_slurz bigint
);

-- BUDZETFIN2 (plan and execution, financial and material, by inspectorate and topic): a topic's object, description,
-- group, kinds of cost and financing and place, each named from the firm's dictionaries the report reads.
ALTER TABLE sl_temat ADD COLUMN IF NOT EXISTS obiekt_nazwa text, ADD COLUMN IF NOT EXISTS temat_opis text, ADD COLUMN IF NOT EXISTS grupa text,
    ADD COLUMN IF NOT EXISTS rodzk text, ADD COLUMN IF NOT EXISTS rodzf text, ADD COLUMN IF NOT EXISTS wojewodztwo text,
    ADD COLUMN IF NOT EXISTS powiat text, ADD COLUMN IF NOT EXISTS gmina text;
-- budzet.sel_planzsz_m(year, month, books, version): the state of that version, as budzet.sel_planzsz gives it for a
-- selection (BUDZETFIN2 adds version 4's to those of versions 1, 3 and 6).
CREATE OR REPLACE FUNCTION budzet.sel_planzsz_m(_rok smallint, _mc smallint, _ksiegi smallint, _wersja varchar) RETURNS SETOF record LANGUAGE sql STABLE AS $$
    SELECT * FROM budzet.sel_planzsz(_rok, _mc, _ksiegi, NULL, _wersja, false)
        x (rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, sub1 varchar, sub2 varchar, sub3 varchar, sub4 varchar,
           sub5 varchar, sub6 varchar, sub7 varchar, sub8 varchar, m_kw_p0 numeric, m_kw_p1 numeric, m_kw_w0 numeric, m_kw_w1 numeric,
           n_kw_p0 numeric, n_kw_p1 numeric, n_kw_w0 numeric, n_kw_w1 numeric)
$$;
-- budzet.nagowek_raport(the selections of BUDZETFIN2's parameters form, year): the chosen ones as header lines, each under
-- its caption on the form, separated by commas ('' when none is chosen; BUDZETFIN2 A91 prints them one a line).
CREATE OR REPLACE FUNCTION budzet.nagowek_raport(_sub3 text, _sub4 text, _sub1 text, _sub2 text, _rodzf text, _rodzk text, _obiekt_nazwa text,
    _obiekt_ksiegowy text, _wojewodztwo text, _powiat text, _gmina text, _grupa text, _rok smallint, _sub8 text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT coalesce(string_agg(c || ': ' || v, ',' ORDER BY n), '')
    FROM (VALUES (1, '1. Inspektorat', _sub3), (2, '2. Obiekt', _sub4), (3, '4. Działalność', _sub1), (4, '5. Paragraf', _sub2),
                 (5, '6. Działanie', _sub8), (6, 'Grupa', _grupa), (7, 'Rodzaj kosztu', _rodzk), (8, 'Rodzaj finansowania', _rodzf),
                 (9, 'Obiekt', _obiekt_nazwa), (10, 'Obiekt księgowy', _obiekt_ksiegowy), (11, 'Wojewodztwo', _wojewodztwo),
                 (12, 'Powiat', _powiat), (13, 'Gmina', _gmina)) s (n, c, v)
    WHERE coalesce(v, '') <> ''
$$;

-- BDR02DU (DR02D's "Zmień pole"): the execution documents' analytics, account kind and bank it sets.
ALTER TABLE wykon_dokum ADD COLUMN IF NOT EXISTS sub1 text, ADD COLUMN IF NOT EXISTS sub2 text, ADD COLUMN IF NOT EXISTS sub3 text,
    ADD COLUMN IF NOT EXISTS sub4 text, ADD COLUMN IF NOT EXISTS sub5 text, ADD COLUMN IF NOT EXISTS sub6 text, ADD COLUMN IF NOT EXISTS sub7 text,
    ADD COLUMN IF NOT EXISTS sub8 text, ADD COLUMN IF NOT EXISTS konto_rodz text, ADD COLUMN IF NOT EXISTS bank text;
-- budzet.wpx_update_pola(ids "1,2", field, value): the field chosen set to the value on the chosen documents; returns the
-- message BDR02DU shows ('' when there is none to show).
CREATE OR REPLACE FUNCTION budzet.wpx_update_pola(_ids text, _pole text, _wartosc text) RETURNS text LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE wykon_dokum SET %I = $1 WHERE id = ANY ($2)', _pole) USING _wartosc, string_to_array(_ids, ',')::bigint[];
    RETURN '';
END $$;

-- WSPOLZGK (SR07's "Współczynnik"): a run's weigh ticket (kwit_w, its weight) and iksys.zallelor_wywoz_wspl(run): the weight
-- over the volume the report prints beside it (120 l and 240 l bins, 1.1 m3 containers and 0.034 m3 an inhabitant), none
-- where the run carried no volume.
ALTER TABLE zallelor_wywoz ADD COLUMN IF NOT EXISTS kwit_w numeric(12,4);
CREATE OR REPLACE FUNCTION iksys.zallelor_wywoz_wspl(_id bigint) RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT round(w.kwit_w / nullif(sum(coalesce(s.ilosc1, 0)) * 120 * 0.001 + sum(coalesce(s.ilosc2, 0)) * 240 * 0.001
                                   + sum(coalesce(s.ilosc3, 0)) * 1100 * 0.001
                                   + sum(coalesce(s.ilosc_m * 0.034, 0)), 0), 4)
    FROM zallelor_wywoz w JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
    WHERE w.id = _id GROUP BY w.id, w.kwit_w
$$;
