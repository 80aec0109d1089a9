/*
 * Passes t4's values to DruY, then adds t4 into the running total t3: the first call copies it and
 * later calls sum into it.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.B1.Budzet1 {
	public partial class BUDZETW1 : ReportBase 
	{
		public void A05() 
		{
			if((bool)(n0==5)) 
			{
				DruY("p01",t4 [18],t4 [19],t4 [0],t4 [1],t4 [2],t4 [3],t4 [4],t4 [5],t4 [6],t4 [7],t4 [8],t4 [9],t4 [10]);
			} else {
				// Otherwise DruY is called only when lp_4 exceeds 1, with every slot blank except
				// t4[9].
				if((bool)(lp_4>1)) 
				{
					DruY("p01",t4 [18],t4 [19],"","","","","","","","","",t4 [9],"");
				}
			}
			lp_4=0;
			// While lp_3 is zero, t3 holds no rows yet.
			if((bool)(lp_3==0)) 
			{
				t3=TablCopy(t4);
			} else {
				t3=TablSum(t3,t4);
			}
			lp_3=lp_3+1;
	} // A05
	} // BUDZETW1
} // QualaTro.Report.B1.Budzet1
