/*
 * Prints row t8 and accumulates it into t9.
 */
namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : Algor.ReportBase 
    {
        public void A08()
        {
            i_dkum = max_dkum - 6;

            for (var xx_dkum = i_dkum; xx_dkum < maxkol; xx_dkum = xx_dkum + 1)
            {
                t8[xx_dkum] = Tdkum[xx_dkum] == "C" ? "" : t8[xx_dkum];
            }

            s = Split(t8[nt_opis - 1], "|", i_dkum - 1);
            x1 = LengthText(s, "Arial", 8, 0);
            x2 = TLeft[11] - TLeft[i_dkum] - x1;

            // Text fits if its Arial 8 width exceeds the span from column i_dkum to column 11 by
            // less than 6; else A20 takes over.
            if (x2 > -6) { t8[i_dkum] = s; } else A20();
            DruT("p04", t8);
            t8[i_dkum] = "";
            lp_8 = 0;

            // First row copies t8, later rows add to it.
            if (lp_9 == 0)
                t9 = TablCopy(t8);
            else
                t9 = TablSum(t9, t8);

            lp_9 = lp_9 + 1;
        }
    }
}
