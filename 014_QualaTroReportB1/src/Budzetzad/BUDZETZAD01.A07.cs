/*
 * Prints a summary row from t2 with the difference t2[4]-t2[6] and an optional percentage, then
 * updates t1 from t2 and counts the call in lp_1.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.B1.Budzetzad {
	public partial class BUDZETZAD01 : ReportBase {
		public void A07() {
			if (b_analplan && n0==7) { a_keyT=t2[8]; kw_nar=t2[4]; A30();}
			if (b_analwyk && n0==7) { a_keyT=t2[8]; kw_mc=t2[2]; A20();}
			DruY(nn==2 ? "p02" : "p03",t2[11],t2[12],t2[4],t2[2],t2[6],t2[4]-t2[6]);
			if( b_proczaaw) { 
				// Skips the percentage when t2[4] is zero, since decimal division would throw; for
				// example, 50 over 200 prints 25 %.
				if (t2[4]!=0m)
					{proc=Round((t2[6]/t2[4])*100,2); DruP("p05","","","","","",ToString(proc)+" %"); }
			}
			lp_2=0;
			// Only the first call, with lp_1 at zero, takes the TablCopy branch.
			if (lp_1==0)
				t1=TablCopy(t2);
			else
				t1=TablSum(t1,t2);
			lp_1+=1;
		}
		
	}
}
