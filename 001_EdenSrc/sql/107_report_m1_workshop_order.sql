-- Part 017: what the workshop order print (ZLECWARSZTAT1) reads beside 018's repair orders.
ALTER TABLE na_zlec_naprawy ADD COLUMN IF NOT EXISTS id_zallelor_slurz bigint;
-- The mechanics' hours on an order, one column per day of the month.
CREATE TABLE IF NOT EXISTS na_zlec_czas (id bigserial PRIMARY KEY, id_na_zlec_naprawy bigint, id_na_mechanicy bigint);
DO $$ BEGIN
    FOR d IN 1..31 LOOP
        EXECUTE format('ALTER TABLE na_zlec_czas ADD COLUMN IF NOT EXISTS g%s numeric(6,2)', lpad(d::text, 2, '0'));
    END LOOP;
END $$;
-- The work done on the order (its outside order's lines) and the purchase-invoice lines charged to it.
ALTER TABLE mg_zam_obce ADD COLUMN IF NOT EXISTS id_na_zlec_naprawy bigint;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS id_mg_zam_obce bigint;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS lporz integer;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS data_wyk date;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS nazwa text;
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS cena2 numeric(14,2);
ALTER TABLE mg_zam_obce_poz ADD COLUMN IF NOT EXISTS id_na_mechanicy bigint;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_na_zlec_naprawy bigint;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_mg_magazyny bigint;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_mg_dowody bigint;
ALTER TABLE ks_faz_poz ADD COLUMN IF NOT EXISTS id_mg_velsavik bigint;

-- written from its callers: 017 ZleceniaWarsztatowe/ZLECWARSZTAT1.A01.cs, TelnoLin/PRR01OFERDRU.cs, PRR07OFERDRU.cs
-- The text broken into lines of at most szer characters (at spaces; a longer word keeps its own line), its own line breaks kept.
CREATE OR REPLACE FUNCTION iksys.enter_text(tekst text, szer smallint) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    linie text[] := '{}';
    akapit text;
    slowo text;
    linia text;
BEGIN
    IF tekst IS NULL OR tekst = '' THEN
        RETURN tekst;
    END IF;
    FOREACH akapit IN ARRAY string_to_array(tekst, E'\n') LOOP
        linia := NULL;
        FOREACH slowo IN ARRAY string_to_array(akapit, ' ') LOOP
            IF linia IS NULL THEN
                linia := slowo;
            ELSIF length(linia) + 1 + length(slowo) > szer THEN
                linie := linie || linia;
                linia := slowo;
            ELSE
                linia := linia || ' ' || slowo;
            END IF;
        END LOOP;
        linie := linie || coalesce(linia, '');
    END LOOP;
    RETURN array_to_string(linie, E'\n');
END $$;
