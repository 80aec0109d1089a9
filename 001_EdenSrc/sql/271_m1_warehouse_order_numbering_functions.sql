-- Part 008's and 017's server functions written from their callers, each in its plainest form: the warehouse
-- document lines' batch list, the own order's receipt link, the order and project numbers the prints show, the
-- gratings' tolerance parameter, the months of a subscription line, a day's kind and the unique list aggregate.

-- MR01SPEC.A01 and SR01POZ.A01: the batch (stock card) list of the document's warehouse, read with the column list
-- they give (v_kpr's card with its document's type and number); the cards with stock. Year, month and books do not
-- narrow it (v_kpr keeps no month of its own).
-- written from its callers: 008 NorvoMex/MR01SPEC.A01.cs, LorriNix/SR01POZ.cs
CREATE OR REPLACE FUNCTION mg.kpr_cbox(_rok smallint, _mc smallint, _id_mg_magazyny bigint, _ksiegi smallint) RETURNS SETOF record
    LANGUAGE sql STABLE AS $$
    SELECT v.id, v.magazyn::varchar, v.nazwa, v.jmiar::varchar, v.st_vat::varchar, v.stan::numeric, v.cena0::numeric, v.nr_seryjny::varchar,
        v.d_waznosci, v.ilosc::numeric, v.id_mg_magazyny, v.id_mg_slin, v.cena3::numeric, v.id_kontr_perso, v.id_mg_jmiar, v.nazwa2::varchar,
        v.id_mg_grupy, v.data, d.typdo::varchar, w.numer, v.indek::varchar
    FROM v_kpr v JOIN mg_kpr k ON k.id = v.id JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje
    JOIN mg_velsavik w ON w.id = p.id_mg_velsavik LEFT JOIN mg_dowody d ON d.id = w.id_mg_dowody
    WHERE v.id_mg_magazyny = _id_mg_magazyny AND v.stan > 0
$$;

-- MR01SPEC_id_mg_kpr (firm SSW): the batch taken first-in first-out for the chosen card's item and warehouse (the
-- card with stock of the earliest expiry or date, as the rule's own query above it picks); the card itself when none.
CREATE OR REPLACE FUNCTION mg.fifo_id_kpr(_id bigint) RETURNS bigint LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT f.id FROM v_kpr f JOIN v_kpr k ON k.id = _id
                     WHERE f.stan > 0 AND f.indek = k.indek AND f.id_mg_magazyny = k.id_mg_magazyny
                     ORDER BY coalesce(f.d_waznosci, f.data), f.id LIMIT 1), _id)
$$;

-- MR01SPEC.A28: a receipt (opera 1) line received against an own order's line is deleted: the line's link to the
-- order line goes ('DELETE', the order line, the receipt line).
CREATE OR REPLACE FUNCTION zam.zam_wlasne_pz_del(_tryb text, _id_z bigint, _id_p bigint) RETURNS boolean LANGUAGE sql AS $$
    UPDATE mg_velsavik_pozycje SET id_mg_zam_wlasne_poz = NULL WHERE _tryb = 'DELETE' AND id = _id_p AND id_mg_zam_wlasne_poz = _id_z;
    SELECT true
$$;

-- An order's number as the order prints show it (ZAMFORMULARZ*, ZAMOFORMULARZ, ZAMPRODUKCJA): the register's number
-- format with the codes OA01's legend lists (RRRR, RR the year, MI the month in Roman figures, MM the month, N the
-- number); a register without a format gives number/year.
ALTER TABLE mg_zam_rejestry ADD COLUMN IF NOT EXISTS format_nr text;
CREATE OR REPLACE FUNCTION mg.mg_zam_nr(_format text, _numer integer, _rok integer, _mc integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN coalesce(_format, '') = '' THEN _numer || '/' || _rok
        ELSE replace(replace(replace(replace(replace(_format, 'RRRR', coalesce(_rok::text, '')), 'RR', coalesce(right(_rok::text, 2), '')),
            'MI', coalesce(trim(to_char(_mc, 'RN')), '')), 'MM', coalesce(lpad(_mc::text, 2, '0'), '')), 'N', coalesce(_numer::text, '')) END
$$;

-- The project number of an outside ('O', mg_zam_obce) or own ('W', mg_zam_wlasne) order, as produkcja.projekt_numer
-- gives it (170).
CREATE OR REPLACE FUNCTION zam.zam_nr_projektu(_id bigint, _rodzaj text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT produkcja.projekt_numer(CASE _rodzaj WHEN 'O' THEN (SELECT id_projekt FROM mg_zam_obce WHERE id = _id)
        ELSE (SELECT id_projekt FROM mg_zam_wlasne WHERE id = _id) END)
$$;

-- A warehouse document's order number (MR01VAT, MR01NETTOZ): its outside order's, else its own order's.
CREATE OR REPLACE FUNCTION zam.zam_numer(_id_mg_zam_obce bigint, _id_mg_zam_wlasne bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT mg.mg_zam_nr(r.format_nr, z.numer, z.rok_kal, z.mc_kal) FROM mg_zam_obce z
                     LEFT JOIN mg_zam_rejestry r ON r.id = z.id_mg_zam_rejestry WHERE z.id = _id_mg_zam_obce),
                    (SELECT mg.mg_zam_nr(r.format_nr, z.numer, z.rok_kal, NULL) FROM mg_zam_wlasne z
                     LEFT JOIN mg_zam_rejestry r ON r.id = z.id_mg_zam_rejestry WHERE z.id = _id_mg_zam_wlasne))
$$;

-- A project's client order number, its leading person and the person who made it (the prints' header beside
-- produkcja.projekt_numer): nr_zlec_obcy, the users id_users2 and id_users (real names).
CREATE OR REPLACE FUNCTION produkcja.projekt_numer_zam(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT nr_zlec_obcy FROM produkcja.projekt WHERE id = _id
$$;
CREATE OR REPLACE FUNCTION produkcja.projekt_osoba_prow(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT u.real_name FROM produkcja.projekt p JOIN iksys.users u ON u.id = p.id_users2 WHERE p.id = _id
$$;
CREATE OR REPLACE FUNCTION produkcja.projekt_osoba_prow_aut(_id bigint) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT u.real_name FROM produkcja.projekt p JOIN iksys.users u ON u.id = p.id_users WHERE p.id = _id
$$;

-- PRR01SPEC_rodzaj, PRR02SPEC_rodzaj: a calculation parameter's value ('TolerancjaL', 'TolerancjaB') for the grating's
-- kind, looked up in the shipped kraty.parametry_kalkulacji_spec (the offer and line ids, when given, are not kept
-- there); none gives 0.
-- written from its callers: 008 LanraVan/PRR01SPEC_rodzaj.A03.cs, PRR02SPEC_rodzaj.cs
CREATE OR REPLACE FUNCTION kraty.param_wart(_id1 bigint, _id2 bigint, _nazwa_pola text, _typ text, _grupa text) RETURNS numeric
    LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT nullif(wartosc, '')::numeric FROM kraty.parametry_kalkulacji_spec
                     WHERE nazwa_pola = _nazwa_pola AND typ IS NOT DISTINCT FROM _typ AND grupa IS NOT DISTINCT FROM _grupa
                     ORDER BY lporz NULLS LAST, id LIMIT 1), 0)
$$;

-- SR01POZ_d_do, SR03POZ_d_do, SR01POP_d_do: the months a line's period covers, kept in il_mc (from the start's month
-- to the end's, both counted).
CREATE OR REPLACE FUNCTION mg.il_mc(_d_od date, _d_do date) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT ((extract(year FROM _d_do) - extract(year FROM _d_od)) * 12 + extract(month FROM _d_do) - extract(month FROM _d_od) + 1)::integer
$$;

-- SITSPRZET: a day off (its time paid at the supplement rate): a Saturday or Sunday, or a day the calendar ka_statd
-- marks free or a holiday (status 2 or 3) for its year or every year.
-- written from its caller: 017 SprzetTransp/SITSPRZET.A12.cs
CREATE OR REPLACE FUNCTION rodz_dnia_bool(_d date) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT s.status IN (2, 3) FROM ka_statd s WHERE s.mc = extract(month FROM _d) AND s.dzien = extract(day FROM _d)
                     AND (s.rok = extract(year FROM _d) OR s.rok IS NULL) ORDER BY s.rok NULLS LAST LIMIT 1),
                    extract(isodow FROM _d) >= 6)
$$;

-- GFAKTURA9, BPRR06KSPECDRUK3R: the values of a group joined by commas, each once, in the order met.
CREATE OR REPLACE FUNCTION comma_concat_u_add(_a text[], _v text) RETURNS text[] LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN _v IS NULL OR _v = ANY (_a) THEN _a ELSE array_append(_a, _v) END
$$;
CREATE OR REPLACE FUNCTION comma_concat_u_end(_a text[]) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT array_to_string(_a, ',')
$$;
DROP AGGREGATE IF EXISTS comma_concat_u(text);
CREATE AGGREGATE comma_concat_u(text) (SFUNC = comma_concat_u_add, STYPE = text[], FINALFUNC = comma_concat_u_end, INITCOND = '{}');

-- PRR02.A09: whether a date's month is locked (archived) in a module's warehouse, as rmkal_archiw_dop (001) tells it
-- for the date's year and month; a null date is not locked.
-- written from its caller: 008 CalleMex/PRR02.cs
CREATE OR REPLACE FUNCTION rmarchiw(_modul text, _d date) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT coalesce(rmkal_archiw_dop(_modul, extract(year FROM _d)::smallint, extract(month FROM _d)::smallint, NULL::smallint, NULL::varchar), false)
$$;

-- SR01POZ_d_do on: an invoice line's period end gives its months il_mc (shown on the lines).
UPDATE iksys.a1 SET _select = _select || ', il_mc' WHERE object_name = 'SR01POZ' AND _select NOT LIKE '%il_mc%';
INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name)
SELECT a.id, 60, 'il_mc', 'il_mc', 'TextBox' FROM iksys.a1 a
WHERE a.object_name = 'SR01POZ' AND NOT EXISTS (SELECT 1 FROM iksys.a2 x WHERE x.id_a1 = a.id AND x.mapping_name = 'il_mc');
UPDATE iksys.a2 SET cv_algor = true FROM iksys.a1 a WHERE a.id = a2.id_a1 AND a.object_name = 'SR01POZ' AND a2.mapping_name = 'd_do';

-- MGDOWMAGZB (the warehouse documents' summary by item): text_last(nazwa), an aggregate beside the item's index in
-- its group, the last name met (a line's own name or the item's).
CREATE OR REPLACE FUNCTION text_last_add(_a text, _v text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT coalesce(_v, _a)
$$;
DROP AGGREGATE IF EXISTS text_last(text);
CREATE AGGREGATE text_last(text) (SFUNC = text_last_add, STYPE = text);
