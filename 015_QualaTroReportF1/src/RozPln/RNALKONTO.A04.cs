/*
 * Prints the closing summary lines for one group of account turnovers, either as separate N and Z
 * totals or as one combined total. The split is used only when N_ra_f and Z_ra_f are both nonzero.
 * When sortg is "2", the group sums ra_*, N_ra_* and Z_ra_* are first added into og_*. Lines are
 * printed only if lp_4 exceeds 1, and then the group sums and lp_4 are cleared. The other branches
 * print the sums but neither add them up nor clear them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {
        public void A04()
        {
            // The value is compared as text, so only the string "2" selects this branch.
            if (ToString(sortg) == "2")
            {
                // All three families of sums, plain, N_ and Z_, are added into their og_* totals
                // before the reset below clears them.
                og_f += ra_f;
                og_z += ra_z;
                og_o = og_o + ra_o;

                N_og_f = N_og_f + N_ra_f;
                N_og_z = N_og_z + N_ra_z;
                N_og_o = N_og_o + N_ra_o;

                Z_og_f = Z_og_f + Z_ra_f;
                Z_og_z = Z_og_z + Z_ra_z;
                Z_og_o = Z_og_o + Z_ra_o;

                // With lp_4 of 0 or 1 nothing is printed, though the sums are still added up and
                // cleared.
                if (lp_4 > 1)
                {
                    if (N_ra_f != 0m && Z_ra_f != 0m)
                    {
                        // The same lines are printed twice, once after AutoMin(0) and once after
                        // AutoMin(1).
                        for (int i = 0; i < 2; i++)
                        {
                            AutoMin(i);
                            DruP("p04", "", "", "", "", "Ogółem obroty N", "", "", "", "", "", N_ra_f, N_ra_z, "", N_ra_o);
                            DruP("p04", "", "", "", "", "Ogółem obroty Z", "", "", "", "", "", Z_ra_f, Z_ra_z, "", Z_ra_o);
                            DruP("p04", "", "", "", "", "Ogółem obroty N-Z", "", "", "", "", "", N_ra_f - Z_ra_f, N_ra_z - Z_ra_z, "", N_ra_o - Z_ra_o);
                            // The net difference is printed under the larger side. For example,
                            // N_ra_f=100, N_ra_z=60, Z_ra_f=30 and Z_ra_z=20 give 70 against 40,
                            // so 40-10=30 goes in the f column. When the two sides are equal, no
                            // line is printed.
                            if (N_ra_f - Z_ra_f > N_ra_z - Z_ra_z)
                            {
                                DruP("p04", "", "", "", "", "", "", "", "", "", "", (N_ra_f - N_ra_z) - (Z_ra_f - Z_ra_z), "", "", "");
                            }
                            else if (N_ra_f - Z_ra_f < N_ra_z - Z_ra_z)
                            {
                                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", (N_ra_z - N_ra_f) - (Z_ra_z - Z_ra_f), "", "");
                            }
                            LineMove(-1, "p20");
                            DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            AutoMin(i);
                            DruY("p04", "", "", "", naz_kon, "", "", "", "", "", "RAZEM", ra_f, ra_z, "", ra_o);

                            // This uses the same side rule on the combined sums: ra_f=80 and
                            // ra_z=50 print 30 in the f column.
                            if (ra_f > ra_z)
                            {
                                DruP("p04", "", "", "", "", "", "", "", "", "", "", ra_f - ra_z, "", "", "");
                            }
                            else
                            {
                                if (ra_f < ra_z)
                                {
                                    DruP("p04", "", "", "", "", "", "", "", "", "", "", "", ra_z - ra_f, "", "");
                                }
                            }
                            LineMove(-1, "p20");
                            DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                        }
                    }
                }
                // Clearing here keeps one group's amounts out of the next group's summary, while
                // og_* keep the running totals.
                ra_f = 0m; ra_z = 0m; ra_o = 0m;
                lp_4 = 0;
                N_ra_f = 0m; N_ra_z = 0m; N_ra_o = 0m;
                Z_ra_f = 0m; Z_ra_z = 0m; Z_ra_o = 0m;
            }
            else if (N_ra_f != 0m && Z_ra_f != 0m)
            {
                DruP("p04", "", "", "", "", "Ogółem obroty N", "", "", "", "", "", N_ra_f, N_ra_z, "", N_ra_o);
                DruP("p04", "", "", "", "", "Ogółem obroty Z", "", "", "", "", "", Z_ra_f, Z_ra_z, "", Z_ra_o);
                DruP("p04", "", "", "", "", "Ogółem obroty N-Z", "", "", "", "", "", N_ra_f - Z_ra_f, N_ra_z - Z_ra_z, "", N_ra_o - Z_ra_o);
                if (N_ra_f - Z_ra_f > N_ra_z - Z_ra_z)
                {
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", (N_ra_f - N_ra_z) - (Z_ra_f - Z_ra_z), "", "", "");
                }
                else if (N_ra_f - Z_ra_f < N_ra_z - Z_ra_z)
                {
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", "", (N_ra_z - N_ra_f) - (Z_ra_z - Z_ra_f), "", "");
                }
                LineMove(-1, "p20");
                DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else
            {
                // Besides the totals, this branch prints the skw_* and sko_* pairs, which have no
                // value in the last column.
                DruP("p04", "", "", "", "", "Ogółem obroty", "", "", "", "", "", ra_f, ra_z, "", ra_o);
                DruP("p04", "", "", "", "", "Saldo faktur", "", "", "", "", "", skw_f, skw_z, "", "");
                DruP("p04", "", "", "", "", "Saldo kont", "", "", "", "", "", sko_f, sko_z, "", "");

                if (ra_f > ra_z)
                {
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", ra_f - ra_z, "", "", "");
                }
                else if(ra_f < ra_z)
                {
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", "", ra_z - ra_f, "", "");
                }
                // Each branch ends its summary with LineMove(-1, "p20") followed by an empty p20
                // line.
                LineMove(-1, "p20");
                DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
        }
    }
}
