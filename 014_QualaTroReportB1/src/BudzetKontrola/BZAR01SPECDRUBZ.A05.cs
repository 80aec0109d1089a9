/*
 * When n0 is 5, A05 hands t4 to the plan step A30 and the execution step A20 as enabled, prints
 * row p01 from t4, then folds t4 into the running totals t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A05()
        {
            if (b_analplan && n0 == 5)
            { // план
                a_keyT = t4[8];
                kw_nar = t4[4];
                A30();
            }

            if (b_analwyk && n0 == 5)
            { // Виконання
                a_keyT = t4[8];
                kw_mc = t4[2];
                A20();
            }

            b = n0 == 5 || lp_4 > 1;
            b = true;
            if (b)
            {
                DruY("p01"
                    , t4[15], t4[16]
                    , t4[4]
                    , t4[2]
                    , t4[6], t4[4] - t4[6]
                    );
            }
            lp_4 = 0;

            // lp_3 counts rows already folded in: at zero, t3 starts as a copy of t4, and later t4
            // is added to it.
            if (lp_3 == 0)
                t3 = TablCopy(t4);
            else
                t3 = TablSum(t3, t4);
            lp_3 = lp_3 + 1;
        }
    }
}
