/*
 * Prints one report block from the table named "Q" plus t1[0], only when it has rows: a summary
 * table "R" is built from it, its totals are added to ty, then a p41 line, a p03 line of figures
 * with a net of columns 10 and 11, and a p42 line are printed before "R" is dropped.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : ReportBase
    {
        public void A41()
        {
            if (DTVCount("Q" + t1[0]) > 0)
            {
                fl_r = true;
                DTVDruQkorBO("Q" + t1[0], p127, TQ, "R,-1,14,15,4,5,6,7,8,9,10,11,12,13", c5, c6);
                fl_r = false;

                tx = DTVTabl("R", "_");

                // Adds this block's figures into the running totals in ty.
                ty = TablSum(ty, tx);

                DruP(new string[] { "p41", "", "", "", "", "", "", "", "", "", "", "", "", "" });
                LineMove(-1, "p41");

                if (dru)
                {
                    // With dru set, imax stays 0, so the net below prints directly without moving
                    // back.
                    imax = 0;
                    DruP("p03", tx[2]
                        , t1[1]
                        ,tx[4]
                        ,tx[5]
                        ,tx[6]
                        ,tx[7]
                        ,tx[8]
                        ,tx[9]
                        ,tx[10]
                        ,tx[11]);
                }
                else
                {
                    imax = DruY("p03", tx[2]
                        ,t1[1]
                        ,tx[4]
                        ,tx[5]
                        ,tx[6]
                        ,tx[7]
                        ,tx[8]
                        ,tx[9]
                        ,tx[10]
                        ,tx[11]);
                }

                // Only when both columns are nonzero is a net printed, in the larger column's
                // slot: 500 and 200 give 300 under column 10, 200 and 500 give 300 under column
                // 11.
                if (tx[10] != 0m && tx[11] != 0m)
                {
                    if (imax > 0)
                    {
                        // Moves back imax lines to print the net on the first p03 line, then
                        // forward imax - 1.
                        LineMove(-imax, "p03");
                        if (tx[10] >= tx[11])
                            DruP("p03", "", "", "", "", "", "", "", "", tx[10] - tx[11], "");
                        else
                            DruP("p03", "", "", "", "", "", "", "", "", "", tx[11] - tx[10]);
                        LineMove(imax - 1, "p03");
                    }
                    else
                    {
                        if (tx[10] >= tx[11])
                            DruP("p03", "", "", "", "", "", "", "", "", tx[10] - tx[11], "");
                        else
                            DruP("p03", "", "", "", "", "", "", "", "", "", tx[11] - tx[10]);
                    }
                }

                LineMove(-1, "p42");
                DruP(new string[] { "p42", "", "", "", "", "", "", "", "", "", "", "", "", "" });

                // Drops "R" so the next block starts without it.
                DTVRemove("R");
            }
        }
    }
}
