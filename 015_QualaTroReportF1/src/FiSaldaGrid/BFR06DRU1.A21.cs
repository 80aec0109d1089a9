/*
 * Numbers rows within groups keyed on a slice of t1[13], keeping the previous key and the counters
 * in fields between calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
         public void A21()
        {

            // >> wylicza lp

                kontr_new = Substring(t1[13], 0, 45);
                c = ",";

                // A change of key resets the row count and totals and prints a group header.
                if (kontr_new != kontr_old)
                {

                    kontr_old = kontr_new;

                    lp = 0;
                    kw_nal = 0m;
                    kw_zob = 0m;

                    Kont = t1[1];
                  dzien = t1[16];
                  // This is read before the increment, so the first group gets the starting value
                  // of lp_kontr.
                  c_kontr = ToString(lp_kontr);
                    b = false;
                    lp_kontr = lp_kontr + 1;
                    LineMove(2, 1);
                    DruY("z01", "_" + t1[14], Kont[6], Kont[0] + " " + Kont[1] + " "
                        + Kont[4] + " " + Kont[5], "", "", "", "");
                    nr_noty = nr_noty + 1;
                }

            // <<

                lp = lp + 1;
        }

    }
}
