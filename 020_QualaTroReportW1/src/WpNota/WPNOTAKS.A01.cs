/*
 * Handles one ts row per call and adds rows for the amount in ts[22]; licznik and r_pln carry the
 * call count and the total allocated so far between calls.
 */
using System.Drawing.Imaging;

namespace QualaTro.Report.W1.WpNota {
    public partial class WPNOTAKS : Algor.ReportBase {
        public void A01() {
            tt = TablCopy(ts);
            kw_pln = ts[22];
            o = ToString(ts[3]);
            if (Contains(ts[4], "x")) {
                // When licznik reaches ts[20], the remainder kw_pln minus r_pln is used, so the
                // rounded parts still sum to kw_pln.
                if (ts[20] == licznik)
                    pln = kw_pln - r_pln;
                else
                    pln = Round(kw_pln * ts[17] / ts[19] + ts[18], 2);

                ts[4] = ReplSelect(5, "ts", ts[4]);
                ts[4] = Replace(ts[4], "x", "");
                DTVAdd(keyT, o + ts[4] + ts[5], o, ts[4], ts[5], pln, ts[32]);
                r_pln = r_pln + pln;
            } else if (licznik == 1) {
                ts[4] = ReplSelect(5, "ts", ts[4]);
                DTVAdd(keyT, o + ts[4] + ts[5], o, ts[4], ts[5], kw_pln, ts[32]);
            }
            licznik = licznik + 1;
        }
    }
}
