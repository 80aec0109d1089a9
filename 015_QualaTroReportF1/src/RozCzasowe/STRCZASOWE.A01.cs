
/*
 * Adjusts the row in t2 and copies it into t1, leaving t1 untouched when TablCount(t2) is below 1.
 */
namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            if (TablCount(t2) < 1)
            {
                return;
            };
            if (dl_konta < 16)
            {
                t2[14] = "";
            };
            if ((idfirm == "WPK") && (IsEmpty(t2[3])))
            {
                // For WPK with empty t2[3], t2[6] is added to both t2[7] and t2[8], then zeroed.
                t2[7] = t2[7] + t2[6];
                t2[8] = t2[8] + t2[6];
                t2[6] = 0.00M;
            };
            t1 = TablCopy(t2);
        }
    }
}
