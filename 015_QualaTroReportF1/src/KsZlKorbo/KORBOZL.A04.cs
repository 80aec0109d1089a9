/*
 * Prints one block per key of the WAL0P table: two passes of three DruP lines, each followed by
 * A10. Afterwards it prints an error line with the count lp_b when that count is positive.
 */
namespace QualaTro.Report.F1.KsZlKorbo
{
    public partial class KORBOZL : QualaTro.Algor.ReportBase
    {
        public void A04()
        {
            int ix;

            r = DTVCount("WAL0P");
            // Keys are read by a 1-based index from 1 to the count r.
            for (ix = 1; ix <= r; ix++)
            {
                KeyV=DTVReadKeyV("WAL0P",ix);
                dtp = DTVTabl("WAL0P",KeyV);
                dtb = DTVTabl("WAL0B",KeyV);
                dtn = DTVTabl("WAL0N",KeyV);
                // Each key's block is printed twice, and the pass number l goes to AutoMin.
                for(int l=0;l<2;l++)
                {
                AutoMin(l);
                    DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
                    DruP("p03", dtp[2], "", "", "", "", dtp[3], "", "", "", "", "", "", "", "", dtb[4], dtb[5], dtb[6]);
                    DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtn[4], dtn[5], dtn[6]);
                    // These shared fields come from the WAL0N row and are assigned just before A10
                    // is called.
                    wn = dtn[5]; ma = dtn[6]; px = "p03";
                    A10();
                }
            }

            // Skipped when lp_b is zero or less.
            if (lp_b > 0)
            {
                LineMove(4, "p01");
                DruP("p01", "", "", "", "", "", "", "","Wystapiły błędy "+lp_b.ToString());
            }
        }
    }
}
