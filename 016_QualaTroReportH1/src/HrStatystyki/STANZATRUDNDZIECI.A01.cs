/*
 * Prints one p03 row per record in t, grouping consecutive records by t[0], and adds each record
 * into the totals t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : ReportBase
    {
        public void A01()
        {
            lp = lp + 1;
            if (t[0] != old_prac)
            {
                old_prac = t[0];
                DruP("p03", lp, t[0], t[1] + " " + t[2], t[3] + " " + t[4], t[5], t[6], t[7]);
            }
            else
            {
                // Same t[0] as the previous row, so its first three columns print empty.
                DruP("p03", lp, "", "", t[3] + " " + t[4], t[5], t[6], t[7]);
            }
            t2 = TablSum(t2, t);
            lp_sum = lp_sum + 1;
        }
    }
}
