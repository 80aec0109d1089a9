/*
 * A03 and A04 pass summary rows built from t3 or t4 values to DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
	public partial class KONTRAB : ReportBase
	{
		public void A03()
		{
			// After the DruP call, lp is set to 0 and t3 is replaced by SqlZerujT's result.
			DruP("p03","","","","","Łącznie "+t3[4],"",t3[5],"szt","","","","");lp=0;t3=SqlZerujT(t3);
		}

		public void A04()
		{
			DruP("p04","","","","","Razem","",t4[5],"szt","","","","");
		}
	}
}
