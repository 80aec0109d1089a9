/*
 * Blanks "C"-marked cells from i_dkum on, puts a part of the t6 description at i_dkum when the
 * width check passes (otherwise calls A20), prints the row with DruT, then folds t6 into t7.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        public void A06()
        {
            i_dkum = max_dkum - 4;

            for (var i = i_dkum; i < maxkol; i++)
            {
                t6[i] = Tdkum[i] == "C" ? "" : t6[i];
            }

            s = Split(t6[nt_opis - 1], "|", i_dkum - 1);
            x1 = LengthText(s, "Arial", 8, 0);
            x2 = TLeft[11] - TLeft[i_dkum] - x1;
            // The text is placed only while x2 is above -6; at -6 or less, A20 runs instead.
            if (x2 > -6)
            {
                t6[i_dkum] = s;
            }
            else
            {
                A20();
            }

            DruT("p04", t6);
            // This cell is cleared after printing and before t7 is built from t6.
            t6[i_dkum] = "";
            lp_6 = 0;

            // When lp_7 is 0, TablCopy is used; on later calls, TablSum is used.
            if (lp_7 == 0)
            {
                t7 = TablCopy(t6);
            }
            else
            {
                t7 = TablSum(t7, t6);
            }

            lp_7 += 1;
        }
    }
}
