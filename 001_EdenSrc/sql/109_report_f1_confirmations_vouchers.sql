-- Part 015: tables its tested jobs read that earlier files lack.

-- KS06A (and FP07): the statutory interest rates, each in force from its date.
CREATE TABLE IF NOT EXISTS ks_ods_ust (
    id bigserial PRIMARY KEY, data date, procent numeric(6,2)
);

-- BFR06DRU1: balance confirmations (ks_salda: number, order, date, party, blocked) and the
-- documents each confirms with the party's receivable or payable (ks_salda_poz).
CREATE TABLE IF NOT EXISTS ks_salda (
    id bigserial PRIMARY KEY, numer text, numer_lp integer, data date, zlepr char(1), id_kontr_perso bigint, status boolean
);
CREATE TABLE IF NOT EXISTS ks_salda_poz (
    id bigserial PRIMARY KEY, id_ks_salda bigint, nr_dowodu text, d_dowodu date, term_p date, opis text,
    kwota_nal numeric(14,2), kwota_zob numeric(14,2), konto text, status boolean
);


-- BKR04RAPDR1: a cash entry's account and who printed it (osoba_dru: KR04RAP.A77 of 006 asks for a
-- reason when an entry already printed is changed).
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS konto text;
ALTER TABLE ks_kasa_poz ADD COLUMN IF NOT EXISTS osoba_dru text;
-- The signatures under a cash desk's documents of a kind (count, captions, signers).
CREATE TABLE IF NOT EXISTS ks_podpisy (
    id bigserial PRIMARY KEY, id_sl_kasa bigint, slsd text, i_podpisy integer,
    opis1 text, podpis1 text, opis2 text, podpis2 text, opis3 text, podpis3 text, opis4 text, podpis4 text
);

-- written from its callers: 015 KsDokKasowe/BKR04RAPDR1.A92_A00.cs, SR01KP.A92_A00_A02.cs, BKR04DRU1A.A92_A00.cs
-- Records the printout: the entry ('ks_kasa_poz') or every entry of the cash report ('ks_kasa')
-- gets the printing user as osoba_dru.
CREATE OR REPLACE FUNCTION iksys.kasa_druk(tabela text, _id bigint) RETURNS void LANGUAGE sql AS $$
    UPDATE ks_kasa_poz SET osoba_dru = (SELECT osoba FROM iksys.users WHERE user_name = current_user)
    WHERE CASE tabela WHEN 'ks_kasa' THEN id_ks_kasa = _id ELSE id = _id END
$$;
