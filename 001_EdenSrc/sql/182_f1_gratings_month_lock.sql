-- F1 ledger (part 006, Ksiegowosc): the gratings' month lock BKF33.
-- written from its caller: 006 Ksiegowosc/BKF33.cs.

-- The gratings' month lock (BKF33, Opłaty i kraty): the month up to which it is set is kept as the parameter of the
-- firm's dictionary 'KRATYBLOKM' (as BKF33 reads it); kraty.blokmc('B', year, month) sets it, ('U', ...) clears it,
-- and returns the message BKF33 shows.
CREATE OR REPLACE FUNCTION kraty.blokmc(_akcja text, _rok int2, _mc int2) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    _id_s bigint;
    _wartosc text := CASE WHEN _akcja = 'B' THEN _rok::text || '-' || lpad(_mc::text, 2, '0') END;
BEGIN
    SELECT id INTO _id_s FROM firma_slownik WHERE kods = 'KRATYBLOKM' ORDER BY id LIMIT 1;
    IF _id_s IS NULL THEN
        INSERT INTO firma_slownik (kods) VALUES ('KRATYBLOKM') RETURNING id INTO _id_s;
    END IF;
    UPDATE firma_slownik_poz SET parametr = _wartosc WHERE id_firma_slownik = _id_s;
    IF NOT FOUND THEN
        INSERT INTO firma_slownik_poz (id_firma_slownik, kods, parametr) VALUES (_id_s, 'KRATYBLOKM', _wartosc);
    END IF;
    RETURN CASE WHEN _akcja = 'B' THEN 'Blokada ustawiona do miesiąca ' || _wartosc ELSE 'Blokada zdjęta' END;
END;
$$;
INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par, image_hkey) VALUES
    ('MMF1KF33', 'MenuItem', 'Blokada miesiąca (kraty)', 'RunAlgor', 'BKF33|0', '');
INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMF1', 'MMF1INNE', 'MMF1KF33', 79);
