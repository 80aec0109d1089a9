/*
 * Prints one row of a two-level grouped report: a heading whenever either grouping column changes,
 * the detail line, then the row added into shared running totals.
 */
using System;
using System.Drawing.Text;

using QualaTro.Algor;
using Escribe = System.Console;



namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase
    {
        public void A01()
        {
            if (war1 != t1[i_order1]) {

                war1 = (t1[i_order1]);
                // A marker value forces the second-level heading below for each new first-level
                // group, unless that column holds the same text.
                war2 = "><";

                war1_naz = ((i_order1c > 0) ? (t1[i_order1c]) : "");
                DruY("p02", war1_naz + "  " + war1_opis + "  " + war1, "", "", "", "", "", "", "", "");
            }

            if (war2 != t1[i_order2]) {

                war2 = (t1[i_order2]);
                war1 = (t1[i_order1]);

                war2_naz = ((i_order2c > 0) ? (t1[i_order2c]) : "");
                war1_naz = ((i_order1c > 0) ? (t1[i_order1c]) : "");
                DruY("p03", war1 + "  " + war2 + "  " + war2_naz, "", "", "", "", "", "");
            }

            DruY("p01", (t1[4]), (t1[6]), (t1[8]), (t1[10]), (t1[5]), (t1[12]), (t1[13]), (t1[14]), (t1[15]));

            lp_1 = 0;
            // The first row after lp_2 is zeroed starts t2 as a copy; later rows are summed into
            // it.
            if (lp_2 == 0)
                t2 = TablCopy(t1);
            else
                t2 = TablSum(t2, t1);

            lp_2 = lp_2 + 1;
        }
    }
}
