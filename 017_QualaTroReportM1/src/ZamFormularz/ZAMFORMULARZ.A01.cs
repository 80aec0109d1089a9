/*
 * Increments lp, passes t fields plus the derived w to DruY, and adds t[4] to ilosc and w to
 * wartosc.
 */
using QualaTro;
using QualaTro.Algor;


namespace QualaTro.Report.M1.ZamFormularz
{
	// ----------------------------------------------------------------------

	public partial class ZAMFORMULARZ :ReportBase
	{
		// ----------------------------------------------------------------------
		public void A01 () {

			// The same w goes to DruY and into the wartosc total, so both use one value.
			w = t[6] + t[9];
			lp = lp + 1;
			DruY ("p01", lp, t[1], t[2], t[3], t[4], t[15], t[13], t[14], t[5], t[8], t[9], w,
				TZam[18], t[10], t[11], t[12], t[16] );
			ilosc = ilosc + t[4] ;
			wartosc = wartosc + w;


		}
	
	}

}
