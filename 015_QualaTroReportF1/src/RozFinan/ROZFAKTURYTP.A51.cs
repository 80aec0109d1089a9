/*
 * Prints one report row per call with alternating styles and keeps a running sum of the rows in
 * t2; when lp_2 is zero it first prints extra lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A51()
        {
            // With lp_2 zero, as it is before the first row here, the block runs before the row is
            // printed.
            if (lp_2 == 0)
            {
                for (int by = 0; by < 2; by++)
                {
                    AutoMin(by);
                    LineMove(-1, "p32");
                    DruP("p32", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    DruP("p11", this.t[10], "", "", "", this.t[11], "", "", "", "", "", "", "", "", "", "");
                    if (by == 0)
                    {
                        DruP(this.p_1);
                    }
                }
            }
            this.colp = !this.colp;

            // Flipping colp on each call alternates the styles: if colp starts false, rows 1, 2
            // and 3 use p01, p11 and p01.
            this.p_1 = (this.colp ? "p01" : "p11");

            // If t[16] is empty, the description falls back to t[6].
            if (!IsEmpty(t[16]))
            {
                base.opis = t[16] + " " + t[17];
            }
            else
            {

                base.opis = t[6];
            }

            // The last column is t[8] minus t[9], so 100 and 30 print 70.
            DruP(p_1,
                t[0], this.t[1],
                t[2], t[3], t[i_za],
                t[5], opis, t[7],
                t[8], t[9],
                t[8] - t[9]);
            // The first row copies t, so the totals start from it rather than from a table left
            // over from earlier.
            if (lp_2 == 0)
            {
                t2 = TablCopy(t);
            }
            else {
                t2 = TablSum(t2, t);
            }
            lp_2 = lp_2 + 1;
            fl_nag = true;
        }
    }
}
