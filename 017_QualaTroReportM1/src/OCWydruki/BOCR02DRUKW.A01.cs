/*
 * Sends fields of t under key p01 to DruP and DruY, folding t into t2 between the two measurement
 * lines.
 */
namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUKW : Algor.ReportBase
    {
        public void A01()
        {
            DruP("p01", t[0], "Pomiar 1 Data i czas: " + t[7], "", "", "", "", "");
            DruY("p01", "", t[1], t[2], t[3], t[4], t[5], t[6]);
            t2 = TablSum(t2, t);

            DruP("p01", "", "Pomiar 2 Data i czas: " + t[8], "", "", "", "", "");
        }
    }
}
