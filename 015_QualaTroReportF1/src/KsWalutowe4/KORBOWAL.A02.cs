/*
 * Prints one correction section: a header row only when tb and tq differ, then two passes that
 * each print rows from tb and tn and hand tn values on through shared fields to A10, followed by
 * resetting shared state.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    /// <summary>
    /// KOR P03
    /// </summary>
    public partial class KORBOWAL : QualaTro.Algor.ReportBase
    {
        public void A02()
        {

            // The header is printed and lp_b incremented only when any of tb[4..7] differs from
            // tq[0..3]; if all four match, both are skipped.
            if (tb[4] != tq[0] || tb[5] != tq[1] || tb[6] != tq[2] || tb[7] != tq[3]) {
                DruP("p03", "KOREKTY DE MINIMIS", "", "Poz.", "Waluta", "Kwota podwyższenia", "Kwota pomniejszenia", "Opis", "", "", "", "", "", "", "", "", "", "", to[3], tq[0], tq[1], tq[2], tq[3]);
                lp_b += 1;
            }
            // Two passes, calling AutoMin with i = 0, then 1.
            for (int i = 0; i < 2; i++) {
                AutoMin(i);
                // With lp_1 = 1 only the tn row prints; with lp_1 = 2 or more, both the tb and tn
                // rows print.
                if (lp_1 > 1) {
                    DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                        tb[3], tb[4], tb[5], tb[6], tb[7]);
                }
                if (lp_1 > 0) {
                    DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                        tn[3], tn[4], tn[5], tn[6], tn[7]);
                }
                // These fields and px are set before A10 is called.
                wnw = tn[4];
                maw = tn[5];
                wn = tn[6];
                ma = tn[7];
                px = "p03";
                A10();
            }
            
            // Zeroing tq here makes the next call compare tb against zeros.
            rmkal_old = "";
            tq = Tabl(0m, 0m, 0m, 0m);
            lp_1 = 0;
        }
    }
}
