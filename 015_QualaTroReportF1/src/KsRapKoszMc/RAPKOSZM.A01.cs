/*
 * Prints one record held in ta as a block of lines, then folds it into six tables, tb through tg,
 * that keep their state across calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {
        public void A01()
        {
            j1++;

            DruP("p03", "", ta[1], "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // Rows S, W and R each take fourteen consecutive ta values (2–15, 16–29, 30–43), and
            // only this row carries ta[0].
            DruP("p01", ta[0], "S", ta[2], ta[3], ta[4], ta[5], ta[6], ta[7], ta[8], ta[9], ta[10], ta[11], ta[12], ta[13], ta[14], ta[15]);
            DruP("p01", "", "W", ta[16], ta[17], ta[18], ta[19], ta[20], ta[21], ta[22], ta[23], ta[24], ta[25], ta[26], ta[27], ta[28], ta[29]);
            DruP("p02", "", "R", ta[30], ta[31], ta[32], ta[33], ta[34], ta[35], ta[36], ta[37], ta[38], ta[39], ta[40], ta[41], ta[42], ta[43]);

            tb = TablSum(tb, ta);
            // Slot 0 is set after TablSum, so each table holds ta[0] there whatever the call left.
            tb[0] = ta[0];
            tc = TablSum(tc, ta);
            tc[0] = ta[0];
            td = TablSum(td, ta);
            td[0] = ta[0];
            te = TablSum(te, ta);
            te[0] = ta[0];
            tf = TablSum(tf, ta);
            tf[0] = ta[0];
            tg = TablSum(tg, ta);
            tg[0] = ta[0];
        }
    }
}
