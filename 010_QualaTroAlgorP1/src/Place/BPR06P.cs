/*
 * Reads the year and month chosen in the PR06 tool strip, has the database work out the following
 * month, and after the user confirms, runs kadry.przepisz_standardy_koszt to carry data from the
 * chosen month into the next.
 */
using System.Linq;

namespace QualaTro.Algor.P1.Place
{
    public class BPR06P : AlgorBase
    {
        public void A00()
        {
            r = ToInt(GetToolStripValue("PR06", "PR06_rok"));
            m = ToInt(GetToolStripValue("PR06", "PR06_mc"));

            app_id = "BPR06P.cs";

            // Doing the date arithmetic in SQL covers the year rollover: r=2024, m=12 gives
            // 2024-12-01 plus one month, so RM becomes 2025 and 1.
            s1 = " SELECT extract (year from (:_r::text||'-'||:_m::text||'-01')::date + interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date + interval '1 month')::int2 ";

            SqlSetCommand();
            SqlSetCommand(s1);
            SqlAddParameter("_r", r);
            SqlAddParameter("_m", m);
            SqlOpenQuery();
            RM = ReadSelect();

            y = ShowM("Czy przepisać standardy z " + MiesiacRok(m, r) + " na " + MiesiacRok(RM[1], RM[0]) + " ?", "Komunikat", 4);

            if (y == 6)
            {
                SqlSetCommand(" SELECT kadry.przepisz_standardy_koszt(:r1::int2,:m1::int2,:r2::int2,:m2::int2) ");
                SqlAddParameter("r1", r);
                SqlAddParameter("m1", m);
                // The target comes from RM in the SELECT's column order, with the year at index 0
                // and the month at index 1.
                SqlAddParameter("r2", RM[0]);
                SqlAddParameter("m2", RM[1]);
                SqlOpenQuery();
                T = ReadSelect();

                ShowM("Przepisanie standardów zakończone", "Komunikat");
            }
        }
    }
}
