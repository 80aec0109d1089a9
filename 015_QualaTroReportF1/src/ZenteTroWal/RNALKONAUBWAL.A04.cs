using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        /// <summary>
        /// Closes a report group: when sortg is "2" it folds the partner sums into the og_ totals
        /// and prints the partner subtotal, otherwise it prints the grand total row.
        /// </summary>
        public void A04()
        {
            if (ToString(sortg) == "2")
            {
                // Accumulate before the ra_ sums are zeroed below, or this partner's amounts never
                // reach the og_ totals.
                og_f = (dynamic)og_f + (dynamic)ra_f;
                og_z = (dynamic)og_z + (dynamic)ra_z;
                og_o = (dynamic)og_o + (dynamic)ra_o;

                // A subtotal prints only when lp_4 exceeds 1; a single-row group gets none, but
                // its sums are still cleared.
                if ((dynamic)lp_4 > 1)
                {
                    for (int ias = 0; ias < 2; ias++)
                    {
                        AutoMin(ias);
                        DruY("p04", "", naz_kon, "", "", "", "", "", "RAZEM", ra_f, ra_z, "");

                        // Equal sums print no balance line.
                        if ((dynamic)ra_f > (dynamic)ra_z)
                        {
                            DruP("p30", "", "", "", "", "", "", (dynamic)ra_f - (dynamic)ra_z, "", "");

                        }
                        else if ((dynamic)ra_f < (dynamic)ra_z)
                        {
                            DruP("p30", "", "", "", "", "", "", "", (dynamic)ra_z - (dynamic)ra_f, "");
                        }

                        LineMove(-1, "p30");
                        DruP("p30", "", "", "", "", "", "", "", "", "");
                    }

                }
                // Reset so the next partner group starts from zero.
                ra_f = 0m;
                ra_z = 0m;
                ra_o = 0m;
                lp_4 = 0;
            }
            else
            {
                DruP("p04", "", "", "", "", "", "Ogółem", ra_f, ra_z, "");
                if ((dynamic)ra_f > (dynamic)ra_z)
                {
                    DruP("p30", "", "", "", "", "", "", (dynamic)ra_f - (dynamic)ra_z, "", "");
                }
                else if ((dynamic)ra_f < (dynamic)ra_z)
                {
                    DruP("p30", "", "", "", "", "", "", "", (dynamic)ra_z - (dynamic)ra_f, "");
                }
                LineMove(-1, "p30");
                DruP("p30", "", "", "", "", "", "", "", "", "");
            }

        }
    }
}
