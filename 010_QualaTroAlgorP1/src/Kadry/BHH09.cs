/*
 * Recalculates bonuses in BZ schedules for the chosen calendar month. It rejects months before
 * module P1's current period, asks for confirmation and a percentage, and then passes the year,
 * month and percentage text to a database function.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry {
    public class BHH09 : AlgorBase {
        public void A00() // Przelicz premie w harmonogramach BZ
        {
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            SqlSetCommand(
" SELECT (:r::int2,:m::int2) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text "
              , 0);
            SqlAddParameter("r", r);
            SqlAddParameter("m", m);
            SqlOpenQuery(0, null);
            K = (object[])ReadSelect(0);
            // The row comparison is lexicographic, so year 2023 month 12 checked against a module
            // period of 2024 month 1 gives true, and the update is blocked.
            if (K[0])
            {
                ShowM("W archiwalnych miesiącach nie można aktualizować premii", "Kadry", 0, 2);
                return;
            }

            z = ShowM("Czy aktualizować premie w harmonogramach BZ na "
                       + MiesiacRok(m, r) + " ?", "Kadry", 4, 1);
            // Only a result of 6 goes ahead; any other answer ends without changes.
            if (z == 6)
            {
                x = "";
                x = MyInputBox("Currency", "Podaj procent premii ", x, ".");
                // A Cancel result or empty input stops before any SQL runs; otherwise the
                // percentage is sent as unparsed text.
                if (x == "Cancel" || IsEmpty(x)) return;
                SqlSetCommand(
" SELECT kadry.harmbza_premia(:rr::smallint,:mm::smallint,:kw::text); "
                  , 0);
                SqlAddParameter("rr", r);
                SqlAddParameter("mm", m);
                SqlAddParameter("kw", x);
                SqlOpenDml();
                ShowM("Aktualizacja zakończona - odśwież harmonogramy", "Kadry", 0, 0);
            }
        }
    }
}
