/*
 * Closes a report group: when sortg is "2", it adds the group's ra_ sums into the og_ sums, prints
 * a RAZEM row and a difference row only when lp_4 exceeds 1, and then clears the group sums.
 * Otherwise it prints an Ogółem row with the same difference logic.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        public void A04()
        {
            if (ToString(sortg) == "2")
            {
                // Accumulate before the reset below, or this group's sums would be lost from the
                // og_ totals.
                og_f = og_f + ra_f;
                og_z = og_z + ra_z;
                og_o = og_o + ra_o;

                if (lp_4 > 1)
                {
                    // The total and difference rows are printed once for each of ias 0 and 1, and
                    // each pass is preceded by AutoMin(ias).
                    for (int ias = 0; ias < 2; ias++)
                    {
                        AutoMin(ias);
                        DruY("p04", "", naz_kon, "", "", "", "", "", "RAZEM", ra_f, ra_z, "");

                        // The difference goes in the column of the larger side. For example, ra_f
                        // 100 and ra_z 40 prints 60 in the first amount column, while equal sums
                        // print no amount.
                        if (ra_f > ra_z)
                        {
                            DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "", "");

                        }
                        else if (ra_f < ra_z)
                        {
                            DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f, "");
                        }

                        LineMove(-1, "p30");
                        DruP("p30", "", "", "", "", "", "", "", "", "");
                    }

                }
                // The reset runs even when lp_4 is 1 or less, so the next group starts from zero.
                ra_f = 0m;
                ra_z = 0m;
                ra_o = 0m;
                lp_4 = 0;
            }
            else
            {
                DruP("p04", "", "", "", "", "", "Ogółem", ra_f, ra_z, "");
                // As above, when ra_z is larger, ra_z − ra_f goes in the next column instead.
                if (ra_f > ra_z)
                {
                    DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "", "");
                }
                else if (ra_f < ra_z)
                {
                    DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f, "");
                }
                LineMove(-1, "p30");
                DruP("p30", "", "", "", "", "", "", "", "", "");
            }

        }
    }
}
