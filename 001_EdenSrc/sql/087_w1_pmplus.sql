-- Part 012: the transfer-in document (MM+) that WPMMPLUS asks wyp.pmplus(id of the MM- document) to
-- write, in the steps of its former routine WPMMPLUS.A01OLD; the answer is the message to show.
CREATE SCHEMA IF NOT EXISTS wyp;
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_wp_rejestry_nowy bigint, ADD COLUMN IF NOT EXISTS nr_inw_nowy text;
-- The branch a document was passed to (WR01DOK A09/A11 refuse such a document).
ALTER TABLE wp_dokumenty ADD COLUMN IF NOT EXISTS id_z_oddzialu bigint;
ALTER TABLE wp_ewidencja ADD COLUMN IF NOT EXISTS nr_seryjny text, ADD COLUMN IF NOT EXISTS rok_kal integer,
    ADD COLUMN IF NOT EXISTS mc_kal integer, ADD COLUMN IF NOT EXISTS ksiegi integer;

-- The MM+ takes the MM-'s date, quantity and working month (the function has no session values), the
-- MM-'s target person and place, the next entry number of the MM-'s item. With a new register and
-- inventory number it goes on a new item (the old item's descriptive fields, the MM-'s number);
-- else on the same item, numbered after the year's last MM+.
CREATE FUNCTION wyp.pmplus(bigint) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    d wp_dokumenty;
    typ bigint;
    ewi bigint;
    nr_d integer;
BEGIN
    SELECT * INTO d FROM wp_dokumenty WHERE id = $1;
    IF d.id_wp_osoby_mm IS NULL AND d.id_wp_miejsca_mm IS NULL THEN
        RETURN 'Brak wypełnionego użytkownika lub miejsca dla MM!';
    END IF;
    IF d.opera IS DISTINCT FROM '4' THEN
        RETURN 'Dokument MM+ można dodać tylko dla MM-!';
    END IF;
    SELECT id INTO typ FROM wp_typ_dokumentu WHERE opera = '5' LIMIT 1;
    IF typ IS NULL THEN
        RETURN 'Brak zadeklarowanego dokumentu MM+!';
    END IF;
    IF coalesce(d.id_wp_rejestry_nowy::text, '') <> '' AND coalesce(d.nr_inw_nowy, '') <> '' THEN
        INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, ilosc, data, cena, id_sl_vat, cena_brutto,
            id_ks_faz, kod_kreskowy, nr_seryjny, okres_uzytk, rok, mc, rok_kal, mc_kal, ksiegi)
        SELECT d.id_wp_rejestry_nowy, d.nr_inw_nowy, e.nazwa, e.id_wp_jmiar, d.ilosc, d.data, e.cena, e.id_sl_vat, e.cena_brutto,
            e.id_ks_faz, e.kod_kreskowy, e.nr_seryjny, e.okres_uzytk, d.rok, d.mc, d.rok_kal, d.mc_kal, d.ksiegi
        FROM wp_ewidencja e WHERE e.id = d.id_wp_ewidencja
        RETURNING id INTO ewi;
        nr_d := d.numer_dok;
    ELSE
        ewi := d.id_wp_ewidencja;
        SELECT coalesce(max(numer_dok), 0) + 1 INTO nr_d FROM wp_dokumenty WHERE id_wp_typ_dokumentu = typ AND rok = d.rok;
    END IF;
    INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, data, numer, numer_dok, id_wp_osoby, id_wp_miejsca, opera, ilosc,
        rok, mc, rok_kal, mc_kal, ksiegi)
    VALUES (ewi, typ, d.data, (SELECT max(numer) + 1 FROM wp_dokumenty WHERE id_wp_ewidencja = d.id_wp_ewidencja), nr_d,
        d.id_wp_osoby_mm, d.id_wp_miejsca_mm, '5', d.ilosc, d.rok, d.mc, d.rok_kal, d.mc_kal, d.ksiegi);
    RETURN 'Dokument został utworzony';
END $$;
