/*
 * When n0 is 3, runs A30 or A20 per the plan and execution flags, prints t6 as line p01, then
 * accumulates t6 into t5.
 */
using System.Dynamic;
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola {
public partial class BZAR01DRUBZ : ReportBase {

public void A03() {
                if(b_analplan && (n0==3)){
									
									a_keyT = t6[8];
									kw_nar = t6[4]; //komorka tablicy parametr przedzialu
									A30();
    				        }
									if(b_analwyk && (n0==3)){
									
									a_keyT = t6[8];
									kw_mc = t6[2]; //komorka tablicy parametr analizy
									A20();	
    				        }				
			    
			// The last value is t6[4] minus t6[6], so 100 and 40 give 60.
			DruY("p01", t6[19], t6[20], t6[4], t6[2], t6[6], t6[4] - t6[6]);
			lp_6 = 0;
			// The first pass copies t6 into t5, and later passes add t6 to it, with lp_5 counting
			// the passes.
			if(lp_5 == 0){
    		t5 = TablCopy(t6);
			} else {
    		t5 = TablSum(t5,t6);
			}
			lp_5=lp_5+1;
		}
    }
}
