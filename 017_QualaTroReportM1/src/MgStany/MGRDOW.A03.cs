/*
 * Prints opening, month and closing rows from t3_bo and t3, then an empty p04 row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW : ReportBase
    {
        public void A03()
        {
            DruP("p03", "", "BO_SP","Ogółem stan początkowy ", t3_bo[3], t3_bo[4], t3_bo[5], t3_bo[6]);

            DruP("p03", "", "", "Ogółem M-C ",  t3[3], t3[4], t3[5], t3[6]);

            // Closing nets columns 3 and 4 against 5 and 6 across both arrays, e.g.
            // 50-10+100-20=120; its last two columns print zero.
            DruP("p03", "", "BZ_SK", "Stan końcowy", t3[3] - t3[5] + t3_bo[3] - t3_bo[5], t3[4] - t3[6] + t3_bo[4] - t3_bo[6], 0.0, 0.0);
            LineMove(-1, "p04");
            DruP("p04", "", "", "", "", "", "", "");
        }
    }
}
