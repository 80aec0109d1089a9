-- KONTPESNIP (the P1 report panel's "Kontrola nip, pesel, daty urodzenia i płci"): iksys.valid_nip, as iksys.valid_pesel
-- beside it, 1 when the tax number (its dashes and spaces left out) is ten digits whose last is the NIP check digit of
-- the nine before it (weights 6 5 7 2 3 4 5 6 7, modulo 11), else 0.
CREATE OR REPLACE FUNCTION iksys.valid_nip(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE WHEN n ~ '^[0-9]{10}$'
    AND (SELECT sum(substr(n, i::int, 1)::int * w) FROM unnest(ARRAY[6, 5, 7, 2, 3, 4, 5, 6, 7]) WITH ORDINALITY t (w, i)) % 11
        = substr(n, 10, 1)::int THEN 1 ELSE 0 END
FROM (SELECT regexp_replace(coalesce($1, ''), '[- ]', '', 'g') AS n) x
$$;
