/*
 * Prints a p01 row from t7, then accumulates t7 into t6.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
     public partial class BZAR01DRUBZ : ReportBase
	{
		public void A02(){
					 // While lp_6 is zero, t6 is a copy of t7; afterward it is summed.
					 DruY( "p01",t7[21], t7[22], t7[4], t7[2], t7[6], t7[4]-t7[6] ); lp_7=0; if( lp_6==0 ) {t6=TablCopy(t7);} else {t6=TablSum(t6,t7);} ; lp_6=lp_6+1;
				       }

	}
}
