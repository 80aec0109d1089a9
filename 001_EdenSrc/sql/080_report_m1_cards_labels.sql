-- Part 017: reports of a named panel's marked rows (tests/Eden.Tests/M1PanelReportCardsLabelsTests.cs).
CREATE SCHEMA IF NOT EXISTS kraty;

-- PRS02DRU: the marked workers' login cards, by personnel number.
CREATE TABLE IF NOT EXISTS kraty.kr_pracownicy (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_pracownicy ADD COLUMN IF NOT EXISTS nazwisko_imie text;
ALTER TABLE kraty.kr_pracownicy ADD COLUMN IF NOT EXISTS login text;
ALTER TABLE kraty.kr_pracownicy ADD COLUMN IF NOT EXISTS haslo text;
ALTER TABLE kraty.kr_pracownicy ADD COLUMN IF NOT EXISTS nr_ewidencyjny integer;

-- KODYQR: the packages (panel PACZKI2POZ) whose QR labels it prints.
CREATE TABLE IF NOT EXISTS kraty.kr_paczki (id bigserial PRIMARY KEY);
ALTER TABLE kraty.kr_paczki ADD COLUMN IF NOT EXISTS paczkanr integer;
