/*
 * Prints the page-total row, adds the page sums into the cumulative sums and zeroes them, then
 * prints the cumulative row.
 */
using QualaTro.Algor;

using System.Runtime.CompilerServices;


namespace QualaTro.Report.F1.KsZlAnalityka3 {
	public partial class XXXKP05ODRUANAL:ReportBase {

		public void A92()
		{
			DruP( "p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M" ,   wn_b            ,   ma_b            );
			// Zeroing stops this page's amounts from repeating in the next page row.
			wn_k = wn_k + wn_b ;wn_b            = 0m;
			ma_k = ma_k + ma_b ;ma_b            = 0m;
			DruP( "p04", kon_rap           , "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M" , wn_k   , ma_k   );

		}

	}
}
