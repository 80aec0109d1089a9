/*
 * Passes selected t8 values and t8[4]-t8[6] to DruY as "p01", then accumulates t8 into t7.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZAD02 : ReportBase
	{
		public void A01()
		{
			DruY("p01",t8[23],t8[24],t8[4],t8[2],t8[6],t8[4]-t8[6]);
			lp_8=0;
			// When lp_7 is zero, t7 starts as a copy of t8; on later calls t8 is added to it.
			if(lp_7==0) t7=TablCopy(t8); else t7=TablSum(t7,t8);
			lp_7=lp_7+1;
		}
	}
}
