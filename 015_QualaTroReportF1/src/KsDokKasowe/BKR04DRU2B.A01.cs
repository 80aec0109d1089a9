/*
 * When t[9] is "0", passes selected fields of t to DruP with "p03", adds t[10], t[11], t[14] and
 * t[15] into tobr, ts and tr, and counts the entry as KW, KP or other.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04DRU2B : ReportBase {

        public void A01() {

            // For any other t[9], nothing is passed, added or counted.
            if (t[9] == "0") {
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

                // The early returns make each entry raise exactly one counter, so KW and KP
                // entries stay out of il_poz.
                if (t[4] == "KW") {
                    il_kw += 1;
                    return;
                }
                if (t[4] == "KP") {
                    il_kp += 1;
                    return;
                }
                il_poz += 1;
            }

        }

    }

}
