/*
 * Prints one report row from the values in t, then adds t into the running totals t1 and t2. Each
 * call counts itself in lp_2, so the first call starts the totals and later calls add to them.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
public partial class MGZESWIND : ReportBase
    {
      public void A01()
      {

            LineMin(3, "p03");

            // If t[0] is wider in Arial 8 than f0, the row goes to p11 and t[14] moves to a second
            // row of its own.
            f = ToInt(LengthText(t[0], "Arial", 8, 0));
            if (f > f0)
            {
                DruP("p11", t[0], "", t[2], "", t[1], t[4], "", t[3], t[6], "", t[5], t[8], "", t[7], t[10], "", t[9],
                    t[2] + t[4] + t[6] - t[8] - t[10] + t[12], "",
                    t[1] + t[3] + t[5] - t[7] - t[9] + t[12]);
                DruY("p03", "", t[14], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else
            {
                DruY("p03", t[0], t[14], t[2], "", t[1], t[4], "", t[3], t[6], "", t[5], t[8], "", t[7], t[10], "", t[9],
                    t[2] + t[4] + t[6] - t[8] - t[10] + t[12], "",
                    t[1] + t[3] + t[5] - t[7] - t[9] + t[12]);
            }

            // Totals restart only when lp_2 is zero, so it must be reset before a new group.
            if (lp_2 == 0)
            {
                t1 = TablCopy(t);
                t2 = TablCopy(t);
            }
            else
            {
                t1 = TablSum(t1, t);
                t2 = TablSum(t2, t);
            }
            lp_2++;
        }
    }
}
