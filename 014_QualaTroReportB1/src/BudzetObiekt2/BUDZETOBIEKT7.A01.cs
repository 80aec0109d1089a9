/*
 * Folds the current row t1 into running totals in t2, then prints it as a "p01" line, and first as
 * a "p03" line when t1[18] is set. Rows are printed when druk_zer is set or either of t1[16] and
 * t1[17] is nonzero.
 */
using QualaTro.Algor;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT7 : ReportBase
    {
        public void A01()
        {
            dynamic poz_biez = t1[0];

            // a1 marks the first row: t2 starts as a copy of t1, and later rows are added into it.
            if (a1)
            {
                t2 = TablCopy(t1);
                poz_plan = t1[0];
                a1 = false;
            }
            else
            {
                t2 = TablSum(t2, t1);
                poz_plan = t1[0];
            }

            if (t1[18])
            {
                DruY("p03", poz_plan, "", "", "ANULOWANO", "", "", "", "", "", "", "", "", "");
                // Clearing poz_plan leaves the key column empty on this row's following p01 line.
                poz_plan = "";
            }

            if (druk_zer)
            {

                // A93 runs before the p01 line whenever t1[0] differs from the last printed key.
                if (poz_biez != poz_plan_old)
                {
                    poz_plan_old = poz_biez;
                    A93();
                }

                DruY("p01", poz_plan, t1[1], t1[2], t1[3], t1[4], "", t1[11], t1[12], t1[13], t1[14], t1[15], t1[16], t1[17]);
                poz_plan = "";
                zaklad = t1[0];
                // Builds a comma-led list, e.g. "" then ",7" then ",7,9".
                id_sl_ob = id_sl_ob + "," + t1[19];
            }
            else if (t1[16] != 0m || t1[17] != 0m)
            {
                if (poz_biez != poz_plan_old)
                {
                    poz_plan_old = poz_biez;
                    A93();
                }

                DruY("p01", poz_plan, t1[1], t1[2], t1[3], t1[4], "", t1[11], t1[12], t1[13], t1[14], t1[15], t1[16], t1[17]);
                poz_plan = "";
                zaklad = t1[0];
                id_sl_ob = id_sl_ob + "," + t1[19];
            }
        }
    }
}
