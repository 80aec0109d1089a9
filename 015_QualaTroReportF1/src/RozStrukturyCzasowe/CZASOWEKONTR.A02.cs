/*
 * Emits one group's row from the t1 buffer: an optional p04 header gated by b, a p03 print when
 * sumfak is set, then SUM and OGOLEM rows through DTVAdd, and finally folds t1[5] to t1[12] into
 * the ts and tr slots 0 to 7.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe {
	public partial class CZASOWEKONTR : ReportBase {

		public void A02 () {
			if (b) {
				if (sumfak) {
					DruP("p04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "");
				}
				// Cleared even when sumfak skips the print, so the p04 header appears at most once
				// until b is set again.
				b = false;
			}
            if (sumfak)
            {
                DruP("p03", "", t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            }
            DTVAdd("SUM", t1[0], t1[14], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            // Same eight values as the SUM row, with a fixed label in place of t1[0] and t1[14].
            DTVAdd("OGOLEM", "Ogółem", t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            // Index shifts by five, so t1[5] goes to slot 0; tr receives identical values.
            ts[0] += t1[5];
            ts[1] += t1[6];
            ts[2] += t1[7];
            ts[3] += t1[8];
            ts[4] += t1[9];
            ts[5] += t1[10];
            ts[6] += t1[11];
            ts[7] += t1[12];
            tr[0] += t1[5];
            tr[1] += t1[6];
            tr[2] += t1[7];
            tr[3] += t1[8];
            tr[4] += t1[9];
            tr[5] += t1[10];
            tr[6] += t1[11];
            tr[7] += t1[12];
        }
	}
}
