/*
 * Prints the t5 row with its description placed, then accumulates that row into t6.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        public void A05()
        {
            i_dkum = base.max_dkum - 3;
            for (var k = i_dkum; k < maxkol; k = k + 1)
            {
                t5[k] = Tdkum[k] == "C" ? "" : t5[k];
            }
            s = Split(t5[nt_opis - 1], "|", i_dkum - 1);
            x1 = LengthText(s, "Arial", 8, 0);
            x2 = TLeft[11] - TLeft[i_dkum] - x1;
            // Text running past the space up to column 11 by less than 6 units still goes in
            // column i_dkum.
            if (x2 > -6)
            {
                t5[i_dkum] = s;
            }
            else
            {
                A20();
            }
            DruT("p04", t5);
            t5[i_dkum] = "";
            lp_5 = 0;
            // lp_6 counts the rows already added to t6, so zero means t6 starts from this row.
            if (lp_6 == 0)
            {
                t6 = TablCopy(t5);
            }
            else
            {
                t6 = TablSum(t6, t5);
            }
            lp_6 = lp_6 + 1;
        }
    }
}
