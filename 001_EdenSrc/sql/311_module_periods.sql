-- The modules' rows of iksys.moduly, which 85 places in the scripts read a module's year and month
-- from (WHERE modul = 'P1', 'S1', 'W1', ...): each module whose form opens in its own session (:modul)
-- or whose scripts name it, at the period the program starts in (today's month, as the host takes
-- where a row is missing), its year from January. A user moves them on A1 → Moduły or by the
-- modules' own month openings.
INSERT INTO iksys.moduly (modul, nazwa, rok_kal, mc_kal, rok, mc, mc_startowy)
SELECT m.modul, m.nazwa, extract(year FROM current_date), extract(month FROM current_date),
       extract(year FROM current_date), extract(month FROM current_date), 1
FROM (VALUES ('A1', 'Administracja i sekretariat'), ('B1', 'Budżet'), ('F1', 'Finanse i księgowość'),
             ('M1', 'Magazyn, sprzedaż, produkcja'), ('N1', 'Narzędziownia'), ('P1', 'Kadry i płace'),
             ('S1', 'Środki trwałe'), ('W1', 'Sprzęt')) m (modul, nazwa);
