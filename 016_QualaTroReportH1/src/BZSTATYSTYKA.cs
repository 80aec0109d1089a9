/*
 * Prints one report row from the fields in t, numbering the row and adding it to the running
 * totals only when t[5] is zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1
{
    namespace HrBzStat {
        public partial class BZSTATYSTYKA : ReportBase {

            public void A01() {
                // Rows with a nonzero t[5] use the p11 layout instead, show t[5] and t[6], and
                // leave lp and the running sums unchanged.
                if (t[5] == 0) {
                    lp += 1;
                    m_zmiana += t[7];
                    m_dyzur += t[8];
                    m_nadl += t[9];
                    b_brak += t[10];
                    b_urlop += t[11];
                    b_nieob += t[12];
                    b_ident += t[13];
                    b_godz += t[14];
                    // Columns 7, 8, 9 and 14 are printed through MinToGodz, while columns 10 to 13
                    // are printed as they are.
                    DruP("p01", lp, t[1], t[2], t[3], t[4], "", "", MinToGodz(t[7]), MinToGodz(t[8]), MinToGodz(t[9]), t[10], t[11], t[12], t[13], MinToGodz(t[14]));
                } else DruP("p11", "", t[1], t[2], t[3], t[4], t[5], t[6], MinToGodz(t[7]), MinToGodz(t[8]), MinToGodz(t[9]), t[10], t[11], t[12], t[13], MinToGodz(t[14]));
            }

        }
    }
}
