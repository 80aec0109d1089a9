/*
 * Turns the delimited values in t20[2] into a report row, prints it through DruTY and adds it to
 * the running total TW21; when fl_20 is set, it also collects the matching entries from t20[3].
 */
using QualaTro.Algor;
using System.Drawing.Imaging;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {
        public void A21()
        {
            TWart20 = SplitToTabl(ReplaceA(t20[2]), c);
            TW20 = Tabl();
            // With Def[8] set, the row starts with an extra empty cell and dk becomes 3 instead of
            // 2.
            if (Def[8])
            {
                lp_20 += 1;

                TW20 = TablAdd(TW20, "", t20[1], t20[0]);
                dk = 3;
            }
            else
            {
                TW20 = TablAdd(TW20, t20[1], t20[0]);
                dk = 2;
            }

            foreach (var a in TKol)
            {
                // TKol entries are 1-based column numbers; only 1 to 12 select a value, and others
                // are skipped.
                k = ToInt(a) - 1;
                if (k >= 0 && k <= 11) TW20 = TablAdd(TW20, ToDecimal(TWart20[k]));
            }

            DruTY("p01", TW20);
            lp_20 = 0;
            // When lp_21 is zero the row is copied rather than added, which starts the total.
            if (lp_21 == 0) TW21 = TablCopy(TW20);
            else TW21 = TW21 + TW20;
            lp_21 += 1;
            if (fl_20)
            {
                dl_20 = false;
                TRapob = SplitToTabl(ReplaceA(t20[3]), c);
                TR20 = Tabl();

                foreach (var x in TKol)
                {
                    k = ToInt(x) - 1;
                    // Double quotes are removed from each selected entry.
                    if (k >= 0 && k <= 11) TR20 = TablAdd(TR20, Replace(TRapob[k], "\"", ""));
                }
            }
        }
    }
}
