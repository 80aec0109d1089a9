/*
 * Closes a group of report rows. When sortg is "2", it prints a difference row for the group, adds
 * the group's t4n and t4z tables into the t5 totals, and resets the group state. Otherwise it
 * prints only an overall difference row. In both cases the row is printed only when lp_4 exceeds
 * 1.
 */
namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : QualaTro.Algor.ReportBase
    {
        public void A04()
        {
            if (sortg == "2")
            {
                if (lp_4 > 1)
                {
                    // The last value is the difference of the two column differences: with
                    // t4n[8]=10, t4z[8]=4, t4n[9]=6 and t4z[9]=1, it prints 6, 5 and 1.
                    DruY("p04", "", naz_kon, "", "", "", "", "", "N-Z", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
                else
                {
                    LineMove(-1, "p04");
                    DruP(new string[] { "p04", "", "", "", "", "", "", "", "", "", "", "" });
                }
                LineMove(2, 1);
                if (lp_5 == 0)
                {
                    // On the first group lp_5 is 0, so t5 is seeded by copying rather than summed.
                    t5n = TablCopy(t4n);
                    t5z = TablCopy(t4z);
                }
                else
                {
                    t5n = TablSum(t5n, t4n);
                    t5z = TablSum(t5z, t4z);
                }
                // The group tables are zeroed only after they have been added into t5.
                t0 = SqlZerujT(t0);
                t4n = SqlZerujT(t4n);
                t4z = SqlZerujT(t4z);
                lp_4 = 0;
                lp_5 += 1;
            }
            else
            {
                if (lp_4 > 1)
                {
                    DruY("p04", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
            }
        }
    }
}
