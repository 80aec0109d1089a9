/*
 * Prints the KZB rows of BUDZETW3 through DruY, adds their array totals to report-wide arrays,
 * then zeroes the shared KZB fields so the next block starts from zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW3 : ReportBase
    {

		/// <summary>
		/// The total row's columns 2–7 add only tkzbpal and tkzbpoz, because the amortization row
		/// has no slot values.
		/// </summary>
		public void A03()
		{

			// KZB paliwo
			DruY("p01", "", "KZB paliwo", "", sum_kzb_mc_pal, sum_kzb_narast_pal, tkzbpal[2], tkzbpal[3], tkzbpal[4], tkzbpal[5], tkzbpal[6], tkzbpal[7]);

			// KZB amortyzacja
			DruY("p01", "", "KZB amortyzacja", "", sum_kzb_mc_amo, sum_kzb_narast_amo, "","","","","","");

			// KZB pozostałe
			DruY("p01", "", "KZB pozostałe", "", sum_kzb_mc_resz, sum_kzb_narast_resz, tkzbpoz[2], tkzbpoz[3], tkzbpoz[4], tkzbpoz[5], tkzbpoz[6], tkzbpoz[7]);

			// KZB ogółem
			DruY("p03", "", t1[12], "", sum_kzb_mc, sum_kzb_narast, tkzbpal[2] + tkzbpoz[2], tkzbpal[3] + tkzbpoz[3], tkzbpal[4] + tkzbpoz[4], tkzbpal[5] + tkzbpoz[5], tkzbpal[6] + tkzbpoz[6], tkzbpal[7] + tkzbpoz[7]);

			// sumowanie zbiorcze
			tallpal = TablSum(tallpal, tkzbpal);
            // Must run before the reset below, or this block never reaches tallpal and tallpoz.
            tallpoz = TablSum(tallpoz, tkzbpoz);

			// wyzerowanie sum
            tkzbpal = Tabl(0, 0, 0, 0, 0, 0, 0, 0);
            tkzbpoz = Tabl(0, 0, 0, 0, 0, 0, 0, 0);
			// The overall sums are separate fields, not recomputed from the three parts, so each
			// is reset.
			sum_kzb_mc = 0;
			sum_kzb_narast = 0;
			sum_kzb_mc_pal = 0;
			sum_kzb_narast_pal = 0;
			sum_kzb_mc_amo = 0;
			sum_kzb_narast_amo = 0;
			sum_kzb_mc_resz = 0;
			sum_kzb_narast_resz = 0;

			// nowa strona
			if (kzb_strona)
				NowaStrona();
		}

	
    }
}
