/*
 * Turns each input row t1 into report lines and keeps running totals between calls. When the key
 * in t1[0] changes, it may print a header line and seed the group totals. Any row with a nonzero
 * amount in t1[11] or t1[12] then prints a detail line and adds those amounts to every total, so
 * rows must arrive grouped by t1[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT6 : ReportBase
    {
        public void A01()
        {
            _dzial = Substring(t1[0], 0, 5);
            if (t1[0] != obiekt)
            {
                il = 0;
                obiekt = t1[0];
                if (t1[11] != 0m || t1[12] != 0m || t1[3] != 0m || t1[4] != 0m)
                {
                    il += 1;
                    // Text wider than 300 in Arial 9 goes through DruY, with t1[2] in a later
                    // column.
                    f = ToInt(LengthText(t1[2], "Arial", 9, 0));
                    if (f > 300)
                        DruY("p01", t1[0], "", t1[1], "", "", "", t1[2], t1[3], t1[4]);
                    else
                        DruP("p01", t1[0], "", t1[1], t1[2], "", "", "", t1[3], t1[4]);

                    k3 = t1[3];
                    k4 = t1[4];
                    d3 += t1[3];
                    d4 += t1[4];
                    r3 += t1[3];
                    r4 += t1[4];
                    // The m totals restart at zero for each new key, while k3 and k4 start from
                    // the header amounts.
                    k3m = 0m; k4m = 0m;
                }
                if (_dzial != dzial)
                    dzial = _dzial;
            }

            if (t1[11] != 0m || t1[12] != 0m)
            {
                il += 1;
                DruY("p11", ToString(t1[14]) + "-" + ToString(t1[13]), t1[5] + "/" + ToString(t1[6]), t1[7], t1[8], t1[9], t1[15], t1[10], t1[11], t1[12]);

                // Detail amounts go into the k, d and r totals and their m counterparts alike.
                k3 += t1[11];
                k4 += t1[12];
                d3 += t1[11];
                d4 += t1[12];
                r3 += t1[11];
                r4 += t1[12];
                k3m += t1[11];
                k4m += t1[12];
                d3m += t1[11];
                d4m += t1[12];
                r3m += t1[11];
                r4m += t1[12];
            }
        }
    }
}
