/*
 * Prints one "p03" row when t[9] equals "0", adds its t[10], t[11], t[14] and t[15] values into
 * the tobr, ts and tr totals, and counts the row by its t[4] code.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe {
    #region BKR05DRU2B
    public partial class BKR05DRU2B: ReportBase {
        public void A01() {
            if (t[9] == "0")
            {
				DruP("p03", t[0], t[3], t[4], t[5], t[6], t[7], t[8], "", t[16], t[17], t[18], t[14], t[15], t[10], t[11]);
				tobr[0] = tobr[0] + t[10];
				tobr[1] = tobr[1] + t[11];
				tobr[2] = tobr[2] + t[14];
				tobr[3] = tobr[3] + t[15];
				ts[0] = ts[0] + t[10];
				ts[1] = ts[1] + t[11];
				tr[0] = tr[0] + t[10];
				tr[1] = tr[1] + t[11];
				ts[2] = ts[2] + t[14];
				ts[3] = ts[3] + t[15];
				tr[2] = tr[2] + t[14];
				tr[3] = tr[3] + t[15];
				// Any t[4] other than "BP" or "BW", including an empty value, is counted in
				// il_poz.
				if (t[4] == "BP") {
					il_kp+=1;
				}
				else if (t[4] == "BW") {
					il_kw+=1;
				}
				else {
					il_poz+=1;
				}
            }
        }
    }
    #endregion
}
