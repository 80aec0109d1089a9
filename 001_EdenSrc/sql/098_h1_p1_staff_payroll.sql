-- Parts 016 (Report.H1) and 010 (Algor.P1), more jobs: what they read beyond the earlier files.
-- ZESPOZYCZ: each loan's grant date, amount, instalment, end date and whether it is paid off (status).
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS d_pozyczki date;
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS k_pozyczki numeric(15,2);
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS k_raty numeric(15,2);
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS d_zakon date;
ALTER TABLE ka_pozyczki ADD COLUMN IF NOT EXISTS status boolean;

-- ZESTRCP: the time-clock readings (ka_rcp) of a contract with its card number (nr_rcp), statuses
-- from the dictionary 'STATUS'; the categories offered come from iksys.sl_literalny ('KATEGORIA').
ALTER TABLE ka_umowy ADD COLUMN IF NOT EXISTS nr_rcp text;
CREATE TABLE IF NOT EXISTS ka_rcp (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    nr_czytnika text,
    data date,
    czas time,
    status text
);
CREATE TABLE IF NOT EXISTS iksys.sl_literalny (id bigserial PRIMARY KEY, kods text, wartosc text, opis text);

-- ROZUMCZAS (and the other notices): the contract's agreements (ka_umowa) by kind and date.
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS rodzaj_um text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS d_umowy date;

-- HR01D1C: an employee's certificates with their exam and expiry dates.
CREATE TABLE IF NOT EXISTS ka_ew_swiad (
    id bigserial PRIMARY KEY,
    id_ka_perso bigint REFERENCES ka_perso (id),
    grupa text,
    nazwa text,
    d_egzamin date,
    d_waznosci date
);

-- KADRYWYPOSAZENIE: the equipment handed to a contract's employee (kind, size or note, dates), the kinds
-- offered (ka_wyposazenie_rodzaj), the posts by code.
ALTER TABLE ka_stanowiska ADD COLUMN IF NOT EXISTS kod text;
CREATE TABLE IF NOT EXISTS ka_wyposazenie_rodzaj (id bigserial PRIMARY KEY, rodzaj text);
CREATE TABLE IF NOT EXISTS ka_wyposazenie (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    rodzaj text,
    parametr1 text,
    d_wydania date,
    d_do date
);

-- RAPORTSLAKAD1: the contract agreements' number, start of work, form of employment and ending.
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS numer text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS d_rozp date;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS formz text;
ALTER TABLE ka_umowa ADD COLUMN IF NOT EXISTS d_rozwiazania date;

-- BHH04: the planned work schedules of a month (ka_harmpla), seen by the user's branch (oddzial(),
-- where_oddzial: no branch set sees every branch), made by the server's kadry.standard_harmpla
-- (year, month, overwrite): here the month's plans are dropped when overwriting, then each current
-- contract without a plan gets one.
CREATE TABLE IF NOT EXISTS ka_harmpla (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    rok smallint,
    mc smallint,
    oddzial text
);
CREATE OR REPLACE FUNCTION kadry.standard_harmpla(smallint, smallint, boolean) RETURNS void LANGUAGE sql AS $f$
    DELETE FROM ka_harmpla WHERE rok = $1 AND mc = $2 AND $3;
    INSERT INTO ka_harmpla (id_ka_umowy, rok, mc)
    SELECT u.id, $1, $2 FROM ka_umowy u
    WHERE u.d_end IS NULL AND NOT EXISTS (SELECT 1 FROM ka_harmpla h WHERE h.id_ka_umowy = u.id AND h.rok = $1 AND h.mc = $2);
$f$;

-- RCPCZAS: the server's kadry.rcp_czas1(year, month) pairs each contract's time-clock readings of a
-- day into one row (text[]: contract, number, surname, name, department, card, day, in, out, time,
-- nominal, absences, note); here the day's first reading is the entry and its last the exit.
CREATE OR REPLACE FUNCTION kadry.rcp_czas1(int, int) RETURNS SETOF record LANGUAGE sql STABLE AS $f$
    SELECT ARRAY[u.id::text, p.nr_prac, p.nazwisko, p.imie, u.dzial, u.nr_rcp, r.data::text,
                 min(r.czas)::text, max(r.czas)::text, (max(r.czas) - min(r.czas))::text, NULL, NULL, NULL]
    FROM ka_rcp r JOIN ka_umowy u ON u.id = r.id_ka_umowy JOIN ka_perso p ON p.id = u.id_ka_perso
    WHERE extract(year FROM r.data) = $1 AND extract(month FROM r.data) = $2
    GROUP BY u.id, p.nr_prac, p.nazwisko, p.imie, u.dzial, u.nr_rcp, r.data
$f$;

-- HR11WDRU: a contract's own prints (ka_wydruki: the Word template's path, the calculation date);
-- the server's raporty_szablon_umowy(ARRAY[contract id, date]) answers the query whose one row fills
-- the template's <<column>> marks: here the employee's names, the contract's start and the date.
CREATE TABLE IF NOT EXISTS ka_wydruki (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint REFERENCES ka_umowy (id),
    sciezka text,
    d_oblicz date
);
CREATE OR REPLACE FUNCTION raporty_szablon_umowy(text[]) RETURNS text LANGUAGE sql STABLE AS $f$
    SELECT format('SELECT p.nazwisko, p.imie, to_char(u.d_start, ''DD.MM.YYYY'') AS d_start, to_char(%L::date, ''DD.MM.YYYY'') AS data '
                  'FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE u.id = %s', $1[2], $1[1]::bigint)
$f$;

-- PIT11EXPXML: the PIT-11 declarations of 2011-2012 (pl_pit11_2013: the XML stored in base64, saved and
-- validated flags, the employee's PESEL) exported to the folder set in pl_pit11_export.
CREATE TABLE IF NOT EXISTS pl_pit11_2013 (
    id bigserial PRIMARY KEY,
    pesel text,
    save boolean,
    waliduj boolean,
    deklaracja text
);
CREATE TABLE IF NOT EXISTS pl_pit11_export (id bigserial PRIMARY KEY, sciezka text);

-- BHR01Z: an employee also kept among the contractors (zlec 'P' active, 'A' archived), numbered by
-- iksys.numer_prac_nadaj(person) as HR01/HR02 A10 number a new person: one without a number gets the
-- next free one, the highest number's digits plus one in its width after its prefix (P1-0002:
-- P1-0003); one with a number keeps it. Returns the number's digits.
ALTER TABLE ka_perso ADD COLUMN IF NOT EXISTS zlec text;
CREATE OR REPLACE FUNCTION iksys.numer_prac_nadaj(bigint) RETURNS bigint LANGUAGE plpgsql AS $f$
DECLARE nr text; n numeric;
BEGIN
    SELECT nr_prac INTO nr FROM ka_perso WHERE id = $1;
    IF coalesce(nr, '') <> '' THEN
        RETURN substring(nr from '([0-9]+)$')::bigint;
    END IF;
    SELECT nr_prac INTO nr FROM ka_perso WHERE nr_prac ~ '[0-9]$' ORDER BY substring(nr_prac from '([0-9]+)$')::numeric DESC LIMIT 1;
    n := coalesce(substring(nr from '([0-9]+)$')::numeric, 0) + 1;
    UPDATE ka_perso SET nr_prac = coalesce(substring(nr from '^(.*[^0-9])[0-9]+$'), '') || lpad(n::text, greatest(length(substring(nr from '([0-9]+)$')), length(n::text)), '0')
    WHERE id = $1;
    RETURN n;
END $f$;

-- PA12: payroll corrections (pl_bparch_kor) of an employment contract (id_ka_umowy) or another
-- agreement (id_ka_umowa), once written into the payroll archive (pl_bparch) linked by id_pl_bparch.
CREATE TABLE IF NOT EXISTS pl_bparch (id bigserial PRIMARY KEY, id_ka_umowy bigint);
CREATE TABLE IF NOT EXISTS pl_bparch_kor (
    id bigserial PRIMARY KEY,
    id_ka_umowy bigint,
    id_ka_umowa bigint,
    id_pl_bparch bigint,
    zlepr text,
    rodzaj_um text,
    d_wyplaty date
);
