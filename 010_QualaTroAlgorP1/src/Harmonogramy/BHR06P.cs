/*
 * A00 copies into the planned schedules for the calendar month in rokKal and mcKal. It first stops
 * when that month is earlier than module P1's current month, then asks the user to confirm, then
 * runs two database functions in order.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.Harmonogramy
{
    public class BHR06P : AlgorBase
    {
        public void
        A00()
        {
            r = rokKal;
            m = mcKal;


            // The row comparison checks year before month, so (2023,12) < (2024,1) is true and
            // that month is refused as archival.
            SqlSetCommand("SELECT (:r::int2,:m::int2) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
            SqlAddParameter("r", r);
            SqlAddParameter("m", m);
            SqlOpenQuery();
            T = ReadSelect();


            if (T[0])
            {
                ShowM("W archiwalnych miesiącach nie można przepisywać do kalendarzy ", "Kadry", 0, 2);
                return;
            }
            // The result of this function becomes the month text in the confirmation question.
            SqlSetCommand("SELECT iksys.miesiace_male(:mcKal::int2)");
            SqlAddParameter("mcKal", m);
            SqlOpenQuery(1);
            Z = ReadSelect(1);
            y = ShowM("Czy przepisać do harmonogramów planowanych na " + ToString(Z[0]) + " " + ToString(r) + " ?", "Kadry", 4, 1);
            // Only a dialog result of 6 runs the copy; any other answer ends the method without
            // changes.
            if (y == 6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT kadry.harm4_harmpla(:rokKal::smallint, :mcKal::smallint)");
                SqlAddParameter("rokKal", r);
                SqlAddParameter("mcKal", m);
                SqlOpenDml();
                // Runs the update once for each ka_harmpla row of the chosen year and month, after
                // the copy above.
                SqlSetCommand(" SELECT place.harmpla_update2(rok, mc, id_ka_umowy)  from ka_harmpla where rok=:rokKal::smallint and mc=:mcKal::smallint ; ");
                SqlAddParameter("rokKal", r);
                SqlAddParameter("mcKal", m);
                SqlOpenDml();
                ProgressStop();
                ShowM("Przepisanie zakończone", "Kadry", 0, 0);
            }
            return;




        }


    }
}
