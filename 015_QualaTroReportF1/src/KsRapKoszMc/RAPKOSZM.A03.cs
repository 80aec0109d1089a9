/*
 * Closes a group of the RAPKOSZM report. It derives percentage ratios from the accumulated totals
 * in tc, prints a heading and three total rows when j2 exceeds 1, then clears tc and j2 for the
 * next group.
 */
namespace QualaTro.Report.F1.KsRapKoszMc
{
    using System;
    using QualaTro.Algor;

    public partial class RAPKOSZM : ReportBase
    {

public void A03()
{
            RAPKOSZM by = this;
            by.j3 = j3 + 1;
            for (int @as = 2; @as <= 15; @as++)
            {
                if (tc[@as] != 0M)
                {
                    // Slot @as+28 holds the value at @as+14 as a percentage of the value at @as,
                    // rounded to two places; for example, 25 over 200 gives 12.5.
                    tc[@as + 28] = Round((tc[@as + 14] / tc[@as] * 100), 2);
                }
                else
                {
                    // A zero base yields 0 rather than dividing by zero.
                    tc[@as + 28] = 0M;
                }
            }

            if (base.j2 > 1)
            {
                // The key is cut to its first i3 characters before kon is built and A10 runs; the
                // row name is then read from TNaz[0].
                tc[0] = Substring(tc[0], 0, base.i3);
                base.kon = base.konto + tc[0];
                A10();
                tc[1] = base.TNaz[0];
                this.DruP("p03", "", tc[1], "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                this.DruP("p01", tc[0], "S", tc[2], tc[3], tc[4], tc[5], tc[6], tc[7], tc[8], tc[9], tc[10], tc[11], tc[12], tc[13], tc[14], tc[15]);
                this.DruP("p01", "", "W", tc[16], tc[17], tc[18], tc[19], tc[20], tc[21], tc[22], tc[23], tc[24], tc[25], tc[26], tc[27], tc[28], tc[29]);
                this.DruP("p02", "", "R", tc[30], tc[31], tc[32], tc[33], tc[34], tc[35], tc[36], tc[37], tc[38], tc[39], tc[40], tc[41], tc[42], tc[43]);
            }

            // Fresh zeroed totals and a zeroed j2 keep the next group's sums from including this
            // one.
            tc = Tabl(new Object[] {"", "", 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M});
            base.j2 = 0;
        }

}
}
