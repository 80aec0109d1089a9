/*
 * A00 resets counters, runs step 91 with selekcja set, sets header and footer, zeroes t1 and sorts
 * t2; A01 then folds t2 into t1.
 */
using QualaTro.Algor;
using C=QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki3
{
	public partial class STKONTAKOSZT : ReportBase
	{
		public void A00()
		{
			lp=0;
			lg =0;
			pl_1=0;
			lpk=0;
			//    *** Parametry
			A90();
			selekcja=true;
			RunAlgor("STKONTAKOSZT", 91);
			selekcja=false;
			Header("STKONTAKOSZT", 91);
			Footer("STKONTAKOSZT", 92);
			t1=SqlZerujT(t1);
			TOrder=Tabl(0);
			TKumul=Tabl(86,16,0);
			SqlSorti("t2",TOrder, TKumul);
		}
		public void A01()
		{
			// While lp_1 is zero, t2 is copied into t1; each later call adds t2 to t1.
			if (lp_1 == 0)
			{
				t1=TablCopy(t2);
			}
			else
			{
				t1=TablSum(t1, t2);
			}
			lp_1=lp_1+1;
		}
	}
}
