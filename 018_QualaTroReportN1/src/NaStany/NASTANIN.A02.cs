/*
 * Prints the index subtotal row from t2, adds its columns 6–9 into t3, then resets t2 for the next
 * index.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANIN : ReportBase
    {
        public void A02()
        {
            DruP("p02", "", "Razem indeks " + t2[1] + " " + t2[3], "", "", "", "", t2[6], t2[7], t2[8], t2[9], "");
            t3[0] = t2[0];
            t3[6] = t3[6] + t2[6];
            t3[7] = t3[7] + t2[7];
            t3[8] = t3[8] + t2[8];
            t3[9] = t3[9] + t2[9];
            // Reset comes last, so t2's values reach t3 before they are cleared.
            t2 = Tabl(new object[] { "", "", "", "", "", 0, 0, 0, 0, 0, "", "" });
        }
    }
}
