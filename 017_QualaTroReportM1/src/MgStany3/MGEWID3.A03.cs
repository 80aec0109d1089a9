/*
 * Prints the closing rows of a level-3 group from the t3p and t3d tables, then folds those tables
 * into the level-4 totals t4p and t4d. It resets lp_3 and counts the call in lp_4.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.MgStany3
{
    using QualaTro.Algor;

    public partial class MGEWID3 : ReportBase
    {
        public void A03()
        {
            // Rows print only when n_synt is at least 2 or lp_3 exceeds 1.
            this.b = !(this.n_synt < 2) || (this.lp_3 > 1);
            if (this.b)
            {
                // The last two values are differences; with t3p = {10, 8, 3, 2} they are 7 and 6.
                DruP("p13", this.t1[0x0], this.t1[1], this.t1[2], "       ", string.Empty, string.Empty, "P",
                    this.t3p[0], this.t3p[1], this.t3p[2], this.t3p[3],
                    this.t3p[0] - this.t3p[2], this.t3p[1] - this.t3p[3]);
                // The differences carry the P row's balance forward, adding t3d[0] and t3d[1] and
                // subtracting t3d[2] and t3d[3].
                DruP("p13", "   ", this.t1[4], string.Empty, "            ", string.Empty, string.Empty,
                    "D",
                    this.t3d[0], this.t3d[1], this.t3d[2], this.t3d[3],
                    ((this.t3p[0] - this.t3p[2]) + this.t3d[0]) - this.t3d[2],
                    ((this.t3p[1] - this.t3p[3]) + this.t3d[1]) - this.t3d[3]);
                DruP("p03", this.t1[0x0], this.t1[1], string.Empty, "Razem indeks", string.Empty, string.Empty,
                    "N",
                    this.t3p[0] + this.t3d[0], this.t3p[1] + this.t3d[1], this.t3p[2] + this.t3d[2], this.t3p[3] + this.t3d[3],
                    ((this.t3p[0] - this.t3p[2]) + this.t3d[0]) - this.t3d[2],
                    ((this.t3p[1] - this.t3p[3]) + this.t3d[1]) - this.t3d[3]);
            }
            this.lp_3 = 0;
            // On the first pass (lp_4 of 0), t4p and t4d are set from TablCopy. Later passes add
            // the t3 tables with TablSum.
            if (this.lp_4 == 0)
            {
                this.t4p = TablCopy(this.t3p);
                this.t4d = TablCopy(this.t3d);
            }
            else
            {
                this.t4p = TablSum(this.t4p, this.t3p);
                this.t4d = TablSum(this.t4d, this.t3d);
            }

            this.lp_4 = this.lp_4 + 1;
        }
    }
}

#pragma warning restore 1591
