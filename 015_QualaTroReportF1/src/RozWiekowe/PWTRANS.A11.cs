/*
 * Handles one input row t1 of the report. Unless its first five columns match those of the last
 * accepted row tw1, the row becomes the new tw1, is added into the total tables tw2, tw3, tw4, ts
 * and tr, and is printed as a detail line when sumfak is set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class PWTRANS : QualaTro.Algor.ReportBase
    {
        public void A11()
        {
            // Start by assuming a repeat; any differing key column below clears the flag.
            b_powt = true;

            if (this.t1[0] != this.tw1[0])
            { b_powt = false; }

            if (this.t1[1] != this.tw1[1])
            { b_powt = false; }

            // Columns 2 to 4 are compared through their string form, not directly.
            if (ToString(this.t1[2]) != ToString(this.tw1[2]))
            { b_powt = false; }

            if (ToString(this.t1[3]) != ToString(this.tw1[3]))
            { b_powt = false; }

            if (ToString(this.t1[4]) != ToString(this.tw1[4]))
            { b_powt = false; }

            // A row equal to tw1 in all five key columns is skipped entirely, with no totals and
            // no printing.
            if (b_powt == false)
            {
                // tw1 is refreshed here so that the next call compares against this row.
                this.tw1 = this.TablCopy(this.t1);
                tw2 = this.TablSum(tw2, t1);
                tw3 = this.TablSum(tw3, t1);
                tw4 = this.TablSum(tw4, t1);
                // After summing, column 0 of tw2 and tw3 takes this row's value instead of a sum.
                tw2[0] = t1[0];
                this.kontrah = t1[14];
                tw3[0] = t1[0];

                // Columns 5 to 12 are added to both ts and tr, so this method grows the two tables
                // in step.
                ts[0] = ts[0] + t1[5];
                ts[1] = ts[1] + t1[6];
                ts[2] = ts[2] + t1[7];
                ts[3] = ts[3] + t1[8];
                ts[4] = ts[4] + t1[9];
                ts[5] = ts[5] + t1[10];
                ts[6] = ts[6] + t1[11];
                ts[7] = ts[7] + t1[12];

                tr[0] = tr[0] + t1[5];
                tr[1] = tr[1] + t1[6];
                tr[2] = tr[2] + t1[7];
                tr[3] = tr[3] + t1[8];
                tr[4] = tr[4] + t1[9];
                tr[5] = tr[5] + t1[10];
                tr[6] = tr[6] + t1[11];
                tr[7] = tr[7] + t1[12];

                if (sumfak == true)
                {
                    // The z04 heading, with column 0 and column 14, prints only while b is true;
                    // clearing b stops it repeating on later rows.
                    if (this.b == true)
                    {
                        DruP("z04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", "");
                        this.b = false;
                    }

                    // The eleventh value is the sum of columns 7 to 12; for example, 1, 2, 3, 4, 5
                    // and 6 give 21. Column 6 is left out of it.
                    DruP("z03", t1[0], t1[1], t1[2], t1[3], t1[22], t1[23], t1[20], t1[21], t1[18], t1[5],
                        t1[7] + t1[8] + t1[9] + t1[10] + t1[11] + t1[12],
                        t1[4], t1[19], t1[24], t1[25]);

                    // il_kontr counts only the rows printed here.
                    il_kontr = il_kontr + 1;
                }
            }
        }
    }
}
