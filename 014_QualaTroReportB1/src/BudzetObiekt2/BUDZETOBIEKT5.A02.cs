/*
 * Prints a row of the k3–k10 amounts through DruP, adds them into the r3–r10 totals, then clears
 * them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2 {
    public partial class BUDZETOBIEKT5 : ReportBase {
        public void A02() {
            k0 = Substring(k0, 0, 5);
            DruP("p02", k0, "", "Razem", k3, k4, k5, k6, k7, k8, k9, k10, "", "");
            base.r3 = r3 + k3;
            r4 = r4 + k4;
            r5 = r5 + k5;
            r6 = r6 + k6;
            r7 = r7 + k7;
            r8 = r8 + k8;
            r9 = r9 + k9;
            r10 = r10 + k10;
            // Zeroing only after the additions above keeps each amount counted once in r3–r10.
            k3 = 0m;
            k4 = 0m;
            k5 = 0m;
            k6 = 0m;
            k7 = 0m;
            k8 = 0m;
            k9 = 0m;
            k10 = 0m;
        }
    }
}
