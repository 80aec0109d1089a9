-- BSED01NW (the new note SED01N of the diary chosen on SED01's strip): iksys.sekretariat_wyslij_nowa(diary, addressee
-- diaries' numbers joined by commas, subject, text) writes the note as the diary's sent item (Z, status W) and, in each
-- addressee diary, a received item (P, colour 12 new) linked to it; its result is the sent item's id.
CREATE OR REPLACE FUNCTION iksys.sekretariat_wyslij_nowa(_id bigint, _dziennik_do varchar, _temat varchar, _tresc varchar) RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE _z bigint;
BEGIN
    INSERT INTO se_dziennik_poz (id_se_dziennik, rodzaj, data, dziennik_do, temat, tresc, status)
    VALUES (_id, 'Z', current_date, _dziennik_do, _temat, _tresc, 'W') RETURNING id INTO _z;
    INSERT INTO se_dziennik_poz (id_se_dziennik, rodzaj, data, dziennik_do, temat, tresc, icolor, id_se_dziennik_poz)
    SELECT d.id, 'P', current_date, _dziennik_do, _temat, _tresc, 12, _z
    FROM se_dziennik d WHERE d.numer = ANY (string_to_array(replace(_dziennik_do, ' ', ''), ','));
    RETURN _z;
END $$;
