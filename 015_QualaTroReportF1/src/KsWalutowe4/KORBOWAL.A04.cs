/*
 * Reads every key listed in WAL0P and, for each key, passes the matching WAL0P, WAL0B and WAL0N
 * rows to DruP as one p02 line and two p03 lines, then calls A10 with shared fields set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {

        public void A04()
        {
            r = DTVCount("WAL0P");

            // Positions run 1 to r inclusive, so r of 3 gives 1, 2, 3, and r of zero gives no
            // pass.
            for (int zp = 1; zp <= r; zp++)
            {
                KeyV = DTVReadKeyV("WAL0P", zp);

                dtp = DTVTabl("WAL0P", KeyV);
                DruP(this, "p02", dtp[2]
                     , "", "", dtp[3], "", dtp[4], "", "", "", "", ""
                     , "", "", "", "", "", "", dtp[5]
                     , dtp[6], dtp[7], dtp[8], dtp[9]);

                dtb =  DTVTabl("WAL0B", KeyV);
                // Seventeen empty values come before elements 5 to 9, the same layout as the WAL0N
                // line below.
                DruP(this, "p03"
                    , "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
                    , dtb[5], dtb[6], dtb[7], dtb[8], dtb[9]);

                dtn = DTVTabl("WAL0N", KeyV);
                DruP(this, "p03"
                    , "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
                    , dtn[5], dtn[6], dtn[7], dtn[8], dtn[9]
                   );

                // Elements 6 to 9 of the WAL0N row and the name p03 are stored in shared fields
                // before A10 is called.
                wnw = dtn[6];
                maw = dtn[7];
                wn = dtn[8];
                ma = dtn[9];
                px = "p03";
                A10();
            }
            // lp_b is checked only once, after every key has been handled.
            if (lp_b > 0)
            {
                LineMove(4, "p01");
                DruP(this, "p01", "", "", "", "", "", "", "", "Wystapiły błędy " + ToString(lp_b));
            }

        }
    }
}
