/*
 * Prints a p02 line from fields of t2, cutting naz_kon to 50 characters first, then resets lp_2
 * and folds t2 into t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : ReportBase
    {

        public void A12()
        {

            naz_kon = t2[14];

            if (Length(naz_kon) > 50) naz_kon = Substring(naz_kon, 0, 50);

            nz = t2[0];

            DruP("p02", "", t2[13], "", "", naz_kon, "", "", "", t2[8], t2[10], t2[9], t2[11]);

            lp_2 = 0;

            // While lp_3 is zero, t3 starts from TablCopy(t2); afterwards TablSum combines t3 with
            // each later t2.
            if (lp_3==0) t3 = TablCopy(t2); else t3 = TablSum(t3, t2);

            lp_3 = lp_3+1;

        }

    }
}
