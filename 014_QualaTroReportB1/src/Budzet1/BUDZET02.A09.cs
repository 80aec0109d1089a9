/*
 * Passes one labelled row of t0 values, plus a computed difference, to DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET02 : ReportBase {

        public void A09() {
            // Last argument is t0[4] minus t0[6], e.g. 10 and 3 give 7.
            DruP("p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6] );

        }

    }
}
