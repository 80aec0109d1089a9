/*
 * Passes t1 to DruY as a "p02" row, then adds t1 into the running total t0 and counts the
 * additions in lp_0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    ///<summary>
    ///Wariant 1
    ///</summary>
    public partial class BUDZETW1:ReportBase
    {        
        public void A08 ()
        {
            {
                // When n0 is 8, every t1 column except 11 is passed; otherwise a row goes out only
                // if lp_1 is positive, keeping columns 12, 13 and 9.
                if (n0 == 8)
                {
                    DruY ("p02", t1[12], t1[13], t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10]);
                }
                else
                {
                    if (lp_1 > 0)
                    {
                        DruY ("p02", t1[12], t1[13], "", "", "", "", "", "", "", "", "", t1[9], "");
                    }
                }
                lp_1 = 0;
                // When lp_0 is zero, t0 starts as a copy of t1 instead of a sum.
                if (lp_0 == 0)
                {
                    t0 = TablCopy (t1);
                }
                else
                {
                    t0 = TablSum (t0, t1);
                }
                lp_0 = lp_0 + 1;
            }
        }
    }
}
