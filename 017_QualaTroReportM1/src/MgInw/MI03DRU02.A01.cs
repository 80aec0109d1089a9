/*
 * Passes one row from t to DruY, and to DruP when t[9] holds, then adds t[4], t[7] and their
 * products rounded to two places into running sums.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
	public partial class MI03DRU02 : ReportBase
	{
		public void A01()
		{
			DruY ("p03", t[0], t[1], t[2], t[3], t[6], t[4], Round(t[4] * t[6], 2), t[7], Round(t[7] * t[6], 2));
			if (t[9]) {
				DruP ("p04", "", "", "", "", t[8], t[4], Round(t[4] * t[8], 2), t[7], Round(t[7] * t[8], 2));
			}
			suma += t[4];
			suma_w += Round(t[4] * t[6], 2);
			// These t[8] totals grow even when t[9] is false and no p04 row is passed.
			suma3_w += Round(t[4] * t[8], 2);
			suma_k += t[7];
			suma_w_k += Round(t[6] * t[7], 2);
			suma3_w_k += Round(t[8] * t[7], 2);
			lpa1 = t[0];
		}
	}
}
