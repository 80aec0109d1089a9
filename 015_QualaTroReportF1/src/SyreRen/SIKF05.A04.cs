/*
 * Prints closing totals from the running sums ra_f and ra_z. When sortg is "2", it adds ra_f, ra_z
 * and ra_o into the og_ totals, prints a "RAZEM" block if lp_4 is above 1, then zeroes the sums.
 * Otherwise it prints an "Ogółem" row and leaves the sums as they are.
 */
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05:ReportBase
    {
        #region A04

        public void A04()
        {
            if (sortg.ToString()=="2")
            {

                og_f = og_f + ra_f;
                og_z = og_z + ra_z;
                og_o = og_o + ra_o;

                if (lp_4>1)
                    for (int iil = 0; iil < 2; iil++)
                    {
                        AutoMin(iil);

                        DruY("p04", "", naz_kon, "", "", "", "", "", "RAZEM", ra_f, ra_z);

                        // Only the larger side's column gets the difference: for 150 and 100 it
                        // prints 50 in the first column. Equal sums print no difference.
                        if (ra_f > ra_z)
                            DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "");
                        else
                            if (ra_f < ra_z)
                            DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f);
                        LineMove(-1, "p30");
                        DruP("p30", "", "", "", "", "", "", "", "");
                    }
                // The reset follows the og_ update, so those totals keep the sums even when lp_4
                // is 1 or less.
                ra_f = 0m;
                ra_z = 0m;
                ra_o = 0m;
                lp_4 = 0;
            }
            else
            {
                DruP("p04", "", "", "", "", "", "Ogółem",  ra_f, ra_z);

                if (ra_f > ra_z)
                    DruP("p30", "", "", "", "", "", "", ra_f - ra_z, "");
                else
                    if (ra_f < ra_z)
                    DruP("p30", "", "", "", "", "", "", "", ra_z - ra_f);
                LineMove(-1, "p30");
                DruP("p30", "", "", "", "", "", "", "", "");
            }

        }

        #endregion
    }
}
