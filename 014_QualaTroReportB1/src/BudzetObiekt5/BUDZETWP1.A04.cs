/*
 * Prints one p04 row from t4: blanks columns marked "C", places a text piece if its Arial 8 width
 * fits, then adds the row into t5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        public void A04()
        {
            i_dkum = max_dkum - 2;

            var j = i_dkum;

            while (j < maxkol)
            {
                if (Tdkum[j] != "C")
                {
                    t4[j] = t4[j];
                }
                else
                {
                    t4[j] = "";
                }

                j = j + 1;
            }

            s = Split(t4[nt_opis - 1], "|", i_dkum - 1);

            x1 = LengthText(s, "Arial", 8, 0);

            x2 = TLeft[11] - TLeft[i_dkum] - x1;

            // Overrun under 6 units is allowed; e.g. width 105 in a 100 gap gives -5 and is
            // placed.
            if (x2 > -6)
            {
                t4[i_dkum] = s;
            }
            else
            {
                A20();
            }

            DruT("p04", t4);

            // Cleared before the copy or sum, so the text stays out of t5.
            t4[i_dkum] = "";

            lp_4 = 0;

            // The first row is copied; later rows are summed, with lp_5 counting them.
            if (lp_5 == 0)
            {
                t5 = TablCopy(t4);
            }
            else
            {
                t5 = TablSum(t5, t4);
            }

            lp_5 = lp_5 + 1;
        }
    }
}
