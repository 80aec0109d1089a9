/*
 * Hands DruP the tw4 values at indices 5 to 13, after "p09" and "Razem".
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
{
	public partial class STRCZASOWE : ReportBase
	{
		#region PASKI RAPORTU

		#region A14
		public void A14() {
			// Five empty strings fill the argument slots between the label and the tw4 values.
			DruP ("p09", "Razem", "", "", "", "", "", tw4 [5], tw4 [6], tw4 [7], tw4 [8], tw4 [9], tw4 [10], tw4 [11], tw4 [12], tw4 [13]);
		}
		#endregion

		#endregion
	}
}
