-- Part 008: stocktaking differences and warehouse stock replication.

-- Stocktaking (MgInwentaryzacja): priced count sheets (mg_asn_zc) of a group and their lines (counted
-- i_spisana, on the cards i_kartotek, price), the group's differences (mg_roznice_inw) and their lines.
CREATE SCHEMA IF NOT EXISTS mg;
CREATE TABLE IF NOT EXISTS mg_asn_zc (id bigserial PRIMARY KEY);
ALTER TABLE mg_asn_zc ADD COLUMN IF NOT EXISTS id_mg_grupy_inw bigint, ADD COLUMN IF NOT EXISTS nr_arkusza integer, ADD COLUMN IF NOT EXISTS nr_zrodlowy text;
CREATE TABLE IF NOT EXISTS mg_asn_zc_poz (id bigserial PRIMARY KEY);
ALTER TABLE mg_asn_zc_poz ADD COLUMN IF NOT EXISTS id_mg_asn_zc bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS i_spisana numeric(14,3), ADD COLUMN IF NOT EXISTS i_kartotek numeric(14,3), ADD COLUMN IF NOT EXISTS cena numeric(14,4), ADD COLUMN IF NOT EXISTS cena3 numeric(14,4);
CREATE TABLE IF NOT EXISTS mg_roznice_inw (id bigserial PRIMARY KEY);
ALTER TABLE mg_roznice_inw ADD COLUMN IF NOT EXISTS id_mg_grupy_inw bigint;
CREATE TABLE IF NOT EXISTS mg_rinw_poz (id bigserial PRIMARY KEY);
ALTER TABLE mg_rinw_poz ADD COLUMN IF NOT EXISTS id_mg_roznice_inw bigint, ADD COLUMN IF NOT EXISTS id_mg_slin bigint, ADD COLUMN IF NOT EXISTS lporz integer,
    ADD COLUMN IF NOT EXISTS i_spisana numeric(14,3), ADD COLUMN IF NOT EXISTS i_kartotek numeric(14,3), ADD COLUMN IF NOT EXISTS i_roznic numeric(14,3),
    ADD COLUMN IF NOT EXISTS cena numeric(14,4), ADD COLUMN IF NOT EXISTS cena3 numeric(14,4);

-- written from its callers: 008 MgInwentaryzacja/ROZNICEINW.cs (with NorvoMex/MI03SPEC.cs, 017 MI04DRU01)
-- The differences of the group of priced sheet _id, made anew (earlier ones deleted): a line for each sheet
-- line whose counted quantity differs from the cards' (i_roznic = counted - on the cards, signed).
-- 0 made, 1 no differences, 2 a line of the group without a price (nothing made).
CREATE OR REPLACE FUNCTION mg.inw_roznice(_id bigint) RETURNS integer LANGUAGE plpgsql AS $$
DECLARE g bigint := (SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = _id); r bigint;
BEGIN
    IF EXISTS (SELECT 1 FROM mg_asn_zc_poz p JOIN mg_asn_zc a ON a.id = p.id_mg_asn_zc WHERE a.id_mg_grupy_inw = g AND coalesce(p.cena, 0) = 0) THEN
        RETURN 2;
    END IF;
    DELETE FROM mg_rinw_poz WHERE id_mg_roznice_inw IN (SELECT id FROM mg_roznice_inw WHERE id_mg_grupy_inw = g);
    DELETE FROM mg_roznice_inw WHERE id_mg_grupy_inw = g;
    INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (g) RETURNING id INTO r;
    INSERT INTO mg_rinw_poz (id_mg_roznice_inw, id_mg_slin, lporz, i_spisana, i_kartotek, i_roznic, cena, cena3)
    SELECT r, p.id_mg_slin, row_number() OVER (ORDER BY a.nr_arkusza, p.lporz), p.i_spisana, p.i_kartotek,
           coalesce(p.i_spisana, 0) - coalesce(p.i_kartotek, 0), p.cena, p.cena3
    FROM mg_asn_zc_poz p JOIN mg_asn_zc a ON a.id = p.id_mg_asn_zc
    WHERE a.id_mg_grupy_inw = g AND coalesce(p.i_spisana, 0) <> coalesce(p.i_kartotek, 0);
    IF NOT FOUND THEN
        DELETE FROM mg_roznice_inw WHERE id = r;
        RETURN 1;
    END IF;
    RETURN 0;
END $$;

-- Stock replication (MgReplikacja/MGEXP): the run number and the documents' and lines' columns it exports.
CREATE SEQUENCE IF NOT EXISTS mg_replikacja;
ALTER TABLE mg_velsavik ADD COLUMN IF NOT EXISTS id_repl bigint;
DO $$
DECLARE t text; c text;
BEGIN
    FOR t, c IN SELECT v[1], unnest(string_to_array(v[2], ' ')) FROM (VALUES
        (ARRAY['mg_velsavik', 'id_mg_magazyny2 numer_mm id_mg_osoby nr_paragonu id_ldekr id_mg_miejsca_dostaw b_aktualizacja id_mg_rejestry id_sl_zlece ldekr i_poz zlepr '
            'osoba_add osoba_update time_add time_update id_ks_kasa_poz blokada_mc id_ks_waluta kwotaw data_kurs nr_tabeli kurs id_sl_akwiz sub1 sub2 sub3 sub4 notka '
            'nr_velsavik_odb id_mg_zam_transport icolor id_mg_zam_obce id_mg_zam_wlasne id_mg_wzornik ilosc_wzornik id_na_zlec_naprawy sub5 sub6 sub7 sub8 id_mg_pojazdy kwota_dod']),
        (ARRAY['mg_velsavik_pozycje', 'id_mg_kpr pkwiu id_mg_serie pr_marzy id_mg_miejsca id_mg_velsavik_poz_2 id_kpr_zamowien nazwa lp_korek nr_korek blokada d_waznosci '
            'id_mg_lokalizacja id_mg_lp_fas d_od d_do ldekr osoba_add osoba_update time_add time_update id_ks_waluta kwotaw data_kurs nr_tabeli kurs nr_rejestracyjny '
            'blokada_mc id_ks_faz_poz um_cyw drugi_sam icolor sub1 sub2 sub3 sub4 cena0w cena1w cena2w ilosc_r sub5 sub6 sub7 sub8 poza_vat id_mg_slin_new'])) x (v)
    LOOP
        EXECUTE format('ALTER TABLE %I ADD COLUMN IF NOT EXISTS %I %s', t, c, CASE
            WHEN c ~ '^id_' THEN 'bigint' WHEN c ~ '^(d_|data)' THEN 'date' WHEN c ~ '^time_' THEN 'timestamp'
            WHEN c ~ '^(b_|blokada|poza_vat)' THEN 'boolean' WHEN c ~ '^(ilosc|kwota|kurs|cena|pr_)' THEN 'numeric'
            WHEN c IN ('i_poz', 'icolor', 'lp_korek') THEN 'integer' ELSE 'text' END);
    END LOOP;
END $$;

-- written from its callers: 008 MgInwentaryzacja/BMI03SPECP.cs (with NorvoMex/MI03SPEC.cs)
-- Splits surplus line _id of a priced sheet (nothing on the cards): _ilosc of its counted quantity goes to a
-- new line of the same item and prices at the end of the sheet; the line keeps the rest.
ALTER TABLE mg_grupy_inw ADD COLUMN IF NOT EXISTS b_cena3 boolean NOT NULL DEFAULT false;
CREATE OR REPLACE FUNCTION mg.inw_podziel_ri(_id bigint, _ilosc numeric) RETURNS void LANGUAGE sql AS $$
    INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena, cena3)
    SELECT p.id_mg_asn_zc, p.id_mg_slin, (SELECT max(q.lporz) + 1 FROM mg_asn_zc_poz q WHERE q.id_mg_asn_zc = p.id_mg_asn_zc), _ilosc, p.i_kartotek, p.cena, p.cena3
    FROM mg_asn_zc_poz p WHERE p.id = _id;
    UPDATE mg_asn_zc_poz SET i_spisana = i_spisana - _ilosc WHERE id = _id;
$$;

-- Item lookup of a document line (CvMagazyn/MSLINKROPKISR03_naz): the warehouse's item set, the items' set and archive flag.
ALTER TABLE mg_magazyny ADD COLUMN IF NOT EXISTS id_mg_aslin bigint;
ALTER TABLE mg_slin ADD COLUMN IF NOT EXISTS id_mg_aslin bigint, ADD COLUMN IF NOT EXISTS statu boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS id_sl_vat bigint, ADD COLUMN IF NOT EXISTS pkwiu text, ADD COLUMN IF NOT EXISTS id_mg_grupy bigint;
