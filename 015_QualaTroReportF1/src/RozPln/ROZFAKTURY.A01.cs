/*
 * Prints one row from t per call, with the t[8] - t[9] difference as its last value; before the
 * first row (lp_2 zero) it runs a two-pass block of header calls, then it seeds or extends t2 from
 * t.
 */
using QualaTro.Algor;
#pragma warning disable 1591

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        public void A01()
        {
            if (lp_2 == 0)
            {
                for (int i99 = 0; i99 < 2; i99++)
                {
                    AutoMin(i99);
                    LineMove(-1, "p32");
                    DruP("p32", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    DruP("p11", t[10], "", "", "", t[11], "", "", "", "", "", "", "", "", "");
                    if (i99 == 0)
                    {
                        // Only on the first pass, and p_1 still holds the previous call's format
                        // here.
                        DruP(p_1);
                    }
                }
            }

            colp = !colp;

            // colp flips on every call, so rows alternate between the p01 and p11 formats.
            p_1 = colp ? "p01" : "p11";
            DruY(p_1, t[0], t[1], t[2], t[3], t[i_za], t[5], t[6], t[7], t[8], t[9], t[8] - t[9]);
            if (lp_2 == 0)
            {
                t2 = TablCopy(t);
            }
            else
            {
                t2 = TablSum(t2, t);
            }
            lp_2 = lp_2 + 1;
            fl_nag = true;
        } //sub A01
    }
}
