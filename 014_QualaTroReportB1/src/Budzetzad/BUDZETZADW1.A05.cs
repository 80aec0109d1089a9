/*
 * Writes a p01 row from t4, in full when n0 is 5, else only t4[9] when lp_4 exceeds 1, then folds
 * t4 into t3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
	public partial class BUDZETZADW1 : ReportBase
	{
		public void A05()
        {
			if(n0 == 5)
			{
                DruY("p01" ,t4[18], t4[19], t4[0], t4[1], t4[2], t4[3], t4[4], t4[5], t4[6], t4[7], t4[8], t4[9], t4[10]);
            }
			else
			{
				if(lp_4 > 1)
 				DruY("p01" ,t4[18], t4[19] ,"" ,"" ,"" ,"" ,"" ,"" ,"" ,"" ,"" ,t4[9], "");
			}
			lp_4=0;
			// While lp_3 is zero, t3 starts from TablCopy(t4); later calls combine t3 and t4
			// through TablSum.
			if(lp_3 == 0) t3 = TablCopy(t4);
			else t3 = TablSum(t3,t4);
			lp_3 += 1;
		}
	}
}
