/*
 * Prints one row labelled by its type code, then folds it into t2 through TablSum.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStrefa
{
	public partial class MGSTREFAON :ReportBase
	{
		public  void A01()
		{
			param = false;
			typ = t[0];
			if (typ == "A")
			{
				naz = t[3];
			}
			else if  (typ == "C")
			{
				naz = "ZWROTY";
			}
			else if  (typ == "D")
			{
				naz = "WYMIANY";
			}
			else if  (typ == "E")
			{
				naz = "DUPLIKATY";
			}
			else
			{
				naz = "";
			}
			DruP("p01",naz,t[5],t[6],t[7],t[8]);
			if (typ == "C")
			{
				// Negated after printing, so the printed row shows t[5] as given while t2 receives
				// it negated.
				t[5] = -t[5];
			}
			t2 = TablSum(t2,t);
		}

	}

}
