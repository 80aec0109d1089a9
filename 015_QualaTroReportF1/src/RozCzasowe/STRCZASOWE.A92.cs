/*
 * Prints two summary rows from the nine ts and nine tr values, then zeroes ts while leaving tr
 * untouched.
 */
using QualaTro.Algor;
using System.Drawing.Drawing2D;
namespace QualaTro.Report.F1.RozCzasowe
{
	public partial class STRCZASOWE : ReportBase
	{
		public void A92()
		{
			DruP("p16", "razem strona", "", "", "", "", "", this.ts[0], this.ts[1], this.ts[2], this.ts[3], this.ts[4], this.ts[5], this.ts[6], this.ts[7], this.ts[8]);
			DruP("p16", "razem narast.", "", "", "", "", "", this.tr[0], this.tr[1], this.tr[2], this.tr[3], this.tr[4], this.tr[5], this.tr[6], this.tr[7], this.tr[8]);
			// Zeroing must follow both DruP calls, or the "razem strona" row would print zeros.
			// Only ts is cleared here, so tr keeps its values across calls.
			base.ts = base.Tabl(new object[]
			{
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero,
				decimal.Zero
			});
		}
	}
}
