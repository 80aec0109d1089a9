/*
 * Passes one numbered "p01" row built from t to DruY, then adds t[4] and t[8] to running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZV3 : ReportBase
	{
		public void A01()
		{
			w = t[8];
			lp = lp + 1;
			DruY("p01", lp, t[1], t[2], t[5], t[6], t[3], t[4], t[7], t[8], t[9], w, t[10], t[11], t[12]);
			ilosc = ilosc + t[4];
			wartosc = wartosc + w;
		}


	}
}
