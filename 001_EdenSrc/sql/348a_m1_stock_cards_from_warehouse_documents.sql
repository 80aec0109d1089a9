-- M1's stock cards (mg_kmg: one a year, books, warehouse, item and price; mg_kmg_mc: its months' receipts and issues,
-- quantity and value, with the ordered goods to come and the reservations apart) follow the lines of the warehouse
-- documents, as the stock reports compare them (MYSTANY, MGKPRKMG, MGBILANSO, MGG01, MGZESWIND) and the priced count
-- sheets, the item's stock and the average purchase price read them (mg.inw_asn_z_cenami, produkcja.indeksy_stan,
-- v_mg_kmg). A line counts on the card of its document's year, books and warehouse, its item and price, in its
-- document's month (0: the opening balance), by its document's operation: a receipt (1) its quantity and value
-- received, an issue (2) issued, 5 both, 7 issued at its price and received at its new price (cena_zc), 9 a value
-- issued alone (cena1), an own order's coming goods (4) and a reservation (8) apart (zam_przychody, zam_rozchody).
-- A month emptied is removed, and a card left without months.
-- written from their callers: 017 MgStany/MYSTANY.cs (A90), MYSTANY2.cs, MGKPRKMG.cs, Mg01/MGBILANSO.cs, MgG01/MGG01.cs,
-- MGZESWIND.cs; 008 MgInwentaryzacja/ASNZCENAMI.cs, NorvoMex/MR01SPECCEN.cs
ALTER TABLE mg_kmg_mc ADD COLUMN IF NOT EXISTS mc_przychody_wartosc numeric(14,2) NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS mc_rozchody_wartosc numeric(14,2) NOT NULL DEFAULT 0;

-- mg.kmg_dodaj(year, books, warehouse, item, price, month, received, its value, issued, its value, coming, reserved):
-- adds to the card's month, the card and the month made where missing.
CREATE OR REPLACE FUNCTION mg.kmg_dodaj(_rok integer, _ksiegi integer, _mag bigint, _slin bigint, _cena numeric, _mc integer,
    _p numeric, _pw numeric, _r numeric, _rw numeric, _zp numeric, _zr numeric) RETURNS void LANGUAGE plpgsql AS $$
DECLARE k bigint; m bigint;
BEGIN
    IF _mag IS NULL OR _slin IS NULL OR (_p = 0 AND _pw = 0 AND _r = 0 AND _rw = 0 AND _zp = 0 AND _zr = 0) THEN
        RETURN;
    END IF;
    SELECT id INTO k FROM mg_kmg WHERE rok IS NOT DISTINCT FROM _rok AND ksiegi IS NOT DISTINCT FROM _ksiegi AND id_mg_magazyny = _mag
        AND id_mg_slin = _slin AND cena0 IS NOT DISTINCT FROM _cena::numeric(14,2) ORDER BY id LIMIT 1;
    IF k IS NULL THEN
        INSERT INTO mg_kmg (rok, ksiegi, id_mg_magazyny, id_mg_slin, cena0) VALUES (_rok, _ksiegi, _mag, _slin, _cena) RETURNING id INTO k;
    END IF;
    SELECT id INTO m FROM mg_kmg_mc WHERE id_mg_kmg = k AND mc IS NOT DISTINCT FROM _mc ORDER BY id LIMIT 1;
    IF m IS NULL THEN
        INSERT INTO mg_kmg_mc (id_mg_kmg, mc) VALUES (k, _mc) RETURNING id INTO m;
    END IF;
    UPDATE mg_kmg_mc SET mc_przychody_ilosc = mc_przychody_ilosc + _p, mc_przychody_wartosc = mc_przychody_wartosc + _pw,
        mc_rozchody_ilosc = mc_rozchody_ilosc + _r, mc_rozchody_wartosc = mc_rozchody_wartosc + _rw,
        zam_przychody_ilosc = zam_przychody_ilosc + _zp, zam_rozchody_ilosc = zam_rozchody_ilosc + _zr WHERE id = m;
    DELETE FROM mg_kmg_mc WHERE id = m AND mc_przychody_ilosc = 0 AND mc_przychody_wartosc = 0 AND mc_rozchody_ilosc = 0
        AND mc_rozchody_wartosc = 0 AND zam_przychody_ilosc = 0 AND zam_rozchody_ilosc = 0;
    DELETE FROM mg_kmg WHERE id = k AND NOT EXISTS (SELECT 1 FROM mg_kmg_mc WHERE id_mg_kmg = k);
END $$;

-- mg.kmg_pozycja(document, line, sign): the line of the document counted on its cards (sign 1) or taken off them (-1).
CREATE OR REPLACE FUNCTION mg.kmg_pozycja(v mg_velsavik, p mg_velsavik_pozycje, _znak integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE q numeric := coalesce(p.ilosc, 0) * _znak; w numeric := round(coalesce(p.cena0, 0) * coalesce(p.ilosc, 0), 2) * _znak;
BEGIN
    CASE v.opera
        WHEN '1' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, q, w, 0, 0, 0, 0);
        WHEN '2' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, 0, 0, q, w, 0, 0);
        WHEN '5' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, q, w, q, w, 0, 0);
        WHEN '7' THEN
            PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, 0, 0, q, w, 0, 0);
            PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena_zc, v.mc, q,
                round(coalesce(p.cena_zc, 0) * coalesce(p.ilosc, 0), 2) * _znak, 0, 0, 0, 0);
        WHEN '9' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, 0, 0, 0, coalesce(p.cena1, 0) * _znak, 0, 0);
        WHEN '4' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, 0, 0, 0, 0, q, 0);
        WHEN '8' THEN PERFORM mg.kmg_dodaj(v.rok, v.ksiegi, v.id_mg_magazyny, p.id_mg_slin, p.cena0, v.mc, 0, 0, 0, 0, 0, q);
        ELSE NULL;
    END CASE;
END $$;

-- A line added, changed or removed: its old state taken off its document's cards, its new one counted.
CREATE OR REPLACE FUNCTION mg.velsavik_pozycje_kmg() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE v mg_velsavik;
BEGIN
    IF TG_OP <> 'INSERT' THEN
        SELECT * INTO v FROM mg_velsavik WHERE id = OLD.id_mg_velsavik;
        IF FOUND THEN PERFORM mg.kmg_pozycja(v, OLD, -1); END IF;
    END IF;
    IF TG_OP <> 'DELETE' THEN
        SELECT * INTO v FROM mg_velsavik WHERE id = NEW.id_mg_velsavik;
        IF FOUND THEN PERFORM mg.kmg_pozycja(v, NEW, 1); END IF;
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER mg_velsavik_pozycje_kmg AFTER INSERT OR UPDATE OR DELETE ON mg_velsavik_pozycje
    FOR EACH ROW EXECUTE FUNCTION mg.velsavik_pozycje_kmg();

-- A document's operation, period, books or warehouse changed: its lines move to the cards of its new state; a document
-- removed (its lines with it) takes them off first.
CREATE OR REPLACE FUNCTION mg.velsavik_kmg() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    IF TG_OP = 'DELETE' THEN
        PERFORM mg.kmg_pozycja(OLD, p, -1) FROM mg_velsavik_pozycje p WHERE p.id_mg_velsavik = OLD.id;
        RETURN OLD;
    END IF;
    IF (OLD.opera, OLD.rok, OLD.mc, OLD.ksiegi, OLD.id_mg_magazyny) IS DISTINCT FROM (NEW.opera, NEW.rok, NEW.mc, NEW.ksiegi, NEW.id_mg_magazyny) THEN
        PERFORM mg.kmg_pozycja(OLD, p, -1), mg.kmg_pozycja(NEW, p, 1) FROM mg_velsavik_pozycje p WHERE p.id_mg_velsavik = NEW.id;
    END IF;
    RETURN NULL;
END $$;
CREATE TRIGGER mg_velsavik_kmg AFTER UPDATE ON mg_velsavik FOR EACH ROW EXECUTE FUNCTION mg.velsavik_kmg();
CREATE TRIGGER mg_velsavik_kmg_usun BEFORE DELETE ON mg_velsavik FOR EACH ROW EXECUTE FUNCTION mg.velsavik_kmg();
