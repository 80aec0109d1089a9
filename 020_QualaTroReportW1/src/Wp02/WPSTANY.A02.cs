/*
 * Prints one register total line from the "rej" data for in1 when its count is positive, then
 * removes "rej".
 */
namespace QualaTro.Report.W1.Wp02 {
    using QualaTro.Algor;

    public partial class WPSTANY: ReportBase {

		public void A02 () {
			v = DTVCount ("rej", in1);

			if (v > 0) {
				TSum = DTVTabl ("rej", in1);

				// The second amount column is TSum[5] when netto is set, otherwise TSum[3].
				if (netto)	DruP("p02", "", "Razem rejestr " + in1, " ", " ", " ", TSum[2], TSum[5], " ", " ");
				else		DruP("p02", "", "Razem rejestr " + in1, " ", " ", " ", TSum[2], TSum[3], " ", " ");
			}
			// Runs even when nothing was printed.
			DTVRemove ("rej");
		}

    }
}
