/*
 * Prints one p03 row from t3, then adds it into the running total t4, with lp_4 counting the rows
 * added.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5 {
    public partial class BUDZETWP1 : ReportBase {
        public void A03() {
            i_dkum = max_dkum - 1;
            dynamic k = i_dkum;
            while (k < maxkol) {
                // Columns from i_dkum on whose Tdkum marker is "C" are blanked before printing.
                t3[k] = Tdkum[k] == "C" ? "" : t3[k];
                k = k + 1;
            }

            s = Split(t3[nt_opis - 1], "|", i_dkum - 1);
            x1 = LengthText(s, "Arial", 8, 0);
            x2 = TLeft[11] - TLeft[i_dkum] - x1;
            // The text goes into column i_dkum only if it overflows the width up to TLeft[11] by
            // less than 6; otherwise A20 is called instead.
            if (x2 > -6) t3[i_dkum] = s; else A20();

            DruT("p03", t3);
            t3[i_dkum] = "";

            lp_3 = 0;

            // The first row added (lp_4 zero) is copied into t4; later rows are summed into it.
            if(lp_4 == 0) {
                t4 = TablCopy(t3);
            } else {
                t4 = TablSum(t4, t3);
            };
            
            lp_4 = lp_4 + 1;
        }
    }
}
