/*
 * Prints one p03 row from t, then updates running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA0 : ReportBase
	{
		public void A01()
		{
			// A positive t[10] replaces t[4] for the printed product and totals.
			if (t[10] > 0)
			{
				t[4] = t[10];
			}
			DruY("p03", t[0], t[1], t[9], t[3], t[2], t[4], t[5], Round(t[4] * t[5], 2));
			indobcy += Length(t[9]);
			waga += Round(t[4] * t[8], 2);

			if (ii == 0)
				DTVAdd("FK", "Razem", t[4]);
		}
	}
}
