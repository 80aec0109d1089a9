/*
 * Prints the summary for one group level. When n0 is 8, it loads the key and one amount from t1
 * and runs the plan analysis or the result analysis. It then prints the totals with their
 * difference, optionally adds a percentage line, and folds t1 into the running array t0.
 */
using System.Xml.Serialization;
using QualaTro.Algor;
using System.Data.SqlClient;

//Kontrola wykonania budżetu (produkcyjnego)
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : ReportBase
    {
        public void A08()
        {


            #region 02 Definicja wydruku
            //=====================================================
            if (b_analplan && n0 == 8)
            {
                #region 20 Wydruk dla analizy planu
                //=====================================================
                a_keyT = t1[8];
                kw_nar = t1[4];

                #endregion
                A30();
            }

            if (b_analwyk && n0 == 8)
            {
                #region 20 Wydruk dla analizy wynikk
                //=====================================================
                a_keyT = t1[8];
                kw_mc = t1[2];

                #endregion
                A20();
            }

            // The last argument is t1[4] minus t1[6]; for example, 200 and 80 give 120.
            DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);

            if (b_proczaaw)
            {
                // This guard avoids dividing by zero, so no percentage line is printed when t1[4]
                // is zero.
                if (t1[4] != 0m)
                {
                    // For example, t1[6] = 80 and t1[4] = 200 give 40.00.
                    proc = Round(t1[6] / t1[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }


            }
            lp_1 = 0;
            // The first pass copies t1 so that later passes have a base to add onto, and lp_0
            // counts the passes.
            if (lp_0 == 0) t0 = TablCopy(t1); else t0 = TablSum(t0, t1);
            lp_0 = lp_0 + 1;
            #endregion
        }
    }
}
