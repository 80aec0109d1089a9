/*
 * Prints a page-total row, adds the page sums wn_b and ma_b into the running sums, resets them,
 * then prints the running sums.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
	public partial class xxxxANALKONTZL3 : ReportBase
	{

		public void A92()
		{
			DruP("p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_b, ma_b);

			wn_k += wn_b;
			// Zeroing after the add keeps these amounts from being counted again on the next page.
			wn_b = 0m;
			ma_k += ma_b;
			ma_b = 0m;

			DruP("p04", kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
		}
	}
}
