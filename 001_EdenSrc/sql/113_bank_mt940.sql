-- Part 005 (BankRenmeVex), statement imports MT940IMP, INGBUSINES, NORDIMP, BREIMP: the file's lines
-- as BankImportTxt loads them (ks_bank_txt, one row per line), the encoding the bank's import names
-- (ks_import.kodowanie), and the statements' heads as BANKDOPISANIE and the panel BF01 read them.
CREATE TABLE IF NOT EXISTS ks_bank_txt (id bigserial PRIMARY KEY, id_sl_bank bigint, lp integer, linia text);
ALTER TABLE ks_import ADD COLUMN IF NOT EXISTS kodowanie integer;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS data_od date;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS data_do date;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS kwota numeric(14,2);
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS rok int2;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS mc int2;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS rok_kal int2;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS mc_kal int2;
ALTER TABLE ks_bank_temp ADD COLUMN IF NOT EXISTS ksiegi int2;

-- modulf1.mt940(year, month, calendar year, calendar month, books, bank account[, person, -]): the
-- account's loaded lines read as MT940 fields (:tag: lines, a line without a tag continues the field
-- before it): per statement (:20:) its account (:25:, which must be the bank account's own, else
-- nothing is booked), number (:28C:, none: the year's next), opening date (:60F:), lines (:61: value
-- date, credit C/RD or debit D/RC, amount; :86: its description, the title subfields ~20-~25 where
-- it has them, and a 26-digit account in it finding the payer as ks_rach_bank holds it: an account entered under
-- Kontrahenci → Rachunki bankowe holds its contractor only, the payer 'K') and closing balance and date (:62F:). Each statement is booked into
-- ks_bank_temp, its lines into ks_bank_poz_temp (credits as BP, debits as BW, numbered on from the
-- year's last number of the bank), as SAVEPOZ books the other imports' lines. The lines read are
-- cleared. Returns the message the scripts show.
CREATE OR REPLACE FUNCTION modulf1.mt940(_r int2, _m int2, _r_kal int2, _m_kal int2, _ksiegi int2, _id_sl_bank bigint,
    _osoba varchar DEFAULT NULL, _x text DEFAULT NULL) RETURNS text LANGUAGE plpgsql AS $$
DECLARE
    f record; rach text; obcy text; bp record; bw record; rsd record; num_bp int; num_bw int;
    nr int; nr_max int; head bigint; poz bigint; lpoz int; d date; x text[]; il_wyc int := 0; il_poz int := 0;
BEGIN
    SELECT regexp_replace(coalesce(bank1, '') || coalesce(bank2, '') || coalesce(bank3, ''), '\D', '', 'g') INTO rach FROM sl_bank WHERE id = _id_sl_bank;
    CREATE TEMP TABLE IF NOT EXISTS mt940_pola (n int, tag text, wart text) ON COMMIT DROP;
    DELETE FROM mt940_pola;
    INSERT INTO mt940_pola
    SELECT grp, max(tag), string_agg(CASE WHEN tag IS NULL THEN trim(linia) ELSE substr(linia, length(tag) + 3) END, ' ' ORDER BY lp)
    FROM (SELECT lp, linia, tag, count(tag) OVER (ORDER BY lp) grp
          FROM (SELECT lp, rtrim(linia, E'\r ') linia, substring(linia from '^:([0-9]{2}[A-Z]?):') tag FROM ks_bank_txt WHERE id_sl_bank = _id_sl_bank) l
          WHERE tag IS NOT NULL OR trim(linia) !~ '^([-{}]|$)') g
    WHERE grp > 0 GROUP BY grp;
    DELETE FROM ks_bank_txt WHERE id_sl_bank = _id_sl_bank;
    SELECT wart INTO obcy FROM mt940_pola WHERE tag = '25' AND right(regexp_replace(wart, '\D', '', 'g'), 26) IS DISTINCT FROM right(rach, 26) ORDER BY n LIMIT 1;
    IF obcy IS NOT NULL THEN
        RETURN 'Plik dotyczy rachunku ' || trim(obcy) || ', nie rachunku banku ' || coalesce(rach, '') || '. Wyciągów nie wczytano.';
    END IF;
    IF NOT EXISTS (SELECT 1 FROM mt940_pola WHERE tag = '61') AND NOT EXISTS (SELECT 1 FROM mt940_pola WHERE tag LIKE '60_') THEN
        RETURN 'Plik nie zawiera wyciągów MT940.';
    END IF;
    SELECT id, koszty INTO bp FROM sl_sd WHERE rok = _r AND sd = 'BP' AND ksiegi = _ksiegi;
    SELECT id, koszty INTO bw FROM sl_sd WHERE rok = _r AND sd = 'BW' AND ksiegi = _ksiegi;
    SELECT coalesce(max(p.ndowo) FILTER (WHERE p.id_sl_sd = bp.id), 0), coalesce(max(p.ndowo) FILTER (WHERE p.id_sl_sd = bw.id), 0)
        INTO num_bp, num_bw FROM ks_bank_poz p JOIN ks_bank b ON p.id_ks_bank = b.id WHERE b.id_sl_bank = _id_sl_bank AND p.rok = _r;
    SELECT coalesce(max(nr_rap), 0) INTO nr_max FROM ks_bank WHERE id_sl_bank = _id_sl_bank AND rok = _r;
    FOR f IN SELECT * FROM mt940_pola ORDER BY n LOOP
        IF f.tag = '20' THEN
            nr := NULL; head := NULL; poz := NULL;
        ELSIF f.tag = '28C' THEN
            nr := nullif(substring(f.wart from '^\s*0*([0-9]+)'), '')::int;
        ELSIF f.tag IN ('60F', '60M') THEN
            nr_max := greatest(nr_max, coalesce(nr, nr_max + 1));
            d := to_date(substr(f.wart, 2, 6), 'YYMMDD');
            INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, data_od, data_do, kwota, rok, mc, rok_kal, mc_kal, ksiegi)
                VALUES (_id_sl_bank, coalesce(nr, nr_max), d, d, 0, _r, _m, _r_kal, _m_kal, _ksiegi) RETURNING id INTO head;
            il_wyc := il_wyc + 1; lpoz := 0;
        ELSIF f.tag = '61' AND head IS NOT NULL THEN
            x := regexp_match(f.wart, '^([0-9]{6})([0-9]{4})?(R?[CD])[A-Z]?([0-9]+,[0-9]*)');
            d := to_date(x[1], 'YYMMDD');
            IF x[3] IN ('C', 'RD') THEN rsd := bp; num_bp := num_bp + 1; ELSE rsd := bw; num_bw := num_bw + 1; END IF;
            lpoz := lpoz + 1; il_poz := il_poz + 1;
            INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, mc, rok, dz_op, pozrap, pozyc, id_sl_sd, ndowo, kwota, d_dowodu, koszty,
                rok_kal, mc_kal, osoba, d_ksieg, ksiegi)
                VALUES (head, _m, _r, extract(day FROM d), lpoz, 1, rsd.id, CASE WHEN x[3] IN ('C', 'RD') THEN num_bp ELSE num_bw END,
                replace(x[4], ',', '.')::numeric, d, rsd.koszty, _r_kal, _m_kal, _osoba, current_date, _ksiegi) RETURNING id INTO poz;
            UPDATE ks_bank_temp SET data_do = greatest(data_do, d) WHERE id = head;
        ELSIF f.tag = '86' AND poz IS NOT NULL THEN
            UPDATE ks_bank_poz_temp t SET opis = left(trim(regexp_replace(coalesce((SELECT string_agg(m[1], '')
                FROM regexp_matches(f.wart, '[~<^]2[0-5]([^~<^]*)', 'g') m), f.wart), '[''|]|\s+', ' ', 'g')), 100),
                id_kontr_perso = coalesce(r.id_kontr_perso, k.id), zlepr = coalesce(r.zlepr, k.kp)
            FROM (SELECT NULL) o LEFT JOIN ks_rach_bank r ON NOT r.aktyw AND coalesce(r.bank1, '') || coalesce(r.bank2, '') || coalesce(r.bank3, '')
                = substring(regexp_replace(regexp_replace(f.wart, '\s', '', 'g'), '[~<^][0-9]{2}', '|', 'g') from '(?:^|[^0-9])([0-9]{26})(?:[^0-9]|$)')
                LEFT JOIN kontr_perso k ON k.id_kontr = r.id_kontr AND k.kp = 'K'
            WHERE t.id = poz;
            poz := NULL;
        ELSIF f.tag IN ('62F', '62M') AND head IS NOT NULL THEN
            UPDATE ks_bank_temp SET data_do = to_date(substr(f.wart, 2, 6), 'YYMMDD'),
                kwota = CASE WHEN left(f.wart, 1) = 'D' THEN -1 ELSE 1 END * replace(substring(f.wart from '([0-9]+,[0-9]*)'), ',', '.')::numeric
            WHERE id = head;
        END IF;
    END LOOP;
    RETURN 'Wczytano wyciągów: ' || il_wyc || ', pozycji: ' || il_poz;
END $$;
