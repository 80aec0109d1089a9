/*
 * Prints a p04 total row from t4, then resets lp_4 and folds t4 into t5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
	public partial class FASR04: ReportBase
	{
		public void A04() {
			DruP( "p04", t4[0], t4[1], t4[2], "", "", "", "Razem magazyn", "", "", t4[9], "", "", t4[12] );
			lp_4 = 0;
			// When lp_5 is zero, t5 starts as a copy of t4; after that t4 is added on.
			if( lp_5 == 0 ) {
				t5 = TablCopy( t4 );
			} else {
				t5 = TablSum( t5, t4 );
			}
			lp_5 += 1;
		}
	}
}
