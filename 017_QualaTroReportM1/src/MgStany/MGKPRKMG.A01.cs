/*
 * Prints one report row from the values in t through DruP and DruY, picking a layout by the
 * rendered width of t[1], then adds the row to the running totals in t2 and counts it in lp_2.
 */
namespace QualaTro.Report.M1.MgStany
{
    using Algor;
    using System;

    public partial class MGKPRKMG : ReportBase
    {

        public void A01()
        {
            b1 = 0;

            // b2 is 1 only when t[5] and t[6] differ, so while bledy is set only rows with
            // differing values are printed.
            b2 = t[5] != t[6] ? 1 : 0;

            if (Convert.ToBoolean(b1 > 0))
            {
                DruP(p11, t[0], t[1], "", "", t[4], t[7], t[8], t[8] - t[7]);
            }

            if (Convert.ToBoolean(bledy))
            {
                if (Convert.ToBoolean(b2 > 0))
                {
                    // If t[1] in Arial 8 is wider than f0, DruP gets the row without t[2] and a
                    // second DruY carries t[2] alone; the last argument is t[6] minus t[5], e.g.
                    // 14 and 10 give 4.
                    f = ToInt(LengthText(t[1], "Arial", 8, 0));

                    if (Convert.ToBoolean(f > f0))
                    {
                        DruP("p31", t[0], t[1], "", t[3], t[4], t[5], t[6], t[6] - t[5]);
                        DruY("p01", "", "", t[2], "", "", "", "", "");
                    }
                    else
                    {
                        DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[6] - t[5]);
                    }
                }
            }
            else
            {
                f = ToInt(LengthText(t[1], "Arial", 8, 0));

                if (Convert.ToBoolean(f > f0))
                {
                    DruP("p31", t[0], t[1], "", t[3], t[4], t[5], t[6], t[6] - t[5]);
                    DruY("p01", "", "", t[2], "", "", "", "", "");
                }
                else
                {
                    DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[6] - t[5]);
                }
            }


            // While lp_2 is zero, t2 starts as a copy of t; each later row is added into it with
            // TablSum.
            if (Convert.ToBoolean(lp_2 == 0))
            {
                t2 = TablCopy(t);
            }
            else
            {
                t2 = TablSum(t2, t);
            }


            lp_2 = lp_2 + 1;
        }

    }
}
