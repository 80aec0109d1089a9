/*
 * When source "Q"+t1[0] has rows, A41 builds table "R" from it, reads it into tx, folds tx into
 * ty, and sends tx and t1[1] to p03. Calls for p41 and p42 with blank arguments come before and
 * after that output, and "R" is removed at the end.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;
using System.Data.OleDb;


namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3D : ReportBase
    {

        public void A41()
        {
            if (DTVCount("Q" + t1[0]) > 0)
            {
                fl_r = true;
                // fl_r is true only during this call and is reset right after it.
                DTVDruQkorBO("Q" + t1[0], p127, TQ, "R,-1,14,15,4,5,6,7,8,9,10,11,12,13", c5, c6);
                fl_r = false;
                tx = DTVTabl("R", "_");
                ty = TablSum(ty, tx);
                DruP("p41", "", "", "", "", "", "", "", "", "", "", "", "", "");
                LineMove(-1, "p41");
                if (dru)
                {
                    imax = 0;
                    DruP("p03", tx[2], t1[1],
                        tx[4], tx[5], tx[6], tx[7], tx[8], tx[9],
                        tx[10], tx[11]);
                }
                else
                {
                    // imax keeps DruY's result; with dru set it stays 0.
                    imax = DruY("p03", tx[2], t1[1],
                        tx[4], tx[5], tx[6], tx[7], tx[8], tx[9],
                        tx[10], tx[11]);
                }

                // Only the positive difference is sent, in its own slot: tx[10]=50 and tx[11]=30
                // put 20 in tx[10]'s slot.
                if (tx[10] != 0m && tx[11] != 0m)
                {
                    if (imax > 0)
                    {
                        // The move back by imax and the later move by imax-1 leave a net move of
                        // -1.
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
                DruP("p42", "", "", "", "", "", "", "", "", "", "", "", "", "");
                // "R" is removed so that the next call can build it again.
                DTVRemove("R");
            }
        }

    }
}
