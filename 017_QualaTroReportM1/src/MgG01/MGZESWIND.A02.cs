/*
 * Prints one "p04" row built from t1 through DruP, then replaces t1 with what SqlZerujT returns.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgG01
{
    public partial class MGZESWIND : ReportBase
    {
        public void A02()
        {
            if (IsEmpty(kum1)) { zm = "Razem:"; }
            else zm = Substring(t1[0], 0, ToInt(kum1));
            // The last two columns add indices 2, 4 and 6, subtract 8 and 10, and add 12; then the
            // same with 1, 3, 5, 7 and 9.
            DruP("p04", zm, "", t1[2], "", t1[1], t1[4], "", t1[3], t1[6], "", t1[5], t1[8], "", t1[7], t1[10], "", t1[9], t1[2] + t1[4] + t1[6] - t1[8] - t1[10] + t1[12], "", t1[1] + t1[3] + t1[5] - t1[7] - t1[9] + t1[12]);

            t1 =SqlZerujT(t1);
        }

    }


}
