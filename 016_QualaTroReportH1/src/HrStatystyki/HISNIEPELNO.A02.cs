/*
 * Numbers and prints one "p04" row built from t1, then zeroes x.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
public partial class HISNIEPELNO : ReportBase
{
	public void A02()
	{
		 lp += 1;
		 
		 // t1[2] and t1[3] are joined with a space into one column.
		 DruP("p04", lp, t1[1], t1[2] + " " + t1[3], "Kod tyt.ub.:", "", t1[4], "Wymiar:", t1[5], "", "");
		
			x = 0;
	}
	
}
}
